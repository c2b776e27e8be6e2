/*
 * Codes marking the start and end of sending to or from a user.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientUserNotify
    {
        CMD_BEGIN_SEND_TO_FROM_USER_V1      = 0x001,
        CMD_END_SEND_TO_FROM_USER_V1        = 0x002
    }
}
