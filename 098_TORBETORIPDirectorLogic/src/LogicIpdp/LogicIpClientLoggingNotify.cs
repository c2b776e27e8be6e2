/*
 * Notification codes for logs, events and thumbnails; the log and event codes run from 1 to 8.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientLoggingNotify
    {
        CMD_LOG_CREATED_V1                  = 0x001,
        CMD_LOG_UPDATED_V1                  = 0x002,
        CMD_LOG_DELETED_V1                  = 0x003,
        CMD_EVENT_CREATED_V1                = 0x004,
        CMD_EVENT_UPDATED_V1                = 0x005,
        CMD_EVENT_DELETED_V1                = 0x006,
        CMD_EVENT_MOVED_V1                  = 0x007,
        CMD_EVENT_PUBLISHED_V1              = 0x008,
        /// <summary>
        /// 0x019 is 25, which leaves the values 9 to 24 unassigned after the event codes.
        /// </summary>
        CMD_THUMBNAILDONE_V1                = 0x019
    }
}
