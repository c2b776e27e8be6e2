namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
	/// <summary>
	/// Enumeration of notify types for 0x98 family (IpClientVtrNotify)
	/// </summary>
	internal enum LogicIpClientVtrNotify
    {
        /// <summary>
        /// Starts at 1 and counts up by one, so CMD_DERUSH_CLIP_CREATED is 6.
        /// </summary>
        CMD_JOB_FINISHED_V1 = 1,
        CMD_START_MANAGING_VTRENGINE_V1,
        CMD_STOP_MANAGING_VTRENGINE_V1,
        CMD_NOTIFY_INFO_V1,
        CMD_ASK_NEXT_TAPE,
        CMD_DERUSH_CLIP_CREATED,
        INFO_CHANGED_NOTIFY = CMD_NOTIFY_INFO_V1
    }
}
