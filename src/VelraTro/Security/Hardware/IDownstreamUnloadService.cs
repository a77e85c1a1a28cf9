/*
 * Downstream interface for Unload handlers; adds no members to IHardwareService.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamUnloadService : IHardwareService
    {
    }
}
