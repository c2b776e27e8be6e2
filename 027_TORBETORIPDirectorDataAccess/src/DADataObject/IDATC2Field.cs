/*
 * Describes a read-only record with a uint serial number, a char camera, a TimeCode, a TC_PRIMARY
 * type stored as a byte, and a uint field number. It also exposes a plain string Key.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDATC2Field : IDADataObjectBase<IDATC2Field>, ICloneable, IComparable, IEquatable<IDATC2Field>, IComparable<IDATC2Field>
    {
        DataPrimitif<uint> LsmSerialNum { get; }
        DataPrimitif<char> Camera { get; }
        DataObject<TimeCode> TC { get; }
        DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> TcType { get; }
        DataPrimitif<uint> Field { get; }
        String Key { get; }
    }
}
