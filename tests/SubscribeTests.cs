/*
 * Runs subscribing end to end, with CAP backed by PostgreSQL storage and an in-memory queue. Each
 * test instance builds its own provider and starts CAP through the bootstrapper before any test
 * runs, then disposes the provider afterwards. Subscribers bring devices online and write through
 * their handles. The attendance test then waits for CAP to deliver pushes to the terminals. A push
 * to the broken producer must surface as FailException.
 */
using VelraTro.CAP;
using VelraTro.Example;
using VelraTro.Security.Hardware;
using VelraTro.Security.Model;
using VelraTro.Stubs;

using DotNetCore.CAP;

using Microsoft.Extensions.DependencyInjection;

using Xunit;

namespace VelraTro.Tests
{
    /// <summary>
    /// Runs CAP for real on the local PostgreSQL, with the in-memory queue from stubs/ as broker.
    /// </summary>
    public class SubscribeTests : IAsyncLifetime
    {
        /// <summary>
        /// One provider per test instance, set in InitializeAsync and released in DisposeAsync.
        /// </summary>
        private ServiceProvider _provider;

        public async Task InitializeAsync()
        {
            var services = new ServiceCollection().AddLogging();
            services.AddCap(x =>
            {
                // The VELRATRO_POSTGRES variable overrides the local default connection string.
                x.UsePostgreSql(Environment.GetEnvironmentVariable("VELRATRO_POSTGRES") ?? "Host=localhost;Username=postgres;Password=postgres;Database=postgres");
                x.RegisterExtension(new InMemoryMessageQueue());
            });
            services.AddHardwareService(new[]
            {
                typeof(AcmeAttendanceService), typeof(BrokenAttendanceService), typeof(AcmeAttendanceSubscribeService), typeof(AttendanceHandle),
                typeof(AcmePowerService), typeof(AcmePowerSubscribeService), typeof(PowerHandle), typeof(CapPublisher)
            });
            _provider = services.BuildServiceProvider();
            // Starts CAP's storage and consumers, so that published messages get processed during
            // the test.
            await _provider.GetRequiredService<IBootstrapper>().BootstrapAsync(CancellationToken.None);
        }

        public async Task DisposeAsync() => await _provider.DisposeAsync();

        [Fact]
        public async Task Terminal_ComesOnline_AndCapPushesItsCommands()
        {
            // These logs are static and outlive each test instance, so they are emptied before
            // use.
            AttendanceHandle.Log.Clear();
            AcmeAttendanceService.Pushed.Clear();
            var terminal = new DeviceModel { ProducerCode = "Acme", DeviceType = DeviceType.Attendance };

            // The blank channel produces no log entries; only gate-1 and gate-2 appear below.
            await _provider.GetHardwareSubscribeService(terminal).SubscribeAsync(new[] { "gate-1", " ", "gate-2" });

            // Each channel in turn logs online, then the reading, then the command result, all via
            // AcmeAttendanceService.
            Assert.Equal(new[]
            {
                "online gate-1 via AcmeAttendanceService", "AttendanceItem via AcmeAttendanceService", "CommandResult via AcmeAttendanceService",
                "online gate-2 via AcmeAttendanceService", "AttendanceItem via AcmeAttendanceService", "CommandResult via AcmeAttendanceService"
            }, AttendanceHandle.Log);
            // Pushes arrive asynchronously through CAP, so the test polls every 100 ms for up to
            // 30 seconds before asserting.
            var waited = System.Diagnostics.Stopwatch.StartNew();
            while (!(AcmeAttendanceService.Pushed.Contains("gate-1") && AcmeAttendanceService.Pushed.Contains("gate-2")) && waited.Elapsed < TimeSpan.FromSeconds(30))
                await Task.Delay(100);
            Assert.Contains("gate-1", AcmeAttendanceService.Pushed);
            Assert.Contains("gate-2", AcmeAttendanceService.Pushed);
        }

        [Fact]
        public async Task FailedPush_Throws()
        {
            // A scope lets the scoped services that the subscriber depends on resolve.
            using var scope = _provider.CreateScope();
            var subscriber = scope.ServiceProvider.GetRequiredService<IDeviceSubscribeService>();

            // The "Broken" producer resolves BrokenAttendanceService, whose failed push is
            // expected to throw FailException.
            await Assert.ThrowsAsync<FailException>(() => subscriber.AttendPullCommandAsync(new PullDeviceCommandRequest
            {
                Channel = "gate-9",
                Model = new DeviceModel { ProducerCode = "Broken", DeviceType = DeviceType.Attendance }
            }));
        }

        [Fact]
        public async Task PowerMeter_WritesThroughItsHandle()
        {
            PowerHandle.Log.Clear();
            var meter = new DeviceModel { ProducerCode = "Acme", DeviceType = DeviceType.Elec };

            // The generic lookup selects AcmePowerSubscribeService itself for the meter model.
            await _provider.GetHardwareSubscribeService<AcmePowerSubscribeService>(meter).SubscribeAsync("meter-1");

            // The handle logged AcmePowerService, so the matching power service was attached
            // before the subscriber wrote.
            Assert.Equal(new[] { "online meter-1 via AcmePowerService", "PowerItem via AcmePowerService" }, PowerHandle.Log);
        }
    }
}
