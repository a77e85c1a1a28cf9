using VelraTro.Security.Model;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    /// <summary>
    /// Implemented by the platform: stores what attendance terminals report.
    /// </summary>
    public interface IAttendanceHandle : IDeviceHandle
    {
        IDownstreamAttendanceService DownstreamService { get; set; }

        Task<bool> WriteAsync(AttendanceItem item);

        Task<bool> CheckCommandResultAsync(CommandResult commandResult);

        Task<bool> SetDeviceOnlineAsync(DeviceOnlineRequest request);
    }
}
