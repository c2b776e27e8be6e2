namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of notify types for 0x86 family (LogicMulticamConfigNotify)
	/// </summary>
	internal enum LogicMulticamConfigNotify
	{
		/// <summary>
		/// This is the only notify code in this family.
		/// </summary>
		CMD_UPDATE_CONFIG = 1,
	}
}
