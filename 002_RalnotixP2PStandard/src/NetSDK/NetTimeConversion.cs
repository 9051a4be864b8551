using System;

namespace Ralnotix.P2P.Standard.NetSDK
{
    /// <summary>
    /// Converts between DateTime and the SDK's NetTime, to the second.
    /// </summary>
    internal static class NetTimeConversion
    {
        public static NetTime ToNetTime(this DateTime time) =>
            new NetTime { Year = time.Year, Month = time.Month, Day = time.Day, Hour = time.Hour, Minute = time.Minute, Second = time.Second };

        public static DateTime ToDateTime(this NetTime time) =>
            new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, time.Second);
    }
}
