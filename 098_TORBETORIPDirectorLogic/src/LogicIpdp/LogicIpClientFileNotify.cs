/*
 * Notification codes for files being deleted, moved, copied or updated, numbered 1 to 4.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientFileNotify
    {
        CMD_FILE_DELETED_V1                 = 0x001,
        CMD_FILE_MOVED_V1                   = 0x002,
        CMD_FILE_COPIED_V1                  = 0x003,
        CMD_FILE_UPDATED_V1                 = 0x004
    }
}
