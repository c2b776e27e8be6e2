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
