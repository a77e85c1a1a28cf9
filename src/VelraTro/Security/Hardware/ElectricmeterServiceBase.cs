/*
 * Base for electric meter handlers. It gives subclasses this device type for lookup and requires a
 * realtime log push, which ExecuteAsync reaches by the name "Realtime".
 */
using VelraTro.Security.Model;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.Electricmeter)]
    public abstract class ElectricmeterServiceBase : HardwareServiceBase, IDownstreamElectricmeterService
    {
        public ElectricmeterServiceBase(Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(loggerFactory)
        {
        }

        public abstract Task<bool> RealtimeAsync(ElectricmeterLog item);
    }
}
