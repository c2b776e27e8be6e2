namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// None is 0 and means no production type is set.
    /// </summary>
    internal enum CtrlDCProductionType : byte
    {
        None = 0,
        Production,
        Directory,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        eCtrlDCRecord = 3,
        eCtrlDCProductionClip = 4,
        eCtrlDCStory = 5,
    }
}
