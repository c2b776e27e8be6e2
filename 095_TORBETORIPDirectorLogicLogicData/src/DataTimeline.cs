using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicBin;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// the class is used as a wrapper for the timeline
    /// managed in the data access layer.
    /// </summary>
    internal class DataTimeline : ILogicInternalDataTimeline
    {
        /// <summary>
        /// the log unique identifier
        /// </summary>
        protected string m_LogType = "LogicTimeline";

        #region * data members *

        /// <summary>
        /// _ ID
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();

        /// <summary>
        /// The store the unique identifer of the timeline
        /// </summary>
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();

        /// <summary>
        /// _ lsm serial num
        /// </summary>
        protected DataPrimitif<UInt32> m_LsmSerialNum = new DataPrimitif<UInt32>();

        /// <summary>
        /// _ LSM time line num
        /// </summary>
        protected DataPrimitif<Int16> m_LsmTimeLineNum = new DataPrimitif<Int16>();

        /// <summary>
        /// _ name
        /// </summary>
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();

        /// <summary>
        /// _ description
        /// </summary>
        protected DataPrimitif<String> m_Description = new DataPrimitif<String>();

        /// <summary>
        /// _ var id_ size
        /// </summary>
        protected DataPrimitif<Byte> m_VarId_Size = new DataPrimitif<Byte>();

        /// <summary>
        /// _ var ID
        /// </summary>
        protected DataPrimitif<String> m_VarID = new DataPrimitif<String>();

        /// <summary>
        /// _ read only
        /// </summary>
        protected DataPrimitif<Byte> m_ReadOnly = new DataPrimitif<Byte>();

        /// <summary>
        /// _ number of tracks
        /// </summary>
        protected DataPrimitif<Int16> m_NumberOfTracks = new DataPrimitif<Int16>();

        /// <summary>
        /// Stores the mono numbers for audio track.
        /// </summary>
        protected DataPrimitif<Byte> m_NombreMono = new DataPrimitif<Byte>();

        /// <summary>
        /// _ default effect
        /// </summary>
        protected DataPrimitif<Byte> m_DefaultEffect = new DataPrimitif<Byte>();

        /// <summary>
        /// _ creation date
        /// </summary>
        protected DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();

        /// <summary>
        /// _ last update date
        /// </summary>
        protected DataPrimitif<DateTime> m_LastUpdateDate = new DataPrimitif<DateTime>();

        /// <summary>
        /// _ TL version
        /// </summary>
        protected DataPrimitif<Byte> m_TLVersion = new DataPrimitif<Byte>();

        /// <summary>
        /// _ SQL status
        /// </summary>
        protected DataEnum<CIPRemoteConstants.SQLStatus, byte> m_SQLStatus = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();

        /// <summary>
        /// _ profile ID
        /// </summary>
        protected DataPrimitif<Int32> m_ProfileID = new DataPrimitif<Int32>();

        /// <summary>
        /// _ audio configuration
        /// </summary>
        protected DataPrimitif<Byte> m_AudioConfiguration = new DataPrimitif<Byte>();

        /// <summary>
        /// _ video format
        /// </summary>
        protected DataPrimitif<Byte> m_VideoFormat = new DataPrimitif<Byte>();

        /// <summary>
        /// _ display LSM tl num
        /// </summary>
        protected DataPrimitif<String> m_DisplayLsmTlNum = new DataPrimitif<String>();

        /// <summary>
        /// _ sort LSM tl num
        /// </summary>
        protected DataPrimitif<String> m_SortLsmTlNum = new DataPrimitif<String>();

        /// <summary>
        /// _ owner
        /// </summary>
        protected DataPrimitif<String> m_Owner = new DataPrimitif<String>();

        #endregion

        /// <summary>
        /// the timeline unique identifier
        /// </summary>
        public DataPrimitif<Int32> ID
        {
            get { return m_ID; }
        }     
        
        /// <summary>
        /// the timeline identifier
        /// </summary>
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }

        /// <summary>
        /// The LSM Serial number of the timeline
        /// </summary>
        public DataPrimitif<UInt32> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }

        /// <summary>
        /// The LSM timeline number of the timeline
        /// </summary>
        public DataPrimitif<Int16> LsmTimeLineNum
        {
            get { return m_LsmTimeLineNum; }
        }      
        
        /// <summary>
        /// The name of the timeline
        /// </summary>
        public DataPrimitif<String> Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// The description of the timeline
        /// </summary>
        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }
        
        /// <summary>
        /// size of identifier of Source
        /// </summary>
        public DataPrimitif<Byte> VarId_Size
        {
            get { return m_VarId_Size; }
        }

        /// <summary>
        /// The varId of the timeline
        /// </summary>
        public DataPrimitif<string> VarID
        {
            get { return m_VarID; }
        }

        /// <summary>
        /// Indicates whether the timeline is read only or not.
        /// </summary>
        public DataPrimitif<Byte> ReadOnly
        {
            get { return m_ReadOnly; }
        }

        /// <summary>
        /// The number of tracks of the timeline
        /// </summary>
        public DataPrimitif<Int16> NumberOfTracks
        {
            get { return m_NumberOfTracks; }
        }


        /// <summary>
        /// InitialTC.
        /// </summary>
        protected DataObject<TimeCode> m_InitialTC = new DataObject<TimeCode>();                        

        /// <summary>
        /// Gets the initial TC.
        /// </summary>
        /// <value>The initial TC.</value>
        public DataObject<TimeCode> InitialTC
        {
            get {
                return m_InitialTC;
            }
        }            


        /// <summary>
        /// EstimatedDuration.
        /// </summary>
        protected DataObject<TimeCode> m_EstimatedDuration = new DataObject<TimeCode>();

        /// <summary>
        /// Gets the estimated duration.
        /// </summary>
        /// <value>The estimated duration.</value>
        public DataObject<TimeCode> EstimatedDuration
        {
            get
            {
                return m_EstimatedDuration;
            }
        }


        /// <summary>
        /// EffectiveDuration.
        /// </summary>
        protected DataPrimitif<UInt32> m_EffectiveDuration = new DataPrimitif<uint>();

        /// <summary>
        /// Gets the EffectiveDuration.
        /// </summary>
        /// <value>The EffectivelDuration.</value>
        public DataPrimitif<UInt32> EffectiveDuration
        {
            get
            {
                return m_EffectiveDuration;
            }
        }

        /// <summary>
        /// The mono number for audio track.
        /// </summary>
        public DataPrimitif<Byte> NombreMono
        {
            get { return m_NombreMono; }
        }

        /// <summary>
        /// The default effect.
        /// </summary>
        public DataPrimitif<Byte> DefaultEffect
        {
            get { return m_DefaultEffect; }
        }


        /// <summary>
        /// DefaultEffectDuration.
        /// </summary>
        protected DataPrimitif<UInt16> m_DefaultEffectDuration = new DataPrimitif<ushort>();

        /// <summary>
        /// Gets the DefaultEffectDuration.
        /// </summary>
        /// <value>The DefaultEffectDuration.</value>
        public DataPrimitif<UInt16> DefaultEffectDuration
        {
            get
            {
                return m_DefaultEffectDuration;
            }
        }


        /// <summary>
        /// Contains the he latest position of the now line.
        /// </summary>        
        /// <value>The now line.</value>
        protected DataObject<TimeCode> m_NowLinePosition = new DataObject<TimeCode>();

        /// <summary>
        /// Gets the now line position.
        /// </summary>
        /// <value>The now line position.</value>
        public DataObject<TimeCode> NowLinePosition
        {
            get
            {
                return m_NowLinePosition;
            }
        }

        /// <summary>
        /// The creation date of the timeline
        /// </summary>
        public DataPrimitif<DateTime> CreationDate
        {
            get { return m_CreationDate; }
        }

        /// <summary>
        /// The last updates date of the timeline
        /// </summary>
        public DataPrimitif<DateTime> LastUpdateDate
        {
            get { return m_LastUpdateDate; }
        }

        /// <summary>
        /// Indicates the version of the timeline
        /// </summary>
        public DataPrimitif<Byte> TLVersion
        {
            get { return m_TLVersion; }
        }

        /// <summary>
        /// Gets or sets the type of SQL status
        /// </summary>
        public DataEnum<CIPRemoteConstants.SQLStatus, byte> SQLStatus
        {
            get { return m_SQLStatus; }
        }

        /// <summary>
        /// User's profile ID.
        /// </summary>
        public DataPrimitif<Int32> ProfileID
        {
            get { return m_ProfileID; }
        }

        /// <summary>
        /// Gets or sets the audio configuration.
        /// </summary>
        /// <value>The audio configuration.</value>
        public DataPrimitif<Byte> AudioConfiguration
        {
            get { return m_AudioConfiguration; }
        }

        /// <summary>
        /// Gets or sets the video format.
        /// </summary>
        /// <value>The video format. Can be PAL or LT (1080i / 720p)</value>
        public DataPrimitif<Byte> VideoFormat
        {
            get { return m_VideoFormat; }
        }

        #region * Keywords *

        /// <summary>
        /// _ KWID1
        /// </summary>
        protected ILogicKeyword m_KWID1 = LogicFactory.Instance.CreateILogicKeyword("DataTimeline");

        /// <summary>
        /// Gets or sets the keyword1 ID.
        /// </summary>
        /// <value>The KWID1.</value>
        public ILogicKeyword KWID1
        {
            get
            {
                return m_KWID1;
            }
            set {
                m_KWID1 = value;
            }
        }

        /// <summary>
        /// _ KWID2
        /// </summary>
        protected ILogicKeyword m_KWID2 = LogicFactory.Instance.CreateILogicKeyword("DataTimeline");

        /// <summary>
        /// Gets or sets the keyword2 ID.
        /// </summary>
        /// <value>The KWID2.</value>
        public ILogicKeyword KWID2
        {
            get
            {
                return m_KWID2;
            }
            set
            {
                m_KWID2 = value;
            }
        }

        /// <summary>
        /// _ KWID3
        /// </summary>
        protected ILogicKeyword m_KWID3 = LogicFactory.Instance.CreateILogicKeyword("DataTimeline");

        /// <summary>
        /// Gets or sets the keyword3 ID.
        /// </summary>
        /// <value>The KWID3.</value>
        public ILogicKeyword KWID3
        {
            get
            {
                return m_KWID3;
            }
            set
            {
                m_KWID3 = value;
            }
        }

        /// <summary>
        /// _ KWID4
        /// </summary>
        protected ILogicKeyword m_KWID4 = LogicFactory.Instance.CreateILogicKeyword("DataTimeline");

        /// <summary>
        /// Gets or sets the keyword4 ID.
        /// </summary>
        /// <value>The KWID4.</value>
        public ILogicKeyword KWID4
        {
            get
            {
                return m_KWID4;
            }
            set
            {
                m_KWID4 = value;
            }
        }

        /// <summary>
        /// _ KWID5
        /// </summary>
        protected ILogicKeyword m_KWID5 = LogicFactory.Instance.CreateILogicKeyword("DataTimeline");

        /// <summary>
        /// Gets or sets the keyword5 ID.
        /// </summary>
        /// <value>The KWID5.</value>
        public ILogicKeyword KWID5
        {
            get
            {
                return m_KWID5;
            }
            set
            {
                m_KWID5 = value;
            }
        }

        #endregion

        
        /// <summary>
        /// the display timeline identifier
        /// </summary>
        public DataPrimitif<string> DisplayLsmTlNum
        {
            get { return m_DisplayLsmTlNum; }
        }

        /// <summary>
        /// the sort timeline identifier
        /// </summary>
        public DataPrimitif<string> SortLsmTlNum
        {
            get { return m_SortLsmTlNum; }
        }                   

        /// <summary>
        /// the timeline owner
        /// </summary>
        public DataPrimitif<string> Owner
        {
            get { return m_Owner; }
        }

        /// <summary>
        /// Holds the list of timeline tracks.
        /// </summary>
        private List<ILogicDataTimelineTrack> m_tracks;

        /// <summary>
        /// The list of instanced tracks.
        /// </summary>
        public List<ILogicDataTimelineTrack> Tracks
        {
            get { return m_tracks; }
            set { m_tracks = value; }
        }

        /// <summary>
        /// Holds the list of locators.
        /// </summary>
        private List<ILogicDataLocatorsLocator> m_Locators;

        /// <summary>
        /// Gets or sets the locators.
        /// </summary>
        /// <value>The locators.</value>
        public List<ILogicDataLocatorsLocator> Locators
        {
            get { return m_Locators; }
            set { m_Locators = value; }
        }

        /// <summary>
        /// Gets the type of the bin elem.
        /// </summary>
        /// <value>The type of the bin elem.</value>
        public CIPRemoteConstants.BinElemType BinElemType
        {
            get { return CIPRemoteConstants.BinElemType.Timeline; }
        }

        /// <summary>
        /// Holds the list of keywords.
        /// </summary>
        private ILogicKeyword[] m_Keywords;

        /// <summary>
        /// Gets or sets the keywords.
        /// </summary>
        /// <value>The keywords.</value>
        public ILogicKeyword[] Keywords
        {
            // The array is built from the five keyword fields on first read. It is cached and
            // rebuilt whenever any of KWID1 to KWID5 has been assigned since.
            get
            {
                try
                {
                    List<ILogicKeyword> tabList = new List<ILogicKeyword>();
                    if (m_Keywords == null || m_Keywords[0] != m_KWID1 || m_Keywords[1] != m_KWID2 || m_Keywords[2] != m_KWID3 || m_Keywords[3] != m_KWID4 || m_Keywords[4] != m_KWID5)
                    {
                        tabList.Add(KWID1);
                        tabList.Add(KWID2);
                        tabList.Add(KWID3);
                        tabList.Add(KWID4);
                        tabList.Add(KWID5);
                        m_Keywords = tabList.ToArray();
                    }

                    return m_Keywords;
                }
                catch (Exception exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                    // On failure an empty array is returned and nothing is cached. The next read
                    // tries again.
                    return new Keyword[] {};
                }
            }
        }

        /// <summary>
        /// TimelineVideoFormat holds the video format of the timeline (PAL, LD, Unknown)
        /// </summary>
        private CIPRemoteConstants.LSM_Video m_TimelineVideoFormat = 0x0;

        /// <summary>
        /// Gets or sets the LSM video format.
        /// </summary>
        /// <value>LSM video format.</value>
        public CIPRemoteConstants.LSM_Video TimelineVideoFormat
        {
            get { return m_TimelineVideoFormat; }
            set { m_TimelineVideoFormat = value; }
        }

        /// <summary>
        /// Contains the list of bins linked to the timeline
        /// </summary>
        private List<ILogicBin> m_SelectedBins = null;

        /// <summary>
        /// Gets the List of selected bins.
        /// </summary>
        /// <value>The selected bins.</value>
        public List<ILogicBin> SelectedBins
        {
            get { return m_SelectedBins; }
            set { m_SelectedBins = value; }
        }

        /// <summary>
        /// Contains a list of group ids linked to the timeline.
        /// </summary>
        private ObservableCollection<int> m_PublishedGroupIds = null;

        /// <summary>
        /// Gets and sets the published group ids
        /// </summary>
        /// <value>The group ids where bin is published.</value>
        public ObservableCollection<int> PublishedGroupIds
        {
            get { return m_PublishedGroupIds; }
            set { m_PublishedGroupIds = value; }
        }

        /// <summary>
        /// Contains metadata profiles linked to the timeline.
        /// </summary>
        private ILogicMetaDataProfile m_MetadataProf = null;

        /// <summary>
        /// Gets or sets the metadata prof.
        /// </summary>
        /// <value>The metadata prof.</value>
        public ILogicMetaDataProfile MetadataProf
        {
            get { return m_MetadataProf; }
            set
            {
                // A null assignment is ignored, so once set the profile cannot be cleared through
                // this setter.
                if (value != null)
                {
                    m_MetadataProf = value;
                }
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="DataTimeline"/> class.
        /// </summary>
        public DataTimeline()
        {
            
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTimeline"/> class.
        /// </summary>
        /// <param name="_daObject">The _da object.</param>
        public DataTimeline(IDATimeline _daObject)
        {
            try
            {
                // When the data object is null all fields keep their defaults. The published
                // group and bin lookups below are skipped as well.
                if (_daObject != null)
                {
                    // These assignments share the data-access primitives rather than copying them.
                    // Changes through either object are seen by both.
                    m_ID = _daObject.ID;
                    m_Guid = _daObject.Guid;
                    m_LsmSerialNum = _daObject.LsmSerialNum;
                    m_LsmTimeLineNum = _daObject.LsmTimeLineNum;
                    m_Name = _daObject.Name;

                    m_Description = _daObject.Description;
                    m_VarId_Size = _daObject.VarId_Size;
                    m_VarID = _daObject.VarID;
                    m_ReadOnly = _daObject.ReadOnly;
                    this.m_NumberOfTracks = _daObject.NumberOfTracks;
                    m_InitialTC = _daObject.InitialTC;
                    m_EstimatedDuration = _daObject.EstimatedDuration;
                    m_EffectiveDuration = _daObject.EffectiveDuration;
                    m_NombreMono = _daObject.NombreMono;
                    m_DefaultEffect = _daObject.DefaultEffect;
                    m_DefaultEffectDuration = _daObject.DefaultEffectDuration;
                    m_NowLinePosition = _daObject.NowLinePosition;
                    m_CreationDate = _daObject.CreationDate;
                    m_LastUpdateDate = _daObject.LastUpdateDate;
                    m_TLVersion = _daObject.TLVersion;
                    m_SQLStatus = _daObject.SQLStatus;
                    m_ProfileID = _daObject.ProfileID;

                    // The metadata profile is looked up by the timeline's SQL ID. If the lookup
                    // fails, MetadataProf stays null.
                    ReturnCodeGeneric<ILogicMetaDataProfile> l_Retrieve = LogicStatic.Instance.MetaDataStatic.LoadValues(CIPRemoteConstants.ProfileType.Timeline, _daObject.ID.Value);
                    if(l_Retrieve)
                        MetadataProf = l_Retrieve.ReturnValue;

                    m_AudioConfiguration = _daObject.AudioConfiguration;

                     m_VideoFormat = _daObject.VideoFormat;

                    // Each keyword ID is resolved through the keyword store and wrapped in a new
                    // logic keyword. This replaces the default keyword created by the field
                    // initializer.
                    m_KWID1 = LogicFactoryInternal.Instance.CreateILogicKeyword("DataTimeline", DAStatic.Instance.KeywordStatic.GetKeywordBySQLID((Int32)_daObject.KWID1).ReturnValue);
                    m_KWID2 = LogicFactoryInternal.Instance.CreateILogicKeyword("DataTimeline", DAStatic.Instance.KeywordStatic.GetKeywordBySQLID((Int32)_daObject.KWID2).ReturnValue);
                    m_KWID3 = LogicFactoryInternal.Instance.CreateILogicKeyword("DataTimeline", DAStatic.Instance.KeywordStatic.GetKeywordBySQLID((Int32)_daObject.KWID3).ReturnValue);
                    m_KWID4 = LogicFactoryInternal.Instance.CreateILogicKeyword("DataTimeline", DAStatic.Instance.KeywordStatic.GetKeywordBySQLID((Int32)_daObject.KWID4).ReturnValue);
                    m_KWID5 = LogicFactoryInternal.Instance.CreateILogicKeyword("DataTimeline", DAStatic.Instance.KeywordStatic.GetKeywordBySQLID((Int32)_daObject.KWID5).ReturnValue);

                    m_DisplayLsmTlNum = _daObject.DisplayLsmTlNum;
                    m_SortLsmTlNum = _daObject.SortLsmTlNum;
                    m_Owner = _daObject.Owner;

                    // Tracks stays null when the data object has no tracks, rather than becoming
                    // an empty list.
                    if (_daObject.Tracks != null && _daObject.Tracks.Count > 0)
                    {
                        m_tracks = new List<ILogicDataTimelineTrack>();
                        foreach (IDATimelineTrack track in _daObject.Tracks)
                        {
                            m_tracks.Add(LogicFactoryInternal.Instance.CreateILogicDataTimelineTrack(m_LogType, track));
                        }
                    }
                }

                if (_daObject != null && _daObject.PublishedGroupIds != null)
                {
                    ObservableCollection<int> l_publishedGroupIDs = new ObservableCollection<int>();
                    l_publishedGroupIDs.AddRange(_daObject.PublishedGroupIds);
                    PublishedGroupIds = l_publishedGroupIDs;
                }

                // The bin ID list is only used to decide whether to query. The bins themselves are
                // fetched from the bin manager by the timeline's ID.
                if(_daObject != null && _daObject.BinIds!=null)
                {
                    ILogicBinElem timeline = LogicFactoryInternal.Instance.CreateILogicBinElem(m_LogType, CIPRemoteConstants.BinElemType.Timeline, _daObject.ID.Value);
                    
                    this.SelectedBins = LogicStatic.Instance.BinManager.GetBins(timeline).ReturnValue; //Logic Binmanager is the not the internal object
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>-- A <see cref="Object"/> containing a copy of this instance --.</returns>
        public object Clone()
        {
            try
            {
                ILogicDataTimeline newIntance = LogicFactory.Instance.CreateILogicDataTimeline("Clone");

                // Clone always produces non-null SelectedBins, PublishedGroupIds, Locators and
                // Tracks lists, even when the source fields are null.
                newIntance.AudioConfiguration.Value = (Byte)m_AudioConfiguration;
                // The bin list is new, but it holds the same bin objects as the source.
                newIntance.SelectedBins = new List<ILogicBin>();
                if (m_SelectedBins != null)
                    foreach (ILogicBin l_tmp in m_SelectedBins)
                        newIntance.SelectedBins.Add(l_tmp);
                
                newIntance.CreationDate.Value = m_CreationDate.Value;
                newIntance.DefaultEffect.Value = m_DefaultEffect.Value;
                newIntance.DefaultEffectDuration.Value = m_DefaultEffectDuration.Value;
                newIntance.Description.Value = m_Description.Value;
                newIntance.DisplayLsmTlNum.Value = m_DisplayLsmTlNum.Value;
                newIntance.EffectiveDuration.Value = m_EffectiveDuration.Value;
                // Timecodes are cloned so that editing the copy's timecodes leaves the source
                // unchanged. This throws if a timecode value is null, and then Clone returns null.
                newIntance.EstimatedDuration.Value = (TimeCode)m_EstimatedDuration.Value.Clone();
                newIntance.Guid.Value = m_Guid.Value;
                newIntance.ID.Value = m_ID.Value;
                newIntance.InitialTC.Value = (TimeCode)m_InitialTC.Value.Clone();
                // Keyword objects are shared between the source and the clone, not copied.
                newIntance.KWID1 = m_KWID1;
                newIntance.KWID2 = m_KWID2;
                newIntance.KWID3 = m_KWID3;
                newIntance.KWID4 = m_KWID4;
                newIntance.KWID5 = m_KWID5;
                newIntance.LastUpdateDate.Value = m_LastUpdateDate.Value;
                // Locators are not copied; the clone starts with an empty list.
                newIntance.Locators = new List<ILogicDataLocatorsLocator>();
                newIntance.LsmSerialNum.Value = m_LsmSerialNum.Value;
                newIntance.LsmTimeLineNum.Value = m_LsmTimeLineNum.Value;
                newIntance.Name.Value = m_Name.Value;
                newIntance.NombreMono.Value = m_NombreMono.Value;
                newIntance.NowLinePosition.Value = (TimeCode)m_NowLinePosition.Value.Clone();
                newIntance.NumberOfTracks.Value = m_NumberOfTracks.Value;
                newIntance.Owner.Value = m_Owner.Value;
                newIntance.ProfileID.Value = m_ProfileID.Value;
                // The metadata profile is only cloned when present. Otherwise the clone keeps
                // whatever profile its factory gave it.
                if (m_MetadataProf != null) newIntance.MetadataProf = (ILogicMetaDataProfile)m_MetadataProf.Clone();
                newIntance.PublishedGroupIds = new ObservableCollection<int>();
                if (m_PublishedGroupIds != null)
                    foreach (int i in m_PublishedGroupIds)
                        newIntance.PublishedGroupIds.Add(i);

                newIntance.ReadOnly.Value = m_ReadOnly.Value;
                newIntance.SortLsmTlNum.Value = m_SortLsmTlNum.Value;
                newIntance.SQLStatus.Value = m_SQLStatus.Value;
                newIntance.TimelineVideoFormat = m_TimelineVideoFormat;
                newIntance.TLVersion.Value = m_TLVersion.Value;
                newIntance.Tracks = new List<ILogicDataTimelineTrack>();
                if (m_tracks != null && m_tracks.Count > 0)
                    foreach (ILogicDataTimelineTrack track in m_tracks)
                        newIntance.Tracks.Add(track.Clone().ReturnValue);

                newIntance.VarID.Value = m_VarID.Value;
                newIntance.VarId_Size.Value = m_VarId_Size.Value;
                newIntance.VideoFormat.Value = m_VideoFormat.Value;

                return newIntance;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                // Callers must handle a null result, because any failure is logged and null is
                // returned.
                return null;
            }
        }
    }
}
