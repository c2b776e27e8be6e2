/*
 * Command codes for CHECK_FOR_BEST, either plain or keyed by clip ID, element ID, storage or
 * element list, numbered 1 to 5.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientVirtuelPlaylistElemCommand
    {
        CMD_CHECK_FOR_BEST_V1               = 0x001,
        CMD_CHECK_FOR_BEST_BY_CLIP_ID_V1    = 0x002,
        CMD_CHECK_FOR_BEST_BY_ELEMID_V1     = 0x003,
        CMD_CHECK_FOR_BEST_BY_STORAGE_V1    = 0x004,
        CMD_CHECK_FOR_BEST_BY_ELEMLIST_V1   = 0x005
    }
}
