using System;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    #region enum
    /// <summary>
    /// Kind of value a setting holds, which decides how it is edited and stored. The numbers are
    /// explicit and not contiguous (4 and 7 to 11 are unused), so a member must never be
    /// renumbered; add new kinds with new values.
    /// </summary>
    enum SettingType
    {
        /// <summary>
        /// Negative so it cannot collide with any real kind; a setting still carrying it has not
        /// been given a type.
        /// </summary>
        NotInitialized = -1,
        // value types of the setting

        Bool = 1,
        String = 2,
        Colour = 3,
        Integer = 5,
        Durationstr = 6, //TimeCode
        Timestr = 12,  //hh:mm
        FFSpeed = 13,

        //  -------------------------------  combo types ----------------------------

        //   language type, classification by KML files suffix
        Language = 1011, 
        /// <summary>
        /// From 1011 on, each value names a combo box choice rather than a plain value kind, so
        /// 1000 and below stay reserved for plain kinds.
        /// </summary>
        KeyOutput = 1012,


        // double click (keyboard button) on a clip in a playlist
        // val 0 -> no preview, just an load into preview
        // val 1 -> load into record player + put on air the videofile ( = KEY_VIDEOOUTALONE_AUDIOENABLE )
        // val 2 -> load into record player + put on air the videofile, audio would be send to the default output only
        // val 3 -> load into record player + put on air the videofile, audio would be send to the aux output only
        //          and video is always send to the default output
        // val 4 -> load into record player + on air ( video is send to default output, audio is send to the aux output )
        //          , one same db settings - not used anymore [KEY_VIDEOOUTALONE_AUDIOALONE]
        VideoEffectType = 1013,
        // cf above
        AudioEffectType = 1014,

        //  these _settingtype are part of a combo box
        PlayListInsertMode = 1015,           // val 0 : overwrite, 1 : insert, -1 : append
        /// <summary>
        /// These numbers are the values kept for the setting, so changing one changes what existing
        /// saved settings mean.
        /// </summary>
        PlayListActionTakenOnStop = 1016,    // val 0 : cue_last_texted (DEF),   1 : reset_play_and_cue_last_texted, 2 : reset_player_only

        /// <summary>
        /// Unlike its neighbours, this setting holds one of the listed words rather than a number.
        /// </summary>
        PlayListDefTransport = 1017,         // val : "play", "stop", "pause"
        ViewXTStructure = 1018,
        PlayListStartMode = 1019,
        DefXTForPartialRestore = 1020,         // val on_disk or permanent

        AuxAudioTrackOutput =1021,
        CopyMoveMethod = 1022,
        ClipToSee = 1023,

        LinkAudioVideoEffect = 1024, // use the same effect type changes for audio and video
        CapacityUnit = 1025, // MB, GB
        StreamOverlap = 1026,// cut, FF/REW by Fields, Frame (DEF)
        InfoField = 1027, 
        TimeUnit = 1028,
        ViewFileStructure = 1029,
        CapacityType = 1030,
        ModeId = 1031,
        TransitionEffectType = 1032,
        TransitionEffectPosition = 1033,
        GPIOutputDefaultType = 1034,
        ClipDisplay = 1035,
        GeneralDateFormat = 1036,
        GPITypeOnMark = 1037,

        //setting for double click in playlist
        PlayListRemainingTime = 1038,
        //setting for the new playlist options dialog
        PlayListSetNewPLAsDefaultPL = 1039,
        PlayListDisableDoubleClick = 1040,
        PlayListDefaultTcTrack = 1041,
        PlayListValidateTcTrackAtBackup = 1042,

        // setting for the timeline growing file options dialog
        TimelineGrowingClipDisplayType = 1043,
        TimelineVideoPreviewDisplayType = 1044,

        /// <summary>
        /// Values run on without gaps from 1011 to 1048; the next combo kind would take 1049.
        /// </summary>
        GPINbrOnMark                = 1045,
        PlayListFontSizeType        = 1046,
        PlayListSplitMode           = 1047,
        // search clip behaviors
        GeneralFreetextSearchBehaviour = 1048,

    };
    #endregion enum
}
