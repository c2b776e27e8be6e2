using System;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    /// <summary>
    /// Logic Channel Infos
    /// </summary>
    internal interface ILogicChannelInfos : ICloneable, IEquatable<ILogicChannelInfos>
    {
        /// <summary>
        /// Can I control the channel ?
        /// </summary>
        bool CanIControl { get; set; }

        /// <summary>
        /// Index of the channel 
        /// </summary>
        int ChannelIndex { get; }

        /// <summary>
        /// Channel mask
        /// </summary>
        int ChannelMask { get; }

        /// <summary>
        /// Xml/Name description 
        /// </summary>
        string ChannelName { get; set; }

        /// <summary>
        /// Channel number
        /// </summary>
        int ChannelNum { get; set; }

        /// <summary>
        /// ClipInfo for GC
        /// </summary>
        ILogicClipInfoForGC ClipForGC { get; set; }

        /// <summary>
        /// Default name of the channel
        /// </summary>
        string DefaultName { get; set; }

        /// <summary>
        /// Checks if the specified System.Object is equal to the current System.Object.
        /// </summary>
        /// <param name="obj">The System.Object to compare with the current System.Object.</param>
        /// <returns>true if the specified System.Object is equal to the current System.Object; otherwise, false</returns>
        bool Equals(object obj);

        /// <summary>
        /// ID of the FillAndKey, if any
        /// </summary>
        int FillKeyID { get; set; }

        /// <summary>
        /// Index of FillAndKey "A" or "B" (if any)
        /// </summary>
        byte FillKeyPos { get; set; }

        /// <summary>
        /// Fill and key type held as a raw byte, unlike the CIPRemoteConstants.FillAndKeyType enum
        /// on clip infos, so values need a conversion between the two. It is read together with
        /// FillKeyID and FillKeyPos.
        /// </summary>
        byte FillKeyType { get; set; }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns> A 32-bit signed integer that is the hash code for this instance.</returns>
        int GetHashCode();

        /// <summary>
        /// Sn Of the LSM
        /// </summary>
        uint LsmSerialNumber { get; set; }

        /// <summary>
        /// Mode of the channel
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.Mode Mode { get; set; }

        /// <summary>
        /// ID of the multi source if any
        /// </summary>
        int MSListID { get; set; }

        /// <summary>
        /// Index of the multi source to be put on the channel
        /// </summary>
        byte MSListPos { get; set; }

        /// <summary>
        /// Multi source list type as a raw byte. It belongs with MSListID and MSListPos, which
        /// together describe the multi source put on this channel.
        /// </summary>
        byte MSListType { get; set; }

        /// <summary>
        /// used to avoid effect on the other player
        /// </summary>
        byte MSUnsync { get; set; }
        
        /// <summary>
        /// external user ID
        /// </summary>
        int NumUser { get; set; }

        /// <summary>
        /// Program, Preview...
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.PgmPrvType PgmPrvType { get; set; }

        /// <summary>
        /// ID of the camera for the playerLive
        /// </summary>
        string PlayerLiveTrainCamera { get; set; }

        /// <summary>
        /// SN of the LSM for the playerLive
        /// </summary>
        uint PlayerLiveTrainLsmSN { get; set; }

        /// <summary>
        /// Settable per-channel flag. Being part of the channel state, it should be carried through
        /// Clone and considered in Equals and GetHashCode alongside PgmPrvType.
        /// </summary>
        bool PrvWithPgmCLCued { get; set; }

        /// <summary>
        /// Machine number, an unsigned 32-bit value like LsmSerialNumber and PlayerLiveTrainLsmSN.
        /// Keep the width the same when passing it between them so no value is truncated.
        /// </summary>
        uint RoutageMachineNum { get; set; }

        /// <summary>
        /// Clip, Playlist, Live...
        /// </summary>
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.LsmChannelType Type { get; set; }

        /// <summary>
        /// Reset channel informations
        /// </summary>
        void Reset();

        /// <summary>
        /// True if channel informations concerns program channel
        /// </summary>
        bool IsPgmChannel();

        /// <summary>
        /// True if channel informations concerns out and preview channel
        /// </summary>
        bool IsPgmPrvMode();

        /// <summary>
        /// True if channel informations concerns preview channel
        /// </summary>
        bool IsPrvChannel();

        /// <summary>
        /// IsMixOnOneChannel
        /// </summary>
        bool IsMixOnOneChannel { get; set; } 
    }
}
