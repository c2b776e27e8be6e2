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
            AUDIO = 2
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

            CONFIG_8REC_2_TRACK_62_MONO = 0x08
        };

        #region bitMask
        //bit mask constants
        public enum Modes : byte
        {
            OVERWRITE = 0x1,
            INSERT = 0x2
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
            FADE_TO_FROM_BLACK = 0x43
        }

        public enum EffectPosition : byte
        {
            NONE = 0x00,
            BEFORE = 0x01,
            AFTER = 0x02,
            CENTERED = 0x03
        }

        public enum AudioEffect : byte
        {
            UNDEFINE = 0x0,
            CUT = 0x1,
            MIX = 0x2,
            HARD_CUT = 0x03,
            MICRO_MIX = 0x4,
            PLAYLIST_CUT_MIX = 0x5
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
            REPLACE_CMD_CANCEL = 0x03
        }

        public enum RecorderConfiguration : byte
        {
            CONFIG_2_REC = 0x02,
            CONFIG_4_REC = 0x04,
            CONFIG_8_REC = 0x08,
            CONFIG_16_REC = 0x10
        }

        public enum MatchFrameReplace : byte
        {
            NO_MATCH_FRAME = 0x0,
            MATCH_FRAME_REPLACE = 0x1,
            MATCH_FRAME_REPLACE_ALT = 0x2
        }

        public enum OSDDisplayMode : byte
        {
            NORMAL = 0x0,
            TRIM_OUT = 0x1,
            TRIM_IN = 0x2,
            TRIM_CENTER = 0x3,
            SLIP = 0x4,
            SLIDE = 0x5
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
            ALL = 0xFF
        }

        public enum GPIType : byte
        {
            NONE = 0,
            PULSE_HIGH = 1,
            PULSE_LOW = 2,
            LEVEL_HIGH = 3,
            LEVEL_LOW = 4,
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
           FLATTENTOXT = 22
        }


        #endregion
    }
}
