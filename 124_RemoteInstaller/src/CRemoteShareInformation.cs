/*
 * Holds the data kept for storage machines and their channels in the remote configuration.
 * StorageItem carries one machine's settings plus a list of ChannelItem objects that callers fill
 * through the ChannelItems getter. IdentityDataStructure makes equality and hashing depend on the
 * ID alone, and Channel adds a name to it. ChannelItem keeps a channel's mode and role, and its
 * setters mark the inherited status as Modified when it was Unchanged. StorageItem's setters
 * change fields without touching any status.
 */
using System;
using System.Collections.Generic;

using IpdDataObject;
using RenlaNix;

using CLog = Log.CLog;
using NetConfiguration;

// DbManager Lib
using CIpRemoteDb;

namespace Remote_Installer
{
    public class StorageItem
    {
        #region FIELDS

        private int m_ID;
        private string m_Name;
        private CIPRemoteConstants.TypeMachine m_TypeMachine;
        private CIPRemoteConstants.Mode m_Mode;
        private int m_SerialNumber;
        private byte m_NumUser;
        private uint m_NetworkID;
        // Add by extra channels
        private List<ChannelItem> m_lChannelItem;
        private GroupVarID m_GroupVarID;
        private bool m_Default;
        /// <summary>
        /// Log category passed to CLog.Log.AddException when a setter catches an exception; it is
        /// static, so every StorageItem shares it.
        /// </summary>
        private static int m_LogType = 56;

        #endregion

        //--------------------------------------------------------------------------------

        #region PROPERTIES

        public int ID
        {
            set { m_ID = value; }
            get { return m_ID; }
        }

        public string Name
        {
            set { m_Name = value; }
            get { return m_Name; }
        }

        public CIPRemoteConstants.TypeMachine TypeMachine
        {
            get { return m_TypeMachine; }
            set { m_TypeMachine = value; }
        }

        /// <summary>
        /// There is no setter, so the mode can only change through SetMode or the constructor.
        /// </summary>
        public CIPRemoteConstants.Mode Mode
        {
            get { return m_Mode; }
        }

        public int SerialNumber
        {
            get { return m_SerialNumber; }
            set { m_SerialNumber = value; }
        }

        public byte NumUser
        {
            get { return m_NumUser; }
            set { m_NumUser = value; }
        }

        public uint NetworkID
        {
            get { return m_NetworkID; }
            set { m_NetworkID = value; }
        }

        public bool Default
        {
            get { return m_Default; }
            set { m_Default = value; }
        }

        /// <summary>
        /// The getter returns the list field itself, so channels added by callers go straight into
        /// this item.
        /// </summary>
        public List<ChannelItem> ChannelItems
        {
            get { return m_lChannelItem; }
        }

        public GroupVarID GroupVarID
        {
            set { m_GroupVarID = value; }
            get { return m_GroupVarID; }
        }

        #endregion

        //--------------------------------------------------------------------------------

        #region METHODS

