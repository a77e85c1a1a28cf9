/*
 * Tower realtime record that RealtimeAsync takes, bound from a JSON body.
 */
namespace VelraTro.Security.Model
{
    public class TowerItem : IHardwareEntity
    {
    }
}
