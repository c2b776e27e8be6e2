namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Indicates the manageability of an XT.
	/// </summary>
	internal enum LogicXTManagedStates
	{
		/// <summary>
		/// Starts at 1, so the default value 0 matches none of the named states.
		/// </summary>
		XT_Managed = 1,
		XT_NotManageable,
		XT_NotYetManaged,
	}
}
