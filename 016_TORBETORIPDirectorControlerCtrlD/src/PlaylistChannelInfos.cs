/*
 * Holds one playlist channel's state as change-notifying properties filled from a logic-layer
 * ILogicPlaylistChannelinfos. From keeps a reference to the logic object in
 * SourcePlaylistChannelInfo and copies each of its values across. SetInternal copies the same
 * reference and values from another ctrl instance. Every setter raises PropertyChanged only when
 * the value actually changes, so reloading identical data notifies no one. Equality against a
 * logic object is delegated to the held source, and the object's text form is its ChannelName.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic.LogicData;

    internal class PlaylistChannelInfos : DataBase<ICtrlPlaylistChannelInfosInternal, ILogicPlaylistChannelinfos>, ICtrlPlaylistChannelInfosInternal
    {
        /// <summary>
        /// Tag passed to the log with each exception caught in this class.
        /// </summary>
        private const string sClassName = "PlaylistChannelInfos";
        #region Properties

        /// <summary>
        /// Backing fields, one per property below. The uint fields hold 0 to 4294967295, the byte
        /// fields 0 to 255, and the int fields may be negative.
        /// </summary>
        private uint m_LsmSerialNumber;
        private string m_DefaultName;
        private uint m_PlayerLiveTrainLsmSN;
        private string m_PlayerLiveTrainCamera;
        private int m_MSListID;
        private byte m_MSListPos;
        private byte m_MSListType;
        private byte m_MSUnsync;
        private string m_ChannelName;
        private int m_ChannelNum;
        private int m_RecorderNum;
        private int m_ChannelType;
        private int m_LockRoutageMachineNum;
        /// <summary>
        /// Enum field; the != in its setter compares the underlying enum values.
        /// </summary>
        private CIPRemoteConstants.PgmPrvType m_PgmPrvType;
        private bool m_PrvWithPgmCLCued;
        private bool m_CanIControl;
        private uint m_RoutageMachineNum;
        private bool m_IsOnAir;
        private bool m_IsLocked;
        private bool m_HasChannelControl;
        private string m_LsmName;

        /// <summary>
        /// Set only by From and SetInternal through the private setter. It stays null until one of
        /// them runs, and while it is null Equals returns false.
        /// </summary>
        public ILogicPlaylistChannelinfos SourcePlaylistChannelInfo { get; private set; }
        public uint LsmSerialNumber
        {
            get { return m_LsmSerialNumber; }
            // Every setter below follows this pattern: compare, store, then raise PropertyChanged
            // with the property name as a literal. Renaming a property means changing that string
            // too, or listeners receive a name that no longer exists.
            set
            {
                if (m_LsmSerialNumber != value)
                {
                    m_LsmSerialNumber = value;
                    OnPropertyChanged("LsmSerialNumber");
                }
            }
        }

        public string DefaultName
        {
            get { return m_DefaultName; }
            set
            {
                // String != compares content, so a new instance with the same text raises nothing,
                // while a change from null to empty does raise.
                if (m_DefaultName != value)
                {
                    m_DefaultName = value;
                    OnPropertyChanged("DefaultName");
                }
            }
        }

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

        public int MSListID
        {
            get { return m_MSListID; }
            set
            {
                if (m_MSListID != value)
                {
                    m_MSListID = value;
                    OnPropertyChanged("MSListID");
                }
            }
        }

        public byte MSListPos
        {
            get { return m_MSListPos; }
            set
            {
                // Byte comparison, so positions above 255 cannot be stored here.
                if (m_MSListPos != value)
                {
                    m_MSListPos = value;
                    OnPropertyChanged("MSListPos");
                }
            }
        }

        public byte MSListType
        {
            get { return m_MSListType; }
            set
            {
                if (m_MSListType != value)
                {
                    m_MSListType = value;
                    OnPropertyChanged("MSListType");
                }
            }
        }

        public byte MSUnsync
        {
            get { return m_MSUnsync; }
            set
            {
                if (m_MSUnsync != value)
                {
                    m_MSUnsync = value;
                    OnPropertyChanged("MSUnsync");
                }
            }
        }

        public string ChannelName
        {
            get { return m_ChannelName; }
            set
            {
                if (m_ChannelName != value)
                {
                    m_ChannelName = value;
                    OnPropertyChanged("ChannelName");
                }
            }
        }

        public int ChannelNum
        {
            get { return m_ChannelNum; }
            set
            {
                if (m_ChannelNum != value)
                {
                    m_ChannelNum = value;
                    OnPropertyChanged("ChannelNum");
                }
            }
        }

        public int RecorderNum
        {
            get { return m_RecorderNum; }
            set
            {
                if (m_RecorderNum != value)
                {
                    m_RecorderNum = value;
                    OnPropertyChanged("RecorderNum");
                }
            }
        }

        public int ChannelType
        {
            get { return m_ChannelType; }
            set
            {
                if (m_ChannelType != value)
                {
                    m_ChannelType = value;
                    OnPropertyChanged("ChannelType");
                }
            }
        }

        /// <summary>
        /// Signed, unlike RoutageMachineNum, which is uint, so moving a value between the two needs
        /// an explicit cast.
        /// </summary>
        public int LockRoutageMachineNum
        {
            get { return m_LockRoutageMachineNum; }
            set
            {
                if (m_LockRoutageMachineNum != value)
                {
                    m_LockRoutageMachineNum = value;
                    OnPropertyChanged("LockRoutageMachineNum");
                }
            }
        }

        public CIPRemoteConstants.PgmPrvType PgmPrvType
        {
            get { return m_PgmPrvType; }
            set
            {
                if (m_PgmPrvType != value)
                {
                    m_PgmPrvType = value;
                    OnPropertyChanged("PgmPrvType");
                }
            }
        }

        public bool PrvWithPgmCLCued
        {
            get { return m_PrvWithPgmCLCued; }
            set
            {
                if (m_PrvWithPgmCLCued != value)
                {
                    m_PrvWithPgmCLCued = value;
                    OnPropertyChanged("PrvWithPgmCLCued");
                }
            }
        }

        public bool CanIControl
        {
            get { return m_CanIControl; }
            set
            {
                if (m_CanIControl != value)
                {
                    m_CanIControl = value;
                    OnPropertyChanged("CanIControl");
                }
            }
        }

        /// <summary>
        /// Unsigned, so a negative machine number from LockRoutageMachineNum cannot be stored here.
        /// </summary>
        public uint RoutageMachineNum
        {
            get { return m_RoutageMachineNum; }
            set
            {
                if (m_RoutageMachineNum != value)
                {
                    m_RoutageMachineNum = value;
                    OnPropertyChanged("RoutageMachineNum");
                }
            }
        }

        public bool IsOnAir
        {
            get { return m_IsOnAir; }
            set
            {
                if (m_IsOnAir != value)
                {
                    m_IsOnAir = value;
                    OnPropertyChanged("IsOnAir");
                }
            }
        }

        public bool IsLocked
        {
            get { return m_IsLocked; }
            set
            {
                if (m_IsLocked != value)
                {
                    m_IsLocked = value;
                    OnPropertyChanged("IsLocked");
                }
            }
        }

        public bool HasChannelControl
        {
            get { return m_HasChannelControl; }
            set
            {
                if (m_HasChannelControl != value)
                {
                    m_HasChannelControl = value;
                    OnPropertyChanged("HasChannelControl");
                }
            }
        }

        public string LsmName
        {
            get { return m_LsmName; }
            set
            {
                if (m_LsmName != value)
                {
                    m_LsmName = value;
                    OnPropertyChanged("LsmName");
                }
            }
        }
               
        #endregion

        /// <summary>
        /// Copies another ctrl instance's source reference and values. Each assignment goes through
        /// its setter, so only the properties that differ raise PropertyChanged.
        /// </summary>
        public override void SetInternal(ICtrlPlaylistChannelInfosInternal _obj)
        {
            try
            {
                // When _obj lacks the private interface, the as-cast yields null. The next line
                // then throws, and the catch logs it with nothing changed.
                ICtrlPlaylistChannelInfosPrivate channelinfos = _obj as ICtrlPlaylistChannelInfosPrivate;

                // The reference is shared with the other instance, not cloned.
                SourcePlaylistChannelInfo = channelinfos.SourcePlaylistChannelInfo;
                LsmSerialNumber = channelinfos.LsmSerialNumber;
                DefaultName = channelinfos.DefaultName;
                PlayerLiveTrainLsmSN = channelinfos.PlayerLiveTrainLsmSN;
                PlayerLiveTrainCamera = channelinfos.PlayerLiveTrainCamera;
                MSListID = channelinfos.MSListID;
                MSListPos = channelinfos.MSListPos;
                MSListType = channelinfos.MSListType;
                MSUnsync = channelinfos.MSUnsync;
                ChannelName = channelinfos.ChannelName;
                ChannelNum = channelinfos.ChannelNum;
                RecorderNum = channelinfos.RecorderNum;
                ChannelType = channelinfos.ChannelType;
                LockRoutageMachineNum = channelinfos.LockRoutageMachineNum;
                PgmPrvType = channelinfos.PgmPrvType;
                PrvWithPgmCLCued = channelinfos.PrvWithPgmCLCued;
                CanIControl = channelinfos.CanIControl;
                RoutageMachineNum = channelinfos.RoutageMachineNum;
                IsOnAir = channelinfos.IsOnAir;
                IsLocked = channelinfos.IsLocked;
                HasChannelControl = channelinfos.HasChannelControl;
                // Events fire one at a time in the order listed above. A listener reacting to an
                // early property still sees old values in the properties that follow it.
                LsmName = channelinfos.LsmName;
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(sClassName, ex);
            }
        }

        /// <summary>
        /// Copies a logic channel info into this wrapper. A null argument is ignored without
        /// logging, and the current values stay as they are.
        /// </summary>
        public override void From(ILogicPlaylistChannelinfos _sourcePlaylistChannelInfo)
        {
            try
            {
                if (_sourcePlaylistChannelInfo != null)
                {
                    // The caller's object itself is stored, not a clone, so this wrapper and the
                    // caller refer to the same logic data. It is stored before the copying, so it
                    // stays set even if a later read throws.
                    SourcePlaylistChannelInfo = _sourcePlaylistChannelInfo;

                    LsmSerialNumber = SourcePlaylistChannelInfo.LsmSerialNumber;
                    DefaultName = SourcePlaylistChannelInfo.DefaultName;
                    PlayerLiveTrainLsmSN = SourcePlaylistChannelInfo.PlayerLiveTrainLsmSN;
                    PlayerLiveTrainCamera = SourcePlaylistChannelInfo.PlayerLiveTrainCamera;
                    MSListID = SourcePlaylistChannelInfo.MSListID;
                    MSListPos = SourcePlaylistChannelInfo.MSListPos;
                    MSListType = SourcePlaylistChannelInfo.MSListType;
                    MSUnsync = SourcePlaylistChannelInfo.MSUnsync;
                    ChannelName = SourcePlaylistChannelInfo.ChannelName;
                    ChannelNum = SourcePlaylistChannelInfo.ChannelNum;
                    RecorderNum = SourcePlaylistChannelInfo.RecorderNum;
                    ChannelType = SourcePlaylistChannelInfo.ChannelType;
                    LockRoutageMachineNum = SourcePlaylistChannelInfo.LockRoutageMachineNum;
                    PgmPrvType = SourcePlaylistChannelInfo.PgmPrvType;
                    PrvWithPgmCLCued = SourcePlaylistChannelInfo.PrvWithPgmCLCued;
                    CanIControl = SourcePlaylistChannelInfo.CanIControl;
                    RoutageMachineNum = SourcePlaylistChannelInfo.RoutageMachineNum;
                    IsOnAir = SourcePlaylistChannelInfo.IsOnAir;
                    IsLocked = SourcePlaylistChannelInfo.IsLocked;
                    HasChannelControl = SourcePlaylistChannelInfo.HasChannelControl;
                    LsmName = SourcePlaylistChannelInfo.LsmName;

                }
            }
            catch (Exception ex)
            {
                // An exception part-way through leaves the properties assigned before it updated
                // and the rest unchanged.
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(sClassName, ex);
            }

        }

        public override ILogicPlaylistChannelinfos To()
        {
            return null;
        }

        #region IEquatable<ILogicPlaylistChannelinfos> Members

        /// <summary>
        /// Delegates to the held logic object's own Equals. The result is false while no source is
        /// held.
        /// </summary>
        public bool Equals(ILogicPlaylistChannelinfos other)
        {
            return (SourcePlaylistChannelInfo != null) ? SourcePlaylistChannelInfo.Equals(other) : false;
        }

        #endregion

        /// <summary>
        /// Provides the text shown for this object. It returns null until ChannelName has been set,
        /// since m_ChannelName starts as null.
        /// </summary>
        public override string ToString()
        {
            return this.ChannelName;
        }
    }    
}
