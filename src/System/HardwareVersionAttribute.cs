/*
 * Marks a handler class with a device version. The string is parsed when the attribute is read, so
 * a malformed one throws at lookup time.
 */
namespace System
{
    [AttributeUsageAttribute(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    public class HardwareVersionAttribute : Attribute
    {
        public HardwareVersionAttribute(string version)
        {
            Version = new Version(version);
        }

        public Version Version { get; }
    }
}
