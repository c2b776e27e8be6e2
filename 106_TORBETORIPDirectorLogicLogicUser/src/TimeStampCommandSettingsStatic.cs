/*
 * Keeps one seconds-and-frames delay for each kind of time-stamped command in static fields, so
 * every instance of the class reads and writes the same 16 pairs. The construction that
 * initializes the static Instance field fills the pairs with defaults and then overrides them from
 * the VDR section of the application's .config file. The string SetParameter overload parses the
 * "SS:FF" text that GetParameterToString produces and SaveVDRPanelSettings writes, so settings
 * round-trip through the file. GetParameter turns a pair into a TimeCode IRQ value for a given
 * video standard, and the UInt32 SetParameter overload decodes such a value back into seconds and
 * frames. Errors in parsing, loading and saving are caught and logged under the "UserManager" type
 * rather than thrown.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    #region -------------------   class TimeStampCommandSettingsStatic ------------------
	/// <summary>
	/// Implements ILogicTimeStampCommandSettingsStatic over static storage: any number of instances
	/// may exist, but each one's properties read and write the same static fields. The class
	/// declares no instance fields, so serializing an instance captures none of the settings.
	/// </summary>
	[Serializable]
	internal class TimeStampCommandSettingsStatic : ILogicTimeStampCommandSettingsStatic
	{
        #region ---------------------        Class members        ---------------------

		#region m_ member

		/// <summary>
		/// Each command kind has a Sec field and a Frame field. They start at zero, and ResetData
		/// then gives them their real defaults. The static modifier makes every instance share
		/// them, so a value set through one instance is seen through Instance and all the others.
		/// </summary>
		static short m_Sync_TS_LIVE_Sec;											// TimeStamp command related to a LIVE with specific sec delay (ShiftV2 feature)
		static short m_Sync_TS_LIVE_Frame;											// TimeStamp command related to a LIVE with specific frame delay (ShiftV2 feature)
		static short m_Sync_TS_CHAIN_Sec;											// TimeStamp command related to a CHAIN with specific sec delay (ShiftV2 feature)
		static short m_Sync_TS_CHAIN_Frame;											// TimeStamp command related to a CHAIN with specific frame delay (ShiftV2 feature)
		static short m_Sync_TS_JUMP_Sec;											// TimeStamp command related to a JUMP with specific sec delay (ShiftV2 feature)
        static short m_Sync_TS_JUMP_Frame;											// TimeStamp command related to a JUMP with specific frame delay (ShiftV2 feature)
        static short m_Sync_TS_LOOP_Sec;                                            // TimeStamp command related to a LOOP with specific sec delay
        static short m_Sync_TS_LOOP_Frame;                                          // TimeStamp command related to a LOOP with specific frame delay
        static short m_Sync_TS_PLAY_Sec;											// TimeStamp command related to a PLAY with specific sec delay (ShiftV2 feature)
        static short m_Sync_TS_PLAY_Frame;											// TimeStamp command related to a PLAY with specific frame delay (ShiftV2 feature)
        static short m_Sync_TS_STEP_Sec;											// TimeStamp command related to a STEP with specific sec delay (ShiftV2 feature)
        static short m_Sync_TS_STEP_Frame;											// TimeStamp command related to a STEP with specific frame delay (ShiftV2 feature)
        static short m_Sync_TS_SET_LIMIT_Sec;										// TimeStamp command related to a SET_LIMIT with specific sec delay (ShiftV2 feature)
        static short m_Sync_TS_SET_LIMIT_Frame;										// TimeStamp command related to a SET_LIMIT with specific frame delay (ShiftV2 feature)
        static short m_Sync_TS_PRELOAD_CLIP_Sec;                                    // TimeStamp command related to a PRELOAD_CLIP with specific sec delay
        static short m_Sync_TS_PRELOAD_CLIP_Frame;                                  // TimeStamp command related to a PRELOAD_CLIP with specific frame delay
        static short m_Sync_TS_PRELOAD_CLIP_BY_TC_Sec;                              // TimeStamp command related to a PRELOAD_CLIP_BY_TC with specific sec delay (ShiftV2 feature)
        static short m_Sync_TS_PRELOAD_CLIP_BY_TC_Frame;                            // TimeStamp command related to a PRELOAD_CLIP_BY_TC with specific frame delay (ShiftV2 feature)
        static short m_Sync_TS_RESYNC_Sec;                                          // TimeStamp command related to a RESYNC with specific sec delay
        static short m_Sync_TS_RESYNC_Frame;                                        // TimeStamp command related to a RESYNC with specific frame delay
        static short m_Sync_TS_START_REC_Sec;                                       // TimeStamp command related to a START_REC with specific sec delay
        static short m_Sync_TS_START_REC_Frame;                                     // TimeStamp command related to a START_REC with specific frame delay
        static short m_Sync_TS_STOP_REC_Sec;                                        // TimeStamp command related to a STOP_REC with specific sec delay
        static short m_Sync_TS_STOP_REC_Frame;                                      // TimeStamp command related to a STOP_REC with specific frame delay
        static short m_Sync_TS_PRELOAD_PLAYLIST_Sec;								// TimeStamp command related to a PRELOAD_PLAYLIST with specific sec delay
        static short m_Sync_TS_PRELOAD_PLAYLIST_Frame;								// TimeStamp command related to a PRELOAD_PLAYLIST with specific frame delay
        /// <summary>
        /// For TAKE, NEXT and SKIP the Frame field is declared before the Sec field. The order has
        /// no effect, since every method reaches the fields by name.
        /// </summary>
        static short m_Sync_TS_TAKE_Frame;                                          // TimeStamp command related to a TAKE with specific frame delay
        static short m_Sync_TS_TAKE_Sec;                                            // TimeStamp command related to a TAKE with specific sec delay
        static short m_Sync_TS_NEXT_Frame;                                          // TimeStamp command related to a NEXT with specific frame delay
        static short m_Sync_TS_NEXT_Sec;                                            // TimeStamp command related to a NEXT with specific sec delay
        static short m_Sync_TS_SKIP_Frame;                                          // TimeStamp command related to a SKIP with specific frame delay
        static short m_Sync_TS_SKIP_Sec;                                            // TimeStamp command related to a SKIP with specific sec delay

		#endregion

		#region Properties
		/// <summary>
		/// Each property passes straight through to its static field with no range check, so any
		/// short is stored as given, including negatives or frame counts above a video standard's
		/// limit. Only GetParameter limits frames, and only for 1080i50.
		/// </summary>
		public short Sync_TS_LIVE_Sec
		{
			get { return m_Sync_TS_LIVE_Sec; }
			set { m_Sync_TS_LIVE_Sec = value; }
		}

		public short Sync_TS_LIVE_Frame
		{
			get { return m_Sync_TS_LIVE_Frame; }
			set { m_Sync_TS_LIVE_Frame = value; }
		}

		public short Sync_TS_CHAIN_Sec
		{
			get { return m_Sync_TS_CHAIN_Sec; }
			set { m_Sync_TS_CHAIN_Sec = value; }
		}

		public short Sync_TS_CHAIN_Frame
		{
			get { return m_Sync_TS_CHAIN_Frame; }
			set { m_Sync_TS_CHAIN_Frame = value; }
		}

		public short Sync_TS_JUMP_Sec
		{
			get { return m_Sync_TS_JUMP_Sec; }
			set { m_Sync_TS_JUMP_Sec = value; }
		}

		public short Sync_TS_JUMP_Frame
		{
			get { return m_Sync_TS_JUMP_Frame; }
			set { m_Sync_TS_JUMP_Frame = value; }
		}

        public short Sync_TS_LOOP_Sec
        {
            get { return m_Sync_TS_LOOP_Sec; }
            set { m_Sync_TS_LOOP_Sec = value; }
        }

        public short Sync_TS_LOOP_Frame
        {
            get { return m_Sync_TS_LOOP_Frame; }
            set { m_Sync_TS_LOOP_Frame = value; }
        }

		public short Sync_TS_PLAY_Sec
		{
			get { return m_Sync_TS_PLAY_Sec; }
			set { m_Sync_TS_PLAY_Sec = value; }
		}

		public short Sync_TS_PLAY_Frame
		{
			get { return m_Sync_TS_PLAY_Frame; }
			set { m_Sync_TS_PLAY_Frame = value; }
		}

		public short Sync_TS_STEP_Sec
		{
			get { return m_Sync_TS_STEP_Sec; }
			set { m_Sync_TS_STEP_Sec = value; }
		}

		public short Sync_TS_STEP_Frame
		{
			get { return m_Sync_TS_STEP_Frame; }
			set { m_Sync_TS_STEP_Frame = value; }
		}

		public short Sync_TS_SET_LIMIT_Sec
		{
			get { return m_Sync_TS_SET_LIMIT_Sec; }
			set { m_Sync_TS_SET_LIMIT_Sec = value; }
		}

		public short Sync_TS_SET_LIMIT_Frame
		{
			get { return m_Sync_TS_SET_LIMIT_Frame; }
			set { m_Sync_TS_SET_LIMIT_Frame = value; }
		}

        public short Sync_TS_PRELOAD_CLIP_Sec
        {
            get { return m_Sync_TS_PRELOAD_CLIP_Sec; }
            set { m_Sync_TS_PRELOAD_CLIP_Sec = value; }
        }

        public short Sync_TS_PRELOAD_CLIP_Frame
        {
            get { return m_Sync_TS_PRELOAD_CLIP_Frame; }
            set { m_Sync_TS_PRELOAD_CLIP_Frame = value; }
        }

		public short Sync_TS_PRELOAD_CLIP_BY_TC_Sec
		{
			get { return m_Sync_TS_PRELOAD_CLIP_BY_TC_Sec; }
			set { m_Sync_TS_PRELOAD_CLIP_BY_TC_Sec = value; }
		}

		public short Sync_TS_PRELOAD_CLIP_BY_TC_Frame
		{
			get { return m_Sync_TS_PRELOAD_CLIP_BY_TC_Frame; }
			set { m_Sync_TS_PRELOAD_CLIP_BY_TC_Frame = value; }
		}

        public short Sync_TS_RESYNC_Sec
        {
            get { return m_Sync_TS_RESYNC_Sec; }
            set { m_Sync_TS_RESYNC_Sec = value; }
        }

        public short Sync_TS_RESYNC_Frame
        {
            get { return m_Sync_TS_RESYNC_Frame; }
            set { m_Sync_TS_RESYNC_Frame = value; }
        }

        public short Sync_TS_START_REC_Sec
        {
            get { return m_Sync_TS_START_REC_Sec; }
            set { m_Sync_TS_START_REC_Sec = value; }
        }

        public short Sync_TS_START_REC_Frame
        {
            get { return m_Sync_TS_START_REC_Frame; }
            set { m_Sync_TS_START_REC_Frame = value; }
        }

        public short Sync_TS_STOP_REC_Sec
        {
            get { return m_Sync_TS_STOP_REC_Sec; }
            set { m_Sync_TS_STOP_REC_Sec = value; }
        }

        public short Sync_TS_STOP_REC_Frame
        {
            get { return m_Sync_TS_STOP_REC_Frame; }
            set { m_Sync_TS_STOP_REC_Frame = value; }
        }

		public short Sync_TS_PRELOAD_PLAYLIST_Sec
		{
			get { return m_Sync_TS_PRELOAD_PLAYLIST_Sec; }
			set { m_Sync_TS_PRELOAD_PLAYLIST_Sec = value; }
		}

		public short Sync_TS_PRELOAD_PLAYLIST_Frame
		{
			get { return m_Sync_TS_PRELOAD_PLAYLIST_Frame; }
			set { m_Sync_TS_PRELOAD_PLAYLIST_Frame = value; }
		}

        public short Sync_TS_TAKE_Frame
        {
            get { return m_Sync_TS_TAKE_Frame; }
            set { m_Sync_TS_TAKE_Frame = value; }
        }

        public short Sync_TS_TAKE_Sec
        {
            get { return m_Sync_TS_TAKE_Sec; }
            set { m_Sync_TS_TAKE_Sec = value; }
        }

        public short Sync_TS_NEXT_Frame
        {
            get { return m_Sync_TS_NEXT_Frame; }
            set { m_Sync_TS_NEXT_Frame = value; }
        }

        public short Sync_TS_NEXT_Sec
        {
            get { return m_Sync_TS_NEXT_Sec; }
            set { m_Sync_TS_NEXT_Sec = value; }
        }

        public short Sync_TS_SKIP_Frame
        {
            get { return m_Sync_TS_SKIP_Frame; }
            set { m_Sync_TS_SKIP_Frame = value; }
        }

        public short Sync_TS_SKIP_Sec
        {
            get { return m_Sync_TS_SKIP_Sec; }
            set { m_Sync_TS_SKIP_Sec = value; }
        }

		#endregion

		#endregion



		#region ---------------------    Singleton    ---------------------
		/// <summary>
		/// This must stay above Instance. Static field initializers run in textual order, so this
		/// string is already set when constructing Instance triggers LoadVDRPanelSettings, which
		/// logs with it. Below Instance, those log calls would receive null.
		/// </summary>
		static string m_LogType = "UserManager";
		/// <summary>
		/// Initializing this field runs the constructor while the field is still null, which is
		/// what makes that construction reset and load the settings.
		/// </summary>
		public static TimeStampCommandSettingsStatic Instance = new TimeStampCommandSettingsStatic();

		#endregion

        #region ---------------------    Constructor/Destructor     ---------------------
        /// <summary>
        /// Only the construction that runs while Instance is still null, the one that creates
        /// Instance itself, resets and loads. Any later new TimeStampCommandSettingsStatic() does
        /// nothing and just gives another view of the shared static values.
        /// </summary>
        public TimeStampCommandSettingsStatic()
        {
            if (Instance == null)
            {
                // Reset must come before load, so that entries missing from the file or failing to
                // parse keep these defaults instead of the zeros the fields start with.
                ResetData();
                // The file is read while Instance is being initialized. A missing or unreadable
                // file is logged and leaves the defaults in place.
                LoadVDRPanelSettings();
            }
        }
		#endregion

        #region ---------------------    Methods     ---------------------

		/// <summary>
		/// Overwrites all 16 pairs and discards any loaded or set values. Every seconds value
		/// becomes 0. Frame defaults are 12 for CHAIN, LOOP, PLAY, TAKE, SKIP and NEXT, 25 for
		/// START_REC, STOP_REC and PRELOAD_PLAYLIST, and 0 for the rest.
		/// </summary>
		public void ResetData()											// reset parameter to "empty" or default settings
		{
			try
			{
                m_Sync_TS_CHAIN_Sec = 0;
                m_Sync_TS_CHAIN_Frame = 12;
                m_Sync_TS_JUMP_Sec = 0;
                m_Sync_TS_JUMP_Frame = 0;
                m_Sync_TS_LIVE_Sec = 0;
                m_Sync_TS_LIVE_Frame = 0;
                m_Sync_TS_LOOP_Sec = 0;
                m_Sync_TS_LOOP_Frame = 12;
                m_Sync_TS_PLAY_Sec = 0;
                m_Sync_TS_PLAY_Frame = 12;
                m_Sync_TS_PRELOAD_CLIP_Sec = 0;
                m_Sync_TS_PRELOAD_CLIP_Frame = 0;
                m_Sync_TS_PRELOAD_CLIP_BY_TC_Sec = 0;
                m_Sync_TS_PRELOAD_CLIP_BY_TC_Frame = 0;
                m_Sync_TS_RESYNC_Sec = 0;
                m_Sync_TS_RESYNC_Frame = 0;
                m_Sync_TS_SET_LIMIT_Sec = 0;
                m_Sync_TS_SET_LIMIT_Frame = 0;
                m_Sync_TS_START_REC_Sec = 0;
                // A frame value of 25 is stored as it is. When GetParameter is asked for 1080i50
                // it clamps this to 24, so START_REC then encodes as 0 s 24 frames.
                m_Sync_TS_START_REC_Frame = 25;
                m_Sync_TS_STEP_Sec = 0;
                m_Sync_TS_STEP_Frame = 0;
                m_Sync_TS_STOP_REC_Sec = 0;
                m_Sync_TS_STOP_REC_Frame = 25;
                m_Sync_TS_PRELOAD_PLAYLIST_Sec = 0;
                m_Sync_TS_PRELOAD_PLAYLIST_Frame = 25;
                m_Sync_TS_TAKE_Sec = 0;
                m_Sync_TS_TAKE_Frame = 12;
                m_Sync_TS_SKIP_Sec = 0;
                m_Sync_TS_SKIP_Frame = 12;
                m_Sync_TS_NEXT_Sec = 0;
                m_Sync_TS_NEXT_Frame = 12;
			}
			catch (Exception) {}
		}

		/// <summary>
		/// Parses text in the layout that GetParameterToString(type, true) writes: two characters
		/// of seconds, one separator character that is never checked, then two characters of
		/// frames. "01:12" gives 1 s and 12 frames, "01x12" gives the same, and anything after the
		/// fifth character is ignored. The form without a separator, "0112", is too short and
		/// throws from Substring, as a null string does. In both cases no field changes and the
		/// exception is logged.
		/// </summary>
		public void SetParameter(LogicTimeStampCommandSettingsType _type, string _val)	// set specific parameters with string value
		{
			try
			{
				// Convert.ToInt16 on a string parses like Int16.Parse, so a leading sign and
				// surrounding white space are accepted. "-1:05" stores -1 seconds and 5 frames,
				// and " 1: 5" stores 1 and 5.
				string sec = _val.Substring(0, 2);
				// Only values of two digits survive the round trip through text. A seconds value
				// of 100 is written as "100:12". Reading it back takes "10" as seconds and ":1" as
				// frames, which fails to convert and leaves the pair unchanged.
				string frame = _val.Substring(3, 2);
				// Both parts are converted once before the switch, so a bad value throws before
				// any field changes.
				Convert.ToInt16(sec);
				Convert.ToInt16(frame);
				LogicTimeStampCommandSettingsType enType = _type;
				// A type with no case here leaves every field untouched and raises no error, even
				// though the conversions above succeeded.
				switch (enType)
				{
					case LogicTimeStampCommandSettingsType.stChain:
						// Both parts were converted above, so if the frame digits are not a
						// number, neither the seconds nor the frames change. The exception is
						// logged.
						Sync_TS_CHAIN_Sec = Convert.ToInt16(sec);
						Sync_TS_CHAIN_Frame = Convert.ToInt16(frame);
						break;

					case LogicTimeStampCommandSettingsType.stJump:
						Sync_TS_JUMP_Sec = Convert.ToInt16(sec);
						Sync_TS_JUMP_Frame = Convert.ToInt16(frame);
						break;

					case LogicTimeStampCommandSettingsType.stLive:
						Sync_TS_LIVE_Sec = Convert.ToInt16(sec);
						Sync_TS_LIVE_Frame = Convert.ToInt16(frame);
						break;

					case LogicTimeStampCommandSettingsType.stLoop:
						Sync_TS_LOOP_Sec = Convert.ToInt16(sec);
						Sync_TS_LOOP_Frame = Convert.ToInt16(frame);
						break;

					case LogicTimeStampCommandSettingsType.stPlay:
						Sync_TS_PLAY_Sec = Convert.ToInt16(sec);
						Sync_TS_PLAY_Frame = Convert.ToInt16(frame);
						break;

                    case LogicTimeStampCommandSettingsType.stPreloadClip:
						Sync_TS_PRELOAD_CLIP_Sec = Convert.ToInt16(sec);
						Sync_TS_PRELOAD_CLIP_Frame = Convert.ToInt16(frame);
                        break;

                    case LogicTimeStampCommandSettingsType.stPreloadClipByTC:
                        Sync_TS_PRELOAD_CLIP_BY_TC_Sec = Convert.ToInt16(sec);
                        Sync_TS_PRELOAD_CLIP_BY_TC_Frame = Convert.ToInt16(frame);
                        break;

					case LogicTimeStampCommandSettingsType.stReSynchronize:
						Sync_TS_RESYNC_Sec = Convert.ToInt16(sec);
						Sync_TS_RESYNC_Frame = Convert.ToInt16(frame);
						break;

					case LogicTimeStampCommandSettingsType.stSetLimit:
						Sync_TS_SET_LIMIT_Sec = Convert.ToInt16(sec);
						Sync_TS_SET_LIMIT_Frame = Convert.ToInt16(frame);
						break;

                    case LogicTimeStampCommandSettingsType.stStartRec:
						Sync_TS_START_REC_Sec = Convert.ToInt16(sec);
						Sync_TS_START_REC_Frame = Convert.ToInt16(frame);
                        break;

					case LogicTimeStampCommandSettingsType.stStep:
						Sync_TS_STEP_Sec = Convert.ToInt16(sec);
						Sync_TS_STEP_Frame = Convert.ToInt16(frame);
						break;

                    case LogicTimeStampCommandSettingsType.stStopRec:
						Sync_TS_STOP_REC_Sec = Convert.ToInt16(sec);
						Sync_TS_STOP_REC_Frame = Convert.ToInt16(frame);
                        break;

					case LogicTimeStampCommandSettingsType.stPreloadPlaylist:
						Sync_TS_PRELOAD_PLAYLIST_Sec = Convert.ToInt16(sec);
						Sync_TS_PRELOAD_PLAYLIST_Frame = Convert.ToInt16(frame);
						break;

                    case LogicTimeStampCommandSettingsType.stTake:
                        Sync_TS_TAKE_Sec = Convert.ToInt16(sec);
                        Sync_TS_TAKE_Frame = Convert.ToInt16(frame);
                        break;

                    case LogicTimeStampCommandSettingsType.stNext:
                        Sync_TS_NEXT_Sec = Convert.ToInt16(sec);
                        Sync_TS_NEXT_Frame = Convert.ToInt16(frame);
                        break;

                    case LogicTimeStampCommandSettingsType.stSkip:
                        Sync_TS_SKIP_Sec = Convert.ToInt16(sec);
                        Sync_TS_SKIP_Frame = Convert.ToInt16(frame);
                        break;
				}
			}
			catch (Exception _ex) {InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);}
		}

		/// <summary>
		/// Decodes a time code in IRQ form with TimeCode.SetIRQ and stores only its Second and
		/// Frame, so only those two parts of the decoded time code are kept. There is no separate
		/// validation step here: both values are assigned once decoding succeeds, and any exception
		/// is logged with no field changed.
		/// </summary>
		public void SetParameter(LogicTimeStampCommandSettingsType _type, UInt32 _val)		// set specific parameters with integer value
		{
			try
			{
				// No video standard is passed here, unlike in GetParameter, which builds its
				// TimeCode with the caller's standard.
				TimeCode outtime = TimeCode.Empty;

				outtime.SetIRQ(_val); // we take the TimeCode in IRQ ;
				// Both parts are read before the switch, so a type with no case decodes the value
				// and then changes nothing.
				short sec = (short)outtime.Second;
				short frame = (short)outtime.Frame;
				LogicTimeStampCommandSettingsType enType = _type;
				switch (enType)
				{
					case LogicTimeStampCommandSettingsType.stChain:
						Sync_TS_CHAIN_Sec = sec;
						Sync_TS_CHAIN_Frame = frame;
						break;

					case LogicTimeStampCommandSettingsType.stJump:
						Sync_TS_JUMP_Sec = sec;
						Sync_TS_JUMP_Frame = frame;
						break;

					case LogicTimeStampCommandSettingsType.stLive:
						Sync_TS_LIVE_Sec = sec;
						Sync_TS_LIVE_Frame = frame;
						break;

					case LogicTimeStampCommandSettingsType.stLoop:
						Sync_TS_LOOP_Sec = sec;
						Sync_TS_LOOP_Frame = frame;
						break;

					case LogicTimeStampCommandSettingsType.stPlay:
						Sync_TS_PLAY_Sec = sec;
						Sync_TS_PLAY_Frame = frame;
						break;

                    case LogicTimeStampCommandSettingsType.stPreloadClip:
						Sync_TS_PRELOAD_CLIP_Sec = sec;
						Sync_TS_PRELOAD_CLIP_Frame = frame;
                        break;

                    case LogicTimeStampCommandSettingsType.stPreloadClipByTC:
                        Sync_TS_PRELOAD_CLIP_BY_TC_Sec = sec;
                        Sync_TS_PRELOAD_CLIP_BY_TC_Frame = frame;
                        break;

					case LogicTimeStampCommandSettingsType.stReSynchronize:
						Sync_TS_RESYNC_Sec = sec;
						Sync_TS_RESYNC_Frame = frame;
						break;

					case LogicTimeStampCommandSettingsType.stSetLimit:
						Sync_TS_SET_LIMIT_Sec = sec;
						Sync_TS_SET_LIMIT_Frame = frame;
						break;

                    case LogicTimeStampCommandSettingsType.stStartRec:
						Sync_TS_START_REC_Sec = sec;
						Sync_TS_START_REC_Frame = frame;
                        break;

					case LogicTimeStampCommandSettingsType.stStep:
						Sync_TS_STEP_Sec = sec;
						Sync_TS_STEP_Frame = frame;
						break;

                    case LogicTimeStampCommandSettingsType.stStopRec:
						Sync_TS_STOP_REC_Sec = sec;
						Sync_TS_STOP_REC_Frame = frame;
                        break;

					case LogicTimeStampCommandSettingsType.stPreloadPlaylist:
						Sync_TS_PRELOAD_PLAYLIST_Sec = sec;
						Sync_TS_PRELOAD_PLAYLIST_Frame = frame;
						break;

                    case LogicTimeStampCommandSettingsType.stTake:
                        Sync_TS_TAKE_Sec = sec;
                        Sync_TS_TAKE_Frame = frame;
                        break;

                    case LogicTimeStampCommandSettingsType.stNext:
                        Sync_TS_NEXT_Sec = sec;
                        Sync_TS_NEXT_Frame = frame;
                        break;

                    case LogicTimeStampCommandSettingsType.stSkip:
                        Sync_TS_SKIP_Sec = sec;
                        Sync_TS_SKIP_Frame = frame;
                        break;
				}
			}
			catch (Exception _ex) {InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);}
		}

		/// <summary>
		/// Formats a pair as seconds and frames, each padded to at least two digits by the "00"
		/// format and joined by ":" when _bSep is true. With the CHAIN defaults this gives "00:12",
		/// or "0012" without the separator. Only the separated form can be read back by
		/// SetParameter(string). Errors are swallowed without logging.
		/// </summary>
		public string GetParameterToString(LogicTimeStampCommandSettingsType _type, bool _bSep) // get a specific parameter in string format
		{
			// Callers get this empty string for an unmatched type or an exception.
			// SaveVDRPanelSettings would then write an empty element, which later fails to parse
			// on load.
			string m_ReturnValue = "";
			try
			{
				LogicTimeStampCommandSettingsType enType = _type;
				switch (enType)
				{
					case LogicTimeStampCommandSettingsType.stChain:
						// The padding is a minimum, not a width: 5 becomes "05", 123 becomes "123"
						// and -3 becomes "-03". The text is exactly five characters long only for
						// values from 0 to 99.
						m_ReturnValue = Sync_TS_CHAIN_Sec.ToString("00");
						if (_bSep)
							m_ReturnValue += ":";
						m_ReturnValue += Sync_TS_CHAIN_Frame.ToString("00");
						break;

					case LogicTimeStampCommandSettingsType.stJump:
						m_ReturnValue = Sync_TS_JUMP_Sec.ToString("00");
						if (_bSep)
							m_ReturnValue += ":";
						m_ReturnValue += Sync_TS_JUMP_Frame.ToString("00");
						break;

					case LogicTimeStampCommandSettingsType.stLive:
						m_ReturnValue = Sync_TS_LIVE_Sec.ToString("00");
						if (_bSep)
							m_ReturnValue += ":";
						m_ReturnValue += Sync_TS_LIVE_Frame.ToString("00");
						break;

					case LogicTimeStampCommandSettingsType.stLoop:
						m_ReturnValue = Sync_TS_LOOP_Sec.ToString("00");
						if (_bSep)
							m_ReturnValue += ":";
						m_ReturnValue += Sync_TS_LOOP_Frame.ToString("00");
						break;

					case LogicTimeStampCommandSettingsType.stPlay:
						m_ReturnValue = Sync_TS_PLAY_Sec.ToString("00");
						if (_bSep)
							m_ReturnValue += ":";
						m_ReturnValue += Sync_TS_PLAY_Frame.ToString("00");
						break;

                    case LogicTimeStampCommandSettingsType.stPreloadClip:
                        m_ReturnValue = Sync_TS_PRELOAD_CLIP_Sec.ToString("00");
						if (_bSep)
							m_ReturnValue += ":";
						m_ReturnValue += Sync_TS_PRELOAD_CLIP_Frame.ToString("00");
                        break;

                    case LogicTimeStampCommandSettingsType.stPreloadClipByTC:
                        m_ReturnValue = Sync_TS_PRELOAD_CLIP_BY_TC_Sec.ToString("00");
                        if (_bSep)
							m_ReturnValue += ":";
                        m_ReturnValue += Sync_TS_PRELOAD_CLIP_BY_TC_Frame.ToString("00");
                        break;

					case LogicTimeStampCommandSettingsType.stReSynchronize:
						m_ReturnValue = Sync_TS_RESYNC_Sec.ToString("00");
						if (_bSep)
							m_ReturnValue += ":";
						m_ReturnValue += Sync_TS_RESYNC_Frame.ToString("00");
						break;

					case LogicTimeStampCommandSettingsType.stSetLimit:
						m_ReturnValue = Sync_TS_SET_LIMIT_Sec.ToString("00");
						if (_bSep)
							m_ReturnValue += ":";
						m_ReturnValue += Sync_TS_SET_LIMIT_Frame.ToString("00");
						break;

                    case LogicTimeStampCommandSettingsType.stStartRec:
						m_ReturnValue = Sync_TS_START_REC_Sec.ToString("00");
						if (_bSep)
							m_ReturnValue += ":";
						m_ReturnValue += Sync_TS_START_REC_Frame.ToString("00");
                        break;

					case LogicTimeStampCommandSettingsType.stStep:
						m_ReturnValue = Sync_TS_STEP_Sec.ToString("00");
						if (_bSep)
							m_ReturnValue += ":";
						m_ReturnValue += Sync_TS_STEP_Frame.ToString("00");
						break;

                    case LogicTimeStampCommandSettingsType.stStopRec:
						m_ReturnValue = Sync_TS_STOP_REC_Sec.ToString("00");
						if (_bSep)
							m_ReturnValue += ":";
						m_ReturnValue += Sync_TS_STOP_REC_Frame.ToString("00");
                        break;

					case LogicTimeStampCommandSettingsType.stPreloadPlaylist:
						m_ReturnValue = Sync_TS_PRELOAD_PLAYLIST_Sec.ToString("00");
						if (_bSep)
							m_ReturnValue += ":";
						m_ReturnValue += Sync_TS_PRELOAD_PLAYLIST_Frame.ToString("00");
						break;

                    case LogicTimeStampCommandSettingsType.stTake:
                        m_ReturnValue = Sync_TS_TAKE_Sec.ToString("00");
                        if (_bSep)
                            m_ReturnValue += ":";
                        m_ReturnValue += Sync_TS_TAKE_Frame.ToString("00");
                        break;

                    case LogicTimeStampCommandSettingsType.stNext:
                        m_ReturnValue = Sync_TS_NEXT_Sec.ToString("00");
                        if (_bSep)
                            m_ReturnValue += ":";
                        m_ReturnValue += Sync_TS_NEXT_Frame.ToString("00");
                        break;

                    case LogicTimeStampCommandSettingsType.stSkip:
                        m_ReturnValue = Sync_TS_SKIP_Sec.ToString("00");
                        if (_bSep)
                            m_ReturnValue += ":";
                        m_ReturnValue += Sync_TS_SKIP_Frame.ToString("00");
                        break;
				}
			}
			catch (Exception) {}

			return m_ReturnValue;
		}

        /// <summary>
        /// Encodes a pair as a time code of 0 h, 0 min, sec seconds and frame frames for the given
        /// video standard, and returns its IRQ form from TimeCode.ToIRQ. The locals start at zero,
        /// so an unmatched type is encoded as 0 s 0 frames. Any exception returns 0.
        /// </summary>
        public UInt32 GetParameter(LogicTimeStampCommandSettingsType _type, byte _LSM_Video) // get a parameter in IQR format (TimeCode)
		{
			UInt32 m_ReturnValue = 0;
			try
			{
				short frame = 0;
				short sec = 0;

				LogicTimeStampCommandSettingsType enType = _type;
				switch (enType)
				{
					case LogicTimeStampCommandSettingsType.stChain:
						frame = Sync_TS_CHAIN_Frame;
						sec = Sync_TS_CHAIN_Sec;
						break;

					case LogicTimeStampCommandSettingsType.stJump:
						frame = Sync_TS_JUMP_Frame;
						sec = Sync_TS_JUMP_Sec;
						break;

					case LogicTimeStampCommandSettingsType.stLive:
						frame = Sync_TS_LIVE_Frame;
						sec = Sync_TS_LIVE_Sec;
						break;

					case LogicTimeStampCommandSettingsType.stLoop:
						frame = Sync_TS_LOOP_Frame;
						sec = Sync_TS_LOOP_Sec;
						break;

					case LogicTimeStampCommandSettingsType.stPlay:
						frame = Sync_TS_PLAY_Frame;
						sec = Sync_TS_PLAY_Sec;
						break;

                    case LogicTimeStampCommandSettingsType.stPreloadClip:
						frame = Sync_TS_PRELOAD_CLIP_Frame;
						sec = Sync_TS_PRELOAD_CLIP_Sec;
						break;

                    case LogicTimeStampCommandSettingsType.stPreloadClipByTC:
                        frame = Sync_TS_PRELOAD_CLIP_BY_TC_Frame;
                        sec = Sync_TS_PRELOAD_CLIP_BY_TC_Sec;
                        break;

					case LogicTimeStampCommandSettingsType.stReSynchronize:
						frame = Sync_TS_RESYNC_Frame;
						sec = Sync_TS_RESYNC_Sec;
						break;

					case LogicTimeStampCommandSettingsType.stSetLimit:
						frame = Sync_TS_SET_LIMIT_Frame;
						sec = Sync_TS_SET_LIMIT_Sec;
						break;

                    case LogicTimeStampCommandSettingsType.stStartRec:
						frame = Sync_TS_START_REC_Frame;
						sec = Sync_TS_START_REC_Sec;
                        break;

					case LogicTimeStampCommandSettingsType.stStep:
						frame = Sync_TS_STEP_Frame;
						sec = Sync_TS_STEP_Sec;
						break;

                    case LogicTimeStampCommandSettingsType.stStopRec:
						frame = Sync_TS_STOP_REC_Frame;
						sec = Sync_TS_STOP_REC_Sec;
                        break;

					case LogicTimeStampCommandSettingsType.stPreloadPlaylist:
						frame = Sync_TS_PRELOAD_PLAYLIST_Frame;
						sec = Sync_TS_PRELOAD_PLAYLIST_Sec;
						break;

                    case LogicTimeStampCommandSettingsType.stTake:
                        frame = Sync_TS_TAKE_Frame;
                        sec = Sync_TS_TAKE_Sec;
                        break;

                    case LogicTimeStampCommandSettingsType.stNext:
                        frame = Sync_TS_NEXT_Frame;
                        sec = Sync_TS_NEXT_Sec;
                        break;

                    case LogicTimeStampCommandSettingsType.stSkip:
                        frame = Sync_TS_SKIP_Frame;
                        sec = Sync_TS_SKIP_Sec;
                        break;
				}

				// Only 1080i50 is limited here. A stored frame of 25, as START_REC, STOP_REC and
				// PRELOAD_PLAYLIST get from ResetData, is sent as 24. For every other standard the
				// frame passes through unchanged, and seconds are never limited.
				if (_LSM_Video == (byte)CIPRemoteConstants.LSM_VIDEO_STD.STD_1080i50)
				{
					if (frame > 24) // max 1080i50 frame -> 24
					{
						frame = 24;
					}
				}

				// The caller's standard goes into the TimeCode as well as being used for the clamp
				// above.
				TimeCode tc = new TimeCode(_LSM_Video, CIPRemoteConstants.TC_TYPE.TC_TYPE_TIMECODE);
				// Hours and minutes are always 0, so the encoded delay carries only the seconds
				// and frames stored for the command.
				tc.SetDateTime(0,0,(uint)sec,(uint)frame,false);
				m_ReturnValue = tc.ToIRQ();
			}
			catch (Exception) {}

			return m_ReturnValue;
		}

		/// <summary>
		/// Writes all 16 pairs into a VDR element under the root of IpDirector.exe.config and
		/// replaces whatever that element held. If the file is missing, the method returns without
		/// creating one and without logging, unlike LoadVDRPanelSettings, which logs an error. Each
		/// value is written with the ":" separator so that LoadVDRPanelSettings can parse it back.
		/// </summary>
		public void SaveVDRPanelSettings()
		{
			string appPath = "";

			try
			{
				// Application.StartupPath is the folder of the running executable, so the file is
				// found by where the program is installed, not by the current directory.
				appPath = Application.StartupPath + "\\IpDirector.exe.config";
				XmlDocument doc = new XmlDocument();
				// With no resolver, loading does not fetch external DTDs or entities that the file
				// refers to.
				doc.XmlResolver = null;
				if (!System.IO.File.Exists(appPath))
					return;

				doc.Load(appPath);
				// doc.LastChild is taken as the configuration root, so the root element must be
				// the file's last node. An XML declaration before it does not matter.
				XmlNodeList nodes = doc.LastChild.ChildNodes ;
				XmlNode rootNode = null;

				// The match ignores case, and the loop does not stop at the first hit. If several
				// children are named VDR in any case, the last one is used.
				foreach (XmlNode node in nodes)
				{
					if (node.Name.ToLower() == "vdr")
						rootNode = node;
				}

				// With no VDR element yet, a section declaration is added so the .NET
				// configuration system accepts the new element, and the element itself is appended
				// to the root.
				if (rootNode == null)
				{
					XmlElement section = doc.CreateElement("section");
					section.SetAttribute("name", "VDR");
					section.SetAttribute("type", "System.NameValueSectionHandler");
					// The declaration is appended to the root's first child without checking its
					// name. This relies on that first child being configSections, which .NET
					// configuration files require to come first when present.
					doc.LastChild.FirstChild.AppendChild(section);

					rootNode = doc.CreateElement("VDR");
					doc.LastChild.AppendChild(rootNode);
				}

				// RemoveAll on an element clears its attributes as well as its children, so
				// anything else stored under VDR is lost. Only the TimeStampedCommandsSettings
				// block written next remains.
				if (rootNode != null)
					rootNode.RemoveAll();

				// The element names below must match, in lower case, the case labels in
				// LoadVDRPanelSettings, or a saved value will not be read back.
				XmlNode splitRootNode = doc.CreateElement("TimeStampedCommandsSettings");
				rootNode.AppendChild(splitRootNode);

				XmlNode settingNode;

				// Each entry stores "SS:FF" text from GetParameterToString. Values outside 0 to 99
				// are written too, but their text is longer than five characters and does not read
				// back as the same pair.
				settingNode = doc.CreateElement("Sync_TS_CHAIN");
				settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stChain, true);
				splitRootNode.AppendChild(settingNode);

				settingNode = doc.CreateElement("Sync_TS_JUMP");
				settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stJump, true);
				splitRootNode.AppendChild(settingNode);

				settingNode = doc.CreateElement("Sync_TS_LIVE");
				settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stLive, true);
				splitRootNode.AppendChild(settingNode);

				settingNode = doc.CreateElement("Sync_TS_LOOP");
				settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stLoop, true);
				splitRootNode.AppendChild(settingNode);

				settingNode = doc.CreateElement("Sync_TS_PLAY");
				settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stPlay, true);
				splitRootNode.AppendChild(settingNode);

				settingNode = doc.CreateElement("Sync_TS_PRELOAD_CLIP");
				settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stPreloadClip, true);
				splitRootNode.AppendChild(settingNode);
                
                settingNode = doc.CreateElement("Sync_TS_PRELOAD_CLIP_BY_TC");
                settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stPreloadClipByTC, true);
                splitRootNode.AppendChild(settingNode);

				settingNode = doc.CreateElement("Sync_TS_RESYNC");
				settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stReSynchronize, true);
				splitRootNode.AppendChild(settingNode);

				settingNode = doc.CreateElement("Sync_TS_SET_LIMIT");
				settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stSetLimit, true);
				splitRootNode.AppendChild(settingNode);

				settingNode = doc.CreateElement("Sync_TS_START_REC");
				settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stStartRec, true);
				splitRootNode.AppendChild(settingNode);

				settingNode = doc.CreateElement("Sync_TS_STEP");
				settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stStep, true);
				splitRootNode.AppendChild(settingNode);

				settingNode = doc.CreateElement("Sync_TS_STOP_REC");
				settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stStopRec, true);
				splitRootNode.AppendChild(settingNode);

				settingNode = doc.CreateElement("Sync_TS_PRELOAD_PLAYLIST");
				settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stPreloadPlaylist, true);
				splitRootNode.AppendChild(settingNode);

                settingNode = doc.CreateElement("Sync_TS_TAKE");
                settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stTake, true);
                splitRootNode.AppendChild(settingNode);

                settingNode = doc.CreateElement("Sync_TS_NEXT");
                settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stNext, true);
                splitRootNode.AppendChild(settingNode);

                settingNode = doc.CreateElement("Sync_TS_SKIP");
                settingNode.InnerText = GetParameterToString(LogicTimeStampCommandSettingsType.stSkip, true);
                splitRootNode.AppendChild(settingNode);

				// Save rewrites the whole file at the same path, so the rest of the configuration
				// is written back from the loaded document. A failure here, such as a read-only
				// file, is logged and the values in memory stay as they are.
				doc.Save(appPath);

			}
			catch (Exception _ex) {InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);}
		}

		/// <summary>
		/// Reads the same file and VDR element that SaveVDRPanelSettings writes, and passes each
		/// recognized entry to SetParameter(string). Only pairs that are present and parse are
		/// overwritten; the rest keep their current values, which are the ResetData defaults when
		/// the constructor calls this. A missing file is logged as an error and changes nothing.
		/// </summary>
		public void LoadVDRPanelSettings()
		{
			string appPath = "";

			try
			{
				appPath = Application.StartupPath + "\\IpDirector.exe.config";
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				if (!System.IO.File.Exists(appPath)) 
				{
					InfraStaticPublic.Instance.Log.AddError(m_LogType, "LoadVDRPanelSettings - File '" + appPath + "' not found");
					return;
				}

				doc.Load(appPath);
				// As in the save path, the root is taken to be the document's last node, and the
				// VDR child is matched without regard to case, with the last match winning.
				XmlNodeList nodes = doc.LastChild.ChildNodes;
				XmlNode rootNode = null;
				foreach (XmlNode node in nodes)
				{
					if (node.Name.ToLower() == "vdr")
						rootNode = node;
				}

				// Without a VDR element the method returns silently and all values stay as they
				// are.
				if (rootNode == null)
					return;

				nodes = rootNode.ChildNodes;

				// Only children named TimeStampedCommandsSettings, in any case, are read; other
				// children are skipped. If there are several, each is processed in order, so a
				// later entry for the same command wins.
				foreach (XmlNode node in nodes)
				{
                    // value holds the InnerText string as an object, and Convert.ToString hands
                    // that string back unchanged. For each child below it is reassigned before
                    // use.
                    object value = node.InnerText;
					string valueText = "";
					switch (node.Name.ToLower())
					{
						case "timestampedcommandssettings":
							// Each SetParameter call catches and logs its own failures, so one
							// malformed entry does not stop the remaining entries from being
							// applied.
							foreach (XmlNode childNode in node.ChildNodes)
							{
								value = childNode.InnerText;
								// Entry names are lowered before matching, so Sync_TS_CHAIN,
								// SYNC_TS_CHAIN and sync_ts_chain all reach the same case. Unknown
								// names are ignored.
								switch (childNode.Name.ToLower())
								{
									// The text is passed on untrimmed. A value written as " 00:12"
									// puts ":1" in the frame position and fails to parse, which
									// leaves the pair unchanged.
									case "sync_ts_chain":
										valueText = Convert.ToString(value);
										SetParameter(LogicTimeStampCommandSettingsType.stChain, valueText);
										break;

									case "sync_ts_jump":
										valueText = Convert.ToString(value);
										SetParameter(LogicTimeStampCommandSettingsType.stJump, valueText);
										break;

									case "sync_ts_live":
										valueText = Convert.ToString(value);
										SetParameter(LogicTimeStampCommandSettingsType.stLive, valueText);
										break;

									case "sync_ts_loop":
										valueText = Convert.ToString(value);
										SetParameter(LogicTimeStampCommandSettingsType.stLoop, valueText);
										break;

									case "sync_ts_play":
										valueText = Convert.ToString(value);
										SetParameter(LogicTimeStampCommandSettingsType.stPlay, valueText);
										break;

                                    case "sync_ts_preload_clip":
										valueText = Convert.ToString(value);
										SetParameter(LogicTimeStampCommandSettingsType.stPreloadClip, valueText);
                                        break;

                                    case "sync_ts_preload_clip_by_tc":
                                        valueText = Convert.ToString(value);
                                        SetParameter(LogicTimeStampCommandSettingsType.stPreloadClipByTC, valueText);
                                        break;

                                    case "sync_ts_resync":
										valueText = Convert.ToString(value);
										SetParameter(LogicTimeStampCommandSettingsType.stReSynchronize, valueText);
										break;

									case "sync_ts_set_limit":
										valueText = Convert.ToString(value);
										SetParameter(LogicTimeStampCommandSettingsType.stSetLimit, valueText);
										break;

                                    case "sync_ts_start_rec":
										valueText = Convert.ToString(value);
										SetParameter(LogicTimeStampCommandSettingsType.stStartRec, valueText);
                                        break;

									case "sync_ts_step":
										valueText = Convert.ToString(value);
										SetParameter(LogicTimeStampCommandSettingsType.stStep, valueText);
										break;

                                    case "sync_ts_stop_rec":
										valueText = Convert.ToString(value);
										SetParameter(LogicTimeStampCommandSettingsType.stStopRec, valueText);
                                        break;

									case "sync_ts_preload_playlist":
										valueText = Convert.ToString(value);
										SetParameter(LogicTimeStampCommandSettingsType.stPreloadPlaylist, valueText);
										break;

                                    case "sync_ts_take":
                                        valueText = Convert.ToString(value);
                                        SetParameter(LogicTimeStampCommandSettingsType.stTake, valueText);
                                        break;

                                    case "sync_ts_next":
                                        valueText = Convert.ToString(value);
                                        SetParameter(LogicTimeStampCommandSettingsType.stNext, valueText);
                                        break;

                                    case "sync_ts_skip":
                                        valueText = Convert.ToString(value);
                                        SetParameter(LogicTimeStampCommandSettingsType.stSkip, valueText);
                                        break;
								}
							}
							break;
					}
				}
			}
			catch (Exception _ex) {InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);}
		}
		#endregion

	}
	#endregion
}
