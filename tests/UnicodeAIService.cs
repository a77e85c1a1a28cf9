using VelraTro.Security;
using VelraTro.Security.Hardware;
using VelraTro.Security.Model;
using VelraTro.Security.ModelBinding;

using Microsoft.Extensions.Logging;

using System.Text;

namespace VelraTro.Tests
{
    /// <summary>
    /// A vendor whose devices send UTF-16 text; its stats handler always fails.
    /// </summary>
    [HardwareProducer("Acme")]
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
    }
}
