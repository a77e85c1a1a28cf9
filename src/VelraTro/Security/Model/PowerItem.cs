/*
 * Power record, written through IPowerHandle.WriteAsync and taken by RealtimeAsync.
 */
namespace VelraTro.Security.Model
{
    public class PowerItem : IHardwareEntity
    {
    }
}
