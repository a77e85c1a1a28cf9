/*
 * Record a terminal reports, passed to IAttendanceHandle.WriteAsync; declares no members.
 */
namespace VelraTro.Security.Model
{
    public class AttendanceItem
    {
    }
}
