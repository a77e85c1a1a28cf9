/*
 * Downstream interface for BasalTrough handlers; adds no members to IHardwareService.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamBasalTroughService : IHardwareService
    {
    }
}
