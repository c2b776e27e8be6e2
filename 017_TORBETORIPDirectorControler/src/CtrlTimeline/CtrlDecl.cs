using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlTimeline
{
	/// <summary>
	/// Defines values that represents types of audio configurations.
	/// </summary>
	internal enum CtrlAudioConfiguration : byte
	{
		/// <summary>
		/// 1 Tracks, 4 Audios
		/// </summary>
		CONFIG_4REC_1_TRACK_4_MONO = 2,
		
		/// <summary>
		/// 2 Tracks, 2+2 Audios
		/// </summary>
		CONFIG_4REC_2_TRACK_2_MONO = 5,

		/// <summary>
		/// 4 Tracks, 1 Audios
		/// </summary>
		CONFIG_4REC_4_TRACK_1_MONO = 9,

		/// <summary>
		/// 4 Tracks, 2 Audios
		/// </summary>
		CONFIG_4REC_4_TRACK_2_MONO = 10,

		/// <summary>
		/// 1 Tracks, 8 Audios
		/// </summary>
		CONFIG_8REC_1_TRACK_8_MONO = 3,

		/// <summary>
		/// 2 Tracks, 4+4 Audios
		/// </summary>
		CONFIG_8REC_2_TRACK_4_MONO = 6,

		/// <summary>
		/// 4 Tracks, 2 Audios
		/// </summary>
		CONFIG_8REC_4_TRACK_2_MONO = 11,

        /// <summary>
        /// 4 Tracks, 2+2+2+2 Audios
        /// </summary>
		CONFIG_8REC_2_TRACK_62_MONO = 8,

        /// <summary>
        /// 1 Tracks, 16 Audios
        /// </summary>
        CONFIG_16REC_1_TRACK_16_MONO = 17,

        /// <summary>
        /// 2 Tracks, 8+8 Audios
        /// </summary>
        CONFIG_16REC_2_TRACK_8_MONO = 18,
		
		/// <summary>
		/// 4 Tracks2, 2+2+6+6 Audios
		/// </summary>
        CONFIG_16REC_4_TRACK_2266_MONO = 19,

        /// <summary>
        /// 4 Tracks, 2+6+6+2 Audios
        /// </summary>
        CONFIG_16REC_4_TRACK_2626_MONO = 16,
	}

	/// <summary>
	/// Defines values that represents types of audio effects.
	/// </summary>
	internal enum CtrlAudioEffect : byte
	{
		/// <summary>
		/// Undefined
		/// </summary>
		UNDEFINE = 0,
        
		/// <summary>
        /// Simple Cut
		/// </summary>
        CUT = 1,

		/// <summary>
        /// Mix, fading
		/// </summary>
        MIX = 2,

		/// <summary>
		/// Hard Cut
		/// </summary>
		HARD_CUT = 3,

		/// <summary>
		/// Micro mix
		/// </summary>
		MICRO_MIX = 4,

		/// <summary>
		/// Playlist cut mix
		/// </summary>
		PLAYLIST_CUT_MIX = 5
	}

	/// <summary>
	/// Defines values that represents types of checks.
	/// </summary>
	internal enum CtrlCheckStatusEnum
	{
		/// <summary>
		/// XT
		/// </summary>
		XT = 0,
		
		/// <summary>
		/// GUI
		/// </summary>
		GUI = 1,
		
		/// <summary>
		/// DB_INTEGRITY
		/// </summary>
		DB_INTEGRITY = 2
	}
	/// <summary>
	/// Defines values that represents statuses of clips.
	/// </summary>
	internal enum CtrlClipStatus : byte
	{
		/// <summary>
		/// NotPresent
		/// </summary>
		NOT_PRESENT = 0,

		/// <summary>
		/// Present
		/// </summary>
		PRESENT = 1
	}

	/// <summary>
	/// Defines values that represents types of commands.
	/// </summary>
	internal enum CtrlCommandType
	{
		/// <summary>
		/// TL Insert Clip
		/// </summary>
		TLInsertClip = 1,
		
		/// <summary>
		/// TL Resize Clip
		/// </summary>
		TLResizeClip,

		/// <summary>
		/// TL Roll
		/// </summary>
		TLRoll,

		/// <summary>
		/// TL Remove Clip
		/// </summary>
		TLRemoveClip,

		/// <summary>
		/// TL Move Clip
		/// </summary>
		TLMoveClip,

		/// <summary>
		/// TL Add Locator
		/// </summary>
		TLAddLocator,

		/// <summary>
		/// TL Update Locator
		/// </summary>
		TLUpdateLocator,

		/// <summary>
		/// TL Remove Locator
		/// </summary>
		TLRemoveLocator,

		/// <summary>
		/// TL Cut Element
		/// </summary>
		TLCutElem,

		/// <summary>
		/// TL Slip
		/// </summary>
		TLSlip,

		/// <summary>
		/// TL Slide
		/// </summary>
		TLSlide,

		/// <summary>
		/// TL Insert Tag
		/// </summary>
		TLInsertTag,

		/// <summary>
		/// TL Update Tag
		/// </summary>
		TLUpdateTag,

		/// <summary>
		/// TL Remove Tag
		/// </summary>
		TLRemoveTag,

		/// <summary>
		/// TL Offset Tag
		/// </summary>
		TLOffsetTag,

		/// <summary>
		/// TL Replace
		/// </summary>
		TLReplace,

		/// <summary>
		/// TL Update Transition
		/// </summary>
		TLUpdateTransition,

		/// <summary>
		/// TL Update Range Tag
		/// </summary>
		TLUpdateRangeTag,

		/// <summary>
		/// TL Audio Level Range Tag
		/// </summary>
		TLAudioLevelRangeTag,

		/// <summary>
		/// TL Remove Range Tag
		/// </summary>
		TLRemoveRangeTag,

		/// <summary>
		/// TL Audio Level Reset Tag
		/// </summary>
		TLAudioLevelResetTag,

		/// <summary>
		/// TL Update Speed
		/// </summary>
		TLUpdateSpeed,

		/// <summary>
		/// AE Add User Mark
		/// </summary>
		AEAddUserMark,

		/// <summary>
		/// AE Unmark
		/// </summary>
		AEUnmark,

		/// <summary>
		/// AE Replace Video
		/// </summary>
		AEReplaceVideo,

		/// <summary>
		/// AE Replace Audio
		/// </summary>
		AEReplaceAudio,

		/// <summary>
		/// AE Replace
		/// </summary>
		AEReplace,

		/// <summary>
		/// AE Overlap
		/// </summary>
		AEOverlap,

		/// <summary>
		/// AE Slow Motion
		/// </summary>
		AESlowMo,

		/// <summary>
		/// AE Add Locator
		/// </summary>
		AEAddLocator,

		/// <summary>
		/// AE Remove Locator
		/// </summary>
		AERemoveLocator,

		/// <summary>
		/// AE Mute
		/// </summary>
		AEMute,

		/// <summary>
		/// AE Freeze
		/// </summary>
		AEFreeze,

		/// <summary>
		/// AE Split
		/// </summary>
		AESplit,

		/// <summary>
		/// Append
		/// </summary>
		TLAppend,

		/// <summary>
		/// End of a multiple Command
		/// </summary>
		TLEndMultipleCommand
	}

	/// <summary>
	/// Defines values that represents type of configurations.
	/// </summary>
	internal enum CtrlConfig : byte
	{
		/// <summary>
		/// 2 PGM
		/// </summary>
		CONFIG_2_PGM = 1,
		
		/// <summary>
		/// 2 PGM on PGM 1
		/// </summary>
		CONFIG_2_PGM_ON_PGM1 = 3,
		

		/// <summary>
		/// TL
		/// </summary>
		CONFIG_TL = 2
	}

	/// <summary>
	/// Defines values that represents types of effects.
	/// </summary>
	internal enum CtrlEffectPosition : byte
	{
        /// <summary>
        /// None Effect
        /// </summary>
        NONE = 0,

        /// <summary>
        /// Before Core
        /// </summary>
        BEFORE = 1,

        /// <summary>
        /// After Core
        /// </summary>
        AFTER = 2,

        /// <summary>
        /// Centered Core
        /// </summary>
        CENTERED = 3,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        STD = 4,
        End = 5,
        Start = 6,
        Center = 7,
	}

	/// <summary>
	/// Defines values that represents type of extensions.
	/// </summary>
	internal enum CtrlExtendType : int
	{
		/// <summary>
		/// Pure inside trimming without any speed change
		/// </summary>
		EXTEND_SLOW = 0,
		
		/// <summary>
		/// Trim the given elements and compress/decompress its 
		/// track times depending on the given clip length
		/// </summary>
		TRIM = 1,

		/// <summary>
		/// Only change the clips speed an adjust the tracks for it
		/// </summary>
		CHANGE_SPEED = 2
	}

	/// <summary>
	/// Defines values that represents type of gpis.
	/// </summary>
    [Serializable]
	internal enum CtrlGPIType : byte
	{
		/// <summary>
		/// None
		/// </summary>
		NONE = 0,

		/// <summary>
        /// Pulse High
		/// </summary>
        PULSE_HIGH = 1,

		/// <summary>
		/// Pulse Low
		/// </summary>
		PULSE_LOW = 2,

		/// <summary>
		/// Level High
		/// </summary>
		LEVEL_HIGH = 3,

		/// <summary>
		/// Level Low
		/// </summary>
		LEVEL_LOW = 4,
		// Members the conversion statics and data classes of 016 name (another version of this enum).
		GpiTypeNoType = 5,
		GpiLevelHigh = 6,
		GpiLevelLow = 7,
		GpiPulseHigh = 8,
		GpiPulseLow = 9,
		Input1 = 10,
		Input2 = 11,
		Output1 = 12,
		Output2 = 13,
		Output3 = 14,
		GPIDirectHigh = 15,
		GPIDirectLow = 16,
		GPIPulseHigh = 17,
		GPIPulseLow = 18,
		GPI = 19,
		DISABLED = 20,
	}

	/// <summary>
	/// Defines values that represents type of modes.
	/// </summary>
	internal enum CtrlModes : byte
	{
		/// <summary>
		/// Overwrite.
		/// </summary>
		OVERWRITE = 1,

		/// <summary>
		/// Insert.
		/// </summary>
		INSERT = 2
	}

	/// <summary>
	/// Chooses whether a replace matches frames, and which of the two match variants it uses. The
	/// members have no explicit values, so they are numbered 0, 1 and 2 in declaration order.
	/// </summary>
	internal enum CtrlMatchFrameReplace : byte
	{
		/// <summary>
		/// None
		/// </summary>
		NO_MATCH_FRAME,

		/// <summary>
		/// Match Replace
		/// </summary>
		MATCH_FRAME_REPLACE,

		/// <summary>
		/// Match Replace Alternate
		/// </summary>
		MATCH_FRAME_REPLACE_ALT
	}
	
	/// <summary>
	/// Move Now Line Mode.
	/// </summary>
	internal enum CtrlMoveNowLineMode
	{
		/// <summary>
		/// Don't move at all
		/// </summary>
		NoMove, 

		/// <summary>
		/// Move to the end if already at the end
		/// </summary>
		MoveToEnd, 
		
		/// <summary>
		/// Move to the other IRQ if already at the other IRQ
		/// </summary>
		MoveToIRQ
	}

	/// <summary>
	/// Defines values that represents next or previous types of transitions. 
	/// </summary>
	internal enum CtrlNearestTransitionType
	{
		/// <summary>
		/// Previous transition
		/// </summary>
		PREV, 
		
		/// <summary>
		/// Next IRQ.
		/// </summary>
		NEXT,
		
		/// <summary>
		/// Both.
		/// </summary>
		BOTH
	}

    /// <summary>
    /// Chooses what numeric pad input acts on in the timeline. The members are numbered from 0 in
    /// declaration order, so inserting a member shifts every value after it.
    /// </summary>
    internal enum CtrlNumPadMode
    {
        /// <summary>
        /// Value 0, which is also the default of an uninitialised field of this type.
        /// </summary>
        MOVEBLOCK = 0,
        MOVENL,
        TRIM,
        SPEED,
    }

	/// <summary>
	/// Defines values that represents type of player displays modes.
	/// </summary>
	internal enum CtrlOSDDisplayMode : byte
	{
		/// <summary>
		/// None
		/// </summary>
		NORMAL = 0,
		/// <summary>
		/// TrimOut
		/// </summary>
		TRIM_OUT,
		/// <summary>
		/// TrimIn
		/// </summary>
		TRIM_IN,
		/// <summary>
		/// TrimCenter
		/// </summary>
		TRIM_CENTER,
		/// <summary>
		/// Slip
		/// </summary>
		SLIP,
		/// <summary>
		/// Slide
		/// </summary>
		SLIDE
	}

	/// <summary>
	/// Defines values that represents types of recorder configurations.
	/// </summary>
	internal enum CtrlRecorderConfiguration : byte
	{
		/// <summary>
		/// Two REC Channels
		/// </summary>
		CONFIG_2_REC = 2,

		/// <summary>
		/// Four REC Channels
		/// </summary>
		CONFIG_4_REC = 4,

		/// <summary>
		/// Eight REC Channels
		/// </summary>
		CONFIG_8_REC = 8,

		/// <summary>
		/// Sixteen REC Channels
		/// </summary>
		CONFIG_16_REC = 16
	}

	/// <summary>
	/// Defines values that represents replace modes.
	/// </summary>
	internal enum CtrlReplaceMode : byte
	{
		/// <summary>
		/// None
		/// </summary>
		REPLACE_CMD_NONE = 0,
		/// <summary>
		/// Start
		/// </summary>
		REPLACE_CMD_START,
		/// <summary>
		/// Stop
		/// </summary>
		REPLACE_CMD_STOP,
		/// <summary>
		/// Cancel
		/// </summary>
		REPLACE_CMD_CANCEL
	}

	/// <summary>
	/// Type of scroll bar
	/// </summary>
	internal enum CtrlSetScrollBarAtNowLineType
	{
		/// <summary>
		/// Set Scroll Bar at the left of the timeline.
		/// </summary>
		Left,

		/// <summary>
		/// Set Scroll Bar in the center of the timeline.
		/// </summary>
		Center,

		/// <summary>
		/// Set Scroll Bar at the right of the timeline.
		/// </summary>
		Right,
	}

	/// <summary>
	/// Defines values that represents types of tags.
	/// </summary>
	[Flags]
	internal enum CtrlTagType : byte
	{
		/// <summary>
		/// None type
		/// </summary>
		NONE = 0,

		/// <summary>
		/// Swap type
		/// </summary>
		SWAP = 1,

		/// <summary>
		/// GPI type
		/// </summary>
		GPI = 2,

		/// <summary>
		/// Audio level out type
		/// </summary>
		AUDIO_LEVEL_OUT = 4,

		/// <summary>
		/// Audio level in type
		/// </summary>
		AUDIO_LEVEL_IN = 8,

		/// <summary>
		/// Effect GPI type
		/// </summary>
		EFFECT_GPI = 16,

		/// <summary>
		/// Locator type
		/// </summary>
		LOCATOR = 32,

		/// <summary>
		/// All types
		/// </summary>
		ALL = 255
	}

	/// <summary>
	/// Defines values that represents types of three point edit selections.
	/// </summary>
	internal enum CtrlThreePointEditSelection
	{
		/// <summary>
		/// MarkIn.
		/// </summary>
		MarkIn,

		/// <summary>
		/// MarkOut.
		/// </summary>
		MarkOut,

		/// <summary>
		/// Cancel.
		/// </summary>
		Cancel
	}

	/// <summary>
	/// Define different icon on tiemlien
	/// </summary>
	internal enum CtrlTimeLineIcons
	{
		/// <summary>
		/// Icon Mute
		/// </summary>
		Mute = 0,
		/// <summary>
		/// Icon unmute
		/// </summary>
		Unmute,
		/// <summary>
		/// icon zoom
		/// </summary>
		Zoom,
		/// <summary>
		/// Icon Volume
		/// </summary>
		Volume,
		/// <summary>
		/// Icon MultiTag
		/// </summary>
		MultiTag,
		/// <summary>
		/// Count of icon
		/// </summary>
		COUNT
	
	}

	/// <summary>
	/// Definition of the operations possible on a playlist item.
	/// </summary>
	internal enum CtrlTimeLineManagementItem
	{
		/// <summary>
		/// First operation. Create timeline
		/// </summary>
		CREATE = 1,
		/// <summary>
		/// Deletion operation.
		/// </summary>
		DELETE,

		/// <summary>
		/// Close operation.
		/// </summary>
		CLOSE,

		/// <summary>
		/// Publish operation.
		/// </summary>
		PUBLISH,

		/// <summary>
		/// Send to operation.
		/// </summary>
		SENDTO,

		/// <summary>
		/// Properties ...
		/// </summary>
		PROPERTIES,

		/// <summary>
		/// Create copy off line...
		/// </summary>
		CREATECOPYOFFLINE,

		/// <summary>
		/// Create copy online...
		/// </summary>
		CREATECOPYONLINE,
		/// <summary>
		/// Copy clip...
		/// </summary>
		COPYCLIP,
		/// <summary>
		/// Clearing all of tracks...
		/// </summary>
		CLEAR,
		/// <summary>
		/// Reload all clips information...
		/// </summary>
		RELOAD,
		/// <summary>
		/// Merge black...
		/// </summary>
		MERGEBLACK,

		/// <summary>
		/// Insert blank...
		/// </summary>
		INSERTBLANK,
		/// <summary>
		/// Send to default bins...
		/// </summary>
		SENDTODEFAULTBIN,

		/// <summary>
		/// Settings...
		/// </summary>
        SETTINGS,

		/// <summary>
		/// Copy short...
		/// </summary>
        COPYSHORT,

        /// <summary>
        /// Copy long...
        /// </summary>
        COPYLONG,

		/// <summary>
		/// Delete timeline and clips...
		/// </summary>
		DELETETLANDCLIPS,
		/// <summary>
		/// Export...
		/// </summary>
		EXPORT,
		/// <summary>
		/// Import...
		/// </summary>
		IMPORT,

		/// <summary>
		/// Find a blank...
		/// </summary>
		FINDBLANK,

		/// <summary>
		/// Flatten Tl to XT
		/// </summary>
		FLATTENTOXT
	}

	/// <summary>
	/// Defines values that represents types of timelines.
	/// </summary>
	internal enum CtrlTimeLineModes
	{
		/// <summary>
		/// XT
		/// </summary>
		XT = 1,
		
		/// <summary>
		/// CE
		/// </summary>
		CE = 2
	}

	/// <summary>
	/// Defines values that represents types of timelines tracks.
	/// </summary>
	internal enum CtrlTimeLineTrackType
	{
		/// <summary>
		/// Video
		/// </summary>
		VIDEO = 1,
		
		/// <summary>
		/// Audio
		/// </summary>
		AUDIO = 2
	}

	/// <summary>
	/// Types of timelines operations.
	/// </summary>
	internal enum CtrlTimelineToCreateTypeOperation : byte
	{
		/// <summary>
		/// Create new timeline... createtimeline or createcopy
		/// </summary>
		CREATE = 1,

		/// <summary>
		/// Create new timeline...only clear
		/// </summary>
		CLEAR = 2
	}

	/// <summary>
	/// Defines values that represents types of timeline copy move.
	/// </summary>
	internal enum CtrlTimelinecopyMoveType : byte
	{
		/// <summary>
		/// NONE
		/// </summary>
		NONE,
		
		/// <summary>
		/// Edit only.
		/// </summary>
		EDL_ONLY,

		/// <summary>
		/// Copy short.
		/// </summary>
		COPY_SHORT,

		/// <summary>
		/// Copy long.
		/// </summary>
		COPY_LONG
	}

	/// <summary>
	/// Defines values that represents types of tle delete results.
	/// </summary>
	internal enum CtrlTleDeleteResult
	{
		/// <summary>
		/// Success.
		/// </summary>
		SUCCESS = 0,
		
		/// <summary>
		/// ErrorWithRollback.
		/// </summary>
		ERRORWITHROLLBACK,
		
		/// <summary>
		/// ErrorUnspecified.
		/// </summary>
		ERRORUNSPECIFIED,
		
		/// <summary>
		/// ErrorWithoutRollback.
		/// </summary>
		ERRORWITHOUTROLLBACK
	}

	/// <summary>
	/// Defines values that represents types of tle full track edit movement types.
	/// </summary>
	internal enum CtrlTleFullTrackMode
	{
		/// <summary>
		/// SwapMute.
		/// </summary>
		SwapMute,
		
		/// <summary>
		/// AudioLevels.
		/// </summary>
		AudioLevels
	}

	/// <summary>
	/// Defines values that represents types of tle tracks.
	/// </summary>
	internal enum CtrlTleTrackType
	{
		/// <summary>
		/// Audio track.
		/// </summary>
		Audio,
		
		/// <summary>
		/// Video track.
		/// </summary>
		Video,
		
		/// <summary>
		/// Auxiliary track.
		/// </summary>
		AuxTrack,
		// Members the conversion statics and data classes of 016 name (another version of this enum).
		FORBIDDEN = 3,
		MAIN = 4,
	}

	/// <summary>
	/// Defines values that represents types of tle transitions movements.
	/// </summary>
	internal enum CtrlTleTransitionMode
	{
        /// <summary>
        /// Trim clips on the left of the transition (core effect)
        /// </summary>
        TrimRippleLeft,

        /// <summary>
        /// Trim clips on the right of the transition (core effect)
        /// </summary>
        TrimRippleRight,
		
        /// <summary>
        /// Trim clips on each side of the transition (core effect)
        /// </summary>
		TrimRollBoth,
		
		/// <summary>
        /// Slip IRQ at start or at end of the transition (core effect)
		/// </summary>
		Slip,

        /// <summary>
        /// Slide IRQ at, and trim clip with first/last IRQ (core effect)
        /// </summary>
		Slide,

		/// <summary>
		/// Undefined movement.
		/// </summary>
		Undefined,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        MinimumMedia = 6,
        BeginToCut = 7,
        TRANSITIONLEFTCUT = 8,
        TRANSITIONTRIMBACKWARD = 9,
        TRANSITIONTRIMFORWARD = 10,
        TRANSITIONSLIPSLIDE = 11,
        TRANSITIONSLIPSLIDEWITHUSERPOINTS = 12,
        TRANSITIONINVALID = 13,
	}

	/// <summary>
	/// Defines values that represents types of video effects.
	/// </summary>
	internal enum CtrlVideoEffect : byte
	{
		/// <summary>
		/// Effect Undefined
		/// </summary>
		UNDEFINE   = 0,
		
		/// <summary>
		/// Effect Cut
		/// </summary>
		CUT        = 1,
		
		/// <summary>
		/// Effect Mix
		/// </summary>
		MIX        = 2,
		
		/// <summary>
		/// Effect Wipe Left-Right
		/// </summary>
		WIPE_LR    = 3,
		
		/// <summary>
		/// Effect Wipe Right-Left
		/// </summary>
		WIPE_RL    = 4,
		
		/// <summary>
		/// Effect Wipe Up-Down
		/// </summary>
		WIPE_UD    = 5,
		
		/// <summary>
		/// Effect Wipe Down-Up
		/// </summary>
		WIPE_DU    = 6,

		/// <summary>
		/// Effect Fade To Black
		/// </summary>
		FADE_TO_BLACK = 65,

		/// <summary>
		/// Effect Fade From Black
		/// </summary>
		FADE_FROM_BLACK = 66,

		/// <summary>
		/// Effect Fade To From Black
		/// </summary>
		FADE_TO_FROM_BLACK = 67,
		// Members the conversion statics and data classes of 016 name (another version of this enum).
		VideoFxCut = 68,
		VideoFxMix = 69,
		VideoFxWipeDownUp = 70,
		VideoFxWipeLeftRight = 71,
		VideoFxWipeRightLeft = 72,
		VideoFxWipeUpDown = 73,
	}

	/// <summary>
	/// Defines values that represents types of views.
	/// </summary>
	internal enum CtrlViewMode
	{
		/// <summary>
		/// Player.
		/// </summary>
		Player = 0,
		
		/// <summary>
		/// Timeline.
		/// </summary>
		Timeline = 1,
		
		/// <summary>
		/// None.
		/// </summary>
		None = 2
	}
}
