/*
 * Taken by the tower handler's AlarmStatusChangeLogAsync; it declares no members.
 */
namespace VelraTro.Security.Model
{
    public class TowerAlarmStatusChangeLog : IHardwareEntity
    {
    }
}
