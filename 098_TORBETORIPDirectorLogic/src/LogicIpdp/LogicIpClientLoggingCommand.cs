/*
 * Command codes for checking an association, in versions 1 and 2.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientLoggingCommand
    {
        CMD_CHECK_ASSOCIATION_V1            = 0x001,
        CMD_CHECK_ASSOCIATION_V2            = 0x002
    }
}
