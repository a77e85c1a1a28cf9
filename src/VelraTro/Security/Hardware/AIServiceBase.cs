/*
 * Base for AI device handlers. It gives subclasses the AI device type for lookup and requires
 * realtime and statistics pushes, which ExecuteAsync reaches by name, e.g. "Realtime".
 */
using VelraTro.Security.Model;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.AI)]
    public abstract class AIServiceBase : HardwareServiceBase, IDownstreamAIService
    {
        public AIServiceBase(Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(loggerFactory)
        {
        }

        public abstract Task<bool> RealtimeAsync(AIListItem item);

        public abstract Task<bool> StatsAsync(AIStats item);
    }
}
