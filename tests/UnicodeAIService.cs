using VelraTro.Security;
using VelraTro.Security.Hardware;
using VelraTro.Security.Model;
using VelraTro.Security.ModelBinding;

using Microsoft.Extensions.Logging;

using System.Text;

namespace VelraTro.Tests
{
    /// <summary>
    /// A vendor whose devices send UTF-16 text, sold under two names in two versions; its stats
    /// handler always fails and its echo handler returns the text it was sent.
    /// </summary>
    [HardwareProducer("Acme")]
    [HardwareProducer("Unicode")]
    [HardwareVersion("2.0")]
    [HardwareVersion("2.1")]
    public class UnicodeAIService : AIServiceBase
    {
        public UnicodeAIService(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        public override Encoding Encoding => Encoding.Unicode;

        protected override IModelBinderFactory GetModelBinderFactory() => new JsonModelBinderFactory();

        public override Task<bool> RealtimeAsync(AIListItem item) => Task.FromResult(item != null);

        public override Task<bool> StatsAsync(AIStats item) => throw new InvalidOperationException("stats");

        public Task<string> EchoAsync(string text) => Task.FromResult(text);
    }
}
