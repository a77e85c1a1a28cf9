/*
 * Abstract base for high-formwork device services, tagged HighFormwork. Implementations write
 * realtime sensor records and type records, each returning whether the write succeeded.
 */
using VelraTro.Security.Model;
using Microsoft.Extensions.Logging;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.HighFormwork)]
    public abstract class HighFormworkServiceBase : HardwareServiceBase, IDownstreamHighFormworkService
    {
        public HighFormworkServiceBase(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        public abstract Task<bool> WriteRealtimeAsync(HighFormworkSensor item);

        public abstract Task<bool> WriteTypeAsync(HighFormworkType item);
    }
}
