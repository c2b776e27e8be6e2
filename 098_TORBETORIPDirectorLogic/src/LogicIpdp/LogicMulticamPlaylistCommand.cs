/*
 * Numbers the Multicam playlist commands. The values 3 to 5, 19 and 24 to 47 have no name.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0x22 family (LogicMulticamPlaylistCommand)
	/// </summary>
	internal enum LogicMulticamPlaylistCommand
	{
        CMD_GET_PLAYLISTS_DB_V1 = 1,
        CMD_GET_PLAYLIST_INFO_DB_V1,
        /// <summary>
        /// The explicit 6 restarts the count, so the following members take 7 to 18, ending with
        /// the modify-all-elements command.
        /// </summary>
        CMD_STOP_NOTIFY_EVENT_PLAYLIST_V1 = 6,
        CMD_MODIFY_PLAYLIST_V1,
        CMD_INSERT_ELEM_PLAYLIST_V1,
        CMD_MODIFY_ELEM_PLAYLIST_V1,
        CMD_REMOVE_ELEM_PLAYLIST_V1,
        CMD_MOVE_ELEM_PLAYLIST_V1,
        CMD_MODIFY_AUXTRACK_PLAYLIST_V1,
        CMD_REMOVE_AUXTRACK_PLAYLIST_V1,
        CMD_CLEAR_PLAYLIST_V1,
        CMD_COPY_PLAYLIST_V1,
		CMD_CREATE_PLAYLIST_V1,
		CMD_APPEND_ELEM_PLAYLIST_V1,
		CMD_PLAYLIST_MODIFY_ALL_ELEM_V1,

		CMD_INSERT_TAG_ELEM_V1 = 20,
		CMD_MODIFY_TAG_ELEM_V1,
		CMD_REMOVE_TAG_ELEM_V1,

		CMD_MAKE_CLIP_ONLINE,

		/// <summary>
		/// The internal loop commands take 48, 49 and 50; make-clip-online just before them is 23.
		/// </summary>
		CMD_PLAYLIST_ADD_INTERNAL_LOOP = 48,
		CMD_PLAYLIST_UPDATE_INTERNAL_LOOP,
		CMD_PLAYLIST_REMOVE_INTERNAL_LOOP,
	}
}
