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
        Last7Days = 13
    }
}
