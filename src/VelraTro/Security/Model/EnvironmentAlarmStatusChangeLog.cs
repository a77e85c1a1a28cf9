/*
 * Declares no members; as an IHardwareEntity it can be a handler parameter.
 */
namespace VelraTro.Security.Model
{
    public class EnvironmentAlarmStatusChangeLog : IHardwareEntity
    {
    }
}
