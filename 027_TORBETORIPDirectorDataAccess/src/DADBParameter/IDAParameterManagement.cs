/*
 * Declares the internal contract for a parameter store in the data access layer. It exposes a flat
 * set of readable and writable settings typed as int, bool, byte, string, Guid and a dictionary,
 * plus a loaded flag, a load event, one save call and Dispose. The interface sets no order of
 * calls. IsParametersLoaded and ParametersLoaded are the only signals it gives that values are
 * available. A change is persisted through SaveParameter with a text key and a text value.
 */
namespace TORBETOR.IPDirector.DataAccess.DADBParameter
{
    using TORBETOR.IPDirector.DataAccess.DADataObject;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System;
    using System.Collections.Generic;

    internal interface IDAParameterManagement
    {
        /// <summary>
        /// These timing values are plain ints. The contract enforces no unit, sign or range, so any
        /// checks must happen in the implementation or in the caller.
        /// </summary>
        int TimeForPreloadGrowingFileOnSP { get; set; }
        int TimeForPreloadGrowingClipOnSP { get; set; }
        int TimeForPreloadLocalGrowingClipOnPGM { get; set; }
        int TimeForPreloadDistantGrowingClipOnPGM { get; set; }
        int AutoCompleteRetentionDaysInterval { get; set; }
        int AutoCompleteCleanAndRefreshPopularityHoursInterval { get; set; }
        int AutoCompleteCleanAndRefreshPopularityMinutesInterval { get; set; }
        int AutoCompleteCleanAndRefreshPopularityFailMinutesInterval { get; set; }
        int AutoCompleteAddNewSearchSecondsInterval { get; set; }
        bool ActivateIngestJobTimeout { get; set; }
        bool AutoResyncInGangMode { get; set; }
        bool ActivatePlaylistLiveBit { get; set; }
        string APIProxyAddress { get; set; }
        int APIProxyCpuPonderation { get; set; }
        int APIProxyMemoryPonderation { get; set; }
        int APIProxyOperationPonderation { get; set; }
        /// <summary>
        /// Byte-typed settings can only hold 0 to 255. A wider value must be narrowed before it is
        /// assigned here.
        /// </summary>
        byte AssociationClipElemType { get; set; }
        bool AutoArchiveProtectMedia { get; set; }
        bool AutoAssociatedClipAtStartUp { get; set; }
        bool AutoNotifyInfoPlayRec { get; set; }
        bool AutoClipToLog { get; set; }
        bool AutoCreateUser { get; set; }
        bool AutoDisconnect { get; set; }
        int AutoDisconnectTime { get; set; }
        bool AutoKeywordsToClip { get; set; }
        bool AutoLevelToClip { get; set; }
        bool AutoRefreshFilter { get; set; }
        bool AutoRefreshTree { get; set; }
        /// <summary>
        /// Bin rule limits and delays are independent ints. The contract does not tie them
        /// together, so each value is read separately.
        /// </summary>
        int Bin_MaxBinRules { get; set; }
        string CharCaseForKeywords { get; set; }
        int ConnectDBTimeOut { get; set; }
        string CSVDelimiter { get; set; }
        string CustomField1 { get; set; }
        string CustomField2 { get; set; }
        string CustomField3 { get; set; }
        string CustomField4 { get; set; }
        string CustomField5 { get; set; }
        string CustomField6 { get; set; }
        int DefaultMachineSerialNum { get; set; }
        /// <summary>
        /// Dispose is declared as a plain member instead of by inheriting IDisposable. A variable
        /// of this interface type therefore can't be used in a using statement without first being
        /// cast to a disposable type.
        /// </summary>
        void Dispose();
        bool ExcludeGrowingFilesFromTransfers { get; set; }
        bool HiLoMode { get; set; }
        int HourHistory { get; set; }
        /// <summary>
        /// This flag has no setter. Only the implementing type can change it, which makes it the
        /// read-only signal that loading has finished.
        /// </summary>
        bool IsParametersLoaded { get; }
        bool Keyword64 { get; set; }
        int ManagingDuplicateCheckerTimeoutForOldFiles { get; set; }
        int ManagingDuplicateCheckerTimerCheckManagingDuplicate { get; set; }
        int ManagingDuplicateCheckerTimerUpdateLiveBit { get; set; }
        int MaxClientDB { get; set; }
        int MaxClipHistory { get; set; }
        int MaxLogger { get; set; }
        int MaxNumberItems { get; set; }
        /// <summary>
        /// All multiplicator settings here are bytes, so each is limited to 0 to 255.
        /// </summary>
        byte MultiplicatorCapacity { get; set; }
        byte MultiplicatorCdm2EncoderStatus { get; set; }
        byte MultiplicatorCdm2ServerStatus { get; set; }
        byte MultiplicatorConfig { get; set; }
        byte MultiplicatorGpiIn { get; set; }
        byte MultiplicatorGpiOut { get; set; }
        byte MultiplicatorInfoDB { get; set; }
        byte MultiplicatorIpDirectorZalneVels { get; set; }
        byte MultiplicatorMulticamInformation { get; set; }
        byte MultiplicatorPlay { get; set; }
        byte MultiplicatorRec { get; set; }
        byte MultiplicatorTcIn { get; set; }
        byte MultiplicatorTimeLine { get; set; }
        byte MultiplicatorVtr { get; set; }
        byte MultiplicatorXStream { get; set; }
        int NbClientIP { get; set; }
        int NbXT { get; set; }
        bool NotifyAssociation { get; set; }
        int NumberOfPingBeforeFailure { get; set; }
        string CydaRiaPortChan1 { get; set; }
        string CydaRiaPortChan2 { get; set; }
        string CydaRiaPortChan3 { get; set; }
        /// <summary>
        /// Unlike the other multiplicator settings, this one is a string. Callers must parse it
        /// themselves if they need a number.
        /// </summary>
        string MultiplicatorCydaRiaRec { get; set; }
        string CydaRiaAPIPath { get; set; }
        /// <summary>
        /// The handler receives the sender typed as this interface together with a string payload.
        /// This lets subscribers read parameters back through the same contract.
        /// </summary>
        event IPEvent<IDAParameterManagement, string>.IPEventEventHandler ParametersLoaded;
        int PercentCydaRiaToManaged { get; set; }
        int PercentDirectoryToManaged { get; set; }
        int PercentXTToManaged { get; set; }
        string PerformanceCounterPath { get; set; }
        int PingTimeout { get; set; }
        string PlaylistLiveBitFolder { get; set; }
        int PostProcessDelayInSecond { get; set; }
        /// <summary>
        /// Each action type maps to a list of storage priorities. The setter replaces the whole
        /// map, and the contract says nothing about missing keys or empty lists.
        /// </summary>
        Dictionary<CIPRemoteConstants.EdlActionType, List<IDAStoragePriority>> PriorityDictionnary { get; set; }
        int Roll_IRQDelay { get; set; }
        bool SaveHistory { get; set; }
        int SendToInterval { get; set; }
        string ServiceLogin { get; set; }
        string ServicePassword { get; set; }
        bool SystemChoseMultiplicator { get; set; }
        int Tempo_BinRules { get; set; }
        int Tempo_RefreshDB { get; set; }
        string ThumbnailsPath { get; set; }
        int TimeoutBeforeXMLUnitOffline { get; set; }
        int TimePeriod { get; set; }
        int TimePeriodSynchro { get; set; }
        int TimeStampCommandOffsetInField { get; set; }
        bool UseDefault { get; set; }
        bool UseTextSearchBinRules { get; set; }
        string XMLFileHistoryFolder { get; set; }

