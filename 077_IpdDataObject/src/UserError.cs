/*
 * Maps rows of the UserError table (ID, token, IP address, error type, description, date) onto
 * DataPrimitif fields that the DataObjectBase machinery reads through the FieldDBName attributes.
 * All instances share one set of binding dictionaries and one table name, held in static fields
 * behind the overridden properties. Lookups and deletes each open a fresh database wrapper and run
 * one SQL statement. A finally block closes any reader and destroys the wrapper. Exceptions are
 * logged rather than thrown, so callers see only null or false. Insert sometimes purges rows older
 * than five days before writing its own row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using CIpDbParamManager;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using CLog = global::Log.CLog;
using CIpRemoteDb;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable()]
    [TableDBName("UserError")]
    public class UserError : DataObjectBase, IEquatable<UserError>
    {
        #region Internal


        /// <summary>
        /// Returns the static dictionary rather than per-instance state, so whatever the base class
        /// stores through the setter is shared by every UserError instance.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get 
            { 
                return UserError.s_PropertiesBinding; 
            }
            set { UserError.s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Same static sharing as PropertiesBinding, kept separately for the database-side
        /// bindings.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get 
            { 
                return UserError.s_DBPropertiesBinding; 
            }
            set { UserError.s_DBPropertiesBinding = value; }
        }
        #endregion

        #region Public

        /// <summary>
        /// Starts null and is only replaced through the PropertiesBinding setter, so it holds
        /// nothing until the base class assigns it.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Starts empty and changes only through the TableName setter; the SQL in this class names
        /// the UserError table directly and does not read this value.
        /// </summary>
        private static string s_TableName = "";


        public override string TableName
        {
            get 
            {
                return UserError.s_TableName; 
            }
            set 
            { 
                UserError.s_TableName = value; 
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Each property exposes only a getter for its field wrapper; callers change the stored
        /// value through the wrapper's Value, not by replacing the wrapper.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        [FieldDBName(true, "Token", false, false, false, false, true)]
        public DataPrimitif<Guid> Token
        {
            get { return m_Token; }
        }

        [FieldDBName(true, "IpAddress", false, false, false, false, true)]
        public DataPrimitif<string> IpAddress
        {
            get { return m_IpAddress; }
        }

        [FieldDBName(true, "ErrorType", false, false, false, false, true)]
        public DataPrimitif<int> ErrorType
        {
            get { return m_ErrorType; }
        }

        [FieldDBName(true, "Description", false, false, false, false, true)]
        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }

        [FieldDBName(true, "Date", false, false, false, false, true)]
        public DataPrimitif<DateTime> Date
        {
            get { return m_Date; }
        }


        #endregion

        #region Properties

        /// <summary>
        /// Every wrapper is created with the instance, so the getters above never return null even
        /// before a row is loaded.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<Guid> m_Token = new DataPrimitif<Guid>();
        protected DataPrimitif<string> m_IpAddress = new DataPrimitif<string>();
        protected DataPrimitif<int> m_ErrorType = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        protected DataPrimitif<DateTime> m_Date = new DataPrimitif<DateTime>();

        #endregion

        #region Constructor
        
        public UserError():base("UserError", 0, 0)
        {
        }
        #endregion

        #region Method

        #region Private

        /// <summary>
        /// Runs a server-side DELETE, so the five-day cutoff uses the database clock, not this
        /// machine's clock. For example, a row dated the 1st at 10:00 is removed once the server
        /// time passes the 6th at 10:00. Returns true only when the wrapper reports OK; any
        /// exception is logged and gives false.
        /// </summary>
        private bool ClearOldUserErrorFromDBTable()
        {
            bool _Result = false;
            string RequestSql = string.Empty;
            int _Count = 0;

            try
            {
                CIpRemoteDb.CIpRemoteDb Database = null;
                SqlDataReader Reader = null;
                try
                {
                    Database = new CIpRemoteDb.CIpRemoteDb("ClearOldUserErrorFromDBTable", DataObjectBase.m_LogType);

                    // Delete the UserError older than five days.
                    RequestSql = "DELETE FROM UserError WHERE DATEADD(day,5,UserError.Date) < GETDATE();";

                    // Only the OK return code sets the result; the deleted-row count written to
                    // _Count has no effect on it.
                    if (Database.Delete(out _Count, RequestSql) == TorvoLinReturnCode.General.Default.OK)
                    {
                        _Result = true;
                    }
                }
                catch (Exception Exp)
                {
                    CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
                }
                finally
                {
                    // Cleanup has its own try, so a failure while closing or destroying is logged
                    // and does not escape the finally block.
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
            }
            catch (Exception Exp)
            {
                // The outer catch logs anything thrown outside the inner try, so the method always
                // returns a bool.
                CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
            }

            return _Result;
        }
        #endregion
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

        #region IEquatable
        /// <summary>
        /// Passes the argument to the base object equality, so whatever the base class compares
        /// decides the result.
        /// </summary>
        public bool Equals(UserError other)
        {
            return base.Equals((object)other);
        }
        #endregion

        /// <summary>
        /// Calls the three-argument overload with _SetWasChanged set to false.
        /// </summary>
        public static UserError GetByTokenAndIP(Guid _Token, string _IpAddress)
        {
            return GetByTokenAndIP(_Token, _IpAddress, false);
        }

        public static UserError GetByTokenAndIP(Guid _Token, string _IpAddress, bool _SetWasChanged)
        {
            UserError ResultUserError = null;
            string RequestSql = string.Empty; ;
            CIpRemoteDb.CIpRemoteDb Database = null;
            SqlDataReader Reader = null;
            try
            {
                if (_Token != Guid.Empty)
                {
                    RequestSql = "SELECT * FROM UserError WHERE Token = @1 AND IpAddress = @2;";

                    Database = new CIpRemoteDb.CIpRemoteDb("GetByTokenAndIP", DataObjectBase.m_LogType);

                    // The && short-circuit means Reader.Read is called only after Select returned
                    // OK, so a failed query never reaches the reader.
                    if (Database.Select(ref Reader, RequestSql, _Token, _IpAddress) == TorvoLinReturnCode.General.Default.OK && Reader.Read())
                    {
                        ResultUserError = new UserError();
                        // _SetWasChanged is handed straight to the base SetFieldValue, which fills
                        // the fields from the current reader row.
                        ResultUserError.SetFieldValue(Reader, _SetWasChanged);
                    }
                }
            }
            catch (Exception Exp)
            {
                CLog.Log.AddException(DataObjectBase.m_LogType, Exp);
            }
            finally
            {
                // Reader and wrapper are released here whether the lookup succeeded, found nothing
                // or threw.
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
            return ResultUserError;
        }

        /// <summary>
        /// Removes error rows whose token matches a UserToken row with ExpiryDate before the
        /// server's current time. Returns true whenever the Delete call completes without an
        /// exception, whatever return code the wrapper gives. The logged count is the value Delete
        /// writes to _Count.
        /// </summary>
        public static bool DeleteUserErrorAssociateToExpiredToken()
        {
            bool _Result = false;
            int _Count = -1;
            CIpRemoteDb.CIpRemoteDb Database = null;
            SqlDataReader Reader = null;
            string RequestSql = string.Empty;
            try
            {
                // Delete the UserError associated.
                RequestSql = "DELETE FROM UserError WHERE Token IN (SELECT Token FROM UserToken WHERE ExpiryDate < GETDATE());";

                Database = new CIpRemoteDb.CIpRemoteDb("DeleteUserErrorAssociateToExpiredToken", DataObjectBase.m_LogType);
                Database.Delete(out _Count, RequestSql);

                // Logged under the user-function log type, not the data-object one, so the count
                // shows up with user activity.
                CLog.Log.AddLog(CLog.LogType.FCT_USER, "Delete expired UserError : " + _Count.ToString());
                _Result = true;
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
            return _Result;
        }

        /// <summary>
        /// Before inserting, Next(0, 50) gives one of 0 to 49 and only 25 triggers the purge, so
        /// the purge runs on about one call in fifty. The purge result is ignored; the return value
        /// comes only from InsertInDB, and an exception from either step is logged and gives false.
        /// </summary>
        public bool Insert(bool _ResetWasChanged)
        {
            Random RandomClean = null;
            bool _Result = false;
            try
            {
                RandomClean = new Random(DateTime.Now.Millisecond);
                if (RandomClean.Next(0, 50) == 25)
                {
                    ClearOldUserErrorFromDBTable();
                }

                // _ResetWasChanged is forwarded unchanged to the base InsertInDB, which performs
                // the actual insert.
                _Result = InsertInDB(_ResetWasChanged);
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
