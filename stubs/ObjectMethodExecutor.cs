// Stand-in for ASP.NET Core's internal shared-source ObjectMethodExecutor, which no served package
// makes public. Written from HardwareServiceBase's calls: it only invokes a handler by reflection
// and awaits it when it returns a Task or ValueTask.
using System;
using System.Reflection;
using System.Threading.Tasks;

namespace Microsoft.Extensions.Internal
{
    internal sealed class ObjectMethodExecutor
    {
        private readonly MethodInfo _method;
        private readonly PropertyInfo _resultProperty;

        private ObjectMethodExecutor(MethodInfo method)
        {
            _method = method;
            MethodParameters = method.GetParameters();
            Type returnType = method.ReturnType;
            Type definition = returnType.IsGenericType ? returnType.GetGenericTypeDefinition() : null;
            IsMethodAsync = typeof(Task).IsAssignableFrom(returnType) || returnType == typeof(ValueTask) || definition == typeof(ValueTask<>);
            if (definition == typeof(Task<>) || definition == typeof(ValueTask<>))
                _resultProperty = typeof(Task<>).MakeGenericType(returnType.GetGenericArguments()[0]).GetProperty(nameof(Task<object>.Result));
        }

        public ParameterInfo[] MethodParameters { get; }

        public bool IsMethodAsync { get; }

        public static ObjectMethodExecutor Create(MethodInfo methodInfo, TypeInfo targetTypeInfo)
            => new ObjectMethodExecutor(methodInfo);

        public object Execute(object target, object[] parameters)
            => _method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, parameters, null);

        /// <summary>
        /// Awaits the handler; the result is its Task&lt;T&gt; or ValueTask&lt;T&gt; value, null for a
        /// plain Task or ValueTask.
        /// </summary>
        public async Task<object> ExecuteAsync(object target, object[] parameters)
        {
            object returned = Execute(target, parameters);
            Task task = returned as Task ?? (Task)returned.GetType().GetMethod(nameof(ValueTask.AsTask)).Invoke(returned, null);
            await task;
            return _resultProperty?.GetValue(task);
        }
    }
}
