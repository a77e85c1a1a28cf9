/*
 * Abstract base for water-meter device services, tagged Watermeter, whose implementations handle
 * one realtime WatermeterLog record and report success.
 */
using VelraTro.Security.Model;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.Watermeter)]
    public abstract class WatermeterServiceBase : HardwareServiceBase, IDownstreamWatermeterService
    {
        public WatermeterServiceBase(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        public abstract Task<bool> RealtimeAsync(WatermeterLog item);
    }
}
