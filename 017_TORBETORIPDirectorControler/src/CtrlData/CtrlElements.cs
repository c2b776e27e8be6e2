namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Values are positional. NotMoreUsed entries keep their slots so the values of later members
    /// stay the same.
    /// </summary>
    internal enum CtrlElements
    {
        Undefined,
        Asset_Item,
        Playlist,
        Bin,
        BinTree,
        Event,
        Log,
        Console,
        Keyword,
        KeywordGrid,
        Dictionary,
        Target,
        Target_Braveren,
        Target_CE,
        NotMoreUsed,
        NotMoreUsed2,
        Layout,
        ToolBar,
        Metadata,
        Asset,
        TimeLine,
        SavedFilter,
        XtOperation,
        MediaMgmt,
        ABRoll,
        Edit,
        Production
    }
}
