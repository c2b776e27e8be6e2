/*
 * Event-argument object holding a cloneable list of entries. Each entry carries a log's and a
 * logsheet's ids and guids, a description, tape and third-party ids, a primary timecode with its
 * byte type, and the Left and Right integers.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDALogEventArg : IDADataObjectBase<IDALogEventArg>, ICloneable, IComparable, IEquatable<IDALogEventArg>, IComparable<IDALogEventArg>
    {
        [DataObjectCopyWithMethodHelper("Clone", true)]
        ClonableList<IDALogEventArgEntry> LogEventArgEntries { get; }
    }

    interface IDALogEventArgEntry : IComparable, IEquatable<IDALogEventArgEntry>, ICloneable
    {
        int LogID { get; set; }

        int LogSheetID { get; set; }

        int Left { get; set; }

        int Right { get; set; }

        string Description { get; set; }

        string TapeID { get; set; }

        Guid Guid { get; set; }

        Guid LogSheetGuid { get; set; }

        TimeCode PrimaryTimeCode { get; set; }

        byte PrimaryTCType { get; set; }

        string ThirdPartyID { get; set; }
    }
}
