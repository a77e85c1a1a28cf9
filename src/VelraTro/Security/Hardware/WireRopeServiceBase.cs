/*
 * Abstract base for wire-rope device services, tagged WireRope, whose implementations handle one
 * realtime WireRopeItem record and report success.
 */
using VelraTro.Security.Model;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.WireRope)]
    public abstract class WireRopeServiceBase : HardwareServiceBase, IDownstreamWireRopeService
    {
        public WireRopeServiceBase(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        public abstract Task<bool> RealtimeAsync(WireRopeItem item);
    }
}
