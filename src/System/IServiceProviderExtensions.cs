/*
 * Picks and builds the handler or subscriber for a device model. Each lookup scans one of two
 * static lists filled by ServiceCollectionExtensions and tests each type's inherited producer,
 * device-type and version attributes against the model. It creates the first match through
 * ActivatorUtilities and stamps the model onto the instance. When nothing matches, or when
 * creating it, casting it or setting DeviceModel throws, the result is null. The three lookups
 * share the same matching test.
 */
using VelraTro.Security;
using VelraTro.Security.Hardware;
using VelraTro.Security.Model;

using Microsoft.Extensions.DependencyInjection;

using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace System
{
    public static class IServiceProviderExtensions
    {
        /// <summary>
        /// Lists in registration order, each type at most once. Matching depends on this order, so
        /// with two matching handlers the one registered first is used.
        /// </summary>
        internal static readonly List<System.Type> HardwareServiceBaseTypes = new List<System.Type>();
        internal static readonly List<System.Type> HardwareSubscribeServiceBaseTypes = new List<System.Type>();

        /// <summary>
        /// The match needs all of these: one of the producer names equals ProducerCode ignoring
        /// case, and one DeviceType is the same. The version is compared only when the model gives
        /// one, and one of the versions must equal it. The first match in registration order is
        /// used. Because the attributes are inherited, a vendor class picks up DeviceType from its
        /// base, such as AttendanceServiceBase.
        /// </summary>
        public static THardwareService GetHardwareService<THardwareService>(this IServiceProvider provider, DeviceModel model)
            where THardwareService : IHardwareService
        {
            // Attributes are read by reflection on every call for every listed type, up to the
            // first match.
            System.Type type = HardwareServiceBaseTypes.FirstOrDefault(t =>
            {
                var producerAttrs = t.GetCustomAttributes<HardwareProducerAttribute>(true);
                // Example: ProducerCode "abc" matches an attribute named "ABC". A null
                // ProducerCode matches no producer name.
                if (!producerAttrs.Any(a => a.Name.Equals(model.ProducerCode, StringComparison.OrdinalIgnoreCase))) return false;

                var modelAttrs = t.GetCustomAttributes<HardwareModelAttribute>(true);
                if (!modelAttrs.Any(a => a.DeviceType.Equals(model.DeviceType))) return false;

                // A blank model version matches any handler, versioned or not. A non-blank version
                // must equal an attribute exactly: "1.2" and "1.2.0" parse to unequal Version
                // values.
                if (!string.IsNullOrWhiteSpace(model.Version))
                {
                    var versionAttrs = t.GetCustomAttributes<HardwareVersionAttribute>(true);
                    // The model's version is parsed again for each attribute. A string that
                    // Version cannot parse throws here, outside the try below, so the exception
                    // reaches the caller.
                    if (!versionAttrs.Any(a => a.Version == new Version(model.Version))) return false;
                }
                return true;
            });

            if (type != null)
            {
                try
                {
                    // The concrete type is normally not registered under itself, so a new instance
                    // is built with constructor arguments from the provider. If the matched type
                    // does not implement THardwareService, the cast throws and null is returned.
                    var service = (THardwareService)ActivatorUtilities.GetServiceOrCreateInstance(provider, type);
                    // DeviceModel is set only after construction, so constructors never see it.
                    service.DeviceModel = model;
                    return service;
                }
                catch (Exception) { }
            }
            return default;
        }

        /// <summary>
        /// Asks for the common base class, which every handler base in this code derives from.
        /// </summary>
        public static HardwareServiceBase GetHardwareService(this IServiceProvider provider, DeviceModel model)
            => provider.GetHardwareService<HardwareServiceBase>(model);

        /// <summary>
        /// Same matching as the handler lookup, over the subscriber list.
        /// </summary>
        public static THardwareSubscribeService GetHardwareSubscribeService<THardwareSubscribeService>(this IServiceProvider provider, DeviceModel model)
            where THardwareSubscribeService : IHardwareSubscribeService
        {
            System.Type type = HardwareSubscribeServiceBaseTypes.FirstOrDefault(t =>
            {
                var producerAttrs = t.GetCustomAttributes<HardwareProducerAttribute>(true);
                if (!producerAttrs.Any(a => a.Name.Equals(model.ProducerCode, StringComparison.OrdinalIgnoreCase))) return false;

                var modelAttrs = t.GetCustomAttributes<HardwareModelAttribute>(true);
                if (!modelAttrs.Any(a => a.DeviceType.Equals(model.DeviceType))) return false;

                if (!string.IsNullOrWhiteSpace(model.Version))
                {
                    var versionAttrs = t.GetCustomAttributes<HardwareVersionAttribute>(true);
                    if (!versionAttrs.Any(a => a.Version == new Version(model.Version))) return false;
                }
                return true;
            });

            if (type != null)
            {
                try
                {
                    // Resolving by concrete type builds a fresh subscriber on each call rather
                    // than reusing the registered singleton.
                    var service = (THardwareSubscribeService)ActivatorUtilities.GetServiceOrCreateInstance(provider, type);
                    service.DeviceModel = model;
                    return service;
                }
                catch (Exception) { }
            }
            return default;
        }

        /// <summary>
        /// Behaves the same as the generic overload with IHardwareSubscribeService as the requested
        /// type.
        /// </summary>
        public static IHardwareSubscribeService GetHardwareSubscribeService(this IServiceProvider provider, DeviceModel model)
        {
            System.Type type = HardwareSubscribeServiceBaseTypes.FirstOrDefault(t =>
            {
                var producerAttrs = t.GetCustomAttributes<HardwareProducerAttribute>(true);
                if (!producerAttrs.Any(a => a.Name.Equals(model.ProducerCode, StringComparison.OrdinalIgnoreCase))) return false;

                var modelAttrs = t.GetCustomAttributes<HardwareModelAttribute>(true);
                if (!modelAttrs.Any(a => a.DeviceType.Equals(model.DeviceType))) return false;

                if (!string.IsNullOrWhiteSpace(model.Version))
                {
                    var versionAttrs = t.GetCustomAttributes<HardwareVersionAttribute>(true);
                    if (!versionAttrs.Any(a => a.Version == new Version(model.Version))) return false;
                }
                return true;
            });

            if (type != null)
            {
                try
                {
                    var service = (IHardwareSubscribeService)ActivatorUtilities.GetServiceOrCreateInstance(provider, type);
                    service.DeviceModel = model;
                    return service;
                }
                catch (Exception) { }
            }
            return default;
        }
    }
}
