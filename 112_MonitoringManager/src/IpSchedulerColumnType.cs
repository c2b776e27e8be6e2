using System;

namespace MonitoringManager
{
	public enum IpSchedulerColumnType
	{
		/// <summary>
		/// Later members count up from 0, so Message is 21.
		/// </summary>
		SchedulerState=0,
		Role,
		MasterID,
		AVSPConnection,
		MachineID,
		StaticSocket,
		SynchroDBConnection,
		DatabaseConnection,
		Server,
		JobID,
		Status,
		Type,
		Description,
		Periodicity,
		LastExecution,
		NextExecution,
		ExecuteBy,
		Error,
		PeriodValue,
		Unit,
		Name,
        Message,
	}
}
