using VelraTro.Security.Model;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    /// <summary>
    /// Implemented by the platform: stores what power meters report.
    /// </summary>
    public interface IPowerHandle : IDeviceHandle
    {
        IDownstreamPowerService DownstreamService { get; set; }

        Task<bool> WriteAsync(PowerItem item);

        Task<bool> SetDeviceOnlineAsync(DeviceOnlineRequest request);
    }
}
