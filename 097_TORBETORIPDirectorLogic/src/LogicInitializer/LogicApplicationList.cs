namespace TORBETOR.IPDirector.Logic.LogicInitializer
{
    /// <summary>
    /// Explicit values starting at 1; keep them fixed because they identify applications.
    /// </summary>
    enum LogicApplicationList
    {
        AppIPDirector = 1,
        AppIPCheckDB = 2,
        AppRemoteInstaller = 3,
        AppUserManager = 4,
        SrvDriveDetector = 5,
        SrvIPScheduler = 6,
        SrvIPWS = 7,
        SrvRouting = 8,
        SrvSynchroDB = 9,
        SrvVTREngine = 10,
        AppRoutingMonitoring = 11,
        AppIPTestClient = 12,
        AppSmallSetupConfigurator = 13,
        IPBrowse = 14,
        AppIPBrowseConfigurator = 15,
        DBActiveX = 16,
        ClipLogging = 17
    }
}
