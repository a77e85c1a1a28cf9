/*
 * Abstract base for electricity-meter device services, tagged Elec. Implementations accept alarm
 * logs, alarm status changes and realtime readings, each returning a success flag.
 */
using VelraTro.Security.Model;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.Elec)]
    public abstract class PowerServiceBase : HardwareServiceBase, IDownstreamPowerService
    {
        public PowerServiceBase(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        public abstract Task<bool> AlarmLogAsync(PowerAlarmLog item);

        public abstract Task<bool> AlarmStatusChangeLogAsync(PowerAlarmStatusChangeLog item);

        public abstract Task<bool> RealtimeAsync(PowerItem item);
    }
}
