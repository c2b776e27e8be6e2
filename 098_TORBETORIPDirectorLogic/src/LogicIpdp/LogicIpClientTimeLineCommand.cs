/*
 * Command codes for timelines, their elements, tags, OSD, undo history, AIREDIT editing, and merge
 * or commit steps. The values are written in both decimal and hex and are not in declaration
 * order, so compare them numerically. Checked one by one, no two members share a value. The gaps
 * include 1, 2, 7, 10 to 12, 24 and 25.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientTimeLineCommand
    {
        //Command (send to server)
        //************************

        //Timeline Command
        CMD_GET_ALL_TIMELINES_V1            = 9,
        CMD_CREATE_TIMELINE_V1              = 3,
        CMD_CLEAR_TIMELINE_V1               = 4,
        CMD_DELETE_TIMELINE_V1              = 8,
        /// <summary>
        /// 32 is 0x20, and 35 below is 0x23, just before the effect and replace codes 0X24 and
        /// 0X25.
        /// </summary>
        CMD_UPDATE_TIMELINE_V1              = 32,
        CMD_SET_TIMELINE_CONFIG_V1          = 5,
        CMD_MERGE_BLACK_CLIPS_V1            = 35,
		/// <summary>
		/// Decimal 53 and 54 (0x35 and 0x36) follow the OSD codes 0x31 to 0x34. They are distinct
		/// from CMD_MAKE_ONLINE_V1 and CMD_PURGE below, whose hex values 0X53 and 0X54 are 83 and
		/// 84.
		/// </summary>
		CMD_COPY_TL_V1                      = 53,
		CMD_COPY_TL_STOP_V1                 = 54,
        /// <summary>
        /// The undo history codes are decimal: 59, 60, 61 and 63 are 0x3B, 0x3C, 0x3D and 0x3F.
        /// They come after the track codes 0X39 and 0X3A, and 62 is unassigned.
        /// </summary>
        CMD_UNDO_V1                         = 59,
        CMD_REDO_V1                         = 61,
        CMD_SAVEUNDO_V1                     = 60,
        CMD_CLEARUNDO_V1                    = 63,        
        CMD_CONVERT_PLAYLIST_INTO_TIMELINE_V1 = 0X42,
        CMD_SET_OWNERSHIP_V1                = 0X41,
        CMD_MAKE_ONLINE_V1                  = 0X53,
        CMD_PURGE                           = 0X54,
        CMD_END_MULTIPLE_COMMAND            = 0X47,
        /// <summary>
        /// The AIREDIT codes occupy 0X60 to 0X6E, with gaps at 0X61, 0X68, 0X6A and 0X6D. Flush and
        /// delete timeline sit at 0X6B and 0X6C.
        /// </summary>
        CMD_CREATE_TIMELINE_AIREDIT         = 0X60,
        CMD_DELETE_TIMELINE_AIREDIT         = 0X6C,
        CMD_FLUSH_TIMELINE_AIREDIT          = 0X6B,
        CMD_OVERWRITE_AIREDIT               = 0X62,
        CMD_INSERT_AIREDIT                  = 0X63,
        CMD_DELETE_AIREDIT                  = 0X64,
        CMD_CUT_AIREDIT                     = 0X65,
        CMD_EXTEND_IN_AIREDIT               = 0X66,
        CMD_EXTEND_OUT_AIREDIT              = 0X67,
        CMD_UPDATE_EFFECT_AIREDIT           = 0X69,
        CMD_MUTE_AIREDIT                    = 0X6E,
        CMD_INSERT_ELEM_OVERWRITE_V1        = 6,
        CMD_INSERT_ELEM_INSERT_V1           = 0XD,
        CMD_DELETE_ELEM_V1                  = 0XE,
        CMD_CUT_ELEM_V1                     = 0XF,
        CMD_EXTEND_ELEM_IN_V1               = 0X1A,
        CMD_EXTEND_ELEM_OUT_V1              = 0X1B,
        CMD_MOVE_ELEM_V1                    = 0X1C,
        CMD_ROLL_V1                         = 0X1F,
        CMD_SLIP_V1                         = 0X1D,
        CMD_SLIDE_V1                        = 0X1E,
        CMD_REPLACE_V1                      = 0X25,
        CMD_UPDATE_EFFECT_V1                = 0X24,
        CMD_MUTE_TRACK_V1                   = 0X39,
        CMD_TRACK_SELECTED_V1               = 0X3A,
        CMD_UPDATE_SPEED_V1                 = 0X40,
        CMD_ADD_TAG_V1                      = 0X10,
        CMD_REMOVE_TAG_V1                   = 0X11,
        CMD_UPDATE_TAG_V1                   = 0X12,
        CMD_OFFSET_TAG_V1                   = 0X13,
        CMD_UPDATE_RANGE_TAG_V1             = 0X14,
        CMD_AUDIO_LEVEL_RANGE_TAG_V1        = 0X15,
        CMD_REMOVE_RANGE_TAG_V1             = 0X16,
        CMD_RESET_RANGE_TAG_V1              = 0X17,
        CMD_OSD_DISPLAY_MODE_V1             = 0X26,
        CMD_OSD_SET_IN_V1                   = 0X31,
        CMD_OSD_SET_OUT_V1                  = 0X32,
        CMD_OSD_CLEAR_INOUT_V1              = 0X33,
        CMD_OSD_ONAIR_V1                    = 0X34,
        CMD_TIMELINE_MERGE                  = 0X43,
        CMD_TIMELINE_COMMIT                 = 0X44,
        CMD_TIMELINE_REQUEST_GC_PROGRESS    = 0X45,
        CMD_TIMELINE_PULL                   = 0X46,
        CMD_TIMELINE_SET_E2A                = 0X48
    }
}
