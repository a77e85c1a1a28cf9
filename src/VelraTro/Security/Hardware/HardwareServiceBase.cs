/*
 * Turns a data type name into a call on a handler method. ExecuteAsync looks up a public instance
 * method on the runtime type named dataType or dataType plus "Async", ignoring case. It binds each
 * parameter from the query string, a supplied model object or the body, then invokes the method
 * and returns its result. The body comes from the HttpContext attached by SetHttpContext, or from
 * a string that is encoded into a stream. A missing method or any exception gives null, and
 * exceptions are also logged.
 */
using VelraTro.Model;
using VelraTro.Security.Hardware;
using VelraTro.Security.Model;
using VelraTro.Security.ModelBinding;

using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Internal;
using Microsoft.Extensions.Logging;

using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    public abstract class HardwareServiceBase : IHardwareService
    {
        /// <summary>
        /// IgnoreCase lets "realtime" match RealtimeAsync. Only public methods qualify, so the
        /// protected ExecuteAsync can never be dispatched.
        /// </summary>
        private const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
        private readonly ILogger _logger;

        /// <summary>
        /// Stays null until SetHttpContext is called. Until then the overloads that read the
        /// request get no body and no query.
        /// </summary>
        protected HttpContext HttpContext { get; private set; } = null;

        public HardwareServiceBase(ILoggerFactory loggerFactory)
        {
            // The log category is always HardwareServiceBase, whatever the subclass.
            _logger = loggerFactory.CreateLogger<HardwareServiceBase>();
        }

        public void SetHttpContext(HttpContext context)
        {
            HttpContext = context;
        }

        /// <summary>
        /// Used both to read the request body and to pass to the binders, so overriding it changes
        /// both.
        /// </summary>
        public virtual Encoding Encoding => Encoding.UTF8;

        /// <summary>
        /// Assigned by the lookup after construction, not by the constructor.
        /// </summary>
        public virtual DeviceModel DeviceModel { get; set; }

        public virtual async Task<object> ExecuteAsync(string dataType)
        {
            Stream stream = await GetRequestStream(HttpContext);
            return await ExecuteAsync(dataType, stream);
        }

        /// <summary>
        /// The string is encoded with the Encoding property, the same one the binder reads the
        /// stream with.
        /// </summary>
        public virtual async Task<object> ExecuteAsync(string dataType, string serializeValue)
        {
            object result;
            using (MemoryStream ms = new MemoryStream(Encoding.GetBytes(serializeValue)))
            {
                result = await ExecuteAsync(dataType, ms);
            }
            return result;
        }

        /// <summary>
        /// The model is passed only to a parameter whose type equals the model's runtime type
        /// exactly.
        /// </summary>
        public virtual async Task<object> ExecuteAsync<TModel>(string dataType, TModel model)
            where TModel : IHardwareEntity
        {
            Stream stream = await GetRequestStream(HttpContext);
            return await ExecuteAsync(dataType, stream, model);
        }

        protected virtual async Task<object> ExecuteAsync(string dataType, Stream stream, object obj = null)
        {
            try
            {
                // A missing method and a failed call both return null, so callers cannot tell them
                // apart.
                var executor = GetExecutor(dataType);
                if (executor == null) return null;
                // A method with parameters needs the binder factory. A method without parameters
                // skips binding entirely.
                if (executor.MethodParameters != null && executor.MethodParameters.Length > 0)
                {
                    object[] args = new object[executor.MethodParameters.Length];
                    // Null when no HttpContext is attached, so only the model or the body can
                    // supply values.
                    var query = HttpContext?.Request?.Query;
                    ModelBindingResult bindResult = ModelBindingResult.Failed();
                    var factory = GetModelBinderFactory();
                    int i = 0;
                    // Each parameter takes the first source that applies: the query value with the
                    // same name, then the model object, then the body. Example: for Foo(string
                    // channel, Item item) with ?channel=7 and a JSON body, channel comes from the
                    // query and item from the body.
                    foreach (var parameter in executor.MethodParameters)
                    {
                        var binder = factory.CreateBinder(parameter);
                        object value = null;
                        // A parameter named in the query binds only from that string. If the bind
                        // fails, the argument stays null and the body is not tried.
                        if (query.HasVal() && query.ContainsKey(parameter.Name))
                        {
                            bindResult = await binder.BindModelAsync((string)query[parameter.Name]);
                            if (bindResult.IsSuccess) value = bindResult.Model;
                        }
                        else if (obj != null && parameter.ParameterType == obj.GetType())
                        {
                            value = obj;
                        }
                        else if (stream.HasVal())
                        {
                            try
                            {
                                // Each remaining parameter binds from the same body stream. A
                                // binder exception only leaves that argument null.
                                bindResult = await binder.BindModelAsync(stream, Encoding);
                                if (bindResult.IsSuccess) value = bindResult.Model;
                            }
                            catch (Exception)
                            {
                                value = null;
                            }
                        }

                        args[i++] = value;
                    }
                    // Async handlers are awaited. For a Task<bool> method the result is the boxed
                    // bool.
                    if (executor.IsMethodAsync)
                    {
                        return await executor.ExecuteAsync(this, args);
                    }
                    return executor.Execute(this, args);
                }

                if (executor.IsMethodAsync)
                {
                    return await executor.ExecuteAsync(this, Array.Empty<object>());
                }
                return executor.Execute(this, Array.Empty<object>());
            }
            catch (Exception ex)
            {
                // Exceptions from lookup, binding setup and the handler itself all end here,
                // logged, with null returned.
                _logger.LogError(ex, ex.Message);
                return null;
            }
        }

        protected abstract IModelBinderFactory GetModelBinderFactory();

        /// <summary>
        /// By default a pull request is accepted and nothing is done.
        /// </summary>
        public virtual Task<bool> PullDataAsync(PullDataRequest request)
        {
            return Task.FromResult(true);
        }

        protected virtual int GetTimeZoneOffset()
        {
            var timeZone = System.TimeZoneInfo.Local;
            // Returns whole standard hours, ignoring daylight saving. The cast truncates toward
            // zero: +5:30 gives 5 and -3:30 gives -3.
            return (int)timeZone.BaseUtcOffset.TotalHours;
        }

        private ObjectMethodExecutor GetExecutor(string dataType)
        {
            // Uses the runtime type, so methods declared on the concrete subclass are found.
            Type type = GetType();
            // A name with several public overloads makes GetMethod throw AmbiguousMatchException.
            // ExecuteAsync logs it and returns null.
            MethodInfo method = type.GetMethod(dataType, flags);
            // The name is tried first as given, then with the Async suffix. Example: "Realtime"
            // has no exact match, so RealtimeAsync is used.
            if (method == null || !IsHandlerMethod(method)) method = type.GetMethod(dataType + "Async", flags);
            if (method == null || !IsHandlerMethod(method)) return null;
            // A new executor is built for every call; nothing is cached.
            return ObjectMethodExecutor.Create(method, type.GetTypeInfo());
        }

        /// <summary>
        /// Excludes accessors and operators, open generic methods, and any method first declared on
        /// HardwareServiceBase or object. Such methods stay excluded even when a subclass overrides
        /// them, so "PullData" and "ToString" cannot be dispatched.
        /// </summary>
        private static bool IsHandlerMethod(MethodInfo method)
            => !method.IsSpecialName
               && !method.IsGenericMethodDefinition
               && !method.GetBaseDefinition().DeclaringType.IsAssignableFrom(typeof(HardwareServiceBase));

        /// <summary>
        /// The body must be seekable, which means request buffering is enabled, or setting Position
        /// throws. It is read and copied in the Encoding property, and rewound afterwards so later
        /// readers start at the beginning; the copy is returned so binding never moves the request
        /// body.
        /// </summary>
        private async Task<Stream> GetRequestStream(HttpContext context)
        {
            if (context != null && context.Request != null)
            {
                context.Request.Body.Position = 0;
                StreamReader sr = new StreamReader(context.Request.Body, Encoding);
                // The reader is not disposed, because disposing it would by default also close the
                // request body.
                string body = await sr.ReadToEndAsync();
                context.Request.Body.Position = 0;
                return new MemoryStream(Encoding.GetBytes(body));
            }
            return null;
        }
    }
}
