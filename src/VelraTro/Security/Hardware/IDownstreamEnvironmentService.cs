/*
 * Downstream interface for Environment handlers; declares no members beyond IHardwareService.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamEnvironmentService : IHardwareService
    {
    }
}
