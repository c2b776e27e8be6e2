/*
 * Flag set choosing which item kinds an auto-complete request covers; every member is a distinct
 * single bit, so values combine with | and are tested with &. The ulong base is needed because
 * Cameras and Devices lie above 32 bits.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlLogicAutoCompleteSL
{
    [Flags]
    public enum CtrlItemType : ulong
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
        /// All covers only the first seventeen flags, Asset through LocalSearchLog (2^0 to 2^16,
        /// summing to 131071), so the members declared after it are not part of All.
        /// </summary>
        All = Asset | Playlist | Timeline | Edit | Log | Logsheet | Keyword | SearchAsset | SearchPlaylist | SearchTimeline | SearchEdit | SearchLog | LocalSearchAsset | LocalSearchPlaylist | LocalSearchTimeline | LocalSearchEdit | LocalSearchLog,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        Clips = 131072,
        /// <summary>
        /// Clips above (131072 = 2^17) starts right after LocalSearchLog (2^16), and each later
        /// member doubles, up to Devices at 2^33.
        /// </summary>
        LoClips = 262144,
        HiClips = 524288,
        CompleteVideo = 1048576,
        MediaFiles = 2097152,
        LoMediaFiles = 4194304,
        HiMediaFiles = 8388608,
        FilesToDelete = 16777216,
        LoFilesToDelete = 33554432,
        HiFilesToDelete = 67108864,
        Lists = 134217728,
        Channels = 268435456,
        Archives = 536870912,
        LRArchives = 1073741824,
        /// <summary>
        /// Machines is 2^31, the highest bit a 32-bit unsigned value holds; Cameras (2^32) and
        /// Devices (2^33) need the ulong base.
        /// </summary>
        Machines = 2147483648,
        Cameras = 4294967296,
        Devices = 8589934592,
    }
}
