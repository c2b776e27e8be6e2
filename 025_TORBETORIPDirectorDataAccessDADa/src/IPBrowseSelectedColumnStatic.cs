/*
 * Runs read-only queries against the IPBrowseSelectedColumn table and returns the results wrapped
 * in ReturnCodeGeneric. Row lists are loaded by asking FactoryPrivate for a fresh
 * IDAPrivateIPBrowseSelectedColumn and calling its SelectFromDB. Counts and single values go
 * through an IInfraRemoteDb created by InfraFactoryDataAccess and destroyed in a finally block.
 * Most queries keep only rows at the table's highest Revision and treat rows with a NULL UserId as
 * the default set. Exceptions raised inside each try are logged under m_LogType and turned into a
 * failure result.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    using TORBETOR.IPDirector.DataAccess;
    using TORBETOR.IPDirector.DataAccess.DAFilter;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;

    internal class IPBrowseSelectedColumnStatic : IDAIPBrowseSelectedColumnStatic
    {
        /// <summary>
        /// Returns the column layout for one display mode, ordered by ColumnIndex. With a user ID
        /// it returns that user's rows at the current revision if any exist, and otherwise the
        /// default rows; without a user ID it returns only the default rows. For example, if user 7
        /// has no rows at the latest revision, a call with 7 yields the same list as a call with
        /// null.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> GetIpBrowseAdministratorColumnSelection(DADataGridDisplayMode _displayMode, int? _userId)
        {
            ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> rc;
            try
            {
                IDAPrivateIPBrowseSelectedColumn ipBrowseSelectedColumn = FactoryPrivate.Instance.CreateIPBrowseSelectedColumn();

                string sqlQuery;
                object[] args;

                if (_userId != null)
                {
                    // @EXIST_USER is 1 when the user has rows and NULL when the user has none. In
                    // the second SELECT, the Revision filter applies to both the user branch and
                    // the default branch.
                    sqlQuery = "DECLARE @EXIST_USER AS bit; "
                        + " SET @EXIST_USER = (SELECT TOP 1 1 FROM [IPBrowseSelectedColumn] WHERE DataGridDisplayMode = @1 AND UserId = @2 AND [Revision] = (SELECT MAX(Revision) FROM [IPBrowseSelectedColumn]))"
                        + ";SELECT * FROM IPBrowseSelectedColumn WHERE DataGridDisplayMode = @1 AND ((@EXIST_USER=1 AND UserId = @2) OR (@EXIST_USER IS NULL AND UserId IS NULL)) AND [Revision] = (select max(Revision) from [IPBrowseSelectedColumn]) ORDER BY ColumnIndex asc ";
                    // The parameters are positional: @1 is the display mode cast to byte and @2 is
                    // the user ID, so the array order must follow the numbers in the SQL.
                    args = new object[] { (byte)_displayMode, _userId.Value };

                }
                else
                {
                    sqlQuery = "SELECT * FROM IPBrowseSelectedColumn WHERE UserId IS NULL AND DataGridDisplayMode = @1 AND [Revision] = (SELECT MAX(Revision) FROM [IPBrowseSelectedColumn]) ORDER BY ColumnIndex asc ";
                    args = new object[] { _displayMode };
                }

                // An exception here or in the steps above is logged and replaced by a result
                // holding a null list.
                rc = ipBrowseSelectedColumn.SelectFromDB(sqlQuery, args, false);

            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                rc = new ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>>(null);
            }
            return rc;
        }

        /// <summary>
        /// Returns the default rows (NULL UserId) for one display mode that are both visible and
        /// marked for default search at the current revision, ordered by DefaultSearchColumnIndex.
        /// </summary>
        public ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> GetIpBrowseDefaultSearch(DADataGridDisplayMode _displayMode)
        {
            ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> rc;
            string sqlQuery = string.Empty;
            IInfraRemoteDb infraRemoteDb = null;
            SqlDataReader reader = null;

            try
            {
                IDAPrivateIPBrowseSelectedColumn ipBrowseSelectedColumn = FactoryPrivate.Instance.CreateIPBrowseSelectedColumn();
                sqlQuery = "SELECT * FROM [IPBrowseSelectedColumn] where [Revision] = (select max(Revision) from [IPBrowseSelectedColumn]) and [Visible]= 1 and [DefaultSearch] = 1 and [UserId] is null and [DataGridDisplayMode] = @1 ORDER BY [DefaultSearchColumnIndex]";

                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIpBrowseDefaultSearch", m_LogType);
                rc = ipBrowseSelectedColumn.SelectFromDB(sqlQuery, new object[] { _displayMode }, false);

            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                rc = new ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>>(null);
            }
            finally
            {
                // Cleanup errors are logged and swallowed, so they cannot replace the query result
                // already stored in rc.
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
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
            return rc;
        }

        /// <summary>
        /// Gets the default search columns of a user
        /// </summary>
        /// <param name="_displayMode"></param>
        /// <param name="_userId"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> GetIpBrowseDefaultSearch(DADataGridDisplayMode _displayMode, int? _userId)
        {
            ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> rc;
            string sqlQuery = string.Empty;

            try
            {
                IDAPrivateIPBrowseSelectedColumn ipBrowseSelectedColumn = FactoryPrivate.Instance.CreateIPBrowseSelectedColumn();
                // Uses the same filters as the default-search overload above, but only for the
                // given user's own rows. Unlike GetIpBrowseAdministratorColumnSelection, it does
                // not fall back to the default rows when the user has none.
                sqlQuery = "SELECT * FROM [IPBrowseSelectedColumn] where [Revision] = (select max(Revision) from [IPBrowseSelectedColumn]) and [Visible]= 1 and [DefaultSearch] = 1 and [UserId] = @1 and [DataGridDisplayMode] = @2 ORDER BY [DefaultSearchColumnIndex]";

                // Here @1 is the user ID and @2 is the display mode, the reverse of the
                // administrator query's order.
                rc = ipBrowseSelectedColumn.SelectFromDB(sqlQuery, new object[] { _userId, _displayMode }, false);

            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                rc = new ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>>(null);
            }
            return rc;
        }

        /// <summary>
        /// get mad columns
        /// </summary>
        /// <param name="_displayMode"></param>
        /// <returns></returns>
        public ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> GetIpBrowseMadColumns(DADataGridDisplayMode _displayMode)
        {
            ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>> rc;
            string sqlQuery = string.Empty;

            try
            {
                IDAPrivateIPBrowseSelectedColumn ipBrowseSelectedColumn = FactoryPrivate.Instance.CreateIPBrowseSelectedColumn();
                // Selects the default rows for the display mode that carry a MadIndex at the
                // current revision. The query has no ORDER BY, so rows come back in whatever order
                // the database returns.
                sqlQuery = "SELECT * FROM [IPBrowseSelectedColumn] where [Revision] = (select max(Revision) from [IPBrowseSelectedColumn]) and [UserID] is null and [MadIndex] is not null and [DataGridDisplayMode] = @1";

                rc = ipBrowseSelectedColumn.SelectFromDB(sqlQuery, new object[] { _displayMode }, false);

            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                rc = new ReturnCodeGeneric<List<IDAIPBrowseSelectedColumn>>(null);
            }
            return rc;
        }

        /// <summary>
        /// Cette methode est appelée pour compter les colonnes configurees visibles
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<int> GetUserColumnsCount(DADataGridDisplayMode? _displayMode, int? _userId)
        {
            ReturnCodeGeneric<int> rc;
            string sqlQuery = string.Empty;
            IInfraRemoteDb infraRemoteDb = null;
            SqlDataReader reader = null;

            try
            {
                List<object> parameters = new List<object>();

                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIpBrowseDefaultSearch", m_LogType);
                // Counts only visible rows at the current revision, and each optional filter below
                // is appended only when its argument is non-null.
                sqlQuery = "SELECT COUNT(*) FROM [IPBrowseSelectedColumn] WHERE [Revision] = (SELECT MAX(Revision) FROM [IPBrowseSelectedColumn]) AND [Visible]= 1";

                if (_displayMode != null)
                {
                    sqlQuery += " AND DataGridDisplayMode = @1";
                    parameters.Add(_displayMode.Value);
                }


                if (_userId != null)
                {
                    // Placeholder numbers follow the parameter list. With both arguments the SQL
                    // gets @1 for the mode and @2 for the user; with only a user ID the user
                    // becomes @1; with neither, the count spans every user and display mode.
                    sqlQuery += " AND [UserId] = @" + (parameters.Count + 1);
                    parameters.Add(_userId.Value);
                }
                rc = infraRemoteDb.Scalar<int>(sqlQuery, parameters.ToArray());

            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                // On an exception the count is reported as NOT_OK with 0, so callers must check
                // the code and not just the value.
                rc = new ReturnCodeGeneric<int>(ReturnCode.NOT_OK, 0);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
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
            return rc;
        }

        /// <summary>
        /// This method is called to get the current revision of column selection
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<int> GetCurrentRevision()
        {
            ReturnCodeGeneric<int> rc;
            IInfraRemoteDb infraRemoteDb = null;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetStorageMode", m_LogType);
                string sqlQuery = "select max(Revision) from [IPBrowseSelectedColumn]";

                // MAX over an empty table yields NULL, which is read as int? and mapped to 0
                // below, keeping it distinct from the -1 used for errors.
                ReturnCodeGeneric<int?> resCode = infraRemoteDb.Scalar<int?>(sqlQuery);

                if (resCode == ReturnCode.OK)
                {
                    // Carries over the scalar call's OK code together with the revision, or 0 when
                    // no revision exists.
                    rc = new ReturnCodeGeneric<int>(resCode, resCode.ReturnValue ?? 0);
                }
                else
                {
                    // A non-OK scalar result and an exception both produce a result built from -1.
                    rc = new ReturnCodeGeneric<int>(-1);
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                rc = new ReturnCodeGeneric<int>(-1);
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
            return rc;
        }
        /// <summary>
        /// Returns true if ipBrowse list is saved
        /// </summary>
        /// <returns></returns>
        public ReturnCodeGeneric<bool> GetIsSavedDefaultSearchConfig()
        {
            // Starts as false, so any path that skips the assignment below reports that no
            // configuration is saved.
            ReturnCodeGeneric<bool> rc = new ReturnCodeGeneric<bool>(false);
            IInfraRemoteDb infraRemoteDb = null;

            try
            {
                infraRemoteDb = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIsSavedDefaultSearchConfig", m_LogType);
                // Checks for any row at all, regardless of revision, user or display mode.
                string sqlQuery = "SELECT TOP 1 1 FROM [IPBrowseSelectedColumn]";

                ReturnCodeGeneric<int?> resCode = infraRemoteDb.Scalar<int?>(sqlQuery);
                rc.ReturnCode = resCode;

                // The value is read only when resCode tests true, and a non-null scalar means at
                // least one row exists.
                if (resCode)
                {
                    rc.ReturnValue = (resCode.ReturnValue != null);
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
                // On an exception the code becomes NOT_OK while the value stays false.
                rc.ReturnCode = ReturnCode.NOT_OK;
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
            return rc;
        }

		#region Attributes

        /// <summary>
        /// This log category is passed to every AddException call and every CreateIInfraRemoteDb
        /// call in this class.
        /// </summary>
        protected string m_LogType = "DADataObject";

		#endregion
    }
}
