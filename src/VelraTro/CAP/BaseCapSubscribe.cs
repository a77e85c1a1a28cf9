using DotNetCore.CAP;
using System;

namespace VelraTro.CAP
{
    /// <summary>
    /// Base for CAP subscribers; AddHardwareService registers them as transient.
    /// </summary>
    public abstract class BaseCapSubscribe : ICapSubscribe
    {
        protected BaseCapSubscribe(IServiceProvider provider)
        {
        }
    }
}
