/*
 * Checks how a registered hardware service is found from a DeviceModel by producer, device type
 * and optional version. Each test instance builds one provider holding three service types. Find
 * wraps its arguments in a new model and calls the untyped lookup.
 */
using VelraTro.Example;
using VelraTro.Security.Hardware;
using VelraTro.Security.Model;

using Microsoft.Extensions.DependencyInjection;

using Xunit;

namespace VelraTro.Tests
{
    public class LookupTests
    {
        private readonly IServiceProvider _provider = new ServiceCollection().AddLogging()
            .AddHardwareService(new[] { typeof(UnicodeAIService), typeof(AcmeTowerService), typeof(AcmeAttendanceService) })
            .BuildServiceProvider();

        private object Find(string producer, DeviceType type, string version = null)
            => _provider.GetHardwareService(new DeviceModel { ProducerCode = producer, DeviceType = type, Version = version });

        [Fact]
        public void Producer_IgnoresCase_AndDeviceType_ComesFromTheBase()
        {
            // "ACME" and "acme" both resolve, so the producer match ignores case.
            Assert.IsType<AcmeTowerService>(Find("ACME", DeviceType.Tower));
            Assert.IsType<AcmeAttendanceService>(Find("acme", DeviceType.Attendance));
            // An unknown producer or an unserved device type yields null rather than throwing.
            Assert.Null(Find("Other", DeviceType.Tower));
            Assert.Null(Find("Acme", DeviceType.Lifter));
        }

        [Fact]
        public void Version_IsComparedOnlyWhenGiven()
        {
            // A blank version counts as no version and matches.
            Assert.NotNull(Find("Acme", DeviceType.Tower, " "));
            Assert.NotNull(Find("Acme", DeviceType.Tower, "1.2"));
            // "1.2" matches but "1.2.0" does not, so the two strings are told apart.
            Assert.Null(Find("Acme", DeviceType.Tower, "1.2.0"));
            // UnicodeAIService answers to "Acme" for AI but only at versions 2.0 and 2.1.
            Assert.Null(Find("Acme", DeviceType.AI, "1.2"));
            Assert.IsType<UnicodeAIService>(Find("unicode", DeviceType.AI, "2.1"));
            // A version that cannot be parsed throws instead of yielding null.
            Assert.Throws<FormatException>(() => Find("Acme", DeviceType.Tower, "1.x"));
        }

        [Fact]
        public void GenericLookup_SetsTheModel_AndGivesNullForAnotherKind()
        {
            var model = new DeviceModel { ProducerCode = "Acme", DeviceType = DeviceType.Tower };

            // The typed lookup hands back a service whose DeviceModel is the very instance passed
            // in.
            Assert.Same(model, _provider.GetHardwareService<IDownstreamTowerService>(model).DeviceModel);
            Assert.Null(_provider.GetHardwareService<IDownstreamAttendanceService>(model));
        }
    }
}
