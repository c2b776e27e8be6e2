using System;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary.ExtendObject
{
    /// <summary>
    /// Manage the display of the timespan object
    /// </summary>
    public static class TimeSpanExtend
    {
        /// <summary>
        /// XTension methos to have a date time starting now and ending in a timespan defined
        /// </summary>
        public static DateTime IPD_FromNow(this TimeSpan timeSpan)
        {
            // Uses local time.
            return DateTime.Now + timeSpan;
        }

        /// <summary>
        /// XTension methos to have a date time starting in a date defined and ending in a timespan defined
        /// </summary>
        public static DateTime IPD_From(this TimeSpan timeSpan, DateTime startDate)
        {
            return startDate + timeSpan;
        }

        /// <summary>
        /// XTension methos to have a date time starting now and a timespan defined in the future of a specifed datetime
        /// </summary>
        public static DateTime IPD_Before(this TimeSpan timeSpan, DateTime endDate)
        {
            // Gives the moment that lies timeSpan before endDate.
            return endDate - timeSpan;
        }
    }
}
