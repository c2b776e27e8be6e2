using System;


namespace TimeLineObjects
{
    /// <summary>
    /// Pairs the ticket numbers for the IP and XT sides of one timeline operation.
    /// </summary>
    public class TimeLineTickets
    {
        #region fields
        private int m_IPTicket;
        private int m_XTTicket;
        #endregion

        #region Properties

        public int IPTicket
        {
            get
            {
                return m_IPTicket;
            }
            set
            {
                m_IPTicket = value;
            }
        }

        public int XTTicket
        {
            get
            {
                return m_XTTicket;
            }
            set
            {
                m_XTTicket = value;
            }
        }

        #endregion
    }


    /// <summary>
    /// Holds only the step count passed in at construction.
    /// </summary>
    public class BrowseParameters
    {
        public int m_Step;
        public BrowseParameters(int _Step)
        {
            m_Step = _Step;
        }
    }
    /// <summary>
    /// Values of a timeline element's Status (0 offline, 1 when its asset is on a server, as the
    /// database manager sets it; MOVED after a drag) and DiffStatus (16 while its clip is still
    /// growing, the appended end of a train).
    /// </summary>
    public static class TimelineElemStatus
    {
        public const ushort Offline = 0;
        public const ushort Online = 1;
        public const ushort MOVED = 2;
        public const byte APPENDED = 16;
    }

    /// <summary>
    /// Type-length-value tag types: a volume tag is an audio level tag, kept with the level-in tags.
    /// </summary>
    public enum TLV_type : byte
    {
        TLV_TYPE_VOLUME = (byte)TimeLineConstants.TagType.AUDIO_LEVEL_IN
    }

    public class TimeLineConstants
    {
        /// <summary>
        /// Values are byte-sized and start at 1, so 0 is not a valid configuration.
        /// </summary>
        public enum Config : byte
        {
            CONFIG_2_PGM = 1,
            CONFIG_TL = 2,
            CONFIG_2_PGM_ON_PGM1 = 3
        };

        public enum TimeLineModes : int
        {
            XT = 1,
            CE = 2
        }

        public enum TimeLineTrackType : int
        {
            VIDEO = 1,
            AUDIO = 2,
            Video = VIDEO, Audio = AUDIO, VideoTrack = VIDEO, AudioTrack = AUDIO
        }
        //general constants
        public static readonly ushort MASK_VIDEO_1 = 0x1;
        public static readonly ushort MASK_AUDIO_1 = 0x2;
        public static readonly ushort MASK_AUDIO_2 = 0x4;
        public static readonly ushort MASK_AUDIO_3 = 0x8;
        public static readonly ushort MASK_AUDIO_4 = 0x10;
        /// <summary>
        /// Must match the number of MASK_AUDIO_n bits above.
        /// </summary>
        public static readonly ushort MAX_AUDIO_TRACKS = 4;

        /// <summary>
        /// Values are fixed byte codes and do not follow declaration order; for example, 0x08 sits
        /// after 0x0B.
        /// </summary>
        public enum AudioConfiguration : byte
        {
            CONFIG_4REC_1_TRACK_4_MONO = 0x02,
            CONFIG_4REC_2_TRACK_2_MONO = 0x05,
            CONFIG_4REC_4_TRACK_1_MONO = 0x09,
            CONFIG_4REC_4_TRACK_2_MONO = 0x0A,

            CONFIG_8REC_1_TRACK_8_MONO = 0x03,
            CONFIG_8REC_2_TRACK_4_MONO = 0x06,
            CONFIG_8REC_4_TRACK_2_MONO = 0x0B,

            CONFIG_8REC_2_TRACK_62_MONO = 0x08,

