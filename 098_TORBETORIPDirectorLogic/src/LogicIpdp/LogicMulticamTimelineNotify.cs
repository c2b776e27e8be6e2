namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of notify types for 0x8A family (LogicMulticamTimelineNotify)
	/// </summary>
	internal enum LogicMulticamTimelineNotify
	{
		/// <summary>
		/// This is the only family shown that starts at 0.
		/// </summary>
		CMD_NOTIFY_OK = 0,
		CMD_NOTIFY_NOK,
		CMD_NOTIFY_START_COPY,
		CMD_NOTIFY_INFO_COPY,
		CMD_NOTIFY_STOP_COPY,
		CMD_NOTIFY_COPY_ERROR,
		CMD_NOTIFY_DELETE_CLIP,
		CMD_NOTIFY_COPY_ABORDED,
		CMD_NOTIFY_COPY_PROCESS_CLIP,
		/// <summary>
		/// The value 9 is skipped, and the members after this run on to 12.
		/// </summary>
		CMD_NOTIFY_PRELOAD_TL_ERROR = 10,
		CMD_NOTIFY_GC_PROGRESS,			//#11
		CMD_NOTIFY_PULL_TL_PROGRESS,	//#12
	}
}
