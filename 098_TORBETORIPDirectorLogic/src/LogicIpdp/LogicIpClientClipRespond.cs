/*
 * Reply code acknowledging a clip command; it is the only member and has the value 1.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientClipRespond
    {
        CMD_ACK_CLIP_V1                     = 0x001
    }
}
