namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0x21 family (LogicMulticamDBClipCommand)
	/// </summary>
	internal enum LogicMulticamDBClipCommand
	{
        /// <summary>
        /// No member takes the values 2 to 4.
        /// </summary>
        CMD_GET_CLIPS_DB_V1 = 1,
		/// <summary>
		/// The members after this run on from 5, so CMD_MODIFY_TCIN_V1 is 12.
		/// </summary>
		CMD_STOP_NOTIFY_DB_V1 = 5,
        CMD_MAKE_CLIP_V1,
        CMD_UPDATE_CLIP_V1,
        CMD_MOVE_CLIP_V1,
        CMD_CANCEL_CLIP_V1,
        CMD_DELETE_CLIP_V1,
        CMD_DELETE_ALL_CLIP_V1,
        CMD_MODIFY_TCIN_V1,
	}
}
