/*
 * Abstract base for wastewater device services, tagged Wastewater, whose implementations handle
 * one realtime WastewaterLog record and report success.
 */
using VelraTro.Security.Model;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.Wastewater)]
    public abstract class WastewaterServiceBase : HardwareServiceBase, IDownstreamWastewaterService
    {
        public WastewaterServiceBase(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        public abstract Task<bool> RealtimeAsync(WastewaterLog item);
    }
}
