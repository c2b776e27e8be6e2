namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// None is placed last (8), not at 0. Database is the default tab.
    /// </summary>
    internal enum CtrlSmallConfigTabID
    {
        Database = 0,
        Ports,
        BackupDevices,
        Targets,
        Nearlines,
        IPDrives,
        Layouts,
        Users,
        None,
    }
}
