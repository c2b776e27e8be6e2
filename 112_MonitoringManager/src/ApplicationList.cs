namespace MonitoringManager
{
	/// <summary>
	/// List of applications in IPD
	/// </summary>
	public enum ApplicationList
	{
		/// <summary>
		/// Explicit values; IPDirector is 0, so an unset field reads as IPDirector.
		/// </summary>
		IPDirector=0,
		SynchroDB=1,
		Routing=2,
		Scheduler=3,
		VTREngine=4,
		DriveDetection=5,
		RoutingMonitoring=6,
		IPWSService=7,
        IPTestClient = 8,
        IPScheduler = Scheduler, // the name 084 uses
	}
}
