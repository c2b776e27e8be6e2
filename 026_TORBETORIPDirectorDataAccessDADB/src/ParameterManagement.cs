/*
 * Keeps an in-memory, typed cache of system parameters, seeded with built-in defaults and then
 * overwritten from the rows of the database Parameter table. Each public property reads or writes
 * one entry of m_ParamList through a string key constant, so the constants, the defaults
 * registered in the constructor and the switch in LoadDbParameters must agree on the same key
 * text. The constructor registers the defaults, obtains a remote database object, subscribes to
 * its status changes and tries a first load. If the database is not connected yet, loading waits
 * until the status handler sees CONNECTED. A successful load also builds the storage priority
 * table, makes sure a DB_GUID row exists and raises ParametersLoaded once.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADBParameter
{
    /// <summary>
    /// This class manage the parameter list
    /// </summary>
    internal class ParameterManagement : IDisposable, IDAParameterManagement
    {
        #region Keys
        /// <summary>
        /// Every key constant is compared by exact, case-sensitive string equality with the trimmed
        /// ParameterKey column read from the Parameter table, so renaming the string text, and not
        /// only the constant, changes which database row feeds a property.
        /// </summary>
        private const string keyAutoArchiveProtectMedia = "AutoArchiveProtectMedia";
        private const string keyAutoAssociatedClipAtStartUp = "AutoAssociatedClipAtStartUp";
        private const string keyAutoClipToLog = "AutoClipToLog";
        private const string keyAutoCreateUser = "AutoCreateUser";
        private const string keyAutoDisconnect = "AutoDisconnect";
        private const string keyAutoKeywordsToClip = "AutoKeywordsToClip";
        private const string keyAutoLevelToClip = "AutoLevelToClip";
        private const string keyAutoRefreshFilter = "AutoRefreshFilter";
        private const string keyAutoRefreshTree = "AutoRefreshTree";
        private const string keyHiLoMode = "HiLoMode";
        private const string keyKeyword64 = "kw64";
        private const string keyNotifyAssociation = "NotifyAssociation";
        private const string keyUseDefault = "UseDefault";
        private const string keyUseTextSearchBR = "UseTextSearchBinRules";
        private const string keyActivatePlaylistLiveBit = "ActivatePlaylistLiveBit";
        private const string keyPlaylistLiveBitFolder = "PlaylistLiveBitFolder";
        private const string keyPL_MaxNumberOfUndo = "PL_MaxNumberOfUndo";
        private const string keyPL_OfflineTimeOutInMinute = "PL_OfflineTimeOutInMinute";

        /// <summary>
        /// The AutoComplete interval keys are integers; their defaults are 7 days, 1 hour, 60
        /// minutes, 1 minute and 30 seconds, registered in the constructor in that order.
        /// </summary>
        private const string keyAutoCompleteRetentionDaysInterval = "AutoCompleteRetentionDaysInterval";
        private const string keyAutoCompleteCleanAndRefreshPopularityHoursInterval = "AutoCompleteCleanAndRefreshPopularityHoursInterval";
        private const string keyAutoCompleteCleanAndRefreshPopularityMinutesInterval = "AutoCompleteCleanAndRefreshPopularityMinutesInterval";
        private const string keyAutoCompleteCleanAndRefreshPopularityFailMinutesInterval = "AutoCompleteCleanAndRefreshPopularityFailMinutesInterval";
        private const string keyAutoCompleteAddNewSearchSecondsInterval = "AutoCompleteAddNewSearchSecondsInterval";
        private const string keyAutoDisconnectTime = "AutoDisconnectTime";
        private const string keyMaxClipHistory = "MaxClipHistory";
        private const string keyMaxNumberItems = "MaxNumberItems";
        private const string keyCharCaseForKeywords = "CharCaseForKeywords";
        private const string keyCSVDelimiter = "CSVDelimiter";
        private const string keyNbClientIP = "nbClientIP";
        private const string keyNbXT = "nbXT";
        private const string keyNextClipMSListID = "NextClipMSListID";
        private const string keySendToInterval = "SendToInterval";
        //Equipment History
        private const string keyHourHistory = "HourHistory";
        /// <summary>
        /// Equipment history settings: SaveHistory is a bool defaulting to false and HourHistory an
        /// int defaulting to 48.
        /// </summary>
        private const string keySaveHistory = "SaveHistory";
        private const string keyPercentXTToManaged = "PercentXTToManaged";
        private const string keyPercentCydaRiaToManaged = "PercentCydaRiaToManaged";
        private const string keyPercentDirectoryToManaged = "PercentDirectoryToManaged";
        private const string keyTimePeriod = "TimePeriod";
        private const string keyTimePeriodSynchro = "TimePeriodSynchro";
        private const string keyServiceLogin = "ServiceLogin";
        private const string keyServicePassword = "ServicePassword";
        private const string keyThumbnailsPath = "ThumbnailsPath";
        private const string keyPerformanceCounterPath = "PerformanceCounterPath";
        private const string keyTimeoutBeforeXMLUnitOffline = "TimeoutBeforeXMLUnitOffline";
        private const string keyMaxClientDB = "MaxClientDB";
        private const string keyMaxLogger = "MaxLogger";
        private const string keyConnectDBTimeOut = "ConnectDBTimeOut";
        private const string keyCustomField1 = "CustomField1";
        private const string keyCustomField2 = "CustomField2";
        private const string keyCustomField3 = "CustomField3";
        private const string keyCustomField4 = "CustomField4";
        private const string keyCustomField5 = "CustomField5";
        private const string keyCustomField6 = "CustomField6";
        private const string keyAPIProxyAddress = "APIProxyAddress";
        private const string keyCydaRiaAPIPath = "CydaRiaAPIPath";
        private const string keyCydaRiaPortChan1 = "CydaRiaPortChan1";
        private const string keyCydaRiaPortChan2 = "CydaRiaPortChan2";
        private const string keyCydaRiaPortChan3 = "CydaRiaPortChan3";
        /// <summary>
        /// The property named MultiplicatorCydaRiaRec reads and writes the row keyed
        /// "CydaRiaPortChan4".
        /// </summary>
        private const string keyMultiplicatorCydaRiaRec = "CydaRiaPortChan4";
        /// <summary>
        /// The three APIProxy ponderation defaults are 50, 35 and 15, which add up to 100; no code
        /// in this class checks that stored values keep that sum.
        /// </summary>
        private const string keyAPIProxyCpuPonderation = "APIProxyCpuPonderation";
        private const string keyAPIProxyMemoryPonderation = "APIProxyMemoryPonderation";
        private const string keyAPIProxyOperationPonderation = "APIProxyOperationPonderation";
        private const string keyManagingDuplicateCheckerTimerUpdateLiveBit = "ManagingDuplicateCheckerTimerUpdateLiveBit";
        private const string keyManagingDuplicateCheckerTimerCheckManagingDuplicate = "ManagingDuplicateCheckerTimerCheckManagingDuplicate";
        private const string keyManagingDuplicateCheckerTimeoutForOldFiles = "ManagingDuplicateCheckerTimeoutForOldFiles";


        /// <summary>
        /// Multiplicator keys hold byte values, so a database value for one of them must fit in 0
        /// to 255 when converted.
        /// </summary>
        private const string keyMultiplicatorConfig = "MultiplicatorConfig";
        private const string keyMultiplicatorCleaning = "MultiplicatorCleaning";
        private const string keyMultiplicatorRec = "MultiplicatorRec";
        private const string keyMultiplicatorPlay = "MultiplicatorPlay";
        private const string keyMultiplicatorVtr = "MultiplicatorVtr";
        private const string keyMultiplicatorCapacity = "MultiplicatorCapacity";
        private const string keyMultiplicatorTimeLine = "MultiplicatorTimeLine";
        private const string keyMultiplicatorTcIn = "MultiplicatorTcIn";
        private const string keyMultiplicatorInfoDB = "MultiplicatorInfoDB";
        /// <summary>
        /// The keys ending in Synchro, together with keyMultiplicatorCleaning, have defaults
        /// registered in the constructor but no property here, and LoadDbParameters skips their
        /// database rows, so only the constructor defaults are held for them.
        /// </summary>
        private const string keyMultiplicatorConfigSynchro = "MultiplicatorConfigSynchro";
        private const string keyMultiplicatorCleaningSynchro = "MultiplicatorCleaningSynchro";
        private const string keyMultiplicatorRecSynchro = "MultiplicatorRecSynchro";
        private const string keyMultiplicatorPlaySynchro = "MultiplicatorPlaySynchro";
        private const string keyMultiplicatorCapacitySynchro = "MultiplicatorCapacitySynchro";
        private const string keyMultiplicatorTimeLineSynchro = "MultiplicatorTimeLineSynchro";
        private const string keyMultiplicatorTcInSynchro = "MultiplicatorTcInSynchro";
        private const string keyMultiplicatorInfoDBSynchro = "MultiplicatorInfoDBSynchro";
        private const string keyMultiplicatorCdm2ServerStatus = "MultiplicatorCdm2ServerStatus";
        private const string keyMultiplicatorCdm2EncoderStatus = "MultiplicatorCdm2EncoderStatus";
        private const string keyMultiplicatorXStream = "MultiplicatorXStream";
        private const string keyMultiplicatorGpiIn = "MultiplicatorGpiIn";
        private const string keyMultiplicatorGpiOut = "MultiplicatorGpiOut";
        /// <summary>
        /// Monitoring multiplicator for the IpDirectorZalneVels entry; its default is 4 and it is
        /// stored as a byte like the other Multiplicator keys.
        /// </summary>
        private const string keyMultiplicatorIpDirectorZalneVels = "MultiplicatorIpDirectorZalneVels";
        private const string keyMultiplicatorMulticamInformation = "MultiplicatorMulticamInformation";
        /// <summary>
        /// Note the spelling "Chose": this key is stored and exposed by SystemChoseMultiplicator,
        /// while the differently spelled keySystemChooseMultiplicator is one of the rows that
        /// LoadDbParameters logs and ignores.
        /// </summary>
        private const string keySystemChoseMultiplicator = "SystemChoseMultiplicator";
        private const string keyActivateIngestJobTimeout = "ActivateIngestJobTimeout";
        /// <summary>
        /// Public, unlike most keys, so other code can refer to the key text; the
        /// AutoResyncInGangMode property itself uses the m_AutoResyncInGangMode field and not this
        /// list entry.
        /// </summary>
        public const string keyAutoResyncInGangMode = "AutoResyncInGangMode";
        private const string keyABRollRecueMode = "ABRollRecueMode";
        /// <summary>
        /// The Net_ keys below are recognised by LoadDbParameters only so that their rows are
        /// logged as valid and not stored; none of them has a default or a property in this class.
        /// </summary>
        private const string keyNet_RemoteInstallerMulticastAddress = "Net_RemoteInstallerMulticastAddress";
        private const string keyNet_RoutageMulticastAddress = "Net_RoutageMulticastAddress";
        private const string keyNet_IpdCommPort = "Net_IpdCommPort";
        /// <summary>
        /// The key text is what is matched against the database, so the row must use this exact
        /// spelling rather than the one in the constant name.
        /// </summary>
        private const string keyNet_IpDirectorCloseAppPort = "Net_IpDirctorCloseAppPort";
        private const string keyNet_IpSchedulerRemotePort = "Net_IpSchedulerRemotePort";
        private const string keyNet_RemoteInstallerClientPort = "Net_RemoteInstallerClientPort";
        private const string keyNet_RemoteInstallerServerPort = "Net_RemoteInstallerServerPort";
        private const string keyNet_RoutagePort = "Net_RoutagePort";
        private const string keyNet_RoutageRemotePort = "Net_RoutageRemotePort";
        private const string keyNet_RoutageUdpServerPort = "Net_RoutageUdpServerPort";
        private const string keyNet_SynchroDBRemotePort = "Net_SynchroDBRemotePort";
        private const string keyNet_VtrEngineRemotePort = "Net_VtrEngineRemotePort";
        /// <summary>
        /// AutomaticExportLog is in the skip list of LoadDbParameters, so its property keeps the
        /// constructor default of false even when a database row exists for it.
        /// </summary>
        private const string keyAutomaticExportLog = "AutomaticExportLog";
        private const string keyAutoNotifyInfoPlayRec = "AutoNotifyInfoPlayRec";
        private const string keyDefaultPageForClipRestore = "DefaultPageForClipRestore";
        private const string keyLoResAutoGenMode = "LoResAutoGenMode";
        private const string keyLoResAutoGenPath = "LoResAutoGenPath";
        private const string keyLoResAutoGenProfile = "LoResAutoGenProfile";
        private const string keyLoResDefaultPath = "LoResDefaultPath";
        private const string keyLoResDefaultProfile = "LoResDefaultProfile";
        /// <summary>
        /// This key and the LoRes, Synchro and NearLine keys around it appear only in the skip list
        /// of LoadDbParameters, where their rows are logged but not kept in memory.
        /// </summary>
        private const string keyNearLineChanged = "NearLineChanged";
        private const string keyNet_RemoteInstallerInstallMultiCastAdr = "Net_RemoteInstallerInstallMultiCastAdr";
        private const string keySynchroMaximumNonSDTI = "SynchroMaximumNonSDTI";
        private const string keySynchroMaximumSDTI = "SynchroMaximumSDTI";
        private const string keySynchroOptimumNonSDTI = "SynchroOptimumNonSDTI";
        private const string keyXMLFileHistoryFolder = "XMLFileHistoryFolder";
        private const string keyPingTimeout = "PingTimeout";
        private const string keyNumberOfPingBeforeFailure = "NbOfPingBeforeFailure";
        /// <summary>
        /// The DB_GUID row is created by LoadDbParameters with a fresh Guid written in "N" format
        /// when it is missing, and is read back into memory during the same load.
        /// </summary>
        private const string keyDB_GUID = "DB_GUID";
        private const string keyDefaultStreamID = "DefaultStreamID";
        private const string keyDefaultStreamType = "DefaultStreamType";
        /// <summary>
        /// The key text ends in "o" and differs from keyMultiplicatorCapacity, so the two match
        /// different database rows; this one is only logged and skipped on load.
        /// </summary>
        private const string keyMultiplicatorCapacityo = "MultiplicatorCapacityo";
        private const string keyNet_DriveDetectorPort = "Net_DriveDetectorPort";
        private const string keyNet_IPWSServicePort = "Net_IPWSServicePort";
        private const string keyNet_IPWSServicePortClient = "Net_IPWSServicePortClient";
        private const string keyNet_MonitoringServerPortEnd = "Net_MonitoringServerPortEnd";
        private const string keyNet_MonitoringServerPortStart = "Net_MonitoringServerPortStart";
        private const string keyNet_RemoteInstallerClientInstallPort = "Net_RemoteInstallerClientInstallPort";
        private const string keyNet_RemoteInstallerServerPortEnd = "Net_RemoteInstallerServerPortEnd";
        private const string keyNet_RemoteInstallerServerPortStart = "Net_RemoteInstallerServerPortStart";
        private const string keyNextClipFillAndKeyID = "NextClipFillAndKeyID";
        private const string keyNextPLMSListFillKeyID = "NextPLMSListFillKeyID";
        private const string keyNextPLMSListID = "NextPLMSListID";
        private const string keyRestartIPScheduler = "RestartIPScheduler";
        /// <summary>
        /// Spelled "Choose"; this row is logged and ignored during load, unlike
        /// keySystemChoseMultiplicator, which is stored.
        /// </summary>
        private const string keySystemChooseMultiplicator = "SystemChooseMultiplicator";
        private const string keyXMLUnitHistoryFileFolder = "XMLUnitHistoryFileFolder";
        private const string keyNet_SoftwarePlayerPort = "Net_SoftwarePlayerPort";
        private const string keyBin_MaxBinRules = "Bin_MaxBinRules";
        private const string keyTempo_BinRules = "Tempo_BinRules";
        private const string keyTempo_RefreshDB = "Tempo_RefreshDB";
        private const string keyRoll_IRQDelay = "Roll_IRQDelay";
        private const string keyDefaultMachineSerialNum = "DefaultMachineSerialNum";
        /// <summary>
        /// The constant name ends in Type but the key text does not, so the database row must be
        /// named "AssociationClipElem".
        /// </summary>
        private const string keyAssociationClipElemType = "AssociationClipElem";
        private const string keyTimeStampCommandOffsetInField = "TimeStampCommandOffsetInField";
        private const string keyExcludeGrowingFilesFromTransfers = "ExcludeGrowingFilesFromTransfers";
        /// <summary>
        /// PostProcessDelayInSecond is an int parameter with a default of 5.
        /// </summary>
        private const string keyPostProcessDelayInSecond = "PostProcessDelayInSecond";
        private const string keyExportLogsWithEDL = "ExportLogsWithEDL";
        /// <summary>
        /// The four preload keys are ints defaulting to 15, 20, 5 and 10; the summaries call them
        /// times but this class attaches no unit to them.
        /// </summary>
        private const string keyTimeForPreloadGrowingFileOnSP = "TimeForPreloadGrowingFileOnSP";
        private const string keyTimeForPreloadGrowingClipOnSP = "TimeForPreloadGrowingClipOnSP";
        private const string keyTimeForPreloadLocalGrowingClipOnPGM = "TimeForPreloadLocalGrowingClipOnPGM";
        private const string keyTimeForPreloadDistantGrowingClipOnPGM = "TimeForPreloadDistantGrowingClipOnPGM";
        private const string keyActivateIpEditChecksum = "ActivateIpEditChecksum";

        /// <summary>
        /// Timeline speed nudging defaults are 300 for the increment, 30 for the decrement and 250
        /// for the duration.
        /// </summary>
        private const string keyTimelineSpeedNudgingSpeedInc = "TimelineSpeedNudgingSpeedInc";
        private const string keyTimelineSpeedNudgingSpeedDec = "TimelineSpeedNudgingSpeedDec";
        private const string keyTimelineSpeedNudgingDuration = "TimelineSpeedNudgingDuration";

        /// <summary>
        /// The jog key texts themselves start with "key", unlike most other keys, so database rows
        /// must carry that prefix to be matched.
        /// </summary>
        private const string keyBellaJogRight1 = "keyBellaJogRight1";
        private const string keyBellaJogRight2 = "keyBellaJogRight2";
        private const string keyBellaJogRight3 = "keyBellaJogRight3";
        private const string keyBellaJogRight4 = "keyBellaJogRight4";
        private const string keyBellaJogRight5 = "keyBellaJogRight5";
        private const string keyBellaJogRight6 = "keyBellaJogRight6";
        private const string keyBellaJogRight7 = "keyBellaJogRight7";

        /// <summary>
        /// Left jog defaults mirror the right ones with negative signs, from -100 down to -1000.
        /// </summary>
        private const string keyBellaJogLeft1 = "keyBellaJogLeft1";
        private const string keyBellaJogLeft2 = "keyBellaJogLeft2";
        private const string keyBellaJogLeft3 = "keyBellaJogLeft3";
        private const string keyBellaJogLeft4 = "keyBellaJogLeft4";
        private const string keyBellaJogLeft5 = "keyBellaJogLeft5";
        private const string keyBellaJogLeft6 = "keyBellaJogLeft6";
        private const string keyBellaJogLeft7 = "keyBellaJogLeft7";

        /// <summary>
        /// These key constants are public, so code outside this class can use the same key text,
        /// for example when calling SaveParameter.
        /// </summary>
        public const string keyMaxNLToManaged = "MaxNLToManaged";
        public const string keyAPI_PlaylistRetryNumber = "API_PlaylistRetryNumber";
        public const string keyAPI_PlaylistRetryTime = "API_PlaylistRetryTime";

        /// <summary>
        /// The key text keeps the "key" prefix; defaults are 150 for the minimum and 1000 for the
        /// maximum, and nothing here checks that the minimum stays below the maximum.
        /// </summary>
        public const string keyLouthIdPoolMin = "keyLouthIdPoolMin";
        public const string keyLouthIdPoolMax = "keyLouthIdPoolMax";
        #endregion

        #region Private members
        /// <summary>
        /// Backing object for the ParametersLoaded event; RaiseEvent is called once a load attempt
        /// ends without an exception, with this instance and the text "Loaded".
        /// </summary>
        private readonly IPEvent<IDAParameterManagement, string>
            eParametersLoaded = new IPEvent<IDAParameterManagement, string>(true);
        /// <summary>
        /// Set to true by LoadDbParameters and never cleared in this class, so once a load has
        /// succeeded, later reconnections do not reload the parameters.
        /// </summary>
        private bool m_ParametersLoaded;
        /// <summary>
        /// Stand-alone field read and written by AutoResyncInGangMode; it is not synchronised with
        /// the list entry registered under keyAutoResyncInGangMode.
        /// </summary>
        private bool m_AutoResyncInGangMode = true;
        /// <summary>
        /// Log category passed to every log call and to the factories that create the remote
        /// database object and storage priorities.
        /// </summary>
        private string m_LogType = "IPDBParameter";
        private readonly object m_LockObject = new object();
        /// <summary>
        /// Typed store for every parameter value; the constructor fills it with defaults and
        /// LoadDbParameters overwrites entries through SetValueFromDB.
        /// </summary>
        private readonly ParameterManagementList m_ParamList = new ParameterManagementList();
        /// <summary>
        /// Remote database access object created in the constructor; Dispose destroys it and sets
        /// it to null, after which SaveParameter returns NOT_OK.
        /// </summary>
        private IInfraRemoteDb m_IIPRemoteDb;

        #endregion

        #region Events
        /// <summary>
        /// Raised when parameters are loaded
        /// </summary>
        public event IPEvent<IDAParameterManagement, string>.IPEventEventHandler ParametersLoaded
        {
            // Subscription is forwarded to the eEvent member of eParametersLoaded, so handlers
            // added after a load has already finished are not told about that earlier load.
            add { this.eParametersLoaded.eEvent += value; }
            remove { this.eParametersLoaded.eEvent -= value; }
        }
        #endregion

        #region Public methods & properties
        /// <summary>
        /// Specify if the parameters are loaded
        /// </summary>
        public bool IsParametersLoaded
        {
            // Mirrors m_ParametersLoaded: false until LoadDbParameters has finished a pass while
            // connected, then true for the rest of the object's life.
            get { return m_ParametersLoaded; }
        }

        #region Priority

        /// <summary>
        /// Keyed by action type, each list holding the storage order for that action; it stays null
        /// until a connected load runs, and LoadPriority or LoadDefaultPriority replaces the whole
        /// dictionary.
        /// </summary>
        public Dictionary<CIPRemoteConstants.EdlActionType, List<IDAStoragePriority>> PriorityDictionnary  { get; set; }
        #endregion Priority

        #region Auto
        /// <summary>
        /// Auto archive protect media
        /// </summary>
        public bool AutoArchiveProtectMedia
        {
            // Like the other list-backed properties, the getter returns the value held in
            // m_ParamList, which is the constructor default (true here) until a database row
            // overrides it.
            get { return m_ParamList.GetValue<bool>(keyAutoArchiveProtectMedia); }
            set { m_ParamList.SetValue(keyAutoArchiveProtectMedia, value); }
        }
        /// <summary>
        /// Auto associated clip at the startup
        /// </summary>
        public bool AutoAssociatedClipAtStartUp
        {
            get { return m_ParamList.GetValue<bool>(keyAutoAssociatedClipAtStartUp); }
            set { m_ParamList.SetValue(keyAutoAssociatedClipAtStartUp, value); }
        }
        /// <summary>
        /// Auto clip to log
        /// </summary>
        public bool AutoClipToLog
        {
            get { return m_ParamList.GetValue<bool>(keyAutoClipToLog); }
            set { m_ParamList.SetValue(keyAutoClipToLog, value); }
        }
        /// <summary>
        /// Auto create a user
        /// </summary>
        public bool AutoCreateUser
        {
            get { return m_ParamList.GetValue<bool>(keyAutoCreateUser); }
            // Written with an explicit type argument unlike its neighbours; both forms store a
            // bool under the key.
            set { m_ParamList.SetValue<bool>(keyAutoCreateUser, value); }
        }
        /// <summary>
        /// Auto disconnect
        /// </summary>
        public bool AutoDisconnect
        {
            get { return m_ParamList.GetValue<bool>(keyAutoDisconnect); }
            set { m_ParamList.SetValue(keyAutoDisconnect, value); }
        }
        /// <summary>
        /// Auto keyword to clip
        /// </summary>
        public bool AutoKeywordsToClip
        {
            get { return m_ParamList.GetValue<bool>(keyAutoKeywordsToClip); }
            set { m_ParamList.SetValue(keyAutoKeywordsToClip, value); }
        }
        /// <summary>
        /// Auto level to clip
        /// </summary>
        public bool AutoLevelToClip
        {
            get { return m_ParamList.GetValue<bool>(keyAutoLevelToClip); }
            set { m_ParamList.SetValue(keyAutoLevelToClip, value); }
        }
        /// <summary>
        /// Auto refresh filter page
        /// </summary>
        public bool AutoRefreshFilter
        {
            get { return m_ParamList.GetValue<bool>(keyAutoRefreshFilter); }
            set { m_ParamList.SetValue(keyAutoRefreshFilter, value); }
        }
        /// <summary>
        /// Auto refresh tree
        /// </summary>
        public bool AutoRefreshTree
        {
            get { return m_ParamList.GetValue<bool>(keyAutoRefreshTree); }
            set { m_ParamList.SetValue(keyAutoRefreshTree, value); }
        }
        /// <summary>
        /// Hi Lo 
        /// </summary>
        public bool HiLoMode
        {
            get { return m_ParamList.GetValue<bool>(keyHiLoMode); }
            set { m_ParamList.SetValue(keyHiLoMode, value); }
        }
        /// <summary>
        /// Keyword 64
        /// </summary>
        public bool Keyword64
        {
            get { return m_ParamList.GetValue<bool>(keyKeyword64); }
            // Backed by the key text "kw64", so the database row for this setting must use that
            // name.
            set { m_ParamList.SetValue(keyKeyword64, value); }
        }
        /// <summary>
        /// Notify association
        /// </summary>
        public bool NotifyAssociation
        {
            get { return m_ParamList.GetValue<bool>(keyNotifyAssociation); }
            set { m_ParamList.SetValue(keyNotifyAssociation, value); }
        }
        /// <summary>
        /// Use default value for transfert
        /// </summary>
        public bool UseDefault
        {
            get { return m_ParamList.GetValue<bool>(keyUseDefault); }
            set { m_ParamList.SetValue(keyUseDefault, value); }
        }
        /// <summary>
        /// Use text search bin rules for sort
        /// </summary>
        public bool UseTextSearchBinRules
        {
            get { return m_ParamList.GetValue<bool>(keyUseTextSearchBR); }
            set { m_ParamList.SetValue(keyUseTextSearchBR, value); }
        }
        /// <summary>
        /// Activate playlist live bit
        /// </summary>
        public bool ActivatePlaylistLiveBit
        {
            get { return m_ParamList.GetValue<bool>(keyActivatePlaylistLiveBit); }
            set { m_ParamList.SetValue(keyActivatePlaylistLiveBit, value); }
        }
        #endregion

        #region Choice
        /// <summary>
        /// Exclude growing files from transfers
        /// </summary>
        public bool ExcludeGrowingFilesFromTransfers
        {
            get { return m_ParamList.GetValue<bool>(keyExcludeGrowingFilesFromTransfers); }
            set { m_ParamList.SetValue(keyExcludeGrowingFilesFromTransfers, value); }
        }
        /// <summary>
        /// Activate ingest job timeout
        /// </summary>
        public bool ActivateIngestJobTimeout
        {
            get { return m_ParamList.GetValue<bool>(keyActivateIngestJobTimeout); }
            set { m_ParamList.SetValue(keyActivateIngestJobTimeout, value); }
        }

        public bool AutoResyncInGangMode
        {
            // Only the field is read and written here; a database row named AutoResyncInGangMode
            // updates the list entry through SetValueFromDB but does not change what this property
            // returns.
            get { return m_AutoResyncInGangMode; }
            set { m_AutoResyncInGangMode = value; }
        }

        /// <summary>
        /// Save XML file in the case OFFFLINE
        /// </summary>
        public bool SaveHistory
        {
            get { return m_ParamList.GetValue<bool>(keySaveHistory); }
            set { m_ParamList.SetValue<bool>(keySaveHistory, value); }
        }

        /// <summary>
        /// Service chose multiplicator
        /// </summary>
        public bool SystemChoseMultiplicator
        {
            get { return m_ParamList.GetValue<bool>(keySystemChoseMultiplicator); }
            set { m_ParamList.SetValue<bool>(keySystemChoseMultiplicator, value); }
        }
        /// <summary>
        /// Export logs with EDLs
        /// </summary>
        public bool ExportLogsWithEDL
        {
            get { return m_ParamList.GetValue<bool>(keyExportLogsWithEDL); }
            set { m_ParamList.SetValue(keyExportLogsWithEDL, value); }
        }

        public bool ActivateIpEditChecksum
        {
            get { return m_ParamList.GetValue<bool>(keyActivateIpEditChecksum); }
            set { m_ParamList.SetValue(keyActivateIpEditChecksum, value); }
        }

        /// <summary>
        /// Activate automatic log export when transfer fail
        /// </summary>
        public bool AutomaticExportLog
        {
            get { return m_ParamList.GetValue<bool>(keyAutomaticExportLog); }
            set { m_ParamList.SetValue(keyAutomaticExportLog, value); }
        }
        /// <summary>
        /// Notify info play rec
        /// </summary>
        public bool AutoNotifyInfoPlayRec
        {
            // The getter returns false whatever value is stored, while the setter still writes the
            // list entry under keyAutoNotifyInfoPlayRec.
            get { return false; }
            set { m_ParamList.SetValue<bool>(keyAutoNotifyInfoPlayRec, value); }
        }
        public bool ABRollRecueMode
        {
            // Defaults to false; the name keeps the spelling "Recue", which is also the key text
            // matched against the database.
            get { return m_ParamList.GetValue<bool>(keyABRollRecueMode); }
            set { m_ParamList.SetValue(keyABRollRecueMode, value); }
        }
        /// <summary>
        /// Db GUID
        /// </summary>
        public Guid DbGuid
        {
            // Holds a Guid rather than text; the database row is written in "N" format, and
            // turning that text into a Guid is left to SetValueFromDB during load.
            get { return m_ParamList.GetValue<Guid>(keyDB_GUID); }
            set { m_ParamList.SetValue(keyDB_GUID, value); }
        }
        #endregion
        #region Preload
        /// <summary>
        /// Time for preload growing file on SP
        /// </summary>
        public int TimeForPreloadGrowingFileOnSP
        {
            // Defaults of the four preload values are 15, 20, 5 and 10 respectively, in the order
            // declared.
            get { return m_ParamList.GetValue<int>(keyTimeForPreloadGrowingFileOnSP); }
            set { m_ParamList.SetValue(keyTimeForPreloadGrowingFileOnSP, value); }
        }
        /// <summary>
        /// Time for preload growing Clip on SP
        /// </summary>
        public int TimeForPreloadGrowingClipOnSP
        {
            get { return m_ParamList.GetValue<int>(keyTimeForPreloadGrowingClipOnSP); }
            set { m_ParamList.SetValue(keyTimeForPreloadGrowingClipOnSP, value); }
        }
        /// <summary>
        /// Time for preload local growing Clip on PGM
        /// </summary>
        public int TimeForPreloadLocalGrowingClipOnPGM
        {
            get { return m_ParamList.GetValue<int>(keyTimeForPreloadLocalGrowingClipOnPGM); }
            set { m_ParamList.SetValue(keyTimeForPreloadLocalGrowingClipOnPGM, value); }
        }
        /// <summary>
        /// Time for preload distant growing Clip on PGM
        /// </summary>
        public int TimeForPreloadDistantGrowingClipOnPGM
        {
            get { return m_ParamList.GetValue<int>(keyTimeForPreloadDistantGrowingClipOnPGM); }
            set { m_ParamList.SetValue(keyTimeForPreloadDistantGrowingClipOnPGM, value); }
        }
        #endregion
        #region Integer
        /// <summary>
        /// Auto complete retention days interval
        /// </summary>
        public int AutoCompleteRetentionDaysInterval
        {
            // Default 7, read from the list each time, so a database load changes what later
            // callers see without any notification beyond ParametersLoaded.
            get { return m_ParamList.GetValue<int>(keyAutoCompleteRetentionDaysInterval); }
            set { m_ParamList.SetValue(keyAutoCompleteRetentionDaysInterval, value); }
        }
        /// <summary>
        /// Auto complete regular clean retention and refresh popularity hours interval
        /// </summary>
        public int AutoCompleteCleanAndRefreshPopularityHoursInterval
        {
            get { return m_ParamList.GetValue<int>(keyAutoCompleteCleanAndRefreshPopularityHoursInterval); }
            set
            {
                // The setter only updates the in-memory list; in this class SaveParameter is the
                // method that writes a value through to the database.
                m_ParamList.SetValue(keyAutoCompleteCleanAndRefreshPopularityHoursInterval, value);
            }
        }
        /// <summary>
        /// Auto complete regular clean retention and refresh popularity minutes interval
        /// </summary>
        public int AutoCompleteCleanAndRefreshPopularityMinutesInterval
        {
            get { return m_ParamList.GetValue<int>(keyAutoCompleteCleanAndRefreshPopularityMinutesInterval); }
            set
            {
                m_ParamList.SetValue(keyAutoCompleteCleanAndRefreshPopularityMinutesInterval, value);
            }
        }
        /// <summary>
        /// Auto complete regular clean retention and refresh popularity fail minutes interval
        /// </summary>
        public int AutoCompleteCleanAndRefreshPopularityFailMinutesInterval
        {
            get { return m_ParamList.GetValue<int>(keyAutoCompleteCleanAndRefreshPopularityFailMinutesInterval); }
            set
            {
                m_ParamList.SetValue(keyAutoCompleteCleanAndRefreshPopularityFailMinutesInterval, value);
            }
        }
        /// <summary>
        /// Auto complete Add new search seconds interval
        /// </summary>
        public int AutoCompleteAddNewSearchSecondsInterval
        {
            get { return m_ParamList.GetValue<int>(keyAutoCompleteAddNewSearchSecondsInterval); }
            set
            {
                m_ParamList.SetValue(keyAutoCompleteAddNewSearchSecondsInterval, value);
            }
        }
        /// <summary>
        /// Time stamp command offset in field
        /// </summary>
        public int TimeStampCommandOffsetInField
        {
            // Default 8, registered in the constructor under the Integer group.
            get { return m_ParamList.GetValue<int>(keyTimeStampCommandOffsetInField); }
            set { m_ParamList.SetValue(keyTimeStampCommandOffsetInField, value); }
        }
        /// <summary>
        /// Default machine serial number
        /// </summary>
        public int DefaultMachineSerialNum
        {
            // Default 1410, stored as an int like the other serial and counter values.
            get { return m_ParamList.GetValue<int>(keyDefaultMachineSerialNum); }
            set { m_ParamList.SetValue(keyDefaultMachineSerialNum, value); }
        }
        /// <summary>
        /// Delay in seconds before auto disconnect
        /// </summary>
        public int AutoDisconnectTime
        {
            // Default 180; the summary gives the unit as seconds.
            get { return m_ParamList.GetValue<int>(keyAutoDisconnectTime); }
            set { m_ParamList.SetValue(keyAutoDisconnectTime, value); }
        }
        /// <summary>
        /// Max clips in the clip history
        /// </summary>
        public int MaxClipHistory
        {
            get { return m_ParamList.GetValue<int>(keyMaxClipHistory); }
            set { m_ParamList.SetValue(keyMaxClipHistory, value); }
        }
        /// <summary>
        /// Max number of transfers in the technical monitoring
        /// </summary>
        public int MaxNumberItems
        {
            get { return m_ParamList.GetValue<int>(keyMaxNumberItems); }
            set { m_ParamList.SetValue(keyMaxNumberItems, value); }
        }
        /// <summary>
        /// Number of clientIP devices in the IP director system
        /// </summary>
        public int NbClientIP
        {
            // NbClientIP and NbXT both default to 0 until a database row supplies a count.
            get { return m_ParamList.GetValue<int>(keyNbClientIP); }
            set { m_ParamList.SetValue(keyNbClientIP, value); }
        }
        /// <summary>
        /// Number of XT devices in the IP director system
        /// </summary>
        public int NbXT
        {
            get { return m_ParamList.GetValue<int>(keyNbXT); }
            set { m_ParamList.SetValue(keyNbXT, value); }
        }
        /// <summary>
        /// Delay before sending information to the listBox
        /// </summary>
        public int SendToInterval
        {
            get { return m_ParamList.GetValue<int>(keySendToInterval); }
            set { m_ParamList.SetValue(keySendToInterval, value); }
        }
        /// <summary>
        /// time in hour of equipment history
        /// </summary>
        public int HourHistory
        {
            get { return m_ParamList.GetValue<int>(keyHourHistory); }
            set { m_ParamList.SetValue(keyHourHistory, value); }
        }
        /// <summary>
        /// Percent of XT to be managed by the service
        /// </summary>
        public int PercentXTToManaged
        {
            // The three percentage defaults are 20 each; values are plain ints and are not
            // range-checked here, so a stored value above 100 is kept as is.
            get { return m_ParamList.GetValue<int>(keyPercentXTToManaged); }
            set { m_ParamList.SetValue(keyPercentXTToManaged, value); }
        }
        /// <summary>
        /// Percent of CydaRia to be managed by the service
        /// </summary>
        public int PercentCydaRiaToManaged
        {
            get { return m_ParamList.GetValue<int>(keyPercentCydaRiaToManaged); }
            set { m_ParamList.SetValue(keyPercentCydaRiaToManaged, value); }
        }
        /// <summary>
        /// Percent of Directory to be managed by the service
        /// </summary>
        public int PercentDirectoryToManaged
        {
            get { return m_ParamList.GetValue<int>(keyPercentDirectoryToManaged); }
            set { m_ParamList.SetValue(keyPercentDirectoryToManaged, value); }
        }
        /// <summary>
        /// Time period in milliseconds
        /// </summary>
        public int TimePeriod
        {
            // Both TimePeriod and TimePeriodSynchro default to 125; the summaries give
            // milliseconds as the unit.
            get { return m_ParamList.GetValue<int>(keyTimePeriod); }
            set { m_ParamList.SetValue(keyTimePeriod, value); }
        }
        /// <summary>
        /// Time period for synchro in milliseconds
        /// </summary>
        public int TimePeriodSynchro
        {
            get { return m_ParamList.GetValue<int>(keyTimePeriodSynchro); }
            set { m_ParamList.SetValue(keyTimePeriodSynchro, value); }
        }
        /// <summary>
        /// Timeout after that a device is disconnected by the service
        /// </summary>
        public int TimeoutBeforeXMLUnitOffline
        {
            // Default 30; one of the values the summaries describe as used by the service.
            get { return m_ParamList.GetValue<int>(keyTimeoutBeforeXMLUnitOffline); }
            set { m_ParamList.SetValue(keyTimeoutBeforeXMLUnitOffline, value); }
        }
        /// <summary>
        /// Max DB client that can take a request from the service in the same time
        /// </summary>
        public int MaxClientDB
        {
            // MaxClientDB defaults to 4 and MaxLogger to 2.
            get { return m_ParamList.GetValue<int>(keyMaxClientDB); }
            set { m_ParamList.SetValue(keyMaxClientDB, value); }
        }
        /// <summary>
        /// Max logger IP Director to start
        /// </summary>
        public int MaxLogger
        {
            get { return m_ParamList.GetValue<int>(keyMaxLogger); }
            set { m_ParamList.SetValue(keyMaxLogger, value); }
        }
        /// <summary>
        /// Timeout in second before that a external service before to get an error on DB connection
        /// </summary>
        public int ConnectDBTimeOut
        {
            // Default 5; the summary gives seconds as the unit.
            get { return m_ParamList.GetValue<int>(keyConnectDBTimeOut); }
            set { m_ParamList.SetValue(keyConnectDBTimeOut, value); }
        }
        /// <summary>
        /// Ping time out in millisecond
        /// </summary>
        public int PingTimeout
        {
            // PingTimeout defaults to 200 and NumberOfPingBeforeFailure, backed by the key text
            // "NbOfPingBeforeFailure", to 3.
            get { return m_ParamList.GetValue<int>(keyPingTimeout); }
            set { m_ParamList.SetValue(keyPingTimeout, value); }
        }
        /// <summary>
        /// Number of Ping before Failure
        /// </summary>
        public int NumberOfPingBeforeFailure
        {
            get { return m_ParamList.GetValue<int>(keyNumberOfPingBeforeFailure); }
            set { m_ParamList.SetValue(keyNumberOfPingBeforeFailure, value); }
        }
        /// <summary>
        /// Max Bin tab for search
        /// </summary>
        public int Bin_MaxBinRules
        {
            // Bin_MaxBinRules defaults to 20, Tempo_BinRules to 15 and Tempo_RefreshDB to 5.
            get { return m_ParamList.GetValue<int>(keyBin_MaxBinRules); }
            set { m_ParamList.SetValue(keyBin_MaxBinRules, value); }
        }
        /// <summary>
        /// Tempo apply to binsRules for reload after deltaTempo
        /// </summary>
        public int Tempo_BinRules
        {
            get { return m_ParamList.GetValue<int>(keyTempo_BinRules); }
            set { m_ParamList.SetValue(keyTempo_BinRules, value); }
        }
        /// <summary>
        /// Tempo for database refresh
        /// </summary>
        public int Tempo_RefreshDB
        {
            get { return m_ParamList.GetValue<int>(keyTempo_RefreshDB); }
            set { m_ParamList.SetValue(keyTempo_RefreshDB, value); }
        }

        /// <summary>
        /// Cpu APIProxy Ponderation 
        /// </summary>
        public int APIProxyCpuPonderation
        {
            // Default 50 of the 50, 35, 15 ponderation set.
            get { return m_ParamList.GetValue<int>(keyAPIProxyCpuPonderation); }
            set { m_ParamList.SetValue(keyAPIProxyCpuPonderation, value); }
        }
        /// <summary>
        /// Memory APIProxy Ponderation 
        /// </summary>
        public int APIProxyMemoryPonderation
        {
            get { return m_ParamList.GetValue<int>(keyAPIProxyMemoryPonderation); }
            set { m_ParamList.SetValue(keyAPIProxyMemoryPonderation, value); }
        }
        /// <summary>
        /// Operation APIProxy Ponderation 
        /// </summary>
        public int APIProxyOperationPonderation
        {
            get { return m_ParamList.GetValue<int>(keyAPIProxyOperationPonderation); }
            set { m_ParamList.SetValue(keyAPIProxyOperationPonderation, value); }
        }
        /// <summary>
        /// ManagingDuplicateCheckerTimerUpdateLiveBit
        /// </summary>
        public int ManagingDuplicateCheckerTimerUpdateLiveBit
        {
            // The duplicate checker timer defaults are 5, 15 and 15 for the live bit update, the
            // duplicate check and the old file timeout.
            get { return m_ParamList.GetValue<int>(keyManagingDuplicateCheckerTimerUpdateLiveBit); }
            set { m_ParamList.SetValue(keyManagingDuplicateCheckerTimerUpdateLiveBit, value); }
        }
        /// <summary>
        /// ManagingDuplicateCheckerTimerCheckManagingDuplicate
        /// </summary>
        public int ManagingDuplicateCheckerTimerCheckManagingDuplicate
        {
            get { return m_ParamList.GetValue<int>(keyManagingDuplicateCheckerTimerCheckManagingDuplicate); }
            set { m_ParamList.SetValue(keyManagingDuplicateCheckerTimerCheckManagingDuplicate, value); }
        }
        /// <summary>
        /// ManagingDuplicateCheckerTimeoutForOldFiles
        /// </summary>
        public int ManagingDuplicateCheckerTimeoutForOldFiles
        {
            get { return m_ParamList.GetValue<int>(keyManagingDuplicateCheckerTimeoutForOldFiles); }
            set { m_ParamList.SetValue(keyManagingDuplicateCheckerTimeoutForOldFiles, value); }
        }
        /// <summary>
        /// PostProcess Delay In Second
        /// </summary>
        public int PostProcessDelayInSecond
        {
            get { return m_ParamList.GetValue<int>(keyPostProcessDelayInSecond); }
            set { m_ParamList.SetValue(keyPostProcessDelayInSecond, value); }
        }

        public int TimelineSpeedNudgingSpeedInc
        {
            // No summary; backed by keyTimelineSpeedNudgingSpeedInc with a default of 300.
            get { return m_ParamList.GetValue<int>(keyTimelineSpeedNudgingSpeedInc); }
            set { m_ParamList.SetValue(keyTimelineSpeedNudgingSpeedInc, value); }
        }

        public int TimelineSpeedNudgingSpeedDec
        {
            get { return m_ParamList.GetValue<int>(keyTimelineSpeedNudgingSpeedDec); }
            set { m_ParamList.SetValue(keyTimelineSpeedNudgingSpeedDec, value); }
        }

        public int TimelineSpeedNudgingDuration
        {
            get { return m_ParamList.GetValue<int>(keyTimelineSpeedNudgingDuration); }
            set { m_ParamList.SetValue(keyTimelineSpeedNudgingDuration, value); }
        }

        public int BellaJogRight1
        {
            // The seven right jog steps default to 100, 200, 300, 400, 600, 800 and 1000, growing
            // by 100 and then by 200.
            get { return m_ParamList.GetValue<int>(keyBellaJogRight1); }
            set { m_ParamList.SetValue(keyBellaJogRight1, value); }
        }

        public int BellaJogRight2
        {
            get { return m_ParamList.GetValue<int>(keyBellaJogRight2); }
            set { m_ParamList.SetValue(keyBellaJogRight2, value); }
        }

        public int BellaJogRight3
        {
            get { return m_ParamList.GetValue<int>(keyBellaJogRight3); }
            set { m_ParamList.SetValue(keyBellaJogRight3, value); }
        }

        public int BellaJogRight4
        {
            get { return m_ParamList.GetValue<int>(keyBellaJogRight4); }
            set { m_ParamList.SetValue(keyBellaJogRight4, value); }
        }

        public int BellaJogRight5
        {
            get { return m_ParamList.GetValue<int>(keyBellaJogRight5); }
            set { m_ParamList.SetValue(keyBellaJogRight5, value); }
        }

        public int BellaJogRight6
        {
            get { return m_ParamList.GetValue<int>(keyBellaJogRight6); }
            set { m_ParamList.SetValue(keyBellaJogRight6, value); }
        }

        public int BellaJogRight7
        {
            get { return m_ParamList.GetValue<int>(keyBellaJogRight7); }
            set { m_ParamList.SetValue(keyBellaJogRight7, value); }
        }

        public int BellaJogLeft1
        {
            // Left jog steps default to the negatives of the right steps, so BellaJogLeft1 is -100
            // and BellaJogLeft7 is -1000.
            get { return m_ParamList.GetValue<int>(keyBellaJogLeft1); }
            set { m_ParamList.SetValue(keyBellaJogLeft1, value); }
        }

        public int BellaJogLeft2
        {
            get { return m_ParamList.GetValue<int>(keyBellaJogLeft2); }
            set { m_ParamList.SetValue(keyBellaJogLeft2, value); }
        }

        public int BellaJogLeft3
        {
            get { return m_ParamList.GetValue<int>(keyBellaJogLeft3); }
            set { m_ParamList.SetValue(keyBellaJogLeft3, value); }
        }

        public int BellaJogLeft4
        {
            get { return m_ParamList.GetValue<int>(keyBellaJogLeft4); }
            set { m_ParamList.SetValue(keyBellaJogLeft4, value); }
        }

        public int BellaJogLeft5
        {
            get { return m_ParamList.GetValue<int>(keyBellaJogLeft5); }
            set { m_ParamList.SetValue(keyBellaJogLeft5, value); }
        }

        public int BellaJogLeft6
        {
            get { return m_ParamList.GetValue<int>(keyBellaJogLeft6); }
            set { m_ParamList.SetValue(keyBellaJogLeft6, value); }
        }

        public int BellaJogLeft7
        {
            get { return m_ParamList.GetValue<int>(keyBellaJogLeft7); }
            set { m_ParamList.SetValue(keyBellaJogLeft7, value); }
        }

        public int MaxNLToManaged
        {
            // Default 10, backed by the public key constant keyMaxNLToManaged.
            get { return m_ParamList.GetValue<int>(keyMaxNLToManaged); }
            set { m_ParamList.SetValue(keyMaxNLToManaged, value); }
        }

        /// <summary>
        /// Api Playlist retry number
        /// </summary>
        public int API_PlaylistRetryNumber
        {
            get
            {
                // Default 10 retries; the companion API_PlaylistRetryTime defaults to 150.
                return m_ParamList.GetValue<int>(keyAPI_PlaylistRetryNumber);
            }
            set
            {
                m_ParamList.SetValue(keyAPI_PlaylistRetryNumber, value);
            }
        }

        /// <summary>
        /// Api Playlist retry time
        /// </summary>
        public int API_PlaylistRetryTime
        {
            get
            {
                return m_ParamList.GetValue<int>(keyAPI_PlaylistRetryTime);
            }
            set
            {
                m_ParamList.SetValue(keyAPI_PlaylistRetryTime, value);
            }
        }

        /// <summary>
        /// Louth ID pool minimum
        /// </summary>
        public int LouthIDPoolMin
        {
            // Defaults are 150 for the minimum and 1000 for the maximum, each stored and loaded
            // independently.
            get { return m_ParamList.GetValue<int>(keyLouthIdPoolMin); }
            set { m_ParamList.SetValue(keyLouthIdPoolMin, value); }
        }
        /// <summary>
        /// Louth ID pool maximum
        /// </summary>
        public int LouthIDPoolMax
        {
            get { return m_ParamList.GetValue<int>(keyLouthIdPoolMax); }
            set { m_ParamList.SetValue(keyLouthIdPoolMax, value); }
        }
        /// <summary>
        /// Playlist max number of undo
        /// </summary>
        public int PL_MaxNumberOfUndo
        {
            // PL_MaxNumberOfUndo and PL_OfflineTimeOutInMinute both default to 30.
            get { return m_ParamList.GetValue<int>(keyPL_MaxNumberOfUndo); }
            set { m_ParamList.SetValue(keyPL_MaxNumberOfUndo, value); }
        }

        public int PL_OfflineTimeOutInMinute
        {
            get { return m_ParamList.GetValue<int>(keyPL_OfflineTimeOutInMinute); }
            set { m_ParamList.SetValue(keyPL_OfflineTimeOutInMinute, value); }
        }

        /// <summary>
        /// Delay for Roll to start with a designed IRQ serial number
        /// </summary>
        public int Roll_IRQDelay
        {
            // Default 4000, the largest integer default registered in the constructor.
            get { return m_ParamList.GetValue<int>(keyRoll_IRQDelay); }
            set { m_ParamList.SetValue(keyRoll_IRQDelay, value); }
        }
        #endregion
        #region String
        /// <summary>
        /// How to manage char case in keywords
        /// </summary>
        public string CharCaseForKeywords
        {
            // Default text "CASE_SENSITIVE"; the value is a free string and is not checked against
            // a set of allowed words here.
            get { return m_ParamList.GetValue<string>(keyCharCaseForKeywords); }
            set { m_ParamList.SetValue(keyCharCaseForKeywords, value); }
        }
        /// <summary>
        /// Delimiter for CSV file
        /// </summary>
        public string CSVDelimiter
        {
            // Holds the delimiter character itself; LoadDbParameters turns the database words
            // SEMICOLON, COMMA, TAB and SPACE into ";", ",", "\t" and " " before storing it here.
            get { return m_ParamList.GetValue<string>(keyCSVDelimiter); }
            set { m_ParamList.SetValue(keyCSVDelimiter, value); }
        }
        /// <summary>
        /// Login for impersonate
        ///</summary>
        public string ServiceLogin
        {
            get { return m_ParamList.GetValue<string>(keyServiceLogin); }
            set { m_ParamList.SetValue(keyServiceLogin, value); }
        }
        /// <summary>
        /// Password for impersonate
        /// </summary>
        public string ServicePassword
        {
            get { return m_ParamList.GetValue<string>(keyServicePassword); }
            set { m_ParamList.SetValue(keyServicePassword, value); }
        }
        /// <summary>
        /// Path for access to the thumbnails
        /// </summary>
        public string ThumbnailsPath
        {
            // After the Parameter table is read, LoadDbParameters overwrites this with the first
            // non-null Path of the Thumbnail table ordered by GrabType, so that table wins over a
            // ThumbnailsPath row.
            get { return m_ParamList.GetValue<string>(keyThumbnailsPath); }
            set { m_ParamList.SetValue(keyThumbnailsPath, value); }
        }
        /// <summary>
        /// Path for access to shared folder
        /// </summary>
        public string PerformanceCounterPath
        {
            get { return m_ParamList.GetValue<string>(keyPerformanceCounterPath); }
            set { m_ParamList.SetValue(keyPerformanceCounterPath, value); }
        }
        /// <summary>
        /// Path to LiveBit folder
        /// </summary>
        public string PlaylistLiveBitFolder
        {
            // Path string used together with ActivatePlaylistLiveBit, which defaults to false.
            get { return m_ParamList.GetValue<string>(keyPlaylistLiveBitFolder); }
            set { m_ParamList.SetValue(keyPlaylistLiveBitFolder, value); }
        }
        /// <summary>
        /// path for XMLFileHistory folder
        /// </summary>
        public string XMLFileHistoryFolder
        {
            get { return m_ParamList.GetValue<string>(keyXMLFileHistoryFolder); }
            set { m_ParamList.SetValue(keyXMLFileHistoryFolder, value); }
        }
        /// <summary>
        /// Custom Field 1
        /// </summary>
        public string CustomField1
        {
            // The six custom field names are free strings loaded from rows CustomField1 to
            // CustomField6.
            get { return m_ParamList.GetValue<string>(keyCustomField1); }
            set { m_ParamList.SetValue(keyCustomField1, value); }
        }
        /// <summary>
        /// Custom Field 2
        /// </summary>
        public string CustomField2
        {
            get { return m_ParamList.GetValue<string>(keyCustomField2); }
            set { m_ParamList.SetValue(keyCustomField2, value); }
        }
        /// <summary>
        /// Custom Field 3
        /// </summary>
        public string CustomField3
        {
            get { return m_ParamList.GetValue<string>(keyCustomField3); }
            set { m_ParamList.SetValue(keyCustomField3, value); }
        }
        /// <summary>
        /// Custom Field 4
        /// </summary>
        public string CustomField4
        {
            get { return m_ParamList.GetValue<string>(keyCustomField4); }
            set { m_ParamList.SetValue(keyCustomField4, value); }
        }
        /// <summary>
        /// Custom Field 5
        /// </summary>
        public string CustomField5
        {
            get { return m_ParamList.GetValue<string>(keyCustomField5); }
            set { m_ParamList.SetValue(keyCustomField5, value); }
        }
        /// <summary>
        /// Custom Field 6
        /// </summary>
        public string CustomField6
        {
            get { return m_ParamList.GetValue<string>(keyCustomField6); }
            set { m_ParamList.SetValue(keyCustomField6, value); }
        }
        /// <summary>
        /// API Proxy IP Address
        /// </summary>
        public string APIProxyAddress
        {
            // Stored as a string; nothing here parses or validates it as a network address.
            get { return m_ParamList.GetValue<string>(keyAPIProxyAddress); }
            set { m_ParamList.SetValue(keyAPIProxyAddress, value); }
        }
        /// <summary>
        /// CydaRiaSocketAPI PORT1
        /// </summary>
        public string CydaRiaPortChan1
        {
            // Ports are kept as strings, so callers that need a number must parse them; channel 1
            // and 2 default to "1111" and "1112".
            get { return m_ParamList.GetValue<string>(keyCydaRiaPortChan1); }
            set { m_ParamList.SetValue(keyCydaRiaPortChan1, value); }
        }
        /// <summary>
        /// CydaRiaSocketAPI PORT2
        /// </summary>
        public string CydaRiaPortChan2
        {
            get { return m_ParamList.GetValue<string>(keyCydaRiaPortChan2); }
            set { m_ParamList.SetValue(keyCydaRiaPortChan2, value); }
        }
        /// <summary>
        /// CydaRiaSocketAPI PORT3
        /// </summary>
        public string CydaRiaPortChan3
        {
            get { return m_ParamList.GetValue<string>(keyCydaRiaPortChan3); }
            set { m_ParamList.SetValue(keyCydaRiaPortChan3, value); }
        }
        /// <summary>
        /// Keep this for backward compatibility, MultiplicatorCydaRiaRec = CydaRiaPortChan4 = IPAddress of Server associated to CydaRiaAPISocket
        ///</summary>
        public string MultiplicatorCydaRiaRec
        {
            // Shares its database row with the port channels' naming scheme, so updating this
            // property and a row named CydaRiaPortChan4 affect the same value.
            get { return m_ParamList.GetValue<string>(keyMultiplicatorCydaRiaRec); }
            set { m_ParamList.SetValue(keyMultiplicatorCydaRiaRec, value); }
        }
        /// <summary>
        /// CydaRia API path
        /// </summary>
        public string CydaRiaAPIPath
        {
            // A string path loaded from the CydaRiaAPIPath row.
            get { return m_ParamList.GetValue<string>(keyCydaRiaAPIPath); }
            set { m_ParamList.SetValue(keyCydaRiaAPIPath, value); }

        }
        #endregion
        #region Byte
        /// <summary>
        ///  Multiplicator CDM2ServerStatus Monitoring
        /// </summary>
        public byte MultiplicatorCdm2ServerStatus
        {
            // Byte multiplicator defaults include 4 for both CDM2 status values and for XStream,
            // and 8 for GPI in and out.
            get { return m_ParamList.GetValue<byte>(keyMultiplicatorCdm2ServerStatus); }
            set { m_ParamList.SetValue(keyMultiplicatorCdm2ServerStatus, value); }
        }
        /// <summary>
        /// Multiplicator CDM2Encoder Monitoring
        /// </summary>
        public byte MultiplicatorCdm2EncoderStatus
        {
            get { return m_ParamList.GetValue<byte>(keyMultiplicatorCdm2EncoderStatus); }
            set { m_ParamList.SetValue(keyMultiplicatorCdm2EncoderStatus, value); }
        }
        /// <summary>
        ///  Multiplicator XStream Monitoring
        /// </summary>
        public byte MultiplicatorXStream
        {
            get { return m_ParamList.GetValue<byte>(keyMultiplicatorXStream); }
            set { m_ParamList.SetValue(keyMultiplicatorXStream, value); }
        }
        /// <summary>
        /// Multiplicator IpDirectorZalneVels Monitoring
        /// </summary>
        public byte MultiplicatorIpDirectorZalneVels
        {
            get { return m_ParamList.GetValue<byte>(keyMultiplicatorIpDirectorZalneVels); }
            set { m_ParamList.SetValue(keyMultiplicatorIpDirectorZalneVels, value); }
        }
        /// <summary>
        /// Multiplicator GPI IN Monitoring
        /// </summary>
        public byte MultiplicatorGpiIn
        {
            get { return m_ParamList.GetValue<byte>(keyMultiplicatorGpiIn); }
            set { m_ParamList.SetValue(keyMultiplicatorGpiIn, value); }
        }
        /// <summary>
        /// Multiplicator GPI OUT Monitoring
        /// </summary>
        public byte MultiplicatorGpiOut
        {
            get { return m_ParamList.GetValue<byte>(keyMultiplicatorGpiOut); }
            set { m_ParamList.SetValue(keyMultiplicatorGpiOut, value); }
        }


        /// <summary>
        /// MultiplicatorInfoDB
        /// </summary>
        public byte MultiplicatorInfoDB
        {
            // Default 80, the largest of the byte multiplicator defaults.
            get { return m_ParamList.GetValue<byte>(keyMultiplicatorInfoDB); }
            set { m_ParamList.SetValue(keyMultiplicatorInfoDB, value); }
        }
        /// <summary>
        /// MultiplicatorConfig
        /// </summary>
        public byte MultiplicatorConfig
        {
            // Config and Rec default to 4, Play and Vtr to 1.
            get { return m_ParamList.GetValue<byte>(keyMultiplicatorConfig); }
            set { m_ParamList.SetValue(keyMultiplicatorConfig, value); }
        }
        /// <summary>
        /// MultiplicatorRec
        /// </summary>
        public byte MultiplicatorRec
        {
            get { return m_ParamList.GetValue<byte>(keyMultiplicatorRec); }
            set { m_ParamList.SetValue(keyMultiplicatorRec, value); }
        }
        /// <summary>
        /// Multiplicator Play
        /// </summary>
        public byte MultiplicatorPlay
        {
            get { return m_ParamList.GetValue<byte>(keyMultiplicatorPlay); }
            set { m_ParamList.SetValue(keyMultiplicatorPlay, value); }
        }
        /// <summary>
        /// No summary; backed by keyMultiplicatorVtr with a default of 1.
        /// </summary>
        public byte MultiplicatorVtr
        {
            get { return m_ParamList.GetValue<byte>(keyMultiplicatorVtr); }
            set { m_ParamList.SetValue(keyMultiplicatorVtr, value); }
        }
        /// <summary>
        /// MultiplicatorCapacity
        /// </summary>
        public byte MultiplicatorCapacity
        {
            get { return m_ParamList.GetValue<byte>(keyMultiplicatorCapacity); }
            set { m_ParamList.SetValue(keyMultiplicatorCapacity, value); }
        }
        /// <summary>
        /// MultiplicatorTimeLine
        /// </summary>
        public byte MultiplicatorTimeLine
        {
            // TimeLine and TcIn default to 2, and MulticamInformation to 16.
            get { return m_ParamList.GetValue<byte>(keyMultiplicatorTimeLine); }
            set { m_ParamList.SetValue(keyMultiplicatorTimeLine, value); }
        }
        /// <summary>
        /// MultiplicatorTcIn
        /// </summary>
        public byte MultiplicatorTcIn
        {
            get { return m_ParamList.GetValue<byte>(keyMultiplicatorTcIn); }
            set { m_ParamList.SetValue(keyMultiplicatorTcIn, value); }
        }
        /// <summary>
        /// Multiplicator Multicam Information
        /// </summary>
        public byte MultiplicatorMulticamInformation
        {
            get { return m_ParamList.GetValue<byte>(keyMultiplicatorMulticamInformation); }
            set { m_ParamList.SetValue(keyMultiplicatorMulticamInformation, value); }
        }


        public byte AssociationClipElemType
        {
            // Default 0, read from the row whose key text is "AssociationClipElem".
            get { return m_ParamList.GetValue<byte>(keyAssociationClipElemType); }
            set { m_ParamList.SetValue(keyAssociationClipElemType, value); }
        }

        public byte DefaultPageForClipRestore
        {
            // Default 6, stored as a byte like the multiplicators.
            get { return m_ParamList.GetValue<byte>(keyDefaultPageForClipRestore); }
            set { m_ParamList.SetValue(keyDefaultPageForClipRestore, value); }
        }
        #endregion
        #endregion

        #region Initialize
        /// <summary>
        /// Initialize all cache value and parameters management structure
        /// </summary>
        public ParameterManagement()
        {
            // Any exception during setup is logged and swallowed, so the object is still created
            // and may lack a remote database object if the factory call failed.
            try
            {
                #region Bool
                // Defaults are registered before the database is touched, so values read later by
                // LoadDbParameters land on keys that already hold a typed default.
                m_ParamList.Add(keyActivatePlaylistLiveBit, false);
                m_ParamList.Add(keyAutoArchiveProtectMedia, true);
                m_ParamList.Add(keyAutoArchiveProtectMedia, true);
                m_ParamList.Add(keyAutoAssociatedClipAtStartUp, true);
                m_ParamList.Add(keyAutoClipToLog, true);
                m_ParamList.Add(keyAutoCreateUser, true);
                m_ParamList.Add(keyAutoDisconnect, false);
                m_ParamList.Add(keyAutoKeywordsToClip, true);
                m_ParamList.Add(keyAutoLevelToClip, true);
                m_ParamList.Add(keyAutoRefreshFilter, true);
                m_ParamList.Add(keyAutoRefreshTree, true);
                m_ParamList.Add(keyHiLoMode, false);
                m_ParamList.Add(keyKeyword64, false);
                m_ParamList.Add(keyNotifyAssociation, true);
                m_ParamList.Add(keyUseDefault, true);
                m_ParamList.Add(keyUseTextSearchBR, true);
                m_ParamList.Add(keySaveHistory, false);
                m_ParamList.Add(keyExcludeGrowingFilesFromTransfers, false);
                m_ParamList.Add(keySystemChoseMultiplicator, true);
                m_ParamList.Add(keyExportLogsWithEDL, true);
                m_ParamList.Add(keyActivateIpEditChecksum, false);
                m_ParamList.Add(keyAutomaticExportLog, false);
                m_ParamList.Add(keyAutoNotifyInfoPlayRec, false);
                m_ParamList.Add(keyActivateIngestJobTimeout, true);
                m_ParamList.Add(keyAutoResyncInGangMode, true);
                m_ParamList.Add(keyABRollRecueMode, false);
                #endregion

                #region Byte
                // Casting each literal to byte makes the stored default a byte, which is the type
                // the byte properties ask for in GetValue<byte>.
                m_ParamList.Add(keyMultiplicatorConfig, (byte)4);
                m_ParamList.Add(keyMultiplicatorCleaning, (byte)4);
                m_ParamList.Add(keyMultiplicatorRec, (byte)4);
                m_ParamList.Add(keyMultiplicatorPlay, (byte)1);
                m_ParamList.Add(keyMultiplicatorVtr, (byte)1);
                m_ParamList.Add(keyMultiplicatorCapacity, (byte)4);
                m_ParamList.Add(keyMultiplicatorTimeLine, (byte)2);
                m_ParamList.Add(keyMultiplicatorTcIn, (byte)2);
                m_ParamList.Add(keyMultiplicatorInfoDB, (byte)80);
                m_ParamList.Add(keyMultiplicatorConfigSynchro, (byte)4);
                m_ParamList.Add(keyMultiplicatorCleaningSynchro, (byte)4);
                m_ParamList.Add(keyMultiplicatorRecSynchro, (byte)4);
                m_ParamList.Add(keyMultiplicatorPlaySynchro, (byte)1);
                m_ParamList.Add(keyMultiplicatorCapacitySynchro, (byte)4);
                m_ParamList.Add(keyMultiplicatorTimeLineSynchro, (byte)2);
                m_ParamList.Add(keyMultiplicatorTcInSynchro, (byte)2);
                m_ParamList.Add(keyMultiplicatorInfoDBSynchro, (byte)80);
                m_ParamList.Add(keyMultiplicatorCdm2ServerStatus, (byte)4);
                m_ParamList.Add(keyMultiplicatorCdm2EncoderStatus, (byte)4);
                m_ParamList.Add(keyMultiplicatorXStream, (byte)4);
                m_ParamList.Add(keyMultiplicatorGpiIn, (byte)8);
                m_ParamList.Add(keyMultiplicatorGpiOut, (byte)8);
                m_ParamList.Add(keyMultiplicatorIpDirectorZalneVels, (byte)4);
                m_ParamList.Add(keyMultiplicatorMulticamInformation, (byte)16);
                m_ParamList.Add(keyAssociationClipElemType, (byte)0);
                m_ParamList.Add(keyDefaultPageForClipRestore, (byte)6);
                #endregion
                #region Guid
                // DB_GUID starts with a Guid default until the load reads the row that
                // LoadDbParameters guarantees exists.
                m_ParamList.Add(keyDB_GUID, Guid.Empty);
                #endregion
                #region Integer
                // Integer literals are stored as int, matching GetValue<int> in the integer
                // properties.
                m_ParamList.Add(keyTimeForPreloadGrowingFileOnSP, 15);
                m_ParamList.Add(keyTimeForPreloadGrowingClipOnSP, 20);
                m_ParamList.Add(keyTimeForPreloadLocalGrowingClipOnPGM, 5);
                m_ParamList.Add(keyTimeForPreloadDistantGrowingClipOnPGM, 10);
                m_ParamList.Add(keyAutoCompleteRetentionDaysInterval, 7);
                m_ParamList.Add(keyAutoCompleteCleanAndRefreshPopularityHoursInterval, 1);
                m_ParamList.Add(keyAutoCompleteCleanAndRefreshPopularityMinutesInterval, 60);
                m_ParamList.Add(keyAutoCompleteCleanAndRefreshPopularityFailMinutesInterval, 1);
                m_ParamList.Add(keyAutoCompleteAddNewSearchSecondsInterval, 30);
                m_ParamList.Add(keyAutoDisconnectTime, 180);
                m_ParamList.Add(keyMaxClipHistory, 50);
                m_ParamList.Add(keyMaxNumberItems, 1000);
                m_ParamList.Add(keyNbClientIP, 0);
                m_ParamList.Add(keyNbXT, 0);
                m_ParamList.Add(keySendToInterval, 15);

                m_ParamList.Add(keyPercentXTToManaged, 20);
                m_ParamList.Add(keyPercentCydaRiaToManaged, 20);
                m_ParamList.Add(keyPercentDirectoryToManaged, 20);
                m_ParamList.Add(keyTimePeriod, 125);
                m_ParamList.Add(keyTimePeriodSynchro, 125);
                m_ParamList.Add(keyHourHistory, 48);

                m_ParamList.Add(keyAPIProxyCpuPonderation, 50);
                m_ParamList.Add(keyAPIProxyMemoryPonderation, 35);
                m_ParamList.Add(keyAPIProxyOperationPonderation, 15);
                m_ParamList.Add(keyManagingDuplicateCheckerTimerUpdateLiveBit, 5);
                m_ParamList.Add(keyManagingDuplicateCheckerTimerCheckManagingDuplicate, 15);
                m_ParamList.Add(keyManagingDuplicateCheckerTimeoutForOldFiles, 15);

                m_ParamList.Add(keyTimeoutBeforeXMLUnitOffline, 30);
                m_ParamList.Add(keyMaxClientDB, 4);
                m_ParamList.Add(keyMaxLogger, 2);
                m_ParamList.Add(keyConnectDBTimeOut, 5);

                m_ParamList.Add(keyPingTimeout, 200);
                m_ParamList.Add(keyNumberOfPingBeforeFailure, 3);

                m_ParamList.Add(keyBin_MaxBinRules, 20);
                m_ParamList.Add(keyTempo_BinRules, 15);
                m_ParamList.Add(keyTempo_RefreshDB, 5);
                m_ParamList.Add(keyRoll_IRQDelay, 4000);
                m_ParamList.Add(keyDefaultMachineSerialNum, 1410);
                m_ParamList.Add(keyTimeStampCommandOffsetInField, 8);

                m_ParamList.Add(keyPostProcessDelayInSecond, 5);


                m_ParamList.Add(keyTimelineSpeedNudgingSpeedInc, 300);
                m_ParamList.Add(keyTimelineSpeedNudgingSpeedDec, 30);
                m_ParamList.Add(keyTimelineSpeedNudgingDuration, 250);

                m_ParamList.Add(keyBellaJogRight1, 100);
                m_ParamList.Add(keyBellaJogRight2, 200);
                m_ParamList.Add(keyBellaJogRight3, 300);
                m_ParamList.Add(keyBellaJogRight4, 400);
                m_ParamList.Add(keyBellaJogRight5, 600);
                m_ParamList.Add(keyBellaJogRight6, 800);
                m_ParamList.Add(keyBellaJogRight7, 1000);

                m_ParamList.Add(keyBellaJogLeft1, -100);
                m_ParamList.Add(keyBellaJogLeft2, -200);
                m_ParamList.Add(keyBellaJogLeft3, -300);
                m_ParamList.Add(keyBellaJogLeft4, -400);
                m_ParamList.Add(keyBellaJogLeft5, -600);
                m_ParamList.Add(keyBellaJogLeft6, -800);
                m_ParamList.Add(keyBellaJogLeft7, -1000);
                m_ParamList.Add(keyMaxNLToManaged, 10);

                m_ParamList.Add(keyAPI_PlaylistRetryNumber, 10);
                m_ParamList.Add(keyAPI_PlaylistRetryTime, 150);

                m_ParamList.Add(keyLouthIdPoolMin, 150);
                m_ParamList.Add(keyLouthIdPoolMax, 1000);
                m_ParamList.Add(keyPL_MaxNumberOfUndo, 30);
                m_ParamList.Add(keyPL_OfflineTimeOutInMinute, 30);
                #endregion
                #region String
                // String defaults; those given as string.Empty stay empty until a database row
                // supplies text.
                m_ParamList.Add(keyCharCaseForKeywords, "CASE_SENSITIVE");
                m_ParamList.Add(keyCSVDelimiter, ";");
                m_ParamList.Add(keyServiceLogin, "dvb");
                m_ParamList.Add(keyServicePassword, string.Empty);
                m_ParamList.Add(keyThumbnailsPath, "\\\\127.0.0.1\\thumbnails\\");
                m_ParamList.Add(keyPerformanceCounterPath, "\\\\127.0.0.1\\");
                m_ParamList.Add(keyCustomField1, string.Empty);
                m_ParamList.Add(keyCustomField2, string.Empty);
                m_ParamList.Add(keyCustomField3, string.Empty);
                m_ParamList.Add(keyCustomField4, string.Empty);
                m_ParamList.Add(keyCustomField5, string.Empty);
                m_ParamList.Add(keyCustomField6, string.Empty);
                m_ParamList.Add(keyAPIProxyAddress, string.Empty);
                m_ParamList.Add(keyCydaRiaAPIPath, string.Empty);
                m_ParamList.Add(keyCydaRiaPortChan1, "1111");
                m_ParamList.Add(keyCydaRiaPortChan2, "1112");
                m_ParamList.Add(keyCydaRiaPortChan3, string.Empty);
                m_ParamList.Add(keyMultiplicatorCydaRiaRec, string.Empty);
                m_ParamList.Add(keyXMLFileHistoryFolder, string.Empty);
                m_ParamList.Add(keyPlaylistLiveBitFolder, string.Empty);
                #endregion

                #region IInfraRemoteDB
                // The remote database object is created after all defaults, so a status change
                // event raised from here on finds a fully seeded list.
                m_IIPRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ParameterManagement", m_LogType);
                // The handler retries the load whenever the connection comes up, which covers the
                // case where the database is not connected at construction.
                m_IIPRemoteDb.eStatusChanged += m_IIPRemoteDb_eStatusChanged;
                #endregion

                // The flag is still false at this point in a new instance, so the first load is
                // attempted right away; it does nothing if the database is not connected yet.
                if (!m_ParametersLoaded)
                {
                    //Reload Parameters
                    LoadDbParameters(true);
                }
            }
            catch (Exception ex)
            {
                // Failures here only reach the log; callers detect an incomplete setup through
                // IsParametersLoaded staying false.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Database
        /// <summary>
        /// Writes one key/value pair to the database through SetParameter and returns its code; it
        /// does not update m_ParamList, so the matching property keeps its old value until the next
        /// load.
        /// </summary>
        public ReturnCode SaveParameter(string _Key, string _Value)
        {
            // Starts as NOT_OK, which is returned when the key or value is null, the remote object
            // is gone after Dispose, the database is not connected, or SetParameter throws.
            var l_ReturnCode = ReturnCode.NOT_OK;
            try
            {
                if (_Key != null &&
                    _Value != null &&
                    m_IIPRemoteDb != null &&
                    m_IIPRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    l_ReturnCode = m_IIPRemoteDb.SetParameter(_Key, _Value);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return l_ReturnCode;
        }

        /// <summary>
        /// Runs at most one successful load per instance: it locks the remote database object,
        /// loads storage priorities, ensures a DB_GUID row, copies every Parameter row into memory,
        /// then takes the first thumbnail path and raises ParametersLoaded. _withLog controls the
        /// informational log lines.
        /// </summary>
        private void LoadDbParameters(bool _withLog)
        {
            IInfraRemoteDb l_IIPRemoteDb;
            string l_Request = string.Empty;
            string l_Key = string.Empty;
            string l_Value = string.Empty;
            SqlDataReader l_DataReader = null;

            try
            {
                // Once a load has finished, repeated calls, including those from the status
                // handler, return without touching the database.
                if (!m_ParametersLoaded)
                {
                    // we need the sequence to be SUCCESSFUL on all commands
                    lock ((l_IIPRemoteDb = m_IIPRemoteDb))
                    {
                        // When not connected, the method leaves the flag false and returns, and
                        // the next CONNECTED status change tries again.
                        if (m_IIPRemoteDb.Status == InfraEnumStatus.CONNECTED)
                        {
                            //Load Priority
                            if (!LoadPriority())
                                LoadDefaultPriority();


                            // Check if the GUID is constructed
                            l_Request = "SELECT ParameterValue FROM Parameter WHERE ParameterKey = @1";
                            try
                            {
                                object lCnt;
                                // Scalar reads the DB_GUID value; when the row is absent or its
                                // value is DBNull, a new Guid is inserted so the full table read
                                // below picks it up in this same pass.
                                if (m_IIPRemoteDb.Scalar(out lCnt, l_Request, keyDB_GUID) ==
                                    ReturnCode.OK)
                                {
                                    if (lCnt == null || lCnt == DBNull.Value)
                                    {
                                        l_Request = "INSERT INTO Parameter(ParameterKey,ParameterValue) VALUES(@1,@2)";
                                        // The "N" format writes the Guid as 32 hex digits without
                                        // hyphens.
                                        m_IIPRemoteDb.Insert(l_Request, keyDB_GUID, Guid.NewGuid().ToString("N"));
                                    }
                                }
                            }//try
                            catch (Exception ex)
                            {
                                // A failure in the GUID check is logged and loading continues,
                                // since the rest of the parameters do not depend on it.
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                            }
                            #region Load parameters from Database
                            //load parameters

                            //the order by is to ensure the keys for BkClipEdit and BkPLMSEdit keys are always in the correct order (1 bit, 2 bits, 3 bits, 4 bits, 6 bits, 8 bits, 16 bits)
                            //to ensure the MultilMulticast functions used in CIpBkMcEdit class for get and set the correct values when loading other parameters
                            l_Request = "SELECT ParameterKey, ParameterValue FROM Parameter ORDER BY ParameterKey";
                            try
                            {
                                // When Select does not return OK, the row loop is skipped but the
                                // thumbnail step still runs and the load can still be marked
                                // finished.
                                if (m_IIPRemoteDb.Select(out l_DataReader, l_Request) == ReturnCode.OK)
                                {

                                    //for each parameters remaining in the Parameter Table, modify the value in memory
                                    if (_withLog)
                                    {
                                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "--------------------------------------------------------------------");
                                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Started loading the database Parameter Table in CIpDbParameter class");
                                    }

                                    while (l_DataReader.Read())
                                    {
                                        // Each row starts from empty strings, so a NULL key or
                                        // value column becomes "" and a NULL key falls through to
                                        // the default branch.
                                        l_Key = string.Empty;
                                        l_Value = string.Empty;
                                        if (!l_DataReader.IsDBNull(0)) l_Key = l_DataReader.GetString(0).Trim();
                                        if (!l_DataReader.IsDBNull(1)) l_Value = l_DataReader.GetString(1).Trim();
                                        // The try sits inside the loop, so a row that fails to
                                        // convert is logged and the remaining rows are still read.
                                        try
                                        {
                                            switch (l_Key)
                                            {
                                                // keyCSVDelimiter apparently not used, except in some tables previously used
                                                case (keyCSVDelimiter):
                                                    {
                                                        // An empty value leaves the current delimiter
                                                        // unchanged; any non-empty word other than the four
                                                        // listed falls back to ";". For example, a row with
                                                        // value "TAB" stores "\t" and "PIPE" stores ";".
                                                        if (l_Value.Length > 0)
                                                        {
                                                            switch (l_Value)
                                                            {
                                                                case ("SEMICOLON"):
                                                                    {
                                                                        CSVDelimiter = ";";
                                                                        break;
                                                                    }
                                                                case ("COMMA"):
                                                                    {
                                                                        CSVDelimiter = ",";
                                                                        break;
                                                                    }
                                                                case ("TAB"):
                                                                    {
                                                                        CSVDelimiter = "\t";
                                                                        break;
                                                                    }
                                                                case ("SPACE"):
                                                                    {
                                                                        CSVDelimiter = " ";
                                                                        break;
                                                                    }
                                                                default:
                                                                    {
                                                                        CSVDelimiter = ";";
                                                                        break;
                                                                    }
                                                            }
                                                            // The logged value is the character after mapping,
                                                            // so a TAB row logs an actual tab after the equals
                                                            // sign.
                                                            if (_withLog) InfraStaticPublic.Instance.Log.AddLog(m_LogType, l_Key + " = " + CSVDelimiter);
                                                        }
                                                        break;
                                                    }
                                                //enough to control load below, pointless to return as debug
                                                case (keyNextClipMSListID):
                                                // All these case labels share one block that only
                                                // logs the row; none of these values is written into
                                                // m_ParamList.
                                                case (keyNet_IpdCommPort):
                                                case (keyNet_IpDirectorCloseAppPort):
                                                case (keyNet_IpSchedulerRemotePort):
                                                case (keyNet_RemoteInstallerClientPort):
                                                case (keyNet_RemoteInstallerServerPort):
                                                case (keyNet_RoutagePort):
                                                case (keyNet_RoutageRemotePort):
                                                case (keyNet_RoutageUdpServerPort):
                                                case (keyNet_SynchroDBRemotePort):
                                                case (keyNet_VtrEngineRemotePort):
                                                case (keyNet_RemoteInstallerMulticastAddress):
                                                case (keyNet_RoutageMulticastAddress):
                                                //no need, not even used
                                                case (keyMultiplicatorCapacitySynchro):
                                                case (keyMultiplicatorCleaning):
                                                case (keyMultiplicatorCleaningSynchro):
                                                case (keyMultiplicatorConfigSynchro):
                                                case (keyMultiplicatorInfoDBSynchro):
                                                case (keyMultiplicatorPlaySynchro):
                                                case (keyMultiplicatorRecSynchro):
                                                case (keyMultiplicatorTcInSynchro):
                                                case (keyMultiplicatorTimeLineSynchro):
                                                // AutomaticExportLog is listed here, so a database
                                                // value never reaches the property, which keeps its
                                                // default.
                                                case (keyAutomaticExportLog):
                                                case (keyLoResAutoGenMode):
                                                case (keyLoResAutoGenPath):
                                                case (keyLoResAutoGenProfile):
                                                case (keyLoResDefaultPath):
                                                case (keyLoResDefaultProfile):
                                                case (keyNearLineChanged):
                                                case (keyNet_RemoteInstallerInstallMultiCastAdr):
                                                case (keySynchroMaximumNonSDTI):
                                                case (keySynchroMaximumSDTI):
                                                case (keySynchroOptimumNonSDTI):
                                                //not even used anywhere
                                                case (keyDefaultStreamID):
                                                case (keyDefaultStreamType):
                                                case (keyMultiplicatorCapacityo):
                                                case (keyNet_DriveDetectorPort):
                                                case (keyNet_IPWSServicePort):
                                                case (keyNet_IPWSServicePortClient):
                                                case (keyNet_SoftwarePlayerPort):
                                                case (keyNet_MonitoringServerPortEnd):
                                                case (keyNet_MonitoringServerPortStart):
                                                case (keyNet_RemoteInstallerClientInstallPort):
                                                case (keyNet_RemoteInstallerServerPortEnd):
                                                case (keyNet_RemoteInstallerServerPortStart):
                                                case (keyNextClipFillAndKeyID):
                                                case (keyNextPLMSListFillKeyID):
                                                case (keyNextPLMSListID):
                                                case (keyRestartIPScheduler):
                                                case (keySystemChooseMultiplicator):
                                                case (keyXMLUnitHistoryFileFolder):
                                                    {
                                                        //no need to put in memory
                                                        if (_withLog) InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Valid parameter but not loaded in the CIpDbParamManager class: " + l_Key + " = " + l_Value);
                                                        break;
                                                    }
                                                //everything else, need to control there
                                                default:
                                                    {
                                                        // Every other key goes through SetValueFromDB; when
                                                        // it returns false the row is logged as an error
                                                        // with its key and value, and loading continues with
                                                        // the next row.
                                                        if (!m_ParamList.SetValueFromDB(l_Key, l_Value, _withLog))
                                                        {
                                                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Unknown parameter : " + l_Key + " = " + l_Value);
                                                        }
                                                        break;
                                                    }
                                            }//switch
                                        }//try
                                        catch (Exception ex)
                                        {
                                            InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                                        }
                                    }//while
                                    // The reader is closed and set to null here so the finally
                                    // block can tell a normal exit from an exit caused by an
                                    // error.
                                    if (l_DataReader != null) { l_DataReader.Close(); l_DataReader = null; }
                                    if (_withLog)
                                    {
                                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Finished loading the database Parameter Table in CIpDbParameter class");
                                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "---------------------------------------------------------------------");
                                    }
                                }
                                // Rows are ordered by GrabType and the loop stops at the first
                                // non-null Path, so only that one value is kept; if every Path is
                                // NULL, ThumbnailsPath keeps its previous value.
                                if (m_IIPRemoteDb.Select(out l_DataReader, "SELECT Path FROM Thumbnail order by GrabType") ==
                                    ReturnCode.OK)
                                {
                                    while (l_DataReader.Read())
                                    {
                                        if (!l_DataReader.IsDBNull(0))
                                        {
                                            ThumbnailsPath = l_DataReader.GetString(0);
                                            break;
                                        }
                                    }
                                    if (l_DataReader != null) { l_DataReader.Close(); l_DataReader = null; }
                                }

                                // The flag is set whenever this block completes without an
                                // exception, even if either Select returned a non-OK code; an
                                // exception skips it so a later CONNECTED event retries.
                                m_ParametersLoaded = true;
                                // Raised while the lock on the remote database object is still
                                // held, so handlers run inside that lock.
                                eParametersLoaded.RaiseEvent(this, "Loaded");
                            }
                            catch (Exception ex)
                            {
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                            }
                            finally
                            {
                                try
                                {
                                    //closure of datareader
                                    if (l_DataReader != null)
                                    {
                                        //when it comes here, the datareader has not been closed because of an error
                                        InfraStaticPublic.Instance.Log.AddError(m_LogType,
                                            "CIpDbParamManager, LoadDbParameters: A DATA READER WAS NOT CLOSED WHEN LEAVING THE METHOD");
                                        // Only reached when an exception left a reader open; it is
                                        // closed here so the connection is not left with a pending
                                        // reader.
                                        l_DataReader.Close();
                                        l_DataReader = null;
                                    }
                                }//try
                                catch (Exception ex)
                                {
                                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                                }
                            }
                            #endregion
                        }//if connected

                    }//lock
                }
            }
            catch (Exception ex)
            {
                // Covers failures outside the inner try blocks, such as a null remote object when
                // the lock is taken.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Load the Priority for Storage
        /// </summary>
        /// <returns></returns>
        private bool LoadPriority()
        {
            // Becomes true as soon as the first Select succeeds, so an empty StoragePriority table
            // still returns true with an empty dictionary, and the defaults are then not loaded.
            bool lContinue = false;
            string l_Request = string.Empty;
            var l_ListActionType = new List<CIPRemoteConstants.EdlActionType>();
            SqlDataReader l_DataReader = null;
            //Init Dictionnary
            PriorityDictionnary = new Dictionary<CIPRemoteConstants.EdlActionType, List<IDAStoragePriority>>();
            try
            {
                //Get All Action type
                l_Request = "SELECT DISTINCT ActionType FROM StoragePriority";
                // First pass collects the distinct action types, read as bytes and cast to the
                // enum, so each key appears only once and the later Add calls cannot collide.
                if (m_IIPRemoteDb.Select(out l_DataReader, l_Request) == ReturnCode.OK &&
                    l_DataReader != null)
                {
                    lContinue = true;
                    while (l_DataReader.Read())
                    {
                        if (!l_DataReader.IsDBNull(0))
                            l_ListActionType.Add((CIPRemoteConstants.EdlActionType)l_DataReader.GetByte(0));
                    }//while
                    // The first reader must be closed before the per-action Selects reuse the same
                    // variable and connection.
                    l_DataReader.Close();
                    l_DataReader = null;

                    l_Request = "SELECT Priority, StorageType, Mode FROM StoragePriority WHERE ActionType = @1";

                    //Now with a action type get all priority
                    if (l_ListActionType != null && l_ListActionType.Count > 0)
                    {
                        List<IDAStoragePriority> l_ListPriority;
                        IDAStoragePriority l_DaPriority;

                        foreach (CIPRemoteConstants.EdlActionType l_ActionType in l_ListActionType)
                        {
                            // An action type whose Select does not return OK is left out of the
                            // dictionary, while a null reader with an OK code adds an empty list.
                            if (m_IIPRemoteDb.Select(out l_DataReader, l_Request, (byte)l_ActionType) == ReturnCode.OK)
                            {
                                l_ListPriority = new List<IDAStoragePriority>();
                                //Fill
                                if (l_DataReader != null)
                                {
                                    while (l_DataReader.Read())
                                    {
                                        l_DaPriority =
                                            DAFactory.Instance.CreateIDAStoragePriority(m_LogType);
                                        // Priority is read as Int32 and StorageType and Mode as
                                        // bytes, so the column types must match these getters or
                                        // the row throws and the method ends with a partial
                                        // dictionary.
                                        l_DaPriority.Priority.Value = l_DataReader.GetInt32(0);
                                        l_DaPriority.Storage.Value = l_DataReader.GetByte(1);
                                        l_DaPriority.Mode.Value = l_DataReader.GetByte(2);
                                        // Entries are added in the order the query returns them;
                                        // the query has no ORDER BY, and the ActionType field of
                                        // each entry is not set, since the dictionary key already
                                        // carries it.
                                        l_ListPriority.Add(l_DaPriority);
                                    }
                                    l_DataReader.Close();
                                    l_DataReader = null;
                                }
                                //Add priority to List
                                PriorityDictionnary.Add(l_ActionType, l_ListPriority);
                            }
                        }
                    }//if action type
                }//select    

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (l_DataReader != null)
                    {
                        l_DataReader.Close();
                        l_DataReader = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
            // A true result after an exception is possible when the failure happened after the
            // first Select, leaving a partial dictionary that LoadDbParameters will not replace
            // with defaults.
            return lContinue;
        }

        /// <summary>
        /// Builds a fixed priority table used when the database table could not be read, with one
        /// list for each of PLAYBACK, RECORD, EDITING and REPORT.
        /// </summary>
        private void LoadDefaultPriority()
        {
            IDAStoragePriority lPriority = null;
            try
            {
                // A single template object is mutated before each Add and every list receives a
                // Clone of it rather than the template itself.
                lPriority =
                    DAFactory.Instance.CreateIDAStoragePriority(m_LogType);
                PriorityDictionnary = new Dictionary<CIPRemoteConstants.EdlActionType, List<IDAStoragePriority>>();
                List<IDAStoragePriority> lListPriority = new List<IDAStoragePriority>();
                // PLAYBACK: priorities 1 to 6 use storages 1, 0, 2 with Mode 0 and then 1, 0, 2
                // again with Mode 1, all with ActionType 0.
                lPriority.Mode.Value = 0;
                lPriority.ActionType.Value = 0;
                lPriority.Storage.Value = 1;
                lPriority.Priority.Value = 1;
                lListPriority.Add((IDAStoragePriority)lPriority.Clone());
                lPriority.Mode.Value = 0;
                lPriority.ActionType.Value = 0;
                lPriority.Storage.Value = 0;
                lPriority.Priority.Value = 2;
                lListPriority.Add((IDAStoragePriority)lPriority.Clone());
                lPriority.Mode.Value = 0;
                lPriority.ActionType.Value = 0;
                lPriority.Storage.Value = 2;
                lPriority.Priority.Value = 3;
                lListPriority.Add((IDAStoragePriority)lPriority.Clone());
                lPriority.Mode.Value = 1;
                lPriority.ActionType.Value = 0;
                lPriority.Storage.Value = 1;
                lPriority.Priority.Value = 4;
                lListPriority.Add((IDAStoragePriority)lPriority.Clone());
                lPriority.Mode.Value = 1;
                lPriority.ActionType.Value = 0;
                lPriority.Storage.Value = 0;
                lPriority.Priority.Value = 5;
                lListPriority.Add((IDAStoragePriority)lPriority.Clone());
                lPriority.Mode.Value = 1;
                lPriority.ActionType.Value = 0;
                lPriority.Storage.Value = 2;
                lPriority.Priority.Value = 6;
                lListPriority.Add((IDAStoragePriority)lPriority.Clone());
                // Each list is added under its enum key; the ActionType numbers 0, 1, 2 and 3 set
                // on the entries follow the order PLAYBACK, RECORD, EDITING, REPORT.
                PriorityDictionnary.Add(CIPRemoteConstants.EdlActionType.PLAYBACK, lListPriority);
                List<IDAStoragePriority> lListPriority2 = new List<IDAStoragePriority>();
                // RECORD reverses the mode order of PLAYBACK: priorities 1 to 3 use Mode 1 and
                // priorities 4 to 6 use Mode 0, still cycling storages 1, 0, 2.
                lPriority.Mode.Value = 1;
                lPriority.ActionType.Value = 1;
                lPriority.Storage.Value = 1;
                lPriority.Priority.Value = 1;
                lListPriority2.Add((IDAStoragePriority)lPriority.Clone());
                lPriority.Mode.Value = 1;
                lPriority.ActionType.Value = 1;
                lPriority.Storage.Value = 0;
                lPriority.Priority.Value = 2;
                lListPriority2.Add((IDAStoragePriority)lPriority.Clone());
                lPriority.Mode.Value = 1;
                lPriority.ActionType.Value = 1;
                lPriority.Storage.Value = 2;
                lPriority.Priority.Value = 3;
                lListPriority2.Add((IDAStoragePriority)lPriority.Clone());
                lPriority.Mode.Value = 0;
                lPriority.ActionType.Value = 1;
                lPriority.Storage.Value = 1;
                lPriority.Priority.Value = 4;
                lListPriority2.Add((IDAStoragePriority)lPriority.Clone());
                lPriority.Mode.Value = 0;
                lPriority.ActionType.Value = 1;
                lPriority.Storage.Value = 0;
                lPriority.Priority.Value = 5;
                lListPriority2.Add((IDAStoragePriority)lPriority.Clone());
                lPriority.Mode.Value = 0;
                lPriority.ActionType.Value = 1;
                lPriority.Storage.Value = 2;
                lPriority.Priority.Value = 6;
                lListPriority2.Add((IDAStoragePriority)lPriority.Clone());
                PriorityDictionnary.Add(CIPRemoteConstants.EdlActionType.RECORD, lListPriority2);
                List<IDAStoragePriority> lListPriority3 = new List<IDAStoragePriority>();
                // EDITING has only three entries, all Mode 0, with storages 1, 0, 2 for priorities
                // 1, 2, 3.
                lPriority.Mode.Value = 0;
                lPriority.ActionType.Value = 2;
                lPriority.Storage.Value = 1;
                lPriority.Priority.Value = 1;
                lListPriority3.Add((IDAStoragePriority)lPriority.Clone());
                lPriority.Mode.Value = 0;
                lPriority.ActionType.Value = 2;
                lPriority.Storage.Value = 0;
                lPriority.Priority.Value = 2;
                lListPriority3.Add((IDAStoragePriority)lPriority.Clone());
                lPriority.Mode.Value = 0;
                lPriority.ActionType.Value = 2;
                lPriority.Storage.Value = 2;
                lPriority.Priority.Value = 3;
                lListPriority3.Add((IDAStoragePriority)lPriority.Clone());
                PriorityDictionnary.Add(CIPRemoteConstants.EdlActionType.EDITING, lListPriority3);
                List<IDAStoragePriority> lListPriority4 = new List<IDAStoragePriority>();
                // REPORT mirrors EDITING with three entries but Mode 1.
                lPriority.Mode.Value = 1;
                lPriority.ActionType.Value = 3;
                lPriority.Storage.Value = 1;
                lPriority.Priority.Value = 1;
                lListPriority4.Add((IDAStoragePriority)lPriority.Clone());
                lPriority.Mode.Value = 1;
                lPriority.ActionType.Value = 3;
                lPriority.Storage.Value = 0;
                lPriority.Priority.Value = 2;
                lListPriority4.Add((IDAStoragePriority)lPriority.Clone());
                lPriority.Mode.Value = 1;
                lPriority.ActionType.Value = 3;
                lPriority.Storage.Value = 2;
                lPriority.Priority.Value = 3;
                lListPriority4.Add((IDAStoragePriority)lPriority.Clone());
                PriorityDictionnary.Add(CIPRemoteConstants.EdlActionType.REPORT, lListPriority4);
            }
            catch (Exception ex)
            {
                // If anything throws, the dictionary keeps whatever lists were added before the
                // failure.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Device Disconnection
        /// <summary>
        /// Checks the current Status of the remote object rather than the _data argument, and only
        /// a CONNECTED status triggers a load, which itself does nothing once parameters are
        /// loaded.
        /// </summary>
        private void m_IIPRemoteDb_eStatusChanged(IInfraRemoteDb _sender, InfraEnumStatus _data)
        {
            try
            {
                if (m_IIPRemoteDb.Status == InfraEnumStatus.CONNECTED)
                {
                    // Logging is always on for loads started by reconnection.
                    LoadDbParameters(true);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region IDispose
        /// <summary>
        /// Can be called more than once: after the first call the remote object is null and the
        /// body is skipped.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (m_IIPRemoteDb != null)
                {
                    // The handler is removed before the object is destroyed so no status change
                    // can start a load on a destroyed object.
                    m_IIPRemoteDb.eStatusChanged -= m_IIPRemoteDb_eStatusChanged;
                    InfraFactoryDataAccess.Instance.Destroy(m_IIPRemoteDb);
                    // Clearing the field makes SaveParameter return NOT_OK from now on instead of
                    // calling into a destroyed object.
                    m_IIPRemoteDb = null;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
    }
}
