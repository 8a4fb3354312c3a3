using System;

namespace SupportLibrary.Enum
{
    /// <summary>
    /// Enum look-ups by member name or by value, with a fallback where the caller gives one.
    /// </summary>
    public static class cEnum
    {
        public static T GetEnum<T>(string name, bool ignore_case, T fallback) where T : struct
        {
            T value;
            if (name != null && System.Enum.TryParse<T>(name, ignore_case, out value) && System.Enum.IsDefined(typeof(T), value))
            {
                return value;
            }
            return fallback;
        }

        public static T GetEnum<T>(string name, T fallback) where T : struct
        {
            return GetEnum<T>(name, false, fallback);
        }

        /// <summary>
        /// Throws an ArgumentException when the name is no member of T.
        /// </summary>
        public static T GetEnum<T>(string name, bool ignore_case) where T : struct
        {
            return (T)System.Enum.Parse(typeof(T), name, ignore_case);
        }

        /// <summary>
        /// A value that T does not define gives the fallback.
        /// </summary>
        public static T GetEnum<T>(int value, T fallback) where T : struct
        {
            return IsFromEnum<T>(value) ? (T)System.Enum.ToObject(typeof(T), value) : fallback;
        }

        /// <summary>
        /// The caller checks IsFromEnum first (008 cDALIConstants.cs); the value is not checked here.
        /// </summary>
        public static T GetEnum<T>(int value) where T : struct
        {
            return (T)System.Enum.ToObject(typeof(T), value);
        }

        public static object GetEnum(Type enum_type, string member)
        {
            return System.Enum.Parse(enum_type, member);
        }

        /// <summary>
        /// The member's numeric value, widened so that the caller's cast converts it.
        /// </summary>
        public static long GetValue(System.Enum value)
        {
            return Convert.ToInt64(value);
        }

        public static bool IsFromEnum<T>(int value) where T : struct
        {
            return System.Enum.IsDefined(typeof(T), System.Enum.ToObject(typeof(T), value));
        }
    }
}
