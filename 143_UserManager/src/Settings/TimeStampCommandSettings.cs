/*
 * Holds one seconds-and-frames pair for each of sixteen timestamped command kinds, reads and
 * writes those pairs in the application's XML config file, and turns a pair into a UInt32 through
 * the TimeCode type. Every value lives in a static field, so all instances, including the shared
 * Instance, read and write the same data through the instance properties. The first construction,
 * made by the static Instance initializer, sets built-in defaults and then applies what
 * LoadVDRPanelSettings finds in the file. Text moves in and out in the "SS:FF" form: SetParameter
 * parses it, GetParameterToString produces it, and SaveVDRPanelSettings writes it back under a VDR
 * element. Callers pick a pair by passing a CONST member cast to int.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace Settings
{
    /// <summary>
    /// The attribute covers only instance state, and this class keeps no instance fields, so
    /// serializing an object carries none of the pairs; they persist only through the static fields
    /// and the config file.
    /// </summary>
    [Serializable]
    public class TimeStampCommandSettings
    {
        /// <summary>
        /// Each member is the int that callers pass as _type. SetParameter, GetParameterToString
        /// and GetParameter each have one case per member, and the save and load code maps each one
        /// to an element named "Sync_" plus the member name without its "TS_" prefix kept as
        /// "Sync_TS_...". Any int outside 0 to 15 matches no case, and each method then handles it
        /// in its own way, as described at each method.
        /// </summary>
        public enum CONST
        {
            TS_CHAIN = 0,
            TS_JUMP = 1,
            TS_LIVE = 2,
            TS_LOOP = 3,
            TS_PLAY = 4,
            TS_PRELOAD_CLIP = 5,
            TS_PRELOAD_CLIP_BY_TC = 6,
            TS_RESYNC = 7,
            TS_SET_LIMIT = 8,
            TS_START_REC = 9,
            TS_STEP = 10,
            TS_STOP_REC = 11,
            TS_PRELOAD_PLAYLIST = 12,
            TS_TAKE = 13,
            TS_NEXT = 14,
            TS_SKIP = 15
        }

        #region VARIABLES
        /// <summary>
        /// Passed as the first argument to every Log.CLog.Log call in this class, so all log
        /// entries from these settings carry the same value.
        /// </summary>
        static int m_LogType = 43;

        /// <summary>
        /// Sixteen second fields and sixteen frame fields, one pair per CONST member. The fields
        /// declared without an initializer still start at 0 as statics, and ResetData replaces all
        /// of them during the first construction anyway, so the initial values here never stay in
        /// effect once Instance exists.
        /// </summary>
        private static Int16 m_Sync_TS_LIVE_Sec = 0;
        private static Int16 m_Sync_TS_LIVE_Frame = 0;
        private static Int16 m_Sync_TS_CHAIN_Sec = 0;
        private static Int16 m_Sync_TS_CHAIN_Frame;
        private static Int16 m_Sync_TS_JUMP_Sec = 0;
        private static Int16 m_Sync_TS_JUMP_Frame = 0;
        private static Int16 m_Sync_TS_LOOP_Sec = 0;
        private static Int16 m_Sync_TS_LOOP_Frame;
        private static Int16 m_Sync_TS_PLAY_Sec = 0;
        private static Int16 m_Sync_TS_PLAY_Frame;
        private static Int16 m_Sync_TS_STEP_Sec = 0;
        private static Int16 m_Sync_TS_STEP_Frame = 0;
        private static Int16 m_Sync_TS_SET_LIMIT_Sec = 0;
        private static Int16 m_Sync_TS_SET_LIMIT_Frame = 0;
        private static Int16 m_Sync_TS_PRELOAD_CLIP_Sec = 0;
        private static Int16 m_Sync_TS_PRELOAD_CLIP_Frame = 0;
        private static Int16 m_Sync_TS_PRELOAD_CLIP_BY_TC_Sec = 0;
        private static Int16 m_Sync_TS_PRELOAD_CLIP_BY_TC_Frame = 0;
        private static Int16 m_Sync_TS_RESYNC_Sec = 0;
        private static Int16 m_Sync_TS_RESYNC_Frame = 0;
        private static Int16 m_Sync_TS_START_REC_Sec = 0;
        private static Int16 m_Sync_TS_START_REC_Frame;
        private static Int16 m_Sync_TS_STOP_REC_Sec = 0;
        private static Int16 m_Sync_TS_STOP_REC_Frame;
        private static Int16 m_Sync_TS_PRELOAD_PLAYLIST_Sec = 0;
        private static Int16 m_Sync_TS_PRELOAD_PLAYLIST_Frame;
        private static Int16 m_Sync_TS_TAKE_Frame;
        private static Int16 m_Sync_TS_TAKE_Sec = 0;
        private static Int16 m_Sync_TS_NEXT_Frame;
        private static Int16 m_Sync_TS_NEXT_Sec = 0;
        private static Int16 m_Sync_TS_SKIP_Frame;
        private static Int16 m_Sync_TS_SKIP_Sec = 0;

        /// <summary>
        /// This static initializer runs after the fields above, because static initializers run in
        /// textual order, so the constructor it calls sees zeroed pairs and a still-null Instance;
        /// that null is what makes this one construction reset and load the values.
        /// </summary>
        public static TimeStampCommandSettings Instance = new TimeStampCommandSettings();
        #endregion VARIABLES

        #region PROPERTIES

        /// <summary>
        /// Every property below reads or writes a static field rather than instance state, so
        /// setting a value through any object, or through Instance, changes it for all objects. No
        /// property checks its value: negatives and numbers above 99 are stored as given and show
        /// up later in formatting and in GetParameter.
        /// </summary>
        public Int16 Sync_TS_LIVE_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_LIVE_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_LIVE_Sec = value; }
        }
        public Int16 Sync_TS_LIVE_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_LIVE_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_LIVE_Frame = value; }
        }
        public Int16 Sync_TS_CHAIN_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_CHAIN_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_CHAIN_Sec = value; }
        }
        public Int16 Sync_TS_CHAIN_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_CHAIN_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_CHAIN_Frame = value; }
        }
        public Int16 Sync_TS_JUMP_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_JUMP_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_JUMP_Sec = value;}
        }
        public Int16 Sync_TS_JUMP_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_JUMP_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_JUMP_Frame = value;}
        }
        public Int16 Sync_TS_LOOP_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_LOOP_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_LOOP_Sec = value; }
        }
        public Int16 Sync_TS_LOOP_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_LOOP_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_LOOP_Frame = value; }
        }
        public Int16 Sync_TS_PLAY_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_PLAY_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_PLAY_Sec = value; }
        }
        public Int16 Sync_TS_PLAY_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_PLAY_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_PLAY_Frame = value; }
        }
        public Int16 Sync_TS_STEP_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_STEP_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_STEP_Sec = value; }
        }
        public Int16 Sync_TS_STEP_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_STEP_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_STEP_Frame = value; }
        }
        public Int16 Sync_TS_SET_LIMIT_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_SET_LIMIT_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_SET_LIMIT_Sec = value; }
        }
        public Int16 Sync_TS_SET_LIMIT_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_SET_LIMIT_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_SET_LIMIT_Frame = value; }
        }
        public Int16 Sync_TS_PRELOAD_CLIP_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_PRELOAD_CLIP_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_PRELOAD_CLIP_Sec = value; }
        }
        public Int16 Sync_TS_PRELOAD_CLIP_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_PRELOAD_CLIP_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_PRELOAD_CLIP_Frame = value; }
        }
        public Int16 Sync_TS_PRELOAD_CLIP_BY_TC_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_PRELOAD_CLIP_BY_TC_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_PRELOAD_CLIP_BY_TC_Sec = value; }
        }
        public Int16 Sync_TS_PRELOAD_CLIP_BY_TC_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_PRELOAD_CLIP_BY_TC_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_PRELOAD_CLIP_BY_TC_Frame = value; }
        }
        public Int16 Sync_TS_RESYNC_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_RESYNC_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_RESYNC_Sec = value; }
        }
        public Int16 Sync_TS_RESYNC_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_RESYNC_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_RESYNC_Frame = value; }
        }
        public Int16 Sync_TS_START_REC_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_START_REC_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_START_REC_Sec = value; }
        }
        public Int16 Sync_TS_START_REC_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_START_REC_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_START_REC_Frame = value; }
        }
        public Int16 Sync_TS_STOP_REC_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_STOP_REC_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_STOP_REC_Sec = value; }
        }
        public Int16 Sync_TS_STOP_REC_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_STOP_REC_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_STOP_REC_Frame = value; }
        }
        public Int16 Sync_TS_PRELOAD_PLAYLIST_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_PRELOAD_PLAYLIST_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_PRELOAD_PLAYLIST_Sec = value; }
        }
        public Int16 Sync_TS_PRELOAD_PLAYLIST_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_PRELOAD_PLAYLIST_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_PRELOAD_PLAYLIST_Frame = value; }
        }
        public Int16 Sync_TS_TAKE_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_TAKE_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_TAKE_Frame = value; }
        }
        public Int16 Sync_TS_TAKE_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_TAKE_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_TAKE_Sec = value; }
        }
        public Int16 Sync_TS_NEXT_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_NEXT_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_NEXT_Frame = value; }
        }
        public Int16 Sync_TS_NEXT_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_NEXT_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_NEXT_Sec = value; }
        }
        public Int16 Sync_TS_SKIP_Frame
        {
            get { return TimeStampCommandSettings.m_Sync_TS_SKIP_Frame; }
            set { TimeStampCommandSettings.m_Sync_TS_SKIP_Frame = value; }
        }
        public Int16 Sync_TS_SKIP_Sec
        {
            get { return TimeStampCommandSettings.m_Sync_TS_SKIP_Sec; }
            set { TimeStampCommandSettings.m_Sync_TS_SKIP_Sec = value; }
        }
        #endregion PROPERTIES

        #region PUBLIC METHODS
        /// <summary>
        /// Only the construction that runs while Instance is still null does any work. That is the
        /// one made by the static Instance initializer; every later new TimeStampCommandSettings()
        /// finds Instance set and leaves the shared values untouched, so creating another object
        /// never discards values changed at run time.
        /// </summary>
        public TimeStampCommandSettings()
        {
            if (Instance == null)
            {
                // Defaults go in first so that any pair missing from the file, malformed in it, or
                // left out because the file or the VDR element is absent still ends up with a
                // defined value after the load below.
                this.ResetData();
                this.LoadVDRPanelSettings();
            }
        }

        /// <summary>
        /// Sets every seconds value to 0 and each frame value to its default: 12 for CHAIN, LOOP,
        /// PLAY, TAKE, SKIP and NEXT, 25 for START_REC, STOP_REC and PRELOAD_PLAYLIST, and 0 for
        /// the rest. It writes the static fields directly, so it resets the values for every
        /// instance, and it does not save anything; SaveVDRPanelSettings must be called to make the
        /// defaults persistent.
        /// </summary>
        public void ResetData()
        {
            try
            {
                TimeStampCommandSettings.m_Sync_TS_CHAIN_Sec = 0;
                TimeStampCommandSettings.m_Sync_TS_CHAIN_Frame = 12;
                TimeStampCommandSettings.m_Sync_TS_JUMP_Sec = 0;
                TimeStampCommandSettings.m_Sync_TS_JUMP_Frame = 0;
                TimeStampCommandSettings.m_Sync_TS_LIVE_Sec = 0;
                TimeStampCommandSettings.m_Sync_TS_LIVE_Frame = 0;
                TimeStampCommandSettings.m_Sync_TS_LOOP_Sec = 0;
                TimeStampCommandSettings.m_Sync_TS_LOOP_Frame = 12;
                TimeStampCommandSettings.m_Sync_TS_PLAY_Sec = 0;
                TimeStampCommandSettings.m_Sync_TS_PLAY_Frame = 12;
                TimeStampCommandSettings.m_Sync_TS_PRELOAD_CLIP_Sec = 0;
                TimeStampCommandSettings.m_Sync_TS_PRELOAD_CLIP_Frame = 0;
                TimeStampCommandSettings.m_Sync_TS_PRELOAD_CLIP_BY_TC_Sec = 0;
                TimeStampCommandSettings.m_Sync_TS_PRELOAD_CLIP_BY_TC_Frame = 0;
                TimeStampCommandSettings.m_Sync_TS_RESYNC_Sec = 0;
                TimeStampCommandSettings.m_Sync_TS_RESYNC_Frame = 0;
                TimeStampCommandSettings.m_Sync_TS_SET_LIMIT_Sec = 0;
                TimeStampCommandSettings.m_Sync_TS_SET_LIMIT_Frame = 0;
                TimeStampCommandSettings.m_Sync_TS_START_REC_Sec = 0;
                // START_REC, STOP_REC and PRELOAD_PLAYLIST default to frame 25. GetParameter caps
                // frames at 24 in HD mode, so these defaults reach the TimeCode as frame 24 there
                // and as 25 in other modes.
                TimeStampCommandSettings.m_Sync_TS_START_REC_Frame = 25;
                TimeStampCommandSettings.m_Sync_TS_STEP_Sec = 0;
                TimeStampCommandSettings.m_Sync_TS_STEP_Frame = 0;
                TimeStampCommandSettings.m_Sync_TS_STOP_REC_Sec = 0;
                TimeStampCommandSettings.m_Sync_TS_STOP_REC_Frame = 25;
                TimeStampCommandSettings.m_Sync_TS_PRELOAD_PLAYLIST_Sec = 0;
                TimeStampCommandSettings.m_Sync_TS_PRELOAD_PLAYLIST_Frame = 25;
                TimeStampCommandSettings.m_Sync_TS_TAKE_Sec = 0;
                TimeStampCommandSettings.m_Sync_TS_TAKE_Frame = 12;
                TimeStampCommandSettings.m_Sync_TS_SKIP_Sec = 0;
                TimeStampCommandSettings.m_Sync_TS_SKIP_Frame = 12;
                TimeStampCommandSettings.m_Sync_TS_NEXT_Sec = 0;
                TimeStampCommandSettings.m_Sync_TS_NEXT_Frame = 12;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parses _val as two seconds digits, one separator character and two frame digits, such as
        /// "01:12", and stores the result in the pair chosen by _type. Every failure is swallowed:
        /// a null or shorter string, non-numeric text, or an unknown _type leaves the stored values
        /// as they were, and nothing reports the failure to the caller.
        /// </summary>
        public void SetParameter(int _type, string _val)
        {
            try
            {
                // Character 2 is skipped, so any separator works, "01:12" and "01.12" both give
                // second 1 and frame 12. A string shorter than five characters throws here and
                // changes nothing; that includes the four-character "0112" that
                // GetParameterToString returns when _bSep is false, so only the separated form can
                // be read back.
                string s = _val.Substring(0, 2);
                string f = _val.Substring(3, 2);
                // A _type with no matching case falls through without a default branch, so the
                // call does nothing.
                switch (_type)
                {
                    case (int)CONST.TS_CHAIN:
                        // The seconds are stored before the frames are parsed, so "02:xx" sets the
                        // seconds to 2 and then throws on the frames, leaving the old frame value
                        // in place with the new seconds.
                        Sync_TS_CHAIN_Sec = System.Convert.ToInt16(s);
                        Sync_TS_CHAIN_Frame = System.Convert.ToInt16(f);
                        break;
                    case (int)CONST.TS_JUMP:
                        Sync_TS_JUMP_Sec = System.Convert.ToInt16(s);
                        Sync_TS_JUMP_Frame = System.Convert.ToInt16(f);
                        break;
                    case (int)CONST.TS_LIVE:
                        Sync_TS_LIVE_Sec = System.Convert.ToInt16(s);
                        Sync_TS_LIVE_Frame = System.Convert.ToInt16(f);
                        break;
                    case (int)CONST.TS_LOOP:
                        Sync_TS_LOOP_Sec = System.Convert.ToInt16(s);
                        Sync_TS_LOOP_Frame = System.Convert.ToInt16(f);
                        break;
                    case (int)CONST.TS_PLAY:
                        Sync_TS_PLAY_Sec = System.Convert.ToInt16(s);
                        Sync_TS_PLAY_Frame = System.Convert.ToInt16(f);
                        break;
                    case (int)CONST.TS_PRELOAD_CLIP:
                        Sync_TS_PRELOAD_CLIP_Sec = System.Convert.ToInt16(s);
                        Sync_TS_PRELOAD_CLIP_Frame = System.Convert.ToInt16(f);
                        break;
                    case (int)CONST.TS_PRELOAD_CLIP_BY_TC:
                        Sync_TS_PRELOAD_CLIP_BY_TC_Sec = System.Convert.ToInt16(s);
                        Sync_TS_PRELOAD_CLIP_BY_TC_Frame = System.Convert.ToInt16(f);
                        break;
                    case (int)CONST.TS_RESYNC:
                        Sync_TS_RESYNC_Sec = System.Convert.ToInt16(s);
                        Sync_TS_RESYNC_Frame = System.Convert.ToInt16(f);
                        break;
                    case (int)CONST.TS_SET_LIMIT:
                        Sync_TS_SET_LIMIT_Sec = System.Convert.ToInt16(s);
                        Sync_TS_SET_LIMIT_Frame = System.Convert.ToInt16(f);
                        break;
                    case (int)CONST.TS_START_REC:
                        Sync_TS_START_REC_Sec = System.Convert.ToInt16(s);
                        Sync_TS_START_REC_Frame = System.Convert.ToInt16(f);
                        break;
                    case (int)CONST.TS_STEP:
                        Sync_TS_STEP_Sec = System.Convert.ToInt16(s);
                        Sync_TS_STEP_Frame = System.Convert.ToInt16(f);
                        break;
                    case (int)CONST.TS_STOP_REC:
                        Sync_TS_STOP_REC_Sec = System.Convert.ToInt16(s);
                        Sync_TS_STOP_REC_Frame = System.Convert.ToInt16(f);
                        break;
                    case (int)CONST.TS_PRELOAD_PLAYLIST:
                        Sync_TS_PRELOAD_PLAYLIST_Sec = System.Convert.ToInt16(s);
                        Sync_TS_PRELOAD_PLAYLIST_Frame = System.Convert.ToInt16(f);
                        break;
                    case (int)CONST.TS_TAKE:
                        Sync_TS_TAKE_Sec = System.Convert.ToInt16(s);
                        Sync_TS_TAKE_Frame = System.Convert.ToInt16(f);
                        break;
                    case (int)CONST.TS_NEXT:
                        Sync_TS_NEXT_Sec = System.Convert.ToInt16(s);
                        Sync_TS_NEXT_Frame = System.Convert.ToInt16(f);
                        break;
                    case (int)CONST.TS_SKIP:
                        Sync_TS_SKIP_Sec = System.Convert.ToInt16(s);
                        Sync_TS_SKIP_Frame = System.Convert.ToInt16(f);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Formats the pair chosen by _type as two-digit seconds, an optional colon and two-digit
        /// frames. With second 0 and frame 12 the result is "00:12" when _bSep is true and "0012"
        /// when it is false. An unknown _type returns the empty string, because ret keeps its
        /// initial value.
        /// </summary>
        public string GetParameterToString(int _type, bool _bSep)
        {
            string ret = "";
            try
            {
                switch (_type)
                {
                    case (int)CONST.TS_CHAIN:
                        // The "00" format pads to at least two digits but does not cut longer
                        // numbers: 100 becomes "100", so the text grows past five characters and
                        // SetParameter would then read the wrong digits when loading it back.
                        ret = Sync_TS_CHAIN_Sec.ToString("00");
                        // SaveVDRPanelSettings always passes true here, and the colon form is the
                        // only one SetParameter can parse.
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_CHAIN_Frame.ToString("00");
                        break;
                    case (int)CONST.TS_JUMP:
                        ret = Sync_TS_JUMP_Sec.ToString("00");
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_JUMP_Frame.ToString("00");
                        break;
                    case (int)CONST.TS_LIVE:
                        ret = Sync_TS_LIVE_Sec.ToString("00");
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_LIVE_Frame.ToString("00");
                        break;
                    case (int)CONST.TS_LOOP:
                        ret = Sync_TS_LOOP_Sec.ToString("00");
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_LOOP_Frame.ToString("00");
                        break;
                    case (int)CONST.TS_PLAY:
                        ret = Sync_TS_PLAY_Sec.ToString("00");
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_PLAY_Frame.ToString("00");
                        break;
                    case (int)CONST.TS_PRELOAD_CLIP:
                        ret = Sync_TS_PRELOAD_CLIP_Sec.ToString("00");
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_PRELOAD_CLIP_Frame.ToString("00");
                        break;
                    case (int)CONST.TS_PRELOAD_CLIP_BY_TC:
                        ret = Sync_TS_PRELOAD_CLIP_BY_TC_Sec.ToString("00");
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_PRELOAD_CLIP_BY_TC_Frame.ToString("00");
                        break;
                    case (int)CONST.TS_RESYNC:
                        ret = Sync_TS_RESYNC_Sec.ToString("00");
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_RESYNC_Frame.ToString("00");
                        break;
                    case (int)CONST.TS_SET_LIMIT:
                        ret = Sync_TS_SET_LIMIT_Sec.ToString("00");
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_SET_LIMIT_Frame.ToString("00");
                        break;
                    case (int)CONST.TS_START_REC:
                        ret = Sync_TS_START_REC_Sec.ToString("00");
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_START_REC_Frame.ToString("00");
                        break;
                    case (int)CONST.TS_STEP:
                        ret = Sync_TS_STEP_Sec.ToString("00");
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_STEP_Frame.ToString("00");
                        break;
                    case (int)CONST.TS_STOP_REC:
                        ret = Sync_TS_STOP_REC_Sec.ToString("00");
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_STOP_REC_Frame.ToString("00");
                        break;
                    case (int)CONST.TS_PRELOAD_PLAYLIST:
                        ret = Sync_TS_PRELOAD_PLAYLIST_Sec.ToString("00");
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_PRELOAD_PLAYLIST_Frame.ToString("00");
                        break;
                    case (int)CONST.TS_TAKE:
                        ret = Sync_TS_TAKE_Sec.ToString("00");
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_TAKE_Frame.ToString("00");
                        break;
                    case (int)CONST.TS_NEXT:
                        ret = Sync_TS_NEXT_Sec.ToString("00");
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_NEXT_Frame.ToString("00");
                        break;
                    case (int)CONST.TS_SKIP:
                        ret = Sync_TS_SKIP_Sec.ToString("00");
                        if (_bSep == true)
                            ret += ":";
                        ret += Sync_TS_SKIP_Frame.ToString("00");
                        break;
                }
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// Picks the pair for _type, caps its frame at 24 when _LSM_Video is the HD value, and asks
        /// a TimeCode built for that video mode to turn zero hours, zero minutes, the seconds and
        /// the frames into a UInt32 through ToIRQ. Returns 0 if anything in the TimeCode calls
        /// throws.
        /// </summary>
        public UInt32 GetParameter(int _type, byte _LSM_Video)
        {
            UInt32 ret = 0;
            try
            {
                // These stay 0 when _type matches no case, so an unknown _type still builds a
                // TimeCode for a zero time and returns whatever ToIRQ gives for it rather than
                // failing.
                Int16 _Frame = 0;
                Int16 _Sec = 0;

                switch (_type)
                {
                    case (int)CONST.TS_CHAIN:
                        _Frame = Sync_TS_CHAIN_Frame;
                        _Sec = Sync_TS_CHAIN_Sec;
                        break;
                    case (int)CONST.TS_JUMP:
                        _Frame = Sync_TS_JUMP_Frame;
                        _Sec = Sync_TS_JUMP_Sec;
                        break;
                    case (int)CONST.TS_LIVE:
                        _Frame = Sync_TS_LIVE_Frame;
                        _Sec = Sync_TS_LIVE_Sec;
                        break;
                    case (int)CONST.TS_LOOP:
                        _Frame = Sync_TS_LOOP_Frame;
                        _Sec = Sync_TS_LOOP_Sec;
                        break;
                    case (int)CONST.TS_PLAY:
                        _Frame = Sync_TS_PLAY_Frame;
                        _Sec = Sync_TS_PLAY_Sec;
                        break;
                    case (int)CONST.TS_PRELOAD_CLIP:
                        _Frame = Sync_TS_PRELOAD_CLIP_Frame;
                        _Sec = Sync_TS_PRELOAD_CLIP_Sec;
                        break;
                    case (int)CONST.TS_PRELOAD_CLIP_BY_TC:
                        _Frame = Sync_TS_PRELOAD_CLIP_BY_TC_Frame;
                        _Sec = Sync_TS_PRELOAD_CLIP_BY_TC_Sec;
                        break;
                    case (int)CONST.TS_RESYNC:
                        _Frame = Sync_TS_RESYNC_Frame;
                        _Sec = Sync_TS_RESYNC_Sec;
                        break;
                    case (int)CONST.TS_SET_LIMIT:
                        _Frame = Sync_TS_SET_LIMIT_Frame;
                        _Sec = Sync_TS_SET_LIMIT_Sec;
                        break;
                    case (int)CONST.TS_START_REC:
                        _Frame = Sync_TS_START_REC_Frame;
                        _Sec = Sync_TS_START_REC_Sec;
                        break;
                    case (int)CONST.TS_STEP:
                        _Frame = Sync_TS_STEP_Frame;
                        _Sec = Sync_TS_STEP_Sec;
                        break;
                    case (int)CONST.TS_STOP_REC:
                        _Frame = Sync_TS_STOP_REC_Frame;
                        _Sec = Sync_TS_STOP_REC_Sec;
                        break;
                    case (int)CONST.TS_PRELOAD_PLAYLIST:
                        _Frame = Sync_TS_PRELOAD_PLAYLIST_Frame;
                        _Sec = Sync_TS_PRELOAD_PLAYLIST_Sec;
                        break;
                    case (int)CONST.TS_TAKE:
                        _Frame = Sync_TS_TAKE_Frame;
                        _Sec = Sync_TS_TAKE_Sec;
                        break;
                    case (int)CONST.TS_NEXT:
                        _Frame = Sync_TS_NEXT_Frame;
                        _Sec = Sync_TS_NEXT_Sec;
                        break;
                    case (int)CONST.TS_SKIP:
                        _Frame = Sync_TS_SKIP_Frame;
                        _Sec = Sync_TS_SKIP_Sec;
                        break;
                }
                // Only the HD mode is capped: a stored frame of 25 becomes 24 here, while in any
                // other mode the stored value goes to the TimeCode unchanged. The cap changes only
                // the local copy, never the stored setting.
                if (_LSM_Video == (byte)RenlaNix.CIPRemoteConstants.LSM_Video.LSM_Video_HD)
                {
                    if (_Frame > 24)
                    {
                        _Frame = 24;
                    }
                }
                // A new TimeCode is built on each call with the caller's video mode and the
                // TC_FLIP_FLOP_PLAY type, so the result depends on both _type and _LSM_Video and
                // no state is kept between calls.
                TimeCode _Time = new TimeCode(_LSM_Video, RenlaNix.CIPRemoteConstants.TC_TYPE.TC_FLIP_FLOP_PLAY);
                // The Int16 values are cast to UInt32, so the seconds and frames go in as the
                // offset with zero hours and zero minutes; the final false argument is passed as
                // given.
                _Time.SetDateTime(0, 0, (UInt32)_Sec, (UInt32)_Frame, false);
                ret = _Time.ToIRQ();

            }
            catch
            {
            }
            // ret is 0 unless ToIRQ finished, so a 0 result may mean either a thrown exception or
            // a TimeCode that converts to 0.
            return ret;
        }
        #endregion PUBLIC METHODS

        #region LOAD - SAVE
        /// <summary>
        /// Rewrites the VDR element of the application's config file so that it holds one
        /// TimeStampedCommandsSettings element with all sixteen pairs in "SS:FF" text. If the file
        /// does not exist it returns without creating one and without logging. Any other failure is
        /// logged and the file is left as it was, because the document is saved only after every
        /// element has been built.
        /// </summary>
        public void SaveVDRPanelSettings()
        {
            string filename = "";
            try
            {
                // The file is the IpDirector.exe.config next to the running program, the same path
                // LoadVDRPanelSettings reads, so a save followed by a load uses one file.
                filename = Application.StartupPath + @"\IpDirector.exe.config";

                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, Load does not fetch any external DTD or entities that the file
                // refers to.
                xmldoc.XmlResolver = null;
                if (System.IO.File.Exists(filename) == false)
                {
                    return;
                }
                xmldoc.Load(filename);

                // Find VDR element
                XmlNodeList list = xmldoc.LastChild.ChildNodes;
                // xmldoc.LastChild is used as the root element, so this search only finds VDR when
                // the root is the last node of the document.
                XmlNode setttingsNode = null;
                foreach (XmlNode node in list)
                {
                    // The name check ignores case, so "VDR" and "vdr" both match; with several
                    // matches the last one wins, since each match replaces the earlier one.
                    if (node.Name.ToLower() == "vdr")
                        setttingsNode = node;
                }
                // When there is no VDR element yet, two nodes are added: a section declaration
                // named VDR with the NameValueSectionHandler type, and an empty VDR element at the
                // end of the root, so the config system can find a declaration for the new
                // element.
                if (setttingsNode == null)
                {
                    XmlElement grp = xmldoc.CreateElement("section");
                    grp.SetAttribute("name", "VDR");
                    grp.SetAttribute("type", "System.Configuration.NameValueSectionHandler");

                    // The declaration goes into the root's first child, which in a .NET config
                    // file is the configSections element; if the root has no children, this throws
                    // and the exception is logged without saving.
                    xmldoc.LastChild.FirstChild.AppendChild(grp);

                    setttingsNode = xmldoc.CreateElement("VDR");
                    xmldoc.LastChild.AppendChild(setttingsNode);
                }
                // initialize list
                if (setttingsNode != null)
                {
                    // RemoveAll drops every child and attribute of VDR, so anything else kept
                    // under that element is lost on each save, and only the new
                    // TimeStampedCommandsSettings element remains.
                    setttingsNode.RemoveAll();
                }

                // Create new settings
                XmlNode VDRSettings = xmldoc.CreateElement("TimeStampedCommandsSettings");
                // Element names match the lower-cased names that LoadVDRPanelSettings switches on,
                // so each entry written here is read back into the same pair.
                setttingsNode.AppendChild(VDRSettings);

                XmlNode item;

                item = xmldoc.CreateElement("Sync_TS_CHAIN");
                // The separator is requested because SetParameter needs the five-character "SS:FF"
                // form; without it the saved values could not be loaded.
                item.InnerText = this.GetParameterToString((int)CONST.TS_CHAIN, true);
                VDRSettings.AppendChild(item);

                item = xmldoc.CreateElement("Sync_TS_JUMP");
                item.InnerText = this.GetParameterToString((int)CONST.TS_JUMP, true);
                VDRSettings.AppendChild(item);

                item = xmldoc.CreateElement("Sync_TS_LIVE");
                item.InnerText = this.GetParameterToString((int)CONST.TS_LIVE, true);
                VDRSettings.AppendChild(item);

                item = xmldoc.CreateElement("Sync_TS_LOOP");
                item.InnerText = this.GetParameterToString((int)CONST.TS_LOOP, true);
                VDRSettings.AppendChild(item);

                item = xmldoc.CreateElement("Sync_TS_PLAY");
                item.InnerText = this.GetParameterToString((int)CONST.TS_PLAY, true);
                VDRSettings.AppendChild(item);

                item = xmldoc.CreateElement("Sync_TS_PRELOAD_CLIP");
                item.InnerText = this.GetParameterToString((int)CONST.TS_PRELOAD_CLIP, true);
                VDRSettings.AppendChild(item);

                item = xmldoc.CreateElement("Sync_TS_PRELOAD_CLIP_BY_TC");
                item.InnerText = this.GetParameterToString((int)CONST.TS_PRELOAD_CLIP_BY_TC, true);
                VDRSettings.AppendChild(item);

                item = xmldoc.CreateElement("Sync_TS_RESYNC");
                item.InnerText = this.GetParameterToString((int)CONST.TS_RESYNC, true);
                VDRSettings.AppendChild(item);

                item = xmldoc.CreateElement("Sync_TS_SET_LIMIT");
                item.InnerText = this.GetParameterToString((int)CONST.TS_SET_LIMIT, true);
                VDRSettings.AppendChild(item);

                item = xmldoc.CreateElement("Sync_TS_START_REC");
                item.InnerText = this.GetParameterToString((int)CONST.TS_START_REC, true);
                VDRSettings.AppendChild(item);

                item = xmldoc.CreateElement("Sync_TS_STEP");
                item.InnerText = this.GetParameterToString((int)CONST.TS_STEP, true);
                VDRSettings.AppendChild(item);

                item = xmldoc.CreateElement("Sync_TS_STOP_REC");
                item.InnerText = this.GetParameterToString((int)CONST.TS_STOP_REC, true);
                VDRSettings.AppendChild(item);

                item = xmldoc.CreateElement("Sync_TS_PRELOAD_PLAYLIST");
                item.InnerText = this.GetParameterToString((int)CONST.TS_PRELOAD_PLAYLIST, true);
                VDRSettings.AppendChild(item);

                item = xmldoc.CreateElement("Sync_TS_TAKE");
                item.InnerText = this.GetParameterToString((int)CONST.TS_TAKE, true);
                VDRSettings.AppendChild(item);

                item = xmldoc.CreateElement("Sync_TS_NEXT");
                item.InnerText = this.GetParameterToString((int)CONST.TS_NEXT, true);
                VDRSettings.AppendChild(item);

                item = xmldoc.CreateElement("Sync_TS_SKIP");
                item.InnerText = this.GetParameterToString((int)CONST.TS_SKIP, true);
                // This is the last of the sixteen entries; after it the whole document, including
                // every other section, is written back over the same file.
                VDRSettings.AppendChild(item);


                // Save
                xmldoc.Save(filename);
            }
            catch (Exception e)
            {
                // Exceptions from loading, editing or saving the document end here and are passed
                // to the logger with m_LogType; the method itself returns normally.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Reads the TimeStampedCommandsSettings element under VDR in the application's config file
        /// and passes each known entry's text to SetParameter. Pairs that are missing, malformed or
        /// unknown keep their current values, so the result is the defaults or the earlier values
        /// overlaid with whatever parses. A missing file is logged as an error; a missing VDR
        /// element returns without a log.
        /// </summary>
        public void LoadVDRPanelSettings()
        {
            string filename = "";
            try
            {
                // Same file as SaveVDRPanelSettings uses, taken relative to the program's startup
                // folder rather than the current directory.
                filename = Application.StartupPath + @"\IpDirector.exe.config";

                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                // Returning here keeps every pair as it is; during the first construction that
                // means the ResetData defaults stay in effect.
                if (!System.IO.File.Exists(filename))
                {
                    Log.CLog.Log.AddError(m_LogType, "LoadVDRPanelSettings - File '" + filename + "' not found");
                    return;
                }

                xmldoc.Load(filename);

                // The same search as in SaveVDRPanelSettings: the last child of the document is
                // taken as the root, and the last child named vdr in any case wins.
                XmlNodeList list = xmldoc.LastChild.ChildNodes;
                XmlNode setttingsNode = null;
                foreach (XmlNode node in list)
                {
                    if (node.Name.ToLower() == "vdr")
                        setttingsNode = node;
                }
                if (setttingsNode == null)
                    return;

                // Children of VDR other than TimeStampedCommandsSettings match no case and are
                // skipped. If that element appears more than once, each copy is read in order, so
                // later values overwrite earlier ones.
                list = setttingsNode.ChildNodes;
                foreach (XmlNode node in list)
                {
                    // This value is replaced for each child inside the settings element, so only
                    // the subnode's own text reaches SetParameter.
                    object val = node.InnerText;
                    string inval = "";

                    switch (node.Name.ToLower())
                    {
                        case "timestampedcommandssettings":
                            foreach (XmlNode subnode in node.ChildNodes)
                            {
                                val = subnode.InnerText;

                                // Names are compared in lower case, so "Sync_TS_CHAIN" and
                                // "sync_ts_chain" both match; a name with no case here is ignored
                                // and its text is never parsed.
                                switch (subnode.Name.ToLower())
                                {
                                    case "sync_ts_chain":
                                        inval = System.Convert.ToString(val);
                                        // SetParameter swallows its own errors, so a bad value
                                        // here, such as "1:2", leaves this pair unchanged and the
                                        // loop goes on with the next entry.
                                        this.SetParameter((int)CONST.TS_CHAIN, inval);
                                        break;
                                    case "sync_ts_jump":
                                        inval = System.Convert.ToString(val);
                                        this.SetParameter((int)CONST.TS_JUMP, inval);
                                        break;
                                    case "sync_ts_live":
                                        inval = System.Convert.ToString(val);
                                        this.SetParameter((int)CONST.TS_LIVE, inval);
                                        break;
                                    case "sync_ts_loop":
                                        inval = System.Convert.ToString(val);
                                        this.SetParameter((int)CONST.TS_LOOP, inval);
                                        break;
                                    case "sync_ts_play":
                                        inval = System.Convert.ToString(val);
                                        this.SetParameter((int)CONST.TS_PLAY, inval);
                                        break;
                                    case "sync_ts_preload_clip":
                                        inval = System.Convert.ToString(val);
                                        this.SetParameter((int)CONST.TS_PRELOAD_CLIP, inval);
                                        break;
                                    case "sync_ts_preload_clip_by_tc":
                                        inval = System.Convert.ToString(val);
                                        this.SetParameter((int)CONST.TS_PRELOAD_CLIP_BY_TC, inval);
                                        break;
                                    case "sync_ts_resync":
                                        inval = System.Convert.ToString(val);
                                        this.SetParameter((int)CONST.TS_RESYNC, inval);
                                        break;
                                    case "sync_ts_set_limit":
                                        inval = System.Convert.ToString(val);
                                        this.SetParameter((int)CONST.TS_SET_LIMIT, inval);
                                        break;
                                    case "sync_ts_start_rec":
                                        inval = System.Convert.ToString(val);
                                        this.SetParameter((int)CONST.TS_START_REC, inval);
                                        break;
                                    case "sync_ts_step":
                                        inval = System.Convert.ToString(val);
                                        this.SetParameter((int)CONST.TS_STEP, inval);
                                        break;
                                    case "sync_ts_stop_rec":
                                        inval = System.Convert.ToString(val);
                                        this.SetParameter((int)CONST.TS_STOP_REC, inval);
                                        break;
                                    case "sync_ts_preload_playlist":
                                        inval = System.Convert.ToString(val);
                                        this.SetParameter((int)CONST.TS_PRELOAD_PLAYLIST, inval);
                                        break;
                                    case "sync_ts_take":
                                        inval = System.Convert.ToString(val);
                                        this.SetParameter((int)CONST.TS_TAKE, inval);
                                        break;
                                    case "sync_ts_next":
                                        inval = System.Convert.ToString(val);
                                        this.SetParameter((int)CONST.TS_NEXT, inval);
                                        break;
                                    case "sync_ts_skip":
                                        inval = System.Convert.ToString(val);
                                        this.SetParameter((int)CONST.TS_SKIP, inval);
                                        break;
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // Only errors from reading or walking the XML reach this point, for example a file
                // that is not well formed; pairs set before the failure keep their new values and
                // the rest keep their old ones.
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        #endregion LOAD - SAVE
    }
}
