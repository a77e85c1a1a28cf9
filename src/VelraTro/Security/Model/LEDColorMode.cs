/*
 * Enum whose single member, Single, is also its default value.
 */
namespace VelraTro.Security.Model
{
    public enum LEDColorMode
    {
        Single
    }
}
