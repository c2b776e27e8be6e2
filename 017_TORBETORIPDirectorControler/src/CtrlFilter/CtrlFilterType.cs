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
        None
    }
}
