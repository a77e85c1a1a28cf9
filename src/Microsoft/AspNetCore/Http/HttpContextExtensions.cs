/*
 * Resolves the device handler for a model from the request's service provider and attaches the
 * current HttpContext, so the handler's ExecuteAsync can read the query string and body.
 */
using VelraTro.Security;
using VelraTro.Security.Hardware;
using VelraTro.Security.Model;


namespace Microsoft.AspNetCore.Http
{
    public static class HttpContextExtensions
    {
        public static THardwareService GetHardwareService<THardwareService>(this HttpContext context, DeviceModel model)
            where THardwareService : IHardwareService
        {
            THardwareService service = context.RequestServices.GetHardwareService<THardwareService>(model);
            // With no matching handler the lookup returns null, and that null is returned as is.
            service?.SetHttpContext(context);
            return service;
        }

        public static HardwareServiceBase GetHardwareService(this HttpContext context, DeviceModel model)
            => context.GetHardwareService<HardwareServiceBase>(model);
    }
}
