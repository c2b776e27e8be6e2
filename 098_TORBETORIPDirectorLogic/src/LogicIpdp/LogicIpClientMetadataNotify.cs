/*
 * Notification codes for metadata column, combo, value, UF and profile changes, numbered 1 to 8
 * without gaps.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientMetadataNotify
    {
        CMD_COLUMN_ADDED_V1                 = 0x001,
        CMD_COLUMN_ALTERED_V1               = 0x002,
        CMD_COLUMN_REMOVED_V1               = 0x003,
        CMD_COMBO_UPDATED_V1                = 0x004,
        CMD_VALUES_UPDATED_V1               = 0x005,
        CMD_UF_ADDED_V1                     = 0x006,
        CMD_PROFILE_ADDED_V1                = 0x007,
        CMD_PROFILE_DELETED_V1              = 0x008
    }
}
