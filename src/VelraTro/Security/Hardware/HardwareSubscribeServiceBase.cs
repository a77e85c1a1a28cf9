/*
 * Abstract base for device subscribers. Subclasses implement subscription to one channel, and the
 * shared overload subscribes to a batch of channels one after another.
 */
using VelraTro.Model;
using VelraTro.Security.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    public abstract class HardwareSubscribeServiceBase : IHardwareSubscribeService, IDependency
    {
        /// <summary>
        /// 订阅监听
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        public abstract Task SubscribeAsync(string channel);

        /// <summary>
        /// Identifies which device model this subscriber serves; derived classes use it to pick the
        /// matching downstream service.
        /// </summary>
        public DeviceModel DeviceModel { get; set; }

        /// <summary>
        /// Does nothing when HasVal reports no value for the list, skips blank channels, and awaits
        /// each subscription before starting the next.
        /// </summary>
        public async Task SubscribeAsync(IEnumerable<string> channels)
        {
            if (channels.HasVal())
            {
                foreach (string channel in channels)
                {
                    if (channel.HasVal())
                    {
                        await SubscribeAsync(channel);
                    }
                }
            }
        }
    }
}
