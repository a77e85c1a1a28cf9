/*
 * Downstream interface for FuelCnsm handlers; adds no members to IHardwareService.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamFuelCnsmService : IHardwareService
    {
    }
}
