/*
 * Reply codes answering the encoder, AVH and server status queries, with the values 1 to 3.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientCdm2Respond
    {
        CMD_GET_ENCODER_STATUS_REPLY_V1     = 0x001,
        CMD_GET_AVH_STATUS_REPLY_V1         = 0x002,
        CMD_GET_SERVER_STATUS_REPLY_V1      = 0x003
    }
}
