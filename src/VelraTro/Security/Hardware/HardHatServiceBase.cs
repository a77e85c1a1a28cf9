/*
 * Base for hard hat handlers. It gives subclasses this device type for lookup and requires
 * operations to set the rate, send voice, and accept realtime and SOS logs. ExecuteAsync can
 * dispatch each of them by name without the Async suffix.
 */
using VelraTro.Model;
using VelraTro.Security.Model;

using Microsoft.Extensions.Logging;

using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.HardHat)]
    public abstract class HardHatServiceBase : HardwareServiceBase, IDownstreamHardHatService
    {
        public HardHatServiceBase(Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(loggerFactory)
        {
        }

        public abstract Task<bool> SetRateAsync(SetHardHatRateRequest request);

        public abstract Task<bool> SendVoiceAsync(SendHardHatVoiceRequest request);

        public abstract Task<bool> RealtimeAsync(HardHatRealtimeLog item);

        public abstract Task<bool> SOSAsync(HardHatSOSAlarmLog item);
    }
}
