/*
 * Pairs a channel with the DeviceModel that selects a vendor handler.
 */
namespace VelraTro.Security.Model
{
    public class PullDeviceCommandRequest
    {
        public string Channel { get; set; }

        public DeviceModel Model { get; set; }
    }
}
