namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of notify types for 0x81 family (LogicMulticamSystemNotify)
	/// </summary>
	internal enum LogicMulticamSystemNotify
	{
		/// <summary>
		/// This is the only member, set to 13, and its name says "REPLY" even though this is a
		/// notify family.
		/// </summary>
		CMD_REPLY_GET_STATUS_AUTOMATIC_DERUSH=13
	}
}
