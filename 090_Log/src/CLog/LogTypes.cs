namespace Log.CLog
{
    /// <summary>
    /// The log types (the key of Log.LogQueues and the name of their files) and the applications
    /// that user shortcuts belong to (column ConfigUserShortcut.Application). A value that the
    /// parts log under as a bare number carries the name of that part's application; the names
    /// callers spell in two ways share one value.
    /// </summary>
    public enum APPLICATIONS
    {
        Not_Defined = -1,
        NONE = 0,
        DBEXPLORER = 3,
        CClientDb = DBEXPLORER,
        INGESTPANEL = 17,
        CIpTranscode = INGESTPANEL,
        IPLOGGER = 29,
        CIpLogger = IPLOGGER,
        PLAYLISTEDITOR = 38,
        CIpPlayLists = PLAYLISTEDITOR,
        CONTROLPANEL = 58,
        CControlPanel = CONTROLPANEL,
        CHANNELMGMT = 66,
        CChannelManagement = CHANNELMGMT,
        TIMELINE = 89,
        CIpDigitalVideoEditorDLL = TIMELINE,
        CMetadataEditor = 101,
        RECORDERPANEL = 113,
        CRecorderPanel = RECORDERPANEL,
        ABROLL = 188,
        COMMONSHORTCUT = 230,
        CIpDirector = COMMONSHORTCUT,
        CHANNELEXPLORER,
        CChannelExplorer = CHANNELEXPLORER,
        CLIPEDITOR,
        CClipEditor = CLIPEDITOR,
        MINIDB,
        VTRPANEL,
        CVtrPanel = VTRPANEL,
        SHORTCUTSETTINGS,
        CIpSeg,
        Zeroconf,
        LOGGING_PLAYERVIEW,
        LOGGING_CLOGSHEETCONTROLER,
        SERVICE_TIMELINE,
        FCT,
        PLAYLIST_GUI,
        SHUTTLE_PRO,
        E_StatusPolling,
        Player,
        DEBUGCLIENTIP,
        DATAGRID,
        DATA_EDITTING,
        UI_CONTROL,
        SYSTEM,
        FCT_USER,
        MON_INFO,
        PLAYLIST,
        ERRORMANAGER,
    }

    /// <summary>Log types as int constants.</summary>
    public static class LogType
    {
        public const int Zeroconf = (int)APPLICATIONS.Zeroconf;
        public const int LOGGING_PLAYERVIEW = (int)APPLICATIONS.LOGGING_PLAYERVIEW;
        public const int LOGGING_CLOGSHEETCONTROLER = (int)APPLICATIONS.LOGGING_CLOGSHEETCONTROLER;
        public const int SERVICE_TIMELINE = (int)APPLICATIONS.SERVICE_TIMELINE;
        public const int DATAGRID = (int)APPLICATIONS.DATAGRID;
        public const int DATA_EDITTING = (int)APPLICATIONS.DATA_EDITTING;
        public const int UI_CONTROL = (int)APPLICATIONS.UI_CONTROL;
        public const int SYSTEM = (int)APPLICATIONS.SYSTEM;
        public const int FCT_USER = (int)APPLICATIONS.FCT_USER;
        public const int MON_INFO = (int)APPLICATIONS.MON_INFO;
        public const int PLAYLIST = (int)APPLICATIONS.PLAYLIST;
    }

    /// <summary>A log type as the timeline parts write it: (LOG_TYPE)n, passed on as the int n.</summary>
    public struct LOG_TYPE
    {
        private readonly int m_Value;
        private LOG_TYPE(int _Value) { m_Value = _Value; }
        public static readonly LOG_TYPE FCT = new LOG_TYPE((int)APPLICATIONS.FCT);
        public static explicit operator LOG_TYPE(int _Value) { return new LOG_TYPE(_Value); }
        public static implicit operator int(LOG_TYPE _LogType) { return _LogType.m_Value; }
    }

    /// <summary>Log types of classes.</summary>
    public static class ClassId
    {
        public const int MelvotroUser = 32;
    }

    /// <summary>
    /// Severity of an entry, numbered as in the Level column of the test log and in the order
    /// the monitoring view lists the queues.
    /// </summary>
    public enum eLogLevel
    {
        Critical = 1,
        Exception,
        Error,
        Log,
    }

    /// <summary>
    /// Program that wrote an entry of the test log (its column Application, shown by name in
    /// the test log grid); no program of this code base writes that log, so it names none.
    /// </summary>
    public enum eLogApplication
    {
    }
}
