/*
 * Numbers the Multicam playlist notify kinds in three blocks: 1 to 13, 32 to 34, and 0x90 upward.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of notify types for 0x82 family (LogicMulticamPlaylistNotify)
	/// </summary>
	internal enum LogicMulticamPlaylistNotify
	{
        CMD_NOTIFY_ELEM_INSERTED_V1 = 1,
        CMD_NOTIFY_ELEM_MODIFIED_V1,
        CMD_NOTIFY_ELEM_REMOVED_V1,
        CMD_NOTIFY_ELEM_MOVED_V1,
        CMD_NOTIFY_PLAYLIST_MODIFIED_V1,
        CMD_NOTIFY_PLAYLIST_CLEARED_V1,
        CMD_NOTIFY_PLAYLIST_COPIED_V1,
        CMD_NOTIFY_AUXTRACK_MODIFIED_V1,
        CMD_NOTIFY_AUXTRACK_REMOVED_V1,
        CMD_NOTIFY_TAG_INSERTED_V1,
        CMD_NOTIFY_TAG_MODIFIED_V1,
        CMD_NOTIFY_TAG_REMOVED_V1,
		CMD_PLAYLIST_MODIFY_ALL_NOTIFY_V1,

		/// <summary>
		/// The internal loop notifies start at 32, in the same add, change and remove order as the
		/// loop commands.
		/// </summary>
		CMD_PLST_ADD_INTERNAL_LOOP = 32,
		CMD_PLST_MODIFY_INTERNAL_LOOP,
		CMD_PLST_REMOVE_INTERNAL_LOOP,

		CMD_NOTIFY_PLAYLIST_CREATED_V1 = 0x90,
		/// <summary>
		/// Follows 0x90 implicitly, so its value is 0x91 (145).
		/// </summary>
		CMD_NOTIFYELEM_REMOVED_DUE_TO_DELETE_CLIP,	//0x91
	}
}
