/*
 * Tower crane handler registered for the Acme producer at version 1.2. Each realtime, log and
 * notification handler forwards its argument to ReceiveAsync, which stores it in Received and
 * reports whether it was non-null. Handler parameters are bound from query values or a JSON body
 * through JsonModelBinderFactory.
 */
using VelraTro.Security;
using VelraTro.Security.Hardware;
using VelraTro.Security.Model;
using VelraTro.Security.ModelBinding;

using Microsoft.Extensions.Logging;

namespace VelraTro.Example
{
    /// <summary>
    /// A vendor's tower crane: each handler keeps what it was called with.
    /// </summary>
    [HardwareProducer("Acme")]
    [HardwareVersion("1.2")]
    public class AcmeTowerService : TowerServiceBase
    {
        public AcmeTowerService(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        /// <summary>
        /// Holds only the latest argument, because every handler call overwrites it.
        /// </summary>
        public object Received { get; private set; }

        protected override IModelBinderFactory GetModelBinderFactory() => new JsonModelBinderFactory();

        public override Task<bool> AlarmLogAsync(TowerAlarmLog item) => ReceiveAsync(item);

        public override Task<bool> AlarmStatusChangeLogAsync(TowerAlarmStatusChangeLog item) => ReceiveAsync(item);

        public override Task<bool> RealtimeAsync(TowerItem item) => ReceiveAsync(item);

        public override Task<bool> WorkLogAsync(TowerWorkLog item) => ReceiveAsync(item);

        public override Task<bool> DriverCheckInLogAsync(TowerDriverCheckInLog item) => ReceiveAsync(item);

        public override Task<bool> NotificationUpdateAsync(string channel) => ReceiveAsync(channel);

        private Task<bool> ReceiveAsync(object value)
        {
            Received = value;
            // A body that deserializes to null stores null and returns false; any other value
            // returns true.
            return Task.FromResult(value != null);
        }
    }
}
