using VelraTro.Security.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelraTro.Security
{
    /// <summary>
    /// A vendor subscriber that listens on device channels, found through
    /// GetHardwareSubscribeService.
    /// </summary>
    public interface IHardwareSubscribeService
    {
        DeviceModel DeviceModel { get; set; }

        Task SubscribeAsync(string channel);

        Task SubscribeAsync(IEnumerable<string> channels);
    }
}
