/*
 * Codes to ask for or cancel notifications, to send a denotification, and to keep asking for play
 * information.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientRegistrationNotify
    {
        CMD_ASK_NOTIFICATION_V1                 = 0X001,
        CMD_ASK_DENOTIFICATION_V1               = 0X002,
        CMD_SEND_DENOTIFICATION_V1              = 0X003,
        CMD_ASK_KEEP_ASKING_INFOPLAY_V1         = 0X004
    }
}
