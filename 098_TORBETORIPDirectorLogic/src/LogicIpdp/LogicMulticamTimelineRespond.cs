namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0xCA family (LogicMulticamTimelineRespond)
	/// </summary>
	internal enum LogicMulticamTimelineRespond
	{
		/// <summary>
		/// CMD_REPLY_GET_TAG_ELEM_V1 is 5, and the values 6 to 8 are unused.
		/// </summary>
		CMD_REPLY_GET_ALL_NUM_TIMELINE_V1 = 1,
		CMD_REPLY_GET_INFO_TIMELINE_V1,
		CMD_REPLY_GET_ELEM_TIMELINE_V1,
		CMD_REPLY_CREATE_PLAYLIST_V1,
		CMD_REPLY_GET_TAG_ELEM_V1,			

		CMD_REPLY_GET_ALL_TIMELINES_V1=9,
		CMD_REPLY_GET_NB_ELEM_TIMELINES_V1 = 12,
		/// <summary>
		/// The value 59 is the same as CMD_UNDO_V1 in the timeline command family.
		/// </summary>
		CMD_REPLY_UNDO_DONE_V1 = 59,
	}
}
