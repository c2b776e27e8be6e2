/*
 * Holds the VDR configuration as settings groups for clip creation, take effects and transport,
 * plus an active tab index and a change event. CVDR_Settings keeps all of its values in static
 * fields. The shared VDR_Settings instance and any other instance therefore read and write the
 * same data, and the static constructor builds one default object per group. Each duration is
 * stored as a seconds and frame pair of shorts and comes in three forms: a Set method that parses
 * an "SS:FF" style string, a ToString method that writes one, and a method that takes _LSM_Video
 * and converts the pair through TimeCode.ToIRQ. Every parse and conversion swallows exceptions, so
 * bad input leaves some or all old values in place and a failed conversion returns 0.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Remoting.Channels;

using RenlaNix;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace Settings
{
    /// <summary>
    /// Shared VDR settings.
    /// </summary>

    [Serializable()]
    public class CVDR_Settings
    {
        /// <summary>
        /// Tab indices for ActiveTab. NO_TAB is the same -1 that the static constructor stores in
        /// m_ActiveTab. The values are not contiguous: nothing is assigned between 7 and 15.
        /// </summary>
        public enum CONST : int
        {
            NO_TAB = -1,
            GENERAL = 0,
            TRANSPORT = 1,
            CLIP_CREATION = 2,
            TAKE_FX = 3,
            GPI = 4,
            PLAYLISTGENERAL = 5,
            PLAYLISTDEFTRAN = 6,
            PLAYLISTPREDEFVALUES = 7,
            TIMELINE= 15,
        }

        /// <summary>
        /// Static, so a handler attached through any instance hears every RaiseChangeEvent call,
        /// whichever instance makes it. No property setter here raises it, so callers must call
        /// RaiseChangeEvent themselves after an edit.
        /// </summary>
        public static event System.EventHandler ChangeEvent;

        /// <summary>
        /// Static like the three group fields below, so every CVDR_Settings instance shares this
        /// one value.
        /// </summary>
        private static int m_ActiveTab;
        private static ClipCreationSettings m_ClipCreationSettings;
        private static TakeFXSettings m_TakeFxSettings;
        private static TransportSettings m_TransportSettings;

        /******************************************************************************
        *	STATIC PART																  *
        ******************************************************************************/
        public static CVDR_Settings VDR_Settings = new CVDR_Settings();

        
        /// <summary>
        /// Runs once, before the type is first used. The VDR_Settings initializer runs before this
        /// body, which does no harm because the instance constructor touches no fields. The groups
        /// created here are never replaced, since their properties have no setters.
        /// </summary>
        static CVDR_Settings()
        {
            m_ActiveTab = -1;
            m_ClipCreationSettings = new ClipCreationSettings();
            m_TakeFxSettings = new TakeFXSettings();
            m_TransportSettings = new TransportSettings();
        }

        /******************************************************************************
        *	PUBLIC PART																  *
        ******************************************************************************/
        public CVDR_Settings()
        {
        }

        /// <summary>
        /// An instance property over a static field, so setting it on one instance changes it for
        /// all. It takes a plain int, so callers cast CONST values, and it applies no range check.
        /// </summary>
        public int ActiveTab
        {
            get
            {
                return (m_ActiveTab);
            }
            set
            {
                m_ActiveTab = value;
            }
        }

        /// <summary>
        /// Returns the shared group object itself, so callers edit its properties in place and
        /// every holder sees those edits.
        /// </summary>
        public ClipCreationSettings ClipCreationSettings
        {
            get
            {
                return (m_ClipCreationSettings);
            }
        }

        public TakeFXSettings TakeFxSettings
        {
            get 
            { 
                return (m_TakeFxSettings); 
            }
        }

        public TransportSettings TransportSettings
        {
            get 
            { 
                return (m_TransportSettings); 
            }
        }

        /// <summary>
        /// Not stored in this class. Each read returns Settings.TimeStampCommandSettings.Instance,
        /// so that class owns its lifetime and defaults.
        /// </summary>
        public TimeStampCommandSettings TimeStampCommandSettings
        {
            get { return Settings.TimeStampCommandSettings.Instance; }
        }



        /// <summary>
        /// Passes this instance as sender and null as the EventArgs, so handlers must not read
        /// members of their second argument. Does nothing when no handler is attached.
        /// </summary>
        public void RaiseChangeEvent()
        {
            if (ChangeEvent != null)
                ChangeEvent(this, null);
        }
    }

    //---------------------------------------------------------------------
    [Serializable()]
    public class ClipCreationSettings
    {
        /// <summary>
        /// Guard band length as whole seconds plus a frame count. Only GuardBands combines the two
        /// into one value.
        /// </summary>
        private short m_GuardbandsSec;
        private short m_GuardbandsFrame;

        private short m_DefClipDurationSec;     // Clip duration
        private short m_DefClipDurationFrame;

        /// <summary>
        /// A byte with no string form or timecode conversion in this class. The constructor sets it
        /// to 0.
        /// </summary>
        private byte m_RefFrameOffset;          // Clip reference mark

        /// <summary>
        /// The four flags get their defaults in the constructor: SaveWindow and
        /// CreateClipOnSynchronizedRecorders start true, the other two false.
        /// </summary>
        private bool m_SaveWindow;
        private bool m_LoadCreatedClips;
        private bool m_CreateClipOnSynchronizedRecorders;
        private bool m_CreateClipOnSynchronizedPlayers;

        private short m_PreMarkSec;             // Pre Mark Time
        private short m_PreMarkFrame;
        private short m_PostMarkSec;            // Post Mark Time
        private short m_PostMarkFrame;

        public short GuardbandsSec
        {
            get
            {
                return (m_GuardbandsSec);
            }
            set
            {
                m_GuardbandsSec = value;
            }
        }

        public short GuardbandsFrame
        {
            get
            {
                return (m_GuardbandsFrame);
            }
            set
            {
                m_GuardbandsFrame = value;
            }
        }

        public short DefClipDurationSec
        {
            get
            {
                return (m_DefClipDurationSec);
            }
            set
            {
                m_DefClipDurationSec = value;
            }
        }

        public short DefClipDurationFrame
        {
            get
            {
                return (m_DefClipDurationFrame);
            }
            set
            {
                m_DefClipDurationFrame = value;
            }
        }

        public byte RefFrameOffset
        {
            get
            {
                return (m_RefFrameOffset);
            }
            set
            {
                m_RefFrameOffset = value;
            }
        }

        public bool SaveWindow
        {
            get
            {
                return (m_SaveWindow);
            }
            set
            {
                m_SaveWindow = value;
            }
        }

        public bool LoadCreatedClips
        {
            get
            {
                return m_LoadCreatedClips;
            }
            set
            {
                m_LoadCreatedClips = value;
            }
        }

        public bool CreateClipOnSynchronizedRecorders
        {
            get
            {
                return m_CreateClipOnSynchronizedRecorders;
            }
            set
            {
                m_CreateClipOnSynchronizedRecorders = value;
            }
        }

        public bool CreateClipOnSynchronizedPlayers
        {
            get
            {
                return m_CreateClipOnSynchronizedPlayers;
            }
            set
            {
                m_CreateClipOnSynchronizedPlayers = value;
            }
        }

        public short PreMarkSec
        {
            get
            {
                return (m_PreMarkSec);
            }
            set
            {
                m_PreMarkSec = value;
            }
        }

        public short PreMarkFrame
        {
            get
            {
                return (m_PreMarkFrame);
            }
            set
            {
                m_PreMarkFrame = value;
            }
        }

        public short PostMarkSec
        {
            get
            {
                return (m_PostMarkSec);
            }
            set
            {
                m_PostMarkSec = value;
            }
        }

        public short PostMarkFrame
        {
            get
            {
                return (m_PostMarkFrame);
            }
            set
            {
                m_PostMarkFrame = value;
            }
        }

        /// <summary>
        /// Default seconds used by the constructor. Instance field initializers run before the
        /// constructor body, so these are set by the time it reads them.
        /// </summary>
        readonly short secGuardbands = 5;
        readonly short secClipDuration = 4;
        readonly short secPreMark = 10;
        readonly short secPostMark = 30;

        /// <summary>
        /// Defaults in seconds:frames are guard bands 05:00, clip duration 04:00, pre mark 10:00
        /// and post mark 30:00. Every frame part and the reference offset start at 0.
        /// </summary>
        public ClipCreationSettings()
        {
            GuardbandsSec = secGuardbands;
            GuardbandsFrame = 0;

            DefClipDurationSec = secClipDuration;
            DefClipDurationFrame = 0;

            PreMarkSec = secPreMark;
            PreMarkFrame = 0;
            PostMarkSec = secPostMark;
            PostMarkFrame = 0;
            RefFrameOffset = 0;

            SaveWindow = true;
            LoadCreatedClips = false;
            CreateClipOnSynchronizedRecorders = true;
            CreateClipOnSynchronizedPlayers = false;
        }

        /// <summary>
        /// Expects at least five characters: seconds digits at positions 0-1 and frame digits at
        /// 3-4. The character at position 2 is skipped, so any separator works. "05:12" sets 5
        /// seconds and 12 frames.
        /// </summary>
        public void SetGuardbands(string _val)
        {
            try
            {
                // A null or one-character string throws here, before any field has changed.
                string	sec = _val.Substring(0, 2);
                GuardbandsSec = Convert.ToInt16(sec);
                // Fails on a string shorter than five characters or on non-numeric frames. The
                // seconds are already stored by then, so "0512" sets 5 seconds and leaves the old
                // frame count.
                string frame = _val.Substring(3, 2);
                GuardbandsFrame = Convert.ToInt16(frame);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The "00" format pads each part to at least two digits. Seconds 5 and frames 3 give
        /// "05:03" with _bSep and "0503" without. Only the separated form parses back through
        /// SetGuardbands, and a part above 99 prints three digits, which shifts the positions
        /// SetGuardbands reads.
        /// </summary>
        public string GuardBandsToString(bool _bSep)
        {
            string formatted = "";
            try
            {
                formatted = GuardbandsSec.ToString("00");
                if (_bSep)
                    formatted += ":";
                formatted += GuardbandsFrame.ToString("00");
            }
            catch
            {
            }
            return (formatted);
        }
        /// <summary>
        /// Converts to a timecode count. When _LSM_Video is 1, frames above 24 are clamped to 24,
        /// so 29 becomes 24; other values pass unchanged. Any exception yields 0, which callers
        /// cannot tell apart from a zero duration.
        /// </summary>
        public uint GuardBands(byte _LSM_Video)
        {
            uint IRQ = 0;
            try
            {
                // Clamps a local copy, so the stored GuardbandsFrame keeps its value.
                short tempFrame = GuardbandsFrame;
                if (_LSM_Video == 1 && tempFrame > 24)
                    tempFrame = 24; // Cap @ 24.

                // Hours and minutes are passed as 0, so only seconds and frames reach ToIRQ. The
                // default 05:00 gives the ToIRQ value of a five-second time code.
                TimeCode TCGuardbands = new TimeCode(_LSM_Video, CIPRemoteConstants.TC_TYPE.SMPTE_LTC);
                TCGuardbands.SetDateTime(0, 0, (uint)GuardbandsSec, (uint)tempFrame, false);
                IRQ = TCGuardbands.ToIRQ();
            }
            catch
            {
            }
            return (IRQ);
        }

        /// <summary>
        /// Same fixed-position parse as SetGuardbands: "04:10" sets 4 seconds and 10 frames, and a
        /// short or bad string leaves the fields partly or wholly unchanged.
        /// </summary>
        public void SetDefClipDuration(string _val)
        {
            try
            {
                string sec = _val.Substring(0, 2);
                DefClipDurationSec = Convert.ToInt16(sec);
                string frame = _val.Substring(3, 2);
                DefClipDurationFrame = Convert.ToInt16(frame);
            }
            catch
            {
            }
        }
         
        /// <summary>
        /// Same padding as GuardBandsToString. The default duration prints as "04:00", or "0400"
        /// without the separator.
        /// </summary>
        public string DefClipDurationToString(bool _bSep)
        {
            string formatted = "";
            try
            {
                formatted = DefClipDurationSec.ToString("00");
                if (_bSep)
                    formatted += ":";
                formatted += DefClipDurationFrame.ToString("00");
            }
            catch
            {
            }
            return (formatted);
        }

        /// <summary>
        /// Same clamp and TimeCode (_LSM_Video and SMPTE_LTC) as GuardBands. Returns 0 on any
        /// exception.
        /// </summary>
        public uint DefClipDuration(byte _LSM_Video)
        {
            uint IRQ = 0;
            try
            {
                short tempFrame = DefClipDurationFrame;
                if (_LSM_Video == 1 && tempFrame > 24)
                    tempFrame = 24; // Cap @ 24.

                TimeCode TCGuardbands = new TimeCode(_LSM_Video, CIPRemoteConstants.TC_TYPE.SMPTE_LTC);
                TCGuardbands.SetDateTime(0, 0, (uint)DefClipDurationSec, (uint)tempFrame, false);
                IRQ = TCGuardbands.ToIRQ();
            }
            catch
            {
            }
            return (IRQ);
        }

        /// <summary>
        /// Reads seconds from positions 0-1 and frames from 3-4. A failure after the seconds parse
        /// keeps the old frame next to the new seconds.
        /// </summary>
        public void SetPreMark(string _val)
        {
            try
            {
                string sec = _val.Substring(0, 2);
                PreMarkSec = Convert.ToInt16(sec);
                string frame = _val.Substring(3, 2);
                PreMarkFrame = Convert.ToInt16(frame);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The default prints "10:00". A negative part prints with a minus sign, as in "-05", and
        /// the result no longer parses back at the fixed positions.
        /// </summary>
        public string PreMarkToString(bool _bSep)
        {
            string formatted = "";
            try
            {
                formatted = PreMarkSec.ToString("00");
                if (_bSep)
                    formatted += ":";
                formatted += PreMarkFrame.ToString("00");
            }
            catch
            {
            }
            return (formatted);
        }

        /// <summary>
        /// Turns PreMarkSec and PreMarkFrame into one ToIRQ value, with frames capped at 24 only
        /// when _LSM_Video is 1. Returns 0 if any step throws. The default 10 seconds and 0 frames
        /// passes the cap unchanged.
        /// </summary>
        public uint PreMark(byte _LSM_Video)
        {
            uint IRQ = 0;
            try
            {
                short tempFrame = PreMarkFrame;
                if (_LSM_Video == 1 && tempFrame > 24)
                    tempFrame = 24; // Cap @ 24.

                TimeCode TCGuardbands = new TimeCode(_LSM_Video, CIPRemoteConstants.TC_TYPE.SMPTE_LTC);
                TCGuardbands.SetDateTime(0, 0, (uint)PreMarkSec, (uint)tempFrame, false);
                IRQ = TCGuardbands.ToIRQ();
            }
            catch
            {
            }
            return (IRQ);
        }

        /// <summary>
        /// Same layout as the other Set methods: "30:07" sets 30 seconds and 7 frames.
        /// </summary>
        public void SetPostMark(string _val)
        {
            try
            {
                string sec = _val.Substring(0, 2);
                PostMarkSec = Convert.ToInt16(sec);
                string frame = _val.Substring(3, 2);
                PostMarkFrame = Convert.ToInt16(frame);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The default post mark prints "30:00", or "3000" without the separator. Only the first
        /// parses back through SetPostMark.
        /// </summary>
        public string PostMarkToString(bool _bSep)
        {
            string formatted = "";
            try
            {
                formatted = PostMarkSec.ToString("00");
                if (_bSep)
                    formatted += ":";
                formatted += PostMarkFrame.ToString("00");
            }
            catch
            {
            }
            return (formatted);
        }

        /// <summary>
        /// With _LSM_Video 1, a frame count of 27 is sent as 24. With any other _LSM_Video value,
        /// 27 reaches SetDateTime as it is.
        /// </summary>
        public uint PostMark(byte _LSM_Video)
        {
            uint IRQ = 0;
            try
            {
                short tempFrame = PostMarkFrame;
                if (_LSM_Video == 1 && tempFrame > 24)
                    tempFrame = 24;         // Cap @ 24.

                TimeCode TCGuardbands = new TimeCode(_LSM_Video, CIPRemoteConstants.TC_TYPE.SMPTE_LTC);
                TCGuardbands.SetDateTime(0, 0, (uint)PostMarkSec, (uint)tempFrame, false);
                IRQ = TCGuardbands.ToIRQ();
            }
            catch
            {
            }
            return (IRQ);
        }
   }

    //---------------------------------------------------------------------
    [Serializable()]
    public class TakeFXSettings
    {
        /// <summary>
        /// Audio and video effect lengths are kept apart, each as seconds plus frames, with the
        /// same parse, print and convert trio per medium.
        /// </summary>
        private short m_EffectDurAudioSec;
        private short m_EffectDurAudioFrame;
        private short m_EffectDurVideoSec;
        private short m_EffectDurVideoFrame;
        /// <summary>
        /// Plain bytes with no named values in this class. Both default to 2.
        /// </summary>
        private byte m_EffectTypeAudio;
        private byte m_EffectTypeVideo;

        public short EffectDurAudioSec
        {
            get
            {
                return (m_EffectDurAudioSec);
            }
            set
            {
                m_EffectDurAudioSec = value;
            }
        }

        public short EffectDurAudioFrame
        {
            get
            {
                return (m_EffectDurAudioFrame);
            }
            set
            {
                m_EffectDurAudioFrame = value;
            }
        }

        public short EffectDurVideoSec
        {
            get
            {
                return (m_EffectDurVideoSec);
            }
            set
            {
                m_EffectDurVideoSec = value;
            }
        }

        public short EffectDurVideoFrame
        {
            get
            {
                return (m_EffectDurVideoFrame);
            }
            set
            {
                m_EffectDurVideoFrame = value;
            }
        }

        public byte EffectTypeAudio
        {
            get
            {
                return (m_EffectTypeAudio);
            }
            set
            {
                m_EffectTypeAudio = value;
            }
        }

        public byte EffectTypeVideo
        {
            get
            {
                return (m_EffectTypeVideo);
            }
            set
            {
                m_EffectTypeVideo = value;
            }
        }

        /// <summary>
        /// Both effect lengths default to 0 seconds and 5 frames, which prints as "00:05".
        /// </summary>
        public TakeFXSettings()
        {
            EffectDurAudioSec = 0;
            EffectDurAudioFrame = 5;
            EffectDurVideoSec = 0;
            EffectDurVideoFrame = 5;
            EffectTypeAudio = 2;
            EffectTypeVideo = 2;
        }

        /// <summary>
        /// Fills the audio pair from "SS:FF". A failure after the seconds parse changes only the
        /// seconds.
        /// </summary>
        public void SetEffectDurAudio(string _val)
        {
            try
            {
                string sec = _val.Substring(0, 2);
                EffectDurAudioSec = Convert.ToInt16(sec);
                string frame = _val.Substring(3, 2);
                EffectDurAudioFrame = Convert.ToInt16(frame);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pads to two digits per part, so the default gives "00:05" or "0005".
        /// </summary>
        public string EffectDurAudioToString(bool _bSep)
        {
            string formatted = "";
            try
            {
                formatted = EffectDurAudioSec.ToString("00");
                if (_bSep)
                    formatted += ":";
                formatted += EffectDurAudioFrame.ToString("00");
            }
            catch
            {
            }
            return (formatted);
        }

        /// <summary>
        /// Audio effect length as a ToIRQ value. The default five frames is under the cap of 24, so
        /// it passes unchanged.
        /// </summary>
        public uint EffectDurAudio(byte _LSM_Video)
        {
            uint IRQ = 0;
            try
            {
                short tempFrame = EffectDurAudioFrame;
                if (_LSM_Video == 1 && tempFrame > 24)
                    tempFrame = 24; // Cap @ 24.

                TimeCode TCGuardbands = new TimeCode(_LSM_Video, CIPRemoteConstants.TC_TYPE.SMPTE_LTC);
                TCGuardbands.SetDateTime(0, 0, (uint)EffectDurAudioSec, (uint)tempFrame, false);
                IRQ = TCGuardbands.ToIRQ();
            }
            catch
            {
            }
            return (IRQ);
        }

        /// <summary>
        /// Same parse for the video pair: "01:20" sets 1 second and 20 frames.
        /// </summary>
        public void SetEffectDurVideo(string _val)
        {
            try
            {
                string sec = _val.Substring(0, 2);
                EffectDurVideoSec = Convert.ToInt16(sec);
                string frame = _val.Substring(3, 2);
                EffectDurVideoFrame = Convert.ToInt16(frame);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Prints the video pair the same way as the audio one.
        /// </summary>
        public string EffectDurVideoToString(bool _bSep)
        {
            string formatted = "";
            try
            {
                formatted = EffectDurVideoSec.ToString("00");
                if (_bSep)
                    formatted += ":";
                formatted += EffectDurVideoFrame.ToString("00");
            }
            catch
            {
            }
            return (formatted);
        }

        /// <summary>
        /// Same conversion as EffectDurAudio, applied to the video pair.
        /// </summary>
        public uint EffectDurVideo(byte _LSM_Video)
        {
            uint IRQ = 0;
            try
            {
                short tempFrame = EffectDurVideoFrame;
                if (_LSM_Video == 1 && tempFrame > 24)
                    tempFrame = 24; // Cap @ 24.

                TimeCode TCGuardbands = new TimeCode(_LSM_Video, CIPRemoteConstants.TC_TYPE.SMPTE_LTC);
                TCGuardbands.SetDateTime(0, 0, (uint)EffectDurVideoSec, (uint)tempFrame, false);
                IRQ = TCGuardbands.ToIRQ();
            }
            catch
            {
            }
            return (IRQ);
        }
    }

    //---------------------------------------------------------------------
    [Serializable()]
    public class TransportSettings
    {
        public enum CONSTSPEED : ushort
        {
            SPEED_DENOMI = 600,
        }

        public enum CONSTRANGE : int
        {
            /// <summary>
            /// Bounds of -200 and 200. No setter in this class checks a value against them.
            /// </summary>
            MIN_VARRANGE = -200,
            MAX_VARRANGE = 200,
        }

        /// <summary>
        /// Values for KeyDefaultOutput, which stores them as int. The constructor picks KDO_BLACK
        /// (1).
        /// </summary>
        public enum CONSTKDO : int
        {
            KDO_NONE = 0,
            KDO_BLACK = 1,
            KDO_WHITE = 2,
        }

        /// <summary>
        /// Values for PauseType, which stores them as int. The constructor picks PAUSE_FIELD (1).
        /// </summary>
        public enum CONSTPAUSE : int
        {
            PAUSE_NONE = 0,
            PAUSE_FIELD = 1,
            PAUSE_FRAME = 2,
        }

        /// <summary>
        /// FR and FF speeds are doubles and VPSpeed is a short. Setters store any value as given.
        /// </summary>
        private double m_FRSpeed;
        private double m_FFSpeed;
        private short m_VPSpeed;
        private short m_PreRollSec;
        private short m_PreRollFrame;
        private short m_PostRollSec;
        private short m_PostRollFrame;
        private bool m_PlayAudioInVARMode;
        private bool m_AutoChainWhenLoading;
        /// <summary>
        /// Stored as int rather than as the enum types, so any int can be set and readers cast back
        /// to CONSTPAUSE or CONSTKDO.
        /// </summary>
        private int m_PauseType;
        private int m_KeyDefaultOutput;

        public double FRSpeed
        {
            get
            {
                return (m_FRSpeed);
            }
            set
            {
                m_FRSpeed = value;
            }
        }
        public double FFSpeed
        {
            get
            {
                return (m_FFSpeed);
            }
            set
            {
                m_FFSpeed = value;
            }
        }
        public short VPSpeed
        {
            get
            {
                return (m_VPSpeed);
            }
            set
            {
                m_VPSpeed = value;
            }
        }

        public short PreRollSec
        {
            get
            {
                return (m_PreRollSec);
            }
            set
            {
                m_PreRollSec = value;
            }
        }

        public short PreRollFrame
        {
            get
            {
                return (m_PreRollFrame);
            }
            set
            {
                m_PreRollFrame = value;
            }
        }

        public short PostRollSec
        {
            get
            {
                return (m_PostRollSec);
            }
            set
            {
                m_PostRollSec = value;
            }
        }

        public short PostRollFrame
        {
            get
            {
                return (m_PostRollFrame);
            }
            set
            {
                m_PostRollFrame = value;
            }
        }

        public bool PlayAudioInVARMode
        {
            get
            {
                return (m_PlayAudioInVARMode);
            }
            set
            {
                m_PlayAudioInVARMode = value;
            }
        }

        public bool AutoChainWhenLoading
        {
            get
            {
                return (m_AutoChainWhenLoading);
            }
            set
            {
                m_AutoChainWhenLoading = value;
            }
        }

        public int PauseType
        {
            get
            {
                return (m_PauseType);
            }
            set
            {
                m_PauseType = value;
            }
        }

        public int KeyDefaultOutput
        {
            get
            {
                return (m_KeyDefaultOutput);
            }
            set
            {
                m_KeyDefaultOutput = value;
            }
        }

        /// <summary>
        /// Defaults are FR and FF speed 2.0, VPSpeed 100, zero pre and post roll, and both flags
        /// off.
        /// </summary>
        public TransportSettings()
        {
            FRSpeed = 2.0;
            FFSpeed = 2.0;
            VPSpeed = 100;
            PreRollSec = 0;
            PreRollFrame = 0;
            PostRollSec = 0;
            PostRollFrame = 0;
            PlayAudioInVARMode = false;
            AutoChainWhenLoading = false;
            PauseType = (int)CONSTPAUSE.PAUSE_FIELD;
            KeyDefaultOutput = (int)CONSTKDO.KDO_BLACK;
        }

        /// <summary>
        /// Same two digits, one skipped character, two digits parse as the other Set methods:
        /// "02:15" gives 2 seconds and 15 frames.
        /// </summary>
        public void SetPreRoll(string _val)
        {
            try
            {
                string sec = _val.Substring(0, 2);
                PreRollSec = Convert.ToInt16(sec);
                string frame = _val.Substring(3, 2);
                PreRollFrame = Convert.ToInt16(frame);
            }
            catch
            {
            }
        }
        /// <summary>
        /// The default pre roll prints "00:00", or "0000" without the separator.
        /// </summary>
        public string PreRollToString(bool _bSep)
        {
            string formatted = "";
            try
            {
                formatted = PreRollSec.ToString("00");
                if (_bSep)
                    formatted += ":";
                formatted += PreRollFrame.ToString("00");
            }
            catch
            {
            }
            return (formatted);
        }
        /// <summary>
        /// Pre roll as a ToIRQ value. With _LSM_Video 1 and 25 frames, 24 frames are used, while
        /// the stored PreRollFrame keeps 25.
        /// </summary>
        public uint PreRoll(byte _LSM_Video)
        {
            uint IRQ = 0;
            try
            {
                short tempFrame = PreRollFrame;
                if (_LSM_Video == 1 && tempFrame > 24)
                    tempFrame = 24; // Cap @ 24.

                TimeCode TCGuardbands = new TimeCode(_LSM_Video, CIPRemoteConstants.TC_TYPE.SMPTE_LTC);
                TCGuardbands.SetDateTime(0, 0, (uint)PreRollSec, (uint)tempFrame, false);
                IRQ = TCGuardbands.ToIRQ();
            }
            catch
            {
            }
            return (IRQ);
        }

        /// <summary>
        /// Fills the post roll pair. A null or too-short string leaves the frame part, and possibly
        /// the seconds, unchanged.
        /// </summary>
        public void SetPostRoll(string _val)
        {
            try
            {
                string sec = _val.Substring(0, 2);
                PostRollSec = Convert.ToInt16(sec);
                string frame = _val.Substring(3, 2);
                PostRollFrame = Convert.ToInt16(frame);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prints the post roll pair with the same two-digit padding.
        /// </summary>
        public string PostRollToString(bool _bSep)
        {
            string formatted = "";
            try
            {
                formatted = PostRollSec.ToString("00");
                if (_bSep)
                    formatted += ":";
                formatted += PostRollFrame.ToString("00");
            }
            catch
            {
            }
            return (formatted);
        }

        /// <summary>
        /// Same conversion as PreRoll, applied to the post roll pair. Returns 0 on any exception.
        /// </summary>
        public uint PostRoll(byte _LSM_Video)
        {
            uint IRQ = 0;
            try
            {
                short tempFrame = PostRollFrame;
                if (_LSM_Video == 1 && tempFrame > 24)
                    tempFrame = 24; // Cap @ 24.

                TimeCode TCGuardbands = new TimeCode(_LSM_Video, CIPRemoteConstants.TC_TYPE.SMPTE_LTC);
                TCGuardbands.SetDateTime(0, 0, (uint)PostRollSec, (uint)tempFrame, false);
                IRQ = TCGuardbands.ToIRQ();
            }
            catch
            {
            }
            return (IRQ);
        }
    }
}
