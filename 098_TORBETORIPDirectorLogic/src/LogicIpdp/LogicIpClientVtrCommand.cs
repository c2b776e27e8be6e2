namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0x45 family (IpClientVtrCommand)
	/// </summary>
	internal enum LogicIpClientVtrCommand
	{
        /// <summary>
        /// Members without an explicit value take the previous value plus one, so CMD_PLAY_V1
        /// through CMD_VAR_FWD_V1 run from 2 to 9.
        /// </summary>
        CMD_PLAY_V1 = 2,
        CMD_STOP_V1,
        CMD_EJECT_V1,
        CMD_FAST_FWD_V1,
        CMD_REWIND_V1,
        CMD_JOG_FWD_V1,
        CMD_JOG_REV_V1,
        CMD_VAR_FWD_V1,
        /// <summary>
        /// The explicit 16 leaves 10 to 15 unused, and the members after it run on from 16, so
        /// CMD_BATCH_DIGITIZE_V1 is 22.
        /// </summary>
        CMD_VAR_REV_V1 = 16,
        CMD_SHUTTLE_FWD_V1,
        CMD_SHUTTLE_REV_V1,
        CMD_IN_PRESET_V1,         //depreciated for the moment, should be replaced by CMD_IN_OUT_PRESET_V1
        CMD_OUT_PRESET_V1,        //depreciated for the moment, should be replaced by CMD_IN_OUT_PRESET_V1
        CMD_ABORT_V1,             //depreciated, should be replaced by CMD_STOP_V1 with CMD_STOP_PARAM_SKIP_CMD_V1
        CMD_BATCH_DIGITIZE_V1,
        /// <summary>
        /// CMD_SET_PRE_ROLL_V1 is 24, and the gap before it is 23, which no member takes.
        /// </summary>
        CMD_SET_PRE_ROLL_V1 = 24,
        CMD_CUE_UP_WITH_DATA_V1 = 25,
        /// <summary>
        /// The explicit 32 leaves 26 to 31 unused, and the members after it run on to
        /// CMD_FORCE_STOP_DERUSH at 41.
        /// </summary>
        CMD_AUTO_EDIT_V1 = 32,
        CMD_SET_RECORDER_V1,
        CMD_IN_RESET_V1,          // in fact, equivalent to CMD_IN_OUT_PRESET_V1 with in preset to CMD_IN_RESET_PARAM_V1
        CMD_OUT_RESET_V1,         // inf fact, equivalent to CMD_IN_OUT_PRESET_V1 with out preset to CMD_OUT_RESET_PARAM_V1
        CMD_LOCK_VTR_V1,
        CMD_UNLOCK_VTR_V1,
        CMD_RECORD_V1,
        CMD_IN_OUT_PRESET_V1,
		CMD_CONTINUE_BATCH_DIGITIZE_V1,
		CMD_FORCE_STOP_DERUSH
    }
}
