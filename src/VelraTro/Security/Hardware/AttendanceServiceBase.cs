/*
 * Base for attendance device handlers. It tags the attendance device type and supplies a default
 * for each downstream operation, so a vendor class overrides only what its device supports. The
 * channel operations report success without doing anything. The command builders return null,
 * which stands for "not supported". Because these methods are declared here rather than on
 * HardwareServiceBase, ExecuteAsync can dispatch to them by name, e.g. "Reboot" to RebootAsync.
 */
using VelraTro.Model;
using VelraTro.Security.Model;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    [HardwareModel(DeviceType.Attendance)]
    public abstract class AttendanceServiceBase : HardwareServiceBase, IDownstreamAttendanceService
    {
        public AttendanceServiceBase(Microsoft.Extensions.Logging.ILoggerFactory loggerFactory) : base(loggerFactory)
        {
        }

        /// <summary>
        /// With this null factory, any handler method that takes parameters makes ExecuteAsync fail
        /// at CreateBinder, log the error and return null. Parameterless methods still run, so
        /// subclasses that bind arguments must override this.
        /// </summary>
        protected override IModelBinderFactory GetModelBinderFactory() => default;

        /// <summary>
        /// The default reports success even though nothing is sent.
        /// </summary>
        public virtual Task<bool> PushAsync(string channel, Employees item)
            => Task.FromResult(true);

        public virtual Task<bool> PushAsync(string channel)
            => Task.FromResult(true);

        public virtual Task<bool> DeleteAsync(string channel, BaseEmployees item)
            => Task.FromResult(true);

        public virtual Task<bool> ClearAsync(string channel, long messageId)
            => Task.FromResult(true);

        #region NotSupported Method

        /// <summary>
        /// A null CommandItem means no command is produced for the device.
        /// </summary>
        public virtual Task<CommandItem> ClearDataAsync()
            => Task.FromResult<CommandItem>(null);

        public virtual Task<CommandItem> RebootAsync()
            => Task.FromResult<CommandItem>(null);

        public virtual Task<CommandItem> QueryUserAsync(QueryEmployeeInfo query)
            => Task.FromResult<CommandItem>(null);

        public virtual Task<CommandItem> QueryAttendLogAsync(DateTimeRange range)
            => Task.FromResult<CommandItem>(null);

        public virtual Task<CommandItem> QueryAttendPhotoAsync(DateTimeRange range)
            => Task.FromResult<CommandItem>(null);

        public virtual Task<CommandItem> AddOrUpdateUserAsync(EmployeeBaseInfo item)
            => Task.FromResult<CommandItem>(null);

        public virtual Task<CommandItem> AddOrUpdateUserAsync(EmployeePhotoInfo item)
            => Task.FromResult<CommandItem>(null);

        public virtual Task<CommandItem> AddOrUpdateUserAsync(EmployeeIDCardInfo item)
            => Task.FromResult<CommandItem>(null);

        public virtual Task<CommandItem> AddOrUpdateUserAsync(EmployeeBioInfo item)
            => Task.FromResult<CommandItem>(null);

        /// <summary>
        /// The default is a null sequence, not an empty one, so callers must check for null before
        /// enumerating.
        /// </summary>
        public virtual Task<IEnumerable<CommandItem>> AddOrUpdateUserAsync(Employees item)
            => Task.FromResult<IEnumerable<CommandItem>>(null);

        public virtual Task<CommandItem> DeleteUserAsync(QueryEmployeeInfo query)
            => Task.FromResult<CommandItem>(null);

        #endregion NotSupported Method
    }
}
