/*
 * Command codes for creating, changing, removing and reserving clips, numbered without gaps from 1
 * to 8. The last value uses an uppercase hex prefix, which C# reads the same way.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientClipCommand
    {
        CMD_MAKE_CLIP_V1                    = 0x001,
        CMD_UPDATE_CLIP_V1                  = 0x002,
        CMD_MOVE_CLIP_V1                    = 0x003,
        CMD_CANCEL_CLIP_V1                  = 0x004,
        CMD_DELETE_CLIP_V1                  = 0x005,
        CMD_DELETE_ALL_CLIP_V1              = 0x006,
        CMD_RESERVE_CLIP_V1                 = 0x007,
        CMD_MODIFY_TCIN_V1                  = 0X008
    }
}
