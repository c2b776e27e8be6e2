/*
 * Reads and writes keyword-grid data in SQL tables: grids, their tabs, the keyword elements inside
 * tabs, per-user access rows, lock owners and identifiers. Most methods follow the same path. They
 * get an IInfraRemoteDb connection, check that it is CONNECTED, run SQL with positional @1, @2…
 * parameters, wrap the outcome in a ReturnCodeGeneric and log any exception under m_LogType. A
 * connection the method opened itself is destroyed in finally, while one taken from a
 * PrivateDBTransaction is left to the transaction. Several operations come in three overloads: one
 * opens its own connection, one borrows the transaction's connection, and a core overload does the
 * work on whatever connection it is given. Methods that return full grid or tab objects build a
 * query string and pass it to a private object from FactoryPrivate, which runs it with
 * SelectFromDB.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess
{
    using DAUserManager;
    namespace DADataObject
    {
        /// <summary>
        /// Holds no per-call state besides the log category, so one instance can serve many calls,
        /// and each call gets or borrows its own connection.
        /// </summary>
        internal class KeywordGridStatic : IDAKeywordGridStatic
        {
            /// <summary>
            /// Log category passed to every exception log call and to every connection this class
            /// opens itself.
            /// </summary>
            protected string m_LogType = "DADataObject";


            // Liste keywordGrid via keywords
            public ReturnCodeGeneric<List<int>> GetAllIDUsingKeyword(int _KeywordID)
            {
                // Returns the grid IDs that contain the keyword in at least one cell, following
                // KeywordGridElem.TabID to KeywordGridTab.ID and then to KWGridID. Both handles
                // start null so the finally block can tell what was actually created.
                IInfraRemoteDb l_ipRemoteDb = null;
                SqlDataReader l_oSqlReader = null;
                // Starts as NOT_OK with an empty list, so a failed select or an exception still
                // returns a non-null list; only the disconnected branch replaces it with null.
                ReturnCodeGeneric<List<Int32>> returnCodeMethod = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, new List<int>());
                try
                {
                    // This connection is owned by the method and is destroyed in finally whatever
                    // the outcome.
                    l_ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetDictionariesUsingKeyword", m_LogType);
                    if (l_ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // DISTINCT is needed because a keyword placed in three tabs of the same
                        // grid would otherwise return that grid ID three times.
                        string sqlCommand = "SELECT DISTINCT KWGridID FROM KeywordGridTab WHERE ID IN(SELECT TabID FROM KeywordGridElem WHERE KWID = @1)";
                        // The select's code becomes the method's code, and rows are read only when
                        // it is OK; @1 is bound to _KeywordID.
                        returnCodeMethod.ReturnCode = l_ipRemoteDb.Select(ref l_oSqlReader, sqlCommand, _KeywordID);
                        if (returnCodeMethod == ReturnCode.OK)
                        {
                            while (l_oSqlReader.Read())
                            {
                                returnCodeMethod.ReturnValue.Add(l_oSqlReader.GetInt32(0));
                            }
                        }
                    }
                    else
                    {
                        // When disconnected the list is set to null, so callers get no list at
                        // all, not an empty one, and must check the code first.
                        returnCodeMethod.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                        returnCodeMethod.ReturnValue = null;
                    }
                }
                catch (Exception l_excep)
                {
                    // Any IDs added before the exception stay in the list while the code becomes
                    // NOT_OK.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_excep);
                    returnCodeMethod.ReturnCode = ReturnCode.NOT_OK;
                }
                finally
                {
                    // The reader is closed and disposed before the connection is destroyed,
                    // because the reader depends on that open connection.
                    if (l_oSqlReader != null)
                    {
                        l_oSqlReader.Close();
                        l_oSqlReader.Dispose();
                        l_oSqlReader = null;
                    }
                    if (l_ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                        l_ipRemoteDb = null;
                    }
                }
                return returnCodeMethod;
            }

            /// <summary>
            /// Builds "select * from KeywordGrid WHERE &lt;clause&gt;&lt;order by&gt;" and lets the
            /// private grid object run it. For example, with no user manager and no order-by, the
            /// text is "select * from KeywordGrid WHERE  1=1 " followed by the default order-by
            /// text.
            /// </summary>
            public ReturnCodeGeneric<List<IDAKeywordGrid>> GetKeywordGrid(IDAUserManager _userManager, IDAOrderBy<IDAKeywordGrid> _orderBy)
            {
                ReturnCodeGeneric<List<IDAKeywordGrid>> returnCodeMethod = new ReturnCodeGeneric<List<IDAKeywordGrid>>(ReturnCode.NOT_OK, null);

                try
                {
                    // if the element _userManager is null, we use "1=1" instead of a where clause  ( meaning we don't need to call userManager.GetItemWhereClause... )
                    // note that this case happends on the onit restore file, as the ip restore tool neither implements nor wants to load the full implem of the userManager
                    // or the GetKeywordGrid call won't ork otherwise
                    string l_UserManagerWhereClause;
                    if (_userManager != null)
                    {   
                        // The user manager's clause is pasted into the SQL as raw text, not bound
                        // as a parameter, so it must be a complete, valid predicate.
                        l_UserManagerWhereClause = _userManager.KeywordGridClause;
                    }
                    else
                    {
                        // The surrounding spaces keep the predicate apart from "WHERE " and from
                        // the order-by text appended right after it.
                        l_UserManagerWhereClause = " 1=1 ";
                    }

                    // Query definition
                    // if no orderby is given get a default one
                    if (_orderBy == null)
                    {
                        // A default order-by object is made when none is given, because GetOrderBy
                        // is called on it without a null check.
                        _orderBy = DAFactory.Instance.CreateIDAOrderBy<IDAKeywordGrid>("GetKeywordGrid");
                    }

                    StringBuilder l_sqlBuilder = new StringBuilder();
                    l_sqlBuilder.Append("select * from KeywordGrid WHERE ");
                    l_sqlBuilder.Append(l_UserManagerWhereClause);
                    // Nothing is inserted between the where clause and this text, so any
                    // separation has to come from the clause's trailing space or from the order-by
                    // text.
                    l_sqlBuilder.Append(_orderBy.GetOrderBy());

                    IDAPrivateKeywordGrid l_privateKeywordGrid = FactoryPrivate.Instance.CreateKeywordGrid();
                    // The result from SelectFromDB replaces the whole initial result object,
                    // including its code; no parameters are bound because the query has no
                    // placeholders.
                    returnCodeMethod = l_privateKeywordGrid.SelectFromDB(l_sqlBuilder.ToString(), new object[0], false);
                    // A null result from SelectFromDB becomes NOT_OK with a null list, so callers
                    // always get a result object from this path.
                    if (returnCodeMethod == null)
                    {
                        returnCodeMethod = new ReturnCodeGeneric<List<IDAKeywordGrid>>(ReturnCode.NOT_OK, null);
                    }
                    else if (returnCodeMethod != ReturnCode.OK)
                    {
                        // Any non-OK code drops the list, so partly loaded grids are never handed
                        // back.
                        returnCodeMethod.ReturnValue = null;
                    }
                }
                catch (Exception l_excep)
                {
                    // An exception thrown by SelectFromDB leaves the initial NOT_OK result in
                    // place; this line only makes sure the code is NOT_OK.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_excep);
                    returnCodeMethod.ReturnCode = ReturnCode.NOT_OK;
                }

                return returnCodeMethod;
            }


            /// <summary>
            /// Opens its own connection, lets the core overload run the query, and destroys the
            /// connection afterwards.
            /// </summary>
            public ReturnCodeGeneric<List<int>> GetKeywordIdFromGrid(int _GridId)
            {
                // Has no initial value; every path through try or catch assigns it before the
                // return.
                ReturnCodeGeneric<List<int>> returnCodeMethod;
                IInfraRemoteDb ipRemoteDb = null;
                try
                {
                    ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywordIdFromGrid", m_LogType);
                    // The core overload checks the connection status itself, so none is checked
                    // here.
                    returnCodeMethod = GetKeywordIdFromGrid(ipRemoteDb, _GridId);

                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    // On an exception the caller gets NOT_OK with an empty list, not null.
                    returnCodeMethod = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, new List<int>());

                }
                finally
                {
                    // Destroying the connection here is safe because the core overload never
                    // destroys the connection it is given.
                    if (ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                return returnCodeMethod;
            }
            /// <summary>
            /// Uses the connection held by the transaction and does not destroy it, because the
            /// transaction owns it. If _transaction is not a PrivateDBTransaction, the as-cast
            /// gives null, the property access throws, and the catch returns NOT_OK with an empty
            /// list.
            /// </summary>
            public ReturnCodeGeneric<List<int>> GetKeywordIdFromGrid(IDADBTransaction _transaction, int _GridId)
            {
                try
                {
                    return GetKeywordIdFromGrid((_transaction as PrivateDBTransaction).IPRemoteDB, _GridId);
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    return new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, new List<int>());
                }
            }

            /// <summary>
            /// Core overload. It returns the KWID of every element in every tab of the grid,
            /// following KeywordGridTab.KWGridID to KeywordGridElem.TabID. There is no DISTINCT, so
            /// a keyword used in two cells shows up twice. It closes only its own reader, never the
            /// connection it is given.
            /// </summary>
            public ReturnCodeGeneric<List<int>> GetKeywordIdFromGrid(IInfraRemoteDb _ipRemoteDb, int _GridId)
            {
                SqlDataReader l_oSqlReader = null;
                // NOT_OK with an empty list is what the caller gets if the select is never run or
                // throws.
                ReturnCodeGeneric<List<Int32>> returnCodeMethod = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, new List<int>());
                try
                {
                    if (_ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The subquery collects the grid's tab IDs first, and then elements are
                        // matched by TabID; @1 is bound to _GridId.
                        string sqlCommand = "SELECT KWID FROM KeywordGridElem WHERE TabID IN(SELECT ID FROM KeywordGridTab WHERE KWGridID = @1)";
                        returnCodeMethod.ReturnCode = _ipRemoteDb.Select(ref l_oSqlReader, sqlCommand, _GridId);
                        if (returnCodeMethod == ReturnCode.OK)
                        {
                            while (l_oSqlReader.Read())
                            {
                                returnCodeMethod.ReturnValue.Add(l_oSqlReader.GetInt32(0));
                            }
                        }
                    }
                    else
                    {
                        // As in the keyword lookup, a disconnected database gives a null list, not
                        // an empty one.
                        returnCodeMethod.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                        returnCodeMethod.ReturnValue = null;
                    }
                }
                catch (Exception l_excep)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_excep);
                    returnCodeMethod.ReturnCode = ReturnCode.NOT_OK;
                }
                finally
                {
                    // Only the reader is released here; the connection stays open for the caller
                    // or the transaction that supplied it.
                    if (l_oSqlReader != null)
                    {
                        l_oSqlReader.Close();
                        l_oSqlReader.Dispose();
                        l_oSqlReader = null;
                    }
                }
                return returnCodeMethod;
            }
            /// <summary>
            /// Reports who holds the lock on a grid as an ID/login pair. The result is OK with a
            /// null value when no row matches. That happens when LockedBy is NULL, because the
            /// inner JOIN drops the row, or when the grid does not exist.
            /// </summary>
            public ReturnCodeGeneric<IDAUserIdLogin> IsLockedAndWithWho(int _KeywordGridId)
            {

                IInfraRemoteDb l_ipRemoteDb = null;
                SqlDataReader l_oSqlReader = null;
                // The value stays null unless a lock owner is actually read.
                ReturnCodeGeneric<IDAUserIdLogin> returnCodeMethod = new ReturnCodeGeneric<IDAUserIdLogin>(ReturnCode.NOT_OK, null);

                try
                {
                    l_ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("isLockedAndWithWho", m_LogType);
                    if (l_ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // Add WithWho function
                        string sqlCommand = "SELECT TOP 1 LockedBy, Users.Login FROM KeywordGrid JOIN Users ON LockedBy = Users.ID WHERE KeywordGrid.ID= @1";
                        // @1 is bound to the grid ID; TOP 1 keeps at most one row even if the join
                        // matches several users.
                        returnCodeMethod.ReturnCode = l_ipRemoteDb.Select(ref l_oSqlReader, sqlCommand, _KeywordGridId);
                        // HasRows is checked before Read, so an empty result leaves the OK code
                        // with a null value and does not count as a failure.
                        if (returnCodeMethod == ReturnCode.OK && l_oSqlReader.HasRows && l_oSqlReader.Read())
                        {
                            // LockedBy is tested for NULL so GetInt32 is never called on a NULL
                            // column.
                            if (!l_oSqlReader.IsDBNull(0))
                            {
                                IDAUserIdLogin l_temp = FactoryPrivate.Instance.CreateUserIdLogin();
                                l_temp.Id = l_oSqlReader.GetInt32(0);
                                if (!l_oSqlReader.IsDBNull(1))
                                    l_temp.Login = l_oSqlReader.GetString(1).Trim();
                                returnCodeMethod.ReturnValue = l_temp;
                            }
                        }
                    }
                    else
                    {
                        // Unlike the list methods, the value is already null here, so only the
                        // code changes.
                        returnCodeMethod.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                catch (Exception l_excep)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_excep);
                    returnCodeMethod.ReturnCode = ReturnCode.NOT_OK;
                }
                finally
                {
                    // The reader is closed before the connection it depends on is destroyed.
                    if (l_oSqlReader != null)
                    {
                        l_oSqlReader.Close();
                        l_oSqlReader = null;
                    }
                    if (l_ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                        l_ipRemoteDb = null;
                    }
                }
                return returnCodeMethod;
            }
            /// <summary>
            /// Clears the lock on every grid locked by the given user in one UPDATE and returns the
            /// Update call's result.
            /// </summary>
            public ReturnCodeGeneric<int> UnlockAllFromUser(int _userId)
            {
                IInfraRemoteDb l_ipRemoteDb = null;
                // NOT_OK with 0 is returned if the update is never run or gives back no result
                // object.
                ReturnCodeGeneric<int> l_returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
                try
                {
                    l_ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UnlockAllFromUser", m_LogType);
                    if (l_ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        string sqlCommand = "UPDATE KeywordGrid SET LockedBy = NULL WHERE LockedBy = @1";
                        // @1 is bound to _userId and matched against LockedBy, not against the
                        // grid ID.
                        ReturnCodeGeneric<int> l_returnCodeUpdate = l_ipRemoteDb.Update(sqlCommand, _userId);
                        // A null result from Update keeps the initial NOT_OK/0 result, so the
                        // method never returns null.
                        if (l_returnCodeUpdate != null)
                        {
                            l_returnCode = l_returnCodeUpdate;
                        }
                        // Any non-OK code forces the value to 0, so callers never see a value
                        // attached to a failure.
                        if (l_returnCode != ReturnCode.OK)
                        {
                            l_returnCode.ReturnValue = 0;
                        }
                    }
                    else
                    {
                        l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                catch (Exception l_excep)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_excep);
                    l_returnCode.ReturnCode = ReturnCode.NOT_OK;
                }
                finally
                {
                    if (l_ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                        l_ipRemoteDb = null;
                    }
                }
                return l_returnCode;


            }

            /// <summary>
            /// Loads the ID and Name of every tab whose KWGridID equals the given grid, sorted by
            /// the given or default order-by.
            /// </summary>
            public ReturnCodeGeneric<List<IDAKeywordGridTab>> GetTabs(int _KeywordGridId, IDAOrderBy<IDAKeywordGridTab> _orderBy)
            {

                ReturnCodeGeneric<List<IDAKeywordGridTab>> returnCodeMethod = new ReturnCodeGeneric<List<IDAKeywordGridTab>>(ReturnCode.NOT_OK, null);

                try
                {
                    // Query definition
                    // if no orderby is given get a default one
                    if (_orderBy == null)
                    {
                        // A default order-by is created when none is passed, because GetOrderBy is
                        // called without a null check.
                        _orderBy = DAFactory.Instance.CreateIDAOrderBy<IDAKeywordGridTab>("GetTabs");
                    }

                    StringBuilder l_sqlBuilder = new StringBuilder();
                    // The trailing space separates the filter from the order-by text appended
                    // next.
                    l_sqlBuilder.Append("select ID, Name from KeywordGridTab WHERE KWGridID=@1 ");
                    l_sqlBuilder.Append(_orderBy.GetOrderBy());

                    IDAPrivateKeywordGridTab l_privateKeywordGridTab = FactoryPrivate.Instance.CreateKeywordGridTab();
                    // The grid ID goes in the parameter array and binds to @1; the result object
                    // replaces the initial one.
                    returnCodeMethod = l_privateKeywordGridTab.SelectFromDB(l_sqlBuilder.ToString(), new object[] { _KeywordGridId }, false);
                    // A null result becomes NOT_OK with a null list, so callers always get an
                    // object back.
                    if (returnCodeMethod == null)
                    {
                        returnCodeMethod = new ReturnCodeGeneric<List<IDAKeywordGridTab>>(ReturnCode.NOT_OK, null);
                    }
                    else if (returnCodeMethod != ReturnCode.OK)
                    {
                        // Any non-OK code drops the list so partial tab lists are not returned.
                        returnCodeMethod.ReturnValue = null;
                    }
                }
                catch (Exception l_excep)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_excep);
                    returnCodeMethod.ReturnCode = ReturnCode.NOT_OK;
                }
                return returnCodeMethod;
            }
            /// <summary>
            /// Renames a grid and sets its description; the flag decides whether ThirdParty_ID is
            /// overwritten too.
            /// </summary>
            public ReturnCodeGeneric<int> UpdateNameAndDescription(int _KeywordGridId, string _newName, string _newDescription, string _thirdPartyID, bool _updateThirdPartyID)
            {
                IInfraRemoteDb l_ipRemoteDb = null;
                ReturnCodeGeneric<int> l_returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
                try
                {
                    l_ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateNameAndDescription", m_LogType);
                    if (l_ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        string l_sqlCommand = string.Empty;
                        object[] l_inParams = null;
                        // Placeholder numbers follow the array order. With the flag set, @1 is the
                        // name, @2 the description, @3 the third-party ID and @4 the grid ID.
                        // Without it, the grid ID moves to @3.
                        if (_updateThirdPartyID)
                        {
                            l_sqlCommand = "UPDATE KeywordGrid SET Name = @1, Description = @2, ThirdParty_ID = @3 WHERE ID = @4";
                            l_inParams = new object[] { _newName, _newDescription, _thirdPartyID, _KeywordGridId };
                        }
                        else
                        {
                            // Without the flag ThirdParty_ID is left untouched, so _thirdPartyID
                            // is ignored in this case.
                            l_sqlCommand = "UPDATE KeywordGrid SET Name = @1, Description = @2 WHERE ID = @3";
                            l_inParams = new object[] { _newName, _newDescription, _KeywordGridId };
                        }
                        ReturnCodeGeneric<int> l_returnCodeUpdate = l_ipRemoteDb.Update(l_sqlCommand, l_inParams);
                        // A null Update result keeps NOT_OK with 0, and any non-OK code below
                        // resets the value to 0.
                        if (l_returnCodeUpdate != null)
                        {
                            l_returnCode = l_returnCodeUpdate;
                        }
                        if (l_returnCode != ReturnCode.OK)
                        {
                            l_returnCode.ReturnValue = 0;
                        }
                    }
                    else
                    {
                        l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                catch (Exception l_excep)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_excep);
                    l_returnCode.ReturnCode = ReturnCode.NOT_OK;
                }
                finally
                {
                    if (l_ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                        l_ipRemoteDb = null;
                    }
                }
                return l_returnCode;
            }
            /// <summary>
            /// Sets LockedBy on one grid inside the caller's transaction. The WHERE clause checks
            /// only the grid ID, so any lock another user holds is overwritten.
            /// </summary>
            public ReturnCodeGeneric<int> LockGridWithUser(IDADBTransaction _dbTransaction, int _keywordGridId, int _userId)
            {
                IInfraRemoteDb l_ipRemoteDb = null;
                ReturnCodeGeneric<int> l_returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
                try
                {
                    // A direct cast is used here, so a transaction of another type throws and the
                    // catch reports NOT_OK. There is no finally block because the connection
                    // belongs to the transaction.
                    l_ipRemoteDb = ((PrivateDBTransaction)_dbTransaction).IPRemoteDB;
                    if (l_ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // @1 is the user ID and @2 the grid ID, in the same order as the Update
                        // arguments.
                        string l_sqlCommand = "UPDATE KeywordGrid SET LockedBy = @1 WHERE ID = @2";
                        ReturnCodeGeneric<int> l_returnCodeUpdate = l_ipRemoteDb.Update(l_sqlCommand, _userId, _keywordGridId);
                        if (l_returnCodeUpdate != null)
                        {
                            l_returnCode = l_returnCodeUpdate;
                        }
                        // Any non-OK code forces the value to 0, matching the other update
                        // methods.
                        if (l_returnCode != ReturnCode.OK)
                        {
                            l_returnCode.ReturnValue = 0;
                        }
                    }
                    else
                    {
                        l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                catch (Exception l_excep)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_excep);
                    l_returnCode.ReturnCode = ReturnCode.NOT_OK;
                }
                return l_returnCode;
            }

            /// <summary>
            /// Clears the lock on one grid, but only if the given user holds it. If another user
            /// holds the lock, no row matches and the lock stays as it is.
            /// </summary>
            public ReturnCodeGeneric<int> UnlockGrid(IDADBTransaction _dbTransaction, int _keywordGridId, int _userId)
            {
                IInfraRemoteDb l_ipRemoteDb = null;
                ReturnCodeGeneric<int> l_returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
                try
                {
                    // The connection comes from the caller's transaction, which keeps ownership of
                    // it.
                    l_ipRemoteDb = ((PrivateDBTransaction)_dbTransaction).IPRemoteDB;
                    if (l_ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // @1 is the grid ID and @2 the user ID, matching the argument order of the
                        // Update call below.
                        string l_sqlCommand = "UPDATE KeywordGrid SET LockedBy = NULL WHERE ID = @1 AND LockedBy = @2";
                        ReturnCodeGeneric<int> l_returnCodeUpdate = l_ipRemoteDb.Update(l_sqlCommand, _keywordGridId, _userId);
                        if (l_returnCodeUpdate != null)
                        {
                            l_returnCode = l_returnCodeUpdate;
                        }
                        // Any non-OK code forces the value to 0, so a failed unlock never carries
                        // a row value.
                        if (l_returnCode != ReturnCode.OK)
                        {
                            l_returnCode.ReturnValue = 0;
                        }
                    }
                    else
                    {
                        l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                catch (Exception l_excep)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_excep);
                    l_returnCode.ReturnCode = ReturnCode.NOT_OK;
                }
                finally
                {
                    if (_dbTransaction == null && l_ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                        l_ipRemoteDb = null;
                    }
                }
                return l_returnCode;
            }
            /// <summary>
            /// Adds one to the NumberOfTabs counter of the KeywordGrid row whose ID equals the
            /// argument and returns a plain ReturnCode.
            /// </summary>
            public ReturnCode IncrementTabsNumbers(int _keywordGridTabId)
            {
                IInfraRemoteDb l_ipRemoteDb = null;
                // Stays NOT_OK unless the update reports exactly one row.
                ReturnCode l_returnCode = ReturnCode.NOT_OK;
                try
                {

                    l_ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IncrementTabsNumbers", m_LogType);
                    if (l_ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // The argument is matched against KeywordGrid.ID, so a grid ID must be
                        // passed even though the parameter name suggests a tab.
                        string l_sqlCommand = "UPDATE KeywordGrid SET NumberOfTabs = NumberOfTabs + 1 WHERE ID = @1";
                        ReturnCodeGeneric<int> l_returnCodeUpdate = l_ipRemoteDb.Update(l_sqlCommand, _keywordGridTabId);
                        // Success needs exactly one affected row. A missing grid gives 0 and
                        // leaves NOT_OK, and a null result is skipped by the first check.
                        if (l_returnCodeUpdate != null && l_returnCodeUpdate.ReturnValue == 1)
                        {
                            // Only the code of the generic result is kept, since this method
                            // returns a plain ReturnCode.
                            l_returnCode = l_returnCodeUpdate;
                        }
                    }
                    else
                    {
                        l_returnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                catch (Exception l_excep)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_excep);
                    l_returnCode = ReturnCode.NOT_OK;
                }
                finally
                {
                    if (l_ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                        l_ipRemoteDb = null;
                    }
                }
                return l_returnCode;
            }


            /// <summary>
            /// Subtracts one from the NumberOfTabs counter of the KeywordGrid row whose ID equals
            /// the argument.
            /// </summary>
            public ReturnCodeGeneric<int> DecrementTabsNumbers(int _keywordGridTabId)
            {
                IInfraRemoteDb l_ipRemoteDb = null;
                // NOT_OK with -1 is returned when disconnected or when the update throws before
                // the assignment below.
                ReturnCodeGeneric<int> l_returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
                try
                {
                    l_ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("IncrementTabsNumbers", m_LogType);
                    if (l_ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        string l_sqlCommand = "UPDATE KeywordGrid SET NumberOfTabs = NumberOfTabs - 1 WHERE ID = @1";
                        // Unlike the increment, the Update result is returned as it is, with no
                        // null check and no check on the row count.
                        l_returnCode = l_ipRemoteDb.Update(l_sqlCommand, _keywordGridTabId);
                    }
                    else
                    {
                        l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                catch (Exception l_excep)
                {
                    // The exception is only logged; the result keeps its initial NOT_OK/-1 unless
                    // Update already returned.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_excep);
                }
                finally
                {
                    if (l_ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                        l_ipRemoteDb = null;
                    }
                }
                return l_returnCode;
            }

            /// <summary>
            /// Transaction overload. It adds the access row on the transaction's connection and
            /// leaves that connection open; on an exception it returns a result built with -1.
            /// </summary>
            public ReturnCodeGeneric<int> InsertKeywordGridAccess(IDADBTransaction _transaction, int _userId, int _gridId, bool _isProprio)
            {
                try
                {
                    // A transaction that is not a PrivateDBTransaction makes the as-cast give
                    // null, and the property access then throws into the catch below.
                    return InsertKeywordGridAccess((_transaction as PrivateDBTransaction).IPRemoteDB, _userId, _gridId, _isProprio);
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    return new ReturnCodeGeneric<int>(-1);
                }
            }
            /// <summary>
            /// Opens its own connection, adds the access row through the core overload, and
            /// destroys the connection afterwards.
            /// </summary>
            public ReturnCodeGeneric<int> InsertKeywordGridAccess(int _userId, int _gridId, bool _isProprio)
            {
                ReturnCodeGeneric<Int32> returnCodeMethod;
                IInfraRemoteDb l_ipRemoteDb = null;

                try
                {
                    l_ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InsertKeywordGridAccess", m_LogType);
                    returnCodeMethod = InsertKeywordGridAccess(l_ipRemoteDb, _userId, _gridId, _isProprio);
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    // An exception while opening the connection or inserting leads to a result
                    // built with -1.
                    returnCodeMethod = new ReturnCodeGeneric<int>(-1);
                }
                finally
                {
                    // The destroy call has its own try, so a failure while releasing the
                    // connection is logged and the insert result is still returned.
                    try
                    {
                        if (l_ipRemoteDb != null)
                        {
                            InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                            l_ipRemoteDb = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    }
                }
                return returnCodeMethod;
            }

            /// <summary>
            /// Core overload. It adds one KeywordGridAccess row linking a user to a grid, with the
            /// IsProprio flag, and returns the Insert result. It never destroys the connection it
            /// is given.
            /// </summary>
            public ReturnCodeGeneric<int> InsertKeywordGridAccess(IInfraRemoteDb ipRemoteDb, int _userId, int _gridId, bool _isProprio)
            {
                // NOT_OK with -1 is what the caller gets when disconnected or when Insert throws.
                ReturnCodeGeneric<int> returnCodeMethod = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, -1);
                try
                {
                    if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        string sqlCommand = "INSERT INTO KeywordGridAccess (UserID, KeywordGridID, IsProprio) VALUES (@1,@2,@3)";
                        // The values bind in order: @1 user ID, @2 grid ID, @3 the bool flag.
                        returnCodeMethod = ipRemoteDb.Insert(sqlCommand, _userId, _gridId, _isProprio);
                    }
                    else
                    {
                        returnCodeMethod.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                catch (Exception l_excep)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_excep);
                }
                return returnCodeMethod;
            }
            /// <summary>
            /// Sets a grid's column, row and tab counts in one statement. It uses the transaction's
            /// connection when one is given and opens its own when _transaction is null.
            /// </summary>
            public ReturnCode UpdateRowColNb(IDADBTransaction _transaction, int _colNb, int _rowNb, int _tabNb, int _gridId)
            {
                IInfraRemoteDb ipRemoteDb = null;
                ReturnCode returnCodeMethod = ReturnCode.NOT_OK;
                try
                {
                    // With no transaction the method owns the new connection; the finally block
                    // destroys it only in that case.
                    if (_transaction == null)
                        ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateRowColNb", m_LogType);
                    else
                        ipRemoteDb = (_transaction as PrivateDBTransaction).IPRemoteDB;

                    if (ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        // For example, _colNb 4, _rowNb 3, _tabNb 2 and _gridId 7 bind as @1=4,
                        // @2=3, @3=2, @4=7.
                        string sqlCommand = "UPDATE KeywordGrid SET NumberOfColumns=@1, NumberOfRows=@2, NumberOfTabs=@3 WHERE ID=@4";
                        ReturnCodeGeneric<int> l_returnCodeUpdate = ipRemoteDb.Update(sqlCommand, _colNb, _rowNb, _tabNb, _gridId);
                        // The code becomes OK only when exactly one row changed; a missing grid
                        // leaves NOT_OK.
                        if (l_returnCodeUpdate != null && l_returnCodeUpdate.ReturnValue == 1)
                        {
                            returnCodeMethod = l_returnCodeUpdate;
                        }
                    }
                    else
                    {
                        returnCodeMethod = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                catch (Exception l_excep)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_excep);
                    returnCodeMethod = ReturnCode.NOT_OK;
                }
                finally
                {
                    // A borrowed transaction connection is never destroyed here, because the
                    // transaction still needs it.
                    if (_transaction == null && ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(ipRemoteDb);
                        ipRemoteDb = null;
                    }
                }
                return returnCodeMethod;
            }

            /// <summary>
            /// Deletes the KeywordGrid row with the given ID. This statement changes only
            /// KeywordGrid; tabs, elements and access rows are left to the database.
            /// </summary>
            public ReturnCodeGeneric<int> DeleteKeywordGrid(int _Id)
            {
                IInfraRemoteDb l_ipRemoteDb = null;
                ReturnCodeGeneric<int> l_returnCode = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
                try
                {
                    l_ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteKeywordGrid", m_LogType);
                    if (l_ipRemoteDb.Status == InfraEnumStatus.CONNECTED)
                    {
                        string l_sqlCommand = "DELETE FROM KeywordGrid WHERE ID = @1";
                        // @1 is bound to _Id.
                        ReturnCodeGeneric<int> l_returnCodeDelete = l_ipRemoteDb.Delete(l_sqlCommand, _Id);
                        // A null Delete result keeps the initial NOT_OK/0, and any non-OK code
                        // resets the value to 0.
                        if (l_returnCodeDelete != null)
                        {
                            l_returnCode = l_returnCodeDelete;
                        }
                        if (l_returnCode != ReturnCode.OK)
                        {
                            l_returnCode.ReturnValue = 0;
                        }
                    }
                    else
                    {
                        l_returnCode.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                    }
                }
                catch (Exception l_excep)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, l_excep);
                    l_returnCode.ReturnCode = ReturnCode.NOT_OK;
                }
                finally
                {
                    if (l_ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                        l_ipRemoteDb = null;
                    }
                }
                return l_returnCode;
            }

            /// <summary>
            /// Returns the LockedBy column of one grid as a nullable int, read through the
            /// transaction's connection if one is given. The parameter is compared against
            /// KeyWordGrid.ID.
            /// </summary>
            public ReturnCodeGeneric<int?> IsLocked(int _keywordTreeId, IDADBTransaction _dbTransaction = null)
            {
                IInfraRemoteDb l_ipRemoteDb = null;
                ReturnCodeGeneric<int?> l_returnCode;
                try
                {
                    // Without a transaction a new connection is opened and later destroyed. With
                    // one, the transaction's connection is used and left open.
                    if (_dbTransaction == null)
                    {
                        l_ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("DeleteKeywordGrid", m_LogType);
                    }
                    else
                    {
                        l_ipRemoteDb = ((PrivateDBTransaction)_dbTransaction).IPRemoteDB;
                    }

                    // No CONNECTED check is made here; the Scalar call's own result carries the
                    // outcome.
                    string sqlCommand = "SELECT LockedBy FROM KeyWordGrid WHERE ID = @1";
                    l_returnCode = l_ipRemoteDb.Scalar<int?>(sqlCommand, _keywordTreeId);
                }
                catch (Exception ex)
                {

                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    // On an exception the result is built with a null value, the same value an
                    // unlocked grid would show, so the code has to be checked to tell the two
                    // apart.
                    l_returnCode = new ReturnCodeGeneric<int?>(null);

                }
                finally
                {
                    // Only a connection opened by this method is destroyed.
                    if (_dbTransaction == null && l_ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                        l_ipRemoteDb = null;
                    }
                }
                return l_returnCode;

            }

            /// <summary>
            /// Looks up a grid's integer ID from its Guid column. The result stays at int.MinValue,
            /// with the code from the constructor, unless an ID is found.
            /// </summary>
            public ReturnCodeGeneric<int> GetIDByGuid(Guid _Guid)
            {
                object value = null;
                ReturnCodeGeneric<int> returnCodeMethod = new ReturnCodeGeneric<int>(int.MinValue);
                IInfraRemoteDb l_ipRemoteDb = null;

                try
                {
                    // Guid.Empty skips the lookup entirely, and no connection is opened.
                    if (_Guid != Guid.Empty)
                    {
                        l_ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);
                        // This Scalar overload reports success as a bool and writes the raw column
                        // value into value; @1 binds the Guid.
                        if (l_ipRemoteDb.Scalar(ref value, "SELECT ID FROM [KeywordGrid] WHERE Guid = @1", _Guid))
                        {
                            // A missing row or a NULL ID leaves the sentinel result in place, so
                            // OK is set only when a real ID was read.
                            if (value != null && value != DBNull.Value)
                            {
                                returnCodeMethod.ReturnValue = Convert.ToInt32(value.ToString());
                                returnCodeMethod.ReturnCode = ReturnCode.OK;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                finally
                {
					// Releasing the connection has its own try, so a failure there is logged and
					// does not replace the lookup result.
					try
					{
						if (l_ipRemoteDb != null)
						{
							InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
							l_ipRemoteDb = null;
						}
					}
					catch (Exception ex)
					{
						InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
					}
                }

                return returnCodeMethod;
            }

            /// <summary>
            /// Returns the IDs of all grids whose Guid is in the given list, using a single IN
            /// query. Input Guids with no matching row are simply absent, and the row order comes
            /// from the server, not from the list.
            /// </summary>
            public ReturnCodeGeneric<List<int>> GetIDsByGuids(List<Guid> _Guid)
            {
                // The value stays null when the list is null or empty or when the select fails; a
                // list is created only once the select succeeds.
                ReturnCodeGeneric<List<int>> returnCodeMethod = new ReturnCodeGeneric<List<int>>(null);
                string sqlCommand = string.Empty;
                IInfraRemoteDb l_ipRemoteDb = null;
                SqlDataReader sqlReader = null;

                try
                {
                    // A null or empty list skips the query, so no connection is opened and no "IN
                    // ()" text is ever built.
                    if ((_Guid != null) && (_Guid.Count > 0))
                    {
                        sqlCommand = "SELECT ID FROM [KeywordGrid] WHERE Guid IN (";
                        for (int i = 0; i < _Guid.Count; i++)
                        {
                            // The Guids are written into the SQL as quoted literals, not as
                            // parameters. Guid.ToString gives the hyphenated hex form, so each
                            // literal looks like 'xxxxxxxx-xxxx-…'.
                            sqlCommand += "'" + _Guid[i].ToString() + "',";
                        }
                        // Only the final comma is removed. For two Guids A and B, the text ends in
                        // "IN ('A','B')".
                        sqlCommand = sqlCommand.TrimEnd(new char[] { ',' }) + ")";

                        l_ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDsByGuids", m_LogType);
                        // This Select overload takes no parameters and reports success as a bool.
                        if (l_ipRemoteDb.Select(ref sqlReader, sqlCommand))
                        {
                            returnCodeMethod.ReturnValue = new List<int>();
                            while (sqlReader.Read())
                            {
                                returnCodeMethod.ReturnValue.Add(sqlReader.GetInt32(0));
                            }
                            // The code is set to OK only after every row has been read, so an
                            // exception while reading leaves it unset while a partial list may
                            // remain.
                            returnCodeMethod.ReturnCode = ReturnCode.OK;
                        }
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    // The reader is closed before the connection is destroyed, and the whole
                    // release is wrapped so that its failure is only logged.
                    try
                    {
                        if (sqlReader != null)
                        {
                            sqlReader.Close();
                            sqlReader = null;
                        }
                        if (l_ipRemoteDb != null)
                        {
                            InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                            l_ipRemoteDb = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    }
                }
                return returnCodeMethod;
            }
            /// <summary>
            /// Looks up a grid's Guid from its integer ID. The result stays Guid.Empty unless a
            /// non-null value is read.
            /// </summary>
            public ReturnCodeGeneric<Guid> GetGuidByID(int _ID)
            {
                object value = null;
                ReturnCodeGeneric<Guid> returnCodeMethod = new ReturnCodeGeneric<Guid>(Guid.Empty);
                IInfraRemoteDb l_ipRemoteDb = null;

                try
                {
                    // IDs of zero or below skip the lookup and no connection is opened.
                    if (_ID > 0)
                    {
                        l_ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
                        if (l_ipRemoteDb.Scalar(ref value, "SELECT Guid FROM [KeywordGrid] WHERE ID = @1", _ID))
                        {
                            if (value != null && value != DBNull.Value)
                            {
                                // The column value goes through its string form into the Guid
                                // constructor, so it must be in a format that constructor accepts.
                                returnCodeMethod.ReturnValue = new Guid(value.ToString());
                                returnCodeMethod.ReturnCode = ReturnCode.OK;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    try
                    {
                        if (l_ipRemoteDb != null)
                        {
                            InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
                            l_ipRemoteDb = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    }
                }

                return returnCodeMethod;
            }
            /// <summary>
            /// Opens its own connection, runs the private lookup by ThirdParty_ID, and destroys the
            /// connection afterwards.
            /// </summary>
            public ReturnCodeGeneric<int?> GetIDByThirdPartyID(string _ThirdPartyID)
            {
                ReturnCodeGeneric<Nullable<int>> returnCodeMethod;
                IInfraRemoteDb l_ipRemoteDb = null;

                try
                {
                    l_ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByThirdPartyID", m_LogType);
                    returnCodeMethod = GetIDByThirdPartyID(l_ipRemoteDb, _ThirdPartyID);

                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    // On an exception the result is built with a null value.
                    returnCodeMethod = new ReturnCodeGeneric<int?>(null);

                }
                finally
                {
					// A failure while releasing the connection is only logged and does not change
					// the lookup result.
					try
					{
						if (l_ipRemoteDb != null)
						{
							InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
							l_ipRemoteDb = null;
						}
					}
					catch (Exception ex)
					{
						InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
					}
                }
                return returnCodeMethod;
            }
            /// <summary>
            /// Runs the ThirdParty_ID lookup on the transaction's connection and does not destroy
            /// it.
            /// </summary>
            public ReturnCodeGeneric<int?> GetIDByThirdPartyID(IDADBTransaction _transaction, string _ThirdPartyID)
            {
                try
                {
                    // A transaction that is not a PrivateDBTransaction makes the as-cast give null
                    // and the property access throw into the catch.
                    return GetIDByThirdPartyID((_transaction as PrivateDBTransaction).IPRemoteDB, _ThirdPartyID);
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    return new ReturnCodeGeneric<int?>(null);

                }
            }

            /// <summary>
            /// Core lookup by ThirdParty_ID. An OK code with a null value means no grid matched,
            /// while OK with a number gives that grid's ID.
            /// </summary>
            private ReturnCodeGeneric<int?> GetIDByThirdPartyID(IInfraRemoteDb _ipRemoteDb, string _ThirdPartyID)
            {
                object value = null;
                ReturnCodeGeneric<Nullable<Int32>> returnCodeMethod = new ReturnCodeGeneric<int?>(null);

                try
                {

                    // Only the empty string is rejected, with BAD_PARAMETER_2; a null
                    // _ThirdPartyID is not equal to string.Empty, so it goes on to the query.
                    if (_ThirdPartyID != string.Empty)
                    {
                        // The ThirdParty_ID text binds to @1; this Scalar overload reports success
                        // as a bool and writes the raw value into value.
                        if (_ipRemoteDb.Scalar(ref value, "SELECT ID FROM [KeywordGrid] WHERE ThirdParty_ID = @1", _ThirdPartyID))
                        {
                            if (value != null && value != DBNull.Value)
                            {
                                returnCodeMethod.ReturnValue = new Nullable<Int32>(Convert.ToInt32(value.ToString()));
                            }
                            // OK is set whenever the query itself succeeded, even if no row or a
                            // NULL ID came back.
                            returnCodeMethod.ReturnCode = ReturnCode.OK;
                        }
                    }
                    else
                    {
                        returnCodeMethod.ReturnCode = ReturnCode.BAD_PARAMETER_2;
                    }
                }
                catch (Exception ex)
                {
                    // An exception leaves the null value and the code from the constructor.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }

                return returnCodeMethod;
            }

            /// <summary>
            /// Opens its own connection, checks through the private overload whether a grid with
            /// this ID exists, and destroys the connection afterwards.
            /// </summary>
            public ReturnCodeGeneric<int?> GetIDByID(int _ID)
            {
                ReturnCodeGeneric<Nullable<Int32>> returnCodeMethod;
                IInfraRemoteDb l_ipRemoteDb = null;
                try
                {
                    l_ipRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByThirdPartyID", m_LogType);
                    returnCodeMethod = GetIDByID(l_ipRemoteDb, _ID);

                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    // On an exception the result is built with a null value.
                    returnCodeMethod = new ReturnCodeGeneric<int?>(null);

                }
                finally
                {
					// Releasing the connection is wrapped so its failure is only logged.
					try
					{
						if (l_ipRemoteDb != null)
						{
							InfraFactoryDataAccess.Instance.Destroy(l_ipRemoteDb);
							l_ipRemoteDb = null;
						}
					}
					catch (Exception ex)
					{
						InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
					}
                }
                return returnCodeMethod;
            }
            /// <summary>
            /// Runs the existence check on the transaction's connection and leaves that connection
            /// open.
            /// </summary>
            public ReturnCodeGeneric<int?> GetIDByID(IDADBTransaction _transaction, int _ID)
            {
                try
                {
                    // A transaction that is not a PrivateDBTransaction ends in the catch, which
                    // returns a null value.
                    return GetIDByID((_transaction as PrivateDBTransaction).IPRemoteDB, _ID);
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    return new ReturnCodeGeneric<int?>(null);

                }
            }

            /// <summary>
            /// Selects the ID back for the given ID, which works as an existence check: a matching
            /// row returns the same number, and a missing one leaves what Scalar returns for no
            /// row.
            /// </summary>
            private ReturnCodeGeneric<int?> GetIDByID(IInfraRemoteDb _ipRemoteDb, int _ID)
            {
                ReturnCodeGeneric<Nullable<Int32>> returnCodeMethod = new ReturnCodeGeneric<int?>(null);
                try
                {
                    // The typed Scalar result replaces the default result completely; no
                    // connection status check is made here.
                    returnCodeMethod = _ipRemoteDb.Scalar<Nullable<Int32>>("SELECT ID FROM KeyWordGrid WHERE ID=@1", _ID);
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

                }

                return returnCodeMethod;
            }

            /// <summary>
            /// Loads every grid that matches both the caller's clause and the ThirdParty_ID, then
            /// fills each grid with tabs loaded one by one. The whole result is null when the grid
            /// query fails.
            /// </summary>
            public ReturnCodeGeneric<List<IDAKeywordGrid>> GetFullKeywordGridByThirdPartyID(string _UserManagerClause, string _ThirdPartyID)
            {
                ReturnCodeGeneric<List<IDAKeywordGrid>> returnCodeMethod = new ReturnCodeGeneric<List<IDAKeywordGrid>>(null);
                string sqlCommand = string.Empty;
                IDAPrivateKeywordGrid IPrivateKWGrid = null;

                try
                {
                    // _UserManagerClause is pasted in as raw SQL and must be a complete predicate,
                    // since " AND ThirdParty_ID = @1" follows it directly.
                    sqlCommand = "SELECT * FROM KeywordGrid WHERE " + _UserManagerClause + " AND ThirdParty_ID = @1";

                    IPrivateKWGrid = FactoryPrivate.Instance.CreateKeywordGrid();

                    // An empty list is set first so that an exception later still leaves a list in
                    // the result.
                    returnCodeMethod.ReturnValue = new List<IDAKeywordGrid>();

                    ReturnCodeGeneric<List<IDAKeywordGrid>> queryKeywordGrids = IPrivateKWGrid.SelectFromDB(sqlCommand, new object[] { _ThirdPartyID }, false);
                    // The query result is used only when it tests true and carries a list;
                    // otherwise the method returns null instead of an object.
                    if (queryKeywordGrids && queryKeywordGrids.ReturnValue != null)
                    {
                        returnCodeMethod.ReturnValue = queryKeywordGrids.ReturnValue;
                        for (int i = 0; i < returnCodeMethod.ReturnValue.Count; ++i)
                        {
                            // Tabs are fetched by number, NumberOfTabs times per grid. For
                            // example, NumberOfTabs 3 loads tab numbers 1, 2 and 3.
                            for (byte j = 0; j < returnCodeMethod.ReturnValue[i].NumberOfTabs.Value; ++j)     // Debut de l'id tab 0 au lieu de 1
                            {
                                KeywordGridTab currentTab = new KeywordGridTab();
                                currentTab.KWGridID.Value = returnCodeMethod.ReturnValue[i].ID.Value;
                                currentTab.Number.Value = (byte)(j + 1);        // numero des tab a partir de 1 pour LoadFromDBHierarchy()
                                // A tab that fails to load is skipped, so a grid can end up with
                                // fewer tabs than NumberOfTabs says.
                                if (currentTab.LoadFromDBHierarchy(false))
                                {
                                    returnCodeMethod.ReturnValue[i].KeywordGridTabs.Add(currentTab);
                                }
                            }
                        }
                        // OK is set only after every grid has had its tabs loaded; an exception in
                        // the loop leaves the constructor's code with a partly filled list.
                        returnCodeMethod.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        returnCodeMethod = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }

                return returnCodeMethod;
            }

            /// <summary>
            /// Loads the grid rows that match the caller's clause without their tabs; the result is
            /// null when the query fails.
            /// </summary>
            public ReturnCodeGeneric<List<IDAKeywordGrid>> GetKeywordGridLight(string _UserManagerClause)
            {
                ReturnCodeGeneric<List<IDAKeywordGrid>> returnCodeMethod = new ReturnCodeGeneric<List<IDAKeywordGrid>>(null);
                string sqlCommand = string.Empty;
                IDAPrivateKeywordGrid IPrivateKWGrid = null;

                try
                {
                    // The clause is inserted as raw SQL; the trailing space is the only text after
                    // it.
                    sqlCommand = "SELECT * FROM KeywordGrid WHERE " + _UserManagerClause + " ";

                    IPrivateKWGrid = FactoryPrivate.Instance.CreateKeywordGrid();

                    returnCodeMethod.ReturnValue = new List<IDAKeywordGrid>();

                    // No parameters are bound, since the statement has no placeholders.
                    ReturnCodeGeneric<List<IDAKeywordGrid>> queryKeywordGrids = IPrivateKWGrid.SelectFromDB(sqlCommand, new object[0], false);
                    // The result is used as a condition; when it fails the method returns null
                    // instead of a result object.
                    if (queryKeywordGrids)
                    {
                        returnCodeMethod.ReturnValue = queryKeywordGrids.ReturnValue;
                        returnCodeMethod.ReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        returnCodeMethod = null;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }

                return returnCodeMethod;
            }

            /// <summary>
            /// Adds a new grid row on the transaction's connection and returns the Insert call's
            /// result.
            /// </summary>
            public ReturnCodeGeneric<int> InsertKeywordGrid(IDADBTransaction _transaction, string _Name, string _Description, string _ThirdParty_ID, byte _NumberOfColumns, byte _NumberOfRows, byte _NumberOfTabs, string _Date)
            {
                ReturnCodeGeneric<int> returnCodeMethod;
                // The statement is completed below: the last value is either the server's current
                // date or @7 converted from text.
                string sqlCommand = "INSERT INTO KeyWordGrid(Name,Description,ThirdParty_ID,NumberOfColumns,NumberOfRows,NumberOfTabs,[Date]) VALUES(@1,@2,@3,@4,@5,@6,";
                // With no date, GetDate() is used and @7 never appears, although _Date is still
                // passed as the seventh argument.
                if (_Date.IPD_IsNullOrEmpty())
                {
                    sqlCommand += "GetDate()"; // si il n'y a pas de date de defini, alors on prend la date du jour
                }
                else
                {
                    // Style 101 in CONVERT reads the text as month/day/year, so _Date must be
                    // given in that order.
                    sqlCommand += "CONVERT(smalldatetime,@7,101)";
                }
                sqlCommand += ")";

                string currentGridGuid;
                // An empty ThirdParty_ID is stored as null, and a non-empty one is stored as
                // given.
                if (_ThirdParty_ID.IPD_IsNullOrEmpty())
                {
                    // Si le guid est null, la BDD en génère automatiquement un nouveau
                    currentGridGuid = null;
                }
                else
                {
                    // si il y a un guid spécifié, on le récupére pour l'utiliser
                    currentGridGuid = _ThirdParty_ID;
                }

                try
                {
                    // The values bind in order as @1 to @7: name, description, third-party ID,
                    // columns, rows, tabs and date. A transaction of another type makes the
                    // as-cast give null and the call throw into the catch.
                    returnCodeMethod = (_transaction as PrivateDBTransaction).IPRemoteDB.Insert(sqlCommand, _Name, _Description, currentGridGuid, _NumberOfColumns, _NumberOfRows, _NumberOfTabs, _Date);
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    // On an exception the result is built with 0.
                    returnCodeMethod = new ReturnCodeGeneric<int>(0);
                }

                return returnCodeMethod;
            }

            /// <summary>
            /// Rewrites a grid's name, description, sizes and date on the transaction's connection;
            /// ThirdParty_ID is not changed.
            /// </summary>
            public ReturnCodeGeneric<int> UpdateKeywordGrid(IDADBTransaction _transaction, string _Name, string _Description, byte _NumberOfColumns, byte _NumberOfRows, byte _NumberOfTabs, string _Date, int _GridId)
            {
                ReturnCodeGeneric<int> returnCodeMethod;

                // The numbering is not in text order: @6 is the grid ID in the WHERE clause and @7
                // the optional date, matching the argument order of the Update call.
                string sqlCommand = "UPDATE KeyWordGrid SET Name=@1,Description=@2,NumberOfColumns=@3,NumberOfRows=@4,NumberOfTabs=@5,[Date]=";
                // With no date, GetDate() is used and @7 is not in the text, though _Date is still
                // passed.
                if (_Date.IPD_IsNullOrEmpty())
                {
                    sqlCommand += "GetDate()"; // si il n'y a pas de date de defini, alors on prend la date du jour
                }
                else
                {
                    sqlCommand += "CONVERT(smalldatetime,@7,101)";
                }
                sqlCommand += " WHERE ID=@6";

                try
                {
                    // The values bind as @1 name, @2 description, @3 columns, @4 rows, @5 tabs, @6
                    // grid ID and @7 date.
                    returnCodeMethod = (_transaction as PrivateDBTransaction).IPRemoteDB.Update(sqlCommand, _Name, _Description, _NumberOfColumns, _NumberOfRows, _NumberOfTabs, _GridId, _Date);
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                    // On an exception the result is built with 0.
                    returnCodeMethod = new ReturnCodeGeneric<int>(0);
                }

                return returnCodeMethod;
            }

        }
    }
}
