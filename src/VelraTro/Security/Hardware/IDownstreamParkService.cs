/*
 * Downstream interface for Park handlers; adds no members to IHardwareService.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamParkService : IHardwareService
    {
    }
}
