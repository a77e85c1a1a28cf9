using System.IO;

namespace System
{
    public static class StreamExtensions
    {
        /// <summary>
        /// False for null and for a stream of no length.
        /// </summary>
        public static bool HasVal(this Stream stream)
            => stream != null && stream.Length > 0;
    }
}
