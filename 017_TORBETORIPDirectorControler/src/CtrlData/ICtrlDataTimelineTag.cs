/*
 * Describes one tag on a timeline track, located by timeline, track and IRQIn plus a signed
 * Offset. Its payload is a raw byte array.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDataTimelineTag
    {
// ReSharper disable InconsistentNaming
        object ExtendedType { get; set; }

        DataPrimitif<uint> IRQIn { get; }
        DataPrimitif<int> Offset { get; }
        byte[] Param { get; set; }
        DataPrimitif<uint> SerialNum { get; }
        DataPrimitif<byte> StructVersion { get; }
        DataPrimitif<int> TimelineID { get; }
        DataPrimitif<ushort> TimelineNum { get; }
        DataPrimitif<ushort> TrackNum { get; }
        DataPrimitif<byte> Type { get; }

        /// <summary>
        /// Returns the copy inside a ReturnCodeGeneric result, as the element and track Clone
        /// methods do.
        /// </summary>
        ReturnCodeGeneric<ICtrlDataTimelineTag> Clone();
// ReSharper restore InconsistentNaming
    }
}
