/*
 * Downstream interface for WireRope handlers; adds no members to IHardwareService.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamWireRopeService : IHardwareService
    {
    }
}
