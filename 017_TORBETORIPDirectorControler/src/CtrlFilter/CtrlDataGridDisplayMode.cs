/*
 * Lists the display modes a data grid can take. The values run from 0 to 21 with no gaps and no
 * aliases, so each name has its own number.
 */
namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// The byte base type limits every member to 0 to 255, so any new value above 255 will not
    /// compile.
    /// </summary>
    internal enum CtrlDataGridDisplayMode : byte
    {
        None                = 0,
        Simple              = 1,
        SimpleWithThumbnail = 2,
        FillKey             = 3,
        Multiline           = 4,
        Thumbnail           = 5,
        IpBrowse_Mad        = 6,
        IpBrowse_Bin        = 7,
        IpBrowse_Clip       = 8,
        IpBrowse_Clip_Mad   = 9,
        IpBrowse_Log        = 10,
        IpBrowse_Log_Mad    = 11,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        INVALID = 12,
        FROM_MATERIAL = 13,
        FROM_CONTAINER = 14,
        SPLIT_VIEW_LEFT = 15,
        SPLIT_VIEW_LEFT_UP = 16,
        SPLIT_VIEW_LEFT_DOWN = 17,
        FLOATING_TAB = 18,
        FLOATING_TAB_LEFT = 19,
        FLOATING_TAB_CENTER = 20,
        FLOATING_TAB_RIGHT = 21,
    }
}
