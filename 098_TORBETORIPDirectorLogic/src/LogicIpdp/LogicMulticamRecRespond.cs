namespace TORBETOR.IPDirector.Logic.LogicIpdp
{


	/// <summary>
	/// Enumeration of command types for 0xC5 family (LogicMulticamRecRespond)
	/// </summary>
	internal enum LogicMulticamRecRespond
	{
		/// <summary>
		/// Values count up from 1 to 3.
		/// </summary>
		CMD_REPLY_GET_INFO_REC_V1 = 1,
		CMD_REPLY_GET_AUDIO_OUTPUT_LEVEL_V1,    //#2
		CMD_REPLY_GET_EVENT_REC_V1,             //#3
	}
}
