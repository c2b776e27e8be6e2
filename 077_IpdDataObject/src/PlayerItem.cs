/*
 * Maps a player row onto typed value holders and builds a display name for the player from the
 * Storage table. PlayerItem and its subclass PlayerInfo each keep their own static
 * property-binding dictionaries and table name, reached through instance overrides, so all
 * instances of one class share one set while the two classes stay apart. Each exported property
 * hands out a holder created once per instance, so callers read and write through its Value rather
 * than replacing the holder. SetDefaultName needs LsmSerialNum and Num filled first, because it
 * uses both to select and to format the name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using IpdDataObject;
using System.Data.SqlClient;
using System.Diagnostics;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("PlayerItem")]
    public class PlayerItem : DataObjectBase
    {

        #region Property

        #region Static Members

        /// <summary>
        /// To overwrite but not possible for Static Member.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                // Returns the field shared by every PlayerItem; PlayerInfo overrides this property
                // with its own static field, so a PlayerInfo instance never reaches this one.
                return s_PropertiesBinding;
            }
            set
            {
                // Assigning through any single instance replaces the dictionary for every
                // PlayerItem at once.
                s_PropertiesBinding = value;
            }
        }

        /// <summary>
        /// Static Member cannot use override.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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

        /// <summary>
        /// Static Member cannot use override.
        /// </summary>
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

        /// <summary>
        /// Null until something assigns them through the property setters above; one copy serves
        /// the whole class.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";

        #endregion

        #region Exported Members

        /// <summary>
        /// The first FieldDBName argument is false on exactly the three properties documented as
        /// not present in or not linked to the database (LockUserID, CanControl, DefaultName), and
        /// true on all the others.
        /// </summary>
        [FieldDBName((true), "PlayerID", false, false, false, false, true)]
        public DataPrimitif<int> PlayerID
        {
            get
            {
                return m_PlayerID;
            }
        }

        /// <summary>
        /// SetDefaultName reads this value twice: as the SerialNumber filter of its query and as
        /// the fallback name text when the storage name is NULL.
        /// </summary>
        [FieldDBName((true), "LsmSerialNum", true, false, false, false, true)]
        public DataPrimitif<int> LsmSerialNum
        {
            get
            {
                return m_LsmSerialNum;
            }
        }

        /// <summary>
        /// Becomes the digits after "_PGM" in the name built by SetDefaultName; as a byte it runs
        /// from 0 to 255.
        /// </summary>
        [FieldDBName((true), "Num", true, false, false, false, true)]
        public DataPrimitif<byte> Num
        {
            get
            {
                return m_Num;
            }
        }

        [FieldDBName((true), "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name
        {
            get
            {
                return m_Name;
            }
        }

        [FieldDBName((true), "Online", false, true, false, false, true)]
        public DataEnum<RenlaNix.CIPRemoteConstants.OnlineStatus, byte> Online
        {
            get
            {
                return m_Online;
            }
        }

        [FieldDBName((true), "PlayerLiveTrainLsmSN", false, true, false, false, false)]
        public DataPrimitif<int> PlayerLiveTrainLsmSN
        {
            get
            {
                return m_PlayerLiveTrainLsmSN;
            }
        }

        [FieldDBName((true), "PlayerLiveTrainCamera", false, true, false, false, false)]
        public DataPrimitif<string> PlayerLiveTrainCamera
        {
            get
            {
                return m_PlayerLiveTrainCamera;
            }
        }

        /// <summary>
        /// not present in the db
        /// </summary>
        [FieldDBName((false), "", false, true, false, false, false)]
        public DataPrimitif<int> LockUserID
        {
            get
            {
                return m_LockUserID;
            }
        }

        [FieldDBName((true), "PgmPrvMode", false, true, false, false, false)]
        public DataPrimitif<byte> PgmPrvMode
        {
            get
            {
                return m_PgmPrvMode;
            }
        }

        [FieldDBName((true), "HasAlreadyBeenOnline", false, true, false, false, false)]
        public DataPrimitif<bool> HasAlreadyBeenOnline
        {
            get
            {
                return m_HasAlreadyBeenOnline;
            }
        }

        /// <summary>
        /// not present in the db
        /// </summary>
        [FieldDBName((false), "", false, false, false, false, false)]
        public DataPrimitif<bool> CanControl
        {
            get
            {
                return m_CanControl;
            }
        }

        [FieldDBName((true), "Mode", false, true, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.Mode, byte> Mode
        {
            get
            {
                return m_Mode;
            }
        }

        [FieldDBName((true), "Role", false, true, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.Role, byte> Role
        {
            get
            {
                return m_Role;
            }
        }

        /// <summary>
        /// Property metier not linked to the database.
        /// </summary>
        [FieldDBName((false), "DefaultName", false, true, false, false, true)]
        public DataPrimitif<string> DefaultName
        {
            get
            {
                // Filled only by SetDefaultName in this file, and stays unchanged until that
                // method finds a matching Storage row whose NumUser is not NULL.
                return m_DefaultName;
            }
        }

        [FieldDBName((true), "AsWillRunLog", false, true, false, false, false)]
        public DataPrimitif<bool> AsWillRunLog
        {
            get
            {
                return m_AsWillRunLog;
            }
        }

        [FieldDBName((true), "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get
            {
                return m_Guid;
            }
        }

        [FieldDBName((true), "RollGroupID", false, true, false, false, false)]
        public DataPrimitif<byte> RollGroupID
        {
            get
            {
                return m_RollGroupID;
            }
        }
        [FieldDBName((true), "IndexChannel", false, true, false, false, false)]
        public DataPrimitif<byte> IndexChannel
        {
            get
            {
                return m_IndexChannel;
            }
        }
       
        #endregion

        #region Protected Member
        /// <summary>
        /// None of the properties has a setter, so each holder lives as long as its instance and
        /// only its contents change.
        /// </summary>
        protected DataPrimitif<int> m_PlayerID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_LsmSerialNum = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_Num = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.OnlineStatus, byte> m_Online = new DataEnum<RenlaNix.CIPRemoteConstants.OnlineStatus, byte>();
        protected DataPrimitif<int> m_PlayerLiveTrainLsmSN = new DataPrimitif<int>();
        protected DataPrimitif<string> m_PlayerLiveTrainCamera = new DataPrimitif<string>();
        protected DataPrimitif<int> m_LockUserID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_PgmPrvMode = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_HasAlreadyBeenOnline = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_CanControl = new DataPrimitif<bool>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.Mode, byte> m_Mode = new DataEnum<RenlaNix.CIPRemoteConstants.Mode, byte>();
        protected DataEnum<RenlaNix.CIPRemoteConstants.Role, byte> m_Role = new DataEnum<RenlaNix.CIPRemoteConstants.Role, byte>();
        protected DataPrimitif<string> m_DefaultName = new DataPrimitif<string>();
        protected DataPrimitif<bool> m_AsWillRunLog = new DataPrimitif<bool>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        protected DataPrimitif<byte> m_RollGroupID = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_IndexChannel = new DataPrimitif<byte>();

        #endregion

        #endregion

        #region Contructor
        /// <summary>
        /// Lets a subclass pass its own class name to the base; the two length arguments are
        /// forwarded unchanged.
        /// </summary>
        protected PlayerItem(string _ClassName,
            int _FieldSelectorLenght, int _UnicodeFlagLength)
            : base(_ClassName, _FieldSelectorLenght, _UnicodeFlagLength)
        {
        }

        /// <summary>
        /// Builds the object under the class name "PlayerItem" with both lengths at zero.
        /// </summary>
        public PlayerItem()
            : this("PlayerItem", 0, 0)
        { }
        #endregion

        #region Functions

        /// <summary>
        /// The method or operation is not implemented.
        /// </summary>
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The method or operation is not implemented.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The method or operation is not implemented.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Builds DefaultName as NumUser (at least two digits), "_", the trimmed storage name or
        /// the serial number, then "_PGM" and Num, taken from the first non-invalid player row in
        /// Storage. Example: NumUser 3, Name " Cam A ", Num 2 gives "03_Cam A_PGM2"; NumUser 12
        /// with a NULL Name, serial 4501 and Num 1 gives "12_4501_PGM1". Exceptions are logged and
        /// swallowed, so the caller gets no error signal.
        /// </summary>
        public void SetDefaultName()
        {
            // Declared outside the try so the finally block can release whatever was opened before
            // a failure.
            CIpRemoteDb.CIpRemoteDb Database = null;
            SqlDataReader rawdata = null;
            try
            {
                Database = new CIpRemoteDb.CIpRemoteDb("SetDefaultName", DataObjectBase.m_LogType);
                // The three trailing values go with @1, @2 and @3 in order: the player storage
                // type, the invalid state to exclude, and this player's serial number. A return
                // code other than OK skips naming entirely.
                if (Database.Select(ref rawdata, "SELECT Name, NumUser "
                    + "FROM Storage "
                    + "WHERE Type = @1 AND State != @2 "
                    + " AND SerialNumber = @3 ",
                    (byte)RenlaNix.CIPRemoteConstants.StorageType.PLAYER, (byte)RenlaNix.CIPRemoteConstants.StorageState.INVALID, LsmSerialNum.Value) == TorvoLinReturnCode.General.Default.OK)
                {
                    // Only the first row is used; an empty result leaves DefaultName as it was.
                    if (rawdata.Read())
                    {
                        // Column 1 is NumUser; when it is NULL no name is built at all.
                        if (!rawdata.IsDBNull(1))
                        {
                            // Reset first because every following step appends with +=.
                            DefaultName.Value = "";
                            // Pads to two digits: 3 becomes "03", while 10 to 255 are written as
                            // they are, so 100 and above give three digits.
                            if (rawdata.GetByte(1) < 10)
                            {
                                DefaultName.Value = "0";
                            }
                            DefaultName.Value += rawdata.GetByte(1) + "_";

                            // A NULL storage name falls back to the serial number, giving for
                            // example "12_4501".
                            if (rawdata.IsDBNull(0))
                            {
                                DefaultName.Value += LsmSerialNum.Value.ToString();
                            }
                            else
                            {
                                // Trim strips leading and trailing whitespace from the stored name
                                // before it is appended.
                                DefaultName.Value += rawdata.GetString(0).Trim();
                            }
                            DefaultName.Value += "_PGM" + Num.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, so to a caller a failed lookup looks the same as no
                // matching row.
                global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
            }
            finally
            {
                // Cleanup sits in its own try so an error while closing does not escape the
                // finally block; such an error is logged the same way.
                try
                {
                    if (rawdata != null)
                    {
                        // The reader is closed before the database object is destroyed, and each
                        // reference is set to null so the asserts below can confirm cleanup.
                        rawdata.Close();
                        rawdata = null;
                    }
                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception ex)
                {
                    global::Log.CLog.Log.AddException(DataObjectBase.m_LogType, ex);
                }
                // In debug builds these fire if cleanup threw before a reference was set to null.
                Debug.Assert(rawdata == null);
                Debug.Assert(Database == null);
            }
        }

        #endregion
    }
    // PlayerInfo adds list, fill/key and timeline-lock holders to PlayerItem and keeps its own
    // static bindings and table name, separate from PlayerItem's; its added properties carry no
    // FieldDBName attribute.
    [Serializable]

    #region CPlayerInfo

    #region Class Definition
    public class PlayerInfo : PlayerItem
    {

        #region Static Members

        /// <summary>
        /// To overwrite but not possible for Static Member.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                // Overrides PlayerItem's property so PlayerInfo instances share a binding
                // dictionary of their own instead of PlayerItem's.
                return s_PropertiesBinding;
            }
            set
            {
                s_PropertiesBinding = value;
            }
        }

        /// <summary>
        /// Static Member cannot use override.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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

        /// <summary>
        /// Static Member cannot use override.
        /// </summary>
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

        /// <summary>
        /// Null until assigned through the setters above; shared by every PlayerInfo only.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";

        #endregion

        #region Exported Members
        public DataPrimitif<int> MSListID
        {
            get
            {
                return m_MSListID;
            }
        }

        public DataPrimitif<byte> MSListPos
        {
            get
            {
                return m_MSListPos;
            }
        }

        public DataPrimitif<byte> MSListType
        {
            get
            {
                return m_MSListType;
            }
        }

        public DataPrimitif<byte> MSUnsync
        {
            get
            {
                return m_MSUnsync;
            }
        }

        public DataPrimitif<int> FillKeyID
        {
            get
            {
                return m_FillKeyID;
            }
        }

        public DataPrimitif<byte> FillKeyPos
        {
            get
            {
                return m_FillKeyPos;
            }
        }

        public DataPrimitif<byte> FillKeyType
        {
            get
            {
                return m_FillKeyType;
            }
        }

        public DataPrimitif<bool> LockTimeline
        {
            get
            {
                return m_LockTimeline;
            }
        }
       
        #endregion

        #region Protected Member

        protected new DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_MSListPos = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_MSListType = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_MSUnsync = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_FillKeyID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_FillKeyPos = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_FillKeyType = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_LockTimeline = new DataPrimitif<bool>();
        #endregion

        /// <summary>
        /// Passes "PlayerInfo" as the class name through PlayerItem's protected constructor, with
        /// both lengths zero.
        /// </summary>
        public PlayerInfo()
            : base("PlayerInfo", 0, 0)
        { }

    }
    #endregion

    #endregion 
}
