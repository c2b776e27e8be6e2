/*
 * Enumerates the scheduler monitoring columns as consecutive integers. A second set of upper-case
 * names reuses the same values as aliases, so these names add no new columns.
 */
using System;

namespace MonitoringManager
{
	public enum IpSchedulerColumnType
	{
		/// <summary>
		/// Only this member has an explicit value. Each later one adds one, so Message is 21.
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
        // names used by 084_IpSchedulerRemote
        KEY_STATUS_HEADER = SchedulerState, APPLICATION_TYPE = Role, MASTER_ID_MODE = MasterID, CONNECTED_TO_AVSP = AVSPConnection,
        /// <summary>
        /// Aliases share values, so ToString on a shared value may return either name.
        /// </summary>
        MY_MACHINE_ID = MachineID, MY_SOCKET_ID = StaticSocket, CONNECTED_TO_DB = SynchroDBConnection, DATABASE_CONNECTED = DatabaseConnection,
        DATABASE_CURRENT_SERVER = Server, RUN_LIST_JOB_ID = JobID, LIST_STATUS = Status, RUN_LIST_OPERATION = Type, RUN_LIST_DESCRIPTION = Description,
        RUN_LIST_PERIODIC = Periodicity, LIST_PERIODIC = PeriodValue, LIST_PERIOD_UNIT = Unit, RUN_LIST_LAST_EXEC = LastExecution,
        RUN_LIST_NEXT_EXEC = NextExecution, RUN_LIST_EXEC_BY = ExecuteBy, RUN_LIST_ERROR = Error, RUN_LIST_NAME = Name, RUN_LIST_THREAD_STATE = Message,
	}
}
