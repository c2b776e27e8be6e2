namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0x20 family (LogicMulticamSystemCommand)
	/// </summary>
	internal enum LogicMulticamSystemCommand
	{
        /// <summary>
        /// Values count up from 1 to 15, then the explicit values take over from 16.
        /// </summary>
        CMD_STATUS_RQST_V1 = 1,
        CMD_GET_CAPACITY_V1,
        CMD_GET_VERSION_V1,
        CMD_SET_LOG_ON_V1,
        CMD_SET_LOG_OFF_V1,
        CMD_GET_LOG_V1,
        CMD_SET_QUIT_V1,
        CMD_GET_TC_IN_V1,
        CMD_GET_DELTA_TIMECODE_INFO_V1,
        CMD_GET_DELTA_TIMECODE2_INFO_V1,
        CMD_SET_IPDIRECTOR_ZALNEVEL_V1,
        CMD_GET_IPDIRECTOR_ZALNEVEL_V1,
        CMD_GET_FIELD_TO_TC_V1,
        CMD_GET_TC_TO_FIELD_V1,
		CMD_GET_MULTICAM_INFO_V1,
		/// <summary>
		/// The explicit 16 and 17 are the same values that counting on would give.
		/// </summary>
		CMD_GET_PL_OSD =16,                     //not usefull, should be deleted later...
		CMD_SET_PL_OSD =17,                     //not usefull, should be deleted later...
		
		// Added, 11.12.2012
		CMD_START_AUTOMATIC_DERUSH=18,
		CMD_STOP_AUTOMATIC_DERUSH=19,
		CMD_GET_STATUS_AUTOMATIC_DERUSH=20		
			
    }
}
