#region "Using..."
using System;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Flags set, so one filter can accept several statuses, e.g. Not_Sent | Failled = 0x05.
    /// </summary>
    [Flags]
    enum DASendToStatus : uint
    {
        None = 0x00,
        Not_Sent = 0x01,
        In_Progress = 0x02,
        Failled = 0x04,
        Succeed = 0x08,
        // Spellings used by the DataAccess parts: other names for the values above, or values of their own.
        IPD_SLOT_NOT_EXIST = 0x10,
        XFS_FILE_PROTECTED = 0x20,
        XFS_COMPLETED = Succeed,
        XFS_ERROR = Failled,
        XFS_NEW = Not_Sent,
        XFS_UNKNOWN = None,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        InfraNone = 0x40,
        InfraNotSent = 0x80,
        InfraPrePublish = 0x100,
        InfraPreview = 0x200,
        InfraReady = 0x400,
    }
}
