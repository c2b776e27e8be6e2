/*
 * Describes a tag replacement by position (IRQIn plus Offset), tag track and type, with its
 * payload as a raw byte array.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

// ReSharper disable once CheckNamespace
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlDataTimelineReplaceTag
    {
        DataPrimitif<uint> IRQIn { get; }
        /// <summary>
        /// Unsigned here, while ICtrlDataTimelineTag.Offset is a signed int.
        /// </summary>
        DataPrimitif<uint> Offset { get; }
        byte[] Param { get; set; }
        DataPrimitif<ushort> TagTrack { get; }
        DataPrimitif<byte> Type { get; }
    }
}
