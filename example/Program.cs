using VelraTro.CAP;
using VelraTro.Example;
using VelraTro.Security.Hardware;
using VelraTro.Security.Model;
using VelraTro.Stubs;

using DotNetCore.CAP;

using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

using System.Text;

// CAP keeps its messages in the local PostgreSQL; the broker is the in-memory stand-in in stubs/.
var services = new ServiceCollection().AddLogging();
services.AddCap(x =>
{
    x.UsePostgreSql(Environment.GetEnvironmentVariable("VELRATRO_POSTGRES") ?? "Host=localhost;Username=postgres;Password=postgres;Database=postgres");
    x.RegisterExtension(new InMemoryMessageQueue());
});
services.AddHardwareService(new[] { typeof(AcmeTowerService), typeof(AcmeAttendanceService), typeof(AcmeAttendanceSubscribeService), typeof(AttendanceHandle), typeof(CapPublisher) });

await using var provider = services.BuildServiceProvider();
await provider.GetRequiredService<IBootstrapper>().BootstrapAsync(CancellationToken.None);

// A tower crane pushes its realtime data, routed as the platform routes a device's request.
using (var scope = provider.CreateScope())
{
    var context = new DefaultHttpContext { RequestServices = scope.ServiceProvider };
    context.Request.Body = new MemoryStream(Encoding.UTF8.GetBytes("{\"height\":42.5}"));
    var tower = context.GetHardwareService(new DeviceModel { ProducerCode = "acme", DeviceType = DeviceType.Tower });
    var result = await tower.ExecuteAsync("realtime");
    Console.WriteLine($"realtime: {tower.GetType().Name} got {((AcmeTowerService)tower).Received?.GetType().Name}, returned {result}");
}

// An attendance terminal's channel is subscribed; coming online asks CAP to push its commands.
var terminal = new DeviceModel { ProducerCode = "acme", DeviceType = DeviceType.Attendance };
await provider.GetHardwareSubscribeService(terminal).SubscribeAsync(new[] { "gate-1" });
foreach (var entry in AttendanceHandle.Log) Console.WriteLine($"handle: {entry}");

var waited = System.Diagnostics.Stopwatch.StartNew();
while (AcmeAttendanceService.Pushed.IsEmpty && waited.Elapsed < TimeSpan.FromSeconds(30)) await Task.Delay(100);
Console.WriteLine(AcmeAttendanceService.Pushed.TryDequeue(out var channel) ? $"pushed over CAP: {channel}" : "no push arrived over CAP");
