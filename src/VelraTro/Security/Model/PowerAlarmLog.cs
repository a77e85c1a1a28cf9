/*
 * Taken by the power handler's AlarmLogAsync; it declares no members.
 */
namespace VelraTro.Security.Model
{
    public class PowerAlarmLog : IHardwareEntity
    {
    }
}
