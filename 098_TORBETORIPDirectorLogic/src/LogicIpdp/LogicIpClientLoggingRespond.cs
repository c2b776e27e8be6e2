/*
 * Reply code acknowledging a logging command; it is the only member and has the value 1.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientLoggingRespond
    {
        CMD_ACK_LOGGING_V1                  = 0x001
    }
}
