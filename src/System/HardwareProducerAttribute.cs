/*
 * Marks a handler class with a producer name. Lookups compare it with the model's ProducerCode
 * ignoring case.
 */
using System;

namespace System
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
    public class HardwareProducerAttribute : Attribute
    {
        public HardwareProducerAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
