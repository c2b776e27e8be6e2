/*
 * Describes one track of a timeline as read-only wrapped values: identifying numbers, name, type,
 * mute state and SQL status. Its elements are kept in the settable Elems list, and a settable
 * back-reference points to an ICtrlDataTimeline. NumberOfElems is declared separately from Elems,
 * so it is a stored count and not one taken from the list.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDataTimelineTrack
    {
// ReSharper disable InconsistentNaming
        List<ICtrlDataTimelineElem> Elems { get; set; }
        DataPrimitif<int> ID { get; }
        DataPrimitif<ushort> LsmTimeLineNum { get; }
        DataPrimitif<ushort> LsmTrackNum { get; }
        DataPrimitif<byte> Mute { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<ushort> NumberOfElems { get; }
        DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus { get; }
        ICtrlDataTimeline TimeLine { get; set; }
        DataPrimitif<int> TimelineID { get; }
        DataPrimitif<byte> TLVersion { get; }
        DataPrimitif<ushort> TrackNumber { get; }
        DataPrimitif<byte> Type { get; }
        DataPrimitif<string> VarID { get; }
        DataPrimitif<byte> VarId_Size { get; }

        /// <summary>
        /// Returns the copy in a ReturnCodeGeneric result.
        /// </summary>
        ReturnCodeGeneric<ICtrlDataTimelineTrack> Clone();
// ReSharper restore InconsistentNaming
    }
}
