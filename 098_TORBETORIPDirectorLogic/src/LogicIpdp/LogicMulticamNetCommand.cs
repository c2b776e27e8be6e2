namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0x29 family (LogicMulticamNetCommand)
	/// </summary>
	internal enum LogicMulticamNetCommand
	{
        /// <summary>
        /// Values count up from 1, so CMD_SEND_SDTI_CMD_USER_V1 is 6.
        /// </summary>
        CMD_GET_INFO_NET_V1 = 1,
        CMD_GET_LIST_MACHINE_V1,
        CMD_GET_NEXT_LIST_MACHINE_V1,
        CMD_STOP_NOTIFY_NET_V1,
		CMD_CHANGE_NETWORK_MODE_V1,
        CMD_SEND_SDTI_CMD_USER_V1,
    }
}
