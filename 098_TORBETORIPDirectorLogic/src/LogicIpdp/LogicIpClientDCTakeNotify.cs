/*
 * Notification codes for take status changes, take updates, and single or multiple deletions,
 * numbered 1 to 4.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientDCTakeNotify
    {
        CMD_DCTAKE_STATUS_UPDATED_V01       = 0x001,
        CMD_DCTAKE_UPDATED_V01              = 0x002,
        CMD_DCTAKE_DELETED_V01              = 0x003,
        CMD_DCTAKE_MULTI_DELETED_V01        = 0x004
    }
}
