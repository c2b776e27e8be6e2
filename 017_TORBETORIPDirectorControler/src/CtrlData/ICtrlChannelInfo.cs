/*
 * Describes one channel's state as a flat set of values. It covers identity (LSM serial, name,
 * number), multi-select list placement, fill-and-key data, the loaded asset and asset item IDs,
 * routing, type, mode and lock. Several flags track whether the channel is opened, ganged, default
 * or timeline-locked. ChannelIndex, CanIControl and Camera have no setters, so their values come
 * from the implementation.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlLogicChannelManagerSL;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    public interface ICtrlChannelInfo
    {
        uint LsmSerialNumber { get; set; }
        string ChannelName { get; set; }
        string DefaultName { get; set; }
        byte ChannelNum { get; set; }// number provoded by the LSM
        byte ChannelIndex { get; }   // index in the lsmchannellist
        int MSListID { get; set; }
        byte MSListPos { get; set; }
        byte MSListType { get; set; }
        byte MSUnsync { get; set; }
        int FillKeyID { get; set; }
        byte FillKeyPos { get; set; }
        byte FillKeyType { get; set; }
        int PgmPrvMode { get; set; }
        int AssetItemID { get; set; }
        byte NumUser { get; set; }
        /// <summary>
        /// CanIControl is read-only, so whether this client may control the channel is decided by
        /// the implementation, not assigned by callers.
        /// </summary>
        bool CanIControl { get; }
        char Camera { get; }
        string StorageName { get; set; }
        uint RoutageMachineNum { get; set; }
        CIPRemoteConstants.ChannelType Type { get; set; }
        int AssetID { get; set; }
        /// <summary>
        /// The lock uses CtrlLockType from the channel manager namespace, separate from
        /// IsTimelineLocked below.
        /// </summary>
        CtrlLockType Lock { get; set; }
        bool IsChannelOpenedAnywhere { get; set; }
        bool IsFillKey { get; set; }
        bool IsGanged { get; set; }
        bool IsDefault { get; set; }
        bool IsTimelineLocked { get; set; }
        CIPRemoteConstants.Mode Mode { get; set; }
    }
}
