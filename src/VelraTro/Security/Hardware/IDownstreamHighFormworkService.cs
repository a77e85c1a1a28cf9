/*
 * Downstream interface for HighFormwork handlers; adds no members to IHardwareService.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamHighFormworkService : IHardwareService
    {
    }
}
