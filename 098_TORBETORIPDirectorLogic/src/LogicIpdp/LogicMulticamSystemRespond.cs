/*
 * Numbers the Multicam system reply kinds from 1 to 12, then adds three aliases.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0xC0 family (LogicMulticamSystemRespond)
	/// </summary>
	internal enum LogicMulticamSystemRespond
	{
        CMD_REPLY_STATUS_RQST_V1 = 1,
        /// <summary>
        /// The three members on this line take 2, 3 and 4.
        /// </summary>
        CMD_REPLY_GET_CAPACITY_V1, CMD_REPLY_GET_VERSION_V1, CMD_REPLY_GET_LOG_V1,
        CMD_REPLY_GET_TC_IN_V1,
        CMD_REPLY_GET_DELTA_TIMECODE_INFO_V1,
        CMD_REPLY_GET_DELTA_TIMECODE2_INFO_V1,
        CMD_REPLY_GET_IPDIRECTOR_ZALNEVEL_V1,
        CMD_REPLY_GET_FIELD_TO_TC_V1,  //9
        CMD_REPLY_GET_TC_TO_FIELD_V1,  //10
		CMD_REPLY_GET_MULTICAM_INFO_V1,//11
		CMD_REPLY_GET_PL_OSD,			//not usefull here!!
        /// <summary>
        /// The MCS names reuse the values 5, 9 and 10, so converting one of those values to a
        /// string may give either name.
        /// </summary>
        MCS_GET_TC_IN = CMD_REPLY_GET_TC_IN_V1, MCS_GET_FIELD_TO_TC = CMD_REPLY_GET_FIELD_TO_TC_V1, MCS_GET_TC_TO_FIELD = CMD_REPLY_GET_TC_TO_FIELD_V1

	}
}
