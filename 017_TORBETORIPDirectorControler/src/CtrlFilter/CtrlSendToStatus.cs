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
        Succeed     = 8
    }
}
