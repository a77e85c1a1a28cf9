/*
 * Plain class with no members, and not an IHardwareEntity either.
 */
namespace VelraTro.Security.Model
{
    public class CarListItem
    {
    }
}
