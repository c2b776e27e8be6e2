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

        Succeed = 8
    }
}
