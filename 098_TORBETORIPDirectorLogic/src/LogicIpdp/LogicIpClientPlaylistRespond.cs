/*
 * Reply codes for playlists: an acknowledgement, a revision, rejections and the all-managed
 * report, numbered 1 to 5.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicIpClientPlaylistRespond
    {
        CMD_ACK_PL_V1 = 0x001,
        CMD_GET_PL_REVISION_V1 = 0X002,
        CMD_NACK_PL_V1 = 0X003,
        CMD_NACK_UPDATE_ELEM_V1 = 0X004,
        CMD_ALL_PL_MANAGED_ON_XT_V1 = 0X005
    }
}
