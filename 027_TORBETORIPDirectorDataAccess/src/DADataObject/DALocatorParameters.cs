using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Filters combine. For example, Asset together with Timeline gives 5.
    /// </summary>
    [Flags]
    internal enum DAeBinRulesFilter: byte
    {
        None = 0,
        Asset = 1,
        Playlist = 2,
        Timeline = 4,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        ASSET = Asset,
        PLAYLIST = Playlist,
        TIMELINE = Timeline,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        id0_FILTER_ARCHIVED = 0x8,
        id1_FILTER_AVAILABLE_FOR_ARCHIVE = 0x10,
        id2_FILTER_RULE_PART_OF_SEGMENT = 0x20,
    }

    internal enum DAMoveNowLineMode
    {
        /// <summary>
        /// Zero leaves the now line where it is.
        /// </summary>
        NoMove = 0,
        MoveToEnd = 1,
        MoveToIRQ = 2
    }
}
