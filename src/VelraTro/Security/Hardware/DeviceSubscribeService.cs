/*
 * Handles the CAP message "AttendPullCommand" by pushing a command to an attendance device. The
 * request's Model selects the hardware service and its Channel names the target device. A false
 * push result becomes an exception, so CAP treats the message as failed.
 */
using DotNetCore.CAP;
using VelraTro.CAP;
using VelraTro.Security.Model;
using System;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    public class DeviceSubscribeService : BaseCapSubscribe, IDeviceSubscribeService
    {
        private readonly IServiceProvider _provider;
        private readonly VelraTro.CAP.ICapPublisher _capPublisher;

        public DeviceSubscribeService(IServiceProvider provider, VelraTro.CAP.ICapPublisher capPublisher)
            : base(provider)
        {
            _provider = provider;
            _capPublisher = capPublisher;
        }

        [CapSubscribe("AttendPullCommand")]
        public async Task AttendPullCommandAsync(PullDeviceCommandRequest request)
        {
            // The resolved service is cast with `as`, so the request's Model must map to a service
            // that implements IDownstreamAttendanceService.
            var service = _provider.GetHardwareService(request.Model) as IDownstreamAttendanceService;
            // Turning a false result into a thrown FailException makes the CAP consumer see the
            // failure; a normal return would mark the message handled.
            if (!await service.PushAsync(request.Channel))
            {
                throw new FailException($"向设备{request.Channel},下发命令失败");
            }
        }
    }
}
