namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0x27 family (LogicMulticamConfigCommand)
	/// </summary>
	internal enum LogicMulticamConfigCommand
	{
		/// <summary>
		/// The members with explicit values are not in ascending order: 33 and 34 come first, then
		/// 22 to 24.
		/// </summary>
		CMD_GET_CONFIG = 33,
		CMD_SET_CONFIG,

		CMD_GET_MULTICAM_ACTIVE_CONFIG_V1 = 22,
		/// <summary>
		/// Picks up from the 22 before it, so this is 23 and the next member is 24.
		/// </summary>
		CMD_GET_MULTICAM_CONFIG_LIST_V1, //23
		CMD_SET_MULTICAM_ACTIVE_CONFIG_V1,
	}
}
