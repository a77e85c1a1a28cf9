using VelraTro.Security.Hardware;
using VelraTro.Security.Model;

namespace VelraTro.Example
{
    /// <summary>
    /// A vendor's terminal listener: a subscribed terminal comes online at once and reports one
    /// attendance record and one command result.
    /// </summary>
    [HardwareProducer("Acme")]
    public class AcmeAttendanceSubscribeService : AttendanceSubscribeServiceBase
    {
        public AcmeAttendanceSubscribeService(IServiceProvider provider)
            : base(provider)
        {
        }

        protected override async Task SubscribeDeviceAsync(string channel)
        {
            await SetDeviceOnlineAsync(new DeviceOnlineRequest { Channel = channel });
            await WriteAsync(new AttendanceItem());
            await WriteCommandResultAsync(new CommandResult());
        }
    }
}