        public void SetMode(CIPRemoteConstants.Mode _mode)
        {
            try
            {
                m_Mode = _mode;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        //--------------------------------------------------------------------------------

        public void SetRole(CIPRemoteConstants.Role _role)
        {
        }

        //--------------------------------------------------------------------------------

        public void SetDefault(bool _value)
        {
            try
            {
                m_Default = _value;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region INITIALIZATION

        /// <summary>
        /// Chains to the full constructor with ID -1, serial number 0 and an empty name, so Name
        /// becomes "XT_0".
        /// </summary>
        public StorageItem()
            : this(-1, string.Empty, CIPRemoteConstants.TypeMachine.XTProvider, CIPRemoteConstants.Mode.Disabled, 0, 0, 0, false, new GroupVarID())
        {

        }

        public StorageItem(int _id, string _name, CIPRemoteConstants.TypeMachine _typeMachine,
            CIPRemoteConstants.Mode _mode, int _serialNumber, byte _numUser,
            uint _networkID, bool _default, GroupVarID _groupVarID)
        {
            m_ID = _id;
            // A blank or whitespace-only name is replaced with one built from the serial number;
            // for example, name "  " with serial 1234 gives "XT_1234".
            if (_name.Trim() == string.Empty)
            {
                m_Name = string.Format("XT_{0}", _serialNumber);
            }
            else
            {
                m_Name = _name;
            }
            m_TypeMachine = _typeMachine;
            m_Mode = _mode;
            m_SerialNumber = _serialNumber;
            m_NumUser = _numUser;
            m_NetworkID = _networkID;
            m_Default = _default;

            // Each instance starts with its own empty channel list and never receives one from the
            // caller.
            m_lChannelItem = new List<ChannelItem>();
            m_GroupVarID = _groupVarID;
        }
        #endregion
    }

    public class IdentityDataStructure : ObjectStatusInfo
    {
        protected int m_ID;

        public int ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        public IdentityDataStructure(int _id)
            : base()
        {
            m_ID = _id;
        }

        //--------------------------------------------------------------------------------

        public override bool Equals(object obj)
        {
            // Two identities are equal exactly when their IDs match, whatever else differs;
            // GetHashCode uses the same ID, so hashed collections agree with this.
            IdentityDataStructure LookForID = obj as IdentityDataStructure;

            if (LookForID != null)
            {
                return (m_ID == LookForID.m_ID);
            }

            // Anything that is not an IdentityDataStructure falls back to the base comparison.
            return base.Equals(obj);
        }

        //--------------------------------------------------------------------------------

        public override int GetHashCode()
        {
            return m_ID.GetHashCode();
        }

        //--------------------------------------------------------------------------------

        public IdentityDataStructure ToIdentity()
        {
            // Returns a new object that carries only the ID, so subclass data such as a Channel's
            // name is not carried over.
            IdentityDataStructure identity = new IdentityDataStructure(m_ID);
            return identity;
        }
    }

    /// <summary>
    /// A named identity; equality still comes from the ID alone, so two channels with the same ID
    /// and different names compare equal.
    /// </summary>
    public abstract class Channel : IdentityDataStructure
    {
        protected string m_Name;
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public Channel(int _id, string _name)
            : base(_id)
        {
            m_Name = _name;
        }
    }

    public abstract class ChannelItem : ObjectStatusInfo
    {
        private int m_LSMSerialNumber;
        private byte m_Num;
        private string m_Name;
        private CIPRemoteConstants.Mode m_Mode;
        private CIPRemoteConstants.Role m_Role;
        /// <summary>
        /// Log category for exceptions caught in SetMode and SetRole; it is protected and static,
        /// so derived channel classes share it.
        /// </summary>
        protected static int m_LogType = 56;

        public int LSMSerialNumber
        {
            get { return m_LSMSerialNumber; }
            set { m_LSMSerialNumber = value; }
        }

        public byte Num
        {
            get { return m_Num; }
            set { m_Num = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
        public CIPRemoteConstants.Mode Mode
        {
            get { return m_Mode; }
        }

        public CIPRemoteConstants.Role Role
        {
            get { return m_Role; }
        }

        #region METHODS

        public virtual void SetMode(CIPRemoteConstants.Mode _mode)
        {
            try
            {
                m_Mode = _mode;

                // Only an Unchanged object is moved to Modified; any other status is left as it
                // is, so an object already flagged differently keeps its flag.
                if (m_Status == ObjectStatus.Unchanged)
                {
                    m_Status = ObjectStatus.Modified;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public virtual void SetRole(CIPRemoteConstants.Role _role)
        {
            try
            {
                m_Role = _role;

                if (m_Status == ObjectStatus.Unchanged)
                {
                    m_Status = ObjectStatus.Modified;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region INITIALIZATION
        /// <summary>
        /// Defaults for derived classes: serial number -1, number 0, empty name, mode Disabled and
        /// role Off.
        /// </summary>
        protected ChannelItem()
        {
            m_LSMSerialNumber = -1;
            m_Num = 0;
            m_Name = string.Empty;
            m_Mode = CIPRemoteConstants.Mode.Disabled;
            m_Role = CIPRemoteConstants.Role.Off;
        }

        /// <summary>
        /// Sets every field directly; the class is abstract, so only derived classes can call this,
        /// and the status is left to the ObjectStatusInfo constructor.
        /// </summary>
        public ChannelItem(int _lsmSerialNumber, byte _num, string _name,
            CIPRemoteConstants.Mode _mode, CIPRemoteConstants.Role _role)
        {
            m_LSMSerialNumber = _lsmSerialNumber;
            m_Num = _num;
            m_Name = _name;
            m_Mode = _mode;
            m_Role = _role;
        }
        #endregion
    }
}
