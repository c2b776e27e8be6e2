namespace TORBETOR.IPDirector.Controler.CtrlFilter
{
    /// <summary>
    /// Values are explicit. None (0) is the default of an uninitialised field.
    /// </summary>
    public enum CtrlElementType
    {
        None                        = 0,
        Asset                       = 1,
        AssetItem                   = 2,
        Log                         = 3,
        Bin                         = 4,
        PlayList                    = 5,
        Logsheet                    = 6,
        Timeline                    = 7,
        Media                       = 8,
        TransfertMonitoringElement  = 9,
        Edit                        = 10
    }
}
