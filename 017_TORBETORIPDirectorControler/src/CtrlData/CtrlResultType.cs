namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// MySearch is 0.
    /// </summary>
    internal enum CtrlResultType : int
    {
        MySearch,
        Search,
        Word,
        Keyword,
        Participant,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        KeyWord = Keyword,
        KeyWordData = 5,
        InProgress = 6,
        Initializing = 7,
        Update = 8,
        FinalizeAll = 9,
        Finalize = 10,
    }
}
