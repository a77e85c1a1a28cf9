namespace System
{
    public static class TypeExtensions
    {
        /// <summary>
        /// True when the type can be assigned to T.
        /// </summary>
        public static bool Implemented<T>(this Type type)
            => typeof(T).IsAssignableFrom(type);

        public static bool IsImplemented<T>(this Type type)
            => type.Implemented<T>();

        /// <summary>
        /// The interface named "I" + the type's name, such as IDeviceSubscribeService for
        /// DeviceSubscribeService; the type itself when it has none.
        /// </summary>
        public static Type GetInterface(this Type type)
            => type.GetInterface("I" + type.Name) ?? type;
    }
}
