/*
 * Command codes for starting and stopping an encoder, with timecode variants at 3 and 4, status
 * queries for the encoder, AVH and server, and profile sending.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientCdm2Command
    {
        CMD_START_ENCODER_V1                = 0x001,
        CMD_STOP_ENCODER_V1                 = 0x002,
        CMD_START_ENCODER_TC_V1             = 0x003,
        CMD_STOP_ENCODER_TC_V1              = 0x004,
        CMD_GET_ENCODER_STATUS_V1           = 0x005,
        CMD_GET_AVH_STATUS_V1               = 0x006,
        CMD_GET_SERVER_STATUS_V1            = 0x007,
        CMD_ENCODER_PROFILE_SEND_V1         = 0x008
    }
}
