namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0x2A family (LogicMulticamTimeLineCommand)
	/// </summary>
	internal enum LogicMulticamTimeLineCommand
	{
		// these commands are used to be compliant with old multicam engine version...
		CMD_GET_ALL_NUMTIMELINE_V1 = 1,
		CMD_GET_INFO_TIMELINE_V1,

		CMD_GET_ALL_TIMELINES_V1=9,
		CMD_ASK_NOTIFY_EVENT_TIMELINE_V1,
		CMD_STOP_NOTIFY_EVENT_TIMELINE_V1,
		CMD_GET_NB_ELEM_TIMELINES_V1,

		/// <summary>
		/// These values, 3 to 5, fill the gap left between 2 and 9 above.
		/// </summary>
		CMD_CREATE_NEW_TIMELINE_V1=3,
		CMD_CLEAR_TIMELINE_V1,
		CMD_SET_TIMELINE_CONFIG_V1,
		CMD_DELETE_TIMELINE_V1=8,
		/// <summary>
		/// The gap from 36 to 59 is filled by members declared further down, so keep every value in
		/// this family unique.
		/// </summary>
		CMD_UPDATE_TIMELINE_V1=32,

		CMD_MERGE_BLACK_CLIPS_V1=35,

		CMD_COPY_TL_V1=53,
		CMD_COPY_TL_STOP_V1,

		CMD_UNDO_V1=59,
		/// <summary>
		/// The undo group is listed out of order, with undo 59, saveundo 60, redo 61 and clearundo
		/// 63.
		/// </summary>
		CMD_REDO_V1=61,
		CMD_SAVEUNDO_V1=60,
		CMD_CLEARUNDO_V1=63,

		CMD_CONVERT_PLAYLIST_INTO_TIMELINE_V1=66,
		CMD_SET_OWNERSHIP_V1=65,
		CMD_END_MULTIPLE_COMMAND=71,


		// ... end of OLD COMMAND

		// * New commands dedicated to AIR EDIT!!
		//TL Management commands
		CMD_CREATE_TIMELINE_AIREDIT=96,
		CMD_DELETE_TIMELINE_AIREDIT=108,
		CMD_FLUSH_TIMELINE_AIREDIT=107,

		//TL Edition commands
		// Ingest to timeline:
		CMD_OVERWRITE_AIREDIT=98,
		/// <summary>
		/// Counting on from 98 gives 99 here.
		/// </summary>
		CMD_INSERT_AIREDIT,
		// Segment manipulation
		CMD_DELETE_AIREDIT=100,
		CMD_CUT_AIREDIT=101,
		/// <summary>
		/// Extend in is 102 and extend out is 103, counting on from the explicit 101.
		/// </summary>
		CMD_EXTEND_IN_AIREDIT,
		CMD_EXTEND_OUT_AIREDIT,
		// Effects
		CMD_UPDATE_EFFECT_AIREDIT=105,
		// Clip manipulation
		CMD_MUTE_AIREDIT=110,

		//TL Edition commands from multicam engine <= 1.1.4.4
		CMD_INSERT_ELEM_OVERWRITE_V1=6,
		CMD_INSERT_ELEM_INSERT_V1=13,
		CMD_DELETE_ELEM_V1=14,
		CMD_CUT_ELEM_V1 = 15,
		//no EXTEND_CUE, EXTEND_MARK_IN, EXTEND_MARK_OUT
		CMD_EXTEND_ELEM_IN_V1=26,
		/// <summary>
		/// Counting on from 26 makes extend out 27 and move 28.
		/// </summary>
		CMD_EXTEND_ELEM_OUT_V1,
		CMD_MOVE_ELEM_V1,
		CMD_ROLL_V1=31,
		CMD_SLIP_V1=29,
		/// <summary>
		/// Counting on from 29 makes slide 30, which sits just below roll at 31.
		/// </summary>
		CMD_SLIDE_V1,
		CMD_REPLACE_V1=37,
		CMD_UPDATE_EFFECT_V1=36,
		CMD_MUTE_TRACK_V1=57,
		/// <summary>
		/// Counting on from 57 gives 58.
		/// </summary>
		CMD_TRACK_SELECTED_V1,
		CMD_UPDATE_SPEED_V1=64,
		//manage tag
		CMD_ADD_TAG_V1=16,
		CMD_REMOVE_TAG_V1,
		CMD_UPDATE_TAG_V1,
		CMD_OFFSET_TAG_V1,
		CMD_UPDATE_RANGE_TAG_V1,
		CMD_AUDIO_LEVEL_RANGE_TAG_V1,
		CMD_REMOVE_RANGE_TAG_V1,
		CMD_RESET_RANGE_TAG_V1,

		CMD_OSD_DISPLAY_MODE_V1=38,
		/// <summary>
		/// The OSD commands take 49 to 52, which sit between the copy commands at 53 and 54 and the
		/// gap below.
		/// </summary>
		CMD_OSD_SET_IN_V1=49,
		CMD_OSD_SET_OUT_V1,
		CMD_OSD_CLEAR_INOUT_V1,
		CMD_OSD_ONAIR_V1,

		//others old commands
		CMD_TIMELINE_MERGE=67, //not used
		CMD_TIMELINE_COMMIT=68, //not used
		CMD_TIMELINE_REQUEST_GC_PROGRESS=69,
		CMD_TIMELINE_PULL=70,


		// new transistion model
		CMD_TIMELINE_SET_E2A=72
	}
}
