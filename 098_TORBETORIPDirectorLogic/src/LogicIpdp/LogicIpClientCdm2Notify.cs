/*
 * Notification codes for an encoder starting, stopping or reporting an error.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientCdm2Notify
    {
        CMD_ENCODER_STARTED_V1              = 0x001,
        CMD_ENCODER_STOPPED_V1              = 0x002,
        CMD_ENCODER_ERROR_V1                = 0x003
    }
}
