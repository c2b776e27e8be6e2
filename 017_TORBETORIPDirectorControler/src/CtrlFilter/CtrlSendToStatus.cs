using System;

namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// Each status is a single bit, so a filter can hold several statuses at once. None (0) selects
    /// none.
    /// </summary>
    [Flags]
    enum CtrlSendToStatus : uint
    {
        None        = 0,
        Not_Sent    = 1,
        In_Progress = 2,
        Failled     = 4,
        Succeed     = 8,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        NONE = None,
        ERROR = 16,
        PENDING = 32,
        SUCCESS = 64,
        WAITING = 128,
        STORAGE_ID = 256,
        NotSend = 512,
        InProgress = In_Progress,
        Failed = 1024,
        Sent = 2048,
    }
}
