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
        Scheduled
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
        TC  // TimeCode unit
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
        None                // Display nothing
    }

    /// <summary>
    /// Defines the clips that can be seen in the essence list
    /// </summary>
    enum CtrlClipToSeeChoice
    {
        OnlyClipsICreated,  // Display only the clips I created
        AllClipsIMaySee     // Display all the clip I am allowed to see (public + private clips)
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
        ThirtyFiveTimes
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
        GPI8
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
        ddmmyyyy
    }

    /// <summary>
    /// Full text free Behaviour
    /// </summary>
    enum CtrlGeneralFreetextSearchBehaviour
    {
        ClassicFulltext,
        WithThesaurus
    }

    /// <summary>
    /// Defines the OSD Mode
    /// </summary>
    enum CtrlGlobalOSDMode
    {
        Detailed,
        Basic
    }

    /// <summary>
    /// GPI TTL output/input
    /// </summary>
    enum CtrlGpiTTL
    {
        AsInput,
        AsOutput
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
        None
    }

    /// <summary>
    /// Color if video is switched to keyized out
    /// </summary>
    enum CtrlKeyOutput
    {
        Black,  // Output is black
        White   // Output is white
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
        Korean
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
        UmId        // Display user UM ID
    }

    /// <summary>
    /// PL OSD Clip Information
    /// </summary>
    enum CtrlPLOSDClipInfo
    {
        DisplayClipNameOrVarID,
        DisplayLsmID
    }

    /// <summary>
    /// Select how the remaining time before the next transition is calculated
    /// </summary>
    enum CtrlPLOSDDisplayRemainingTime
    {
        UntilNextBreak,
        UntilNextTransition,
        UntilNextUnavailableElement
    }

    /// <summary>
    /// PL OSD mode
    /// </summary>
    enum CtrlPLOSDMode
    {
        DisplayTransitionInformation,
        DisplayPlaylistElements
    }

    /// <summary>
    /// Playlist action taken on stop
    /// </summary>
    enum CtrlPlayListActionTakenOnStop
    {
        NoAction,
        OutputResetToBlack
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
        DialogBox
    }

    /// <summary>
    /// Default transport for playlist 
    /// </summary>
    enum CtrlPlayListDefTransport
    {
        None,
        StopOnFirstFrameCurrentClip,
        StopOnLastFramePreviousClip,
        StopOnLastFrameWaitAndJumpFirstFrame
    }

    /// <summary>
    /// The font size is to be managed per type
    /// </summary>
    enum CtrlPlayListFontSizeType
    {
        SmallFont,
        BigFont
    }

    /// <summary>
    /// Insert position used when dropping into a playlist
    /// </summary>
    enum CtrlPlayListInsertMode
    {
        Before,
        After
    }

    /// <summary>
    /// Calculation mode of the remaining time before break
    /// </summary>
    enum CtrlPlayListRemainingTime
    {
        UntilNextBreak,
        UntilNextUnavailable
    }

    /// <summary>
    /// Split mode used by XT for playlist split operations
    /// </summary>
    enum CtrlPlayListSplitMode
    {
        AutomaticTransition,
        StopOnLastFrameTransition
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
        JumpOnTime
    }
}
