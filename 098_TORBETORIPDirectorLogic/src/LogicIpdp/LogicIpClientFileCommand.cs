/*
 * Command codes for deleting, moving or copying files, for cancelling, and for importing metadata,
 * numbered 1 to 5.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientFileCommand
    {
        CMD_DELETE_FILES_V1                 = 0x001,
        CMD_MOVE_FILES_V1                   = 0x002,
        CMD_COPY_FILES_V1                   = 0x003,
        CMD_CANCEL_V1                       = 0x004,
        CMD_IMPORT_METADATA_V1              = 0x005
    }
}
