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
        None
    }
}
