/*
 * Base contract for device handles: resolves a device's model from its serial number, which the
 * alarm handles inherit.
 */
using VelraTro.Model;
using VelraTro.Security.Model;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    public interface IDeviceHandle : IDependency
    {
        /// <summary>
        /// 获取设备配型
        /// </summary>
        /// <param name="sn"></param>
        Task<DeviceModel> GetDeviceModelAsync(string sn);
    }
}
