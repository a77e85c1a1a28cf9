/*
 * Taken by the power handler's AlarmStatusChangeLogAsync; it declares no members.
 */
namespace VelraTro.Security.Model
{
    public class PowerAlarmStatusChangeLog : IHardwareEntity
    {
    }
}
