using System;

namespace Renravio.Lib
{
    /// <summary>
    /// Renravio.Lib.DateFunctions
    /// </summary>
    public static class DateFunctions
    {
        /// <summary>
        /// Convert input seconds to human readable age.
        /// </summary>
        /// <param name="seconds">seconds</param>
        /// <returns>age</returns>
        public static string secondsToAge(double seconds)
        {
            // Splits a second count into whole days, hours, minutes and seconds; e.g. 90061.4
            // gives 1 day, 1 hour, 1 minute and 1 second, shown as "01d 01h 01m 01s".
            double days = Math.Floor(seconds / 86400);
            double hours = Math.Floor((seconds - (days * 86400)) / 3600);
            double minutes = Math.Floor((seconds - (days * 86400) - (hours * 3600)) / 60);
            double sec = Math.Floor(seconds - (days * 86400) - (hours * 3600) - (minutes * 60));

            // Leading zero units are dropped: 3725 seconds gives "01h 02m 05s". A remainder under
            // a whole second is dropped, so 59.6 seconds shows as "59s".
            if (days > 0) return String.Format("{0:00}d {1:00}h {2:00}m {3:00}s", days, hours, minutes, sec);
            if (hours > 0) return String.Format("{0:00}h {1:00}m {2:00}s", hours, minutes, sec);
            if (minutes > 0) return String.Format("{0:00}m {1:00}s", minutes, sec);
            return String.Format("{0:00}s", sec);
        }

        /// <summary>
        /// Convert datetime to timestamp.
        /// </summary>
        /// <param name="datetime">datetime</param>
        /// <returns>timestamp</returns>
        public static double DatetimeToTimestamp(DateTime datetime)
        {
            // The DateTime kind is ignored by subtraction, so the caller must pass a UTC value to
            // get Unix seconds.
            DateTime zerotime = new DateTime(1970, 1, 1);
            TimeSpan span = datetime - zerotime;
            return span.TotalSeconds;
        }

        /// <summary>
        /// Convert timestamp to datetime.
        /// </summary>
        /// <param name="timestamp">timestamp</param>
        /// <returns>datetime</returns>
        public static DateTime TimestampToDatetime(double timestamp)
        {
            DateTime zerotime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // The result has DateTimeKind.Unspecified, and its value is UTC.
            return zerotime.AddSeconds(timestamp);
        }

        /// <summary>
        /// Convert timestamp to ical-formatted datetime string.
        /// </summary>
        /// <param name="seconds">input timestamp</param>
        /// <returns>formatted datetime string</returns>
        public static string secondsToIcal(double seconds)
        {
            DateTime d = TimestampToDatetime(seconds);
            // Produces the form yyyyMMddTHHmmssZ, such as 20240102T030405Z, with zero-padded
            // fields and fractional seconds dropped.
            string s = String.Format("{0:0000}{1:00}{2:00}T{3:00}{4:00}{5:00}Z", d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second);

            return s;
        }
    }
}
