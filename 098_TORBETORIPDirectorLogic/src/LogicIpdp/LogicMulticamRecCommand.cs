/*
 * Numbers the Multicam record commands from 1 to 16; only the first value is set explicitly.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0x25 family (LogicMulticamRecCommand)
	/// </summary>
	internal enum LogicMulticamRecCommand
	{
        CMD_GET_INFO_REC_V1 = 1,
        CMD_START_REC_V1,
        CMD_STOP_REC_V1,
        CMD_SYNC_TRAINS_V1,
        CMD_SYNC_FREE_RUN_TC_V1,
        CMD_TC_2_FIELD_V1,
        CMD_FIELD_2_TC_V1,
        CMD_GET_AUDIO_OUTPUT_LEVEL_V1,
        CMD_GET_EVENT_REC_V1,
        /// <summary>
        /// Set in, set out and reset in/out are 10, 11 and 12 here, while in the play family the
        /// same set-in name is 29.
        /// </summary>
        CMD_SET_IN_V1,
        CMD_SET_OUT_V1,
        CMD_RESET_IN_OUT_V1,
        CMD_SET_TC_PRIMARY_V1,
        CMD_SET_IN_ONTHEFLY_REC_V1,
        CMD_SET_OUT_ONTHEFLY_REC_V1,
        CMD_SET_INFO_REC_AUTO_NOTIFY,       // OLD COMMAND
    }
}
