using VelraTro.Security.Hardware;
using VelraTro.Security.Model;

namespace VelraTro.Tests
{
    /// <summary>
    /// A meter comes online at once and reports one reading.
    /// </summary>
    [HardwareProducer("Acme")]
    public class AcmePowerSubscribeService : PowerSubscribeServiceBase
    {
        public AcmePowerSubscribeService(IServiceProvider provider)
            : base(provider)
        {
        }

        protected override async Task SubscribeDeviceAsync(string channel)
        {
            await SetDeviceOnlineAsync(new DeviceOnlineRequest { Channel = channel });
            await WriteAsync(new PowerItem());
        }
    }
}
