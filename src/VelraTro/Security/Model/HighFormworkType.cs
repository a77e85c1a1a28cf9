/*
 * Declares no members; IHardwareEntity lets a handler take it as a parameter.
 */
namespace VelraTro.Security.Model
{
    public class HighFormworkType : IHardwareEntity
    {
    }
}
