/*
 * Notification codes for a DCut gateway update and for a take starting or stopping.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientDCutEngineNotify
    {
        CMD_DCUT_GATEWAY_UPDATED            = 0x001,
        CMD_DCUT_START_TAKE                 = 0x002,
        CMD_DCUT_STOP_TAKE                  = 0x003
    }
}
