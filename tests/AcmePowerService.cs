/*
 * Power handler registered for the Acme producer. Its realtime, alarm and alarm status change
 * handlers ignore their item and always report success. Its parameters are bound from query values
 * or a JSON body through JsonModelBinderFactory.
 */
using VelraTro.Security;
using VelraTro.Security.Hardware;
using VelraTro.Security.Model;
using VelraTro.Security.ModelBinding;

using Microsoft.Extensions.Logging;

namespace VelraTro.Tests
{
    [HardwareProducer("Acme")]
    public class AcmePowerService : PowerServiceBase
    {
        public AcmePowerService(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        protected override IModelBinderFactory GetModelBinderFactory() => new JsonModelBinderFactory();

        public override Task<bool> AlarmLogAsync(PowerAlarmLog item) => Task.FromResult(true);

        public override Task<bool> AlarmStatusChangeLogAsync(PowerAlarmStatusChangeLog item) => Task.FromResult(true);

        public override Task<bool> RealtimeAsync(PowerItem item) => Task.FromResult(true);
    }
}
