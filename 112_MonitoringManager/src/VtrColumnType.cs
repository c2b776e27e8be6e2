/*
 * Enumerates VTR monitoring columns, numbered zero to five in order.
 */
namespace MonitoringManager
{
	public enum VtrColumnType
	{
		AVSPConnection=0,
		MachineID,
		StaticSocket,
		SynchroDBConnection,
		DatabaseConnection,
		Server,

	}
}
