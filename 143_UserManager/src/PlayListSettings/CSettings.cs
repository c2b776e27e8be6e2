/*
 * Keeps one shared set of playlist options, reached through the static Settings instance, as plain
 * fields behind properties that store whatever they are given without checks. Most values are
 * numeric codes or durations. The six list colors start with fixed defaults, and the other option
 * fields start at zero, false or null. Swap-audio presets live in two parallel ArrayLists: a name
 * at index i goes with the '*'-separated config string at the same index, and the four swap-audio
 * methods scan the names and then read or write that matching slot. Both lists are null until
 * assigned, and any exception in those four methods is logged and swallowed.
 */
using System;
using CLog = Log.CLog;
using System.Collections;

namespace PlayListSettings
{
	/// <summary>
	/// Summary description for CSettings.
	/// </summary>
	public class CSettings
	{

		/// <summary>
		/// Log category passed with every exception caught by the swap-audio methods below.
		/// </summary>
		private int m_LogType	= 38;

		/// <summary>
		/// Created once when the type is first used; the class still has a public default
		/// constructor, so code that builds its own instance does not share this state.
		/// </summary>
		public static CSettings Settings = new CSettings();

        
		/// <summary>
		/// The default and current effect durations are separate fields; nothing here copies one
		/// into the other.
		/// </summary>
		private short m_VideoEffectDurationDefault;

		public short VideoEffectDurationDefault
		{
			get
			{
				return m_VideoEffectDurationDefault;
			}
			set
			{
				m_VideoEffectDurationDefault = value;
			}

		}

		private short m_VideoEffectDuration;

		public short VideoEffectDuration
		{
			get
			{
				return m_VideoEffectDuration;
			}
			set
			{
				m_VideoEffectDuration = value;
			}

		}

        private short m_AudioEffectDuration;

        public short AudioEffectDuration
        {
            get
            {
                return m_AudioEffectDuration;
            }
            set
            {
                m_AudioEffectDuration = value;
            }

        }
        
		private short m_AudioEffectDurationDefault;

        public short AudioEffectDurationDefault
        {
            get
            {
                return m_AudioEffectDurationDefault;
            }
            set
            {
                m_AudioEffectDurationDefault = value;
            }

        }

		/// <summary>
		/// Effect types and the link flag are bytes with no range checks, so any value from 0 to
		/// 255 is kept as given.
		/// </summary>
		private byte m_VideoEffectType;

		public byte VideoEffectType
		{
			get
			{
				return m_VideoEffectType;
			}
			set
			{
				m_VideoEffectType = value;
			}

		}

        private byte m_AudioEffectType;
        
		public byte AudioEffectType
        {
            get
            {
                return m_AudioEffectType;
            }
            set
            {
                m_AudioEffectType = value;
            }

        }

		private byte m_LinkAudioVideoEffecte;

		public byte LinkAudioVideoEffect
		{
			get
			{
				return m_LinkAudioVideoEffecte;
			}
			set
			{
				m_LinkAudioVideoEffecte = value;
			}

		}


        private short m_SlowTransition;

        public short SlowTransition
        {
            get
            {
                return m_SlowTransition;
            }
            set
            {
                m_SlowTransition = value;
            }

        }

		private short m_MediumTransition;

        public short MediumTransition
        {
            get
            {
                return m_MediumTransition;
            }
            set
            {
                m_MediumTransition = value;
            }

        }

		private short m_FastTransition;

        public short FastTransition
        {
            get
            {
                return m_FastTransition;
            }
            set
            {
                m_FastTransition = value;
            }

        }

		/// <summary>
		/// The speed numerator and denominator defaults are stored separately; neither setter keeps
		/// them in step, and a zero denominator is stored as is.
		/// </summary>
		private short m_SpeedNDefaultValue;

		public short SpeedNDefaultValue
		{
			get
			{
				return m_SpeedNDefaultValue;
			}
			set
			{
				m_SpeedNDefaultValue = value;
			}

        }

		private short m_SpeedDDefaultValue;

        public short SpeedDDefaultValue
        {
            get
            {
                return m_SpeedDDefaultValue;
            }
            set
            {
                m_SpeedDDefaultValue = value;
            }

        }
        
        private byte m_StillMode;

        public byte StillMode
        {
            get
            {
                return m_StillMode;
            }
            set
            {
                m_StillMode = value;
            }

        }

