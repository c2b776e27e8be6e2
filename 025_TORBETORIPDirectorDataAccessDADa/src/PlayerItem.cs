/*
 * Represents one player as a data object built on DataObjectBase, tagged with table name
 * PlayerItem, where each column-like value sits in a DataPrimitif or DataEnum wrapper described by
 * a FieldDBName attribute. Wrappers are created with the instance and exposed read-only, so state
 * changes go through their Value rather than by swapping objects. Binding maps and table name live
 * in static fields shared by all PlayerItem instances, with subclasses supplying their own statics
 * through overrides. SetDefaultName reads the matching Storage row over a remote database
 * connection and rebuilds DefaultName from its user number, its name or the serial number, and
 * Num.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;
using System.Text;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    //*******************************************
    // Definition of the Class PlayerItem
    //*******************************************
    [Serializable]
    [TableDBName("PlayerItem")]
    internal class PlayerItem : DataObjectBase<IDAPlayerItem, PlayerItem>, IDAPrivatePlayerItem
    {
        #region Properties
        /// <summary>
        /// Returns the class-wide static map, not a per-instance one; a subclass that did not
        /// override this would read and write PlayerItem's map.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return s_PropertiesBinding;
            }
            set
            {
                s_PropertiesBinding = value;
            }
        }

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return s_DBPropertiesBinding;
            }
            set
            {
                s_DBPropertiesBinding = value;
            }
        }

        public override string TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }
        #endregion

        #region Accessors
        #region Implementation IDAPlayerItem
        /// <summary>
        /// The attribute flags differ per property; LsmSerialNum and Num are the only two with the
        /// third flag set, and they are also the two values SetDefaultName reads.
        /// </summary>
        [FieldDBName(true, "PlayerID", false, false, false, false, true)]
        public DataPrimitif<int> PlayerID { get { return m_PlayerID; } }
        [FieldDBName(true, "LsmSerialNum", true, false, false, false, true)]
        public DataPrimitif<UInt32> LsmSerialNum { get { return m_LsmSerialNum; } }
        [FieldDBName(true, "Num", true, false, false, false, true)]
        public DataPrimitif<byte> Num { get { return m_Num; } }
        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name { get { return m_Name; } }
        [FieldDBName(true, "Online", false, true, false, false, true)]
        public DataEnum<CIPRemoteConstants.OnlineStatus, byte> Online { get { return m_Online; } }
        [FieldDBName(true, "PlayerLiveTrainLsmSN", false, true, false, false, false)]
        public DataPrimitif<UInt32> PlayerLiveTrainLsmSN { get { return m_PlayerLiveTrainLsmSN; } }
        [FieldDBName(true, "PlayerLiveTrainCamera", false, true, false, false, false)]
        public DataPrimitif<string> PlayerLiveTrainCamera { get { return m_PlayerLiveTrainCamera; } }
        /// <summary>
        /// LockUserID, IsMix and CanControl pass false and an empty name as the first two
        /// arguments, unlike the named columns above and below.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<int> LockUserID { get { return m_LockUserID; } }
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<bool> IsMix { get { return m_IsMix; } }
        [FieldDBName(true, "PgmPrvMode", false, true, false, false, false)]
        public DataPrimitif<byte> PgmPrvMode { get { return m_PgmPrvMode; } }
        [FieldDBName(true, "HasAlreadyBeenOnline", false, true, false, false, false)]
        public DataPrimitif<bool> HasAlreadyBeenOnline { get { return m_HasAlreadyBeenOnline; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<bool> CanControl { get { return m_CanControl; } }
        [FieldDBName(true, "Mode", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.Mode, byte> Mode { get { return m_Mode; } }
        [FieldDBName(true, "Role", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.Role, byte> Role { get { return m_Role; } }
        /// <summary>
        /// Filled by SetDefaultName; its first flag is false while it still carries a name.
        /// </summary>
        [FieldDBName(false, "DefaultName", false, true, false, false, true)]
        public DataPrimitif<string> DefaultName { get { return m_DefaultName; } }
        [FieldDBName(true, "AsWillRunLog", false, true, false, false, false)]
        public DataPrimitif<bool> AsWillRunLog { get { return m_AsWillRunLog; } }
        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid { get { return m_Guid; } }
        [FieldDBName(true, "RollGroupID", false, true, false, false, false)]
        public DataPrimitif<byte> RollGroupID { get { return m_RollGroupID; } }
        [FieldDBName(true, "IndexChannel", false, true, false, false, false)]
        public DataPrimitif<byte> IndexChannel { get { return m_IndexChannel; } }
        [FieldDBName(true, "TimelineLocked", false, true, false, false, false)]
        public DataPrimitif<bool> TimelineLocked { get { return m_TimelineLocked; } }
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// Chains to the protected constructor with class name "PlayerItem" and zero for both
        /// lengths; PlayerInfo uses that protected constructor to pass its own class name instead.
        /// </summary>
        public PlayerItem()
            : this("PlayerItem", 0, 0)
        {
        }

        protected PlayerItem(string _ClassName, int _FieldSelectorLenght, int _UnicodeFlagLength)
            : base(_ClassName, _FieldSelectorLenght, _UnicodeFlagLength)
        {
        }
        #endregion

        #region Membres
        protected DataPrimitif<int> m_PlayerID = new DataPrimitif<int>();
        protected DataPrimitif<UInt32> m_LsmSerialNum = new DataPrimitif<UInt32>();
        protected DataPrimitif<byte> m_Num = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataEnum<CIPRemoteConstants.OnlineStatus, byte> m_Online = new DataEnum<CIPRemoteConstants.OnlineStatus, byte>();
        protected DataPrimitif<UInt32> m_PlayerLiveTrainLsmSN = new DataPrimitif<uint>();
        protected DataPrimitif<string> m_PlayerLiveTrainCamera = new DataPrimitif<string>();
        protected DataPrimitif<int> m_LockUserID = new DataPrimitif<int>();
        protected DataPrimitif<bool> m_IsMix = new DataPrimitif<bool>();
        protected DataPrimitif<byte> m_PgmPrvMode = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_HasAlreadyBeenOnline = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_CanControl = new DataPrimitif<bool>();
        protected DataEnum<CIPRemoteConstants.Mode, byte> m_Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();
        protected DataEnum<CIPRemoteConstants.Role, byte> m_Role = new DataEnum<CIPRemoteConstants.Role, byte>();
        protected DataPrimitif<string> m_DefaultName = new DataPrimitif<string>();
        protected DataPrimitif<bool> m_AsWillRunLog = new DataPrimitif<bool>();

        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        protected DataPrimitif<byte> m_RollGroupID = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_IndexChannel = new DataPrimitif<byte>();

        protected DataPrimitif<bool> m_TimelineLocked = new DataPrimitif<bool>();
        /// <summary>
        /// Start null and empty; they must be assigned through the overriding properties before
        /// use, and every PlayerItem instance then shares them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = String.Empty;
        #endregion

        #region Methods
        /// <summary>
        /// Builds DefaultName as "&lt;NumUser padded to two digits&gt;_&lt;storage
        /// name&gt;_PGM&lt;Num&gt;", for example NumUser 3, name " TORBETOR1 ", Num 2 gives
        /// "03_TORBETOR1_PGM2". If the storage name is NULL the serial number is used in its place.
        /// </summary>
        public void SetDefaultName()
        {
            // Declared outside the try so the finally block can release whichever of the two was
            // actually created.
            IInfraRemoteDb RemoteDB = null;
            SqlDataReader sqlReader = null;
            try
            {
                // A fresh remote database object is created per call and destroyed in finally, so
                // nothing is held between calls.
                RemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("SetDefaultName", m_LogType);
                // @1 is the LSM_STORAGE_TYPE_STD storage type, @2 excludes State 0 and @3 matches
                // the serial number; values bind by position from the object array.
                string request = "SELECT Name, NumUser FROM Storage WHERE Type = @1 AND State != @2 ";
                request += " AND SerialNumber = @3 ";
                // The serial number is widened to long so a uint above int.MaxValue, such as
                // 3000000000, binds unchanged. The && chain stops early: if Select fails, no row
                // matches, or NumUser is NULL, DefaultName is left as it was, and only the first
                // returned row is used.
                if (RemoteDB.Select(ref sqlReader, request, new object[] { (byte)CIPRemoteConstants.StorageType.LSM_STORAGE_TYPE_STD, (byte)0, (long)LsmSerialNum.Value }) == ReturnCode.OK && sqlReader.Read() && !sqlReader.IsDBNull(1))
                {
                    // Cleared first because the rest appends with +=, so an old name would
                    // otherwise stay in front.
                    DefaultName.Value = string.Empty;
                    // Pads one-digit user numbers: 7 becomes "07", 12 stays "12", and 150 gives
                    // three digits.
                    if (sqlReader.GetByte(1) < 10)
                    {
                        DefaultName.Value = "0";
                    }
                    // Adds the byte in decimal plus a separator, giving "03_" for NumUser 3.
                    DefaultName.Value += sqlReader.GetByte(1) + "_";
                    if (sqlReader.IsDBNull(0))
                    {
                        // A NULL storage name falls back to the serial number in decimal, e.g.
                        // NumUser 3, serial 12345, Num 2 gives "03_12345_PGM2".
                        DefaultName.Value += LsmSerialNum.Value.ToString();
                    }
                    else
                    {
                        DefaultName.Value += sqlReader.GetString(0).Trim();
                    }
                    DefaultName.Value += "_PGM" + Num.Value;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the caller can't tell failure from a
                // no-match case; a failure midway can leave DefaultName partly built.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Cleanup sits in its own try so a failure while closing is logged rather than
                // thrown to the caller.
                try
                {
                    if (sqlReader != null)
                    {
                        // The reader is closed before the remote database object is destroyed,
                        // while the connection it reads from still exists.
                        sqlReader.Close();
                        sqlReader = null;
                    }
                    if (RemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(RemoteDB);
                        RemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
        }
        #endregion
    }
}
