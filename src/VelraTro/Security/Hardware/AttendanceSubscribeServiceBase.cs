/*
 * Base for attendance subscribers. SubscribeAsync hands the channel to the subclass's
 * SubscribeDeviceAsync, and the protected helpers pass device messages on to the attendance
 * handle. Each helper opens its own scope, resolves IAttendanceHandle and gives it the downstream
 * handler for this subscriber's DeviceModel. That handler is null when no registered handler
 * matches. The helper then awaits the handle's result and disposes the scope. Marking a device
 * online first publishes a CAP request to pull pending commands for its channel.
 */
using VelraTro.CAP;
using VelraTro.Security;
using VelraTro.Security.Hardware;
using VelraTro.Security.Model;

using Microsoft.Extensions.DependencyInjection;

using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.Attendance)]
    public abstract class AttendanceSubscribeServiceBase : HardwareSubscribeServiceBase
    {
        private static readonly ConcurrentDictionary<string, bool> _pullAttendDeviceCommandSubscribes = new ConcurrentDictionary<string, bool>();

        /// <summary>
        /// Kept so each helper can open a scope. Services resolved for one message are disposed
        /// with that scope instead of living as long as the subscriber.
        /// </summary>
        private readonly IServiceProvider _provider;

        public AttendanceSubscribeServiceBase(IServiceProvider provider) => _provider = provider;

        public override async Task SubscribeAsync(string channel)
        {
            await SubscribeDeviceAsync(channel);
        }

        protected abstract Task SubscribeDeviceAsync(string channel);

        protected async Task<bool> WriteCommandResultAsync(CommandResult commandResult)
        {
            bool result = false;
            using (var scope = _provider.CreateScope())
            {
                var provider = scope.ServiceProvider;
                IAttendanceHandle handle = provider.GetService<IAttendanceHandle>();
                // DeviceModel must already be set, as the lookup does after construction.
                // Otherwise the handler lookup has no model to match.
                handle.DownstreamService = provider.GetHardwareService<IDownstreamAttendanceService>(DeviceModel);
                result = await handle.CheckCommandResultAsync(commandResult);
            }
            return result;
        }

        protected async Task<bool> WriteAsync(AttendanceItem item)
        {
            bool result = false;
            using (var scope = _provider.CreateScope())
            {
                var provider = scope.ServiceProvider;
                IAttendanceHandle handle = provider.GetService<IAttendanceHandle>();
                handle.DownstreamService = provider.GetHardwareService<IDownstreamAttendanceService>(DeviceModel);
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
                IAttendanceHandle handle = provider.GetService<IAttendanceHandle>();
                handle.DownstreamService = provider.GetHardwareService<IDownstreamAttendanceService>(DeviceModel);

                // The pull request is published before the handle records the device as online. If
                // publishing throws, SetDeviceOnlineAsync is not called and the scope is still
                // disposed.
                await PullAttendDeviceCommandAsync(provider, request.Channel);
                result = await handle.SetDeviceOnlineAsync(request);
            }
            return result;
        }

        private async Task PullAttendDeviceCommandAsync(IServiceProvider provider, string channel)
        {
            ICapPublisher capPublisher = provider.GetService<ICapPublisher>();
            // The request carries both the channel and this subscriber's DeviceModel, so the
            // receiver can pick the matching handler.
            await capPublisher.PublishAsync("AttendPullCommand", new PullDeviceCommandRequest { Channel = channel, Model = DeviceModel });
        }
    }
}
