using VelraTro.Security.Hardware;
using VelraTro.Security.Model;

using System.Collections.Concurrent;

namespace VelraTro.Example
{
    /// <summary>
    /// The platform's side, kept in memory: each call is logged with the attendance service that
    /// was handed to the handle.
    /// </summary>
    public class AttendanceHandle : IAttendanceHandle
    {
        public static ConcurrentQueue<string> Log { get; } = new ConcurrentQueue<string>();

        public IDownstreamAttendanceService DownstreamService { get; set; }

        /// <summary>
        /// This example keeps no device records.
        /// </summary>
        public Task<DeviceModel> GetDeviceModelAsync(string sn) => Task.FromResult<DeviceModel>(null);

        public Task<bool> WriteAsync(AttendanceItem item) => AddAsync(nameof(AttendanceItem));

        public Task<bool> CheckCommandResultAsync(CommandResult commandResult) => AddAsync(nameof(CommandResult));

        public Task<bool> SetDeviceOnlineAsync(DeviceOnlineRequest request) => AddAsync("online " + request.Channel);

        private Task<bool> AddAsync(string entry)
        {
            Log.Enqueue($"{entry} via {DownstreamService?.GetType().Name}");
            return Task.FromResult(true);
        }
    }
}
