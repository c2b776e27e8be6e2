/*
 * Notification codes for an edit being created, updated, deleted, loaded or marked dirty, numbered
 * 1 to 5.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientEditNotify
    {
        CMD_EDIT_CREATED_V1                 = 0x001,
        CMD_EDIT_UPDATED_V1                 = 0x002,
        CMD_EDIT_DELETED_V1                 = 0x003,
        CMD_EDIT_LOADED_V1                  = 0x004,
        CMD_EDIT_ISDIRTY_V1                 = 0x005
    }
}
