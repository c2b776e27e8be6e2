/*
 * Command codes to start or stop derushing and to query its status, numbered 1 to 3.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientTapeDerushCommand
    {
        CMD_START_DERUSH                    = 0x001,
        CMD_STOP_DERUSH                     = 0x002,
        CMD_GET_STATUS                      = 0x003
    }
}
