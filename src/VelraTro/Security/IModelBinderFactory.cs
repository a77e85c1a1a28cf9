using VelraTro.Security.ModelBinding;
using System.Reflection;

namespace VelraTro.Security
{
    /// <summary>
    /// Gives the binder for one handler parameter.
    /// </summary>
    public interface IModelBinderFactory
    {
        IModelBinder CreateBinder(ParameterInfo parameter);
    }
}
