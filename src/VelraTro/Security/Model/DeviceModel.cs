namespace VelraTro.Security.Model
{
    /// <summary>
    /// Taken from a device's record; picks the vendor handler by producer, type and version.
    /// </summary>
    public class DeviceModel
    {
        public string ProducerCode { get; set; }

        public DeviceType DeviceType { get; set; }

        /// <summary>
        /// Blank matches a handler of any version.
        /// </summary>
        public string Version { get; set; }
    }
}
