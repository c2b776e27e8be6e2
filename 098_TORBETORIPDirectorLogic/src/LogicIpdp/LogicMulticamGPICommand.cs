namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of command types for 0x26 family (LogicMulticamGPICommand)
	/// </summary>
	internal enum LogicMulticamGPICommand
	{
        /// <summary>
        /// Each get code is followed by its set code, so values 1 to 6 alternate get and set.
        /// </summary>
        CMD_GET_GPI_IN_INFO = 1,
        CMD_SET_GPI_IN_INFO,
        CMD_GET_GPI_OUT_INFO,
        CMD_SET_GPI_OUT_INFO,
        CMD_GET_TTL_GPI,
        CMD_SET_TTL_GPI,
        
    }
}
