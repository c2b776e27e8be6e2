using System;

namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// Target is 0 and so carries no bit. Only Storage and Gigabit can be combined.
    /// </summary>
    [Flags]
    enum CtrlSendToType : uint
    {
        Target      = 0,
        Storage     = 1,
        Gigabit     = 2
    }
}
