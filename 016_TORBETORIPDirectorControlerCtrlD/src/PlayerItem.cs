/*
 * Holds a control-layer copy of a player's state in nineteen values, such as identifiers, online
 * status, mode and role. It moves that state between control objects and a logic-layer player
 * item. Each setter raises OnPropertyChanged only when the value really changes, so bulk copies
 * notify only the fields that differ. From loads values from a logic item and keeps a clone of it
 * in SourceObj. To writes the values back into SourceObj, creating it through LogicFactory when
 * needed, and returns that stored object. The item also serves as a PLAYER tree node, and Clone
 * copies backing fields so that it raises no notifications.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class PlayerItem : DataBase<ICtrlPlayerItemInternal, ILogicPlayerItem>, ICtrlPlayerItemInternal
    {
        #region Public properties

        private bool m_AsWillRunLog;
        public bool AsWillRunLog
        {
            get { return m_AsWillRunLog; }
            set
            {
                // Same pattern in every setter here: compare, store, then notify with the property
                // name as a string. That string must match the property name for bound views to
                // refresh.
                if (m_AsWillRunLog != value)
                {
                    m_AsWillRunLog = value;
                    OnPropertyChanged("AsWillRunLog");
                }
            }
        }

        private bool m_CanControl;
        public bool CanControl
        {
            get { return m_CanControl; }
            set
            {
                if (m_CanControl != value)
                {
                    m_CanControl = value;
                    OnPropertyChanged("CanControl");
                }
            }
        }

        private string m_DefaultName;
        public string DefaultName
        {
            get { return m_DefaultName; }
            set
            {
                // String comparison is by content, so a new but equal string raises no
                // notification, while a change from null to empty does.
                if (m_DefaultName != value)
                {
                    m_DefaultName = value;
                    OnPropertyChanged("DefaultName");
                }
            }
        }

        private Guid m_Guid;
        public Guid Guid
        {
            get { return m_Guid; }
            set
            {
                // Guid compares by value, so assigning an equal Guid created elsewhere raises no
                // notification.
                if (m_Guid != value)
                {
                    m_Guid = value;
                    OnPropertyChanged("Guid");
                }
            }
        }

        private bool m_HasAlreadyBeenOnline;
        public bool HasAlreadyBeenOnline
        {
            get { return m_HasAlreadyBeenOnline; }
            set
            {
                if (m_HasAlreadyBeenOnline != value)
                {
                    m_HasAlreadyBeenOnline = value;
                    OnPropertyChanged("HasAlreadyBeenOnline");
                }
            }
        }

        private byte m_IndexChannel;
        public byte IndexChannel
        {
            get { return m_IndexChannel; }
            set
            {
                if (m_IndexChannel != value)
                {
                    m_IndexChannel = value;
                    OnPropertyChanged("IndexChannel");
                }
            }
        }

        private int m_LockUserID;
        public int LockUserID
        {
            get { return m_LockUserID; }
            set
            {
                if (m_LockUserID != value)
                {
                    m_LockUserID = value;
                    OnPropertyChanged("LockUserID");
                }
            }
        }

        private uint m_LsmSerialNum;
        public uint LsmSerialNum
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

        private CIPRemoteConstants.Mode m_Mode;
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

        private string m_Name;
        public string Name
        {
            get { return m_Name; }
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        private bool m_IsMix;
        public bool IsMix
        {
            get { return m_IsMix; }
            set
            {
                if (m_IsMix != value)
                {
                    m_IsMix = value;
                    OnPropertyChanged("IsMix");
                }
            }
        }

        private byte m_Num;
        public byte Num
        {
            get { return m_Num; }
            set
            {
                if (m_Num != value)
                {
                    m_Num = value;
                    OnPropertyChanged("Num");
                }
            }
        }

        private CIPRemoteConstants.OnlineStatus m_Online;
        public CIPRemoteConstants.OnlineStatus Online
        {
            get { return m_Online; }
            set
            {
                if (m_Online != value)
                {
                    m_Online = value;
                    OnPropertyChanged("Online");
                }
            }
        }

        private byte m_PgmPrvMode;
        public byte PgmPrvMode
        {
            get { return m_PgmPrvMode; }
            set
            {
                if (m_PgmPrvMode != value)
                {
                    m_PgmPrvMode = value;
                    OnPropertyChanged("PgmPrvMode");
                }
            }
        }

        private int m_PlayerID;
        public int PlayerID
        {
            get { return m_PlayerID; }
            set
            {
                if (m_PlayerID != value)
                {
                    m_PlayerID = value;
                    OnPropertyChanged("PlayerID");
                }
            }
        }

        private string m_PlayerLiveTrainCamera;
        public string PlayerLiveTrainCamera
        {
            get { return m_PlayerLiveTrainCamera; }
            set
            {
                if (m_PlayerLiveTrainCamera != value)
                {
                    m_PlayerLiveTrainCamera = value;
                    OnPropertyChanged("PlayerLiveTrainCamera");
                }
            }
        }

        private uint m_PlayerLiveTrainLsmSN;
        public uint PlayerLiveTrainLsmSN
        {
            get { return m_PlayerLiveTrainLsmSN; }
            set
            {
                if (m_PlayerLiveTrainLsmSN != value)
                {
                    m_PlayerLiveTrainLsmSN = value;
                    OnPropertyChanged("PlayerLiveTrainLsmSN");
                }
            }
        }

        private CIPRemoteConstants.Role m_Role;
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

        private byte m_RollGroupID;
        public byte RollGroupID
        {
            get { return m_RollGroupID; }
            set
            {
                if (m_RollGroupID != value)
                {
                    m_RollGroupID = value;
                    OnPropertyChanged("RollGroupID");
                }
            }
        }
        #endregion

        /// <summary>
        /// Property that stores the last information object this CtrlObject has been update from.
        /// </summary>
        public ILogicPlayerItem SourceObj { get; private set; }

        #region Constructor

        /// <summary>
        /// Ctor.
        /// </summary>
        public PlayerItem()
        {
            // Clone does not copy this collection; the copy gets its own empty one from this
            // constructor.
            Children = new ObservableCollection<ICtrlCETreeNode>();
        }
        #endregion

        #region ICtrlLsmItemInternal Members

        /// <summary>
        /// Set the value control object from values of the given control object.
        /// </summary>
        /// <param name="_obj">Control object whose properties are to be copied.</param>
        public override void SetInternal(ICtrlPlayerItemInternal _obj)
        {
            // Copies all nineteen values from another control object, one setter at a time, so
            // each differing field raises its own notification. SourceObj, Children and Expanded
            // keep their values. Nothing catches exceptions here: a null _obj throws to the caller
            // before anything changes.
            AsWillRunLog = _obj.AsWillRunLog;
            CanControl = _obj.CanControl;
            DefaultName = _obj.DefaultName;
            Guid = _obj.Guid;
            HasAlreadyBeenOnline = _obj.HasAlreadyBeenOnline;
            IndexChannel = _obj.IndexChannel;
            LockUserID = _obj.LockUserID;
            LsmSerialNum = _obj.LsmSerialNum;
            Mode = _obj.Mode;
            Name = _obj.Name;
            Num = _obj.Num;
            Online = _obj.Online;
            PgmPrvMode = _obj.PgmPrvMode;
            IsMix = _obj.IsMix;
            PlayerID = _obj.PlayerID;
            PlayerLiveTrainCamera = _obj.PlayerLiveTrainCamera;
            PlayerLiveTrainLsmSN = _obj.PlayerLiveTrainLsmSN;
            Role = _obj.Role;
            RollGroupID = _obj.RollGroupID;
        }

        public void Set(ICtrlPlayerItem _NewPlayerItem)
        {
            // Makes the same nineteen assignments as SetInternal but accepts any public
            // ICtrlPlayerItem as the source. It also leaves SourceObj and the tree state unchanged
            // and lets exceptions reach the caller.
            AsWillRunLog = _NewPlayerItem.AsWillRunLog;
            CanControl = _NewPlayerItem.CanControl;
            DefaultName = _NewPlayerItem.DefaultName;
            Guid = _NewPlayerItem.Guid;
            HasAlreadyBeenOnline = _NewPlayerItem.HasAlreadyBeenOnline;
            IndexChannel = _NewPlayerItem.IndexChannel;
            LockUserID = _NewPlayerItem.LockUserID;
            LsmSerialNum = _NewPlayerItem.LsmSerialNum;
            Mode = _NewPlayerItem.Mode;
            Name = _NewPlayerItem.Name;
            Num = _NewPlayerItem.Num;
            Online = _NewPlayerItem.Online;
            PgmPrvMode = _NewPlayerItem.PgmPrvMode;
            IsMix = _NewPlayerItem.IsMix;
            PlayerID = _NewPlayerItem.PlayerID;
            PlayerLiveTrainCamera = _NewPlayerItem.PlayerLiveTrainCamera;
            PlayerLiveTrainLsmSN = _NewPlayerItem.PlayerLiveTrainLsmSN;
            Role = _NewPlayerItem.Role;
            RollGroupID = _NewPlayerItem.RollGroupID;
        }

        /// <summary>
        /// Initialize this control object based on the given logic object
        /// </summary>
        /// <param name="_sourceObj">The logic object, containing whose information should be used to initialize this 
        /// control object.</param>
        public override void From(ILogicPlayerItem _sourceObj)
        {
            try
            {
                // The clone is stored before any value is read, so SourceObj stays fixed if the
                // caller later changes its object. The values below are read from _sourceObj
                // itself, each through its Value member.
                SourceObj = (ILogicPlayerItem)_sourceObj.Clone();

                // If a read throws, the exception is logged and the item keeps the values already
                // assigned above and the old values below. A null _sourceObj fails on the Clone
                // call instead, so nothing changes.
                AsWillRunLog = _sourceObj.AsWillRunLog.Value;
                CanControl = _sourceObj.CanControl.Value;
                DefaultName = _sourceObj.DefaultName.Value;
                Guid = _sourceObj.Guid.Value;
                HasAlreadyBeenOnline = _sourceObj.HasAlreadyBeenOnline.Value;
                IndexChannel = _sourceObj.IndexChannel.Value;
                LockUserID = _sourceObj.LockUserID.Value;
                LsmSerialNum = _sourceObj.LsmSerialNum.Value;
                Mode = _sourceObj.Mode.Value;
                Name = _sourceObj.Name.Value;
                Num = _sourceObj.Num.Value;
                Online = _sourceObj.Online.Value;
                PgmPrvMode = _sourceObj.PgmPrvMode.Value;
                IsMix = _sourceObj.IsMix.Value;
                PlayerID = _sourceObj.PlayerID.Value;
                PlayerLiveTrainCamera = _sourceObj.PlayerLiveTrainCamera.Value;
                PlayerLiveTrainLsmSN = _sourceObj.PlayerLiveTrainLsmSN.Value;
                Role = _sourceObj.Role.Value;
                RollGroupID = _sourceObj.RollGroupID.Value;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }


        public bool Equals(ILogicPlayerItem other)
        {
            // False when no logic item has been loaded or created yet. Otherwise the stored logic
            // item's own Equals decides, so the result reflects the last From or To rather than
            // the current property values.
            return SourceObj != null && SourceObj.Equals(other);
        }

        /// <summary>
        /// Updates the SourceObj from information stored in this object
        /// </summary>
        /// <returns>The logic object, containing all information of t his control object.</returns>
        public override ILogicPlayerItem To()
        {
            try
            {
                // Only a To with no prior From or To creates a logic item. Later calls reuse and
                // overwrite the same object that callers already received.
                if (SourceObj == null)
                {
                    SourceObj = LogicFactory.Instance.CreateILogicPlayerItem(m_LogType);
                }
                // Writes go through each Value member, mirroring the reads in From, so a From
                // followed by a To carries the same nineteen values back into the stored object.
                SourceObj.AsWillRunLog.Value = AsWillRunLog;
                SourceObj.CanControl.Value = CanControl;
                SourceObj.DefaultName.Value = DefaultName;
                SourceObj.Guid.Value = Guid;
                SourceObj.HasAlreadyBeenOnline.Value = HasAlreadyBeenOnline;
                SourceObj.IndexChannel.Value = IndexChannel;
                SourceObj.LockUserID.Value = LockUserID;
                SourceObj.LsmSerialNum.Value = LsmSerialNum;
                SourceObj.Mode.Value = Mode;
                SourceObj.Name.Value = Name;
                SourceObj.Num.Value = Num;
                SourceObj.Online.Value = Online;
                SourceObj.PgmPrvMode.Value = PgmPrvMode;
                SourceObj.IsMix.Value = IsMix;
                SourceObj.PlayerID.Value = PlayerID;
                SourceObj.PlayerLiveTrainCamera.Value = PlayerLiveTrainCamera;
                SourceObj.PlayerLiveTrainLsmSN.Value = PlayerLiveTrainLsmSN;
                SourceObj.Role.Value = Role;
                SourceObj.RollGroupID.Value = RollGroupID;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // Returned even after a logged failure. It may then be only partly updated, or null if
            // the factory call failed.
            return SourceObj;
        }
        #endregion

        #region ICtrlCETreeNode Members

        /// <summary>
        /// Tree-view state only: From, To, Set and SetInternal never touch Expanded or Children,
        /// and a clone starts collapsed with an empty child list.
        /// </summary>
        public bool Expanded { get; set; }
        public ObservableCollection<ICtrlCETreeNode> Children { get; set; }
        /// <summary>
        /// Constant, so every player item reports itself as a PLAYER node whatever its data.
        /// </summary>
        public NodeType NodeType { get { return NodeType.PLAYER; } }
        #endregion

        #region ICloneable Members

        public object Clone()
        {
            PlayerItem copiedPlayerItem = new PlayerItem();
            try
            {

                // Assigns backing fields instead of properties, so building the copy raises no
                // PropertyChanged events.
                copiedPlayerItem.m_AsWillRunLog = m_AsWillRunLog;
                copiedPlayerItem.m_CanControl = m_CanControl;
                copiedPlayerItem.m_DefaultName = m_DefaultName;
                copiedPlayerItem.m_Guid = m_Guid;
                copiedPlayerItem.m_HasAlreadyBeenOnline = m_HasAlreadyBeenOnline;
                copiedPlayerItem.m_IndexChannel = m_IndexChannel;
                copiedPlayerItem.m_LockUserID = m_LockUserID;
                copiedPlayerItem.m_LsmSerialNum = m_LsmSerialNum;
                copiedPlayerItem.m_Mode = m_Mode;
                copiedPlayerItem.m_Name = m_Name;
                copiedPlayerItem.m_IsMix = m_IsMix;
                copiedPlayerItem.m_Num = m_Num;
                copiedPlayerItem.m_Online = m_Online;
                copiedPlayerItem.m_PgmPrvMode = m_PgmPrvMode;
                copiedPlayerItem.m_PlayerID = m_PlayerID;
                copiedPlayerItem.m_PlayerLiveTrainCamera = m_PlayerLiveTrainCamera;
                copiedPlayerItem.m_PlayerLiveTrainLsmSN = m_PlayerLiveTrainLsmSN;
                copiedPlayerItem.m_Role = m_Role;
                copiedPlayerItem.m_RollGroupID = m_RollGroupID;

                // Runs last. When SourceObj is null this line throws and the exception is logged.
                // The copy is still returned with all nineteen values but without a SourceObj.
                // Otherwise the copy holds the result of cloning this item's logic object.
                copiedPlayerItem.SourceObj = (ILogicPlayerItem)this.SourceObj.Clone();
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            return copiedPlayerItem;
        }

        #endregion
    }
}
