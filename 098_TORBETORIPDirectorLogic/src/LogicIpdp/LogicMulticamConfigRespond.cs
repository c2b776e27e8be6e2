namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0xC7 family (LogicMulticamConfigRespond)
	/// </summary>
	internal enum LogicMulticamConfigRespond
	{
		/// <summary>
		/// CMD_REPLY_GET_CONFIG is 16, and the multicam config replies that follow run from 4.
		/// </summary>
		CMD_REPLY_GET_CONFIG = 16,

		CMD_REPLY_GET_MULTICAM_ACTIVE_CONFIG_V1 = 4,
		CMD_REPLY_GET_MULTICAM_CONFIG_LIST_V1, //5
	}
}
