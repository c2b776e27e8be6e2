/*
 * Notification codes for directory and file changes. Value 0x004 reports a change made by the
 * remote installer, which places every file code one above its counterpart in
 * LogicIpClientDirectoryCommand.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientDirectoryNotify
    {
        CMD_DIRECTORY_CREATED_V1            = 0x001,
        CMD_DIRECTORY_UPDATED_V1            = 0x002,
        CMD_DIRECTORY_DELETED_V1            = 0x003,
        CMD_CHANGED_MADE_BY_REMOTE_INSTALLER_V1 = 0x004,
        CMD_FILE_CREATED_V1                 = 0x005,
        CMD_FILE_UPDATED_V1                 = 0x006,
        CMD_FILE_DELETED_V1                 = 0x007,
        CMD_FILE_DELETED_FAILED_V1          = 0x008
    }
}
