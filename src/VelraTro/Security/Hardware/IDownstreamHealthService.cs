/*
 * Downstream interface for Health handlers; declares no members beyond IHardwareService.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamHealthService : IHardwareService
    {
    }
}
