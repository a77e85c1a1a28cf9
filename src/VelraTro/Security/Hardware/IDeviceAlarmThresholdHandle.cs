/*
 * Contract that returns a device's alarm threshold record of type TAlarmThreshold, keyed by serial
 * number.
 */
using VelraTro.Model;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    public interface IDeviceAlarmThresholdHandle<TAlarmThreshold> : IDeviceHandle, IDependency
    {
        Task<TAlarmThreshold> GetAlarmThresholdAsync(string sn);
    }
}
