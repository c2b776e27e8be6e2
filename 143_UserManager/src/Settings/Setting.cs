/*
 * Defines the abstract base for a user setting: an ID, a description, a global flag, a type tag
 * and the value boxed as object. The base constructor leaves the tag at NotInitialized, so each
 * subclass must set m_Type after it, or GetSetting refuses every read. GetSetting hands out the
 * value only when the caller asks for the stored tag. Validate checks a fixed group of timeline
 * and playlist IDs against frame or timecode limits built for the given video standard, with
 * GetNbFrames reading the value as a frame count. Exceptions are logged through CLog with
 * m_LogType and turned into a failure or fallback result.
 */
using System;
using RenlaNix;
using IpdDataObject;
using CLog = Log.CLog;
using CIpRemoteDb;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace Settings
{
    /// <summary>
    /// generic class that represent any setting with its value, its ID, a name etc...
    /// </summary>
    public abstract class Setting : ICloneable
    {
        /// <summary>
        /// Type tags for settings; the low values match the database type codes noted on the
        /// concrete classes (1 bool, 2 string, 3 colour, 5 integer), and FFSpeedSetting uses 13 for
        /// its packed ratio.
        /// </summary>
        public enum SettingType
        {
            NotInitialized = -1,
            Bool = 1,
            String = 2,
            Colour = 3,
            Integer = 5,
            Durationstr = 6,
            Timestr = 12,
            FFSpeed = 13,
            Language = 1011,
            KeyOutput = 1012,
            VideoEffectType = 1013,
            AudioEffectType = 1014,
            PlayListInsertMode = 1015,
            PlayListActionTakenOnStop = 1016,
            PlayListDefTransport = 1017,
            ViewXTStructure = 1018,
            PlayListStartMode = 1019,
            DefXTForPartialRestore = 1020,
            AuxAudioTrackOutput = 1021,
            CopyMoveMethod = 1022,
            ClipToSee = 1023,
            LinkAudioVideoEffect = 1024,
            CapacityUnit = 1025,
            StreamOverlap = 1026,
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
            PlayListRemainingTime = 1038,
            PlayListSetNewPLAsDefaultPL = 1039,
            PlayListDisableDoubleClick = 1040,
            PlayListDefaultTcTrack = 1041,
            PlayListValidateTcTrackAtBackup = 1042,
            TimelineGrowingClipDisplayType = 1043,
            TimelineVideoPreviewDisplayType = 1044,
            GPINbrOnMark = 1045,
            PlaylistFontSizeType = 1046,
            PlayListSplitMode = 1047,
            GeneralFreetextSearchBehaviour = 1048,
            LOCAL = 1049,
        };
        /// <summary>
        /// Shared by every subclass as the class id passed with each CLog.AddException call.
        /// </summary>
        static protected int m_LogType = Log.CLog.ClassId.MelvotroUser;
        protected SettingType m_Type;
        protected string m_Description;
        protected CSettingInfo.SettingsID m_ID;

        /// <summary>
        /// Holds the value in the form the subclass uses: bool, string, Color or int, or, for
        /// FFSpeedSetting, the packed ratio.
        /// </summary>
        protected object  m_Value;
        protected bool    m_IsGlobal;

        /// <summary>
        /// To be used when one needs the value of the setting.
        /// 
        /// For example, one can display the value of the setting,
        /// in text format, in a combobox, but the value stored in
        /// the Database is a integer value, not a text value. 
        /// </summary>
        public object Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// write-only: 
        /// </summary>
        internal object setValue
        {
            // Same effect as the Value setter, but reachable only inside this assembly.
            set { m_Value = value; }
        }

        public SettingType Type  { get { return m_Type; } }
        public CSettingInfo.SettingsID ID      { get { return m_ID; } }
        public string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
        public bool IsGlobal      { get { return m_IsGlobal; } }

        /// <summary>
        /// Constructor of the Setting base class.
        /// </summary>
        /// <param name="id">Probably not required since the ID can be constructed from its
        /// ascending or descending querie position in the Database</param>
        /// <param name="description">Description of the setting.</param>
        /// <param name="isGlobal">Indicates if the settting applies to a single user or to all the user of the TYPE (Local/region/company ...)</param>
        protected Setting(CSettingInfo.SettingsID id, 
                          string description, 
                          bool isGlobal)
        {
            try
            {
                m_ID = id;
                m_Description = description;
                m_IsGlobal = isGlobal;
                // Subclass constructors run after this and replace the tag with their own type.
                m_Type = SettingType.NotInitialized;
            } catch (Exception e) { CLog.Log.AddException(m_LogType,e); }
        }

        /// <summary>
        /// Gets the setting as specified by type.
        /// </summary>
        /// <param name="type">Type of setting Expected</param>
        /// <param name="param">the cast of m_Value as specified by type or the string message is an error occurred</param>
        /// <returns> true : the type match the internal object, param will contain the value
        ///         false: an error occured, the int value of type mismatch or the incorrect type is return 
        ///         m_Description may contain the error message</returns>
        public virtual bool GetSetting(SettingType type, ref object param) 
        {
            try
            {
                // A tag never set by a subclass means no usable value, so param is cleared and
                // false returned.
                if (m_Type == SettingType.NotInitialized)
                {
                    param = null;
                    m_Description = "Not Initialized";
                    return false;
                }

                if (m_Type != type)
                {
                    // The mismatch message replaces m_Description, so Description no longer holds
                    // the setting's name afterwards. Unlike the uninitialized case, param is left
                    // untouched here.
                    m_Description = string.Format("Wrong Type of setting: {0} instead of {1}", m_Type, type);
                    return false;
                }
                param = m_Value;
                return true;
            }catch (Exception e) { CLog.Log.AddException(m_LogType,e); return false;}
        }

        public abstract string ToDisplayString();

        public abstract object Clone();

        public override string ToString()
        {
            try
            {
                // Convert.ToString returns an empty string for a null value.
                return Convert.ToString(m_Value);
            }catch (Exception e) 
            { 
                CLog.Log.AddException(m_LogType,e); 
                return "False"; //this method can not fail
            }
        }

        /// <summary>
        /// Reads a duration value as a frame count. A string containing 's' is read as seconds,
        /// then frames. Other strings are parsed as plain frame counts, an Int32 is returned as is,
        /// and anything else gives 0. Only the seconds form fills _tcValue, which otherwise stays
        /// the zero timecode built at entry.
        /// </summary>
        private Int32 GetNbFrames(CIPRemoteConstants.LSM_Video _LSM_Video, Object _value, out TimeCode _tcValue)
        {
            _tcValue = new TimeCode(_LSM_Video);
            Int32 nbframes = 0;
            try
            {
                if (_value is string)
                {
                    string str = (string)_value;
                    if (str.Length > 0)
                    {
                        if (str.Contains("s"))
                        {
                            TimeCode tc = new TimeCode(_LSM_Video);
                            tc.SetDateTime(0, 0, 1, 0, false);
                            // The per-second multiplier is half of ToIRQ() for a one-second
                            // timecode of this standard.
                            int coef = ((int)tc.ToIRQ()) / 2;
                            // "2s10" splits into seconds 2 and frames 10 and gives 2*coef+10. A
                            // missing part, as in "2s", leaves an empty string that makes
                            // UInt32.Parse throw, which is logged, and 0 is returned.
                            string[] val = str.Split('s');
                            _tcValue.SetDateTime(1970, 01, 01, 0, 0, UInt32.Parse(val[0]), UInt32.Parse(val[1]), false);
                            return _tcValue.Second * coef + (int)_tcValue.Frame;
                        }
                        else if (Int32.TryParse(str, out nbframes))
                        {
                            return nbframes;
                        }
                    }
                }
                else if (_value is Int32)
                {
                    return (Int32)_value;
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return nbframes;
        }

        /// <summary>
        /// Checks Value against limits tied to its ID, and IDs not listed pass. Returns false with
        /// a message in _error when a limit is broken. A parse or cast failure is caught and
        /// logged, and its exception message becomes _error.
        /// </summary>
        public bool Validate(CIPRemoteConstants.LSM_Video _LSM_Video, out string _error)
        {
            bool bRes = true;
            _error = "";

            try
            {
                switch (ID)
                {
                    case CSettingInfo.SettingsID.TIMELINE_TE_MANUAL_DURATION:
                    case CSettingInfo.SettingsID.TIMELINE_TE_VIDEO_DURATION:
                    case CSettingInfo.SettingsID.TIMELINE_TE_AUDIO_DURATION:
                    case CSettingInfo.SettingsID.TIMELINE_GPIOFFSETONMARKIN:
                    case CSettingInfo.SettingsID.TIMELINE_GPIOFFSETONMARKOUT:
                        {
                            // The limit is a plain frame count compared with the result of
                            // GetNbFrames, so a value is rejected only above 100 frames, whatever
                            // the standard's frame rate.
                            int iMaxTag = 100;
                            TimeCode tc = new TimeCode( _LSM_Video );
                            Int32 nbframes = GetNbFrames(_LSM_Video, Value, out tc);
                            if (nbframes > iMaxTag)
                            {
                                _error = "Invalid '" + Description + " '. Value cannot be greater than " + iMaxTag + " frames.";
                                bRes = false;
                            }
                            break;
                        }
                    case CSettingInfo.SettingsID.TIMELINE_COMMIT_THRESHOLD_WARNING:
                        {
                            TimeCode tc30 = new TimeCode( _LSM_Video );
                            tc30.AddMinute( 30 );
                            TimeCode tc5 = new TimeCode( _LSM_Video );
                            tc5.AddSecond( 5 );
                            TimeCode sVal = new TimeCode( _LSM_Video );
                            // The value must be a string of four numbers separated by ';' or ':',
                            // read as hours, minutes, seconds and frames, e.g. "00:10:00;00".
                            // Fewer parts, non-digits or a non-string Value throw and are reported
                            // through the catch below.
                            string[] SVal = ( ( string )Value ).Split( new char[] { ';', ':' } );
                            sVal.SetDateTime( 1970, 1, 1, UInt32.Parse( SVal[ 0 ] ), UInt32.Parse( SVal[ 1 ] ), UInt32.Parse( SVal[ 2 ] ), UInt32.Parse( SVal[ 3 ] ), false );
                            // The allowed range is 5 seconds to 30 minutes inclusive; both checks
                            // run, but at most one can fail.
                            if ( sVal > tc30 )
                            {
                                _error = "Invalid '" + Description + " '. Value cannot be greater than " + tc30.ToLongDurationString() + ".";
                                bRes = false;
                            }
                            if ( sVal < tc5 )
                            {
                                _error = "Invalid '" + Description + " '. Value cannot be smaller than " + tc5.ToLongDurationString() + ".";
                                bRes = false;
                            }
                        }
                        break;
                    case CSettingInfo.SettingsID.TIMELINE_R_PREROLL_DURATION:
                        {
                            // Only the 's' string form gives a non-zero tcValue from GetNbFrames,
                            // so an int or plain-digit value stays at the zero timecode and fails
                            // this 1-second minimum.
                            TimeCode tc = new TimeCode( _LSM_Video );
                            tc.AddSecond( 1 );
                            TimeCode tcValue = new TimeCode( _LSM_Video );
                            GetNbFrames( _LSM_Video, Value, out tcValue);
                            if ( tcValue < tc )
                            {
                                _error = "Invalid '" + Description + " '. Value cannot be smaller than 1 second.";
                                bRes = false;
                            }
                            break;
                        }
                    case CSettingInfo.SettingsID.TIMELINE_R_POSTROLL_DURATION:
                        {
                            // Same rule as the pre-roll case, but with a 2-second minimum.
                            TimeCode tc = new TimeCode( _LSM_Video );
                            tc.AddSecond( 2 );
                            TimeCode tcValue = new TimeCode( _LSM_Video );
                            GetNbFrames( _LSM_Video, Value, out tcValue);
                            if ( tcValue < tc )
                            {
                                _error = "Invalid '" + Description + " '. Value cannot be smaller than 2 seconds.";
                                bRes = false;
                            }
                            break;
                        }
                    case CSettingInfo.SettingsID.TIMELINE_GPI_ADVANCE_OF:
                        {
                            // A limit of 40 frames, checked the same way as the frame limits
                            // above.
                            int iMaxTag = 40;
                            TimeCode tc = new TimeCode( _LSM_Video );
                            Int32 iFrames = GetNbFrames(_LSM_Video, Value, out tc);
                            if ( iFrames > iMaxTag )
                            {
                                _error = "Invalid '" + Description + " '. Value cannot be greater than " + iMaxTag.ToString() + " frames.";
                                bRes = false;
                            }
                            break;
                        }
                    case CSettingInfo.SettingsID.PL_SOTSECURITY:
                        {
                            TimeCode tcMax = new TimeCode( _LSM_Video );
                            // The maximum is one hour less one second, 00:59:59 with zero frames.
                            tcMax.AddHour( 1 );
                            tcMax.SubSecond( 1 );

                            TimeCode sVal = new TimeCode( _LSM_Video );
                            // Parsed the same way as the commit threshold value; there is no lower
                            // bound here.
                            string[] SVal = ( ( string )Value ).Split( new char[] { ';', ':' } );
                            sVal.SetDateTime( 1970, 1, 1, UInt32.Parse( SVal[ 0 ] ), UInt32.Parse( SVal[ 1 ] ), UInt32.Parse( SVal[ 2 ] ), UInt32.Parse( SVal[ 3 ] ), false );
                            if ( sVal > tcMax )
                            {
                                _error = "Invalid '" + Description + " '. Value cannot be greater than " + tcMax.ToLongDurationString() + ".";
                                bRes = false;
                            }
                            break;
                        }
                    default:
                        break;
                }
            }
            catch ( Exception e )
            {
                CLog.Log.AddException( m_LogType, e );
                _error = e.Message;
                return false;
            }
            return bRes;
        }
    }
}
