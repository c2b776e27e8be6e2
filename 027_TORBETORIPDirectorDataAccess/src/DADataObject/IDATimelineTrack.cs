using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// One track of a timeline, holding its elems. It links back to its owning timeline through
    /// TimeLine.
    /// </summary>
    interface IDATimelineTrack : IDADataObjectBase<IDATimelineTrack> , ICloneable, IComparable, IEquatable<IDATimelineTrack>, IComparable<IDATimelineTrack>
    {

        /// <summary>
        /// track id
        /// </summary>
        DataPrimitif<int> ID { get; }

        /// <summary>
        /// timeline ID
        /// </summary>
        DataPrimitif<int> TimelineID { get; }

        /// <summary>
        /// lsm timeline number
        /// </summary>
        DataPrimitif<ushort> LsmTimeLineNum { get; }

        /// <summary>
        /// track number
        /// </summary>
        DataPrimitif<ushort> TrackNumber { get; }

        /// <summary>
        /// lsm track num, (used to compare including the training flag)
        /// </summary>
        DataPrimitif<ushort> LsmTrackNum { get; }

        /// <summary>
        /// track name
        /// </summary>
        DataPrimitif<string> Name { get; }

        /// <summary>
        /// size in bytes of the encoding of the VarId
        /// </summary>
        DataPrimitif<Byte> VarId_Size { get; }

        /// <summary>
        /// the VarId (format is VarID_Size + VarID)
        /// </summary>
        DataPrimitif<string> VarID { get; }

        /// <summary>
        /// the type
        /// </summary>
        DataPrimitif<Byte> Type { get; }

        /// <summary>
        /// mute flag
        /// </summary>
        DataPrimitif<Byte> Mute { get; }

        /// <summary>
        /// Number of elems on the track
        /// </summary>
        DataPrimitif<ushort> NumberOfElems { get; }

        /// <summary>
        /// xml plugin version
        /// </summary>
        DataPrimitif<Byte> TLVersion { get; }

        /// <summary>
        /// status of track
        /// </summary>
        DataEnum<CIPRemoteConstants.SQLStatus , byte> SQLStatus { get; }

        /// <summary>
        /// the list of elems on this track
        /// </summary>
        List<IDATimelineElem> Elems { get;set;}

        /// <summary>
        /// the timeline
        /// </summary>
        IDATimeline TimeLine { get; set; }
    }
}
