namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// First is 0 and the others follow implicitly, so reordering changes their values.
    /// </summary>
    enum CtrlInsertMode
    {
        First = 0,
        Last ,
        FirstDisplay ,
        Sorted ,
        None,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        NONE = None,
        INSERT = 5,
        APPEND = 6,
        OVERWRITE = 7,
        REPLACE = 8,
    }
}
