/*
 * Describes a read-only status record for one timeline, identified by LSM serial number and
 * timeline number, with an error code and reason.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDATimelineStatus : IDADataObjectBase<IDATimelineStatus> , ICloneable, IComparable, IEquatable<IDATimelineStatus>, IComparable<IDATimelineStatus>
    {
        DataPrimitif<uint> LsmSerialNum { get;}

        DataPrimitif<short> LsmTimeLineNum { get; }

        DataPrimitif<byte> ErrorCode { get; }

        DataPrimitif<string> Reason { get;}
    }
}