            // Other spellings used by the engine, named after their track layout.
            Stereo4 = CONFIG_4REC_4_TRACK_1_MONO, TORBETOR_AUDIO_CONFIG_W_8_1 = CONFIG_4REC_4_TRACK_1_MONO,
            Stereo2_2 = CONFIG_4REC_2_TRACK_2_MONO, TORBETOR_AUDIO_CONFIG_W_4_2 = CONFIG_4REC_2_TRACK_2_MONO,
            Stereo2_2Repeat = CONFIG_4REC_4_TRACK_2_MONO, TORBETOR_AUDIO_CONFIG_C_4_2 = CONFIG_4REC_4_TRACK_2_MONO,
            Mono4 = CONFIG_4REC_1_TRACK_4_MONO, TORBETOR_AUDIO_CONFIG_C_2_4 = CONFIG_4REC_1_TRACK_4_MONO,
            Stereo4_4 = CONFIG_8REC_4_TRACK_2_MONO, TORBETOR_AUDIO_CONFIG_W_4_4 = CONFIG_8REC_4_TRACK_2_MONO,
            Mono4_4 = CONFIG_8REC_2_TRACK_4_MONO, TORBETOR_AUDIO_CONFIG_W_8_2 = CONFIG_8REC_2_TRACK_4_MONO,
            Stereo4_4Repeat = CONFIG_8REC_2_TRACK_62_MONO, TORBETOR_AUDIO_CONFIG_MIXMINUS = CONFIG_8REC_2_TRACK_62_MONO, Mix_8_1_2 = CONFIG_8REC_2_TRACK_62_MONO,
            Mono8 = CONFIG_8REC_1_TRACK_8_MONO, TORBETOR_AUDIO_CONFIG_C_8_2 = CONFIG_8REC_1_TRACK_8_MONO,
            Rec4Track4Mono = CONFIG_4REC_1_TRACK_4_MONO, Rec4Track2Mono = CONFIG_4REC_2_TRACK_2_MONO, Rec4Track1Mono = CONFIG_4REC_4_TRACK_1_MONO, Rec4Track2Mono4Track1Stereo = CONFIG_4REC_4_TRACK_2_MONO,
            Rec8Track8Mono = CONFIG_8REC_1_TRACK_8_MONO, Rec8Track4Mono = CONFIG_8REC_2_TRACK_4_MONO, Rec8Track2Mono = CONFIG_8REC_4_TRACK_2_MONO, Rec8Track2Mono6Track1Stereo = CONFIG_8REC_2_TRACK_62_MONO
        };

        #region bitMask
        //bit mask constants
        public enum Modes : byte
        {
            OVERWRITE = 0x1,
            INSERT = 0x2,
            // Modes that the edit configuration never takes.
            REPLACE = 0x4,
            FIT = 0x8,
            APPEND = 0x10,
            Split = 0x20,
            LINKED = 0x40,
            // Other spellings used by the engine; a ripple trim and the Insert button (EDIT) insert,
            // a move, a wipe and a manual cut overwrite.
            Insert = INSERT, InsertMode = INSERT, INSERT_MODE = INSERT, Trim = INSERT,
            Overwrite = OVERWRITE, OverWrite = OVERWRITE, OverwriteMode = OVERWRITE, eOverwrite = OVERWRITE,
            MOVE = OVERWRITE, Wipe = OVERWRITE, ManualMode = OVERWRITE, Normal = OVERWRITE, EDIT = INSERT
        }

        public enum VideoEffect : byte
        {
            UNDEFINE = 0x0,
            CUT = 0x1,
            MIX = 0x2,
            WIPE_LR = 0x3,
            WIPE_RL = 0x4,
            WIPE_UD = 0x5,
            WIPE_DU = 0x6,
            /// <summary>
            /// Fade values use 0x40 and up, kept apart from the cut, mix and wipe codes 0x1 to 0x6.
            /// </summary>
            FADE_TO_BLACK = 0x41,
            FADE_FROM_BLACK = 0x42,
            FADE_TO_FROM_BLACK = 0x43,
            MotionBlur = 0x7,
            VFX_CUT = CUT, VFX_FADE = MIX, WIPE = WIPE_LR, SlideUp = WIPE_DU, SlideDown = WIPE_UD
        }

        public enum EffectVideo : byte
        {
            NOEFFECT = (byte)VideoEffect.UNDEFINE,
            CUT = (byte)VideoEffect.CUT
        }

        /// <summary>
        /// The transition types sent to the server; any video effect above WIPE goes as a plain WIPE.
        /// </summary>
        public enum TransitionType : byte
        {
            CUT = (byte)VideoEffect.CUT,
            MIX = (byte)VideoEffect.MIX,
            WIPE = (byte)VideoEffect.WIPE_LR
        }

        /// <summary>
        /// Effect types of a block on a key track.
        /// </summary>
        public enum KeyTypes : byte
        {
            KeyIgnore = 0,
            KeyUnder = 1,
            KeyOver = 2,
            KeyBehind = 3,
            KeyAbove = KeyOver,
            KeyFront = KeyBehind
        }

        public enum EffectTypes : byte
        {
            AudioUnder = 0x6
        }

        /// <summary>
        /// Who asks a timeline command of the server.
        /// </summary>
        public enum TIMELINEASKFROM : byte
        {
            FROMAPPLI = 1
        }

