/*
 * Declares the licence contracts of the infrastructure layer: a manager that validates modules
 * through stored-procedure calls on a SqlConnection, answers per-module option queries and raises
 * eLicenceStatusChanged with the options, plus the codes and statuses those calls use. Many enum
 * members are aliases that carry the value of another member, so several naming schemes map onto
 * one number. Two aliases therefore cannot both be case labels in one switch, and ToString on a
 * shared value may give either name.
 */
#region using
using System;
using System.Data.SqlClient;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
#endregion

namespace TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement
{
    internal interface IInfraLicenceManagement : IDisposable
    {
        /// <summary>
        /// Returns a bool and hands its text back through the ref parameter, so callers must pass a
        /// string variable that is already assigned.
        /// </summary>
        bool GetInvalidListCode(InfraLicenceStatus _status, bool _onlyChanged, ref string _res);
        IInfraLicenceOption[] GetLicenceOption();
        IInfraLicenceOption GetLicenceOption(InfraLicenceCodeModule _code);
        bool IsOptionValid(InfraLicenceCodeModule _code);
        void StartAutoVerif();
        event IPEvent<IInfraLicenceManagement, IInfraLicenceOption[]>.IPEventEventHandler eLicenceStatusChanged;
        /// <summary>
        /// Both validate calls use the caller's SqlConnection and return one InfraLicenceStatus;
        /// CallSPValidateIPEngine takes no application or module code of its own.
        /// </summary>
        InfraLicenceStatus CallSPValidate(SqlConnection _conn, InfraLicenceCodeApplication _appNB, InfraLicenceCodeModule _modNB);
        InfraLicenceStatus CallSPValidateIPEngine(SqlConnection _conn);
        void DoVerifyLicence();
    }

    internal interface IInfraLicenceOption
    {
        InfraLicenceCodeModule Code { get; set; }
        string Description { get; set; }
        DateTime EndDate { get; set; }
        DateTime StartDate { get; set; }
        InfraLicenceStatus Status { get; set; }
    }

    internal enum InfraLicenceCodeApplication
    {
        IP_DIRECTOR_APP = 30,
        /// <summary>
        /// Value 30, unrelated to InfraLicenceCodeModule.IpEdit, which is 60; the two enums share
        /// the name only.
        /// </summary>
        IpEdit = IP_DIRECTOR_APP,
    };

    // les valuers sont importantes, ces valumr correspondentrespondant au champs dans la DB VIA_NP.ACA_ACCESS
    internal enum InfraLicenceCodeModule
    {
        NONE = 0,
        BASE_PACKAGE = 10,
        IP_ENGINE = 11,
        IP_ACCESS = 15,
        IP_LOGGER = 20,
        MEDIA_VIEWER = 30,
        INGEST_SCHEDULER = 40,
        PRODUCTION_PLAYLIST = 50,
        IP_EDIT = 60,
        IP_MEDIA_VIEWER = 70,
        AIR_EDIT = 80,
        AIR_EDIT_SUBTITLE = 81,
        IP_BROWSE = 90,
        CLIP_LOGGING = 100,
        // The names the licence manager (065) uses for the same modules.
        BasePackage = BASE_PACKAGE,
        Engine = IP_ENGINE,
        IPAccess = IP_ACCESS,
        IPLogger = IP_LOGGER,
        MediaViewer = MEDIA_VIEWER,
        IngestScheduler = INGEST_SCHEDULER,
        ProductionPlaylist = PRODUCTION_PLAYLIST,
        IpEdit = IP_EDIT,
        IpMediaViewer = IP_MEDIA_VIEWER,
        AirEdit = AIR_EDIT,
        AirEditScreenSubtitlingIntegration = AIR_EDIT_SUBTITLE,
        IPBrowse = IP_BROWSE,
        ClipLogging = CLIP_LOGGING,
        // Modules named only by the logic layer (099, 095).
        AUDIO_REPLACE_PACKAGE = 101,
        TIMELINE_PACKAGE,
        HISTORY,
        SDI_ENABLE_FOR_CLIP_LOGGING,
        All,
        CoreModule,
        ProfileModule,
        OptionModule,
        CMCModule,
        EmailModule,
        ExternalDatabaseModule,
        BCGModule,
        FormModule,
        ProductionPortalModule,
        BCastLogModule,
        TransmissionModule,
        AutoImportModule,
    };

    // status retourné par la SP Valdiate
    internal enum InfraLicenceStatus
    {
        UNCHANGED = -1,
        UNLIMITED_NOT_VALID = 0,
        UNLIMITED_VALID = 1,
        LIMITED_NOT_VALID = 2,
        LIMITED_VALID = 3,
        LIMITED_VALID_FOR_15_DAYS = 4,
        LIMITED_VALID_FOR_24_HOURS = 5,
        // The statuses the licence manager (065) gives a module; Unknown marks an unchanged entry.
        Unknown = UNCHANGED,
        /// <summary>
        /// Invalid starts a new run at 6, so Unlicenced is 7, Valid 8, Evaluation 9,
        /// ValidUntilIsInOneMonth 10 and ValidUntilIsInFifteenDays 11.
        /// </summary>
        Invalid = 6,
        Unlicenced,
        Valid,
        Evaluation,
        ValidUntilIsInOneMonth,
        ValidUntilIsInFifteenDays,
        // The same statuses as the remote database (068) and the logic layer (099, 095) name them.
        EXCEEDED = Invalid,
        NOT_EXISTING = Unlicenced,
        OK = Valid,
        WARNING_OPTION_DATE_CLOSE_TO_EXPIRE = ValidUntilIsInFifteenDays,
        // 099 switches features off for these two: a module without a key, and a key past its dates.
        EXPIRED_BASE_DATE = Unlicenced,
        EXPIRED_GREEN_ZONE_DATE = Invalid,
        Unlisenced = Unlicenced,
        InvalidLicence = Invalid,
        ValidKey = Valid,
        ValidDemoPeriod = Evaluation,
        /// <summary>
        /// Set explicitly to 13, leaving 12 unused; ExpiredDemoPeriod follows as 14 and
        /// ExpiredSerial as 15.
        /// </summary>
        ValidSerial = 13,
        ExpiredDemoPeriod,
        ExpiredSerial,
    };

    /// <summary>
    /// Backed by long rather than int; KeyType1 to KeyType4 repeat the values 1 to 4, and
    /// KeyTypeVELDEVIO adds 5.
    /// </summary>
    internal enum InfraLicenceKeyType : long
    {
        KEY_TYPE__NOT_DEFINED = 0,
        KEY_TYPE__TEMPORAIRE = 1,
        KEY_TYPE__GLOBALE = 2,
        KEY_TYPE__PERMANENT = 3,
        KEY_TYPE__DEF_GLOBALE = 4,
        KeyType1 = KEY_TYPE__TEMPORAIRE,
        KeyType2 = KEY_TYPE__GLOBALE,
        KeyType3 = KEY_TYPE__PERMANENT,
        KeyType4 = KEY_TYPE__DEF_GLOBALE,
        KeyTypeVELDEVIO = 5,
    };

    /// <summary>
    /// The values step by 100 and 1000 rather than by single bits, and the enum has no Flags
    /// attribute, so OR-ing members gives unnamed values: ADD0 | ADD1 is 236.
    /// </summary>
    internal enum InfraExtradataMask
    {
        NONE = 0,
        ADD0 = 100,
        ADD1 = 200,
        ADD2 = 300,
        ADD3 = 400,
        MAX0 = 1000,
        MAX1 = 2000,
        MAX2 = 3000,
        MAX3 = 4000,
    };
}
