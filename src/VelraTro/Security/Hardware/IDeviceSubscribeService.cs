/*
 * Contract for the attendance-command subscriber; the ICapSubscribe marker lets CAP find its
 * subscription methods.
 */
using DotNetCore.CAP;
using VelraTro.Model;
using VelraTro.Security.Model;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    public interface IDeviceSubscribeService : ICapSubscribe, IDependency
    {
        Task AttendPullCommandAsync(PullDeviceCommandRequest request);
    }
}
