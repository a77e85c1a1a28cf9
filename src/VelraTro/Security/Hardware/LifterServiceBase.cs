/*
 * Abstract base for lifter device services, tagged Lifter. Implementations accept realtime
 * readings, alarm, image, work and driver check-in logs, each returning a success flag, plus an
 * update notice for a channel.
 */
using VelraTro.Security.Model;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.Lifter)]
    public abstract class LifterServiceBase : HardwareServiceBase, IDownstreamLifterService
    {
        public LifterServiceBase(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        public abstract Task<bool> AlarmLogAsync(LifterAlarmLog item);

        public abstract Task<bool> ImageAsync(LifterImageLog item);

        public abstract Task<bool> RealtimeAsync(LifterItem item);

        public abstract Task<bool> WorkLogAsync(LifterWorkLog item);

        public abstract Task<bool> DriverCheckInLogAsync(LifterDriverCheckInLog item);

        /// <summary>
        /// Unlike the other members, this takes only a channel name rather than a record.
        /// </summary>
        public abstract Task<bool> NotificationUpdateAsync(string channel);
    }
}