        bool ExportLogsWithEDL { get; set; }
        
        bool ActivateIpEditChecksum { get; set; }

        bool AutomaticExportLog { get; set; }

        Guid DbGuid { get; set; }

        byte DefaultPageForClipRestore { get; set; }

        int TimelineSpeedNudgingSpeedInc { get; set; }

        int TimelineSpeedNudgingSpeedDec { get; set; }

        int TimelineSpeedNudgingDuration { get; set; }

        /// <summary>
        /// The seven right-hand jog values are separate properties, not an array. Adding a step
        /// means adding a member here and in every implementation.
        /// </summary>
        int BellaJogRight1 { get; set; }

        int BellaJogRight2 { get; set; }

        int BellaJogRight3 { get; set; }

        int BellaJogRight4 { get; set; }

        int BellaJogRight5 { get; set; }

        int BellaJogRight6 { get; set; }

        int BellaJogRight7 { get; set; }

        /// <summary>
        /// The left-hand jog values mirror the seven right-hand ones and are also set one at a
        /// time.
        /// </summary>
        int BellaJogLeft1 { get; set; }

        int BellaJogLeft2 { get; set; }

        int BellaJogLeft3 { get; set; }

        int BellaJogLeft4 { get; set; }

        int BellaJogLeft5 { get; set; }

        int BellaJogLeft6 { get; set; }

        int BellaJogLeft7 { get; set; }

        int MaxNLToManaged { get; set; }

        int PL_MaxNumberOfUndo { get; set; }

        int PL_OfflineTimeOutInMinute { get; set; }

        bool ABRollRecueMode { get; set; }

        int API_PlaylistRetryNumber { get; set; }

        int API_PlaylistRetryTime { get; set; }

        /// <summary>
        /// Min and max are independent setters. Nothing in the contract keeps LouthIDPoolMin at or
        /// below LouthIDPoolMax, so assigning 100 and then 50 is accepted here.
        /// </summary>
        int LouthIDPoolMin {get; set; }
        int LouthIDPoolMax {get; set; }

        /// <summary>
        /// Both key and value are strings, so a typed setting must be turned into text by the
        /// caller. The outcome comes back as a ReturnCode, and the contract does not say whether
        /// the matching property is also updated.
        /// </summary>
        ReturnCode SaveParameter(string _Key, string _Value);
    }
}
