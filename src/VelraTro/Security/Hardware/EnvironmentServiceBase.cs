/*
 * Base for environment device handlers. It gives subclasses this device type for lookup and
 * requires alarm, alarm status change and realtime pushes, which ExecuteAsync reaches as
 * "AlarmLog", "AlarmStatusChangeLog" and "Realtime".
 */
using VelraTro.Security.Model;
using System;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.Environment)]
    public abstract class EnvironmentServiceBase : HardwareServiceBase, IDownstreamEnvironmentService
    {
        public EnvironmentServiceBase(Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(loggerFactory)
        {
        }

        public abstract Task<bool> AlarmLogAsync(EnvironmentAlarmLog item);

        public abstract Task<bool> AlarmStatusChangeLogAsync(EnvironmentAlarmStatusChangeLog item);

        public abstract Task<bool> RealtimeAsync(EnvironmentItem item);
    }
}
