/*
 * Numbers the notify kinds of the Multicam DB clip family, mostly as finished, error and notify
 * groups for each operation. Values run implicitly from 1 with no gaps, so inserting or reordering
 * a member shifts every later value.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of notify types for 0x80 family (LogicMulticamDBClipNotify)
	/// </summary>
	internal enum LogicMulticamDBClipNotify
	{
		CMD_MAKE_CLIP_FINISHED_V1 = 1,
        CMD_MAKE_CLIP_ERROR_V1,
        CMD_MAKE_CLIP_NOTIFY_V1,

        CMD_UPDATE_CLIP_FINISHED_V1,
        CMD_UPDATE_CLIP_ERROR_V1,
        CMD_UPDATE_CLIP_NOTIFY_V1,

        CMD_MOVE_CLIP_FINISHED_V1,
        CMD_MOVE_CLIP_ERROR_V1,
        CMD_MOVE_CLIP_NOTIFY_V1,

        /// <summary>
        /// Cancel and reserve have no notify member, which breaks the groups of three: cancel
        /// finished is 10 and delete finished is 12.
        /// </summary>
        CMD_CANCEL_CLIP_FINISHED_V1,
        CMD_CANCEL_CLIP_ERROR_V1,

		CMD_DELETE_CLIP_FINISHED_V1,
        CMD_DELETE_CLIP_ERROR_V1,
        CMD_DELETE_CLIP_NOTIFY_V1,

		CMD_DELETE_ALL_CLIP_FINISHED_V1,
        CMD_DELETE_ALL_CLIP_ERROR_V1,
        CMD_DELETE_ALL_CLIP_NOTIFY_V1,

		CMD_RESERVE_CLIP_FINISHED_V1,
		CMD_RESERVE_CLIP_ERROR_V1,

		CMD_COPY_MOVE_START_V1,
		CMD_COPY_MOVE_PROGRESS_V1,
		CMD_COPY_MOVE_END_V1,
		CMD_COPY_MOVE_FAILED_V1,

		CMD_MAKECLIPONLINE_START_V1,
		CMD_MAKECLIPONLINE_END_V1,
		CMD_MAKECLIPONLINE_FAILED_V1,

		CMD_UPDATE_ALL_CLIP_FINISHED_V1,
        CMD_UPDATE_ALL_CLIP_ERROR_V1,
        CMD_UPDATE_ALL_CLIP_NOTIFY_V1,

		CMD_DELETE_CLIP_ERROR_INFOS_V1,

		/// <summary>
		/// Counting from 1 puts this last member on 31, matching its 0x1f note.
		/// </summary>
		CMD_PLST_ELEM_REMOVED_DUE_TO_DELETE_CLIP		//0x1f
	}
}