		private short m_JumpTime;

		public short JumpTime
		{
			get
			{
				return m_JumpTime;
			}
			set
			{
				m_JumpTime = value;
			}

        }

		private byte m_StartMode;

		public byte StartMode
		{
			get
			{
				return m_StartMode;
			}
			set
			{
				m_StartMode = value;
			}

        }

        private byte m_StartModeGPI;

		public byte StartModeGPI
		{
			get
			{
				return m_StartModeGPI;
			}
			set
			{
				m_StartModeGPI = value;
			}

        }

        private int m_StartModeOnTime;

		public int StartModeOnTime
		{
			get
			{
				return m_StartModeOnTime;
			}
			set
			{
				m_StartModeOnTime = value;
			}

        }

		private byte m_InsertMode;

		public byte InsertMode
		{
			get
			{
				return m_InsertMode;
			}
			set
			{
				m_InsertMode = value;
			}

        }
        
		private byte m_RemainingTime;

		public byte RemainingTime
		{
			get
			{
				return m_RemainingTime;
			}
			set
			{
				m_RemainingTime = value;
			}

		}

		private byte m_StopMode;

		public byte StopMode
		{
			get
			{
				return m_StopMode;
			}
			set
			{
				m_StopMode = value;
			}

        }

		private bool m_DisplayTime;

		public bool DisplayTime
		{
			get
			{
				return m_DisplayTime;
			}
			set
			{
				m_DisplayTime = value;
			}

        }
        
        private byte m_standartVideo;

        public byte StandartVideo
        {
            get
            {
                return m_standartVideo;
            }
            set
            {
                m_standartVideo = value;
            }

        }

        /// <summary>
        /// Unlike the numeric settings, each color field has a starting value, so reading a color
        /// before it is set gives that default rather than an empty color.
        /// </summary>
        private System.Drawing.Color m_OnairColorForeGround = System.Drawing.Color.White;

        public System.Drawing.Color OnairColorForeGround
        {
            get
            {
                return m_OnairColorForeGround;
            }
            set
            {
                m_OnairColorForeGround = value;
            }

        }

        /// <summary>
        /// The on-air background default comes from a shared color table rather than a system
        /// color.
        /// </summary>
        private System.Drawing.Color m_OnairColorBackGround = RenlaNix.IpdColors.Green;

        public System.Drawing.Color OnairColorBackGround
        {
            get
            {
                return m_OnairColorBackGround;
            }
            set
            {
                m_OnairColorBackGround = value;
            }

        }

        private System.Drawing.Color m_CuedColorForeGround = System.Drawing.Color.White;

        public System.Drawing.Color CuedColorForeGround
        {
            get
            {
                return m_CuedColorForeGround;
            }
            set
            {
                m_CuedColorForeGround = value;
            }

        }

        private System.Drawing.Color m_CuedColorBackGround = System.Drawing.Color.LightGreen;

        public System.Drawing.Color CuedColorBackGround
        {
            get
            {
                return m_CuedColorBackGround;
            }
            set
            {
                m_CuedColorBackGround = value;
            }

        }

        private System.Drawing.Color m_GroupColorForeGround = System.Drawing.Color.Black;

        public System.Drawing.Color GroupColorForeGround
        {
            get
            {
                return m_GroupColorForeGround;
            }
            set
            {
                m_GroupColorForeGround = value;
            }

        }

        private System.Drawing.Color m_GroupColorBackGround = System.Drawing.Color.LightGray;

        public System.Drawing.Color GroupColorBackGround
        {
            get
            {
                return m_GroupColorBackGround;
            }
            set
            {
                m_GroupColorBackGround = value;
            }

        }

        #region Roll's
        /// <summary>
        /// Pre- and post-roll durations are plain shorts, and negative values are accepted.
        /// </summary>
        private short m_PreRollDuration;

        public short PreRollDuration
        {
            get
            {
                return this.m_PreRollDuration;
            }
            set
            {
                this.m_PreRollDuration = value;
            }
        }

        private short m_PostRollDuration;

        public short PostRollDuration
        {
            get
            {
                return this.m_PostRollDuration;
            }
            set
            {
                this.m_PostRollDuration = value;
            }
        }
        #endregion

