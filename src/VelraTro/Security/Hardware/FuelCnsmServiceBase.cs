/*
 * Base for fuel consumption handlers. It gives subclasses this device type for lookup and requires
 * a realtime push, which ExecuteAsync reaches as "Realtime".
 */
using VelraTro.Security.Model;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.FuelCnsm)]
    public abstract class FuelCnsmServiceBase : HardwareServiceBase, IDownstreamFuelCnsmService
    {
        public FuelCnsmServiceBase(Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(loggerFactory)
        {
        }

        public abstract Task<bool> RealtimeAsync(FuelCnsmItem item);
    }
}
