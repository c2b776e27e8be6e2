/*
 * Notification codes for LSM timeline management, element changes, the IP timeline lifecycle and
 * its errors, copy information, online status, GC progress, the end of multiple commands, and E2A
 * synchronisation. The values run without gaps from 1 to 0X1b, which is 27.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientTimeLineNotify
    {
        //Notify (from server to client)
        //******************************
        CMD_START_MANAGING_LSM_TL_V1        = 0X001,
        /// <summary>
        /// Stop managing uses 2, the same value as the stop managing codes in the asset item and
        /// playlist notifications.
        /// </summary>
        CMD_STOP_MANAGING_LSM_TL_V1         = 0X002,
        CMD_ELEM_INSERTED_V1                = 0X003,
        CMD_TIMELINE_LSM_CREATED_V1         = 0X004,
        CMD_TIMELINE_IP_CREATED_V1          = 0X005,
        CMD_TIMELINE_IP_DELETED_V1          = 0X006,
        CMD_TIMELINE_IP_UPDATED_V1          = 0X007,
        CMD_TIMELINE_IP_DESYNCHRONIZED      = 0X008,
        CMD_TIMELINE_IP_ERROR               = 0X009,
        CMD_TIMELINE_IP_END_REPLACE         = 0X00A,
        CMD_TIMELINE_IP_INFO_COPY           = 0X00B,
        CMD_TIMELINE_IP_CLIP_DELETED        = 0X00C,
        CMD_TL_OPERATION_FAILED             = 0X00D,
        CMD_TIMELINE_ELEM_UPDATED_V1        = 0X00E,
        CMD_TIMELINE_PRELOAD_ERROR_V1       = 0x00F,
        CMD_TIMELINE_CONVERT_PLAYLIST_DONE_V1 = 0X10,
        CMD_TIMELINE_UNDO_REDO_DONE_V1      = 0X11,
        CMD_TIMELINE_REFRESH_GUI            = 0X12,
        CMD_TL_MADE_ONLINE_V1               = 0X13,
        CMD_TL_MADE_ONLINE_FAILLED_V1       = 0X14,
        CMD_NOTIFY_GC_PROGRESS              = 0X15,
        CMD_NOTIFY_END_MULTIPLE_COMMAND     = 0X16,
        CMD_E2A_PULL_DONE                   = 0X17,
        CMD_E2A_START                       = 0X18,
        /// <summary>
        /// Mixed-case hex such as 0X1a and 0X1b is read the same as 0x1A and 0x1B.
        /// </summary>
        CMD_E2A_SYNC_SLAVE_ASKED	        = 0X19,
        CMD_E2A_SYNC_FAILED                 = 0X1a,
        CMD_E2A_LOCK_TLO                    = 0X1b
    }
}
