/*
 * Notification codes for target history jobs, singly (1, 2) or in groups (4, 5), plus a full
 * refresh at 3 and a target list update at 6.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientTargetHistoryJobNotify
    {
        CMD_TARGETHISTORYJOB_CREATED_V1     = 0x001,         
        CMD_TARGETHISTORYJOB_UPDATED_V1     = 0x002,
        CMD_TARGETHISTORYJOB_REFRESHALL_V1  = 0x003,
        CMD_TARGETHISTORYJOBS_CREATED_V1    = 0x004,
        CMD_TARGETHISTORYJOBS_UPDATED_V1    = 0x005,
        CMD_TARGET_LIST_UPDATED             = 0x006
    }
}
