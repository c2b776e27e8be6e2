/*
 * Notification codes for productions being created, updated, deleted or moved (1 to 4), and for
 * settings being created, updated or deleted (5 to 7).
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientProductionNotify
    {
        CMD_PRODUCTION_CREATED_V1= 0x001,
        CMD_PRODUCTION_UPDATED_V1= 0x002,
        CMD_PRODUCTION_DELETED_V1= 0x003,
        CMD_PRODUCTION_MOVED_V1= 0x004,
        CMD_SETTINGS_CREATED_V1= 0x005,
        CMD_SETTINGS_UPDATED_V1= 0x006,
        CMD_SETTINGS_DELETED_V1= 0x007
    }
}
