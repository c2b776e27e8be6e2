using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Logic.LogicTimeline
{
    /// <summary>
    /// This interface defines the Static Class for module ***Timeline***.
    /// 
    /// Static properties from the same server (current Primary Server for example, or Current User, ...) 
    /// can be found here.  
    /// In the client side Object_LogicTimeline, the user access to the static object throughout the 
    /// client object (i.e. Object_LogicTimeline.Static)
    /// </summary>
    internal interface ILogicTimelineStatic
    {
        #region Properties
        /// <summary>
        /// State if is mix on one channel
        /// </summary>
        bool MixOnOneChannelOnChanne3 { get; set; }

        /// <summary>
        /// State if is a multiple command
        /// </summary>
        bool MultipleCommand { get; set; }
        /// <summary>
        /// Last error Code for Multiple Command
        /// </summary>
        UInt16 LastErrorCodeMultipleCommand { get; set; }
        /// <summary>
        /// Indicate if Tlo is locked
        /// </summary>
        bool IsTLOLocked { get; set; }
        /// <summary>
        /// Channel number of TLO
        /// </summary>
        int TLOChannelNum { get; set; }
        /// <summary>
        /// Serial number of TLO
        /// </summary>
        uint TLOSerialNum { get; set; }
        #endregion
        #region Methods
        /// <summary>
        /// Determine if TLO is locked on channel
        /// </summary>
        /// <param name="_serialNum"></param>
        /// <param name="_channelNum"></param>
        /// <returns></returns>
        bool IsTLOLockedOnChannel(uint _serialNum, int _channelNum);
        /// <summary>
        /// Set Audio Configuration of Timeline
        /// </summary>
        /// <param name="_serialNumber">LSM serial number</param>
        /// <param name="_channelIndex">Channel index</param>
        /// <param name="_timeline">Timeline</param>
        /// <param name="_fromDBExplorer"></param>
        /// <returns>see <see cref="TORBETOR.IPDirector.Common.ExceptionHandling.LogicQueryResult"/></returns>
        uint SetAudioConfig(uint _serialNumber, int _channelIndex, ILogicDataTimeline _timeline, bool _fromDBExplorer);
        /// <summary>
        /// Set Audio Configuration of Timeline
        /// </summary>
        /// <param name="_serialNumber">LSM serial number</param>
        /// <param name="_channelIndex">Channel index</param>
        /// <param name="_timeline">Timeline</param>
        /// <returns>see <see cref="TORBETOR.IPDirector.Common.ExceptionHandling.LogicQueryResult"/></returns>
        uint SetAudioConfig(uint _serialNumber, int _channelIndex, ILogicDataTimeline _timeline);

        /// <summary>
        /// Set Audio Configuration of Timeline and Play Timeline
        /// </summary>
        /// <param name="_serialNumber">LSM serial number</param>
        /// <param name="_channelIndex">Channel index</param>
        /// <param name="_timeline">Timeline</param>
        /// <returns>see <see cref="TORBETOR.IPDirector.Common.ExceptionHandling.LogicQueryResult"/></returns>
        uint SetAudioConfigAndPlay(uint _serialNumber, int _channelIndex, ILogicDataTimeline _timeline, bool _fromIpEdit);

        /// <summary>
        /// Set Audio Configuration of Timeline (with PGM1 Parameter)
        /// </summary>
        /// <param name="_serialNumber">LSM serial number</param>
        /// <param name="_channelIndex">Chanel Index</param>
        /// <param name="_timeline">Timeline</param>
        /// <param name="_fromIpEdit">From IpEdit</param>
        /// <param name="_audioOnPGM1">Audio On PGM1</param>
        /// <returns>see <see cref="TORBETOR.IPDirector.Common.ExceptionHandling.LogicQueryResult"/></returns>
        uint SetAudioConfig(uint _serialNumber, int _channelIndex, ILogicDataTimeline _timeline, bool _fromIpEdit, bool _audioOnPGM1);

        /// <summary>
        /// Set Audio Configuration of Timeline (with PGM1 Parameter)
        /// </summary>
        /// <param name="_serialNumber">LSM serial number</param>
        /// <param name="_channelIndex">Chanel Index</param>
        /// <param name="_timeline">Timeline</param>
        /// <param name="_fromIpEdit">From IpEdit</param>
        /// <param name="_audioOnPGM1">Audio On PGM1</param>
        /// <param name="_play">Play state</param>
        /// <returns>see <see cref="TORBETOR.IPDirector.Common.ExceptionHandling.LogicQueryResult"/></returns>
        uint SetAudioConfig(uint _serialNumber, int _channelIndex, ILogicDataTimeline _timeline, bool _fromIpEdit, bool _audioOnPGM1, bool _play);

        /// <summary>
        /// Set Audio Configuration of Timeline (with PGM1 Parameter)
        /// </summary>
        /// <param name="_serialNumber">LSM serial number</param>
        /// <param name="_channelIndex">Chanel Index</param>
        /// <param name="_timeline">Timeline</param>
        /// <param name="_fromIpEdit">From IpEdit</param>
        /// <param name="_audioOnPGM1">Audio On PGM1</param>
        /// <param name="_play">Play state</param>
        /// <param name="_IsAirEdit">Is AirEDit</param>
        /// <returns>see <see cref="TORBETOR.IPDirector.Common.ExceptionHandling.LogicQueryResult"/></returns>
        uint SetAudioConfig(uint _serialNumber, int _channelIndex, ILogicDataTimeline _timeline, bool _fromIpEdit, bool _audioOnPGM1, bool _play, bool _IsAirEdit);

        /// <summary>
        /// Get Timeline Recording channel audio type used by transition (SDI vs IP) 
        /// </summary>
        /// <param name="_lsmSerialNum">Lsm serial number</param>
        /// <returns>Audio type</returns>
        byte GetAudioType(UInt32 _lsmSerialNum);

        #region Convert Functions for v3.x
        /// <summary>
        /// ToTracks
        /// </summary>
        /// <param name="_track">Track</param>
        /// <returns></returns>
        ReturnCodeGeneric<UInt16> ToTracks(int _track);

        /// <summary>
        /// ToTracks
        /// </summary>
        /// <param name="_tracks">List of tracks</param>
        /// <returns></returns>
        ReturnCodeGeneric<UInt16> ToTracks(System.Collections.Generic.List<int> _tracks);

        /// <summary>
        /// Convert UInt16 to Track
        /// </summary>
        /// <param name="_bitmask">E.g. 2024</param>
        /// <returns>List of Tracks</returns>
        ReturnCodeGeneric<System.Collections.Generic.List<int>> FromTracks(UInt16 _bitmask);

        /// <summary>
        /// Convert float to byte[]
        /// </summary>
        /// <param name="_value">float value</param>
        /// <returns>array of byte</returns>
        ReturnCodeGeneric<byte[]> FloatToByteParam(float _value);

        /// <summary>
        /// Convert short to byte[]
        /// </summary>
        /// <param name="_value">short value</param>
        /// <returns>array of byte</returns>
        ReturnCodeGeneric<byte[]> ShortToByteParam(short _value);

        /// <summary>
        /// Convert byte[] to float
        /// </summary>
        /// <param name="_param">array of byte</param>
        /// <param name="_mono">mono</param>
        /// <returns>float value</returns>
        ReturnCodeGeneric<float> ByteParamToFloat(byte[] _param, int _mono);

        /// <summary>
        /// Convert byte[] to short
        /// </summary>
        /// <param name="_param">array of byte</param>
        /// <param name="_mono">mono</param>
        /// <returns>short value</returns>
        ReturnCodeGeneric<short> ByteParamToShort(byte[] _param, int _mono);
        #endregion
        #region Convert functions specific for v5.x

        /// <summary>
        /// Gets the kit size in numbers of hard-drives.
        /// </summary>
        /// <param name="_lsmSerialNum"></param>
        /// <returns></returns>
        byte getStorageNumUser(UInt32 _lsmSerialNum);

        #endregion

        /// <summary>
        /// Get Available SerialNums
        /// </summary>
        /// <returns>List of UInt32</returns>
        List<UInt32> GetAvailableSerailNums();

        /// <summary>
        /// Get Timeline with informations only
        /// </summary>
        /// <param name="_id">Timeline ID</param>
        /// <returns>Timeline Info</returns>
        ILogicDataTimeline GetTimelineInfo(int _id);

        /// <summary>
        /// Get element ID by element Guid
        /// </summary>
        /// <param name="_elemGuid">Element Guid</param>
        /// <returns>Element Id</returns>
        int GetElemIDByGuid(Guid _elemGuid);

        /// <summary>
        /// Can I Publish Timeline
        /// </summary>
        /// <param name="_timelineID">Timeline ID</param>
        /// <returns>True if user can publish</returns>
        bool CanIPublish(int _timelineID);

        /// <summary>
        /// Can I Create Timeline
        /// </summary>
        /// <returns>True if user can create timeline</returns>
        bool CanICreate();

        /// <summary>
        /// Can I Delete Timeline
        /// </summary>
        /// <param name="_timelineID">Timeline ID</param>
        /// <returns>True if user can delete timeline</returns>
        bool CanIDelete(int _timelineID);

        /// <summary>
        /// Can I Modify Timeline
        /// </summary>
        /// <param name="_timelineID">Timeline ID</param>
        /// <returns>True if user can modify timeline</returns>
        bool CanIModify(int _timelineID);

        /// <summary>
        /// Update Timeline
        /// </summary>
        /// <param name="_timeline">Timeline</param>
        void UpdateTimeline(ILogicDataTimeline _timeline);

        /// <summary>
        /// Convert Playlist into Timeline on LSM
        /// </summary>
        /// <param name="_playlistID">Playlist ID</param>
        /// <param name="_serialNum">SerialNum of LSM to convert playlist on the first 5, 6, 7 channel</param>
        /// <param name="_lockList">If the timeline playlist is locked</param>
        /// <param name="_E2AMode"></param>
        /// <param name="_ConvertPlaylistArg"></param>
        /// <returns> if succeed => 0 or else </returns>
        uint ConvertPlaylistIntoTimeline(int _playlistID, uint _serialNum, bool _lockList, bool _E2AMode, ILogicDataTimelineConvertPlaylist _ConvertPlaylistArg);

        /// <summary>
        /// Convert Playlist into Timeline on LSM
        /// </summary>
        /// <param name="_playlistID">Playlist ID</param>
        /// <param name="_serialNum">SerialNum of LSM to convert playlist on the first 5, 6, 7 channel</param>
        /// <returns> if succeed => 0 or else </returns>
        uint ConvertPlaylistIntoTimeline(int _playlistID, uint _serialNum);
        #region not used elswhere than the logic
        /// <summary>
        /// Determines whether the Clip is in the room of the job in Restore.
        /// </summary>
        /// <param name="_clipID">Clip ID</param>
        /// <returns></returns>
        bool IsClipInJobRestoreList(int _clipID);

        #endregion not used in GUI

        /// <summary>
        /// Gets the get timeline locked. C172 fake GetStillOn channel
        /// </summary>
        /// <param name="_channelNum">The channel num.</param>
        /// <param name="_LsmSerialNumber">The LSM serial number.</param>
        /// <returns></returns>
        bool GetTimelineLocked(byte _channelNum, UInt32 _LsmSerialNumber);
        /// <summary>
        /// Determines whether the elements in timeline is already in the jobs as restored.
        /// </summary>
        /// <param name="_DataTimeline">The timeline to check the elements.</param>
        /// <returns>Whether the the elements timeline is already in the jobs as restored.</returns>
        ReturnCodeGeneric<bool> HasTLOfflineElem(ILogicDataTimeline _DataTimeline);

        /// <summary>
        /// Gets the idby serial num and timeline num.
        /// </summary>
        /// <param name="_lsmSerialNum">The LSM serial number.</param>
        /// <param name="_lsmTimelineNum">The LSM timeline number.</param>
        /// <returns>Timeline ID</returns>
        ReturnCodeGeneric<int?> GetIDBySerialNumAndTimelineNum(UInt32 _lsmSerialNum, int _lsmTimelineNum);
        #endregion
    }

    #region LogicTimelineEnum

    /// <summary>
    /// Audio layouts for the recorder, keyed by byte. The values are not in name order and have
    /// gaps, so each name must keep its own number. Never renumber or reorder these, because the
    /// number is what gets stored or sent.
    /// </summary>
    internal enum LogicAudioConfiguration : byte
    {
        CONFIG_4REC_1_TRACK_4_MONO = 2,
        CONFIG_4REC_2_TRACK_2_MONO = 5,
        CONFIG_4REC_4_TRACK_1_MONO = 9,
        CONFIG_4REC_4_TRACK_2_MONO = 10,
        CONFIG_8REC_1_TRACK_8_MONO = 3,
        CONFIG_8REC_2_TRACK_4_MONO = 6,
        CONFIG_8REC_4_TRACK_2_MONO = 11,
        /// <summary>
        /// Its value of 8 sits between the 2-track and 4-track 8-recorder layouts. Look it up by
        /// name, never by arithmetic on neighbouring values.
        /// </summary>
        CONFIG_8REC_2_TRACK_62_MONO = 8,
        CONFIG_16REC_1_TRACK_16_MONO = 17,
        CONFIG_16REC_2_TRACK_8_MONO = 18,
        /// <summary>
        /// The 16-recorder entries are 17, 18, 19 and 16, so 16 comes last even though it is the
        /// lowest value. Code that checks for 16-recorder layouts with a range test starting at 17
        /// would leave this one out.
        /// </summary>
        CONFIG_16REC_4_TRACK_2266_MONO = 19,
        CONFIG_16REC_4_TRACK_2626_MONO = 16,
    };
    
    /// <summary>
    /// Where an effect sits relative to the cut point. NONE is zero, so a default-initialised value
    /// means no placement.
    /// </summary>
    internal enum LogicEffectPosition : byte { NONE = 0, BEFORE = 1, AFTER = 2, CENTERED = 3, END = 4, MIDDLE = 5, START = 6, ePosBottom = 7, ePosCenter = 8, ePosTop = 9 };
    /// <summary>
    /// Video transition codes. The basic transitions are 1 to 6, while the fade-to or
    /// fade-from-black family starts at 65. Any check for a plain wipe or mix must not assume the
    /// values run on without gaps.
    /// </summary>
    internal enum LogicVideoEffect : byte
    {
        UNDEFINE = 0,
        CUT = 1,
        MIX = 2,
        WIPE_LR = 3,
        WIPE_RL = 4,
        WIPE_UD = 5,
        WIPE_DU = 6,
        /// <summary>
        /// The fades use a separate numeric block from 65 upward. FADE_TO_FROM_BLACK is 67, which
        /// is 65 plus 2, but it is a value in its own right, not a combination of flags.
        /// </summary>
        FADE_TO_BLACK = 65,
        FADE_FROM_BLACK = 66,
        FADE_TO_FROM_BLACK = 67,
    }
    /// <summary>
    /// Audio transition codes are a separate byte space from the video ones. CUT and MIX share the
    /// numbers 1 and 2 with LogicVideoEffect, but 3 means HARD_CUT here and WIPE_LR there, so never
    /// cast one enum to the other.
    /// </summary>
    internal enum LogicAudioEffect : byte
    {
        UNDEFINE = 0,
        CUT = 1,
        MIX = 2,
        HARD_CUT = 3,
        MICRO_MIX = 4,
        PLAYLIST_CUT_MIX = 5,
    }

    internal enum LogicRecorderAssignedArea
    {
        Unknown = 0,
        RecordingOn = 1,
        Recorder = 2,
        RecordingIdle = 3,
        RecorderIdle = 4
    }

    internal enum LogicClipStatus : byte { NOT_PRESENT = 0, PRESENT = 1 }

    /// <summary>
    /// These are bit flags, so tags combine by bitwise OR. For example, SWAP | GPI gives 0x03. ALL
    /// is 0xFF and sets the two top bits as well, which have no named tag. Test for a single kind
    /// with a bitwise AND, not equality.
    /// </summary>
    [FlagsAttribute]
    internal enum LogicTagType : byte
    {
        /// <summary>
        /// NONE is zero, so "(value &amp; NONE) != 0" is always false. Compare against NONE with
        /// equality instead.
        /// </summary>
        NONE = 0,
        SWAP = 0x01,
        GPI = 0x02,
        AUDIO_LEVEL_OUT = 0x04,
        AUDIO_LEVEL_IN = 0x08,
        EFFECT_GPI = 0x10,
        LOCATOR = 0x20,
        ALL = 0xFF
    };
    /// <summary>
    /// Overwrite and insert are stored as separate bit values, 0x01 and 0x02, and there is no zero
    /// member. A default-initialised LogicModes is therefore 0, which names neither mode.
    /// </summary>
    internal enum LogicModes : byte { OVERWRITE = 0x01, INSERT = 0x02, DEFAULT_MODE = 3, eRelativeMode = 4 };
    internal enum LogicGPIType : byte { NONE = 0, PULSE_HIGH = 1, PULSE_LOW = 2, LEVEL_HIGH = 3, LEVEL_LOW = 4, ReplaceIn = 5, unknown = 6 };
    /// <summary>
    /// Replace command phases: start, stop and cancel. Zero means no replace command.
    /// </summary>
    internal enum LogicReplaceMode : byte { REPLACE_CMD_NONE = 0, REPLACE_CMD_START = 1, REPLACE_CMD_STOP = 2, REPLACE_CMD_CANCEL = 3, REPLACE_FROM_PLAY_TC = 4, REPLACE_FULL_CLIP = 5, REPLACE_TO_PLAY_TC = 6 };
    /// <summary>
    /// Command identifiers numbered from 1. TL* entries act on the timeline and AE* entries form a
    /// second group, but the two groups are interleaved by number: TLAppend, TLEndMultipleCommand
    /// and TLMergeBlack come after the AE block. Do not classify a command by numeric range.
    /// </summary>
    internal enum LogicCommandType
    {
        TLInsertClip = 1,
        TLResizeClip = 2,
        TLRoll = 3,
        TLRemoveClip = 4,
        TLMoveClip = 5,
        TLAddLocator = 6,
        TLUpdateLocator = 7,
        TLRemoveLocator = 8,
        TLCutElem = 9,
        TLSlip = 10,
        TLSlide = 11,
        TLInsertTag = 12,
        TLUpdateTag = 13,
        TLRemoveTag = 14,
        TLOffsetTag = 15,
        TLReplace = 16,
        TLUpdateTransition = 17,
        TLUpdateRangeTag = 18,
        TLAudioLevelRangeTag = 19,
        TLRemoveRangeTag = 20,
        TLAudioLevelResetTag = 21,
        TLUpdateSpeed = 22,
        AEAddUserMark = 23,
        AEUnmark = 24,
        AEReplaceVideo = 25,
        AEReplaceAudio = 26,
        AEReplace = 27,
        AEOverlap = 28,
        AESlowMo = 29,
        AEAddLocator = 30,
        AERemoveLocator = 31,
        AEMute = 32,
        AEFreeze = 33,
        AESplit = 34,
        TLAppend = 35,
        /// <summary>
        /// This value is the end marker for a batch of commands, which fits the MultipleCommand
        /// flag and LastErrorCodeMultipleCommand on the static interface.
        /// </summary>
        TLEndMultipleCommand = 36,
        TLMergeBlack = 37
    }
    /// <summary>
    /// Channel output configuration. There is no zero member, so a default value of 0 does not
    /// match any configuration.
    /// </summary>
    internal enum LogicConfig : byte { CONFIG_2_PGM = 1, CONFIG_TL = 2, CONFIG_2_PGM_ON_PGM1 = 3 };
    internal enum LogicMatchFrameReplace : byte { NO_MATCH_FRAME = 0, MATCH_FRAME_REPLACE = 1, MATCH_FRAME_REPLACE_ALT = 2 };
    /// <summary>
    /// Each value equals the number of recorders, so the numeric value can be read as a count. For
    /// example, CONFIG_8_REC is 8.
    /// </summary>
    internal enum LogicRecorderConfiguration : byte { CONFIG_2_REC = 2, CONFIG_4_REC = 4, CONFIG_8_REC = 8, CONFIG_16_REC = 16 };

    internal enum LogicOSDDisplayMode : byte
    {
        NORMAL = 0,
        TRIM_OUT = 1,
        TRIM_IN = 2,
        TRIM_CENTER = 3,
        SLIP = 4,
        SLIDE = 5
    }

    internal enum LogicTimelineToCreateTypeOperation : byte { CREATE = 1, CLEAR = 2 };

    /// <summary>
    /// Track kind for the editing engine. Note that Audio is 0 and Video is 1 here, while
    /// LogicTimeLineTrackType uses VIDEO = 1 and AUDIO = 2. Map between the two explicitly and
    /// never cast.
    /// </summary>
    internal enum LogicTleTrackType : int
    {
        Audio = 0,
        Video = 1,
        AuxTrack = 2,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        AUDIO = Audio,
        VIDEO = Video,
    }

    internal enum LogicTimeLineModes : int
    {
        XT = 1,
        CE = 2
    }

    /// <summary>
    /// Undefined is the last value, 5, not 0. A default-initialised value of 0 therefore means
    /// TrimRippleLeft, not "no mode".
    /// </summary>
    internal enum LogicTleTransitionMode : int
    {
        TrimRippleLeft = 0,
        TrimRippleRight = 1,
        TrimRollBoth = 2,
        Slip = 3,
        Slide = 4,
        Undefined = 5,
        // Other names callers use: an alias of the member with the same meaning, else a value of its own.
        Both = 6,
        NONE = 7,
        Right = 8,
        SLIP_SLIDE = 9,
        TLE_TRANSITION_JOIN_AND_TRIM_TYPE = 10,
        TRIM_AFTER = 11,
        TRIM_BEFORE = 12,
        TRIM_SELECT = 13,
        TRIM_SELECT_WITH_GAP = 14,
    }

    /// <summary>
    /// How the now line moves after an operation. Zero keeps it where it is.
    /// </summary>
    internal enum LogicMoveNowLineMode : int
    {
        NoMove = 0,         // Now Line don't move
        MoveToEnd = 1,    // Now line move to the end of Timeline
        MoveToIRQ = 2
    }

    /// <summary>
    /// Timeline management menu actions, numbered 1 to 22 with no gaps. New entries should be added
    /// at the end so existing numbers keep their meaning.
    /// </summary>
    internal enum LogicTimeLineManagementItem : int
    {
        CREATE = 1,
        DELETE = 2,
        CLOSE = 3,
        PUBLISH = 4,
        SENDTO = 5,
        PROPERTIES = 6,
        CREATECOPYOFFLINE = 7,
        CREATECOPYONLINE = 8,
        COPYCLIP = 9,
        CLEAR = 10,
        RELOAD = 11,
        MERGEBLACK = 12,
        INSERTBLANK = 13,
        SENDTODEFAULTBIN = 14,
        SETTINGS = 15,
        COPYSHORT = 16,
        COPYLONG = 17,
        DELETETLANDCLIPS = 18,
        EXPORT = 19,
        IMPORT = 20,
        FINDBLANK = 21,
        FLATTENTOXT = 22
    }

    /// <summary>
    /// This numbering differs from LogicTleTrackType, which uses Audio = 0 and Video = 1.
    /// </summary>
    internal enum LogicTimeLineTrackType : int
    {
        VIDEO = 1,
        AUDIO = 2
    }

    /// <summary>
    /// Copy or move variants for a timeline. EDL_ONLY has value 1. COPY_SHORT and COPY_LONG match
    /// the COPYSHORT and COPYLONG management items by name only, not by number.
    /// </summary>
    internal enum LogicTimelinecopyMoveType : byte
    {
        NONE = 0,
        EDL_ONLY = 1,
        COPY_SHORT = 2,
        COPY_LONG = 3
    }

    #region ThreePointEdit
    /// <summary>
    /// Which point of a three-point edit the user chose. Cancel is a value of its own, 2, so
    /// callers must handle it apart from the two marks.
    /// </summary>
    internal enum LogicThreePointEditSelection : int
    {
        MarkIn = 0,
        MarkOut = 1,
        Cancel = 2
    }
    #endregion ThreePointEdit

    #endregion
}
