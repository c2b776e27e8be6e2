using System;

namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// Wildcart and Equals are separate bits and may be set together. None (0) sets neither.
    /// </summary>
    [Flags]
    enum CtrlStringOption : uint
    {
        None    = 0,
        Wildcart= 1,
        Equals  = 2,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        NONE = None,
        CASE_SENSITIVE = 4,
        UTF8 = 8,
    }
}
