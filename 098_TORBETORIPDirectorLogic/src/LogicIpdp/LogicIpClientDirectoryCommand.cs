/*
 * Command codes for directory changes, file changes and rescanning.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientDirectoryCommand
    {
        CMD_DIRECTORY_CREATED_V1            = 0x001,
        CMD_DIRECTORY_UPDATED_V1            = 0x002,
        CMD_DIRECTORY_DELETED_V1            = 0x003,
        /// <summary>
        /// File codes start at 4 here but at 5 in LogicIpClientDirectoryNotify, so a numeric cast
        /// between the two enums changes the meaning.
        /// </summary>
        CMD_FILE_CREATED_V1                 = 0x004,
        CMD_FILE_UPDATED_V1                 = 0x005,
        CMD_FILE_DELETED_V1                 = 0x006,
        CMD_RESCAN_DIRECTORY_V1             = 0X007,
        CMD_STOP_RESCAN_DIRECTORY_V1        = 0X008,
        CMD_FILE_DELETED_FAILED_V1          = 0X009
    }
}