        /// <summary>
        /// The Command.Type byte of each timeline command.
        /// </summary>
        public static class CommandType
        {
            public const byte RESIZE = (byte)Commands.TimeLineCommand.CommandType.TLResizeClip;
            public const byte ROLL = (byte)Commands.TimeLineCommand.CommandType.TLRoll;
            public const byte REMOVE = (byte)Commands.TimeLineCommand.CommandType.TLRemoveClip;
            public const byte MOVEELEM = (byte)Commands.TimeLineCommand.CommandType.TLMoveClip;
            public const byte REMOVELOC = (byte)Commands.TimeLineCommand.CommandType.TLRemoveLocator;
            public const byte SLIP = (byte)Commands.TimeLineCommand.CommandType.TLSlip;
            public const byte SLIDE = (byte)Commands.TimeLineCommand.CommandType.TLSlide;
            public const byte TAG_REMOVE = (byte)Commands.TimeLineCommand.CommandType.TLRemoveTag;
            public const byte TAG_OFFSET = (byte)Commands.TimeLineCommand.CommandType.TLOffsetTag;
            public const byte REPLACE = (byte)Commands.TimeLineCommand.CommandType.TLReplace;
            // The names the timeline controller sends them under.
            public const byte CommandType_Insert = (byte)Commands.TimeLineCommand.CommandType.TLInsertClip;
            public const byte CommandType_Move = MOVEELEM;
            public const byte CommandType_Remove = REMOVE;
            public const byte CommandType_Resize = RESIZE;
            public const byte CommandType_Cut = (byte)Commands.TimeLineCommand.CommandType.TLCutElem;
            public const byte CommandType_Roll = ROLL;
            public const byte CommandType_Slip = SLIP;
            public const byte CommandType_Slide = SLIDE;
            public const byte CommandType_Replace = REPLACE;
            public const byte CommandType_UpDateTransition = (byte)Commands.TimeLineCommand.CommandType.TLUpdateTransition;
            public const byte CommandType_UpDateSpeed = (byte)Commands.TimeLineCommand.CommandType.TLUpdateSpeed;
            public const byte CommandType_InsertTag = (byte)Commands.TimeLineCommand.CommandType.TLInsertTag;
            public const byte CommandType_UpdateTag = (byte)Commands.TimeLineCommand.CommandType.TLUpdateTag;
            public const byte CommandType_RemoveTag = TAG_REMOVE;
            public const byte CommandType_OffsetTag = TAG_OFFSET;
            public const byte CommandType_AudioLevelRange = (byte)Commands.TimeLineCommand.CommandType.TLAudioLevelRangeTag;
            public const byte CommandType_AudioLevelRemove = (byte)Commands.TimeLineCommand.CommandType.TLRemoveRangeTag;
            public const byte CommandType_AudioLevelReset = (byte)Commands.TimeLineCommand.CommandType.TLAudioLevelResetTag;
            public const byte INSERT_ELEMENT = CommandType_Insert;
            /// <summary>A track added to the timeline; no edit command (1 to 41) has this type.</summary>
            public const byte TYPE_TRACK_INSERT = 0x80;
            public const byte UPDATE_TRANSITION = CommandType_UpDateTransition;
            public const byte CommandType_Fluidity = (byte)Commands.TimeLineCommand.CommandType.TLFluidity;
        }

        public enum EffectPosition : byte
        {
            NONE = 0x00,
            BEFORE = 0x01,
            AFTER = 0x02,
            CENTERED = 0x03,
            // Other spellings used by the engine: before the cut is on the out of the previous
            // clip, after the cut on the in of the next one.
            Before = BEFORE, EFFECT_POSITION_BEFORE = BEFORE, BEGIN = BEFORE, OUT = BEFORE, Out = BEFORE, eOut = BEFORE, EFFECT_POS_OUT = BEFORE,
            CenterToOut = BEFORE, LEFT = BEFORE, Start = BEFORE, Mix_Out = BEFORE,
            After = AFTER, EFFECT_POSITION_AFTER = AFTER, IN = AFTER, In = AFTER, eIn = AFTER, EFFECT_POS_IN = AFTER,
            InToCenter = AFTER, RIGHT = AFTER, End = AFTER, Mix_In = AFTER,
            Around = CENTERED, On = CENTERED, CENTER = CENTERED, Center = CENTERED, eCenter = CENTERED, EFFECT_POS_BOTH = CENTERED,
            EFFECT_POSITION_CENTERED = CENTERED, Middle = CENTERED, Mix_Center = CENTERED,
            OFF = NONE, Cut = NONE
        }

