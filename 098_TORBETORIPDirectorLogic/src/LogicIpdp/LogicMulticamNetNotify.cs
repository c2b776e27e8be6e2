/*
 * Numbers the notify kinds of the Multicam network family from 1 to 14 with no explicit values
 * after the first. Members keep their codes only while their order stays fixed.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of notify types for 0x89 family (LogicMulticamNetNotify)
	/// </summary>
	internal enum LogicMulticamNetNotify
	{
        CMD_CONNECTED_TO_SDTI_V1 = 1,
        CMD_DISCONNECTED_FROM_SDTI_V1,
        CMD_RECEIVE_NOTIFY_NEW_MACHINE_V1,
        CMD_RECEIVE_MACHINE_DISCONNECTED_V1,
        /// <summary>
        /// Set-notify results come as on/off pairs of OK and failed, taking values 5 to 8.
        /// </summary>
        CMD_SET_NOTIFY_ON_CLIP_OK_V1,
        CMD_SET_NOTIFY_ON_CLIP_FAILED_V1,
        CMD_SET_NOTIFY_OFF_CLIP_OK_V1,
        CMD_SET_NOTIFY_OFF_CLIP_FAILED_V1,
        CMD_WARNING_PLAYER_DATA_LOST_V1,
        CMD_BAD_SERIAL_NUMBER_V1,
        CMD_BAD_NUM_USER_V1,
        CMD_BAD_VERSION_SDTI_V1,
        CMD_USER_SDTI_DONE_V1,
        CMD_UPDATE_GIGABIT_INFO_V1
	}
}
