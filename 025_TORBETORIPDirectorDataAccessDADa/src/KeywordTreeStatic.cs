/*
 * Reads and writes keyword trees held in the KeywordTree, KeywordTreeElem and KeywordTreeAccess
 * tables, and returns each outcome as a return code, most of them wrapped with a value. Most
 * methods follow one pattern: they take a remote database connection from the factory or from a
 * caller's transaction, check it is connected, run one statement with numbered @1, @2
 * placeholders, copy the result into the wrapper and, in finally, close any reader and then
 * destroy any connection they created themselves. Connections taken from a transaction are left
 * open for the transaction's owner. A tree counts as locked while its LockedBy column holds a user
 * ID. The tree-list queries build SQL text here and pass it to a keyword tree object's
 * SelectFromDB.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Linq;
using System.Dynamic;

using Infra = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraRemoteDb = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Has no instance state apart from the log category, so any instance gives the same results.
    /// Every method that catches an exception logs it under m_LogType rather than letting it reach
    /// the caller.
    /// </summary>
    internal class KeywordTreeStatic : IDAKeywordTreeStatic
    {
        /// <summary>
        /// Lists the IDs of the trees whose element rows refer to the given keyword. If the
        /// connection is down, the code is NONE_DATABASE_CONNECTED and the list is empty. A failed
        /// query gives NOT_OK.
        /// </summary>
        public Infra.ReturnCodeGeneric<List<Int32>> GetAllIDUsingKeyword(Int32 _keywordID)
        {

            Infra.ReturnCodeGeneric<List<Int32>> returnCode = new Infra.ReturnCodeGeneric<List<System.Int32>>(Infra.ReturnCode.NOT_OK, new List<Int32>());
            InfraRemoteDb.IInfraRemoteDb infraRemoteDb = null;
            SqlDataReader sqlDataReader = null;
            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllIDUsingKeyword", m_LogType);
                // When the factory returns a connection that is not connected, no query runs. The
                // connection is still destroyed in finally because the variable is already set.
                if (infraRemoteDb.Status == InfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    // DISTINCT makes each tree ID appear once, even when the keyword appears in
                    // several elements of the same tree.
                    String query = "SELECT DISTINCT KeywordTreeID FROM KeywordTreeElem WHERE KWID=@1";

                    // Select fills the reader through the ref argument. Its code is stored first,
                    // so rows are read only after an OK result.
                    returnCode.ReturnCode = infraRemoteDb.Select(ref sqlDataReader, query, _keywordID);
                    if (returnCode == Infra.ReturnCode.OK)
                    {
                        while (sqlDataReader.Read())
                            returnCode.ReturnValue.Add(sqlDataReader.GetInt32(0));
                    }
                }
                else
                    returnCode.ReturnCode = Infra.ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                // A failure while reading leaves any IDs already added in the list, so callers
                // must go by the code and not by whether the list is empty.
                returnCode.ReturnCode = Infra.ReturnCode.NOT_OK;
            }
            finally
            {
                // The reader is closed before its connection is destroyed, and both variables are
                // cleared, so this cleanup is the only release path on success and on failure.
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                    sqlDataReader.Dispose();
                    sqlDataReader = null;
                }
                if (infraRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                    infraRemoteDb = null;
                }
            }

            return returnCode;

        }

        /// <summary>
        /// Returns the ID of every keyword tree, with no user filter, in the order the database
        /// returns the rows.
        /// </summary>
        public Infra.ReturnCodeGeneric<List<Int32>> GetAllIDOfKeywordTree()
        {
            String query = String.Empty;

            InfraRemoteDb.IInfraRemoteDb infraRemoteDb = null;
            SqlDataReader sqlDataReader = null;

            Infra.ReturnCodeGeneric<List<Int32>> returnCode = new Infra.ReturnCodeGeneric<List<System.Int32>>(Infra.ReturnCode.NOT_OK, new List<Int32>());
            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetAllIDOfKeywordTree", m_LogType);
                if (infraRemoteDb.Status == InfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    query = "SELECT ID FROM KeywordTree;";

                    returnCode.ReturnCode = infraRemoteDb.Select(ref sqlDataReader, query);
                    if (returnCode == Infra.ReturnCode.OK)
                    {
                        // Starts a new list once the select succeeds, so only rows from this
                        // reader can end up in the result.
                        returnCode.ReturnValue = new List<Int32>();
                        while (sqlDataReader.Read())
                            returnCode.ReturnValue.Add(sqlDataReader.GetInt32(0));
                    }
                }
                else
                    returnCode.ReturnCode = Infra.ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception exception)
            {
                // The return code is reset here, so a partly read list is never reported as OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCode.ReturnCode = Infra.ReturnCode.NOT_OK;
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                    sqlDataReader.Dispose();
                    sqlDataReader = null;
                }
                if (infraRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                    infraRemoteDb = null;
                }
            }

            return returnCode;

        }

        /// <summary>
        /// Same as the search overload with an empty term array, which produces no search clause at
        /// all.
        /// </summary>
        public Infra.ReturnCodeGeneric<List<IDAKeywordTree>> GetKeywordTree(IDAUserManager _userManager, IDAOrderBy<IDAKeywordTree> _orderBy)
        {
            return GetKeywordTree(new String[] {}, _userManager, _orderBy);
        }

        /// <summary>
        /// Builds a filtered and ordered select of tree rows and lets a keyword tree object run it
        /// and turn the rows into objects. The user manager supplies the access condition, and each
        /// search term adds a pair of LIKE tests.
        /// </summary>
        public Infra.ReturnCodeGeneric<List<IDAKeywordTree>> GetKeywordTree(String[] _searchStrings, IDAUserManager _userManager, IDAOrderBy<IDAKeywordTree> _orderBy)
        {
            Infra.ReturnCodeGeneric<List<IDAKeywordTree>> returnCode = new Infra.ReturnCodeGeneric<List<IDAKeywordTree>>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                String userManagerClause;
                // With no user manager, the clause " 1=1 " keeps the WHERE valid and places no
                // limit on which trees are returned.
                if (_userManager != null)
                    userManagerClause = _userManager.DictionaryClause;
                else
                    userManagerClause = " 1=1 ";

                if (_searchStrings == null)
                    _searchStrings = new String[] { };
                // A null order is replaced by a default one from the factory, so GetOrderBy can
                // always be called when the query is built.
                if (_orderBy == null)
                    _orderBy = DAFactory.Instance.CreateIDAOrderBy<IDAKeywordTree>("GetKeywordTree");

                List<Object> sqlParams = new List<Object>();
                StringBuilder sbSearchClause = new StringBuilder();
                // For the terms {"abc", "x"} this builds "AND (UPPER(Name) LIKE @1 OR
                // UPPER(Description) LIKE @1 OR UPPER(Name) LIKE @2 OR UPPER(Description) LIKE
                // @2)". The parameters are "%abc%" and "%x%", so both columns of one term share
                // the same parameter number.
                if (_searchStrings.Length > 0)
                {
                    for (int i = 0; i < _searchStrings.Length; i++)
                    {
                        sbSearchClause.Append("UPPER(Name) LIKE @").Append(i + 1).Append(" OR UPPER(Description) LIKE @").Append(i + 1);
                        sbSearchClause.Append(" OR ");

                        // Parameter i+1 matches the position in sqlParams, so the term order and
                        // the placeholder numbers stay in step.
                        sqlParams.Add("%" + _searchStrings[i] + "%");
                    }
                    // Cuts the " OR " left after the last term, which is four characters, before
                    // the group is wrapped in "AND (" and ")".
                    sbSearchClause.Length -= " OR ".Length;
                    sbSearchClause.Insert(0, "AND (");
                    sbSearchClause.Append(")");
                }

                //On remplie le constructeur
                StringBuilder sb = new StringBuilder();
                // The user clause comes straight after WHERE so that the search clause, which
                // starts with AND, joins it. With no terms, only spaces separate the user clause
                // from the ORDER BY text.
                sb.Append("select ID, Name, Description, Date from KeywordTree WHERE ");
                sb.Append(userManagerClause);
                sb.Append(" ").Append(sbSearchClause).Append(" ");
                sb.Append(_orderBy.GetOrderBy());

                IDAPrivateKeywordTree keywordTree = FactoryPrivate.Instance.CreateKeywordTree();
                // The wrapper is replaced wholesale by SelectFromDB's result, so its code and list
                // are whatever that call reports.
                returnCode = keywordTree.SelectFromDB(sb.ToString(), sqlParams.ToArray(), false);
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                // If the exception came before SelectFromDB returned, the wrapper is still the
                // initial one and its value is null.
                returnCode.ReturnCode = Infra.ReturnCode.NOT_OK;
            }

            return returnCode;

        }

        /// <summary>
        /// Lists the keyword IDs stored in the elements of one tree. There is no DISTINCT, so a
        /// keyword used by two elements appears twice.
        /// </summary>
        public Infra.ReturnCodeGeneric<List<Int32>> GetKeywordIdFromTree(Int32 _keywordTreeId)
        {
            InfraRemoteDb.IInfraRemoteDb infraRemoteDb = null;
            SqlDataReader sqlDataReader = null;

            Infra.ReturnCodeGeneric<List<Int32>> keywordIdFromTree = new Infra.ReturnCodeGeneric<List<Int32>>(Infra.ReturnCode.NOT_OK, new List<Int32>());
            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywordIdFromTree", m_LogType);
                if (infraRemoteDb.Status == InfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    String query = "SELECT KWID FROM KeywordTreeElem WHERE KeywordTreeID = @1";

                    keywordIdFromTree.ReturnCode = infraRemoteDb.Select(ref sqlDataReader, query, _keywordTreeId);
                    if (keywordIdFromTree == Infra.ReturnCode.OK)
                    {
                        while (sqlDataReader.Read())
                            keywordIdFromTree.ReturnValue.Add(sqlDataReader.GetInt32(0));
                    }
                }
                else
                    keywordIdFromTree.ReturnCode = Infra.ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                keywordIdFromTree.ReturnCode = Infra.ReturnCode.NOT_OK;
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                    sqlDataReader.Dispose();
                    sqlDataReader = null;
                }
                if (infraRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                    infraRemoteDb = null;
                }
            }

            return keywordIdFromTree;

        }

        /// <summary>
        /// Tells who holds the lock on a tree. The value is null when the tree is unlocked or
        /// missing, and the code alone shows whether the query ran.
        /// </summary>
        public Infra.ReturnCodeGeneric<IDAUserIdLogin> IsLockedAndWithWho(int _keywordTreeId)
        {
            InfraRemoteDb.IInfraRemoteDb infraRemoteDb = null;
            SqlDataReader sqlDataReader = null;
            Infra.ReturnCodeGeneric<IDAUserIdLogin> returnCode = new Infra.ReturnCodeGeneric<IDAUserIdLogin>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("isLockedAndWithWho", m_LogType);
                if (infraRemoteDb.Status == InfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    // The inner join to Users yields no row when LockedBy is null or names no
                    // existing user. Both cases end with an OK code and a null value.
                    String query = "SELECT TOP 1 LockedBy, Users.Login FROM KeywordTree JOIN Users ON LockedBy = Users.ID WHERE KeywordTree.ID = @1";

                    returnCode.ReturnCode = infraRemoteDb.Select(ref sqlDataReader, query, _keywordTreeId);
                    // The checks are ordered so that Read runs only after an OK select, and column
                    // 0 is read only when a row exists. An unlocked tree never creates a user
                    // object.
                    if (returnCode == Infra.ReturnCode.OK && sqlDataReader.Read() && !sqlDataReader.IsDBNull(0))
                    {
                        IDAUserIdLogin userId = FactoryPrivate.Instance.CreateUserIdLogin();
                        userId.Id = sqlDataReader.GetInt32(0);
                        // A null login leaves Login unset on the new object. A login that is
                        // present is trimmed of padding before it is returned.
                        if (!sqlDataReader.IsDBNull(1))
                            userId.Login = sqlDataReader.GetString(1).Trim();
                        returnCode.ReturnValue = userId;
                    }
                }
                else
                    returnCode.ReturnCode = Infra.ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCode.ReturnCode = Infra.ReturnCode.NOT_OK;
            }
            finally
            {
                if (sqlDataReader != null)
                {
                    sqlDataReader.Close();
                    sqlDataReader = null;
                }
                if (infraRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                    infraRemoteDb = null;
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Checks for a lock inside the caller's transaction, so the read sees the transaction's
        /// own uncommitted updates. The connection belongs to the transaction and is not destroyed
        /// here.
        /// </summary>
        public Infra.ReturnCodeGeneric<bool> IsLocked(IDADBTransaction _dbTransaction, int _keywordTreeId)
        {
            Infra.ReturnCodeGeneric<bool> returnCode = new Infra.ReturnCodeGeneric<bool>(Infra.ReturnCode.NOT_OK, false);

            try
            {
                InfraRemoteDb.IInfraRemoteDb infraRemoteDb = ((PrivateDBTransaction)_dbTransaction).IPRemoteDB;
                if (infraRemoteDb.Status == InfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    String query = "SELECT LockedBy FROM KeywordTree WHERE ID=@1";
                    Object value = null;
                    returnCode.ReturnCode = infraRemoteDb.Scalar(ref value, query, _keywordTreeId);
                    // Locked means LockedBy holds a value. A null or DBNull result, which covers
                    // both an unlocked tree and an unknown ID, gives false with an OK code. A
                    // failed scalar call leaves the value at its initial false.
                    if ((returnCode == Infra.ReturnCode.OK) && (value != null) && (value != DBNull.Value))
                        returnCode.ReturnValue = true;
                    else if (returnCode == Infra.ReturnCode.OK)
                        returnCode.ReturnValue = false;
                }
                else
                    returnCode.ReturnCode = Infra.ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCode.ReturnCode = Infra.ReturnCode.NOT_OK;
            }

            return returnCode;
        }

        /// <summary>
        /// Delegates entirely to the user-parameter data access, passing the tree ID through
        /// unchanged and returning its code.
        /// </summary>
        public Infra.ReturnCode RemoveLatestDictionnaryForAll(int _keywordTreeId)
        {
            return DAStatic.Instance.UserParamsStatic.RemoveLatestKeywordDictionnaryForAll(_keywordTreeId);
        }

        /// <summary>
        /// Reads the description of one tree. A missing row, a null column or a value that is not a
        /// string all give an OK code with a null value. Only a failed call or an exception gives
        /// NOT_OK.
        /// </summary>
        public Infra.ReturnCodeGeneric<String> GetDescription(int _keywordTreeId)
        {
            InfraRemoteDb.IInfraRemoteDb infraRemoteDb = null;
            Infra.ReturnCodeGeneric<String> returnCode = new Infra.ReturnCodeGeneric<String>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDescription", m_LogType);
                if (infraRemoteDb.Status == InfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    String query = "Select Description FROM KeywordTree WHERE ID=@1";
                    Object value = null;
                    returnCode.ReturnCode = infraRemoteDb.Scalar(ref value, query, _keywordTreeId);
                    if ((returnCode == Infra.ReturnCode.OK) && (value != null) && (value != DBNull.Value) && (value is String))
                        returnCode.ReturnValue = (String)value;
                    else if (returnCode == Infra.ReturnCode.OK)
                        returnCode.ReturnValue = null;
                }
                else
                    returnCode.ReturnCode = Infra.ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCode.ReturnCode = Infra.ReturnCode.NOT_OK;
            }
            finally
            {
                if (infraRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                    infraRemoteDb = null;
                }
            }

            return returnCode;

        }

        /// <summary>
        /// Same pattern as GetDescription but for the Name column, so a null value with an OK code
        /// means no usable name was found.
        /// </summary>
        public Infra.ReturnCodeGeneric<String> GetName(int _keywordTreeId)
        {
            InfraRemoteDb.IInfraRemoteDb infraRemoteDb = null;
            Infra.ReturnCodeGeneric<String> returnCode = new Infra.ReturnCodeGeneric<String>(Infra.ReturnCode.NOT_OK, null);

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetName", m_LogType);
                if (infraRemoteDb.Status == InfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    String query = "Select Name FROM KeywordTree WHERE ID=@1";
                    Object value = null;
                    returnCode.ReturnCode = infraRemoteDb.Scalar(ref value, query, _keywordTreeId);
                    if ((returnCode == Infra.ReturnCode.OK) && (value != null) && (value != DBNull.Value) && (value is String))
                        returnCode.ReturnValue = (String)value;
                    else if (returnCode == Infra.ReturnCode.OK)
                        returnCode.ReturnValue = null;
                }
                else
                    returnCode.ReturnCode = Infra.ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCode.ReturnCode = Infra.ReturnCode.NOT_OK;
            }
            finally
            {
                if (infraRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                    infraRemoteDb = null;
                }
            }

            return returnCode;

        }

        /// <summary>
        /// Sets or clears the lock on its own short-lived connection, which it always destroys
        /// afterwards. An exception here is logged only, and the wrapper built at the start is
        /// returned unchanged.
        /// </summary>
        public Infra.ReturnCodeGeneric<Int32> LockTreeWithUser(Int32 _keywordTreeId, Int32 _userId)
        {
            Infra.ReturnCodeGeneric<Int32> returnCode = new Infra.ReturnCodeGeneric<Int32>(-1);
            InfraRemoteDb.IInfraRemoteDb infraRemoteDb = null;
            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("LockTreeWithUser", m_LogType);
                returnCode = LockTreeWithUser(infraRemoteDb, _keywordTreeId, _userId);
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            finally
            {
                // Cleanup has its own try, so a failure while destroying the connection is logged
                // and cannot replace the lock result already obtained.
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Runs the lock update on the transaction's connection, so it commits or rolls back with
        /// the caller's other statements. No connection is destroyed here.
        /// </summary>
        public Infra.ReturnCodeGeneric<Int32> LockTreeWithUser(IDADBTransaction _dbTransaction, Int32 _keywordTreeId, Int32 _userId)
        {
            return LockTreeWithUser(((PrivateDBTransaction)_dbTransaction).IPRemoteDB, _keywordTreeId, _userId);
        }

        /// <summary>
        /// Shared core of both public overloads. A positive user ID stores that user in LockedBy.
        /// Zero or a negative ID clears the lock whatever user held it.
        /// </summary>
        private Infra.ReturnCodeGeneric<Int32> LockTreeWithUser(InfraRemoteDb.IInfraRemoteDb _ipRemoteDb, Int32 _keywordTreeId, Int32 _userId)
        {
            Infra.ReturnCodeGeneric<Int32> returnCode = new Infra.ReturnCodeGeneric<Int32>(Infra.ReturnCode.NOT_OK, 0);
            try
            {
                if (_ipRemoteDb.Status == InfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    String query;
                    // For example, a call with user 0 and tree 12 runs "SET LockedBy = null WHERE
                    // ID = @2" with parameters (0, 12).
                    if (_userId <= 0)
                        query = "UPDATE KeywordTree SET LockedBy = null WHERE ID = @2";
                    else
                        query = "UPDATE KeywordTree SET LockedBy = @1 WHERE ID = @2";

                    // Both values are always passed, so the tree ID stays at position @2 even when
                    // the clearing query never uses @1.
                    Infra.ReturnCodeGeneric<Int32> ret = _ipRemoteDb.Update(query, _userId, _keywordTreeId);
                    // A null result from Update keeps the NOT_OK wrapper built above, instead of
                    // returning null to the caller.
                    if (ret != null)
                        returnCode = ret;

                    // Whatever value comes back with a failed update is replaced by 0, so callers
                    // never see a value from a failed call.
                    if (returnCode != Infra.ReturnCode.OK)
                        returnCode.ReturnValue = 0;
                }
                else
                    returnCode.ReturnCode = Infra.ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCode.ReturnCode = Infra.ReturnCode.NOT_OK;
            }

            return returnCode;

        }

        /// <summary>
        /// Clears every lock held by one user in a single statement, whatever the number of trees.
        /// If the user holds no lock, no rows change.
        /// </summary>
        public Infra.ReturnCodeGeneric<Int32> UnlockAllFromUser(Int32 _userId)
        {
            Infra.ReturnCodeGeneric<Int32> returnCode = new Infra.ReturnCodeGeneric<Int32>(Infra.ReturnCode.NOT_OK, 0);
            InfraRemoteDb.IInfraRemoteDb infraRemoteDb = null;
            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UnlockAllFromUser", m_LogType);
                if (infraRemoteDb.Status == InfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    String query = "UPDATE KeywordTree SET LockedBy = NULL WHERE LockedBy = @1";
                    Infra.ReturnCodeGeneric<Int32> ret = infraRemoteDb.Update(query, _userId);

                    if (ret != null)
                        returnCode = ret;

                    if (returnCode != Infra.ReturnCode.OK)
                        returnCode.ReturnValue = 0;
                }
                else
                    returnCode.ReturnCode = Infra.ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCode.ReturnCode = Infra.ReturnCode.NOT_OK;
            }
            finally
            {
                if (infraRemoteDb != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                    infraRemoteDb = null;
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Clears a tree's lock only when the given user holds it, using the caller's transaction.
        /// If another user holds the lock, no row matches and that lock stays in place.
        /// </summary>
        public Infra.ReturnCodeGeneric<Int32> UnlockTree(IDADBTransaction _dbTransaction, Int32 _treeId, Int32 _userId)
        {
            InfraRemoteDb.IInfraRemoteDb infraRemoteDb = null;
            Infra.ReturnCodeGeneric<Int32> returnCode = new Infra.ReturnCodeGeneric<Int32>(Infra.ReturnCode.NOT_OK, 0);

            try
            {
                infraRemoteDb = ((PrivateDBTransaction)_dbTransaction).IPRemoteDB;
                if (infraRemoteDb.Status == InfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    String query = "UPDATE KeywordTree SET LockedBy = NULL WHERE ID = @1 AND LockedBy = @2";
                    Infra.ReturnCodeGeneric<Int32> ret = infraRemoteDb.Update(query, _treeId, _userId);

                    if (ret != null)
                        returnCode = ret;

                    if (returnCode != Infra.ReturnCode.OK)
                        returnCode.ReturnValue = 0;
                }
                else
                    returnCode.ReturnCode = Infra.ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCode.ReturnCode = Infra.ReturnCode.NOT_OK;
            }
            finally
            {
                // The variable only ever holds the transaction's connection, so this test keeps
                // the connection owned by the transaction from being destroyed here.
                if (infraRemoteDb != null && infraRemoteDb != ((PrivateDBTransaction)_dbTransaction).IPRemoteDB)
                {
                    InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                    infraRemoteDb = null;
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Adds a tree with a name and description, leaving the Date column to the database. The
        /// value starts at -1 and is then replaced by whatever Insert returns.
        /// </summary>
        public Infra.ReturnCodeGeneric<Int32> InsertNewKeywordTree(String _name, String _description)
        {
            String query = String.Empty;

            InfraRemoteDb.IInfraRemoteDb infraRemoteDb = null;
            Infra.ReturnCodeGeneric<Int32> returnCode = new Infra.ReturnCodeGeneric<Int32>(Infra.ReturnCode.NOT_OK, -1);
            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertNewKeywordTree", m_LogType);
                if (infraRemoteDb.Status == InfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    query = "INSERT INTO KeywordTree(Name,Description) VALUES (@1, @2)";

                    // Insert's wrapper replaces the local one entirely, so a null return from
                    // Insert reaches the caller as null.
                    returnCode = infraRemoteDb.Insert(query, _name, _description);
                }
                else
                    returnCode.ReturnCode = Infra.ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCode.ReturnCode = Infra.ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Same as the two-argument insert, but also stores the given date in the Date column.
        /// </summary>
        public Infra.ReturnCodeGeneric<Int32> InsertNewKeywordTree(String _name, String _description, DateTime _date)
        {
            String query = String.Empty;

            InfraRemoteDb.IInfraRemoteDb infraRemoteDb = null;
            Infra.ReturnCodeGeneric<Int32> returnCode = new Infra.ReturnCodeGeneric<Int32>(Infra.ReturnCode.NOT_OK, -1);
            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertNewKeywordTree", m_LogType);
                if (infraRemoteDb.Status == InfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    query = "INSERT INTO KeywordTree(Name,Description,Date) VALUES (@1, @2,@3)";

                    returnCode = infraRemoteDb.Insert(query, _name, _description, _date);
                }
                else
                    returnCode.ReturnCode = Infra.ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCode.ReturnCode = Infra.ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Records the user's access to a tree with IsProprio always set to true. The parameter
        /// order is user, tree, flag, which matches the column list.
        /// </summary>
        public Infra.ReturnCodeGeneric<Int32> InsertKeywordTreeAccess(Int32 _keywordTreeID, Int32 _userId)
        {
            InfraRemoteDb.IInfraRemoteDb infraRemoteDb = null;

            String query = String.Empty;

            Infra.ReturnCodeGeneric<Int32> returnCode = new Infra.ReturnCodeGeneric<Int32>(Infra.ReturnCode.NOT_OK, -1);
            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertKeywordTreeAccess", m_LogType);
                if (infraRemoteDb.Status == InfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    query = "INSERT INTO KeywordTreeAccess (UserID, KeywordTreeID, IsProprio) VALUES (@1,@2,@3)";

                    returnCode = infraRemoteDb.Insert(query, _userId, _keywordTreeID, true);
                }
                else
                    returnCode.ReturnCode = Infra.ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCode.ReturnCode = Infra.ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                }
            }

            return returnCode;

        }

        /// <summary>
        /// Deletes a tree together with its access rows and element rows. If a step fails, the next
        /// one is not run, and nothing in this method undoes the rows already deleted.
        /// </summary>
        public Infra.ReturnCode DeleteKeywordTree(Int32 _keywordTreeID)
        {
            Infra.ReturnCode returnCode = Infra.ReturnCode.NOT_OK;
            InfraRemoteDb.IInfraRemoteDb infraRemoteDb = null;

            String query = "";
            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteKeywordTree", m_LogType);
                if (infraRemoteDb.Status == InfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    // The rows that refer to the tree go first, access rows and then elements, and
                    // the KeywordTree row goes last. The code returned is that of the last delete
                    // that ran.
                    query = "DELETE FROM KeywordTreeAccess WHERE KeywordTreeID = @1";
                    returnCode = infraRemoteDb.Delete(query, _keywordTreeID);

                    if (returnCode == Infra.ReturnCode.OK)
                    {
                        query = "DELETE FROM KeywordTreeElem WHERE KeywordTreeID = @1";
                        returnCode = infraRemoteDb.Delete(query, _keywordTreeID);

                        if (returnCode == Infra.ReturnCode.OK)
                        {
                            query = "DELETE FROM KeywordTree WHERE ID = @1";

                            returnCode = infraRemoteDb.Delete(query, _keywordTreeID);
                        }
                    }
                }
                else
                    returnCode = Infra.ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCode = Infra.ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Overwrites both the name and the description of one tree. An unknown ID updates nothing,
        /// and the code comes straight from Update.
        /// </summary>
        public Infra.ReturnCode UpdateKeywordTree(Int32 _keywordTreeID, String _name, String _description)
        {
            Infra.ReturnCode returnCode = Infra.ReturnCode.NOT_OK;
            InfraRemoteDb.IInfraRemoteDb infraRemoteDb = null;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateKeywordTree", m_LogType);
                if (infraRemoteDb.Status == InfraRemoteDb.InfraEnumStatus.CONNECTED)
                {
                    String query = "UPDATE KeywordTree SET Name = @1, Description = @2 WHERE ID = @3";
                    returnCode = infraRemoteDb.Update(query, _name, _description, _keywordTreeID);
                }
                else
                    returnCode = Infra.ReturnCode.NONE_DATABASE_CONNECTED;
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                returnCode = Infra.ReturnCode.NOT_OK;
            }
            finally
            {
                try
                {
                    if (infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                        infraRemoteDb = null;
                    }
                }
                catch (Exception exception)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                }
            }

            return returnCode;
        }

        /// <summary>
        /// Loads the tree rows allowed by a caller-supplied clause, without the search terms and
        /// ordering used by GetKeywordTree. It returns null itself, not a wrapper, when the select
        /// fails or gives no list.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCodeGeneric<List<IDAKeywordTree>> GetKeywordTreeLight(string _UserManagerClause)
        {
            Infra.ReturnCodeGeneric<List<IDAKeywordTree>> _returnCode = new Infra.ReturnCodeGeneric<List<IDAKeywordTree>>(null);
            string _query = string.Empty;
            IDAPrivateKeywordTree _keywordTree = null;

            try
            {
                // The clause is placed into the SQL text as given, and no parameters are passed,
                // so it must already be complete SQL.
                _query = @"SELECT * FROM KeywordTree WHERE " + _UserManagerClause + " ";

                _keywordTree = new KeywordTree();

                _returnCode.ReturnValue = new List<IDAKeywordTree>();
                Infra.ReturnCodeGeneric<List<IDAKeywordTree>> _result = _keywordTree.SelectFromDB(_query, new object[0], false);
                // The wrapper is cast to its code and used as a condition, and only an OK result
                // with a non-null list is copied across.
                if ((Infra.ReturnCode)_result && _result.ReturnValue != null)
                {
                    _returnCode.ReturnCode = Infra.ReturnCode.OK;
                    _returnCode.ReturnValue = _result.ReturnValue;
                }
                else
                {
                    _returnCode = null;
                }

            }
            catch (Exception _exception)
            {
                // After an exception the wrapper is returned holding the empty list set above,
                // with the code given by the one-argument constructor.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);
            }

            return _returnCode;
        }


        /// <summary>
        /// Like GetKeywordTreeLight but limited to a single ThirdPartyID, and each tree found also
        /// gets its element tree loaded. It returns null when the select fails.
        /// </summary>
        public Infra.ReturnCodeGeneric<List<IDAKeywordTree>> GetFullKeywordTreeForAPIByThirdPartyID(string _UserManagerClause, string _ThirdPartyID)
        {
            Infra.ReturnCodeGeneric<List<IDAKeywordTree>> _returnCode = new Infra.ReturnCodeGeneric<List<IDAKeywordTree>>(null);
            string _query = string.Empty;
            IDAPrivateKeywordTree _keywordTree = null;

            try
            {
                // The caller's clause is text, while the third-party ID is passed as parameter @1.
                _query = "SELECT * FROM KeywordTree WHERE " + _UserManagerClause + " AND ThirdPartyID = @1 ";

                _keywordTree = FactoryPrivate.Instance.CreateKeywordTree();

                _returnCode.ReturnValue = new List<IDAKeywordTree>();
                Infra.ReturnCodeGeneric<List<IDAKeywordTree>> _result = _keywordTree.SelectFromDB(_query, new object[] { _ThirdPartyID }, false);
                if ((Infra.ReturnCode)_result && _result.ReturnValue != null)
                {
                    // Each tree is initialised and then refreshed from the database. A failed
                    // refresh is skipped silently, and the tree stays in the result.
                    for (int i = 0; i < _result.ReturnValue.Count; i++)
                    {
                        _result.ReturnValue[i].InitTree();
                        if (_result.ReturnValue[i].KeywordTreeElems.RefreshFromDB())
                        {
                            // After a successful refresh, the root element is given its tree's ID,
                            // so the loaded element tree points to its owner.
                            _result.ReturnValue[i].KeywordTreeElems.Root.KeywordTreeID.Value = _result.ReturnValue[i].ID.Value;
                        }
                    }

                    _returnCode.ReturnValue = _result.ReturnValue;
                    // The code is set to OK even if some element refreshes failed, since only the
                    // outer select decides success.
                    _returnCode.ReturnCode = Infra.ReturnCode.OK;
                }
                else
                {
                    _returnCode = null;
                }
            }
            catch (Exception _exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);
            }

            return _returnCode;
        }

        /// <summary>
        /// Finds a tree's ID from its Guid. Guid.Empty skips the query, and a missing row keeps
        /// Int32.MinValue as the value.
        /// </summary>
        public Infra.ReturnCodeGeneric<Int32> GetIDByGuid(Guid _Guid)
        {
            InfraRemoteDb.IInfraRemoteDb _infraRemoteDb = null;
            Object _Value = null;
            Infra.ReturnCodeGeneric<Int32> _Result = new Infra.ReturnCodeGeneric<int>(Int32.MinValue);

            try
            {
                if (_Guid != Guid.Empty)
                {
                    _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);
                    // The scalar call's result is used directly as a condition, and both null and
                    // DBNull count as no match.
                    if (_infraRemoteDb.Scalar(ref _Value, "SELECT ID FROM [KeywordTree] WHERE Guid = @1", _Guid) && _Value != null && _Value != DBNull.Value)
                    {
                        // The value is converted through its string form, so a number stored as
                        // text works as well as an integer column.
                        _Result.ReturnValue = Convert.ToInt32(_Value.ToString());
                        _Result.ReturnCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
                    }
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }
            return _Result;
        }

        /// <summary>
        /// Maps a list of Guids to tree IDs in one query. A null or empty list returns a null value
        /// without opening a connection.
        /// </summary>
        public Infra.ReturnCodeGeneric<List<int>> GetIDsByGuids(List<Guid> _Guid)
        {
            Infra.ReturnCodeGeneric<List<int>> _Result = new Infra.ReturnCodeGeneric<List<int>>(null);
            String _query = String.Empty;
            InfraRemoteDb.IInfraRemoteDb _infraRemoteDb = null;
            SqlDataReader _sqlDataReader = null;

            try
            {
                if (_Guid != null && _Guid.Count > 0)
                {
                    StringBuilder sbParams = new StringBuilder();
                    // Three Guids give the placeholders "@1, @2, @3", one for each list entry,
                    // matched by position to the parameters.
                    for (int i = 0; i < _Guid.Count; i++)
                    {
                        if (i > 0)
                            sbParams.Append(", ");
                        sbParams.Append("@").Append(i + 1);
                    }
                    _query = "SELECT ID FROM [KeywordTree] WHERE Guid IN (" + sbParams.ToString() + ")";

                    _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDsByGuids", m_LogType);
                    // Each Guid becomes its own parameter. Guids with no matching row are simply
                    // absent, so the result can be shorter than the input.
                    if (_infraRemoteDb.Select(ref _sqlDataReader, _query, _Guid.Cast<Object>().ToArray()))
                    {
                        _Result.ReturnValue = new List<int>();
                        while (_sqlDataReader.Read())
                            _Result.ReturnValue.Add(_sqlDataReader.GetInt32(0));

                        _Result.ReturnCode = Infra.ReturnCode.OK;
                    }
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_sqlDataReader != null)
                    {
                        _sqlDataReader.Close();
                        _sqlDataReader = null;
                    }

                    if (_infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }
            return _Result;
        }

        /// <summary>
        /// Finds a tree's Guid from its ID. An ID of zero or below skips the query, and a missing
        /// or null Guid keeps Guid.Empty as the value.
        /// </summary>
        public Infra.ReturnCodeGeneric<Guid> GetGuidByID(Int32 _ID)
        {
            Object _Value = null;
            Infra.ReturnCodeGeneric<Guid> _Result = new Infra.ReturnCodeGeneric<Guid>(Guid.Empty);
            InfraRemoteDb.IInfraRemoteDb _infraRemoteDb = null;

            try
            {
                if (_ID > 0)
                {
                    _infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
                    if (_infraRemoteDb.Scalar(ref _Value, "SELECT Guid FROM [KeywordTree] WHERE ID = @1", _ID) && _Value != null && _Value != DBNull.Value)
                    {
                        // The Guid is rebuilt by parsing the scalar's string form, so a value that
                        // does not parse ends in the catch with the value still Guid.Empty.
                        _Result.ReturnValue = new Guid(_Value.ToString());
                        _Result.ReturnCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.ReturnCode.OK;
                    }
                }
            }
            catch (Exception _ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
            }
            finally
            {
                try
                {
                    if (_infraRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_infraRemoteDb);
                        _infraRemoteDb = null;
                    }
                }
                catch (Exception _ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                }
            }
            return _Result;
        }

        /// <summary>
        /// Log category passed to every connection creation and exception log in this class.
        /// </summary>
        protected String m_LogType = "DADataObject";
    }
}
