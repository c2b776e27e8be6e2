/*
 * Enumerates synchroDB grid columns as consecutive integers from zero. IMonitorManager's
 * ColumnTypeToString and ColumnTypeToEnum convert between these members and strings.
 */
namespace MonitoringManager
{
	/// <summary>
	/// Types of column for synchroDB monitoring
	/// </summary>
	public enum SynchroColumnType
	{
		LsmID=0,
		ManagingID,
		ViaSdti,
		NumUser,
		MgtStatus,
		IDSynchroDB,
		NbRec,
		MachineID,
		DBServer,
		DBStatus,
		ShareLsmConfig,
		ShareDirConfig,
		MasterRole,
		Status,
		AvspCx,
		MasterID,
		SocketCx,
		AutoAssoc,
		IpDirector,
		NotifAssoc,
		AutoKwd,
		Level,
		Startup,
		DirectoryPath,
		RessourceID,
		RessourceType,
		RessourceName,
		SynchroRequestManagingShort,
		SynchroManagingShort,
		WatchDogManaging,
		RessourceManagementMode,
		FileToTreat,
		LastMessage,
		XmlUnitName,
		XmlUnitPath,
		XmlUnitType,
		XmlUnitStatus,
		XmlUnitChannelStream,
		XmlUnitChannelClipBackup,
		XmlUnitChannelPlaylistBackup,
		XmlUnitChannelXTGateway,
        Ping,
        PingResponse,
        /// <summary>
        /// Undefined is an ordinary member with value 43, so it is neither zero nor the last value.
        /// </summary>
        Undefined,
        /// <summary>
        /// Inserting a member above shifts every later value.
        /// </summary>
        RessourceState,
        RessourceAccessible
	}
}
