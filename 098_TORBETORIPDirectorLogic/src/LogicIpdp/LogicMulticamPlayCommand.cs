namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0x24 family (LogicMulticamPlayCommand)
	/// </summary>
	internal enum LogicMulticamPlayCommand
	{
        /// <summary>
        /// The values count up from 1 with no gaps until the explicit 27.
        /// </summary>
        CMD_GET_INFO_PLAY_V1 = 1,
        CMD_SET_LOOP_V1,
        CMD_SET_LOOP_HARDWARE_V1,
        CMD_SET_AUX_TRACK_SYNCHRO_V1,
        CMD_SET_BLACK_SCREEN_V1,
        CMD_SET_VALID_CLIP_AUTO_SEARCH_V1,
        CMD_SET_MUTE_V1,
        CMD_TXT_CLEAR_V1,
        CMD_TXT_SET_V1,
        CMD_TXT_VALID_V1,
        CMD_LIVE_V1,
        CMD_PLAY_V1,
        CMD_CHAIN_V1,
        CMD_JUMP_V1,
        CMD_STEP_V1,
        CMD_PRELOAD_CLIP_V1,
        CMD_PRELOAD_PLST_V1,
        CMD_TAKE_V1,
        CMD_SYNC_FROM_V1,
        CMD_NEXT_V1,
        CMD_SKIP_V1,
        CMD_STOP_PLAY_V1,
        CMD_SET_LIMIT_V1,
        CMD_GET_AUDIO_OUTPUT_LEVEL_V1,
        CMD_GET_EVENT_PLAY_V1,

        /// <summary>
        /// Counting on gives 26 here, just before the explicit 27 that follows.
        /// </summary>
        CMD_PRELOAD_CLIP_BY_TC_V1, // not usefull -> no correspondance in the Logic

        /// <summary>
        /// The members after this run on from 27, so CMD_STOP_AS_RUN_LOG_V1 is 42.
        /// </summary>
        CMD_SET_LOOP_CLIP_V1 = 27,

        CMD_SNAP_TO_LIVE_V1,
        CMD_SET_IN_V1,
        CMD_SET_OUT_V1,
        CMD_RESET_IN_OUT_V1,

        CMD_GET_INFO_TIME_LINE_V1, //depreciated here with the integration of multicam timeline in the multicam engine player!!
        CMD_PRELOAD_PLST_BY_TC_V1,

        CMD_SET_NEXT_CLIP_V1,
        CMD_CLEAR_NEXT_CLIP_V1,

        CMD_SET_IMG_MODE_V1,

        CMD_PRELOAD_TL_V1,

        CMD_SET_IN_ONTHEFLY_PL_V1,
        CMD_SET_OUT_ONTHEFLY_PL_V1,

        CMD_START_AS_RUN_LOG_V1,
        CMD_STOP_AS_RUN_LOG_V1,

        // new commands to manage playlist
        CMD_SET_PLST_POSTROLL_V1 = 48,
        CMD_SET_PLST_POSTROLL_DURATION_V1,
        CMD_SET_PLST_END_CUE_V1,
        CMD_SET_PLST_END_CUE_PARAMS_V1,
        CMD_SET_PLST_END_CUE_PREROLL_V1,
        CMD_SET_PLST_RESYNC_PLAYER_V1,

        CMD_TIMELINE_PLAYSYNC_V1=54,

        /// <summary>
        /// The value 80 stands apart from the rest of this family's range.
        /// </summary>
        CMD_SET_INFO_PLAY_AUTO_NOTIFY = 80,    // OLD COMMAND

    }
}
