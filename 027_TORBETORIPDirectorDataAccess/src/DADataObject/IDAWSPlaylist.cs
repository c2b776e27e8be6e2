/*
 * Describes a playlist record as mutable properties: numeric ID, item ID and Guid, its place on an
 * LSM unit, gang and fill-and-key grouping, keywords, bins, owner and timing values.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAWSPlaylist
    {
        Int32 ID{ get; set;}
        Int32 ItemID{ get; set;}
        Guid Guid{ get; set;}
        String Name{ get; set;}
        Int32 LsmSerialNum{ get; set;}
        Int32 LsmPlaylistNum{ get; set;}
        String UmID{ get; set;}
        String VarID{ get; set;}
        Int16 ClipCount{ get; set;}
        /// <summary>
        /// GangID, GangPos and GangType go together for ganged playlists, the type taken from
        /// CIPRemoteConstants.SyncType; FillKeyID, FillKeyPos and FillKeyType below follow the same
        /// pattern with FillAndKeyType.
        /// </summary>
        Guid GangID { get; set;}
        Int32 GangPos { get; set;}
        CIPRemoteConstants.SyncType GangType { get; set;}
        Guid FillKeyID { get; set;}
        Byte FillKeyPos { get; set;}
        CIPRemoteConstants.FillAndKeyType FillKeyType { get; set;}
        IDAWSKeyword[] KW { get; set; }
        String TapeID { get; set;}
        String AuxTrackID { get; set; }
        bool IsTimeLine { get; set;}
        /// <summary>
        /// Duration is held as text while TotalDuration is an Int32, so the interface keeps them as
        /// two separate values and derives neither from the other.
        /// </summary>
        String Duration { get; set;}
        DateTime CreationDate { get; set;}
        String Owner { get; set; }
        Byte RegenMode { get; set;}
        UInt32 RegenTC {get; set;}
        bool HasSplitAudio { get; set;}
        Int32 MetadataProfileID{ get; set;}
        List<IDAWSBin> InBins { get; set; }
        Int32 TotalDuration { get; set; }
    }
}
