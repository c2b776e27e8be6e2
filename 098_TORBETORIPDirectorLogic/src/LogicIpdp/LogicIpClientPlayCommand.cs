/*
 * Command codes for playback control, numbered 1 to 6. The last value uses an uppercase hex
 * prefix, which means the same value.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientPlayCommand
    {
        CMD_CUE                             = 0x001,
        CMD_CHECK                           = 0x002,
        CMD_NEXT                            = 0x003,
        CMD_RESET                           = 0x004,
        CMD_RIPPLE                          = 0x005,
        CMD_PRELOAD_PLAYLIST                = 0X006
    }
}
