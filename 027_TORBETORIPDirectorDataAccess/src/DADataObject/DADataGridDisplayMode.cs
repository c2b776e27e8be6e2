/*
 * Byte-sized display modes for data grids: plain, thumbnail, fill-key and multiline views, and
 * browse views over bins, clips and logs.
 */
using System.Data.Objects.DataClasses;
using System.Linq.Expressions;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal enum DADataGridDisplayMode : byte
    {
        None = 0,
        Simple,
        SimpleWithThumbnail,
        FillKey,
        Multiline,
        Thumbnail,
        IpBrowse_Mad,
        IpBrowse_Bin,
        IpBrowse_Clip,
        IpBrowse_Clip_Mad,
        IpBrowse_Log,
        IpBrowse_Log_Mad,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        CLIP_BROWSER = 12,
        /// <summary>
        /// None through IpBrowse_Log_Mad take implicit values 0 to 11, and these names go on from
        /// 12, so no member is an alias. DataGridDisplayModeNone is 20, so it does not equal None
        /// (0).
        /// </summary>
        ClipForceViewDG = 13,
        DataGridDisplayModeContainer = 14,
        DataGridDisplayModeEntity = 15,
        DataGridDisplayModeHospital = 16,
        DataGridDisplayModeItem = 17,
        DataGridDisplayModeMOM = 18,
        DataGridDisplayModeNewsDesk = 19,
        DataGridDisplayModeNone = 20,
        DataGridDisplayModeProgramme = 21,
        DataGridDisplayModeProject = 22,
        DataGridDisplayModeRecipient = 23,
        DataGridDisplayModeStatus = 24,
        DataGridDisplayModeStoryType = 25,
        LOG_BROWSER = 26,
        ReceptionDG = 27,
    }
}
