namespace TORBETOR.IPDirector.Logic.LogicIpdp
{

	/// <summary>
	/// Enumeration of notify types for 0x85 family (LogicMulticamRecNotify)
	/// </summary>
	internal enum LogicMulticamRecNotify : byte
	{
		/// <summary>
		/// This is a byte enum, like the play notify, and it has only one member.
		/// </summary>
		CMD_INFO_REC_NOTIFY = 1,
	}
}
