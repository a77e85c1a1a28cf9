/*
 * Abstract base for electricity-device subscribers. SubscribeAsync forwards each channel to the
 * subclass's SubscribeDeviceAsync. Subclasses pass received data to the protected WriteAsync and
 * SetDeviceOnlineAsync helpers. Each helper opens a DI scope, resolves an IPowerHandle, and
 * attaches the downstream power service chosen by DeviceModel. It then forwards the call and
 * returns the handle's result.
 */
using VelraTro.Model;
using VelraTro.Security.Model;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.Elec)]
    public abstract class PowerSubscribeServiceBase : HardwareSubscribeServiceBase
    {
        private readonly IServiceProvider _provider;

        private static readonly ConcurrentDictionary<string, bool> _pullAttendDeviceCommandSubscribes = new ConcurrentDictionary<string, bool>();

        /// <summary>
        /// Subclasses do the device-specific listening on the channel here; SubscribeAsync adds
        /// nothing around it.
        /// </summary>
        protected abstract Task SubscribeDeviceAsync(string channel);

        public PowerSubscribeServiceBase(IServiceProvider provider)
        {
            _provider = provider;
        }

        public override async Task SubscribeAsync(string channel)
        {
            await SubscribeDeviceAsync(channel);
        }

        protected async Task<bool> WriteAsync(PowerItem item)
        {
            bool result = false;
            // A new scope per call gives each write its own scoped services, and the using block
            // disposes them once the handle's result is back.
            using (var scope = _provider.CreateScope())
            {
                var provider = scope.ServiceProvider;
                var handle = provider.GetService<IPowerHandle>();
                // DeviceModel must be set beforehand, because it decides which downstream power
                // service the handle forwards to.
                handle.DownstreamService = provider.GetHardwareService<IDownstreamPowerService>(DeviceModel);

                result = await handle.WriteAsync(item);
            }
            return result;
        }

        protected async Task<bool> SetDeviceOnlineAsync(DeviceOnlineRequest request)
        {
            bool result = false;
            using (var scope = _provider.CreateScope())
            {
                var provider = scope.ServiceProvider;
                var handle = provider.GetService<IPowerHandle>();
                // Same per-call setup as WriteAsync; the handle receives the downstream service
                // before the online state is applied.
                handle.DownstreamService = provider.GetHardwareService<IDownstreamPowerService>(DeviceModel);

                result = await handle.SetDeviceOnlineAsync(request);
            }
            return result;
        }
    }
}
