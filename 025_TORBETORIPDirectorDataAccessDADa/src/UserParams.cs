/*
 * Reads and updates a user's stored preferences in the UserParams table. UserParams is a data
 * object whose field bindings and table name are static, so every instance shares them.
 * UserParamsStatic runs one UPDATE or SELECT per method through an IInfraRemoteDb. Most of its
 * methods create their own connection from InfraFactoryDataAccess, check that it is CONNECTED,
 * fold the database result into a ReturnCodeGeneric, log and swallow exceptions, and destroy the
 * connection in finally. RemoveDefaultBin instead borrows the connection of the caller's
 * transaction and leaves its lifetime to that transaction.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Infrastructure;


    #region UserParams Object definition


    /// <summary>
    /// Class representing UserParams object
    /// </summary>
    [TableDBNameAttribute("UserParams")]


    [Serializable]
    internal class UserParams : DataObjectBase<IDAUserParams,UserParams>, IDAUserParams
    {



        #region Attributes definition

#region Dynamic attributes definition

        #endregion

#region Static attributes definition

        /// <summary>
        /// Dictionnary of all DataObjectBaseBinding respresenting the property Object fields binding
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        /// <summary>
        /// Dictionnary of all DataObjectBaseBinding respresenting the DB fields binding
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        /// <summary>
        ///  Table name
        /// </summary>
        static private string s_TableName = string.Empty;


        #endregion


        #endregion

        #region Constructors definition

        /// <summary>
        /// Default constructor
        /// </summary>
        public UserParams()
            : base("UserError", 0, 0)
        {
        }

        #endregion

        #region Properties definition

        /// <summary>
        /// DataProperties' binding Accessor
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding;} set { s_PropertiesBinding = value; } }

        /// <summary>
        /// DB fields' binding Accessor
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding;} set { s_DBPropertiesBinding = value; } }

        /// <summary>
        ///  Table name Accessor
        /// </summary>
        public override string TableName { get { return s_TableName;} set { s_TableName = value; } }


        #endregion

        #region methods definition


        #endregion
    }
    #endregion

    #region UserParamsStatic Object definition

    /// <summary>
    /// Class representing UserParamsStatic object
    /// </summary>
    [TableDBNameAttribute("UserError")]


    [Serializable]
    internal class UserParamsStatic : IDAUserParamsStatic
    {
        #region static attributes definition

        /// <summary>
        /// logger informations
        /// </summary>
        protected static string m_LogType = "DADataObject";
        #endregion

        #region Methods definition
        /// <summary>
        /// Clears the dictionary reference for every user at once: any row whose LatestDico equals
        /// _keywordTreeId gets -1, so one call can touch many rows. On OK the result carries the
        /// value and code that Update produced. On any other outcome the value is 0 with the
        /// failure code.
        /// </summary>
        public ReturnCodeGeneric<int> RemoveLatestKeywordDictionnaryForAll(int _keywordTreeId)
        {
            // Starts as null so the finally block can tell whether a connection was ever obtained
            // and needs destroying.
            IInfraRemoteDb ipDB = null;
            // The NOT_OK/0 default is what the caller gets if Update hands back null or the code
            // throws before any result is assigned.
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                // A fresh connection is made for this single statement and released in finally.
                // The first argument is a label passed to the factory together with m_LogType.
                ipDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("RemoveLastDictionnary", m_LogType);
                if (ipDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // @1 is bound positionally to the first value after the SQL text in the Update
                    // call. -1 is the value written in place of the removed id.
                    string orderSQL = "UPDATE UserParams SET LatestDico = -1 WHERE LatestDico = @1";
                    ReturnCodeGeneric<int> dbRetVal = ipDB.Update(orderSQL, _keywordTreeId);
                    // Without this check a null result would replace retVal. Keeping the default
                    // leaves the caller with NOT_OK and 0.
                    if (dbRetVal != null)
                    {
                        retVal = dbRetVal;
                    }
                    // Any non-OK outcome forces the value to 0, so a failed call never reports a
                    // leftover number next to its error code.
                    if (retVal != ReturnCode.OK)
                    {
                        retVal.ReturnValue = 0;
                    }
                }
                else
                {
                    // No SQL is sent when the connection did not come up. The value stays at its
                    // default 0.
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so callers only ever see NOT_OK. If
                // retVal already holds the object returned by Update, that object's code is the
                // one overwritten.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retVal.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                // Runs after success, failure and exceptions alike. If creating the connection
                // threw, ipDB is still null and nothing is destroyed.
                if (ipDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(ipDB);
                    ipDB = null;
                }
            }

            return retVal;
        }
        /// <summary>
        /// Same flow as RemoveLatestKeywordDictionnaryForAll, but for LatestKwGrid. Every row
        /// pointing at _keywordGridId is reset to -1, and it reuses the same connection label.
        /// </summary>
        public ReturnCodeGeneric<int> RemoveLatestKeywordGrid(int _keywordGridId)
        {
            IInfraRemoteDb ipDB = null;
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                ipDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("RemoveLastDictionnary", m_LogType);
                if (ipDB.Status == InfraEnumStatus.CONNECTED)
                {
                    // As with LatestDico, all matching rows change, not just one user's.
                    string orderSQL = "UPDATE UserParams SET LatestKwGrid = -1 WHERE LatestKwGrid = @1";
                    ReturnCodeGeneric<int> dbRetVal = ipDB.Update(orderSQL, _keywordGridId);
                    if (dbRetVal != null)
                    {
                        retVal = dbRetVal;
                    }
                    if (retVal != ReturnCode.OK)
                    {
                        retVal.ReturnValue = 0;
                    }
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retVal.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (ipDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(ipDB);
                    ipDB = null;
                }
            }

            return retVal;
        }


        /// <summary>
        /// Stores a grid column-state string for one user. For _userID 5 only the row with UserID 5
        /// is changed. If that user has no row, the UPDATE matches nothing, because this method
        /// never inserts.
        /// </summary>
        public ReturnCodeGeneric<int> UpdateClipListGridParams(string _playListListColumnState, int _userID)
        {
            IInfraRemoteDb ipDB = null;

            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                ipDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateClipListGridParams", m_LogType);
                if (ipDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string orderSQL = "UPDATE UserParams SET ClipListGridParams=@1 WHERE UserID=@2";
                    // Values bind in order: _playListListColumnState fills @1 and _userID fills
                    // @2.
                    ReturnCodeGeneric<int> dbRetVal = ipDB.Update(orderSQL, _playListListColumnState, _userID);
                    if (dbRetVal != null)
                    {
                        retVal = dbRetVal;
                    }
                    if (retVal != ReturnCode.OK)
                    {
                        retVal.ReturnValue = 0;
                    }
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retVal.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (ipDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(ipDB);
                    ipDB = null;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Reads one user's ClipListGridParams text. The return code mirrors what Scalar reported,
        /// but the value is filled only for a non-blank string. A NULL column or "   " gives code
        /// OK with an empty string.
        /// </summary>
        public ReturnCodeGeneric<string> GetClipListGridParams(int _userID)
        {
            IInfraRemoteDb ipDB = null;

            ReturnCodeGeneric<string> retVal = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, string.Empty);

            ReturnCode ret = ReturnCode.NOT_OK;
            // Receives the scalar through the ref argument. It stays null if Scalar assigns
            // nothing.
            object tmp = null;

            try
            {
                ipDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipListGridParams", m_LogType);

                if (ipDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string orderSQL = "SELECT ClipListGridParams FROM UserParams WHERE UserID=@1";
                    ret = ipDB.Scalar(ref tmp, orderSQL, _userID);
                    retVal.ReturnCode = ret;
                    // The blank test trims only for the check; the string is returned untrimmed,
                    // so "  a " comes back as "  a ". A non-string result, such as a number,
                    // leaves the empty default even when the code is OK.
                    if ((ret == ReturnCode.OK)
                        && (tmp != null)
                        && (tmp != System.DBNull.Value)
                        && (tmp is string)
                        && (!string.IsNullOrEmpty(((string)tmp).Trim())))
                    {
                        retVal.ReturnValue = (string)tmp;
                    }
                }
                else
                {
                    // The empty-string default is kept, so callers must read the code to tell "no
                    // connection" from "no setting".
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retVal.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (ipDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(ipDB);
                    ipDB = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Mirror of GetClipListGridParams for the MPlaylistGridParams column, with the same rules:
        /// OK plus an empty string when the column is NULL or blank. It passes the label
        /// "GetClipListGridParams" to the factory.
        /// </summary>
        public ReturnCodeGeneric<string> GetMPlaylistGridParams(int _userID)
        {
            IInfraRemoteDb ipDB = null;

            ReturnCodeGeneric<string> retVal = new ReturnCodeGeneric<string>(ReturnCode.NOT_OK, string.Empty);

            ReturnCode ret = ReturnCode.NOT_OK;
            object tmp = null;

            try
            {
                ipDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetClipListGridParams", m_LogType);

                if (ipDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string orderSQL = "SELECT MPlaylistGridParams FROM UserParams WHERE UserID=@1";
                    ret = ipDB.Scalar(ref tmp, orderSQL, _userID);
                    retVal.ReturnCode = ret;
                    if ((ret == ReturnCode.OK)
                        && (tmp != null)
                        && (tmp != System.DBNull.Value)
                        && (tmp is string)
                        && (!string.IsNullOrEmpty(((string)tmp).Trim())))
                    {
                        retVal.ReturnValue = (string)tmp;
                    }
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retVal.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (ipDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(ipDB);
                    ipDB = null;
                }
            }
            return retVal;
        }


        /// <summary>
        /// Mirror of UpdateClipListGridParams for the MPlaylistGridParams column. It changes at
        /// most the rows of _userID and inserts nothing.
        /// </summary>
        public ReturnCodeGeneric<int> UpdateMPlaylistGridParams(string _playListListColumnState, int _userID)
        {
            IInfraRemoteDb ipDB = null;

            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                ipDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateClipListGridParams", m_LogType);
                if (ipDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string orderSQL = "UPDATE UserParams SET MPlaylistGridParams=@1 WHERE UserID=@2";
                    ReturnCodeGeneric<int> dbRetVal = ipDB.Update(orderSQL, _playListListColumnState, _userID);
                    if (dbRetVal != null)
                    {
                        retVal = dbRetVal;
                    }
                    if (retVal != ReturnCode.OK)
                    {
                        retVal.ReturnValue = 0;
                    }
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retVal.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (ipDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(ipDB);
                    ipDB = null;
                }
            }

            return retVal;
        }



        /// <summary>
        /// Resets DefaultBinID to -1 for every user whose default bin is in _binIDs. It runs on the
        /// caller's transaction connection, so its effect stands or falls with that transaction. A
        /// null or empty list returns NOT_OK without reaching the database.
        /// </summary>
        public ReturnCodeGeneric<int> RemoveDefaultBin(IDADBTransaction _transaction, List<int> _binIDs)
        {
            IInfraRemoteDb ipDB = null;
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            string orderSQL;
            try
            {
                if ((_binIDs != null) && (_binIDs.Count > 0))
                {
                    // The cast requires the transaction to be a PrivateDBTransaction. Any other
                    // implementation throws InvalidCastException, which the catch turns into
                    // NOT_OK.
                    ipDB = ((PrivateDBTransaction)_transaction).IPRemoteDB;
                    if (ipDB.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The ids are concatenated rather than bound. For _binIDs [3, 7] the text
                        // ends in "IN (3,7)". Because the list holds ints, only digits, minus
                        // signs and commas enter the SQL.
                        orderSQL = "UPDATE UserParams SET DefaultBinID=-1 WHERE DefaultBinID IN (" + string.Join(",", _binIDs)
                        + ")";
                        // The result is taken straight from Update. Unlike the self-connecting
                        // methods, its value is not reset to 0 on failure.
                        retVal = ipDB.Update(orderSQL);
                    }
                    else
                    {
                        retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NOT_OK;
                }
            }
            catch (Exception ex)
            {
                // There is no finally here, because the connection belongs to the transaction and
                // its caller is responsible for it.
                retVal.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return retVal;
        }
        /// <summary>
        /// Reads one user's LatestLayout. The value is set only when the scalar arrives boxed as an
        /// int; a boxed long or decimal fails the is-int test and leaves 0 even with code OK. A
        /// NULL column also yields OK with 0.
        /// </summary>
        public ReturnCodeGeneric<int> GetLatestLayoutParams(int _userID)
        {
            IInfraRemoteDb ipDB = null;
            string orderSQL;
            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            ReturnCode ret = ReturnCode.NOT_OK;
            try
            {

                ipDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLatestLayoutParams", m_LogType);

                if (ipDB.Status == InfraEnumStatus.CONNECTED)
                {
                    orderSQL = "SELECT LatestLayout FROM UserParams WHERE UserID=@1";
                    object tmp = null;
                    ret = ipDB.Scalar(ref tmp, orderSQL, _userID);
                    // The code is copied before the type checks, so OK alone does not prove that a
                    // layout value was found.
                    retVal.ReturnCode = ret;
                    if ((ret == ReturnCode.OK)
                       && (tmp != null) && (tmp != System.DBNull.Value) && (tmp is int))
                    {
                        retVal.ReturnValue = (int)tmp;
                    }
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retVal.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (ipDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(ipDB);
                    ipDB = null;
                }
            }
            return retVal;
        }

        public ReturnCodeGeneric<int> UpdateLatestLayoutParams(int _latestLayout, int _userID)
        {
            IInfraRemoteDb ipDB = null;

            ReturnCodeGeneric<int> retVal = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);

            try
            {
                ipDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateLatestLayoutParams", m_LogType);
                if (ipDB.Status == InfraEnumStatus.CONNECTED)
                {
                    string orderSQL = "UPDATE UserParams SET LatestLayout=@1 WHERE UserID=@2";
                    ReturnCodeGeneric<int> dbRetVal = ipDB.Update(orderSQL, _latestLayout, _userID);
                    if (dbRetVal != null)
                    {
                        retVal = dbRetVal;
                    }
                    if (retVal != ReturnCode.OK)
                    {
                        retVal.ReturnValue = 0;
                    }
                }
                else
                {
                    retVal.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retVal.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (ipDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(ipDB);
                    ipDB = null;
                }
            }
            return retVal;
        }

        #endregion

    }
    #endregion
}
