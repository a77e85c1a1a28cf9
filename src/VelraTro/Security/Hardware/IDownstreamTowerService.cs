/*
 * Downstream interface for Tower handlers; declares no members beyond IHardwareService.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamTowerService : IHardwareService
    {
    }
}
