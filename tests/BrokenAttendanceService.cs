/*
 * Test vendor terminal, listed under producer "Broken", that stands for a device refusing every
 * command pushed to it.
 */
using VelraTro.Security.Hardware;

using Microsoft.Extensions.Logging;

namespace VelraTro.Tests
{
    /// <summary>
    /// A terminal that takes no pushed commands.
    /// </summary>
    [HardwareProducer("Broken")]
    public class BrokenAttendanceService : AttendanceServiceBase
    {
        public BrokenAttendanceService(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        /// <summary>
        /// Completes at once with false and ignores the channel, so callers see a failed push.
        /// </summary>
        public override Task<bool> PushAsync(string channel) => Task.FromResult(false);
    }
}
