/*
 * Abstract base for health-care device services, tagged HealthCare, whose implementations handle
 * one realtime HealthItem and report success.
 */
using VelraTro.Security.Model;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.HealthCare)]
    public abstract class HealthServiceBase : HardwareServiceBase, IDownstreamHealthService
    {
        public HealthServiceBase(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        public abstract Task<bool> RealtimeAsync(HealthItem item);
    }
}
