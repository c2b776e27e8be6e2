namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// Bins is 0 and None is last. A member added before None changes None's value.
    /// </summary>
    enum CtrlFilterType
    {
        Bins = 0,
        Logs ,
        PlayLists ,
        Asset ,
        AssetItem ,
        TimeLine ,
        Media , 
        TransfertMonitoring,
        Edit,
        None,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        INVALID_TYPE = 10,
        RUNDOWN = 11,
        FILTER = 12,
        FREE_TEXT = 13,
        MIXTE = 14,
        TEXT = 15,
        FILM = 16,
        SEQUENCE = 17,
        STORY = 18,
        NotDefined = 19,
    }
}
