/*
 * Notification codes for player, recorder, timecode, capacity, timeline, GPI, encoder, server,
 * multicam and liveness data. The values 0x001 to 0x009, except 0x004, line up with the request
 * codes in LogicIpClientGetDataCommand. Value 0x00D is left unassigned.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientGetDataNotify
    {
        CMD_NOTIFY_INFO_PLAY_V1             = 0X001,
        CMD_NOTIFY_INFO_REC_V1              = 0X002,
        CMD_NOTIFY_TC_IN_V1                 = 0X003,
        CMD_NOTIFY_MULTICAM_CONFIG_V1       = 0X004,
        CMD_NOTIFY_CAPACITY_V1              = 0X005,
        CMD_NOTIFY_INFO_TIME_LINE_V1        = 0x006,
        CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1 = 0X007,
        CMD_NOTIFY_GPI_IN_INFO_V1           = 0X008,
        CMD_NOTIFY_GPI_OUT_INFO_V1          = 0X009,
        CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1  = 0X00A,
        CMD_NOTIFY_CDM_2_SERVER_STATUS_V1   = 0X00B,
        CMD_NOTIFY_MULTICAM_INFORMATION_V1  = 0X00C,
        CMD_NOTIFY_LTC_V1                   = 0X00E,
        CMD_IS_ALIVE_V1                     = 0X00F,
        /// <summary>
        /// Version 2 of the multicam configuration takes 0x010 rather than reusing 0x004.
        /// </summary>
        CMD_NOTIFY_MULTICAM_CONFIG_V2       = 0X010,
        /// <summary>
        /// This code and the next one have no short alias below.
        /// </summary>
        CMD_NOTIFY_OC_REC_STATUS_V1         = 0X011,
        CMD_NOTIFY_GPI_IN_INFO_CHANGED_V1   = 0X012,
        // the names 105 StatusPollingClient uses for the same commands
        PLAY = CMD_NOTIFY_INFO_PLAY_V1, ServerGetDatasInfoPlayers = CMD_NOTIFY_INFO_PLAY_V1,
        /// <summary>
        /// Each alias is the same integer as its target. Casting 2, for example, yields a value
        /// equal to REC, SetLogicIpnclientNextValue and CMD_NOTIFY_INFO_REC_V1 all at once. A
        /// switch may name only one of them per value, and ToString may return any of them.
        /// </summary>
        REC = CMD_NOTIFY_INFO_REC_V1, SetLogicIpnclientNextValue = CMD_NOTIFY_INFO_REC_V1,
        TC_IN = CMD_NOTIFY_TC_IN_V1, GetMasterTCIn = CMD_NOTIFY_TC_IN_V1,
        MULTICAM_CONFIG = CMD_NOTIFY_MULTICAM_CONFIG_V1,
        CONFIG = CMD_NOTIFY_MULTICAM_CONFIG_V2, IPC_CONFIG_NOTIFY = CMD_NOTIFY_MULTICAM_CONFIG_V2,
        CAPACITY = CMD_NOTIFY_CAPACITY_V1, GetMulticamCapacity = CMD_NOTIFY_CAPACITY_V1,
        TIME_LINE = CMD_NOTIFY_INFO_TIME_LINE_V1, IPC_INFOTIMELINE_NOTIFY = CMD_NOTIFY_INFO_TIME_LINE_V1,
        IPDIRECTOR_ZALNEVEL = CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1, GetIPDirectorZalneVels = CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1,
        GPI_IN = CMD_NOTIFY_GPI_IN_INFO_V1, SetLogicIpnclientInfoGpiIn = CMD_NOTIFY_GPI_IN_INFO_V1,
        GPI_OUT = CMD_NOTIFY_GPI_OUT_INFO_V1, SetLogicIpnclientInfoGpiOut = CMD_NOTIFY_GPI_OUT_INFO_V1,
        CDM_2_ENCODER_STATUS = CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1, IPC_CDM2_ENCODER_STATUS_NOTIFY = CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1,
        CDM_2_SERVER_STATUS = CMD_NOTIFY_CDM_2_SERVER_STATUS_V1, IPC_CDM2_SERVER_STATUS_NOTIFY = CMD_NOTIFY_CDM_2_SERVER_STATUS_V1,
        MULTICAM_INFORMATION_STATUS = CMD_NOTIFY_MULTICAM_INFORMATION_V1, GetMulticamInformation = CMD_NOTIFY_MULTICAM_INFORMATION_V1,
        BroadCastLTC = CMD_NOTIFY_LTC_V1,
        SYSTEM_STATUS = CMD_IS_ALIVE_V1, IsAlive = CMD_IS_ALIVE_V1
    }
}
