namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0xC6 family (LogicMulticamGPIRespond)
	/// </summary>
	internal enum LogicMulticamGPIRespond
	{
        /// <summary>
        /// The reply codes 1, 2 and 3 answer the get commands 1, 3 and 5 in the GPI command family.
        /// </summary>
        CMD_REPLY_GET_GPI_IN_INFO = 1,
        CMD_REPLY_GET_GPI_OUT_INFO,  //#2
        /// <summary>
        /// This name is the same as the GPI command member, but the value here is 3 and there it is
        /// 5.
        /// </summary>
        CMD_GET_TTL_GPI,             //#3
	}
}
