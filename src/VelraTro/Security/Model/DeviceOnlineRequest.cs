/*
 * Passed to a handle's SetDeviceOnlineAsync; Channel is the subscribed channel, such as gate-1.
 */
namespace VelraTro.Security.Model
{
    public class DeviceOnlineRequest
    {
        public string Channel { get; set; }
    }
}
