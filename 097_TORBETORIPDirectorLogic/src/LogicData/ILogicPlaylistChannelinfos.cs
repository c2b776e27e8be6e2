/*
 * A settable bag of channel data for playlists: LSM identifiers and names, MS list fields, channel
 * and recorder numbers, routage machine numbers, PGM/PRV type, and control, lock and on-air flags.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    interface ILogicPlaylistChannelinfos
    {
        uint LsmSerialNumber { get; set; }
        string DefaultName { get; set; }
        uint PlayerLiveTrainLsmSN { get; set; }
        string PlayerLiveTrainCamera { get; set; }
        int MSListID { get; set; }
        byte MSListPos { get; set; }
        byte MSListType { get; set; }
        byte MSUnsync { get; set; }
        string ChannelName { get; set; }
        int ChannelNum { get; set; }
        int RecorderNum { get; set; }
        int ChannelType { get; set; }
        /// <summary>
        /// An int while RoutageMachineNum is a uint, so comparing the two needs a cast.
        /// </summary>
        int LockRoutageMachineNum { get; set; }
        CIPRemoteConstants.PgmPrvType PgmPrvType { get; set; }
        bool PrvWithPgmCLCued { get; set; }
        bool CanIControl { get; set; }
        uint RoutageMachineNum { get; set; }
        bool IsOnAir { get; set; }
        bool IsLocked { get; set; }
        bool HasChannelControl { get; set; }
        string LsmName { get; set; }
    }
}
