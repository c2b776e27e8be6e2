/*
 * Reply codes written in decimal. Each one equals its request value in
 * LogicIpClientGetDataCommand, with the same gap at 4, so a numeric cast maps one to the other.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientGetDataRespond
    {
        CMD_REPLY_GET_INFO_PLAY_V1          = 1,
        CMD_REPLY_GET_INFO_REC_V1           = 2,
        CMD_REPLY_GET_TC_IN_V1              = 3,
        CMD_REPLY_GET_CAPACITY_V1           = 5,
        CMD_REPLY_GET_INFO_TIME_LINE_V1     = 6,
        CMD_REPLY_GET_IPDIRECTOR_ZALNEVEL_V1 = 7,
        CMD_REPLY_GET_GPI_IN_INFO_V1        = 8,
        CMD_REPLY_GET_GPI_OUT_INFO_V1       = 9
    }
}
