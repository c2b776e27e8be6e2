using System;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    /// <summary>
    /// Flags enum with one bit per send state, so a filter can combine several states in one value,
    /// for example Failled | Succeed = 12.
    /// </summary>
    [Flags]
    enum LogicSendToStatus : uint
    {
        None = 0,

        Not_Sent = 1,

        In_Progress = 2,

        Failled = 4,

        Succeed = 8,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        LogicNone = None,
        LogicNotSent = Not_Sent,
        LogicPrePublish = 0x10,
        LogicPreview = 0x20,
        LogicReady = 0x40,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        ERROR = 0x80,
        NONE = 0x100,
        PENDING = 0x200,
        SUCCESS = 0x400,
        WAITING = 0x800,
    }
}
