/*
 * Describes a read-only record of six DataPrimitif fields: two byte Cnl values, byte effect types
 * for video and audio, and short effect durations for each. It also carries the usual clone,
 * equality and comparison contracts.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDATakeInfo : IDADataObjectBase<IDATakeInfo>, ICloneable, IComparable, IEquatable<IDATakeInfo>, IComparable<IDATakeInfo>
    {
        DataPrimitif<byte> Cnl { get; }
        DataPrimitif<byte> CnlCheck { get; }
        DataPrimitif<byte> EffectTypeVideo { get; }
        DataPrimitif<byte> EffectTypeAudio { get; }
        DataPrimitif<short> EffectDurVideo { get; }
        DataPrimitif<short> EffectDurAudio { get; }
    }
}
