/*
 * Taken by the tower handler's DriverCheckInLogAsync; it declares no members.
 */
namespace VelraTro.Security.Model
{
    public class TowerDriverCheckInLog : IHardwareEntity
    {
    }
}
