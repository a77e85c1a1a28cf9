using VelraTro.Security.Model;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace VelraTro.Security.Hardware
{
    /// <summary>
    /// Base for LED screen services, registered under the screen device type.
    /// </summary>
    [HardwareModel(DeviceType.Screen)]
    public abstract class LEDServiceBase : HardwareServiceBase, IDownstreamLEDService
    {
        public LEDServiceBase(ILoggerFactory loggerFactory)
            : base(loggerFactory)
        {
        }

        /// <summary>
        /// With no device given, the query is not narrowed to one device.
        /// </summary>
        public abstract Task<IEnumerable<LEDDeviceItem>> QueryAsync(LEDDevice device = null);

        public abstract Task<bool> AdjustTimeAsync(LEDDevice device);

        public abstract Task<bool> PowerOffAsync(LEDDevice device);

        public abstract Task<bool> PowerOnAsync(LEDDevice device);

        /// <summary>
        /// 时钟
        /// </summary>
        /// <param name="device"></param>
        /// <param name="style"></param>
        /// <param name="mode"></param>
        /// <param name="isPersistent"></param>
        /// <returns></returns>
        public abstract Task<bool> SendClockAsync(LEDDevice device, LEDClockStyle style, LEDColorMode mode = LEDColorMode.Single, bool isPersistent = false);

        /// <summary>
        /// 倒数时间段
        /// </summary>
        /// <param name="device"></param>
        /// <param name="dateTime"></param>
        /// <param name="style"></param>
        /// <param name="mode"></param>
        /// <param name="isPersistent"></param>
        /// <returns></returns>
        public abstract Task<bool> SendCounterAsync(LEDDevice device, DateTime dateTime, LEDCounterStyle style, LEDColorMode mode = LEDColorMode.Single, bool isPersistent = false);

        /// <summary>
        /// 倒数时间段
        /// </summary>
        /// <param name="device"></param>
        /// <param name="style"></param>
        /// <param name="mode"></param>
        /// <param name="isPersistent"></param>
        /// <returns></returns>
        public abstract Task<bool> SendCounterAsync(LEDDevice device, LEDCounterStyle style, LEDColorMode mode = LEDColorMode.Single, bool isPersistent = false);

        /// <summary>
        /// 年月日时分秒时钟
        /// </summary>
        /// <param name="device"></param>
        /// <param name="style"></param>
        /// <param name="mode"></param>
        /// <param name="isPersistent"></param>
        /// <returns></returns>
        public abstract Task<bool> SendDateTimeAsync(LEDDevice device, LEDDateTimeStyle style, LEDColorMode mode = LEDColorMode.Single, bool isPersistent = false);

        /// <summary>
        /// 多媒体
        /// </summary>
        /// <param name="device"></param>
        /// <param name="items"></param>
        /// <param name="mode"></param>
        /// <param name="isPersistent"></param>
        /// <returns></returns>
        public abstract Task<bool> SendMultiAsync(LEDDevice device, IEnumerable<LEDMultiItem> items, LEDColorMode mode = LEDColorMode.Single, bool isPersistent = false);

        /// <summary>
        /// 文本
        /// </summary>
        /// <param name="device"></param>
        /// <param name="text"></param>
        /// <param name="style"></param>
        /// <param name="mode"></param>
        /// <param name="isPersistent"></param>
        /// <returns></returns>
        public abstract Task<bool> SendTextAsync(LEDDevice device, string text, LEDTextStyle style, LEDColorMode mode = LEDColorMode.Single, bool isPersistent = false);

        /// <summary>
        /// Starts listening on the given local port until the token is cancelled.
        /// </summary>
        public abstract Task StartAsync(int localPort, CancellationToken cancellationToken);
    }
}
