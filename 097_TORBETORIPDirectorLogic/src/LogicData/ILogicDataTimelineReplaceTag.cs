/*
 * Describes a tag replacement as get-only wrappers plus a raw settable byte array. Cloning comes
 * from ICloneable and returns object. Offset is unsigned here but signed in ILogicDataTimelineTag.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicDataTimelineReplaceTag : ICloneable
    {
        #region Properties

        DataPrimitif<uint> IRQIn { get; }

        DataPrimitif<uint> Offset { get; }

        byte[] Param { get; set; }

        DataPrimitif<ushort> TagTrack { get; }

        DataPrimitif<byte> Type { get; }

        #endregion
    }
}
