/*
 * Downstream interface for ScrewNut handlers; adds nothing to IHardwareService itself.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamScrewNutService : IHardwareService
    {
    }
}
