using System;

namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// Enumeration of the different kind of cells available in the ADG for the columns.
    /// </summary>
    internal enum CtrlColumnDataType
    {
        /// <summary>
        /// A column's type decides how its cells are shown and sorted.
        /// </summary>
        TimeCode,
        DateFromTimeCode,
        Date,
        String,
        InterestLevel,
        Bool,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        INVALID = 6,
    };
}
