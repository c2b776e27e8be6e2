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
        Gigabit     = 2,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        System = 4,
        Project = 8,
        User = 16,
    }
}
