using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicLsm;
using TORBETOR.IPDirector.Logic.LogicPreference;
using ExtensionMethods;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;
using TORBETOR.IPDirector.Logic.LogicCpu;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region Interfaces

    /// <summary>
    /// Timeline track owning its elements; Clone returns a ReturnCodeGeneric wrapper that callers
    /// must check.
    /// </summary>
    internal interface ILogicDataTimelineTrack
    {
        #region methods

        ReturnCodeGeneric<ILogicDataTimelineTrack> Clone();

        #endregion

        #region properties

        /// <summary>
        /// Settable element list; each element points back to its track.
        /// </summary>
        List<ILogicDataTimelineElem> Elems { get; set; }

        DataPrimitif<int> ID { get; }

        DataPrimitif<ushort> LsmTimeLineNum { get; }

        DataPrimitif<ushort> LsmTrackNum { get; }

        DataPrimitif<byte> Mute { get; }

        DataPrimitif<string> Name { get; }

        /// <summary>
        /// Stored separately from Elems, so the two may differ if not kept in step.
        /// </summary>
        DataPrimitif<ushort> NumberOfElems { get; }

        DataEnum<SQLStatus, byte> SQLStatus { get; }

        /// <summary>
        /// Back reference to the owning timeline, with TimelineID held alongside it.
        /// </summary>
        ILogicDataTimeline TimeLine { get; set; }

        DataPrimitif<int> TimelineID { get; }

        DataPrimitif<byte> TLVersion { get; }

        DataPrimitif<ushort> TrackNumber { get; }

        DataPrimitif<byte> Type { get; }

        DataPrimitif<string> VarID { get; }

        DataPrimitif<byte> VarId_Size { get; }

        DataPrimitif<byte> AudioType { get; }

        #endregion
    }

    #endregion
}
