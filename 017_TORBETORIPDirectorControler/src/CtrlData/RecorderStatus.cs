namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Status of a recorder
    /// </summary>
    internal enum RecorderStatus
    {
        /// <summary>
        /// Each state pairs on or off with closed or open.
        /// </summary>
        None,
        OnClosed,
        OnOpened,
        OffClosed,
        OffOpened,
        NJS_ERROR, // named by CtrlDataSource (016): the status of a source without items
    };
}
