/*
 * Test handle that appends one entry per call to a shared log, naming the call and the type of the
 * power service currently attached.
 */
using VelraTro.Security.Hardware;
using VelraTro.Security.Model;

using System.Collections.Concurrent;

namespace VelraTro.Tests
{
    /// <summary>
    /// Logs each call with the power service that was handed to the handle.
    /// </summary>
    public class PowerHandle : IPowerHandle
    {
        /// <summary>
        /// Static and concurrent, so entries from every instance land in one queue; tests clear it
        /// first.
        /// </summary>
        public static ConcurrentQueue<string> Log { get; } = new ConcurrentQueue<string>();

        public IDownstreamPowerService DownstreamService { get; set; }

        public Task<DeviceModel> GetDeviceModelAsync(string sn) => Task.FromResult<DeviceModel>(null);

        public Task<bool> WriteAsync(PowerItem item) => AddAsync(nameof(PowerItem));

        public Task<bool> SetDeviceOnlineAsync(DeviceOnlineRequest request) => AddAsync("online " + request.Channel);

        private Task<bool> AddAsync(string entry)
        {
            // With no service attached, the name after "via" is empty.
            Log.Enqueue($"{entry} via {DownstreamService?.GetType().Name}");
            return Task.FromResult(true);
        }
    }
}
