/*
 * Type of IPowerHandle.DownstreamService; adds no members to IHardwareService.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamPowerService : IHardwareService
    {
    }
}
