/*
 * Notification codes for a user being updated, deleted or having rights changed, numbered 1 to 3.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientAPINotify
    {
        CMD_USER_UPDATED_V1                 = 0x001,
        CMD_USER_DELETED_V1                 = 0x002,
        CMD_USER_RIGHTCHANGED_V1            = 0x003
    }
}
