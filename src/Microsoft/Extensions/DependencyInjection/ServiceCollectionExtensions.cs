/*
 * Registers hardware handler and subscriber types in the container and records them in the static
 * lists IServiceProviderExtensions scans to pick a handler for a device model. Handlers go in as
 * scoped IHardwareService and subscribers as singleton IHardwareSubscribeService. TryAdd keeps
 * only the first registration per interface, but the lists hold every type once, in registration
 * order, and that order decides which type wins when several match. The lists are only filled here
 * and only read by the lookups.
 */
using DotNetCore.CAP;

using VelraTro.Security;
using VelraTro.Security.Hardware;

using Microsoft.Extensions.DependencyInjection.Extensions;

using System;
using System.Collections.Generic;

namespace Microsoft.Extensions.DependencyInjection
{
    public static class ServiceCollectionExtensions
    {
        private static readonly System.Type HardwareServiceType = typeof(IHardwareService);
        private static readonly System.Type HardwareSubscribeServiceType = typeof(IHardwareSubscribeService);

        /// <summary>
        /// The order of the checks decides the registration: a CAP subscriber is registered as
        /// transient under GetInterface even if it also implements IHardwareService. Concrete
        /// handler and subscriber types go through the single-type overloads. Any other type,
        /// abstract handler bases included, is added as scoped under its interface.
        /// </summary>
        public static IServiceCollection AddHardwareService(this IServiceCollection services, IEnumerable<System.Type> types)
        {
            if (types.HasVal())
                foreach (var type in types)
                {
                    if (type.Implemented<ICapSubscribe>())
                        services.AddTransient(type.GetInterface(), type);
                    else if (!type.IsAbstract && type.IsImplemented<IHardwareService>())
                        services.AddHardwareService(type);
                    else if (!type.IsAbstract && type.IsImplemented<IHardwareSubscribeService>())
                        services.AddHardwareSubscribeService(type);
                    else
                        services.AddScoped(type.GetInterface(), type);
                }
            return services;
        }

        /// <summary>
        /// Unlike the Type overload, this one does not check the type. The Exists test keeps a type
        /// registered twice from appearing twice in the list, which would otherwise slow every
        /// lookup scan.
        /// </summary>
        public static IServiceCollection AddHardwareService<TService>(this IServiceCollection services)
            where TService : IHardwareService
        {
            System.Type type = typeof(TService);

            if (!IServiceProviderExtensions.HardwareServiceBaseTypes.Exists(t => t == type))
                IServiceProviderExtensions.HardwareServiceBaseTypes.Add(type);

            // Only the first handler gets the IHardwareService registration. Later types are still
            // found through the list, because the lookup builds them with ActivatorUtilities,
            // which creates an instance when the concrete type itself is not registered.
            services.TryAddScoped(HardwareServiceType, type);
            // The shared DeviceSubscribeService is added once, no matter how many handlers are
            // registered.
            services.TryAddTransient<IDeviceSubscribeService, DeviceSubscribeService>();
            return services;
        }

        public static IServiceCollection AddHardwareService(this IServiceCollection services, System.Type type)
        {
            // The type is checked before it touches the list or the container, so a rejected type
            // leaves no partial registration.
            if (!type.IsImplemented<IHardwareService>()) throw new System.NotSupportedException($"类型 {type.FullName} 非 {HardwareServiceType.FullName} 的子类");

            if (!IServiceProviderExtensions.HardwareServiceBaseTypes.Exists(t => t == type))
                IServiceProviderExtensions.HardwareServiceBaseTypes.Add(type);

            services.TryAddScoped(HardwareServiceType, type);
            services.TryAddTransient<IDeviceSubscribeService, DeviceSubscribeService>();
            return services;
        }

        public static IServiceCollection AddHardwareSubscribeService<TService>(this IServiceCollection services)
            where TService : IHardwareSubscribeService
        {
            System.Type type = typeof(TService);

            if (!IServiceProviderExtensions.HardwareSubscribeServiceBaseTypes.Exists(t => t == type))
                IServiceProviderExtensions.HardwareSubscribeServiceBaseTypes.Add(type);

            // Subscribers are singletons under the interface. Lookups resolve by concrete type, so
            // they do not get this instance unless the type is also registered under itself.
            services.TryAddSingleton(HardwareSubscribeServiceType, type);
            return services;
        }

        public static IServiceCollection AddHardwareSubscribeService(this IServiceCollection services, System.Type type)
        {
            if (!type.IsImplemented<IHardwareSubscribeService>()) throw new System.NotSupportedException($"类型 {type.FullName} 非 {HardwareSubscribeServiceType.FullName} 的子类");

            if (!IServiceProviderExtensions.HardwareSubscribeServiceBaseTypes.Exists(t => t == type))
                IServiceProviderExtensions.HardwareSubscribeServiceBaseTypes.Add(type);

            services.TryAddSingleton(HardwareSubscribeServiceType, type);
            return services;
        }
    }
}
