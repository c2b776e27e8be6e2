/*
 * Describes one timeline tag with an IRQIn and Offset pair, timeline and track numbers, a type
 * byte and a raw Param byte array. ExtendedType is an untyped object, so readers must cast it.
 * Clone wraps the copy in ReturnCodeGeneric.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicDataTimelineTag
    {
        #region methods

        ReturnCodeGeneric<ILogicDataTimelineTag> Clone();

        #endregion

        #region properties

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

        #endregion
    }
}
