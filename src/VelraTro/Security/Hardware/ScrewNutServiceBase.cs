/*
 * Abstract base for screw-nut device services, tagged ScrewNut, whose implementations handle one
 * realtime ScrewNutDevice record and report success.
 */
using VelraTro.Security.Model;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.ScrewNut)]
    public abstract class ScrewNutServiceBase : HardwareServiceBase, IDownstreamScrewNutService
    {
        public ScrewNutServiceBase(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        public abstract Task<bool> RealtimeAsync(ScrewNutDevice item);
    }
}
