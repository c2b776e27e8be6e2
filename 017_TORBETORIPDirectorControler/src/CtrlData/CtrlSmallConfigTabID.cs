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
        // The names the warning converters (147) give the tabs above.
        DatabaseConfig = Database,
        Port = Ports,
        Nearline = Nearlines,
        IPDrive = IPDrives,
        LayoutConfig = Layouts,
        // The tabs of the Logic warnings (LogicSmallConfigTabID, converted in SmallConfigWarningEnumConversionInternalStatic).
        eCtrlSmallConfigTabID_TC = None + 1,
        eCtrlSmallConfigTabID_General,
        eCtrlSmallConfigTabID_TORBETORDevice,
        eCtrlSmallConfigTabID_Peripherics,
        eCtrlSmallConfigTabID_Routing,
        eCtrlSmallConfigTabID_Monitoring,
        eCtrlSmallConfigTabID_License,
        eCtrlSmallConfigTabID_Source,
        eCtrlSmallConfigTabID_Media,
    }
}
