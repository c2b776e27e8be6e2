using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicLicenceManagement
{
    /// <summary>
    /// Tous les codes gérés des licences client IP
    /// les tous premiers chiffres pour l'identification des modules
    /// les chiffres suivants pour la sous identification                           
    /// </summary>
    internal enum LogicLicenceCodeModule
    {
        /// <summary>
        /// Non defini
        /// </summary>
        NONE                    = 0,

        /// <summary>
        /// Le package de base
        /// </summary>
        BASE_PACKAGE            = 10,

        /// <summary>
        /// L'option permettant l'utilisation du moteur de recurrences
        /// </summary>
        IP_ENGINE               = 11,
        
        /// <summary>
        /// L'option permettant l'utilisation du moteur de l'acces passif
        /// </summary>
        IP_ACCESS               = 15,

        /// <summary>
        /// L'option permettant l'utilisation du logger
        /// </summary>
        IP_LOGGER               = 20,

        /// <summary>
        /// L'option permettant l'utilisation du Media Viewer
        /// </summary>
        MEDIA_VIEWER            = 30,

        /// <summary>
        /// L'option permettant l'utilisation du Scheduler
        /// </summary>
        INGEST_SCHEDULER        = 40,

        /// <summary>
        /// L'option permettant l'utilisation du Production Playlist
        /// </summary>
        PRODUCTION_PLAYLIST     = 50,

        /// <summary>
        /// L'option permettant l'utilisation de l'IP Edit
        /// </summary>
        IP_EDIT                 = 60,
		
		/// <summary>
        /// L'option permettant l'utilisation du Media Viewer
        /// </summary>
        IP_MEDIA_VIEWER         = 70,

        /// <summary>
        /// L'option permettant l'utilisation de l'AIR Edit
        /// </summary>
        AIR_EDIT                = 80,

        /// <summary>
        /// L'option permettant l'utilisation de l'AIR Edit Subtitle
        /// </summary>
        AIR_EDIT_SUBTITLE       = 81,

        /// <summary>
        /// L'option permettant l'utilisation de l'IP Browse
        /// </summary>
        IP_BROWSE               = 90,

        /// <summary>
        /// L'option permettant l'utilisation de 'Clip Logging' pou FDM et autres only
        /// </summary>
        CLIP_LOGGING            = 100,

        // The other names of the same modules (values shared with InfraLicenceCodeModule, so a
        // value cast from one enum to the other keeps its module).
        none                    = NONE,
        LOGGER                  = IP_LOGGER,
        INGEST                  = INGEST_SCHEDULER,
        EDITOR                  = IP_EDIT,
        AUDIO_REPLACE_PACKAGE   = 101,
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
        // Modules named only by the logic layer (floating licences, view dispatcher).
        VideoPlayout,
        VideoRecording,
        IPDirectorPlayout,
        BROADCAST,
        BROADCAST_ESSENTIAL
    }

    /// <summary>
    /// Permet de savoir qu'elle est le statut de la licence renseignée
    /// </summary>
    internal enum LogicLicenceStatus
    {
        /// <summary>
        /// Statut indefini par default, il permet de savoir si une variable a changé d'etat
        /// par rapport a son etat précédent
        /// </summary>
        UNCHANGED               = -1,

        /// <summary>
        /// License non valide et for always
        /// </summary>
        UNLIMITED_NOT_VALID     = 0,

        /// <summary>
        /// License valide for always
        /// </summary>
        UNLIMITED_VALID         = 1,

        /// <summary>
        /// License non valide mais de type FOR X Days and valid now
        /// </summary>
        LIMITED_NOT_VALID       = 2,

        /// <summary>
        /// License valid et de type FOR X Days
        /// </summary>
        LIMITED_VALID           = 3,

        /// <summary>
        /// Licence expire dans 15 jours
        /// </summary>
        LIMITED_VALID_FOR_15_DAYS = 4,

        /// <summary>
        /// Licence expire dans 24 heures
        /// </summary>
        LIMITED_VALID_FOR_24_HOURS = 5,

        // The other names of the statuses (values shared with InfraLicenceStatus).
        None                    = UNCHANGED,
        Invalid                 = 6,
        Unlicenced,
        Valid,
        Evaluation,
        ValidUntilIsInOneMonth,
        ValidUntilIsInFifteenDays,
        ValidSerial             = 13,
        ExpiredDemoPeriod,
        ExpiredSerial,
        Unlisenced              = Unlicenced,
        InvalidLicence          = Invalid,
        ValidKey                = Valid,
        ValidDemoPeriod         = Evaluation,
        UnRegister              = Unlicenced,
        Register                = Valid,
        Demo                    = Evaluation,
        UnRegister_WithExcessTime = 16,
        Register_WithExcessTime,
        Demo_WithExpiration,
    }

    /// <summary>
    /// Description des types de license possibles
    /// </summary>
    internal enum LogicLicenceKeyType : long
    {
        KEY_TYPE__NOT_DEFINED       = 0,

        KEY_TYPE__TEMPORAIRE        = 1,

        KEY_TYPE__GLOBALE           = 2,

        KEY_TYPE__PERMANENT         = 3,
        
        KEY_TYPE__DEF_GLOBALE       = 4,

        KeyType1                    = KEY_TYPE__TEMPORAIRE,
        KeyType2                    = KEY_TYPE__GLOBALE,
        KeyType3                    = KEY_TYPE__PERMANENT,
        KeyType4                    = KEY_TYPE__DEF_GLOBALE,
        KeyTypeVELDEVIO             = 5,
    }

}
