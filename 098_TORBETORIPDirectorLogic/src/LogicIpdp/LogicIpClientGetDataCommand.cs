/*
 * Request codes for play, record, timecode, capacity, timeline, ZALNEVEL and GPI information.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientGetDataCommand
    {
        CMD_GET_INFO_PLAY_V1                = 0X001,
        CMD_GET_INFO_REC_V1                 = 0X002,
        CMD_GET_TC_IN_V1                    = 0X003,
        /// <summary>
        /// Value 4 is unused here. LogicIpClientGetDataNotify uses 4 for multicam configuration,
        /// which has no matching request.
        /// </summary>
        CMD_GET_CAPACITY_V1                 = 0X005,
        CMD_GET_INFO_TIME_LINE_V1           = 0x006,
        CMD_GET_IPDIRECTOR_ZALNEVEL_V1  = 0X007,
        CMD_GET_GPI_IN_INFO_V1              = 0X008,
        CMD_GET_GPI_OUT_INFO_V1             = 0X009
    }
}
