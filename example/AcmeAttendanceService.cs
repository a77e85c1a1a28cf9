using VelraTro.Security.Hardware;

using Microsoft.Extensions.Logging;

using System.Collections.Concurrent;

namespace VelraTro.Example
{
    /// <summary>
    /// A vendor's attendance terminal; it supports only the push of pending commands.
    /// </summary>
    [HardwareProducer("Acme")]
    public class AcmeAttendanceService : AttendanceServiceBase
    {
        public AcmeAttendanceService(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        /// <summary>
        /// The channels pushed to, in order.
        /// </summary>
        public static ConcurrentQueue<string> Pushed { get; } = new ConcurrentQueue<string>();

        public override Task<bool> PushAsync(string channel)
        {
            Pushed.Enqueue(channel);
            return Task.FromResult(true);
        }
    }
}
