namespace TORBETOR.IPDirector.Logic.LogicIpdp
{

	/// <summary>
	/// Enumeration of notify types for 0x84 family (LogicMulticamPlayNotify)
	/// </summary>
	internal enum LogicMulticamPlayNotify : byte
	{
		/// <summary>
		/// The byte base type matches the one-byte code field, and this is the only member.
		/// </summary>
		CMD_INFO_PLAY_NOTIFY = 1,
	}
}
