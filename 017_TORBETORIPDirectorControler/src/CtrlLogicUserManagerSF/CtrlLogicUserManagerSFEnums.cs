using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.ComponentModel;
using System.Resources;
using System.Windows.Media;

namespace TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF
{
    /// <summary>
    /// Predefined strategies for the storage limits
    /// </summary>
    enum CtrlCapacityType
    {
        /// <summary>
        /// CtrlCapacityType lists the predefined strategies for storage limits.
        /// </summary>
        Live,
        Scheduled,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        USED_PERCENT = 2,
        EXPRESSED_IN_TIME = 3,
    }

    /// <summary>
    /// Measurement unit for the capacity
    /// </summary>
    enum CtrlCapacityUnit
    {
        /// <summary>
        /// Capacity can be measured in size or in duration.
        /// </summary>
        MB, // Megabyte unit
        TC,  // TimeCode unit
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        MEGABYTE = 2,
        MEGABIT = 3,
    }

    /// <summary>
    /// Define how a essenceAsset item label is drawn in eSNEV
    /// </summary>
    [TypeConverter(typeof(GenericEnumConverter))]
    enum CtrlClipDisplay
    {
        /// <summary>
        /// Members are stored by position, so the order must stay fixed; None is last and is not
        /// the default value 0.
        /// </summary>
        ClipName,           // Display clip name, fallback to var id
        TimelineTCIn,       // Display timeline TC in
        TimelineTCOut,      // Display timeline TC out
        ElementDuration,    // Display element duration
        ElementName,        // Display element name (fallback to var id if non existent)
        ElementTCIn,        // Display element TC In
        ElementTCOut,       // Display element TC Out
        LsmId,              // Display LSM ID
        UmId,               // Display UM ID
        VarId,              // Display VAR ID
        ExpectedLTCIn,      // Display Expected Local TC In
        ExpectedLTCOut,     // Display Expected Local TC Out
        /// <summary>
        /// Here the default value 0 is ClipName, not None.
        /// </summary>
        None,                // Display nothing
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        THUMBNAIL = 13,
        ALL_THUMBNAIL = 14,
        RELATED_FIELDS = 15,
        ALL_FIELDS = 16,
        REC_TRIM = 17,
        THUMBNAIL_FIELDS = 18,
        TRIM_ONLY = 19,
        TRIM_FIELDS = 20,
        THUMBNAIL_TRIM = 21,
        ALL_THUMBNAIL_TRIM = 22,
        THUMBNAIL_TRIM_FIELDS = 23,
        ALL_THUMBNAIL_TRIM_FIELDS = 24,
        ALL_THUMBNAIL_FIELDS = 25,
    }

    /// <summary>
    /// Defines the clips that can be seen in the essence list
    /// </summary>
    enum CtrlClipToSeeChoice
    {
        OnlyClipsICreated,  // Display only the clips I created
        AllClipsIMaySee,     // Display all the clip I am allowed to see (public + private clips)
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        ALL_CLIPS = 2,
        PLAYLIST_CLIPS_ONLY = 3,
    }

    /// <summary>
    /// Predefined IPDirector speed presets for fast forward
    /// </summary>
    enum CtrlFFSpeedValues
    {
        /// <summary>
        /// Member positions are the preset indexes, running from slowest to fastest, so new speeds
        /// must be inserted in order.
        /// </summary>
        TwentyFivePerCent,
        ThirtyThreePerCent,
        FiftyPerCent,
        SixtySixPerCent,
        SeventyFivePerCent,
        OneHundredPerCent,
        OneHundredThirtyThreePerCent,
        OneHundredSixtySixPerCent,
        TwoHundredPerCent,
        TwoHundredThirtyThreePerCent,
        TwoHundredSixtySixPerCent,
        ThreeTimes,
        ThreeHundredThirtyThreePerCent,
        ThreeHundredSixtySixPerCent,
        FiveTimes,
        TenTimes,
        ThirtyFiveTimes,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        Speed_50 = 17,
        Speed_500 = 18,
        Speed_100 = 19,
        Speed_166 = 20,
        Speed_133 = 21,
        Speed_75 = 22,
        Speed_66 = 23,
        Speed_1000 = 24,
        Speed_3500 = 25,
        Speed_33 = 26,
        Speed_366 = 27,
        Speed_333 = 28,
        Speed_300 = 29,
        Speed_25 = 30,
        Speed_200 = 31,
        Speed_266 = 32,
        Speed_233 = 33,
    }

