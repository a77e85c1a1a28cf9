using System.Reflection;

namespace VelraTro.Security.ModelBinding
{
    /// <summary>
    /// Binds query values through the parameter type's converter and the body as JSON. Vendors
    /// return it from GetModelBinderFactory.
    /// </summary>
    public class JsonModelBinderFactory : IModelBinderFactory
    {
        public IModelBinder CreateBinder(ParameterInfo parameter)
            => new JsonModelBinder(parameter.ParameterType);
    }
}
