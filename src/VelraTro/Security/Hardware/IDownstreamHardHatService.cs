/*
 * Downstream interface for HardHat handlers; adds nothing to IHardwareService itself.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamHardHatService : IHardwareService
    {
    }
}
