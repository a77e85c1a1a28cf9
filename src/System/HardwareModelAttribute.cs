/*
 * Marks a handler class with a device type it serves. Lookups read it through inheritance, so a
 * subclass takes the type from its base.
 */
using VelraTro.Security.Model;
using System;

namespace System
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    public class HardwareModelAttribute : Attribute
    {
        public HardwareModelAttribute(DeviceType deviceType)
        {
            DeviceType = deviceType;
        }

        public DeviceType DeviceType { get; }
    }
}
