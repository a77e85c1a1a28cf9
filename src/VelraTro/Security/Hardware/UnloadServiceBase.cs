/*
 * Abstract base for unload device services, tagged Unload, whose implementations handle one
 * realtime UnloadItem and report success.
 */
using VelraTro.Security.Model;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.Unload)]
    public abstract class UnloadServiceBase : HardwareServiceBase, IDownstreamUnloadService
    {
        public UnloadServiceBase(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        public abstract Task<bool> RealtimeAsync(UnloadItem item);
    }
}
