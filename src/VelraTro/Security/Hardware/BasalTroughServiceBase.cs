/*
 * Base for basal trough device handlers. It gives subclasses this device type for lookup and
 * requires MPS data and realtime pushes, reachable by ExecuteAsync as "MpsData" and "Realtime".
 */
using VelraTro.Security.Model;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.BasalTrough)]
    public abstract class BasalTroughServiceBase : HardwareServiceBase, IDownstreamBasalTroughService
    {
        public BasalTroughServiceBase(Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(loggerFactory)
        {
        }

        public abstract Task<bool> MpsDataAsync(MpsDataItem item);

        public abstract Task<bool> RealtimeAsync(MpsItem item);
    }
}
