/*
 * Notification codes for LSM management, playlist and element changes, online progress, offline
 * playlists, thumbnails and revisions.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientPlaylistNotify
    {
        /// <summary>
        /// The managing codes 1 and 2 share their values with the managing notifications for asset
        /// items and timelines.
        /// </summary>
        CMD_START_MANAGING_LSM_V1           = 0x001,
        CMD_STOP_MANAGING_LSM_V1            = 0x002,
        CMD_PL_UPDATED_V1                   = 0x003,
        CMD_PL_COPIED_V1                    = 0x004,
        CMD_PL_CREATED_V1                   = 0x005,
        CMD_PL_DELETED_V1                   = 0x006,
        /// <summary>
        /// The element-moved code jumps to 0x00d, leaving 7 to 12 unassigned. The values 0x00e and
        /// 0x00f are also skipped before 0X010.
        /// </summary>
        CMD_PL_ELEM_MOVED_V1                = 0x00d,
        CMD_PL_MADE_ONLINE_V1               = 0X010,
        CMD_PL_ONLINE_PROGRESS_V1           = 0X011,
        CMD_PL_MADE_ONLINE_FAILLED_V1	    = 0X012,
        CMD_PL_OFFLINE_CREATED_V1	        = 0x013,
        CMD_PL_OFFLINE_UPDATED_V1	        = 0x014,
        CMD_PL_OFFLINE_DELETED_V1	        = 0x015,
        CMD_PL_ELEM_UPDATED_V1	            = 0X016,
        CMD_PL_ELEM_INSERTED_V1             = 0X017,
        CMD_PL_OPERATION_FAILED             = 0X018,
        CMD_PL_ELEM_DELETED_V1              = 0X019,
        CMD_PL_ELEM_GROUPED_V1              = 0X01A,
        CMD_THUMBNAILDONE_V1                = 0x01b,
        CMD_PL_MOVED_V1                     = 0X01C,
        CMD_PL_REVISION_UPDATED_V1          = 0X01D,
        CMD_XT_NOTMANAGED_REFRESH_PL        = 0X01E
    }
}