        public enum AudioEffect : byte
        {
            UNDEFINE = 0x0,
            CUT = 0x1,
            MIX = 0x2,
            HARD_CUT = 0x03,
            MICRO_MIX = 0x4,
            PLAYLIST_CUT_MIX = 0x5,
            AFX_CUT = CUT, AFX_FADE = MIX, XFADE = MIX, AFX_INSERT = HARD_CUT, AFX_REPLACE = PLAYLIST_CUT_MIX
        }

        public enum ClipStatus : byte
        {
            NOT_PRESENT = 0x00,
            PRESENT = 0x01
        }

        public enum ReplaceMode : byte
        {
            REPLACE_CMD_NONE = 0x00,
            REPLACE_CMD_START = 0x01,
            REPLACE_CMD_STOP = 0x02,
            REPLACE_CMD_CANCEL = 0x03,
            INSERT = REPLACE_CMD_START, MODE_1 = REPLACE_CMD_START, REPLACE_FIRST_STEP = REPLACE_CMD_START,
            STOP = REPLACE_CMD_STOP, REPLACE_SECOND_STEP = REPLACE_CMD_STOP, CANCEL = REPLACE_CMD_CANCEL
        }

        public enum RecorderConfiguration : byte
        {
            CONFIG_2_REC = 0x02,
            CONFIG_4_REC = 0x04,
            CONFIG_8_REC = 0x08,
            CONFIG_16_REC = 0x10,
            /// <summary>
            /// The storage audio type of a server without a configuration, and of a deleted one.
            /// </summary>
            DEFAULT = 0x00,
            NO_CONFIG_RECORDER = 0xFF,
            // The recorder layouts of the multi-track timelines (2, 3 or 5 tracks).
            RECORDER_6TR_4a2a = 0x20,
            RECORDER_16TR_4a12_41s8_42s8 = 0x21,
            RECORDER_16TR_12a4_41s8_42s8 = 0x22,
            RECORDER_16TR_4a12_81s8_82s8_41s4_42s4 = 0x23,
            RECORDER_16TR_12a4_81s8_82s8_41s4_42s4 = 0x24,
            RECORDER_16TR_4a12_41s8_42s8_81s4_82s4 = 0x25
        }

        public enum MatchFrameReplace : byte
        {
            NO_MATCH_FRAME = 0x0,
            MATCH_FRAME_REPLACE = 0x1,
            MATCH_FRAME_REPLACE_ALT = 0x2,
            OVERWRITE = NO_MATCH_FRAME, OVERWRITE_MATCHFRAMEREPLACE = MATCH_FRAME_REPLACE, REPLACE = MATCH_FRAME_REPLACE,
            OVERWRITE_MATCHFRAMEREPLACE_WITHORIGINALTC = MATCH_FRAME_REPLACE_ALT, REPLACE_AND_TRIM = MATCH_FRAME_REPLACE_ALT
        }

        public enum OSDDisplayMode : byte
        {
            NORMAL = 0x0,
            TRIM_OUT = 0x1,
            TRIM_IN = 0x2,
            TRIM_CENTER = 0x3,
            SLIP = 0x4,
            SLIDE = 0x5,
            // Other spellings used by the screen and the engine.
            Default = NORMAL, NormalMode = NORMAL, OSD_NORMAL_MODE = NORMAL, OSD_COMMON = NORMAL, OSD = NORMAL, Command = NORMAL,
            CPlayerRegulierOSDMode = NORMAL, LIVE = NORMAL, Player = NORMAL, TC = NORMAL, TIMELINE = NORMAL,
            OSD_TRIM_LEFT = TRIM_OUT, buildup_left = TRIM_OUT, ResizingRightC1 = TRIM_OUT,
            OSD_TRIM_RIGHT = TRIM_IN, buildup_right = TRIM_IN, ResizingLeftC2 = TRIM_IN,
            OSD_TRIM_BOTH = TRIM_CENTER, buildup_both = TRIM_CENTER, NORMAL_TRIM_IN_OUT = TRIM_CENTER, all = TRIM_CENTER,
            BiColorTransition = TRIM_CENTER, BiColorTrimmingTransition = TRIM_CENTER,
            OSD_TRIM_SLIP = SLIP, edit_slipslide = SLIP, OSD_TRIM_SLIDE = SLIDE
        }

