/*
 * Enum declaring no named members; only its default value exists.
 */
namespace VelraTro.Security.Model
{
    public enum AlarmLevel
    {
    }
}
