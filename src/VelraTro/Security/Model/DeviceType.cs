/*
 * Device kinds that a DeviceModel names. Together with the producer code and the version, the kind
 * selects the vendor handler class for a device.
 */
namespace VelraTro.Security.Model
{
    public enum DeviceType
    {
        AI,
        Attendance,
        BasalTrough,
        Electricmeter,
        Environment,
        FuelCnsm,
        HardHat,
        HealthCare,
        HighFormwork,
        Screen,
        Lifter,
        Park,
        Elec,
        ScrewNut,
        Tower,
        Unload,
        Wastewater,
        Watermeter,
        WireRope
    }
}
