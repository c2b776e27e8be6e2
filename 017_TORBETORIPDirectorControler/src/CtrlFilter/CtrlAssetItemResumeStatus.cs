using System;

namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// These values are bit flags, so With and WithNo can be set together, giving 0x3.
    /// </summary>
    [Flags]
    internal enum CtrlAssetItemResumeStatus : uint
    {
        /// <summary>
        /// None is zero, which means no flag is set.
        /// </summary>
        None        = 0x00000000,
        With        = 0x00000001,
        WithNo      = 0x00000002,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        All = 4,
        NONE = None,
        RESUMED = 8,
    };
}
