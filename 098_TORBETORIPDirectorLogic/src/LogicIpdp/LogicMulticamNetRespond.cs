namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0xC9 family (LogicMulticamNetRespond)
	/// </summary>
	internal enum LogicMulticamNetRespond
	{
        /// <summary>
        /// CMD_REPLY_SEND_SDTI_CMD_USER_V1 is 3, but the command it answers is 6.
        /// </summary>
        CMD_REPLY_GET_INFO_NET_V1 = 1,
        CMD_REPLY_GET_LIST_MACHINE_V1,
		CMD_REPLY_SEND_SDTI_CMD_USER_V1,
	}
}
