/*
 * Mirrors one logic-layer playlist item as a controller-side object whose properties raise change
 * notifications, and converts between the two forms. From clones the logic item into
 * SourcePlaylistItem and copies its values into the properties. To writes the properties back into
 * that same stored object, creating one from LogicFactory if none exists yet, and returns it.
 * SetInternal copies another controller item, sharing its SourcePlaylistItem and Playlist
 * references rather than cloning them. The Playlist child is created in the constructor so From
 * can forward the nested playlist to it. Every conversion method logs and swallows its own
 * exceptions, so a failure leaves the object partly updated.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData 
{
    /// <summary>
    /// The first generic argument of DataBase is the controller interface taken by SetInternal, and
    /// the second is the logic type handled by From and To.
    /// </summary>
    class IpdBasedPlaylistItem : DataBase<ICtrlIpdBasedPlaylistItemInternal, ILogicIpdBasedPlaylistItem>, ICtrlIpdBasedPlaylistItemPrivate
    {
        /// <summary>
        /// Tag passed with every exception this class logs, so its entries can be told apart in the
        /// shared log.
        /// </summary>
        private const string LogType = "IpdBasedPlaylistItem";
        /// <summary>
        /// The new modifier hides an inherited member of the same name, so code holding this object
        /// as its base type does not reach m_ID through this property.
        /// </summary>
        public new int ID
        {
            get { return m_ID; }
            set 
            {
                // OnPropertyChanged fires only on a real change: assigning 5 twice raises one
                // notification, not two. Every setter below follows the same rule.
                if (m_ID != value)
                {
                    m_ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        public new string Name
        {
            get { return m_Name; }
            set
            {
                // String != compares content, so assigning an equal string held in a different
                // instance raises no notification.
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public string AuxTrackID
        {
            get { return m_AuxTrackID; }
            set
            {
                if (m_AuxTrackID != value)
                {
                    m_AuxTrackID = value;
                    OnPropertyChanged("AuxTrackID");
                }
            }
        }

        public System.Int16 ClipCount
        {
            get { return m_ClipCount; }
            set
            {
                if (m_ClipCount != value)
                {
                    m_ClipCount = value;
                    OnPropertyChanged("ClipCount");
                }
            }
        }

        public System.DateTime CreationDate
        {
            get { return m_CreationDate; }
            set
            {
                if (m_CreationDate != value)
                {
                    m_CreationDate = value;
                    OnPropertyChanged("CreationDate");
                }
            }
        }

        public System.DateTime LastUseDate
        {
            get { return m_LastUseDate; }
            set
            {
                if (m_LastUseDate != value)
                {
                    m_LastUseDate = value;
                    OnPropertyChanged("LastUseDate");
                }
            }
        }

        public string Description
        {
            get { return m_Description; }
            set
            {
                if (m_Description != value)
                {
                    m_Description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public string DisplayLsmPlaylistNum
        {
            get { return m_DisplayLsmPlaylistNum; }
            set
            {
                if (m_DisplayLsmPlaylistNum != value)
                {
                    m_DisplayLsmPlaylistNum = value;
                    OnPropertyChanged("DisplayLsmPlaylistNum");
                }
            }
        }

        public int Duration
        {
            get { return m_Duration; }
            set
            {
                if (m_Duration != value)
                {
                    m_Duration = value;
                    OnPropertyChanged("Duration");
                }
            }
        }

        public System.Byte ElemPlsIDType
        {
            get { return m_ElemPlsIDType; }
            set
            {
                if (m_ElemPlsIDType != value)
                {
                    m_ElemPlsIDType = value;
                    OnPropertyChanged("ElemPlsIDType");
                }
            }
        }

        /// <summary>
        /// The item's own identity, kept apart from PlaylistGuid; the Equals(Guid) overload below
        /// does not read this field but compares the stored logic object's Guid.
        /// </summary>
        public new System.Guid Guid
        {
            get { return m_Guid; }
            set
            {
                if (m_Guid != value)
                {
                    m_Guid = value;
                    OnPropertyChanged("Guid");
                }
            }
        }

        public System.Guid PlaylistGuid
        {
            get { return m_PlaylistGuid; }
            set
            {
                if (m_PlaylistGuid != value)
                {
                    m_PlaylistGuid = value;
                    OnPropertyChanged("PlaylistGuid");
                }
            }
        }

        public bool HasSplitAudio
        {
            get { return m_HasSplitAudio; }
            set
            {
                if (m_HasSplitAudio != value)
                {
                    m_HasSplitAudio = value;
                    OnPropertyChanged("HasSplitAudio");
                }
            }
        }

        public bool IsTimeLine
        {
            get { return m_IsTimeLine; }
            set
            {
                if (m_IsTimeLine != value)
                {
                    m_IsTimeLine = value;
                    OnPropertyChanged("IsTimeLine");
                }
            }
        }

        public System.Int16 LsmPlaylistNum
        {
            get { return m_LsmPlaylistNum; }
            set
            {
                if (m_LsmPlaylistNum != value)
                {
                    m_LsmPlaylistNum = value;
                    OnPropertyChanged("LsmPlaylistNum");
                }
            }
        }

        public System.UInt32 LsmSerialNum
        {
            get { return m_LsmSerialNum; }
            set
            {
                if (m_LsmSerialNum != value)
                {
                    m_LsmSerialNum = value;
                    OnPropertyChanged("LsmSerialNum");
                }
            }
        }

        public CIPRemoteConstants.Mode Mode
        {
            get { return m_Mode; }
            set
            {
                if (m_Mode != value)
                {
                    m_Mode = value;
                    OnPropertyChanged("Mode");
                }
            }
        }

        public System.Int16 NbOutputAudio
        {
            get { return m_NbOutputAudio; }
            set
            {
                if (m_NbOutputAudio != value)
                {
                    m_NbOutputAudio = value;
                    OnPropertyChanged("NbOutputAudio");
                }
            }
        }

        public int OnAirDuration
        {
            get { return m_OnAirDuration; }
            set
            {
                if (m_OnAirDuration != value)
                {
                    m_OnAirDuration = value;
                    OnPropertyChanged("OnAirDuration");
                }
            }
        }

        public string Owner
        {
            get { return m_Owner; }
            set
            {
                if (m_Owner != value)
                {
                    m_Owner = value;
                    OnPropertyChanged("Owner");
                }
            }
        }

        /// <summary>
        /// The setter accepts null, so From and To still check Playlist before using it even though
        /// the constructor always fills it.
        /// </summary>
        public ICtrlIpdBasedPlaylist Playlist
        {
            get { return m_Playlist; }
            set
            {
                if (m_Playlist != value)
                {
                    m_Playlist = value;
                    OnPropertyChanged("Playlist");
                }
            }
        }

        public System.Byte RegenMode
        {
            get { return m_RegenMode; }
            set
            {
                if (m_RegenMode != value)
                {
                    m_RegenMode = value;
                    OnPropertyChanged("RegenMode");
                }
            }
        }

        public System.UInt32 RegenTC
        {
            get { return m_RegenTC; }
            set
            {
                if (m_RegenTC != value)
                {
                    m_RegenTC = value;
                    OnPropertyChanged("RegenTC");
                }
            }
        }

        public CIPRemoteConstants.Role Role
        {
            get { return m_Role; }
            set
            {
                if (m_Role != value)
                {
                    m_Role = value;
                    OnPropertyChanged("Role");
                }
            }
        }

        public string SortLsmPlaylistNum
        {
            get { return m_SortLsmPlaylistNum; }
            set
            {
                if (m_SortLsmPlaylistNum != value)
                {
                    m_SortLsmPlaylistNum = value;
                    OnPropertyChanged("SortLsmPlaylistNum");
                }
            }
        }

        public CIPRemoteConstants.SQLStatus SQLStatus
        {
            get { return m_SQLStatus; }
            set
            {
                if (m_SQLStatus != value)
                {
                    m_SQLStatus = value;
                    OnPropertyChanged("SQLStatus");
                }
            }
        }

        public string UmID
        {
            get { return m_UmID; }
            set
            {
                if (m_UmID != value)
                {
                    m_UmID = value;
                    OnPropertyChanged("UmID");
                }
            }
        }

        public string VarID
        {
            get { return m_VarID; }
            set
            {
                if (m_VarID != value)
                {
                    m_VarID = value;
                    OnPropertyChanged("VarID");
                }
            }
        }

        /// <summary>
        /// Unlike the scalar properties, replacing this collection raises no OnPropertyChanged;
        /// listeners only see changes made inside the collection. None of From, To or SetInternal
        /// reads or writes it.
        /// </summary>
        public ObservableCollection<int> PublishedGroupIds
        {
           get { return m_PublishedGroupIds; }
           set { m_PublishedGroupIds = value; }
        }

        /// <summary>
        /// Same as PublishedGroupIds: replacing the collection is silent, and the conversion
        /// methods leave it untouched.
        /// </summary>
        public ObservableCollection<ICtrlBin> SelectedBins
        {
           get { return m_SelectedBins; }
           set { m_SelectedBins = value; }
        }

        /// <summary>
        /// The logic object that To writes into and returns; only From, SetInternal and the lazy
        /// creation in To assign it.
        /// </summary>
        public ILogicIpdBasedPlaylistItem SourcePlaylistItem { get; private set; }

        private ObservableCollection<int> m_PublishedGroupIds = new ObservableCollection<int>();
        private ObservableCollection<ICtrlBin> m_SelectedBins = new ObservableCollection<ICtrlBin>();

        private string m_AuxTrackID;
        private System.Int16 m_ClipCount;
        private System.DateTime m_CreationDate;
        private System.DateTime m_LastUseDate;
        private string m_Description;
        private string m_DisplayLsmPlaylistNum;
        private int m_Duration;
        private System.Byte m_ElemPlsIDType;
        private System.Guid m_Guid;
        private System.Guid m_PlaylistGuid;
        private bool m_HasSplitAudio;
        private bool m_IsTimeLine;
        private System.Int16 m_LsmPlaylistNum;
        private System.UInt32 m_LsmSerialNum;
        private CIPRemoteConstants.Mode m_Mode;
        private System.Int16 m_NbOutputAudio;

        private int m_OnAirDuration;
        private string m_Owner;
        private ICtrlIpdBasedPlaylist m_Playlist;
        private System.Byte m_RegenMode;
        private System.UInt32 m_RegenTC;
        private CIPRemoteConstants.Role m_Role;
        private string m_SortLsmPlaylistNum;
        CIPRemoteConstants.SQLStatus m_SQLStatus;
        private string m_UmID;
        private string m_VarID;
        private int m_ID;
        private string m_Name;

        /// <summary>
        /// Gives each new item an empty playlist at once, so From can call From on it without
        /// creating one first.
        /// </summary>
        public IpdBasedPlaylistItem()
        {
            Playlist = CtrlFactory.Instance.CreateCtrlIpdBasedPlaylist("ipdbasedPLaylistitem");
        }

        #region ICtrlIpdBasedPlaylistItemInternal Members

        /// <summary>
        /// Copies every scalar property from another controller item through the private interface,
        /// in the order listed.
        /// </summary>
        public override void SetInternal(ICtrlIpdBasedPlaylistItemInternal _obj)
        {
            try
            {
                // If _obj does not implement the private interface, item is null; the first read
                // then throws, and the catch logs it without changing anything.
                ICtrlIpdBasedPlaylistItemPrivate item = _obj as ICtrlIpdBasedPlaylistItemPrivate;
                ID = item.ID;
                // The reference is shared, not cloned, so a later To on either item writes into
                // the same logic object.
                SourcePlaylistItem = item.SourcePlaylistItem;
                Name = item.Name;
                AuxTrackID = item.AuxTrackID;
                ClipCount = item.ClipCount;
                CreationDate = item.CreationDate;
                LastUseDate = item.LastUseDate;
                Description = item.Description;
                DisplayLsmPlaylistNum = item.DisplayLsmPlaylistNum;
                Duration = item.Duration;
                ElemPlsIDType = item.ElemPlsIDType;
                Guid = item.Guid;
                HasSplitAudio = item.HasSplitAudio;
                IsTimeLine = item.IsTimeLine;
                LsmPlaylistNum = item.LsmPlaylistNum;
                LsmSerialNum = item.LsmSerialNum;
                Mode = item.Mode;
                NbOutputAudio = item.NbOutputAudio;
                OnAirDuration = item.OnAirDuration;
                Owner = item.Owner;
                // Keeps Playlist non-null: a source item without a playlist gets a fresh empty one
                // here instead of copying the null.
                if (item.Playlist!=null)
                {
                    Playlist = item.Playlist;
                }
                else
                {
                    Playlist = CtrlFactory.Instance.CreateCtrlIpdBasedPlaylist("ipdbasedPLaylistitem");
                }
                PlaylistGuid = item.PlaylistGuid;
                RegenMode = item.RegenMode;
                RegenTC = item.RegenTC;
                Role = item.Role;
                SortLsmPlaylistNum = item.SortLsmPlaylistNum;
                SQLStatus = item.SQLStatus;
                UmID = item.UmID;
                VarID = item.VarID;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LogType, ex);
            }
        }

        /// <summary>
        /// A null source changes nothing. A source that throws partway through leaves the earlier
        /// properties updated and the later ones with their old values, since the catch only logs.
        /// </summary>
        public override void From(ILogicIpdBasedPlaylistItem _sourcePlaylistItem)
        {
            try
            {
                if (_sourcePlaylistItem != null)
                {
                    // Stores a clone, so later calls to To change the copy and never the object
                    // passed in here.
                    SourcePlaylistItem = (ILogicIpdBasedPlaylistItem)_sourcePlaylistItem.Clone();
                    ID = _sourcePlaylistItem.ID.Value; 
                    Name = _sourcePlaylistItem.Name;
                    AuxTrackID = _sourcePlaylistItem.AuxTrackID;
                    ClipCount = _sourcePlaylistItem.ClipCount;
                    CreationDate = _sourcePlaylistItem.CreationDate;
                    LastUseDate = _sourcePlaylistItem.LastUseDate;
                    Description = _sourcePlaylistItem.Description;
                    DisplayLsmPlaylistNum = _sourcePlaylistItem.DisplayLsmPlaylistNum;
                    Duration = _sourcePlaylistItem.Duration;
                    ElemPlsIDType = _sourcePlaylistItem.ElemPlsIDType;
                    Guid = _sourcePlaylistItem.Guid;
                    HasSplitAudio = _sourcePlaylistItem.HasSplitAudio;
                    IsTimeLine = _sourcePlaylistItem.IsTimeLine;
                    LsmPlaylistNum = _sourcePlaylistItem.LsmPlaylistNum;
                    LsmSerialNum = _sourcePlaylistItem.LsmSerialNum;
                    Mode = _sourcePlaylistItem.Mode;
                    NbOutputAudio = _sourcePlaylistItem.NbOutputAudio;
                    Owner = _sourcePlaylistItem.Owner;
                    // The nested playlist is filled in place through its own From rather than
                    // replaced, so existing listeners on Playlist stay attached to the same
                    // object.
                    if (Playlist != null)
                    {
                        (Playlist as ICtrlIpdBasedPlaylistInternal).From(_sourcePlaylistItem.Playlist);
                    }
                    else
                    {
                        Playlist = CtrlFactory.Instance.CreateCtrlIpdBasedPlaylist("From");
                        (Playlist as ICtrlIpdBasedPlaylistInternal).From(_sourcePlaylistItem.Playlist);
                    }
                    PlaylistGuid = _sourcePlaylistItem.Guid;
                    RegenMode = _sourcePlaylistItem.RegenMode;
                    RegenTC = _sourcePlaylistItem.RegenTC;
                    Role = _sourcePlaylistItem.Role;
                    SortLsmPlaylistNum = _sourcePlaylistItem.SortLsmPlaylistNum;
                    SQLStatus = _sourcePlaylistItem.SQLStatus;
                    UmID = _sourcePlaylistItem.UmID;
                    VarID = _sourcePlaylistItem.VarID;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LogType, ex);
            }
        }

        /// <summary>
        /// Pushes the current property values into SourcePlaylistItem and returns that same object,
        /// so repeated calls keep updating one instance.
        /// </summary>
        public override ILogicIpdBasedPlaylistItem To()
        {
            try
            {
                // Before any From or SetInternal there is no target, so a new logic item is made
                // on the first call and kept for later calls.
                if (SourcePlaylistItem == null)
                {
                    SourcePlaylistItem = LogicFactory.Instance.CreateILogicIpdBasedPlaylistItem("ctrlPlaylistItem.To");
                }

                SourcePlaylistItem.ID.Value = ID;
                SourcePlaylistItem.Name.Value = Name;
                SourcePlaylistItem.AuxTrackID.Value = AuxTrackID;
                SourcePlaylistItem.ClipCount.Value  = ClipCount;
                SourcePlaylistItem.CreationDate.Value = CreationDate;
                SourcePlaylistItem.LastUseDate.Value  = LastUseDate;
                SourcePlaylistItem.Description.Value = Description;
                SourcePlaylistItem.DisplayLsmPlaylistNum.Value  = DisplayLsmPlaylistNum;
                SourcePlaylistItem.Duration.Value  = Duration;
                SourcePlaylistItem.ElemPlsIDType.Value  = ElemPlsIDType;
                SourcePlaylistItem.Guid.Value = Guid;
                SourcePlaylistItem.HasSplitAudio.Value  = HasSplitAudio;
                SourcePlaylistItem.IsTimeLine.Value  = IsTimeLine;
                SourcePlaylistItem.LsmPlaylistNum.Value  = LsmPlaylistNum;
                // Zero is treated as not set and leaves the target's value alone: if From loaded
                // 42 and the property is later set to 0, To still leaves 42 in place.
                if (LsmSerialNum > 0)
                {
                    SourcePlaylistItem.LsmSerialNum.Value  = LsmSerialNum;
                }
                SourcePlaylistItem.Mode.Value = Mode;
                SourcePlaylistItem.NbOutputAudio.Value = NbOutputAudio;
                SourcePlaylistItem.Owner.Value = Owner;
                // The nested playlist is converted by its own To and assigned here, replacing
                // whatever playlist the logic item held.
                if (Playlist != null)
                {
                    SourcePlaylistItem.Playlist = (Playlist as ICtrlIpdBasedPlaylistInternal).To();
                }
                SourcePlaylistItem.RegenMode.Value  = RegenMode;
                SourcePlaylistItem.RegenTC.Value = RegenTC;
                SourcePlaylistItem.Role.Value  = Role;
                SourcePlaylistItem.SortLsmPlaylistNum.Value = SortLsmPlaylistNum;
                SourcePlaylistItem.SQLStatus.Value  = SQLStatus;
                SourcePlaylistItem.UmID.Value = UmID;
                SourcePlaylistItem.VarID.Value  = VarID;

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(LogType, ex);
            }
            // Returned even after a caught exception, so the caller may receive a partly updated
            // object, or null if creating it failed.
            return SourcePlaylistItem;
        }
        #endregion

        #region ICtrlIpdBasedPlaylistItem Members
        #region IEquatable<ILogicIpdBasedPlaylistItem> Members

        /// <summary>
        /// Compares only the stored logic object, so edits not yet pushed by To do not change the
        /// result, and an item that has never been loaded equals nothing.
        /// </summary>
        public bool Equals(ILogicIpdBasedPlaylistItem other)
        {
            return SourcePlaylistItem != null && SourcePlaylistItem.Equals(other);
        }

        #endregion

        /// <summary>
        /// Reads the Guid of SourcePlaylistItem, not this item's Guid property, and returns false
        /// while there is no stored logic object.
        /// </summary>
        public bool Equals(System.Guid _guid)
        {
            return SourcePlaylistItem != null && SourcePlaylistItem.Guid == _guid;
        }

        #endregion
    }
}
