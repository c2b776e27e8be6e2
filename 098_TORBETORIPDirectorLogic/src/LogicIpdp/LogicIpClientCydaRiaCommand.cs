/*
 * Command codes to start and stop recording and to request the workspace or the status, numbered 1
 * to 4.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientCydaRiaCommand
    {
        CMD_START_RECORD_V01                = 0x001,
        CMD_STOP_RECORD_V01                 = 0x002,
        CMD_GET_WORKSPACE_V01               = 0x003,
        CMD_GET_STATUS_V01                  = 0x004
    }
}
