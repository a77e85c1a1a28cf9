using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    public interface IDownstreamAttendanceService : IHardwareService
    {
        /// <summary>
        /// Pushes the commands pending for the terminal on this channel.
        /// </summary>
        Task<bool> PushAsync(string channel);
    }
}
