using VelraTro.Security.Model;

using Microsoft.AspNetCore.Http;

namespace VelraTro.Security
{
    /// <summary>
    /// A vendor handler for one device model, found through GetHardwareService.
    /// </summary>
    public interface IHardwareService
    {
        DeviceModel DeviceModel { get; set; }

        void SetHttpContext(HttpContext context);
    }
}
