#region "Using..."
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Backed by uint. None is 0, the default for an unset preset; the other values count up from 1
    /// to 13.
    /// </summary>
    enum DADateConstant:uint
    {
        None = 0,
        LastHour = 1,
        Last2Hours = 2,
        Last6Hours = 3,
        Last12Hours = 4,
        Last24Hours = 5,
        Today = 6,
        Yesterday = 7,
        Last2Days = 8,
        Last3Days = 9,
        Last4Days = 10,
        Last5Days = 11,
        Last6Days = 12,
        Last7Days = 13,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        DA_DATE_SINCE_1_MONTH = 14,
        DA_DATE_SINCE_2_MONTHS = 15,
        DA_DATE_SINCE_2_WEEKS = 16,
        DA_DATE_SINCE_1_DAY = 17,
        DA_DATE_SINCE_1_WEEK = Last7Days,
        DA_DATE_SINCE_2_DAYS = Last2Days,
        DA_DATE_TODAY = Today,
        DA_DATE_TODAY_AND_PAST_12_HOURS = Last12Hours,
        DA_DATE_TODAY_AND_PAST_24_HOURS = Last24Hours,
        DA_DATE_TODAY_AND_PAST_2_HOURS = Last2Hours,
        DA_DATE_TODAY_AND_PAST_6_HOURS = Last6Hours,
        DA_DATE_TODAY_AND_PAST_HOUR = LastHour,
        DA_DATE_YESTERDAY = Yesterday,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        DADate = 18,
        DADateToDate = 19,
        DATime = 20,
        DATimeCinema = 21,
        DATimeOnly = 22,
        DATimecode = 23,
        DAbtwn = 24,
        DAbtwnDateToPlusTimeAll = 25,
        DAbtwnDateToPlusTimeFrom = 26,
        DAbtwnDateToPlusTimeTo = 27,
        DAdateTime = 28,
        DAextBtwn = 29,
        DAextBtwnDateToPlusTimeAll = 30,
        DAextBtwnDateToPlusTimeFrom = 31,
        DAextBtwnDateToPlusTimeTo = 32,
        DAintBtwn = 33,
        DAintBtwnDateToPlusTimeAll = 34,
        DAintBtwnDateToPlusTimeFrom = 35,
        DAintBtwnDateToPlusTimeTo = 36,
        DAopenEnd = 37,
        DAopenStart = 38,
    }
}
