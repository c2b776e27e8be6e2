/*
 * Declares channel state in two contracts. ILogicChannelInfo is an equatable record of player,
 * storage, routing, lock and asset identifiers. ILogicChannelStatus is a set of settable lock and
 * mode flags. Both use plain types rather than the wrapper types found in the clip and player
 * contracts.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicChannelManager;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicChannelInfo : IEquatable<ILogicChannelInfo>
    {
        Int32 PlayerID { get; set; }
        UInt32 LsmSerialNumber { get; set; }
        String ChannelName { get; set; }
        String DefaultName { get; set; }
        Byte ChannelNum { get; set; }
        /// <summary>
        /// ChannelIndex, CanIControl and Camera are get-only, while ChannelNum is settable, so
        /// those three are supplied by the implementation.
        /// </summary>
        Byte ChannelIndex { get; }
        Int32 MSListID { get; set; }
        Byte MSListPos { get; set; }
        Byte MSListType { get; set; }
        Int32 FillKeyID { get; set; }
        Byte FillKeyPos { get; set; }
        Byte FillKeyType { get; set; }
        Byte MSUnsync { get; set; }
        Int32 AssetItemID { get; set; }
        Byte NumUser { get; set; }
        Boolean CanIControl { get; }
        char Camera { get; }
        String StorageName { get; set; }
        UInt32 RoutageMachineNum { get; set; }
        Int32 LockUserID { get; set; }
        CIPRemoteConstants.ChannelType Type { get; set; }
        CIPRemoteConstants.Mode Mode { get; set; }
        Int32 AssetID { get; set; }

        /// <summary>
        /// Reset is the only method, and which members it clears is left to the implementation.
        /// </summary>
        void Reset();
    }

    internal interface ILogicChannelStatus
    {
        LogicLockType Lock { get; set; }
        Boolean IsTimeLineLocked { get; set; }
        Boolean IsPgm { get; set; }
        Boolean IsPvr { get; set; }
        Boolean IsMixOnOneChannel { get; set; }
        Boolean IsRollGrouped { get; set; }
    }
}
