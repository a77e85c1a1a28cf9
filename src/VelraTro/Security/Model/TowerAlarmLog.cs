/*
 * Taken by the tower handler's AlarmLogAsync; it declares no members.
 */
namespace VelraTro.Security.Model
{
    public class TowerAlarmLog : IHardwareEntity
    {
    }
}
