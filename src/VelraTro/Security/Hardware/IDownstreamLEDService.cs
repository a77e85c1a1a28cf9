/*
 * Downstream interface for LED handlers; adds nothing beyond IHardwareService's members.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamLEDService : IHardwareService
    {
    }
}
