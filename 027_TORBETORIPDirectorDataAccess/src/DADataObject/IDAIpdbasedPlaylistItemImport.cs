/*
 * Bundles a playlist item, reached through Pl, with extra data: bin and published-group ID lists,
 * XT serial numbers, a track timecode, a video format and a date flag. Every member is read-only.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{

    // ReSharper disable once InconsistentNaming
    internal interface IDAIpdbasedPlaylistItemImport
    {
        DataPrimitif<string> AuxTrackUmID { get; }
        List<Int32> BinIds { get;  }
        List<Int32> PublishedGroupIds { get; }
        DataObject<TimeCode> TCTrack { get; }
        DataEnum<CIPRemoteConstants.LSM_Video, byte> VideoFormat { get; }
        DataPrimitif<bool> WithDate { get; }
        List<UInt32> XtList { get; }
        IDAIpdBasedPlaylistItem Pl { get; }
    }
}