        //for Live train management (we specify witch command the TL recorder must check)
        [Flags]
        public enum TagType : byte
        {
            // No tags
            NONE = 0x00,
            // swap tags
            SWAP = 0x01,
            // GPI tags
            GPI = 0x02,
            // Audio level tags, postion where the level result
            AUDIO_LEVEL_OUT = 0x04,
            // Audio level position, position where the level is measured
            AUDIO_LEVEL_IN = 0x08,
            // Effect tags
            EFFECT_GPI = 0x10,
            // Locator tags
            LOCATOR = 0x20,
            // All possible tags
            ALL = 0xFF,
            // Other spellings used by the engine, by the tag list they act on.
            Swap = SWAP, eSwap = SWAP, E_AUDIO_SWAP = SWAP, StaticSwap = SWAP, AbsoluteSwapType = SWAP, TRANS = SWAP,
            Gpi = GPI, eGPI = GPI, E_GPI = GPI, TAG_PARAM_GPI = GPI, StaticGPIFalling = GPI,
            LevelIn = AUDIO_LEVEL_IN, LEVELIN = AUDIO_LEVEL_IN, eLevelIn = AUDIO_LEVEL_IN, E_LEVELIN = AUDIO_LEVEL_IN,
            StaticLevelIn = AUDIO_LEVEL_IN, TAG_TYPE_PHY = AUDIO_LEVEL_IN, LEVEL = AUDIO_LEVEL_IN,
            eLevelOut = AUDIO_LEVEL_OUT, E_LEVELOUT = AUDIO_LEVEL_OUT,
            eEffectGPI = EFFECT_GPI, E_EFFECT_GPI = EFFECT_GPI, GPIFX = EFFECT_GPI,
            Locator = LOCATOR, eLocator = LOCATOR, E_MARKS = LOCATOR, TAG_LOCATOR = LOCATOR, StaticUvaOut = LOCATOR,
            All = ALL, AllTypes = ALL, INSERT_CUT_NEW_OVERWRITE = ALL, MARKED = ALL,
            /// <summary>
            /// The tags that follow a plain cut: all but the GPI and locator tags, which stay put.
            /// </summary>
            NORMAL = ALL & ~GPI & ~LOCATOR, NormalType = NORMAL, INSERT_CUT_NEW_INSERT = NORMAL
        }

        public enum GPIType : byte
        {
            NONE = 0,
            PULSE_HIGH = 1,
            PULSE_LOW = 2,
            LEVEL_HIGH = 3,
            LEVEL_LOW = 4,
            // Other spellings used by the GPI dialogs, in the order of their lists.
            None = NONE, GPI_NONE = NONE, NULL = NONE,
            Edit = PULSE_HIGH, Edit_n_Play = PULSE_LOW, Channel = LEVEL_HIGH, Channel_invert = LEVEL_LOW,
            GPI_TIMECODE = PULSE_HIGH, GPI_MOMENTARY = PULSE_LOW, GPI_STATIC = LEVEL_HIGH,
            GPI_OUT = PULSE_HIGH, GPI_OUT_TC_TRACK = PULSE_HIGH
        }

        /// <summary>
        /// Menu action identifiers numbered 1 to 22 with no gaps; 0 is not used.
        /// </summary>
        public enum TimeLineManagementItem : int
        {
            CREATE=1,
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
           FLATTENTOXT = 22,
            // Other spellings used by the menu of the timeline screen and its handler.
            Create = CREATE, New = CREATE, Delete = DELETE, Close = CLOSE, Publish = PUBLISH, PostNow = PUBLISH,
            SendToBin = SENDTO, Properties = PROPERTIES, Edit = PROPERTIES, OffLineCopy = CREATECOPYOFFLINE,
            OnLineCopy = CREATECOPYONLINE, CopyClips = COPYCLIP, Copy = COPYCLIP, Clear = CLEAR, Reload = RELOAD,
            ReloadFromXT = RELOAD, MergeBlack = MERGEBLACK, Merge = MERGEBLACK, AddBlank = INSERTBLANK,
            AddBlankClip = INSERTBLANK, AddToDefaultBin = SENDTODEFAULTBIN, Settings = SETTINGS, MatrixSettings = SETTINGS,
            CopyShort = COPYSHORT, CopyLong = COPYLONG, DeleteAndClips = DELETETLANDCLIPS, DeleteAsClips = DELETETLANDCLIPS,
            Export = EXPORT, Import = IMPORT, FindBlank = FINDBLANK, Find = FINDBLANK
        }


        #endregion
    }
}
