namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// Values are implicit starting at 0, so ClientDB is the default of an uninitialised field.
    /// </summary>
    public enum CtrlGridContainerType
    {
        ClientDB,
        IPLogger,
        DirectorsCut,
        DBActiveX,
        Default,
        IPEdit,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        ROOT = 6,
        SEQUENCE = 7,
        PLAYLIST = 8,
    }
}
