/*
 * Plain class with no members, not marked as an IHardwareEntity.
 */
namespace VelraTro.Security.Model
{
    public class LEDClockStyle
    {
    }
}
