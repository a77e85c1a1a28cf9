/*
 * Downstream interface for Watermeter handlers; declares no members beyond IHardwareService.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamWatermeterService : IHardwareService
    {
    }
}
