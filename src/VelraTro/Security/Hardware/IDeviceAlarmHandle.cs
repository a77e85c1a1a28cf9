/*
 * Contract, generic over the alarm record type, for reading a device's latest alarm by serial
 * number, saving an alarm, and reading the last level per alarm type.
 */
using VelraTro.Model;
using VelraTro.Security.Model;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    public interface IDeviceAlarmHandle<TAlarm> : IDeviceHandle, IDependency
    {
        Task<TAlarm> GetLatestAlarmAsync(string sn);

        Task<bool> UpdateAsync(TAlarm item);

        Task<AlarmLevel> GetLastAlarmLevelAsync(string sn, int alarmType);
    }
}
