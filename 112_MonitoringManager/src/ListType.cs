/*
 * Enumerates the kinds of monitored lists, numbered from zero in declaration order.
 */
namespace MonitoringManager
{
	public enum ListType
	{
		XTEngine=0,
		DirectoryEngine,
		RessourceManagement,
		SynchroDBData,
		RoutageConnections,
		RoutingPcLinks,
		RoutingXTLinks,
		RoutingApplication,
		ShareLsmList,
		LsmManagement,
		DirManagement,
		IpSchedulerRunningJobs,
		IpdShedulerExistingJobs,
		VtrList,
		SDTINetwork,
		XmlUnits,
        Command,
        /// <summary>
        /// These are aliases equal to 11 and 12, not new members.
        /// </summary>
        ListRunningJobs = IpSchedulerRunningJobs, ListJobs = IpdShedulerExistingJobs, // the names 084 uses
	}
}
