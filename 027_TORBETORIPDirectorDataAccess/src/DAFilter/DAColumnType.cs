#region "Using..."
using TORBETOR.IPDirector.DataAccess.DADataObject;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Describes how a column's values are shown and edited. None sits in the middle, so its number
    /// is not 0.
    /// </summary>
    enum DAColumnType
    {
        Text,
        Date,
        Combobox,
        Number,
        Timecode,
        TimecodeDate,
        Duration,
        Keywork,
        LsmID,
        PlaylistID,
        None,
        Participant,
        Status,
        AssetItem,
        TimeLineID
    }
}
