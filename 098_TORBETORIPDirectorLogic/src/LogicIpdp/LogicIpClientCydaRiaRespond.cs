/*
 * Reply codes for status requests (1) and workspace requests (2).
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientCydaRiaRespond
    {
        CMD_GET_STATUS_REPLY_V01            = 0x001,
        CMD_GET_WORKSPACE_REPLY_V01         = 0x002
    }
}
