namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// Stored in one byte; values identify socket roles and must stay stable.
    /// </summary>
    enum LogicSocketStaticType : byte
    {
        Undefined = 0,
        Multicam = 1,
        Routage = 2,
        ClientIP = 3,
        SynchroDB = 4,
        Scheduler = 5,
        RemoteCtrl = 6,
        VtrEngine = 7,
        IPWSService = 8,
        IPDTest = 9,
        IPBrowse = 10,
        DBActiveX = 11,
        ClipLogging = 12
    }
}
