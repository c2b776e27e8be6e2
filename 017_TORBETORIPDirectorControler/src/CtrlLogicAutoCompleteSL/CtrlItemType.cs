using System;

namespace TORBETOR.IPDirector.Controler.CtrlLogicAutoCompleteSL
{
    /// <summary>
    /// Bit flags, so several item types can be combined in one request.
    /// </summary>
    [Flags]
    public enum CtrlItemType : uint
    {
        None = 0,

        Asset = 1,
        Playlist = 2,
        Timeline = 4,
        Edit = 8,
        Log = 16,
        Logsheet = 32,
        Keyword = 64,
        SearchAsset = 128,
        SearchPlaylist = 256,
        SearchTimeline = 512,
        SearchEdit = 1024,
        SearchLog = 2048,

        LocalSearchAsset = 4096,
        LocalSearchPlaylist = 8192,
        LocalSearchTimeline = 16384,
        LocalSearchEdit = 32768,
        LocalSearchLog = 65536,

        /// <summary>
        /// All is every bit set from 1 to 65536, that is 0x1FFFF; a new type must be added here
        /// too.
        /// </summary>
        All = Asset | Playlist | Timeline | Edit | Log | Logsheet | Keyword | SearchAsset | SearchPlaylist | SearchTimeline | SearchEdit | SearchLog | LocalSearchAsset | LocalSearchPlaylist | LocalSearchTimeline | LocalSearchEdit | LocalSearchLog
    }
}
