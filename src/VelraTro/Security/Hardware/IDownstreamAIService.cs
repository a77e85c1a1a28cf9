/*
 * Extends IHardwareService without adding any members of its own.
 */
namespace VelraTro.Security.Hardware
{
    public interface IDownstreamAIService : IHardwareService
    {
    }
}
