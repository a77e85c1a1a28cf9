/*
 * Abstract base for tower device services, tagged Tower. Implementations accept realtime readings,
 * alarm and alarm-status-change logs, work logs and driver check-in logs, each returning a success
 * flag, plus an update notice for a channel.
 */
using VelraTro.Model;
using VelraTro.Security.Model;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.Tower)]
    public abstract class TowerServiceBase : HardwareServiceBase, IDownstreamTowerService
    {
        public TowerServiceBase(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        public abstract Task<bool> AlarmLogAsync(TowerAlarmLog item);

        public abstract Task<bool> AlarmStatusChangeLogAsync(TowerAlarmStatusChangeLog item);

        public abstract Task<bool> RealtimeAsync(TowerItem item);

        public abstract Task<bool> WorkLogAsync(TowerWorkLog item);

        public abstract Task<bool> DriverCheckInLogAsync(TowerDriverCheckInLog item);

        /// <summary>
        /// Takes only a channel name, not a record like the other members.
        /// </summary>
        public abstract Task<bool> NotificationUpdateAsync(string channel);
    }
}
