/*
 * Holds one timeline's metadata for the controller layer and converts it to and from the
 * logic-layer timeline object. From takes a logic timeline and keeps its clone. It adopts that
 * clone's value wrappers and fills the time codes, keywords, metadata profile, tracks and selected
 * bins through their own From methods. To goes the other way: it asks the logic factory for a new
 * timeline, copies each held value into it, and hands keywords, profile and bins to their To
 * methods. Both methods log and swallow any exception, so a failure leaves a partly filled object
 * or a null result rather than an error.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Controler;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using static RenlaNix.CIPRemoteConstants;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Logic.LogicBin;
    using TORBETOR.IPDirector.Logic.LogicData;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Besides the public and internal controller interfaces, the class follows the generic From/To
    /// contract against ILogicDataTimeline, which lets other controller objects convert it without
    /// knowing its concrete type.
    /// </summary>
    internal class DataTimeline : ICtrlDataTimelineInternal, ICtrlDataTimeline, ICtrlDataBaseInternal<ILogicDataTimeline>
    {
        #region Protected Members

        /// <summary>
        /// Category string passed with every exception logged by the constructor, From and To.
        /// </summary>
        protected string m_LogType = "CtrlData";

        /// <summary>
        /// Holds the logic object from the most recent conversion: the clone after From, the newly
        /// built object after To.
        /// </summary>
        private ILogicDataTimeline m_ILogicDataTimeline;

        #region From metadata
        /// <summary>
        /// The profile starts as a factory object created with the "Clip" argument. From fills it
        /// in place instead of replacing it, so the instance held here must implement
        /// ICtrlMetaDataProfileInternal.
        /// </summary>
        private ICtrlMetaDataProfile m_MetaDataProfile = CtrlFactory.Instance.CreateCtrlMetaDataProfile("Clip");

        /// <summary>
        /// Each wrapper starts empty. From replaces most of them with the wrapper instances of the
        /// cloned logic timeline, so after From, writes through these properties change that
        /// clone's wrappers and not separate copies.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        protected DataPrimitif<uint> m_LsmSerialNum = new DataPrimitif<uint>();
        protected DataPrimitif<short> m_LsmTimeLineNum = new DataPrimitif<short>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_VarId_Size = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
        protected DataPrimitif<byte> m_ReadOnly = new DataPrimitif<byte>();
        protected DataPrimitif<short> m_NumberOfTracks = new DataPrimitif<short>();
        /// <summary>
        /// The controller side wraps time codes in TimeCodeGlobalInfo while the logic side holds a
        /// TimeCode. From and To convert between the two through PrimaryTc.
        /// </summary>
        protected DataObject<TimeCodeGlobalInfo> m_InitialTC = new DataObject<TimeCodeGlobalInfo>();
        protected DataObject<TimeCodeGlobalInfo> m_EstimatedDuration = new DataObject<TimeCodeGlobalInfo>();
        protected DataPrimitif<uint> m_EffectiveDuration = new DataPrimitif<uint>();
        protected DataPrimitif<byte> m_NombreMono = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_DefaultEffect = new DataPrimitif<byte>();
        protected DataPrimitif<UInt16> m_DefaultEffectDuration = new DataPrimitif<UInt16>();
        protected DataObject<TimeCodeGlobalInfo> m_NowLinePosition = new DataObject<TimeCodeGlobalInfo>();
        protected DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<DateTime> m_LastUpdateDate = new DataPrimitif<DateTime>();
        protected DataPrimitif<byte> m_TLVersion = new DataPrimitif<byte>();
        /// <summary>
        /// The status is kept as an enum wrapper backed by a byte and is converted back to
        /// SQLStatus in To.
        /// </summary>
        protected DataEnum<SQLStatus, byte> m_SQLStatus = new DataEnum<SQLStatus, byte>();
        protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_AudioConfiguration = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_VideoFormat = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_NumUser = new DataPrimitif<byte>();
        /// <summary>
        /// The five keyword slots are created up front so From can fill them in place. A keyword
        /// assigned through a setter must implement ICtrlKeywordInternal, or the as-cast in From or
        /// To yields null, the call throws, and the exception is only logged.
        /// </summary>
        protected ICtrlKeyword m_KWID1 = CtrlFactory.Instance.CreateICtrlKeyword("DataTimeline");
        protected ICtrlKeyword m_KWID2 = CtrlFactory.Instance.CreateICtrlKeyword("DataTimeline");
        protected ICtrlKeyword m_KWID3 = CtrlFactory.Instance.CreateICtrlKeyword("DataTimeline");
        protected ICtrlKeyword m_KWID4 = CtrlFactory.Instance.CreateICtrlKeyword("DataTimeline");
        protected ICtrlKeyword m_KWID5 = CtrlFactory.Instance.CreateICtrlKeyword("DataTimeline");
        protected DataPrimitif<string> m_DisplayLsmTlNum = new DataPrimitif<string>();
        protected DataPrimitif<string> m_SortLsmTlNum = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Owner = new DataPrimitif<string>();

        #endregion
        #endregion

        #region From Metadata

        /// <summary>
        /// Text view of the timeline number, read from and written into the current LsmTimeLineNum
        /// wrapper.
        /// </summary>
        public String TimelineNum
        {
            get
            {
                // Zero shows as an empty string: a stored 0 reads as "", while a stored 12 reads
                // as "12".
                if (m_LsmTimeLineNum.Value == 0)
                {
                    return "";
                }
                return m_LsmTimeLineNum.Value.ToString();
            }
            set
            {
                Int16 Temp = 0;
                // Text that does not parse as a 16-bit integer leaves the stored number unchanged.
                // For example, "abc" and "40000" (above 32767) are both ignored, while "7" stores
                // 7.
                if (Int16.TryParse(value, out Temp))
                {
                    m_LsmTimeLineNum.Value = Temp;
                }
            }
        }

        public DataPrimitif<Int32> ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// Timeline guid
        /// </summary>
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }
        /// <summary>
        /// LSM Timeline serial number
        /// </summary>
        public DataPrimitif<uint> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }
        /// <summary>
        /// LSM Timeline number in playlist
        /// </summary>
        public DataPrimitif<short> LsmTimeLineNum
        {
            get { return m_LsmTimeLineNum; }
            // Replaces the whole wrapper, so TimelineNum and To read from the new instance
            // afterwards.
            set { m_LsmTimeLineNum = value; }
        }
        /// <summary>
        /// Name of the timeline
        /// </summary>
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }
        /// <summary>
        /// Short description of the timeline
        /// </summary>
        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }
        /// <summary>
        /// Size of variable Id present in LSM timeline (/ 2 = size in number of char)
        /// </summary>
        public DataPrimitif<byte> VarId_Size
        {
            get { return m_VarId_Size; }
        }
        /// <summary>
        /// Var Id (currently unused)  
        /// </summary>
        public DataPrimitif<string> VarID
        {
            get { return m_VarID; }
        }
        /// <summary>
        /// boolean Read only - Not sent by LSM
        /// </summary>
        public DataPrimitif<byte> ReadOnly
        {
            get { return m_ReadOnly; }
        }
        /// <summary>
        /// Number of Tracks - not yet read and set into db by LSM
        /// </summary>
        public DataPrimitif<Int16> NumberOfTracks
        {
            get { return m_NumberOfTracks; }
        }
        /// <summary>
        /// Initial timecode of the timeline
        /// </summary>
        public DataObject<TimeCodeGlobalInfo> InitialTC
        {
            get { return m_InitialTC; }
        }
        /// <summary>
        /// Size, in milliseconds, of the timeline. Not used by LSM
        /// </summary>
        public DataObject<TimeCodeGlobalInfo> EstimatedDuration
        {
            get { return m_EstimatedDuration; }
        }
        /// <summary>
        /// Used by LSM Server
        /// </summary>
        public DataPrimitif<uint> EffectiveDuration
        {
            get { return m_EffectiveDuration; }
        }
        /// <summary>
        /// Number of monochannel audio tracks recorded in this timeline
        /// </summary>
        public DataPrimitif<byte> NombreMono
        {
            get { return m_NombreMono; }
        }

        public DataPrimitif<byte> DefaultEffect
        {
            get { return m_DefaultEffect; }
        }

        public DataPrimitif<UInt16> DefaultEffectDuration
        {
            get { return m_DefaultEffectDuration; }
        }
        /// <summary>
        /// Position of transition line (= end of clip displayed to initial user)
        /// For the moment used by Gallery
        /// In the future, used by all system
        /// </summary>
        public DataObject<TimeCodeGlobalInfo> NowLinePosition
        {
            get { return m_NowLinePosition; }
        }
        /// <summary>
        /// The time when the timeline is created in database
        /// </summary>
        public DataPrimitif<DateTime> CreationDate
        {
            get { return m_CreationDate; }
        }

        /// <summary>
        /// The last time the timeline is modified
        /// </summary>
        public DataPrimitif<DateTime> LastUpdateDate
        {
            get { return m_LastUpdateDate; }
        }

        public DataPrimitif<byte> TLVersion
        {
            get { return m_TLVersion; }
        }
        public DataEnum<SQLStatus, Byte> SQLStatus
        {
            get { return m_SQLStatus; }
        }
        public DataPrimitif<int> ProfileID
        {
            get { return m_ProfileID; }
        }
        public DataPrimitif<byte> AudioConfiguration
        {
            get { return m_AudioConfiguration; }
        }
        public DataPrimitif<byte> VideoFormat
        {
            get { return m_VideoFormat; }
        }
        public DataPrimitif<byte> NumUser
        {
            get { return m_NumUser; }
        }
        /// <summary>
        /// First Keyword of the timeline 
        /// </summary>
        public ICtrlKeyword KWID1
        {
            get { return m_KWID1; }
            set { m_KWID1 = value; }
        }
        /// <summary>
        /// Second Keyword of the timeline 
        /// </summary>
        public ICtrlKeyword KWID2
        {
            get { return m_KWID2; }
            set { m_KWID2 = value; }
        }
        /// <summary>
        /// 3rd Keyword of the timeline 
        /// </summary>
        public ICtrlKeyword KWID3
        {
            get { return m_KWID3; }
            set { m_KWID3 = value; }
        }
        /// <summary>
        /// 4th Keyword of the timeline 
        /// </summary>
        public ICtrlKeyword KWID4
        {
            get { return m_KWID4; }
            set { m_KWID4 = value; }
        }
        /// <summary>
        /// 5th Keyword of the timeline 
        /// </summary>
        public ICtrlKeyword KWID5
        {
            get { return m_KWID5; }
            set { m_KWID5 = value; }
        }
        /// <summary>
        /// Display identifier next to LsmTimeLineNum
        /// </summary>
        public DataPrimitif<string> DisplayLsmTlNum
        {
            get { return m_DisplayLsmTlNum; }
        }

        /// <summary>
        /// Sort identifier compliant with very long integer timeline numbers
        /// </summary>
        public DataPrimitif<string> SortLsmTlNum
        {
            get { return m_SortLsmTlNum; }
        }

        /// <summary>
        /// Owner of the timeline
        /// </summary>
        public DataPrimitif<string> Owner
        {
            get { return m_Owner; }
        }

        /// <summary>
        /// Metadata of the timeline 
        /// </summary>
        public ICtrlMetaDataProfile MetaDataProfile
        {
            get { return m_MetaDataProfile; }
            set
            {
                // The comparison is by reference, so only assigning the same instance again is
                // skipped.
                if (m_MetaDataProfile != value)
                {
                    m_MetaDataProfile = value;
                }
            }
        }


        #endregion
        #region tracks

        /// <summary>
        /// Stays null until From receives a logic timeline whose Tracks is not null. A later From
        /// with null tracks keeps the earlier list.
        /// </summary>
        private List<ICtrlDataTimelineTrack> m_tracks = null;

        public List<ICtrlDataTimelineTrack> Tracks
        {
            get { return m_tracks; }
            set { m_tracks = value; }
        }

        #endregion

        #region locators


        /// <summary>
        /// Neither From nor To touches this list, so it holds only what a caller assigns.
        /// </summary>
        private List<ICtrlDataLocatorsLocator> m_Locators = null;

        public List<ICtrlDataLocatorsLocator> Locators
        {
            get { return m_Locators; }
            set { m_Locators = value; }
        }
        #endregion

        public BinElemType BinElemType
        {
            get
            {
                // Constant tag that identifies this bin element as a timeline, whatever its
                // contents.
                return BinElemType.BINELEMTIMELINE;
            }
        }

        LSM_Video m_TimelineVideoFormat;

        public LSM_Video TimelineVideoFormat
        {
            get { return m_TimelineVideoFormat; }
            set { m_TimelineVideoFormat = value; }
        }

        /// <summary>
        /// Created through the internal factory with the public, internal and logic bin types, so
        /// From and To can cast it to ICtrlDataBaseInternal over a list of ILogicBin and convert
        /// the bins in bulk.
        /// </summary>
        ICtrlObservableCollection<ICtrlBin> m_SelectedBins = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlBin, ICtrlBinInternal, ILogicBin>("DataTimeline");
        /// <summary>
        /// list of selected bins - ie. owners of the selected bin elements
        /// </summary>
        public ICtrlObservableCollection<ICtrlBin> SelectedBins
        {
            get { return m_SelectedBins; }
            set { m_SelectedBins = value; }
        }

        /// <summary>
        /// Indicates if TimeLine object contains default bin only or several bins
        /// </summary>
        private bool SelectedDefaultBin { get; set; }
        
        /// <summary>
        /// After From, this field refers to the same collection instance as the cloned logic
        /// timeline, not a copy.
        /// </summary>
        ObservableCollection<int> m_PublishedGroupIds = new ObservableCollection<int>();

        public ObservableCollection<int> PublishedGroupIds
        {
            get { return m_PublishedGroupIds; }
            set { m_PublishedGroupIds = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DataTimeline()
        {
            // Only InitialTC receives a value here. The other time code wrappers get theirs when
            // From runs.
            try
            {
                m_InitialTC.Value = new TimeCodeGlobalInfo();
            }
            catch (Exception ex)
            {
                // A failure is logged under m_LogType and not rethrown, so construction always
                // completes.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void From(ILogicDataTimeline _ILogicDataTimeline)
        {
            try
            {
                // All later reads in this method use the Clone result rather than the caller's
                // argument.
                m_ILogicDataTimeline = (ILogicDataTimeline)_ILogicDataTimeline.Clone();

                //From Metadata
                #region From metadata

                m_ID = ((ILogicBinElem)m_ILogicDataTimeline).ID;
                m_Guid = m_ILogicDataTimeline.Guid;
                m_LsmSerialNum = m_ILogicDataTimeline.LsmSerialNum;
                m_LsmTimeLineNum = m_ILogicDataTimeline.LsmTimeLineNum;
                m_Name = m_ILogicDataTimeline.Name;
                m_Description = m_ILogicDataTimeline.Description;
                m_VarId_Size = m_ILogicDataTimeline.VarId_Size;
                m_VarID = m_ILogicDataTimeline.VarID;
                m_ReadOnly = m_ILogicDataTimeline.ReadOnly;
                m_NumberOfTracks = m_ILogicDataTimeline.NumberOfTracks;

                // A new wrapper is made on every call, so a reference to the previous InitialTC
                // wrapper taken before From no longer reflects this object.
                m_InitialTC = new DataObject<TimeCodeGlobalInfo>();
                // The logic time code is cast to TimeCode and loaded into PrimaryTc. The duration
                // and now-line position below follow the same pattern.
                m_InitialTC.Value.PrimaryTc.SetValue((TimeCode)m_ILogicDataTimeline.InitialTC);

                m_EstimatedDuration = new DataObject<TimeCodeGlobalInfo>();
                m_EstimatedDuration.Value.PrimaryTc.SetValue((TimeCode)m_ILogicDataTimeline.EstimatedDuration);

                m_EffectiveDuration = m_ILogicDataTimeline.EffectiveDuration;
                m_NombreMono = m_ILogicDataTimeline.NombreMono;
                m_DefaultEffect = m_ILogicDataTimeline.DefaultEffect;
                m_DefaultEffectDuration = m_ILogicDataTimeline.DefaultEffectDuration;

                m_NowLinePosition = new DataObject<TimeCodeGlobalInfo>();
                m_NowLinePosition.Value.PrimaryTc.SetValue((TimeCode)m_ILogicDataTimeline.NowLinePosition);

                m_CreationDate = m_ILogicDataTimeline.CreationDate;
                m_LastUpdateDate = m_ILogicDataTimeline.LastUpdateDate;
                m_TLVersion = m_ILogicDataTimeline.TLVersion;
                m_SQLStatus = m_ILogicDataTimeline.SQLStatus;
                m_ProfileID = m_ILogicDataTimeline.ProfileID;
                m_AudioConfiguration = m_ILogicDataTimeline.AudioConfiguration;
                m_VideoFormat = m_ILogicDataTimeline.VideoFormat;

                (m_KWID1 as ICtrlKeywordInternal).From(m_ILogicDataTimeline.KWID1);
                (m_KWID2 as ICtrlKeywordInternal).From(m_ILogicDataTimeline.KWID2);
                (m_KWID3 as ICtrlKeywordInternal).From(m_ILogicDataTimeline.KWID3);
                (m_KWID4 as ICtrlKeywordInternal).From(m_ILogicDataTimeline.KWID4);
                (m_KWID5 as ICtrlKeywordInternal).From(m_ILogicDataTimeline.KWID5);
                // The profile is converted only when the logic side has one. Otherwise the profile
                // already held here is kept unchanged.
                if (m_ILogicDataTimeline.MetadataProf != null)
                {
                    (MetaDataProfile as ICtrlMetaDataProfileInternal).From(m_ILogicDataTimeline.MetadataProf);
                }
                m_DisplayLsmTlNum = m_ILogicDataTimeline.DisplayLsmTlNum;
                m_SortLsmTlNum = m_ILogicDataTimeline.SortLsmTlNum;
                m_Owner = m_ILogicDataTimeline.Owner; 

                #endregion
                #region From other classes

                // Each logic track becomes a new controller track, in the same order, and the old
                // list is dropped.
                if (m_ILogicDataTimeline.Tracks != null)
                {
                    m_tracks = new List<ICtrlDataTimelineTrack>();
                    foreach (ILogicDataTimelineTrack l_Track in m_ILogicDataTimeline.Tracks)
                    {
                        // The factory call returns the internal track interface, whose generic
                        // From is used to copy the logic track into it.
                        ICtrlDataTimelineTrackInternal l_NewTrack = CtrlFactoryInternal.Instance.CreateICtrlDataTimelineTrackInternal("DataTimeline.From");
                        (l_NewTrack as ICtrlDataBaseInternal<ILogicDataTimelineTrack>).From(l_Track);
                        // The list stores the public track interface, so the internal object is
                        // cast before it is added.
                        m_tracks.Add((ICtrlDataTimelineTrack)l_NewTrack);
                    }

                }
                
                // Goes through the property setter and keeps the logic collection instance itself.
                PublishedGroupIds = m_ILogicDataTimeline.PublishedGroupIds;
                //Selected Bins
                if (m_ILogicDataTimeline.SelectedBins != null)
                {
                    (m_SelectedBins as ICtrlDataBaseInternal<IList<ILogicBin>>).From(m_ILogicDataTimeline.SelectedBins);
                } 

                #endregion

            }
            catch (Exception ex)
            {
                // Any failure stops the copy at that point. Fields assigned before it keep their
                // new values, and the rest keep their old ones.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public ILogicDataTimeline To()
        {
            try
            {
                // Every call builds a fresh logic timeline, so the result never shares wrappers
                // with the clone kept by From.
                m_ILogicDataTimeline = LogicFactory.Instance.CreateILogicDataTimeline("DataTimeline.To()");
                ((ILogicBinElem)m_ILogicDataTimeline).ID.Value = (Int32)ID;
                // The explicit casts use the conversion operators of the wrapper types to read
                // each held value before it is written into the logic wrapper of the same name.
                m_ILogicDataTimeline.Guid.Value = (Guid)Guid;
                m_ILogicDataTimeline.LsmSerialNum.Value = (uint)LsmSerialNum;

                m_ILogicDataTimeline.LsmTimeLineNum.Value = (short)LsmTimeLineNum;

                m_ILogicDataTimeline.Name.Value = (string)Name;

                m_ILogicDataTimeline.Description.Value = (string)Description;



                m_ILogicDataTimeline.VarId_Size.Value = (byte)VarId_Size;

                m_ILogicDataTimeline.VarID.Value = (string)VarID;

                m_ILogicDataTimeline.ReadOnly.Value = (byte)ReadOnly;
                m_ILogicDataTimeline.NumberOfTracks.Value = (Int16)NumberOfTracks;

                // InitialTC is copied only when PrimaryTc is set. When it is null, the logic
                // object keeps whatever initial value the factory gave it.
                if (InitialTC.Value.PrimaryTc != null)
                {
                    m_ILogicDataTimeline.InitialTC.Value = (TimeCode)InitialTC.Value.PrimaryTc;
                }

                // EstimatedDuration and NowLinePosition are copied without a null check on
                // PrimaryTc.
                m_ILogicDataTimeline.EstimatedDuration.Value = (TimeCode)EstimatedDuration.Value.PrimaryTc;

                m_ILogicDataTimeline.EffectiveDuration.Value = (uint)EffectiveDuration;

                m_ILogicDataTimeline.NombreMono.Value = (byte)NombreMono;
                m_ILogicDataTimeline.DefaultEffect.Value = (byte)DefaultEffect;
                m_ILogicDataTimeline.DefaultEffectDuration.Value = (UInt16)DefaultEffectDuration;

                m_ILogicDataTimeline.NowLinePosition.Value = NowLinePosition.Value.PrimaryTc;
                m_ILogicDataTimeline.CreationDate.Value = (DateTime)CreationDate;

                m_ILogicDataTimeline.LastUpdateDate.Value = (DateTime)LastUpdateDate;

                m_ILogicDataTimeline.TLVersion.Value = (byte)TLVersion;

                m_ILogicDataTimeline.SQLStatus.Value = (SQLStatus)SQLStatus;

                m_ILogicDataTimeline.ProfileID.Value = (int)ProfileID;

                m_ILogicDataTimeline.AudioConfiguration.Value = (byte)AudioConfiguration;

                m_ILogicDataTimeline.VideoFormat.Value = (byte)VideoFormat;


                // Each keyword converts itself through its internal interface. The resulting logic
                // keyword objects replace those the factory created.
                m_ILogicDataTimeline.KWID1 = (m_KWID1 as ICtrlKeywordInternal).To();
                m_ILogicDataTimeline.KWID2 = (m_KWID2 as ICtrlKeywordInternal).To();
                m_ILogicDataTimeline.KWID3 = (m_KWID3 as ICtrlKeywordInternal).To();
                m_ILogicDataTimeline.KWID4 = (m_KWID4 as ICtrlKeywordInternal).To();
                m_ILogicDataTimeline.KWID5 = (m_KWID5 as ICtrlKeywordInternal).To();
                // Unlike in From, the profile is always converted here, whether or not it was ever
                // filled.
                m_ILogicDataTimeline.MetadataProf = (MetaDataProfile as ICtrlMetaDataProfileInternal).To();

                m_ILogicDataTimeline.DisplayLsmTlNum.Value = (string)DisplayLsmTlNum;
                m_ILogicDataTimeline.SortLsmTlNum.Value = (string)SortLsmTlNum;
                m_ILogicDataTimeline.Owner.Value = (string)Owner;

                // A new collection is filled from the held ids, so changes to the result do not
                // reach PublishedGroupIds here. A null PublishedGroupIds gives an empty
                // collection.
                m_ILogicDataTimeline.PublishedGroupIds = new ObservableCollection<int>();
                if (PublishedGroupIds != null)
                {
                    m_ILogicDataTimeline.PublishedGroupIds.AddRange(PublishedGroupIds);
                }
                // The bins convert as a group. If their To result is not a List of ILogicBin, the
                // as-cast leaves SelectedBins null on the logic object.
                m_ILogicDataTimeline.SelectedBins = (m_SelectedBins as ICtrlDataBaseInternal<IList<ILogicBin>>).To() as List<ILogicBin>;
                return m_ILogicDataTimeline;
            }
            catch (Exception ex)
            {
                // The partly filled logic object is discarded, and the failure is only logged.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Reached only after an exception, so a null result from To means the conversion
            // failed.
            return null;
        }
    }
}
