/*
 * Command code reporting a take update; it is the only member and has the value 1.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientDCTakeCommand
    {
        CMD_TAKE_UPDATED_V01            = 0x001
    }
}
