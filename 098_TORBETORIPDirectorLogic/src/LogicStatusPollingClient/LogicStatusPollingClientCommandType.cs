/*
 * Command-type keys for the status-polling client, passed to GetGlobalConfigForMachine; aliases
 * give shorter names to the accept-message keys.
 */
namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    /// <summary>
    /// No underlying type is given, so the values are int.
    /// </summary>
    enum LogicStatusPollingClientCommandType
    {
        /// <summary>
        /// Values count up from here: the thirteen accept keys are 1 to 13 (NOTIFY_INFO_V1 = 1,
        /// CAPACITY_V1 = 13), then GetDataNotify is 14, Modification 15 and STATUS_POLLING 16.
        /// Inserting a member above shifts every value that follows.
        /// </summary>
        DoNotCheck = 0,
        IpClientVtrNotify_AcceptMsg_CMD_NOTIFY_INFO_V1,
        IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_TC_IN_V1,
        IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2,
        IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1,
        IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1,
        IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1,
        IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_REC_V1,
        IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1,
        IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1,
        IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1,
        IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1,
        IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1,
        IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CAPACITY_V1,
        // the replies' own throttling keys (GetGlobalConfigForMachine)
        GetDataNotify, Modification, STATUS_POLLING,
        // the names 105 StatusPollingClient uses for the accept keys above
        LogicStatusPollingClientCommandType_None = DoNotCheck,
        /// <summary>
        /// Aliases share values with earlier members, so ToString or Enum.GetName on such a value
        /// may return either name; TC_IN and the two CDM keys have no alias.
        /// </summary>
        NOTIFY_INFO_V1 = IpClientVtrNotify_AcceptMsg_CMD_NOTIFY_INFO_V1,
        NOTIFY_MULTICAM_V2 = IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2,
        NOTIFY_MULTICAM_INFORMATION_STATUS_V1 = IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1,
        NOTIFY_IPDIRECTOR_CHANNELS_V1 = IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1,
        NOTIFY_INFO_TIME_LINE_V1 = IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1,
        NOTIFY_INFO_REC_V1 = IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_REC_V1,
        NOTIFY_INFO_PLAY_V1 = IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1,
        NOTIFY_GPI_OUT_V1 = IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1,
        NOTIFY_GPI_IN_V1 = IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1,
        /// <summary>
        /// A new member appended after this one without a value would take 14 and collide with
        /// GetDataNotify.
        /// </summary>
        NOTIFY_CAPACITY_V1 = IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CAPACITY_V1
    }
}