    /// <summary>
    /// GPI number triggered on mark
    /// </summary>
    enum CtrlGPINbrOnMark
    {
        /// <summary>
        /// None is 0, so each GPIn member equals its GPI number; for example GPI3 is 3.
        /// </summary>
        None,
        GPI1,
        GPI2,
        GPI3,
        GPI4,
        GPI5,
        GPI6,
        GPI7,
        GPI8,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        GPIInput1 = 9,
        GPIInput2 = 10,
        GPIInput3 = 11,
        GPIInput4 = 12,
        GPIInput5 = 13,
        GPIInput6 = 14,
        GPIInput7 = 15,
        GPIInput8 = 16,
        GPINone = 17,
    }

    /// <summary>
    /// Date format 
    /// </summary>
    [TypeConverter(typeof(GenericEnumConverter))]
    enum CtrlGeneralDateFormat
    {
        /// <summary>
        /// The Description text is a resource key that GenericEnumConverter resolves into display
        /// text in the user's language.
        /// </summary>
        [Description("CtrlDescGeneralDateFormatMMDDYYYY")]
        mmddyyyy,

        [Description("CtrlDescGeneralDateFormatDDMMYYYY")]
        ddmmyyyy,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        French = 2,
        English = 3,
    }

    /// <summary>
    /// Full text free Behaviour
    /// </summary>
    enum CtrlGeneralFreetextSearchBehaviour
    {
        ClassicFulltext,
        WithThesaurus,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        FreetextSearchAndFilter = 2,
        FreetextSearchOrFilter = 3,
    }

    /// <summary>
    /// Defines the OSD Mode
    /// </summary>
    enum CtrlGlobalOSDMode
    {
        Detailed,
        Basic,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        LongTCPause = 2,
        SourceAndPause = 3,
    }

    /// <summary>
    /// GPI TTL output/input
    /// </summary>
    enum CtrlGpiTTL
    {
        AsInput,
        AsOutput,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        TTL = 2,
        Relay = 3,
    }

    /// <summary>
    /// An informational field that can be displayed using the IP information provider or the status bar in timeline player and playlist player
    /// </summary>
    /// <remarks>Cannot use string resources because it is the TypeConverter's job to find the right language descriptor.</remarks>
    [TypeConverter(typeof(GenericEnumConverter))]
    enum CtrlInfoField
    {
        /// <summary>
        /// Only some members carry a Description key; the rest have no resource key.
        /// </summary>
        AssetName,
        [Description("CtrlDescInfoFieldDuration")]
        Duration,
        Error,
        [Description("CtrlDescInfoFieldTCIn")]
        TCIn,
        [Description("CtrlDescInfoFieldTCOut")]
        TCout,
        Category,
        Owner,
        LsmId,
        VarID,
        None,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        NETWORK = 10,
        POSITIONAL = 11,
        IN = 12,
        MARK_IN = 13,
        MARK_OUT = 14,
        SRC_MARK_IN = 15,
        SRC_MARK_OUT = 16,
        PRODUCER = 17,
        DURATION = Duration,
        EVENT = 18,
    }

    /// <summary>
    /// Color if video is switched to keyized out
    /// </summary>
    enum CtrlKeyOutput
    {
        Black,  // Output is black
        White,   // Output is white
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        KeyOutput_System = 2,
        KeyOutput_GPIO = 3,
    }

    /// <summary>
    /// Enum for language types
    /// </summary>
    enum CtrlLanguage
    {
        Chinese,
        English,
        French,
        Japanese,
        Korean,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        German = 5,
        Italian = 6,
        Spanish = 7,
    }

