/*
 * Drives ExecuteAsync on looked-up services, which picks a handler by command name, ignoring case,
 * and binds its argument from an HTTP request, a JSON string or a passed object. Unknown names,
 * base members and handlers that throw all yield null. The attendance base reports success for
 * push, delete and clear, and null for every other command.
 */
using VelraTro.Example;
using VelraTro.Security.Hardware;
using VelraTro.Security.Model;

using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

using System.Text;

using Xunit;

namespace VelraTro.Tests
{
    public class RoutingTests
    {
        /// <summary>
        /// Shared models; with "Acme" and no version, AI resolves UnicodeAIService and Tower
        /// resolves AcmeTowerService.
        /// </summary>
        private static readonly DeviceModel Tower = new DeviceModel { ProducerCode = "Acme", DeviceType = DeviceType.Tower };
        private static readonly DeviceModel AI = new DeviceModel { ProducerCode = "Acme", DeviceType = DeviceType.AI };

        private readonly IServiceProvider _provider = new ServiceCollection().AddLogging()
            .AddHardwareService(new[] { typeof(UnicodeAIService), typeof(AcmeTowerService), typeof(AcmeAttendanceService) })
            .BuildServiceProvider();

        [Fact]
        public async Task HttpRequest_BindsQueryAndBody_ToTheHandler()
        {
            // RequestServices must be set, or the context lookup has no provider to resolve from.
            var context = new DefaultHttpContext { RequestServices = _provider };
            context.Request.QueryString = new QueryString("?channel=crane-7");
            context.Request.Body = new MemoryStream(Encoding.UTF8.GetBytes("{\"height\":42}"));
            var service = (AcmeTowerService)context.GetHardwareService(Tower);

            // "notificationupdate" binds the channel from the query string, so Received becomes
            // "crane-7".
            Assert.Equal(true, await service.ExecuteAsync("notificationupdate"));
            Assert.Equal("crane-7", service.Received);
            // "REALTIME" binds the JSON body into a TowerItem.
            Assert.Equal(true, await service.ExecuteAsync("REALTIME"));
            Assert.IsType<TowerItem>(service.Received);
            // The body is left at position zero after reading, so a later read starts from the
            // beginning.
            Assert.Equal(0, context.Request.Body.Position);

            // The body is UTF-16 to match UnicodeAIService.Encoding, and echo returns the decoded
            // string.
            context.Request.Body = new MemoryStream(Encoding.Unicode.GetBytes("\"起重机\""));
            Assert.Equal("起重机", await context.GetHardwareService(AI).ExecuteAsync("echo"));
        }

        [Fact]
        public async Task Json_IsReadInTheServiceEncoding_AndAModelIsHandedIn()
        {
            // "{}" binds to a non-null AIListItem, so RealtimeAsync returns true.
            Assert.Equal(true, await _provider.GetHardwareService(AI).ExecuteAsync("realtime", "{}"));

            var tower = (AcmeTowerService)_provider.GetHardwareService(Tower);
            var item = new TowerWorkLog();
            // A passed object reaches the handler as the same instance, with no serialization in
            // between.
            Assert.Equal(true, await tower.ExecuteAsync("worklog", item));
            Assert.Same(item, tower.Received);
        }

        [Fact]
        public async Task UnknownNames_BaseMembers_AndFailingHandlers_GiveNull()
        {
            var service = _provider.GetHardwareService(AI);

            Assert.Null(await service.ExecuteAsync("nothing", "{}"));
            // PullData, which the test name marks as a base member, is not reachable as a command.
            Assert.Null(await service.ExecuteAsync("PullData", "{}"));
            // StatsAsync throws, yet ExecuteAsync returns null instead of propagating the
            // exception.
            Assert.Null(await service.ExecuteAsync("stats", "{}"));
        }

        [Fact]
        public async Task AttendanceDefaults_ReportSuccess_AndUnsupportedCommandsGiveNull()
        {
            // The cast works because AcmeAttendanceService derives from AttendanceServiceBase.
            var service = (AttendanceServiceBase)_provider.GetHardwareService(new DeviceModel { ProducerCode = "Acme", DeviceType = DeviceType.Attendance });

            Assert.True(await service.PushAsync("gate-1", new Employees()));
            Assert.True(await service.DeleteAsync("gate-1", new BaseEmployees()));
            Assert.True(await service.ClearAsync("gate-1", 1));
            Assert.Null(await service.ClearDataAsync());
            Assert.Null(await service.RebootAsync());
            Assert.Null(await service.QueryUserAsync(new QueryEmployeeInfo()));
            Assert.Null(await service.QueryAttendLogAsync(new DateTimeRange()));
            Assert.Null(await service.QueryAttendPhotoAsync(new DateTimeRange()));
            Assert.Null(await service.AddOrUpdateUserAsync(new EmployeeBaseInfo()));
            Assert.Null(await service.AddOrUpdateUserAsync(new EmployeePhotoInfo()));
            Assert.Null(await service.AddOrUpdateUserAsync(new EmployeeIDCardInfo()));
            Assert.Null(await service.AddOrUpdateUserAsync(new EmployeeBioInfo()));
            Assert.Null(await service.AddOrUpdateUserAsync(new Employees()));
            Assert.Null(await service.DeleteUserAsync(new QueryEmployeeInfo()));
        }
    }
}
