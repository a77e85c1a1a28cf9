/*
 * Downstream interface for Wastewater handlers; adds nothing beyond IHardwareService's members.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamWastewaterService : IHardwareService
    {
    }
}
