/*
 * Static time helpers that scale DateTime.Now ticks to a chosen unit and format wall-clock
 * strings. GetNow and GetDelta must use the same unit, because GetDelta scales the current ticks
 * before subtracting the stored value.
 */
using System;

namespace SupportLibrary.Time
{
    public static class cTime
    {
        public enum eDeltaFormat
        {
            SECOND = 10000000,          // 1 Second = 10.000.000 Ticks
            msec10 = 100000,            // 10 Milliseconds = 100.000 Ticks
            MILLISECOND = 10000,        // 1 Millisecond = 10.000 Ticks
            MICROSECOND = 10,           // 1 Microsecond = 10 Ticks
            NANOSECOND_100 = 1          // 1 Nanosecond / 100 = 1 Tick
        }
        /// <summary>
        /// Public and mutable; changing it affects every GetClockTime overload that takes no
        /// format.
        /// </summary>
        public static String timeformat = "yyyy-MM-dd HH:mm:ss.fff";
        public static long GetNow(eDeltaFormat f)
        {
            return DateTime.Now.Ticks / (int)f;
        }
        /// <summary>
        /// With MILLISECOND, a GetNow stamp taken 250 ms earlier yields 250; integer division
        /// truncates to whole units.
        /// </summary>
        public static long GetDelta(eDeltaFormat f, long timestamp)
        {
            return DateTime.Now.Ticks / (int)f - timestamp;
        }
        /// <summary>
        /// Converts raw ticks by integer division, e.g. 25,000 ticks with MILLISECOND gives 2.
        /// </summary>
        public static long GetTimestamp(eDeltaFormat f, long timestamp)
        {
            return timestamp / (int)f;
        }
        public static String GetClockTime()
        {
            return DateTime.Now.ToString(timeformat);
        }
        public static String GetClockTime(String format)
        {
            return DateTime.Now.ToString(format);
        }
        public static String GetClockTime(DateTime time)
        {
            return time.ToString(timeformat);
        }
        public static String GetClockTime(DateTime time, String format)
        {
            return time.ToString(format);
        }
    }
}
