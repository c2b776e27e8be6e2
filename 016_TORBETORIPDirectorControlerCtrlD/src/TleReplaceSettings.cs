/*
 * Holds the replay settings used in timeline editing: GPI in and out settings, in and out offsets,
 * preroll, postroll and guardband timecodes, video and audio delays, matrices, mute groups and an
 * audio mark-in. The constructor gives every reference member a default so that Clone and To can
 * run on a fresh instance. Clone builds a separate copy through the internal factory. From takes a
 * clone of a logic-layer settings object, and To creates a new logic object from the current
 * values, with the GPI parts converting through their own From and To. Each method logs its
 * exceptions instead of throwing them.
 */
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Replace Data for TL Edit.
    /// </summary>
    internal class TleReplaceSettings :
        ICtrlTleReplaceSettingsInternal
    {
        #region Private Members
        /// <summary>
        /// Kept as the internal GPI type. The properties cast incoming values to it, and From, To
        /// and Clone cast it further to the data and cloning interfaces.
        /// </summary>
        private ICtrlTleReplaceGPIInternal m_GpiIn;
        private ICtrlTleReplaceGPIInternal m_GpiOut;
        private int m_OffsetIn;
        private int m_OffsetOut;
        private TimeCodeGlobalInfo m_Preroll;
        private TimeCodeGlobalInfo m_PostRoll;
        private TimeCodeGlobalInfo m_Guardband;
        private int m_VideoDelay;
        private int m_AudioDelay;
        /// <summary>
        /// One byte array per entry; the constructor creates four entries, all null.
        /// </summary>
        private byte[][] m_Matrices;
        private bool m_IsMuteFollowTrackSelection;
        // ReSharper disable once InconsistentNaming
        private bool[] m_MuteGroups;
        private uint m_MarkInAudio;
        protected string m_LogType = "CtrlTimelineEdit";
        /// <summary>
        /// Logic object last cloned in From or created in To.
        /// </summary>
        private ILogicTleReplaceSettings m_ILogicTleReplaceSettings;
        #endregion

        #region Public Properties
        /// <summary>
        /// GPI in settings.
        /// </summary>
        public ICtrlTleReplaceGPI GpiIn
        {
            get
            {
                return m_GpiIn;
            }
            set
            {
                // The cast throws InvalidCastException for a value that does not implement
                // ICtrlTleReplaceGPIInternal; null passes through unchanged.
                m_GpiIn = (ICtrlTleReplaceGPIInternal)value;
            }
        }

        /// <summary>
        /// GPI out settings.
        /// </summary>
        public ICtrlTleReplaceGPI GpiOut
        {
            get
            {
                return m_GpiOut;
            }
            set
            {
                // Same cast rule as GpiIn.
                m_GpiOut = (ICtrlTleReplaceGPIInternal)value;
            }
        }

        /// <summary>
        /// Time Code offset of the In point (in frames).
        /// </summary>
        public int OffsetIn
        {
            get 
            { 
                return m_OffsetIn; 
            }
            set 
            {
                m_OffsetIn = value; 
            }
        }

        /// <summary>
        /// Time Code offset of the Out point (in frames).
        /// </summary>
        public int OffsetOut
        {
            get 
            { 
                return m_OffsetOut;
            }
            set 
            {
                m_OffsetOut = value;
            }
        }

        /// <summary>
        /// Preroll for the replay clip.
        /// </summary>
        public TimeCodeGlobalInfo Preroll
        {
            get 
            { 
                return m_Preroll; 
            }
            set
            {
                m_Preroll = value;
            }
        }
        
        /// <summary>
        /// PostRoll for the replay clip.
        /// </summary>
        public TimeCodeGlobalInfo PostRoll
        {
            get 
            { 
                return m_PostRoll; 
            }
            set 
            {
                m_PostRoll = value;
            }
        }

        /// <summary>
        /// Guardband for the replay clip.
        /// </summary>
        public TimeCodeGlobalInfo Guardband
        {
            get 
            { 
                return m_Guardband; 
            }
            set 
            {
                m_Guardband = value;
            }
        }

        /// <summary>
        /// Video delay before switching (in milliseconds).
        /// </summary>
        public int VideoDelay
        {
            get 
            { 
                return m_VideoDelay; 
            }
            set 
            {
                m_VideoDelay = value;
            }
        }

        /// <summary>
        /// Audio Delay before switching (in milliseconds).
        /// </summary>
        public int AudioDelay
        {
            get 
            { 
                return m_AudioDelay; 
            }
            set 
            {
                m_AudioDelay = value;
            }
        }

        /// <summary>
        /// Matrix settings for the replay. Each byte array represents a 16*16 matrix.
        /// An Id (ie a byte array) is unique to a server (id are assigned by LSM when
        /// MarkIn is performed)
        /// </summary>
        public byte[][] Matrices
        {
            get 
            { 
                return m_Matrices; 
            }
            set 
            {
                m_Matrices = value;
            }
        }

        /// <summary>
        /// If set to true, only the audio tracks referred to in PgmMap will be
        /// unmuted. Otherwise the mute state set by MixerMap will be used.
        /// </summary>
        public bool IsMuteFollowTrackSelection
        {
            get 
            { 
                return m_IsMuteFollowTrackSelection; 
            }
            set 
            {
                m_IsMuteFollowTrackSelection = value;
            }
        }

        /// <summary>
        /// Defines the mute group activated and mixed to PGM for the
        /// Replay and Playlist operation.
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public bool[] MuteGroups
        {
            get 
            { 
                return m_MuteGroups; 
            }
            set
            { 
                m_MuteGroups = value;
            }
        }

        /// <summary>
        /// Value of the MarkIn point in the video instance once the replay has
        /// been settled.
        /// </summary>
        public uint MarkInAudio
        {
            get 
            { 
                return m_MarkInAudio; 
            }
            set
            { 
                m_MarkInAudio = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TleReplaceSettings"/> class.
        /// </summary>
        public TleReplaceSettings()
        {
            // Four mute groups, all false, and four matrix slots, all null; Clone needs both
            // arrays to be non-null.
            MuteGroups = new bool[4]; 
            Matrices = new byte[4][]; 

            // Fresh timecode holders, so Clone and To can call Clone and PrimaryTc on them without
            // null checks.
            Preroll = new TimeCodeGlobalInfo(); 
            PostRoll = new TimeCodeGlobalInfo(); 
            Guardband = new TimeCodeGlobalInfo(); 

            // Both GPI objects come from the internal factory so they satisfy the setter's cast
            // and can be converted and cloned through the internal interfaces.
            this.GpiIn = CtrlFactoryInternal.Instance.CreateICtrlTleReplaceGPIInternal("TleReplaceSettings");
            this.GpiOut = CtrlFactoryInternal.Instance.CreateICtrlTleReplaceGPIInternal("TleReplaceSettings");
        }
        #endregion

        #region Public Methods
        public ICtrlTleReplaceSettingsInternal Clone()
        {
            // The clone is created before the try block, so it is returned even when copying fails
            // partway, holding only the fields set up to that point.
            ICtrlTleReplaceSettingsInternal objClone = CtrlFactoryInternal.Instance.CreateICtrlTleReplaceSettingsInternal("Clone");

            try
            {
                // Each GPI object must implement ICloneable; otherwise the cast throws and the
                // rest of the copy is skipped.
                objClone.GpiIn = (ICtrlTleReplaceGPI)((ICloneable)m_GpiIn).Clone();
                objClone.GpiOut = (ICtrlTleReplaceGPI)((ICloneable)m_GpiOut).Clone();

                objClone.Preroll = (TimeCodeGlobalInfo)m_Preroll.Clone();
                objClone.PostRoll = (TimeCodeGlobalInfo)m_PostRoll.Clone();
                objClone.Guardband = (TimeCodeGlobalInfo)m_Guardband.Clone();

                objClone.VideoDelay = m_VideoDelay;
                objClone.AudioDelay = m_AudioDelay;

                objClone.OffsetIn = m_OffsetIn;
                objClone.OffsetOut = m_OffsetOut;

                // Each matrix is copied on its own so the clone shares no byte arrays with this
                // object, and a null entry stays null. Example: four slots with only slot 0 filled
                // give a clone whose slot 0 is a new array with the same bytes and whose slots 1
                // to 3 are null.
                objClone.Matrices = new byte[m_Matrices.Length][];
                for(int i=0; i < objClone.Matrices.Length; i++)
                {
                    if(m_Matrices[i] != null)
                    {
                        objClone.Matrices[i] = (byte[])m_Matrices[i].Clone();
                    }
                    else
                    {
                        objClone.Matrices[i] = null;
                    }
                }

                objClone.IsMuteFollowTrackSelection = m_IsMuteFollowTrackSelection;
                // A copy of the flag array, so changing a mute group on the clone leaves this
                // object unchanged.
                objClone.MuteGroups = (bool[])m_MuteGroups.Clone();
                objClone.MarkInAudio = m_MarkInAudio;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return objClone;
        }

        public void From(ILogicTleReplaceSettings _ILogicTleReplaceSettings)
        {
            try
            {
                // The argument is cloned through ICloneable first, so the object kept here is not
                // the caller's. A null argument, or one without ICloneable, throws here before any
                // field changes.
                m_ILogicTleReplaceSettings = (ILogicTleReplaceSettings)((ICloneable)_ILogicTleReplaceSettings).Clone();

                ((ICtrlDataBaseInternal<ILogicTleReplaceGPI>)m_GpiIn).From(m_ILogicTleReplaceSettings.GpiIn);
                ((ICtrlDataBaseInternal<ILogicTleReplaceGPI>)m_GpiOut).From(m_ILogicTleReplaceSettings.GpiOut);

                // Each timecode is wrapped in a new TimeCodeGlobalInfo built from the logic
                // timecode; To later reads back only PrimaryTc.
                m_Preroll = new TimeCodeGlobalInfo(m_ILogicTleReplaceSettings.Preroll, null, 0);
                m_PostRoll = new TimeCodeGlobalInfo(m_ILogicTleReplaceSettings.PostRoll, null, 0);
                m_Guardband = new TimeCodeGlobalInfo(m_ILogicTleReplaceSettings.Guardband, null, 0);

                m_VideoDelay = m_ILogicTleReplaceSettings.VideoDelay;
                m_AudioDelay = m_ILogicTleReplaceSettings.AudioDelay;
                // Matrices and MuteGroups take the array references held by the cloned logic
                // object; unlike Clone, nothing is copied element by element here.
                m_Matrices = m_ILogicTleReplaceSettings.Matrices;
                // OffsetIn and OffsetOut are read in this method as well. To() does write them.
                m_OffsetIn = m_ILogicTleReplaceSettings.OffsetIn;
                m_OffsetOut = m_ILogicTleReplaceSettings.OffsetOut;
                m_IsMuteFollowTrackSelection = m_ILogicTleReplaceSettings.IsMuteFollowTrackSelection;
                m_MuteGroups = m_ILogicTleReplaceSettings.MuteGroups;
                m_MarkInAudio = m_ILogicTleReplaceSettings.MarkInAudio;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public ILogicTleReplaceSettings To()
        {
            try
            {
                // A new logic object is created on every call, and it replaces the one kept from
                // From.
                m_ILogicTleReplaceSettings = LogicFactory.Instance.CreateITleReplaceSettings("TleReplaceSettings.To()");

                // The GPI objects convert themselves, so their fields are written by their own To
                // methods.
                m_ILogicTleReplaceSettings.GpiIn = ((ICtrlDataBaseInternal<ILogicTleReplaceGPI>)m_GpiIn).To();
                m_ILogicTleReplaceSettings.GpiOut = ((ICtrlDataBaseInternal<ILogicTleReplaceGPI>)m_GpiOut).To();

                // Only the primary timecode of each holder is written.
                m_ILogicTleReplaceSettings.Preroll = m_Preroll.PrimaryTc;
                m_ILogicTleReplaceSettings.PostRoll = m_PostRoll.PrimaryTc;
                m_ILogicTleReplaceSettings.Guardband = m_Guardband.PrimaryTc;

                m_ILogicTleReplaceSettings.VideoDelay = m_VideoDelay;
                m_ILogicTleReplaceSettings.AudioDelay = m_AudioDelay;
                // Arrays are handed over by reference, so the returned object and this one share
                // the same matrix and mute group arrays.
                m_ILogicTleReplaceSettings.Matrices = m_Matrices;
                m_ILogicTleReplaceSettings.IsMuteFollowTrackSelection = m_IsMuteFollowTrackSelection;
                m_ILogicTleReplaceSettings.MuteGroups = m_MuteGroups;
                m_ILogicTleReplaceSettings.MarkInAudio = m_MarkInAudio;
                m_ILogicTleReplaceSettings.OffsetIn = m_OffsetIn;
                m_ILogicTleReplaceSettings.OffsetOut = m_OffsetOut;
                return m_ILogicTleReplaceSettings;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Reached only after a logged exception, so callers get null rather than a partly
            // filled object.
            return null;
        }
        #endregion
    }
}