        #region SwapAudio
        /// <summary>
        /// Names of swap-audio presets; index i here must match index i in m_SwapAudioConfig,
        /// because every lookup uses the position found in this list to read or write the other
        /// list.
        /// </summary>
        private ArrayList m_SwapAudioConfigName;

        /// <summary>
        /// Both the getter and the setter hand over the list itself, so callers that add or remove
        /// names must make the same change to SwapAudioConfig to keep the pairs aligned.
        /// </summary>
        public ArrayList SwapAudioConfigName
        {
            get
            {
                return this.m_SwapAudioConfigName;
            }
            set
            {
                m_SwapAudioConfigName = value;
            }
        }

        /// <summary>
        /// The string form of each entry is one preset, written as audio values joined by '*'.
        /// </summary>
        private ArrayList m_SwapAudioConfig;

        public ArrayList SwapAudioConfig
        {
            get
            {
                return this.m_SwapAudioConfig;
            }
            set
            {
                m_SwapAudioConfig = value;
            }
        }

        /// <summary>
        /// Returns one field of the first preset whose name matches exactly, case included, by
        /// splitting its config on '*' and indexing the parts from zero with _NumAudio; for a
        /// config of "1*2*3*4", _NumAudio 2 gives "3".
        /// </summary>
        public string getSwapAudioSetting(string _SwapAudioConfigName, int _NumAudio)
        {
            int i;
            string[] tmpconfig;
            try
            {
                for (i = 0; i <= (m_SwapAudioConfigName.Count - 1); i++)
                {
                    // Each element is compared through ToString, so non-string entries match by
                    // their text form.
                    if (_SwapAudioConfigName == this.m_SwapAudioConfigName[i].ToString())
                    {
                        tmpconfig = this.m_SwapAudioConfig[i].ToString().Split('*');
                        return tmpconfig[_NumAudio];
                    }
                }
                // A missing name gives an empty string, which is also what the catch below
                // returns.
                return "";
            }
            catch (Exception ex)
            {
                // Reached when either list is null, when the config list has no entry at the
                // matching index, or when _NumAudio falls outside the split parts; the error is
                // logged and an empty string is returned.
                CLog.Log.AddException(m_LogType, ex);
                return "";
            }
        }

        /// <summary>
        /// Returns every field of the first preset with the given name, as the array produced by
        /// splitting on '*'; for example, "1*2" gives two entries, and an empty config gives one
        /// empty entry.
        /// </summary>
        public string[] getConfig(string _SwapAudioConfigName)
        {
            int i;
            string[] tmpconfig;
            try
            {
                for (i = 0; i <= (m_SwapAudioConfigName.Count - 1); i++)
                {
                    if (_SwapAudioConfigName == this.m_SwapAudioConfigName[i].ToString())
                    {
                        tmpconfig = this.m_SwapAudioConfig[i].ToString().Split('*');
                        return tmpconfig;
                    }
                }
                // Null is returned both when the name is absent and when the catch below logs an
                // error, so callers must check for null before indexing.
                return null;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                return null;
            }
        }

        /// <summary>
        /// Overwrites the config string of every preset with this name, not just the first, and
        /// stores _newconfig as given, so it must already be in the '*'-joined form the getters
        /// split; an absent name changes nothing.
        /// </summary>
        public void setConfig(string _SwapAudioConfigName, string _newconfig)
        {
            try
            {
                for (int i = 0; i <= (m_SwapAudioConfigName.Count - 1); i++)
                {
                    if (_SwapAudioConfigName == this.m_SwapAudioConfigName[i].ToString())
                    {
                        m_SwapAudioConfig[i] = _newconfig;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Renames every preset with the old name; if the new name already exists, later lookups by
        /// that name find only the first of the duplicates.
        /// </summary>
        public void RenameConfig(string _SwapAudioConfigoldName,string _newconfigName)
        {
            try
            {
                for (int i = 0; i <= (m_SwapAudioConfigName.Count - 1); i++)
                {
                    if (_SwapAudioConfigoldName == this.m_SwapAudioConfigName[i].ToString())
                    {
                        m_SwapAudioConfigName[i] = _newconfigName;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Stored as given; zero or negative sizes are not rejected here.
        /// </summary>
        private int m_FontSize;

        public int FontSize
        {
            get
            {
                return this.m_FontSize;
            }
            set
            {
                this.m_FontSize = value;
            }
        }
	}
}
