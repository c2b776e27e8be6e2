namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0xC1 family (LogicMulticamDBClipRespond)
	/// </summary>
	internal enum LogicMulticamDBClipRespond
	{
        /// <summary>
        /// No member takes the value 2.
        /// </summary>
        CMD_REPLY_GET_CLIPS_DB_V1 = 1,

        /// <summary>
        /// After the explicit 3, CMD_REPLY_MOVE_CLIP_V1 is 4.
        /// </summary>
        CMD_REPLY_MAKE_CLIP_V1 = 3,
        CMD_REPLY_MOVE_CLIP_V1,
	}
}
