/*
 * Result a terminal reports, passed to IAttendanceHandle.CheckCommandResultAsync; declares no
 * members.
 */
namespace VelraTro.Security.Model
{
    public class CommandResult
    {
    }
}
