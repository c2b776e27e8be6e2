/*
 * Maps rows of the Users table, which holds both user accounts and profiles, told apart by the
 * Type column (UserType.User or UserType.Profil). Every static lookup filters on that column,
 * which is why each lookup comes in a user form and a profile form. Each lookup opens a fresh
 * database wrapper and runs one statement with positional parameters. The wrapper is destroyed in
 * a finally block. Exceptions are logged, so callers see int.MinValue, Guid.Empty or null instead.
 * Exist checks for an enabled user with the same login through the base class's SelectFromDB.
 * Binding dictionaries and table name are static and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using CIpDbParamManager;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using CLog = global::Log.CLog;
using static RenlaNix.CIPRemoteConstants;
using CIpRemoteDb;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable()]
    [TableDBName("Users")]
    public class Users : DataObjectBase
    {
        #region Internal


        /// <summary>
        /// Returns and stores the class-level dictionary, so bindings set by the base class are
        /// shared by every Users instance.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get 
            { 
                return Users.s_PropertiesBinding; 
            }
            set { Users.s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get 
            { 
                return Users.s_DBPropertiesBinding; 
            }
            set { Users.s_DBPropertiesBinding = value; }
        }
        #endregion

        #region Public

        /// <summary>
        /// Unlike the sibling data objects, the table name starts as "Users" rather than empty; the
        /// TableName setter can still replace it for all instances.
        /// </summary>
        private static string s_TableName = "Users";
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;



        public override string TableName
        {
            get 
            {
                return Users.s_TableName; 
            }
            set 
            { 
                Users.s_TableName = value; 
            }
        }
        #endregion

        #region Properties

        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        /// <summary>
        /// A byte-backed enum column; it separates user rows from profile rows, and every static
        /// lookup below filters on it.
        /// </summary>
        [FieldDBName(true, "Type", false, false, false, false, true)]
        public DataEnum<UserType, byte> Type
        {
            get { return m_Type; }
        }

        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        [FieldDBName(true, "Login", false, true, false, false, true)]
        public DataPrimitif<string> Login
        {
            get { return m_Login; }
        }

        [FieldDBName(true, "Password", false, true, false, false, true)]
        public DataPrimitif<string> Password
        {
            get { return m_Password; }
        }

        [FieldDBName(true, "IsAdmin", false, true, false, false, true)]
        public DataPrimitif<bool> IsAdmin
        {
            get { return m_IsAdmin; }
        }

        [FieldDBName(true, "Language", false, true, false, false, true)]
        public DataPrimitif<string> Language
        {
            get { return m_Language; }
        }

        /// <summary>
        /// Also a byte-backed enum; Exist matches only rows whose status is UsersStatus.Enable.
        /// </summary>
        [FieldDBName(true, "Status", false, true, false, false, true)]
        public DataEnum<UsersStatus, byte> Status
        {
            get { return m_Status; }
        }

        [FieldDBName(true, "Surname", false, true, false, false, true)]
        public DataPrimitif<string> Surname
        {
            get { return m_Surname; }
        }

        [FieldDBName(true, "Job", false, true, false, false, true)]
        public DataPrimitif<string> Job
        {
            get { return m_Job; }
        }

        [FieldDBName(true, "OfficePhone", false, true, false, false, true)]
        public DataPrimitif<string> OfficePhone
        {
            get { return m_OfficePhone; }
        }

        [FieldDBName(true, "OfficeExt", false, true, false, false, true)]
        public DataPrimitif<string> OfficeExt
        {
            get { return m_OfficeExt; }
        }

        [FieldDBName(true, "OfficeLocation", false, true, false, false, true)]
        public DataPrimitif<string> OfficeLocation
        {
            get { return m_OfficeLocation; }
        }

        [FieldDBName(true, "PrivatePhone", false, true, false, false, true)]
        public DataPrimitif<string> PrivatePhone
        {
            get { return m_PrivatePhone; }
        }

        [FieldDBName(true, "PrivateMobile", false, true, false, false, true)]
        public DataPrimitif<string> PrivateMobile
        {
            get { return m_PrivateMobile; }
        }

        [FieldDBName(true, "PrivateAddress", false, true, false, false, true)]
        public DataPrimitif<string> PrivateAddress
        {
            get { return m_PrivateAddress; }
        }

        [FieldDBName(true, "AdditionnalInfo", false, true, false, false, true)]
        public DataPrimitif<string> AdditionnalInfo
        {
            get { return m_AdditionnalInfo; }
        }

        [FieldDBName(true, "Email", false, true, false, false, true)]
        public DataPrimitif<string> Email
        {
            get { return m_Email; }
        }

        /// <summary>
        /// The Guid column is what the Guid-based lookups below search on and return.
        /// </summary>
        [FieldDBName(true, "Guid", false, false, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }

        #endregion

        #region Properties


        /// <summary>
        /// Every wrapper is created with the instance, so the property getters never return null.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataEnum<UserType, byte> m_Type = new DataEnum<UserType, byte>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Login = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Password = new DataPrimitif<string>();
        protected DataPrimitif<bool> m_IsAdmin = new DataPrimitif<bool>();
        protected DataPrimitif<string> m_Language = new DataPrimitif<string>();
        protected DataEnum<UsersStatus, byte> m_Status = new DataEnum<UsersStatus, byte>();
        protected DataPrimitif<string> m_Surname = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Job = new DataPrimitif<string>();
        protected DataPrimitif<string> m_OfficePhone = new DataPrimitif<string>();
        protected DataPrimitif<string> m_OfficeExt = new DataPrimitif<string>();
        protected DataPrimitif<string> m_OfficeLocation = new DataPrimitif<string>();
        protected DataPrimitif<string> m_PrivatePhone = new DataPrimitif<string>();
        protected DataPrimitif<string> m_PrivateMobile = new DataPrimitif<string>();
        protected DataPrimitif<string> m_PrivateAddress = new DataPrimitif<string>();
        protected DataPrimitif<string> m_AdditionnalInfo = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Email = new DataPrimitif<string>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();

        #endregion

        #region Constructor

        /// <summary>
        /// Passes the table name and two zeros to the base constructor, like the other data
        /// objects.
        /// </summary>
        public Users()
            : base("Users", 0, 0)
        {
        }
        #endregion

        #region Method

        #region Internal

        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override Int32 FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override Int32 FromByte(Int32 _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion
        #region Public

        public static int GetIDByGuidForUser(Guid _Guid)
        {
            object ResultRequest = null;
            int ResultUserID = int.MinValue;

            CIpRemoteDb.CIpRemoteDb Database = null;
            try
            {
                if (_Guid != System.Guid.Empty)
                {
                    Database = new CIpRemoteDb.CIpRemoteDb("GetIDByGuid", DataObjectBase.m_LogType);
                    if (Database.Scalar(ref ResultRequest, "SELECT ID FROM [Users] WHERE Guid = @1 AND [Type] = @2", _Guid, UserType.User) == TorvoLinReturnCode.General.Default.OK && ResultRequest != DBNull.Value)
                    {
                        // The scalar is turned into text and then parsed, so for example a boxed
                        // 42 becomes "42" and then 42.
                        ResultUserID = System.Convert.ToInt32(ResultRequest.ToString());
                    }
                }
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
            }
            finally
            {
                try
                {
                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception Exp)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
                }
            }
            return ResultUserID;
        }

        public static List<int> GetIDsByGuidsForUser(List<Guid> _Guid)
        {
            List<int> ListUsers = null;
            string RequestSql = String.Empty;

            CIpRemoteDb.CIpRemoteDb Database = null;
            SqlDataReader Reader = null;
            try
            {
                if (_Guid != null && _Guid.Count > 0)
                {
                    RequestSql = "SELECT ID FROM [Users] WHERE [Type] = @1 AND Guid IN (";
                    // For two Guids g1 and g2 the loop appends 'g1','g2', and the TrimEnd below
                    // drops the final comma before ")" closes the list.
                    for (int Counter = 0; Counter < _Guid.Count; Counter++)
                    {
                        RequestSql += "'" + _Guid[Counter].ToString() + "',";
                    }
                    RequestSql = RequestSql.TrimEnd(new char[] { ',' }) + ")";

                    Database = new CIpRemoteDb.CIpRemoteDb("GetIDsByGuids", DataObjectBase.m_LogType);
                    if (Database.Select(ref Reader, RequestSql, UserType.User) == TorvoLinReturnCode.General.Default.OK)
                    {
                        ListUsers = new List<int>();
                        // Column 0 is the selected ID, read as Int32 for each returned row.
                        while (Reader.Read())
                        {
                            ListUsers.Add(Reader.GetInt32(0));
                        }
                    }
                }
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
            }
            finally
            {
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }

                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception Exp)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
                }
            }
            return ListUsers;
        }

        /// <summary>
        /// Only positive IDs are looked up; zero or negative IDs return Guid.Empty without a query.
        /// The same value comes back when nothing matches, the column is DBNull, or an exception is
        /// logged.
        /// </summary>
        public static Guid GetGuidByIDForUser(int _ID)
        {
            object ResultRequest = null;
            Guid _GuidResult = System.Guid.Empty;

            CIpRemoteDb.CIpRemoteDb Database = null;
            try
            {
                if (_ID > 0)
                {
                    Database = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", DataObjectBase.m_LogType);
                    if (Database.Scalar(ref ResultRequest, "SELECT Guid FROM [Users] WHERE ID = @1 AND [Type] = @2", _ID, UserType.User) == TorvoLinReturnCode.General.Default.OK && ResultRequest != DBNull.Value)
                    {
                        // The scalar's text form is parsed by the Guid constructor; text it cannot
                        // parse throws and ends in the catch, leaving Guid.Empty.
                        _GuidResult = new Guid(ResultRequest.ToString());
                    }
                }
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
            }
            finally
            {
                try
                {
                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception Exp)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
                }
            }
            return _GuidResult;
        }

        /// <summary>
        /// Same steps as GetIDByGuidForUser but bound to UserType.Profil, so only profile rows
        /// match; the wrapper is also created with the same name "GetIDByGuid".
        /// </summary>
        public static int GetIDByGuidForProfile(Guid _Guid)
        {
            object ResultRequest = null;
            int ResultUserID = int.MinValue;

            CIpRemoteDb.CIpRemoteDb Database = null;
            try
            {
                if (_Guid != System.Guid.Empty)
                {
                    Database = new CIpRemoteDb.CIpRemoteDb("GetIDByGuid", DataObjectBase.m_LogType);
                    if (Database.Scalar(ref ResultRequest, "SELECT ID FROM [Users] WHERE Guid = @1 AND [Type] = @2", _Guid, UserType.Profil) == TorvoLinReturnCode.General.Default.OK && ResultRequest != DBNull.Value)
                    {
                        ResultUserID = System.Convert.ToInt32(ResultRequest.ToString());
                    }
                }
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
            }
            finally
            {
                try
                {
                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception Exp)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
                }
            }
            return ResultUserID;
        }

        public static List<int> GetIDsByGuidsForProfile(List<Guid> _Guid)
        {
            List<int> UsersGuid = null;
            string RequestSql = String.Empty;

            CIpRemoteDb.CIpRemoteDb Database = null;
            SqlDataReader Reader = null;
            try
            {
                if (_Guid != null && _Guid.Count > 0)
                {
                    RequestSql = "SELECT ID FROM [Users] WHERE [Type] = @1 AND Guid IN (";
                    for (int Counter = 0; Counter < _Guid.Count; Counter++)
                    {
                        RequestSql += "'" + _Guid[Counter].ToString() + "',";
                    }
                    RequestSql = RequestSql.TrimEnd(new char[] { ',' }) + ")";

                    Database = new CIpRemoteDb.CIpRemoteDb("GetIDsByGuids", DataObjectBase.m_LogType);
                    if (Database.Select(ref Reader, RequestSql, UserType.Profil) == TorvoLinReturnCode.General.Default.OK)
                    {
                        UsersGuid = new List<int>();
                        while (Reader.Read())
                        {
                            UsersGuid.Add(Reader.GetInt32(0));
                        }
                    }
                }
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
            }
            finally
            {
                try
                {
                    if (Reader != null)
                    {
                        Reader.Close();
                        Reader = null;
                    }

                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception Exp)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
                }
            }
            return UsersGuid;
        }

        /// <summary>
        /// Profile form of GetGuidByIDForUser: only positive IDs are queried, and only rows typed
        /// UserType.Profil can match.
        /// </summary>
        public static Guid GetGuidByIDForProfile(int _ID)
        {
            object ResultRequest = null;
            Guid _GuidResult = System.Guid.Empty;

            CIpRemoteDb.CIpRemoteDb Database = null;
            try
            {
                if (_ID > 0)
                {
                    Database = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", DataObjectBase.m_LogType);
                    if (Database.Scalar(ref ResultRequest, "SELECT Guid FROM [Users] WHERE ID = @1 AND [Type] = @2", _ID, UserType.Profil) == TorvoLinReturnCode.General.Default.OK && ResultRequest != DBNull.Value)
                    {
                        _GuidResult = new Guid(ResultRequest.ToString());
                    }
                }
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
            }
            finally
            {
                try
                {
                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception Exp)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
                }
            }
            return _GuidResult;
        }

        /// <summary>
        /// Only the empty string is skipped here; a null login is not filtered and is passed to the
        /// query. The result stays int.MinValue when no user row has that login, the query is not
        /// OK, or an exception is logged.
        /// </summary>
        public static int GetIDByLoginForUser(string _Login)
        {
            object ResultRequest = null;
            int ResultUserID = int.MinValue;

            CIpRemoteDb.CIpRemoteDb Database = null;
            try
            {
                if (_Login != string.Empty)
                {
                    Database = new CIpRemoteDb.CIpRemoteDb("GetIDByLoginForUser", DataObjectBase.m_LogType);
                    if (Database.Scalar(ref ResultRequest, "SELECT ID FROM [Users] WHERE Login = @1 AND [Type] = @2", _Login, UserType.User) == TorvoLinReturnCode.General.Default.OK)
                    {
                        // This lookup checks for both DBNull and null before converting, so a
                        // missing row leaves int.MinValue.
                        if (ResultRequest != DBNull.Value && ResultRequest != null)
                        {
                            ResultUserID = System.Convert.ToInt32(ResultRequest.ToString());
                        }
                    }
                }
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
            }
            finally
            {
                try
                {
                    if (Database != null)
                    {
                        Database.Destroy();
                        Database = null;
                    }
                }
                catch (Exception Exp)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
                }
            }
            return ResultUserID;
        }

        /// <summary>
        /// Builds a separate probe object, so this instance's own fields are not changed. The probe
        /// has Type User, Status Enable and this instance's login, and is passed to the base
        /// SelectFromDB. Returns true when at least one row comes back, so a disabled account or a
        /// profile with the same login does not count. A null result, an empty result or an
        /// exception gives false.
        /// </summary>
        public bool Exist()
        {
            bool _Result = false;
            Users UserToCheck = null;
            List<Users> ResultFound = null;

            try
            {
                UserToCheck = new Users();
                UserToCheck.Type.Value = UserType.User;
                UserToCheck.Status.Value = UsersStatus.Enable; 
                UserToCheck.Login.Value = this.Login.Value;

                ResultFound = UserToCheck.SelectFromDB<Users>(false);

                if (ResultFound != null && ResultFound.Count > 0)
                {
                    _Result = true;
                }
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
            }

            return _Result;
        }

        #endregion

        #endregion
    }
}
