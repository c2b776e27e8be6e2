/*
 * Holds the editable state of a new or edited ingest as bindable properties: clip identity and
 * metadata, source items, one-shot and repeat schedules, publishing targets and bins. Each setter
 * stores its value and raises OnPropertyChanged with the property's name. A few setters raise it
 * only when the value really changes, and the four source-item list setters raise nothing. Nothing
 * here validates or derives values. UmID and VarID are the only getters that transform what was
 * stored. The constructor only hands the parent window's Guid to the LogicActionView base.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using CtrlStatic = TORBETOR.IPDirector.Controler.CtrlStatic;
using TORBETOR.IPDirector.Controler.CtrlUserManager;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.ComponentModel;
using CtrlFactoryInternal = TORBETOR.IPDirector.Controler.CtrlFactoryInternal;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class NewIngestObject : LogicActionView, ICtrlNewIngestObject
    {
        #region Privates
		/// <summary>
		/// Like the other list and array fields, this starts as null, and its getter returns null
		/// until a caller assigns a list.
		/// </summary>
		private List<Int32> m_BinIDList;
		private bool m_SelectDefaultBin;
        /// <summary>
        /// The explicit null matches the default. Reference-typed fields without an initializer are
        /// null as well.
        /// </summary>
        private ICtrlBlock m_Block = null;
        private Int32 m_CategoryID;
        private ICtrlCategory m_Category;
        private Boolean m_ChangeAllGroup;
        private ClipFrequencyEnum m_ClipFrequency;
        private String m_ClipName;
        private CIPRemoteConstants.FillAndKeyType m_FillAndKeyType;
        private Boolean m_FromChannelExplorer;
        private Boolean m_FromCopyMoveOtherTrack;
        private Boolean m_FromCopyMoveSameTrack;
        private Byte m_InterestLevel;
        private String[] m_Keywords;
        private List<ICtrlDataSourceItem> m_ListOfAddedSourceItem;
        private List<ICtrlDataSourceItem> m_ListOfRemovedSourceItem;
        private List<ICtrlDataSourceItem> m_ListOfSourceItem;
        private List<ICtrlDataSourceItem> m_ListOfUntouchedSourceItem;
        private ICtrlIDLSMEx m_IDLsmEx = null;
        private String m_IDLsmExText;
        private Boolean m_ModeEdit;
        /// <summary>
        /// These start as empty strings, and the UmID and VarID getters also turn a later null into
        /// an empty string.
        /// </summary>
        private String m_UmID = "";
        private Int64 m_OneShotDuration;
        private TimeCode m_OneShotStartTime;
        private TimeCode m_OneShotStopTime;
        private String m_Owner;
        private ICtrlMetaDataProfile m_Profile;
        private CIPRemoteConstants.LsmClipProtectedStatus m_ProtectStatus;
        private Int32[] m_PublishToList;
        private TimeCode m_RepeatDuration;
        private TimeCode m_RepeatEveryDuration;
        private TimeCode m_RepeatEveryEvery;
        private List<DayOfWeek> m_RepeatEveryFrequency;
        /// <summary>
        /// DateTime fields hold DateTime.MinValue until they are set.
        /// </summary>
        private DateTime m_RepeatEveryStartDateTime;
        private DateTime m_RepeatEveryStopDateTime;
        private List<DayOfWeek> m_RepeatFrequency;
        private DateTime m_RepeatStartDate;
        private TimeCode m_RepeatStartTime;
        private DateTime m_RepeatStopDate;
        private TimeCode m_RepeatStopTime;
        private List<ICtrlDataSourceItem> m_SelectedSourceItemList;
        private List<ICtrlDataSource> m_SourceControllerList = null;
        private CIPRemoteConstants.TC_TYPE m_TC_Type;
        private String m_TapeID;
        private String m_VarID = "";
        private CIPRemoteConstants.LSM_Video m_VideoFormat;
        private DateTime m_oneShotDate;
        private ICtrlObservableCollection<ICtrlBin> m_BinList = null;
        #endregion

        #region Construction/Initialization
        /// <summary>
        /// All fields keep their defaults after construction. Only the Guid goes to the base.
        /// </summary>
        public NewIngestObject(Guid _ParentWindowGuid) : base(_ParentWindowGuid)
        {
        }
        #endregion

        #region properties
        /// <summary>
        /// The setter keeps the caller's list reference and notifies on every assignment, even when
        /// the same list is assigned again.
        /// </summary>
        public List<Int32> BinIDList { get { return m_BinIDList; }
            set { m_BinIDList = value; OnPropertyChanged("BinIDList"); }
        } 
		
		/// <summary>
		/// This setter notifies only on a real change, so assigning true twice in a row raises one
		/// notification.
		/// </summary>
		public Boolean SelectDefaultBin { get { return m_SelectDefaultBin; }
            set { if (m_SelectDefaultBin != value) { m_SelectDefaultBin = value ; OnPropertyChanged("SelectDefaultBin"); } }
        }

        public ICtrlBlock Block { get { return m_Block; }
            set { m_Block = value; OnPropertyChanged("Block"); }
        }

        public Int32 CategoryID { get { return m_CategoryID; }
            set { m_CategoryID = value; OnPropertyChanged("CategoryID"); }
        }

        public ICtrlCategory Category { get { return m_Category; }
            set {
                // Interface types have no == overload, so this is a reference comparison. A
                // distinct category object with equal content still counts as a change and
                // notifies.
                if (m_Category != value)
                {
                    m_Category = value;
                    OnPropertyChanged("Category");
                }
            }
        }

        /// <summary>
        /// Most setters from here on notify unconditionally, so assigning an unchanged value still
        /// raises an event.
        /// </summary>
        public Boolean ChangeAllGroup { get { return m_ChangeAllGroup; }
            set { m_ChangeAllGroup = value; OnPropertyChanged("ChangeAllGroup"); }
        }

        public ClipFrequencyEnum ClipFrequency { get { return m_ClipFrequency; }
            set { m_ClipFrequency = value; OnPropertyChanged("ClipFrequency"); }
        }

        public String ClipName { get { return m_ClipName; }
            set { m_ClipName = value; OnPropertyChanged("ClipName"); }
        }

        public CIPRemoteConstants.FillAndKeyType FillAndKeyType { get { return m_FillAndKeyType; }
            set { m_FillAndKeyType = value; OnPropertyChanged("FillAndKeyType"); }
        }

        public Boolean FromChannelExplorer { get { return m_FromChannelExplorer; }
            set { m_FromChannelExplorer = value; OnPropertyChanged("FromChannelExplorer"); }
        }

        public Boolean FromCopyMoveOtherTrack { get { return m_FromCopyMoveOtherTrack; }
            set { m_FromCopyMoveOtherTrack = value; OnPropertyChanged("FromCopyMoveOtherTrack"); }
        }

        public Boolean FromCopyMoveSameTrack { get { return m_FromCopyMoveSameTrack; }
            set { m_FromCopyMoveSameTrack = value; OnPropertyChanged("FromCopyMoveSameTrack"); }
        }

        public Byte InterestLevel { get { return m_InterestLevel; }
            set { m_InterestLevel = value; OnPropertyChanged("InterestLevel"); }
        }

        /// <summary>
        /// The array is stored by reference. Later changes to its elements raise no notification,
        /// because only replacing the array does.
        /// </summary>
        public String[] Keywords { get { return m_Keywords; }
            set { m_Keywords = value; OnPropertyChanged("Keywords"); }
        }

        /// <summary>
        /// These four source-item list setters only store the reference and, unlike the other
        /// properties, raise no change notification.
        /// </summary>
        public List<ICtrlDataSourceItem> ListOfAddedSourceItem { get { return m_ListOfAddedSourceItem; }
            set { m_ListOfAddedSourceItem = value; }

        }

        public List<ICtrlDataSourceItem> ListOfRemovedSourceItem { get { return m_ListOfRemovedSourceItem; }
            set { m_ListOfRemovedSourceItem = value; }

        }

        public List<ICtrlDataSourceItem> ListOfSourceItem { get { return m_ListOfSourceItem; }
            set { m_ListOfSourceItem = value; }

        }

        public List<ICtrlDataSourceItem> ListOfUntouchedSourceItem { get { return m_ListOfUntouchedSourceItem; }
            set { m_ListOfUntouchedSourceItem = value; }

        }

        public ICtrlIDLSMEx IDLsmEx { get { return m_IDLsmEx; }
            set
            {
                if (m_IDLsmEx != value)
                {
                    m_IDLsmEx = value;
                    OnPropertyChanged("IDLsmEx");
                }
            }
        }

        public String IDLsmExText { get { return m_IDLsmExText; }
            set
            {
                // String != compares by value, so "a" replaced by "a" raises nothing. Null
                // replaced by an empty string counts as a change.
                if (m_IDLsmExText != value)
                {
                    m_IDLsmExText = value;
                    OnPropertyChanged("IDLsmExText");
                }
            }
        }

        public Boolean ModeEdit { get { return m_ModeEdit; }
            set { m_ModeEdit = value; OnPropertyChanged("ModeEdit"); }
        }

        /// <summary>
        /// ID Umi
        /// </summary>
        public String UmID { get { if (m_UmID != null) return m_UmID.Trim(); else return string.Empty; }
            // The getter trims on read while the setter stores the raw text. Setting "  AB12 "
            // keeps the spaces in the field, reads back as "AB12", and a stored null reads back as
            // an empty string.
            set { m_UmID = value; OnPropertyChanged("UmID"); }
        }
        /// <summary>
        /// ID Var
        /// </summary>
        public String VarID { get { if (m_VarID != null) return m_VarID.Trim(); else return string.Empty; }
            // VarID follows the same trim-on-read and null-to-empty rule as UmID.
            set { m_VarID = value; OnPropertyChanged("VarID"); }
        }

        /// <summary>
        /// The duration is stored independently of OneShotStartTime and OneShotStopTime. Setting
        /// either time does not recompute it.
        /// </summary>
        public Int64 OneShotDuration
        {
            get { return m_OneShotDuration; }
            set { m_OneShotDuration = value; OnPropertyChanged("OneShotDuration"); }
        }

        public TimeCode OneShotStartTime
        {
            get { return m_OneShotStartTime; }
            set { m_OneShotStartTime = value; OnPropertyChanged("OneShotStartTime"); }
        }

        public TimeCode OneShotStopTime
        {
            get { return m_OneShotStopTime; }
            set { m_OneShotStopTime = value; OnPropertyChanged("OneShotStopTime"); }
        }

        public String Owner
        {
            get { return m_Owner; }
            set { m_Owner = value; OnPropertyChanged("Owner"); }
        }

        public ICtrlMetaDataProfile Profile
        {
            get { return m_Profile; }
            set { m_Profile = value; OnPropertyChanged("Profile"); }
        }

        public CIPRemoteConstants.LsmClipProtectedStatus ProtectStatus
        {
            get { return m_ProtectStatus; }
            set { m_ProtectStatus = value; OnPropertyChanged("ProtectStatus"); }
        }

        public Int32[] PublishToList
        {
            get { return m_PublishToList; }
            // As with Keywords, the array reference is kept as given, and each assignment
            // notifies.
            set
            {
                m_PublishToList = value;
                OnPropertyChanged("PublishToList");
            }
        }

        public TimeCode RepeatDuration
        {
            get { return m_RepeatDuration; }
            set { m_RepeatDuration = value; OnPropertyChanged("RepeatDuration"); }
        }

        /// <summary>
        /// The RepeatEvery properties form a separate group from the Repeat properties, each with
        /// its own start, stop and day list. No setter here links the groups or enforces start
        /// before stop.
        /// </summary>
        public TimeCode RepeatEveryDuration
        {
            get { return m_RepeatEveryDuration; }
            set { m_RepeatEveryDuration = value; OnPropertyChanged("RepeatEveryDuration"); }
        }

        public TimeCode RepeatEveryEvery
        {
            get { return m_RepeatEveryEvery; }
            set { m_RepeatEveryEvery = value; OnPropertyChanged("RepeatEveryEvery"); }
        }

        public List<DayOfWeek> RepeatEveryFrequency
        {
            get { return m_RepeatEveryFrequency; }
            set { m_RepeatEveryFrequency = value; OnPropertyChanged("RepeatEveryFrequency"); }
        }

        public DateTime RepeatEveryStartDateTime
        {
            get { return m_RepeatEveryStartDateTime; }
            set { m_RepeatEveryStartDateTime = value; OnPropertyChanged("RepeatEveryStartDateTime"); }
        }

        public DateTime RepeatEveryStopDateTime
        {
            get { return m_RepeatEveryStopDateTime; }
            set { m_RepeatEveryStopDateTime = value; OnPropertyChanged("RepeatEveryStopDateTime"); }
        }

        public List<DayOfWeek> RepeatFrequency
        {
            get { return m_RepeatFrequency; }
            set { m_RepeatFrequency = value; OnPropertyChanged("RepeatFrequency"); }
        }

        /// <summary>
        /// For the Repeat group, the date and the time of day are held in separate properties,
        /// unlike the combined DateTime values of the RepeatEvery group.
        /// </summary>
        public DateTime RepeatStartDate
        {
            get { return m_RepeatStartDate; }
            set { m_RepeatStartDate = value; OnPropertyChanged("RepeatStartDate"); }
        }

        public TimeCode RepeatStartTime
        {
            get { return m_RepeatStartTime; }
            set { m_RepeatStartTime = value; OnPropertyChanged("RepeatStartTime"); }
        }

        public DateTime RepeatStopDate
        {
            get { return m_RepeatStopDate; }
            set { m_RepeatStopDate = value; OnPropertyChanged("RepeatStopDate"); }
        }

        public TimeCode RepeatStopTime
        {
            get { return m_RepeatStopTime; }
            set { m_RepeatStopTime = value; OnPropertyChanged("RepeatStopTime"); }
        }

        public List<ICtrlDataSourceItem> SelectedSourceItemList { get { return m_SelectedSourceItemList; }
            set { m_SelectedSourceItemList = value; OnPropertyChanged("SelectedSourceItemList"); }

        }

        public CIPRemoteConstants.TC_TYPE TC_Type { get { return m_TC_Type; }
            set { m_TC_Type = value; OnPropertyChanged("TC_Type"); }
        }

        public String TapeID { get { return m_TapeID; }
            set { m_TapeID = value; OnPropertyChanged("TapeID"); }
        }
        
        public CIPRemoteConstants.LSM_Video VideoFormat { get { return m_VideoFormat; }
            set { m_VideoFormat = value; OnPropertyChanged("VideoFormat"); }
        }

        /// <summary>
        /// The notification string "oneShotDate" matches this lower-case property name. Bindings
        /// depend on the two staying identical if either is renamed.
        /// </summary>
        public DateTime oneShotDate
        {
            get { return m_oneShotDate; }
            set
            {
                m_oneShotDate = value;
                OnPropertyChanged("oneShotDate");
            }
        }

        public List<ICtrlDataSource> SourceControllerList
        {
            get { return m_SourceControllerList; }
            set
            {
                // List<T> has no == overload, so only assigning a different list instance
                // notifies.
                if (m_SourceControllerList != value)
                {
                    m_SourceControllerList = value;
                    OnPropertyChanged("SourceControllerList");
                }
            }
        }

        public ICtrlObservableCollection<ICtrlBin> BinList
        {
            get { return m_BinList; }
            set
            {
                // This is a reference comparison on the collection, so refilling the same
                // collection does not pass through this setter.
                if (m_BinList != value)
                {
                    m_BinList = value;
                    OnPropertyChanged("BinList");
                }
            }
        }
        #endregion

        protected override void Dispose(Boolean _explicit)
        {
        }
    }
}
