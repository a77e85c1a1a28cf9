/*
 * Checks that AddHardwareService gives each passed type the service interface and lifetime that
 * suit its kind. It also checks that the single-kind overloads reject types of another kind
 * without adding anything.
 */
using VelraTro.CAP;
using VelraTro.Example;
using VelraTro.Security;
using VelraTro.Security.Hardware;

using Microsoft.Extensions.DependencyInjection;

using Xunit;

namespace VelraTro.Tests
{
    public class RegistrationTests
    {
        [Fact]
        public void AddHardwareService_SortsEachKindOfType()
        {
            // Five types, one of each kind: device subscriber, hardware service, hardware
            // subscriber, handle and publisher.
            var services = new ServiceCollection().AddHardwareService(new[]
            {
                typeof(DeviceSubscribeService), typeof(AcmeTowerService), typeof(AcmeAttendanceSubscribeService), typeof(AttendanceHandle), typeof(CapPublisher)
            });

            // Assert.Single fails if the service type was registered zero times or more than once.
            void Expect(Type serviceType, Type implementationType, ServiceLifetime lifetime)
            {
                var descriptor = Assert.Single(services, d => d.ServiceType == serviceType);
                Assert.Equal((implementationType, lifetime), (descriptor.ImplementationType, descriptor.Lifetime));
            }
            // Transient, scoped and singleton lifetimes all appear, so each kind gets its own
            // lifetime.
            Expect(typeof(IDeviceSubscribeService), typeof(DeviceSubscribeService), ServiceLifetime.Transient);
            Expect(typeof(IHardwareService), typeof(AcmeTowerService), ServiceLifetime.Scoped);
            Expect(typeof(IHardwareSubscribeService), typeof(AcmeAttendanceSubscribeService), ServiceLifetime.Singleton);
            Expect(typeof(IAttendanceHandle), typeof(AttendanceHandle), ServiceLifetime.Scoped);
            Expect(typeof(ICapPublisher), typeof(CapPublisher), ServiceLifetime.Scoped);
            // Five descriptors for five types proves no extra registrations were added.
            Assert.Equal(5, services.Count);
        }

        [Fact]
        public void Overloads_RejectTheWrongKind_AndTakeTheirOwn()
        {
            var services = new ServiceCollection();

            // A handle passed to the hardware-service overload and a hardware service passed to
            // the subscribe overload both throw NotSupportedException.
            Assert.Throws<NotSupportedException>(() => services.AddHardwareService(typeof(AttendanceHandle)));
            Assert.Throws<NotSupportedException>(() => services.AddHardwareSubscribeService(typeof(AcmeTowerService)));
            // The rejected calls left the collection untouched.
            Assert.Empty(services);

            // The generic overload registers the subscriber under IHardwareSubscribeService.
            services.AddHardwareSubscribeService<AcmeAttendanceSubscribeService>();
            Assert.Equal(typeof(AcmeAttendanceSubscribeService), Assert.Single(services, d => d.ServiceType == typeof(IHardwareSubscribeService)).ImplementationType);
        }
    }
}
