using System;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    /// <summary>
    /// Option possibility define in advanced mode
    /// </summary>
    [Flags]
    enum LogicStringOption : uint
    {
        /// <summary>
        /// No Option
        /// </summary>
        None = 0,

        /// <summary>
        /// *
        /// </summary>
        Wildcart = 1,

        /// <summary>
        /// = 
        /// </summary>
        Equals = 2,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        LogicbeginWith = 3,
        Logiccontains = 4,
        NONE = None,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        CASE_SENSITIVE = 0x8,
        UTF8 = 0x10,
    }
}
