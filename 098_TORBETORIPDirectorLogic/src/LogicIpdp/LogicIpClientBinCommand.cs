/*
 * Command code for applying bin rules; it is the only member and has the value 1.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientBinCommand
    {
        CMD_PERFORM_BIN_RULES_V1            = 0x001
    }
}
