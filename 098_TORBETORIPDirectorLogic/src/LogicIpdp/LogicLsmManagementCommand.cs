namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0x40 family (LSMManagementCommand)
	/// </summary>
	internal enum LogicLsmManagementCommand
	{
		/// <summary>Lsm management : Request to manage an LSM with its parameters</summary>
		CMD_RQST_MANAGED_LSM = 1,
		/// <summary>Lsm management : LSMAbortManaged</summary> 
		CMD_ABORT_MANAGED_LSM,
		/// <summary>Lsm management : Status (Managed) of the LSM</summary>
		CMD_MANAGING_MANAGED_LSM,
		/// <summary>Lsm management : Request to be notified when the LSM is available/free</summary>
		CMD_RQST_NOTIFY_LSM,
		/// <summary>Lsm management : Abort notification</summary>
		CMD_ABORT_NOTIFY_LSM,
		/// <summary>Lsm management : Quit the current LSM</summary>
		CMD_QUIT_MANAGING_LSM
	}
}
