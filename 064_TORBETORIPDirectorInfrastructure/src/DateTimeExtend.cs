/*
 * Formats dates with the invariant culture, so month abbreviations stay English whatever the
 * user's culture.
 */
using System;
using System.Globalization;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public static class DateTimeExtend
    {
        /// <summary>
        /// The date as written in TORBETOR metadata, e.g. 05-Jan-2010.
        /// </summary>
        public static string IPD_ToTORBETORDateString(this DateTime _date)
        {
            return _date.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
        }

        public static string IPD_ToTORBETORDateAndTimeString(this DateTime _date)
        {
            // For example, 05-Jan-2010 14:03:09. HH is the 24-hour clock.
            return _date.ToString("dd-MMM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
