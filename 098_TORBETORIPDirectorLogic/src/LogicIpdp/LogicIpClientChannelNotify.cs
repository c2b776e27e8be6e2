/*
 * Notification codes for a channel update and a channel DFLTREC update.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientChannelNotify
    {
        CMD_CHANNEL_UPDATED_V1              = 0x001,
        CMD_CHANNEL_DFLTREC_UPDATED_V1      = 0x002
    }
}
