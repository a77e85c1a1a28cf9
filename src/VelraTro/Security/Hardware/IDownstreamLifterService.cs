/*
 * Downstream interface for Lifter handlers; declares no members beyond IHardwareService.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamLifterService : IHardwareService
    {
    }
}
