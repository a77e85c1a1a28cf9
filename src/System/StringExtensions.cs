namespace System
{
    public static class StringExtensions
    {
        /// <summary>
        /// False for null, empty and white space.
        /// </summary>
        public static bool HasVal(this string value)
            => !string.IsNullOrWhiteSpace(value);
    }
}
