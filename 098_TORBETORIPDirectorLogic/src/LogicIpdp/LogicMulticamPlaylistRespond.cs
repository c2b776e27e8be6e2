namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0xC2 family (LogicMulticamPlaylistRespond)
	/// </summary>
	internal enum LogicMulticamPlaylistRespond
	{
		/// <summary>
		/// No member takes the values 2 and 3.
		/// </summary>
		CMD_REPLY_GET_PLAYLISTS_DB_V1 = 1,
		CMD_REPLY_CREATE_PLAYLIST_V1 = 4,
	}
}
