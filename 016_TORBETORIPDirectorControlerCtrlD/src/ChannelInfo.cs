/*
 * A channel's state is held here as change-notifying properties and copied to and from an
 * ILogicChannelInfo. From pulls values in from a logic object, or calls Reset when given null. To
 * builds a new logic object from the backing fields. Each property setter raises
 * OnPropertyChanged, so a bound view sees every field that From changes. Two channels are equal
 * when their LSM serial number and channel number match, and the hash code is built from the same
 * two values.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Controler.CtrlLogicChannelManagerSL;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Inherits the From/To contract from DataBase&lt;ILogicChannelInfo&gt; and exposes the result
    /// through ICtrlChannelInfoInternal.
    /// </summary>
    internal class ChannelInfo : DataBase<ILogicChannelInfo>, ICtrlChannelInfoInternal
    {
        #region Variables

        /// <summary>
        /// Backing fields for the properties below. To reads these directly, so the copy it makes
        /// skips the property getters.
        /// </summary>
        private UInt32 m_LsmSerialNumber;
        private String m_ChannelName;
        private String m_DefaultName;
        private Byte m_ChannelNum;
        private Int32 m_MSListID;
        private Byte m_MSListPos;
        private Byte m_MSListType;
        private Int32 m_FillKeyID;
        private Byte m_FillKeyPos;
        private Byte m_FillKeyType;
        private Byte m_MSUnsync;
        private Int32 m_AssetItemID;
        private Byte m_NumUser;
        private Boolean m_CanIControl;
        private Char m_Camera;
        private String m_StorageName;
        private UInt32 m_RoutageMachineNum;
        private CIPRemoteConstants.ChannelType m_Type;
        private Int32 m_PgmPrvMode;
        private Boolean m_IsFillKey;
        private Boolean m_IsGanged;
        private Boolean m_IsDefault;
        private Boolean m_IsChannelOpenedAnywhere;
        private Boolean m_IsTimelineLocked;
        private CIPRemoteConstants.Mode m_Mode;
        private CtrlLockType m_Lock;
        private Int32 m_AssetID;

        #endregion Variables

        #region Constructor

        /// <summary>
        /// Starts from the Reset values: empty name and storage name, and zero channel number,
        /// serial number and user count.
        /// </summary>
        public ChannelInfo()
        {
            Reset();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Clears only the identity fields and the user count. Every other field keeps its current
        /// value, so a Reset after earlier use leaves IDs, flags and mode in place. Each assignment
        /// goes through its property, so a change still raises a notification.
        /// </summary>
        private void Reset()
        {
            ChannelName = String.Empty;
            ChannelNum = 0;
            LsmSerialNumber = 0;
            StorageName = String.Empty;
            NumUser = 0;
        }
        #endregion Methods

        #region ICtrlChannelInfoInternal implementation

        #region Properties

        /// <summary>
        /// Every setter in this block follows the same rule. It stores the value and raises
        /// OnPropertyChanged with the property name only when the value differs, so assigning the
        /// same value twice raises one notification.
        /// </summary>
        public UInt32 LsmSerialNumber { get { return m_LsmSerialNumber; } set { if (m_LsmSerialNumber != value) { m_LsmSerialNumber = value; OnPropertyChanged("LsmSerialNumber"); } } }
        public String ChannelName { get { return m_ChannelName; } set { if (m_ChannelName != value) { m_ChannelName = value; OnPropertyChanged("ChannelName"); } } }
        public String DefaultName { get { return m_DefaultName; } set { if (m_DefaultName != value) { m_DefaultName = value; OnPropertyChanged("DefaultName"); } } }
        public Byte ChannelNum { get { return m_ChannelNum; } set { if (m_ChannelNum != value) { m_ChannelNum = value; OnPropertyChanged("ChannelNum"); } } }
        /// <summary>
        /// Derives a zero-based index from the one-based channel number, so ChannelNum 1 gives 0
        /// and ChannelNum 4 gives 3. It has no setter, and no notification is raised for it when
        /// ChannelNum changes. In the default unchecked context, ChannelNum 0 wraps to 255.
        /// </summary>
        public Byte ChannelIndex { get { return (Byte)(ChannelNum - 1); } }
        public Int32 MSListID { get { return m_MSListID; } set { if (m_MSListID != value) { m_MSListID = value; OnPropertyChanged("MSListID"); } } }
        public Byte MSListPos { get { return m_MSListPos; } set { if (m_MSListPos != value) { m_MSListPos = value; OnPropertyChanged("MSListPos"); } } }
        public Byte MSListType { get { return m_MSListType; } set { if (m_MSListType != value) { m_MSListType = value; OnPropertyChanged("MSListType"); } } }
        public Byte MSUnsync { get { return m_MSUnsync; } set { if (m_MSUnsync != value) { m_MSUnsync = value; OnPropertyChanged("MSUnsync"); } } }
        public Int32 AssetID { get { return m_AssetID; } set { if (m_AssetID != value) { m_AssetID = value; OnPropertyChanged("AssetID"); } } }
        public Int32 AssetItemID { get { return m_AssetItemID; } set { if (m_AssetItemID != value) { m_AssetItemID = value; OnPropertyChanged("AssetItemID"); } } }
        public Byte NumUser { get { return m_NumUser; } set { if (m_NumUser != value) { m_NumUser = value; OnPropertyChanged("NumUser"); } } }
        /// <summary>
        /// The setter is protected, so only this class hierarchy changes it. In the code here, only
        /// From assigns it.
        /// </summary>
        public Boolean CanIControl { get { return m_CanIControl; } protected set { if (m_CanIControl != value) { m_CanIControl = value; OnPropertyChanged("CanIControl"); } } }
        public Char Camera { get { try { return m_Camera; } catch { return 'A'; } } protected set { if (m_Camera != value) { m_Camera = value; OnPropertyChanged("Camera"); } } }
        public String StorageName { get { return m_StorageName; } set { if (m_StorageName != value) { m_StorageName = value; OnPropertyChanged("StorageName"); } } }
        public UInt32 RoutageMachineNum { get { return m_RoutageMachineNum; } set { if (m_RoutageMachineNum != value) { m_RoutageMachineNum = value; OnPropertyChanged("RoutageMachineNum"); } } }
        public CIPRemoteConstants.ChannelType Type { get { return m_Type; } set { if (m_Type != value) { m_Type = value; OnPropertyChanged("Type"); } } }
        public Int32 PgmPrvMode { get { return m_PgmPrvMode; } set { if (m_PgmPrvMode != value) { m_PgmPrvMode = value; OnPropertyChanged("PgmPrvMode"); } } }
        public Int32 FillKeyID { get { return m_FillKeyID; } set { if (m_FillKeyID != value) { m_FillKeyID = value; OnPropertyChanged("FillKeyID"); } } }
        public Byte FillKeyPos { get { return m_FillKeyPos; } set { if (m_FillKeyPos != value) { m_FillKeyPos = value; OnPropertyChanged("FillKeyPos"); } } }
        public Byte FillKeyType { get { return m_FillKeyType; } set { if (m_FillKeyType != value) { m_FillKeyType = value; OnPropertyChanged("FillKeyType"); } } }
        /// <summary>
        /// Unlike the other setters, this one has no equality check, so every assignment raises a
        /// "Lock" notification, even when the value is unchanged.
        /// </summary>
        public CtrlLockType Lock { get { return m_Lock; } set { m_Lock = value; OnPropertyChanged("Lock"); } }
        public Boolean IsGanged { get { return m_IsGanged; } set { if (m_IsGanged != value) { m_IsGanged = value; OnPropertyChanged("IsGanged"); } } }
        public Boolean IsFillKey { get { return m_IsFillKey; } set { if (m_IsFillKey != value) { m_IsFillKey = value; OnPropertyChanged("IsFillKey"); } } }
        public Boolean IsDefault { get { return m_IsDefault; } set { if (m_IsDefault != value) { m_IsDefault = value; OnPropertyChanged("IsDefault"); } } }
        public Boolean IsChannelOpenedAnywhere { get { return m_IsChannelOpenedAnywhere; } set { if (m_IsChannelOpenedAnywhere != value) { m_IsChannelOpenedAnywhere = value; OnPropertyChanged("IsChannelOpenedAnywhere"); } } }
        public Boolean IsTimelineLocked { get { return m_IsTimelineLocked; } set { if (m_IsTimelineLocked != value) { m_IsTimelineLocked = value; OnPropertyChanged("IsTimelineLocked"); } } }
        public CIPRemoteConstants.Mode Mode { get { return m_Mode; } set { if (m_Mode != value) { m_Mode = value; OnPropertyChanged("Mode"); } } }
        
        #endregion Properties

        #region ICtrlDataBaseInternal

        #region Methods

        /// <summary>
        /// Copies every listed field from the logic object through the properties, so each changed
        /// value raises its own notification. Lock, PgmPrvMode and the IsFillKey, IsGanged,
        /// IsDefault, IsChannelOpenedAnywhere and IsTimelineLocked flags are not read here and keep
        /// their current values.
        /// </summary>
        public override void From(ILogicChannelInfo _obj)
        {
            try
            {
                if (_obj != null)
                {
                    // Calling Clone on a null ChannelName or StorageName throws. The catch below
                    // logs it, and any fields already assigned above keep their new values.
                    ChannelName = (String)_obj.ChannelName.Clone();
                    ChannelNum = _obj.ChannelNum;
                    LsmSerialNumber = _obj.LsmSerialNumber;
                    StorageName = (String)_obj.StorageName.Clone();
                    NumUser = _obj.NumUser;
                    DefaultName = _obj.DefaultName;
                    MSListID = _obj.MSListID;
                    MSListPos = _obj.MSListPos;
                    MSListType = _obj.MSListType;
                    MSUnsync = _obj.MSUnsync;
                    AssetItemID = _obj.AssetItemID;
                    NumUser = _obj.NumUser;
                    CanIControl = _obj.CanIControl;
                    // Camera and CanIControl come in here through their protected setters, but To
                    // does not send them back out.
                    Camera = _obj.Camera;
                    StorageName = (String)_obj.StorageName.Clone();
                    RoutageMachineNum = _obj.RoutageMachineNum;
                    Type = _obj.Type;
                    Mode = _obj.Mode;
                    AssetID = _obj.AssetID;
                    FillKeyID = _obj.FillKeyID;
                    FillKeyPos = _obj.FillKeyPos;
                    FillKeyType = _obj.FillKeyType;
                }
                else
                {
                    // A null source is treated as "no channel": the identity fields are cleared
                    // rather than left stale.
                    Reset();
                }
            }
            catch (Exception exc)
            {
                // Exceptions are logged and swallowed, so a caller cannot tell a failed copy from
                // a successful one.
                InfraStaticPublic.Instance.Log.AddException(c, exc);
            }
        }

        /// <summary>
        /// Always builds a fresh logic object rather than updating an existing one, so successive
        /// calls return separate instances.
        /// </summary>
        public override ILogicChannelInfo To()
        {
            // The object is created before the try block, so if copying fails partway through, the
            // partly filled object is still returned and the error is only logged.
            ILogicChannelInfo m_Result = LogicFactory.Instance.CreateILogicChannelInfo("To");

            try
            {
                // A null m_ChannelName or m_StorageName makes Clone throw here, which stops the
                // copy at that field.
                m_Result.ChannelName = (String)m_ChannelName.Clone();
                m_Result.ChannelNum = m_ChannelNum;
                m_Result.LsmSerialNumber = m_LsmSerialNumber;
                m_Result.StorageName = (String)m_StorageName.Clone();
                m_Result.NumUser = m_NumUser;
                m_Result.DefaultName = m_DefaultName;
                m_Result.MSListID = m_MSListID;
                m_Result.MSListPos = m_MSListPos;
                m_Result.MSListType = m_MSListType;
                m_Result.MSUnsync = m_MSUnsync;
                m_Result.AssetItemID = m_AssetItemID;
                m_Result.NumUser = m_NumUser;
                m_Result.StorageName = m_StorageName;
                m_Result.RoutageMachineNum = m_RoutageMachineNum;
                m_Result.Type = m_Type;
                m_Result.Mode = m_Mode;
                m_Result.AssetID = m_AssetID;
                m_Result.FillKeyID = m_FillKeyID;
                m_Result.FillKeyPos = m_FillKeyPos;
                m_Result.FillKeyType = m_FillKeyType;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(c, exc);
            }

            return m_Result;
        }

        #endregion Methods

        #endregion ICtrlDataBaseInternal

        #endregion ICtrlChannelInfoInternal implementation

        #region Object methods

        /// <summary>
        /// Identity is the pair of serial number and channel number. Name, mode and every other
        /// field are ignored, and the other object only needs to be an ICtrlChannelInfo. A null or
        /// a value of another type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            Boolean m_Return = false;

            try
            {
                var m_Other = obj as ICtrlChannelInfo;
                if (m_Other != null && this.LsmSerialNumber == m_Other.LsmSerialNumber && this.ChannelNum == m_Other.ChannelNum)
                {
                    m_Return = true;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(c, exc);
            }
            return m_Return;
        }

        /// <summary>
        /// Sums the two identity values, for example serial 100 with channel 2 gives 102. Serial
        /// 101 with channel 1 also gives 102. Objects that are equal under Equals always get the
        /// same hash. A sum above Int32.MaxValue wraps when cast in the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            return (Int32)(LsmSerialNumber + ChannelNum);
        }

        #endregion Object methods
    }
}
