namespace MonitoringManager
{
	/// <summary>
	/// Types of column for routing monitoring
	/// </summary>
	public enum RoutageColumnType
	{
		/// <summary>
		/// No explicit values: RoutageID is 0 and each member adds one.
		/// </summary>
		RoutageID,
		WorkGroup,
		PCCount,
		PCCountUp,
		XTCount,
		XTCountUp,
		TCPLostLink,
		SerialLostLink,
		Port,
		RsPort,
		HostID,
		WatchDog,
		Status,
		IpAdress,
		MainPc,
		Application,
	}
}
