namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0xC4 family (LogicMulticamPlayRespond)
	/// </summary>
	internal enum LogicMulticamPlayRespond
	{
        /// <summary>
        /// No member takes the value 3.
        /// </summary>
        CMD_REPLY_GET_INFO_PLAY_V1 = 1,
        CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1,    //#2
        CMD_REPLY_GET_INFO_TIME_LINE_V1 = 4,    //#4

	}
}
