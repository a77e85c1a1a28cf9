/*
 * Abstract base for parking device services, tagged Park. Every operation returns a CommandItem
 * rather than a bool. It covers remote control plus updating and deleting the black, white and
 * fixed car lists.
 */
using VelraTro.Security.Model;
using System.Threading.Tasks;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.Park)]
    public abstract class ParkServiceBase : HardwareServiceBase, IDownstreamParkService
    {
        public ParkServiceBase(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        /// <summary>
        /// TData is the command payload, so each RemoteControlCommandType can carry its own data
        /// shape alongside the device credentials in auth.
        /// </summary>
        public abstract Task<CommandItem> RemoteControlAsync<TData>(DeviceAuth auth, RemoteControlCommandType type, TData data);

        public abstract Task<CommandItem> UpdateBlackListAsync(IEnumerable<CarListItem> items);

        public abstract Task<CommandItem> UpdateWhiteListAsync(IEnumerable<CarListItem> items);

        public abstract Task<CommandItem> UpdateFixedListAsync(IEnumerable<CarListItem> items);

        /// <summary>
        /// Deletions take CarDeleteItem records, while the matching updates take full CarListItem
        /// records.
        /// </summary>
        public abstract Task<CommandItem> DeleteBlackListAsync(IEnumerable<CarDeleteItem> items);

        public abstract Task<CommandItem> DeleteWhiteListAsync(IEnumerable<CarDeleteItem> items);

        public abstract Task<CommandItem> DeleteFixedListAsync(IEnumerable<CarDeleteItem> items);
    }
}
