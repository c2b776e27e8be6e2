/*
 * Notification codes for an EVNETRO update and for a CETIMELINE update or deletion.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientEvnetroNotify
    {
        CMD_EVNETRO_UPDATED_V1              = 0x001,
        CMD_CETIMELINE_UPDATED_V1           = 0x002,
        CMD_CETIMELINE_DELETED_V1            = 0x003



    }
}
