/*
 * Downstream interface for Electricmeter handlers; adds nothing to IHardwareService.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamElectricmeterService : IHardwareService
    {
    }
}
