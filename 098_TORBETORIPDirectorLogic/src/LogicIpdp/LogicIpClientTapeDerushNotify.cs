/*
 * Notification codes for derush clip creation, errors, CTRL changes and synchronisation not being
 * ready, numbered 1 to 4.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientTapeDerushNotify
    {
        CMD_DERUSH_CLIP_CREATED             = 0x001,
        CMD_DERUSH_ERROR                    = 0x002,
        CMD_DERUSH_CTRL_CHANGED             = 0x003,
        CMD_DERUSH_SYNCHRO_NOT_READY        = 0x004
    }
}
