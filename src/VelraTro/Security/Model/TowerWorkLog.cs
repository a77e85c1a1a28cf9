/*
 * Taken by the tower handler's WorkLogAsync; it declares no members.
 */
namespace VelraTro.Security.Model
{
    public class TowerWorkLog : IHardwareEntity
    {
    }
}