    /// <summary>
    /// Predefined user information in eSNEV
    /// </summary>
    //--- <enum is public for gfx binding>
   public  enum CtrlModeId
    {
        /// <summary>
        /// CtrlModeId is public so that the graphics layer can bind to it.
        /// </summary>
        Name,       // Display user real name
        VarId,      // Display user VAR ID
        UmId,        // Display user UM ID
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        Administrator = 3,
        Editing = 4,
        Playback = 5,
    }

    /// <summary>
    /// PL OSD Clip Information
    /// </summary>
    enum CtrlPLOSDClipInfo
    {
        DisplayClipNameOrVarID,
        DisplayLsmID,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        NameAndSection = 2,
        SectionAndDescription = 3,
    }

    /// <summary>
    /// Select how the remaining time before the next transition is calculated
    /// </summary>
    enum CtrlPLOSDDisplayRemainingTime
    {
        UntilNextBreak,
        UntilNextTransition,
        UntilNextUnavailableElement,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PL = 3,
        ClipPL = 4,
        ClipPLWithTitle = 5,
    }

    /// <summary>
    /// PL OSD mode
    /// </summary>
    enum CtrlPLOSDMode
    {
        DisplayTransitionInformation,
        DisplayPlaylistElements,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        LongTCPause = 2,
        SourceAndPause = 3,
    }

    /// <summary>
    /// Playlist action taken on stop
    /// </summary>
    enum CtrlPlayListActionTakenOnStop
    {
        NoAction,
        OutputResetToBlack,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PlayListActionTakenOnStop_BackToStartOut = 2,
        PlayListActionTakenOnStop_None = 3,
    }

    /// <summary>
    /// ChoiceType the type to use when doing a copyMove with CtrlPlaylistList
    /// </summary>
    enum CtrlPlayListCopyMove
    {
        /// <summary>
        /// The member order must stay fixed if the value is stored by position.
        /// </summary>
        Windows,
        Google,
        DialogBox,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PlayListCopyMove_CancellCopyMove = 3,
        PlayListCopyMove_Move = 4,
        PlayListCopyMove_Copy = 5,
    }

    /// <summary>
    /// Default transport for playlist 
    /// </summary>
    enum CtrlPlayListDefTransport
    {
        None,
        StopOnFirstFrameCurrentClip,
        StopOnLastFramePreviousClip,
        StopOnLastFrameWaitAndJumpFirstFrame,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PlayListDefTransport_BothInAndOut = 4,
        PlayListDefTransport_InputOnly = 5,
        PlayListDefTransport_ManualIn = 6,
        PlayListDefTransport_None = 7,
    }

    /// <summary>
    /// The font size is to be managed per type
    /// </summary>
    enum CtrlPlayListFontSizeType
    {
        SmallFont,
        BigFont,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        NORMAL = 2,
        EXTENDED = 3,
    }

    /// <summary>
    /// Insert position used when dropping into a playlist
    /// </summary>
    enum CtrlPlayListInsertMode
    {
        Before,
        After,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PlayListInsertMode_Append = 2,
        PlayListInsertMode_Insert = 3,
    }

    /// <summary>
    /// Calculation mode of the remaining time before break
    /// </summary>
    enum CtrlPlayListRemainingTime
    {
        UntilNextBreak,
        UntilNextUnavailable,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PlayListRemainingTime_Duration = 2,
        PlayListRemainingTime_End = 3,
        CLIP = 4,
        PLAYLIST = 5,
    }

    /// <summary>
    /// Split mode used by XT for playlist split operations
    /// </summary>
    enum CtrlPlayListSplitMode
    {
        AutomaticTransition,
        StopOnLastFrameTransition,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        SEQUENTIELLY = 2,
        SILENCE_DETECTION = 3,
    }

    /// <summary>
    /// Selects how a playlist element is started
    /// </summary>
    enum CtrlPlayListStartMode
    {
        /// <summary>
        /// Automatic is the default value 0.
        /// </summary>
        Automatic,
        Manual,
        OnTime,
        OnGPI,
        JumpOnTime,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        PlayListStartMode_LYON = 5,
        PlayListStartMode_SYON = 6,
        PlayListStartMode_Circle = 7,
        PlayListStartMode_Loop = 8,
        PlayListStartMode_Off = 9,
    }
}
