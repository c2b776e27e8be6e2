/*
 * Maintains the database side of userfields: it checks whether session and object userfields hold
 * data, moves the default flag among profiles and sessions, finds the next free display order,
 * adds or retypes userfield columns together with their full-text index entries, and reads a
 * user's current session, profile and logsheet meta profile. Most public methods open their own
 * CIpRemoteDb connection, check that Status is CONNECTED, run SQL through Scalar, Update or
 * Delete, and call Destroy in a finally block. Failures are written to the log under m_LogType and
 * turned into a neutral return value (false, 0, -1, null or an empty string) rather than thrown.
 * Column work goes through shared helpers: getTableName picks the UF table, getColumnType the SQL
 * type, quoteColumnName brackets the name, and checkIfColumnExist guards addColumn. Full-text
 * index additions made by addColumn run on a separate thread with their own connection.
 */
using System;
using System.Threading;
using System.Data.SqlClient;

using CLog = Log.CLog;
using Log.CLog;
using CIpRemoteDb;
using IpdDataObject;

using TorvoLinReturnCode;

namespace MetadataManager
{
    /// <summary>
    /// Summary description for MetadataMgr.
    /// </summary>
    public partial class MetadataMgr
    {
        #region Session UF
        /// <summary>
        /// Reports whether any SessionUFs row references the session userfield definition _ufID, by
        /// counting those rows on a fresh connection; a count of 1 or more gives true. A failed
        /// connection, a failed query or an exception also gives false, so a caller cannot tell
        /// "unused" from "could not check".
        /// </summary>
        public bool checkSessionUFUsed(int _ufID)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            try
            {
                _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - checkSessionUFUsed", m_LogType);
                object usageCount = null;

                // The Status check comes before any query; on this early return the finally block
                // still destroys the connection.
                if (_ipRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - checkSessionUFUsed - Error : DB not Connected");
                    return false;
                }

                // @1 is filled from the trailing Scalar argument _ufID, so the id is passed as a
                // parameter rather than placed in the SQL text.
                string sqlString = "SELECT COUNT(*) AS Expr1 FROM SessionUFs WHERE UFSessionDefinitionID = @1";

                // Scalar reports a TorvoLinCode; anything other than General.Default.OK is treated
                // as a failed query and gives false.
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = _ipRemoteDb.Scalar(ref usageCount, sqlString, _ufID);
                if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - checkSessionUFUsed - Error : Select not OK");
                    return false;
                }
                // COUNT(*) comes back as a boxed Int32, so the direct unboxing cast matches; any
                // other boxed type would throw InvalidCastException, which the catch turns into
                // false.
                if ((Int32)usageCount > 0)
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return false;
            }
            finally
            {
                // Destroy sits in its own try so an error while releasing the connection is only
                // logged and cannot replace the value already being returned.
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (System.Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        #endregion

        #region User Field

        /// <summary>
        /// Returns true when column _column holds a non-null value in the UF table of any type in
        /// EFFECTIVE_PROFILE_TYPES. Once one table reports use, isUsed stays true and the remaining
        /// types are looped over without further queries. An exception is logged and the value
        /// found so far is returned.
        /// </summary>
        public bool checkGenericUFUsed(string _column)
        {
            bool isUsed = false;
            try
            {
                foreach (PROFILETYPE pt in EFFECTIVE_PROFILE_TYPES)
                {
                    if (!isUsed)
                    {
                        // getTableName yields names with a trailing space, such as "UFAsset ",
                        // which checkUFUsed places directly before " WHERE".
                        isUsed = checkUFUsed(getTableName((byte)pt), _column);
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            return isUsed;
        }

        /// <summary>
        /// Counts rows of _table whose _column is not NULL; any such row means the userfield
        /// carries data. Both names are concatenated into the SQL text, so they must be usable
        /// identifiers exactly as given. Connection failures, query failures and exceptions all
        /// return false.
        /// </summary>
        public bool checkUFUsed(string _table, string _column)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            try
            {
                _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - checkUFUsed", m_LogType);
                object usageCount = null;

                if (_ipRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - checkUFUsed - Error : DB not Connected");
                    return false;
                }

                // For _table "UFBin " and _column "TITLE" the text becomes SELECT COUNT(*) AS
                // Expr1 FROM UFBin  WHERE TITLE IS NOT NULL.
                string sqlString = "SELECT COUNT(*) AS Expr1 FROM " + _table + " WHERE " + _column + " IS NOT NULL";

                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = _ipRemoteDb.Scalar(ref usageCount, sqlString);
                if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - checkUFUsed - Error : Select not OK");
                    return false;
                }
                if ((Int32)usageCount > 0)
                {
                    return true;
                }
                return false;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return false;
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (System.Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        #endregion
        #region Default Profile

        /// <summary>
        /// Moves the Default flag in Profile to profile _id and to the rows whose GenericProfileID
        /// is _id, using two updates on one connection. Errors are logged and the method returns
        /// without a result.
        /// </summary>
        public void setDefaultProfile(int _id)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            try
            {
                _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - setDefaultProfile", m_LogType);
                // Step one clears all current defaults: @1 is false and @2 is true, so every row
                // with [Default] = true is set to false.
                string sqlString = "Update Profile set [Default] = @1 where [Default] = @2";
                int nbLignes = 0;

                if (_ipRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - setDefaultSession - Error : DB not Connected");
                    return;
                }

                // If this clearing update fails, the method returns before step two, and the
                // previous default stays in place.
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = _ipRemoteDb.Update(out nbLignes, sqlString, false, true);
                if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - setDefaultSession - Error : Update not OK");
                    return;
                }

                // Step two marks the profile itself and the profiles linked to it through
                // GenericProfileID; with _id = 7, row 7 and every row with GenericProfileID 7
                // become default. Both occurrences of @2 take the one argument _id.
                sqlString = "Update Profile set [Default] = @1 where id = @2 OR GenericProfileID = @2 ";

                // If this update fails after the clearing succeeded, no Profile row is left with
                // [Default] = true.
                retCode = _ipRemoteDb.Update(out nbLignes, sqlString, true, _id);
                if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - setDefaultSession - Error : Update not OK");
                    return;
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (System.Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Runs only the clearing step of setDefaultProfile, so after a successful update no
        /// Profile row has [Default] = true. Failures are logged only.
        /// </summary>
        public void RemoveDefaultProfile()
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            try
            {
                _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - RemoveDefaultProfile", m_LogType);
                string sqlString = "Update Profile set [Default] = @1 where [Default] = @2";
                int nbLignes = 0;

                if (_ipRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - RemoveDefaultProfile - Error : DB not Connected");
                    return;
                }

                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = _ipRemoteDb.Update(out nbLignes, sqlString, false, true);
                if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - RemoveDefaultProfile - Error : Update not OK");
                    return;
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (System.Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        #endregion
        #region Default Session

        /// <summary>
        /// Same two-step pattern as setDefaultProfile, on the IsDefault column of Session, except
        /// that only the row with id _id is marked; no linked rows are touched.
        /// </summary>
        public void setDefaultSession(int _id)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - setDefaultSession", m_LogType);
            try
            {
                // The clearing update sets IsDefault to false (@1) on the rows where it is true
                // (@2).
                string sqlString = "Update Session set IsDefault = @1 where IsDefault = @2";
                int nbLignes = 0;

                if (_ipRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - setDefaultSession - Error : DB not Connected");
                    return;
                }

                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = _ipRemoteDb.Update(out nbLignes, sqlString, false, true);
                if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - setDefaultSession - Error : Update not OK");
                    return;
                }

                // Because all flags are cleared first, sessions 3 (default) and 5 with _id = 5 end
                // with 3 false and 5 true.
                sqlString = "Update Session set IsDefault = @1 where id = @2";

                retCode = _ipRemoteDb.Update(out nbLignes, sqlString, true, _id);
                if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - setDefaultSession - Error : Update not OK");
                    return;
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (System.Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        /// <summary>
        /// Clears IsDefault on all sessions where it is set, the first half of setDefaultSession. A
        /// disconnected database or a failed update is only logged.
        /// </summary>
        public void removeDefaultSession()
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - removeDefaultSession", m_LogType);
            try
            {
                string sqlString = "Update Session set IsDefault = @1 where IsDefault = @2";
                int nbLignes = 0;

                if (_ipRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - removeDefaultSession - Error : DB not Connected");
                    return;
                }

                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = _ipRemoteDb.Update(out nbLignes, sqlString, false, true);
                if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - removeDefaultSession - Error : Update not OK");
                    return;
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (System.Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        #endregion
        #region Display Order
        /// <summary>
        /// Returns the next free DisplayOrder for profile _profileID, that is the current maximum
        /// in ProfileUFs plus one. For orders 0, 1 and 4 the result is 5. A profile with no
        /// userfields makes MAX return NULL, and the result is 0. Failures also return 0, the same
        /// value as the empty case.
        /// </summary>
        public int getMaxProfileDisplayOrder(int _profileID)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - getMaxDisplayOrder", m_LogType);
            try
            {
                object maxDisplayOrder = null;

                if (_ipRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - getMaxDisplayOrder - Error : DB not Connected");
                    return 0;
                }

                string sqlString = "Select Max(DisplayOrder) from ProfileUFs where ProfileID = @1";

                // _profileID fills @1 as a parameter of the scalar query.
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = _ipRemoteDb.Scalar(ref maxDisplayOrder, sqlString, _profileID);
                if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - getMaxDisplayOrder - Error : Select not OK");
                    return 0;
                }

                // DBNull is tested because MAX over no rows yields SQL NULL; Convert.ToInt32
                // accepts whichever integer type the column returns.
                if (maxDisplayOrder != null & maxDisplayOrder != System.DBNull.Value)
                {
                    return Convert.ToInt32(maxDisplayOrder) + 1;
                }
                return 0;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return 0;
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (System.Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        #endregion
        #region Session UF Order
        /// <summary>
        /// Same rule as getMaxProfileDisplayOrder, applied to SessionUFs for session _sessionID:
        /// the maximum DisplayOrder plus one, or 0 when the session has no userfields or on any
        /// failure.
        /// </summary>
        public int getMaxSessionDisplayOrder(int _sessionID)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - getMaxSessionDisplayOrder", m_LogType);
            try
            {
                object maxDisplayOrder = null;

                if (_ipRemoteDb.Status != (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - getMaxSessionDisplayOrder - Error : DB not Connected");
                    return 0;
                }

                string sqlString = "Select Max(DisplayOrder) from SessionUFs where SessionID = @1";

                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = _ipRemoteDb.Scalar(ref maxDisplayOrder, sqlString, _sessionID);
                if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "MetaData - getMaxSessionDisplayOrder - Error : Select not OK");
                    return 0;
                }

                // The is-DBNull test treats a NULL MAX (no rows for the session) like a null
                // result, giving 0.
                if (maxDisplayOrder != null & (maxDisplayOrder is System.DBNull) == false)
                {
                    return Convert.ToInt32(maxDisplayOrder) + 1;
                }
                return 0;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return 0;
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (System.Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        #endregion
        #region columns
        /// <summary>
        /// Turns a display name into a column-style identifier. Spaces are removed, the lowercase
        /// accented letters é, è, à, ù and ç become plain letters, a fixed set of punctuation is
        /// deleted, and the result is upper-cased. For "Date de création (v2)" the steps give
        /// "Datedecreation(v2)", then "Datedecreationv2", and the return value is
        /// "DATEDECREATIONV2". Null or empty input returns an empty string. Characters not listed,
        /// such as underscores, digits and uppercase accented letters, are kept.
        /// </summary>
        public string transformFieldNameToTableName(string _name)
        {
            string s = "";

            if (_name != null && _name != "")
            {
                s = _name.Replace(" ", "");
                s = s.Replace("é", "e");
                s = s.Replace("è", "e");
                s = s.Replace("à", "a");
                s = s.Replace("ù", "u");
                s = s.Replace("ç", "c");
                s = s.Replace("&", "");
                s = s.Replace("@", "");
                s = s.Replace("#", "");
                // The apostrophe and both square brackets are among the removed characters, so a
                // name produced here contains no quote to escape and no closing bracket for
                // quoteColumnName to double.
                s = s.Replace("\'", "");
                s = s.Replace("(", "");
                s = s.Replace("§", "");
                s = s.Replace("!", "");
                s = s.Replace("{", "");
                s = s.Replace("}", "");
                s = s.Replace(")", "");
                s = s.Replace("-", "");
                s = s.Replace("$", "");
                s = s.Replace("*", "");
                s = s.Replace("[", "");
                s = s.Replace("]", "");
                s = s.Replace("%", "");
                s = s.Replace("µ", "");
                s = s.Replace("£", "");
                s = s.Replace(",", "");
                s = s.Replace("?", "");
                s = s.Replace(";", "");
                s = s.Replace(".", "");
                s = s.Replace(":", "");
                s = s.Replace("/", "");
                s = s.Replace("=", "");
                s = s.Replace("+", "");
                s = s.Replace("~", "");
                s = s.Replace("<", "");
                s = s.Replace(">", "");
                // ToUpper uses the current culture, so casing outside plain ASCII follows that
                // culture; under a Turkish culture, for example, "i" becomes "İ".
                return s.ToUpper();
            }
            return "";
        }

        /// <summary>
        /// Adds column _name with the SQL type for _columnType to _tableName, but only when
        /// checkIfColumnExist reports it absent. For text types it then starts the column's
        /// addition to the table's full-text index. Returns true when the column was added and also
        /// when it already existed (that case is only logged); returns false when the ALTER fails
        /// or an exception occurs.
        /// </summary>
        public bool addColumn(string _name, byte _columnType, string _tableName)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            try
            {
                // checkIfColumnExist opens and releases its own connection, so this check and the
                // ALTER below run on different connections. It also returns 0 after a failure, and
                // in that case the ALTER is still attempted.
                if (checkIfColumnExist(_name, _tableName) == 0)
                {
                    _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr.addColumn", m_LogType);
                    string queryString = "Alter table ";
                    if (_tableName != "")
                    {
                        queryString += _tableName;
                    }
                    // With _tableName "UFAsset ", _name "TITLE" and the Edit type, the statement
                    // is "Alter table UFAsset  ADD [TITLE] nvarchar(64)"; getColumnType supplies
                    // the space before the type.
                    queryString += " ADD " + quoteColumnName(_name) + getColumnType(_columnType);
                    int i = 0;

                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = _ipRemoteDb.Update(out i, queryString);
                    if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "MetadataMgr - addColumn - Error while add column");
                        return false;
                    }

                    // Only the nvarchar types (Display, Edit and MultiLineRTF) are added to
                    // full-text indexing; Date, Integer and Timecode columns are left out.
                    switch (_columnType)
                    {
                        case (int)(UserFieldType.UFFieldType.Display):
                        case (int)(UserFieldType.UFFieldType.Edit):
                        case (int)(UserFieldType.UFFieldType.MultiLineRTF):
                            // The table name is trimmed here because getTableName returns names
                            // with a trailing space.
                            queryString = " ALTER FULLTEXT INDEX ON " + _tableName.Trim() + " ADD (" + quoteColumnName(_name) + ")";
                            // The index change runs on its own thread with a maximum stack size of
                            // 10240 bytes, so addColumn returns without waiting and without
                            // learning whether the index update worked. The thread opens its own
                            // connection, which it needs because this method's connection is
                            // destroyed in the finally block right after.
                            System.Threading.Thread thdCreateFullTextindex = new System.Threading.Thread(new ParameterizedThreadStart(CreateFullTextIndex), 1024 * 10);
                            thdCreateFullTextindex.Start(queryString);
                            break;
                    }
                    
                }
                else
                {
                    CLog.Log.AddError(m_LogType, string.Format("Tentatve ajout colonne existante : {0} dans table {1}", _name, _tableName));
                }
                return true;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return false;
            }
            finally
            {
                if (_ipRemoteDb != null)
                {
                    _ipRemoteDb.Destroy();
                    _ipRemoteDb = null;
                }
            }
        }

        /// <summary>
        /// Thread entry for addColumn: runs the ALTER FULLTEXT INDEX text it receives on a new
        /// connection. A non-string argument does nothing. Errors show up only as log entries,
        /// because no caller waits on this thread.
        /// </summary>
        private void CreateFullTextIndex(object obj)
        {
            string SqlStr = "";
            int retCode = 0;
            try
            {
                if (obj is string)
                {
                    SqlStr = (string)obj;
                    CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
                    try
                    {
                        _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("CreateFullTextIndex", m_LogType);
                        _ipRemoteDb.Update(out retCode, SqlStr);
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }
                    finally
                    {
                        try
                        {
                            if (_ipRemoteDb != null)
                            {
                                _ipRemoteDb.Destroy();
                                _ipRemoteDb = null;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            CLog.Log.AddException(m_LogType, ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Changes the SQL type of _name in _tableName to the type for _columnType, dropping the
        /// column from the full-text index around the ALTER when needed and adding it to the index
        /// again, or for the first time, depending on _index. Runs up to three statements on one
        /// connection; a failed step does not stop the later ones, and the result is false if any
        /// step failed or threw.
        /// </summary>
        public bool changeColumnType(string _name, string _tableName, byte _columnType, INDEXACTION _index)
        {
            bool b = true;

            // Changing Column Type from VARCHAR to NVARCHAR  needs Drop column from Fulltext Indexing . Otherwise SQL Server discards changing commands
            try
            {
                int retCode = 0;
                string SqlStr = "ALTER TABLE ";
                string oldTableName = _tableName;
                bool dropIndex = false;
                CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
                SqlDataReader dr = null;

                try
                {
                    _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("Changecolumn Type", m_LogType);

                    // The column is dropped from the index first when _index is Remove, or when
                    // _index is Nothing and the new type is a text type. Cases: Remove drops and
                    // never re-adds; Nothing with Edit drops, alters, then re-adds; Nothing with
                    // Date or Integer only alters; Add alters and then adds.
                    if (_index == INDEXACTION.Remove || (_index == INDEXACTION.Nothing && (_columnType == (int)(UserFieldType.UFFieldType.Edit) || _columnType == (int)(UserFieldType.UFFieldType.MultiLineRTF) || _columnType == (int)(UserFieldType.UFFieldType.Display))))
                    {
                        TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret1 = _ipRemoteDb.Update(out retCode, " ALTER FULLTEXT INDEX ON [" + oldTableName + "] DROP  ( " + quoteColumnName(_name) + ")");

                        if (ret1 == (int)TorvoLinReturnCode.General.Default.OK)
                        {
                            b = true;
                        }
                        else
                        {
                            CLog.Log.AddError(m_LogType, " Drop column " + _name + " failed.");
                            b = false;
                        }
                        // dropIndex records that the drop was only temporary: true for Nothing, so
                        // the column returns to the index after the ALTER, and false for Remove,
                        // so it stays out of the index.
                        dropIndex = (_index != INDEXACTION.Remove);
                    }


                    if (_tableName != "")
                    {
                        SqlStr += oldTableName;
                    }

                    // With table "UFLog ", name "NOTE" and MultiLineRTF, this builds "ALTER TABLE
                    // UFLog  ALTER COLUMN [NOTE] nvarchar(1024)".
                    SqlStr += " ALTER COLUMN " + quoteColumnName(_name) + getColumnType(_columnType);

                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = _ipRemoteDb.Update(out retCode, SqlStr);

                    if (ret != (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "MetadataMgr - alter Column - Error while altering column");
                        b = false;
                    }


                    // The add runs after the ALTER whether or not the ALTER succeeded, so with
                    // Nothing the column goes back into the index even when the type change
                    // failed.
                    if (dropIndex || _index == INDEXACTION.Add)
                    {
                        TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret2 = _ipRemoteDb.Update(out retCode, " ALTER FULLTEXT INDEX ON [" + oldTableName + "] ADD  ( " + quoteColumnName(_name) + ")");

                        if (ret2 != (int)TorvoLinReturnCode.General.Default.OK)
                        {
                            CLog.Log.AddError(m_LogType, " Drop column " + _name + " failed.");
                            b = false;
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                    b = false;
                }
                finally
                {
                    // Releasing happens in its own try so an error here is logged and does not
                    // change b.
                    try
                    {
                        if (dr != null)
                        {
                            dr.Close();
                            dr = null;
                        }
                        if (_ipRemoteDb != null)
                        {
                            _ipRemoteDb.Destroy();
                            _ipRemoteDb = null;
                        }
                    }
                    catch (System.Exception e)
                    {
                        Log.CLog.Log.AddException(m_LogType, e);
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                // Returning false for exception
                b = false;
            }
            return b;
        }

        /// <summary>
        /// Renames column _oldName of _tableName to _newName with sp_rename, on a connection the
        /// caller passes in; the caller keeps ownership and destroys it. Each name is embedded in a
        /// quoted string literal, so escapeSqlLiteral doubles its single quotes. An exception
        /// returns false without a log entry.
        /// </summary>
        private bool changeColumnName(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, string _oldName, string _newName, byte _type, string _tableName)
        {
            try
            {
                // For table UFBin, old name TITLE and new name NAME this gives EXEC sp_rename
                // 'UFBin.TITLE', 'NAME', 'COLUMN'; the 'COLUMN' argument makes sp_rename read the
                // first value as table.column.
                string queryString = "EXEC sp_rename '" + escapeSqlLiteral(_tableName) + "." + escapeSqlLiteral(_oldName) + "', '" + escapeSqlLiteral(_newName) + "', 'COLUMN'";
                int retCode = 0;

                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret = _ipRemoteDb.Update(out retCode, queryString);

                if (ret != (int)TorvoLinReturnCode.General.Default.OK)
                {
                    CLog.Log.AddError(m_LogType, "MetadataMgr - changeColumnName - Error while add column");
                    return false;
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a T-SQL string literal: it's becomes
        /// it''s. Null is returned unchanged.
        /// </summary>
        private static string escapeSqlLiteral(string _value)
        {
            return _value == null ? null : _value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a bracket-quoted identifier: trims the name, removes one enclosing pair of
        /// brackets if present, and doubles each remaining closing bracket, so quoted and plain
        /// forms give the same result. " [My]Col] " becomes [My]]Col], and both "TITLE" and
        /// "[TITLE]" become [TITLE]. _name must not be null, since Trim is called on it.
        /// </summary>
        private static string quoteColumnName(string _name)
        {
            string s = _name.Trim();
            if (s.Length >= 2 && s.StartsWith("[") && s.EndsWith("]"))
            {
                s = s.Substring(1, s.Length - 2);
            }
            return "[" + s.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Maps a PROFILETYPE byte to the name of its UF table. Each name ends in a space, so
        /// callers that need the bare name trim it. Project maps to an empty string with no error;
        /// any unlisted value also gives an empty string, but logs an error.
        /// </summary>
        public string getTableName(byte _type)
        {
            try
            {
                string s = "";
                switch (_type)
                {
                    case (byte)PROFILETYPE.Project:
                        s = "";
                        break;
                    case (byte)PROFILETYPE.Asset:
                        s = "UFAsset ";
                        break;
                    case (byte)PROFILETYPE.Playlist:
                        s = "UFPlaylist ";
                        break;
                    case (byte)PROFILETYPE.Logsheet:
                        s = "UFLogsheet ";
                        break;
                    case (byte)PROFILETYPE.Log:
                        s = "UFLog ";
                        break;
                    case (byte)PROFILETYPE.Bin:
                        s = "UFBin ";
                        break;
                    case (byte)PROFILETYPE.Timeline:
                        s = "UFTimeline ";
                        break;
                    default:
                        CLog.Log.AddError(m_LogType, "MetadataMgr - getTableName - Incorrect profile type");
                        break;
                }
                return s;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return "";
            }
        }

        /// <summary>
        /// Same mapping as getTableName, but to the element tables without the UF prefix; Asset
        /// gives "Asset ". Project and unlisted types give an empty string, and unlisted types also
        /// log an error.
        /// </summary>
        public string getElementTableName(byte _type)
        {
            try
            {
                string s = "";
                switch (_type)
                {
                    case (byte)PROFILETYPE.Project:
                        s = "";
                        break;
                    case (byte)PROFILETYPE.Asset:
                        s = "Asset ";
                        break;
                    case (byte)PROFILETYPE.Playlist:
                        s = "Playlist ";
                        break;
                    case (byte)PROFILETYPE.Logsheet:
                        s = "Logsheet ";
                        break;
                    case (byte)PROFILETYPE.Log:
                        s = "Log ";
                        break;
                    case (byte)PROFILETYPE.Bin:
                        s = "Bin ";
                        break;
                    case (byte)PROFILETYPE.Timeline:
                        s = "Timeline ";
                        break;
                    default:
                        CLog.Log.AddError(m_LogType, "MetadataMgr - getTableName - Incorrect profile type");
                        break;
                }
                return s;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return "";
            }
        }
        /// <summary>
        /// Maps a UFFieldType byte to the SQL type of its column, with a leading space so the
        /// result can be appended right after the column name. Display and Edit share nvarchar(64),
        /// MultiLineRTF is nvarchar(1024), and Date, Integer and Timecode map to datetime, int and
        /// Timecode. An unknown type yields a single space, so the statement then has no column
        /// type.
        /// </summary>
        public string getColumnType(byte _type)
        {
            try
            {
                string s = "";
                switch (_type)
                {
                    case (byte)UserFieldType.UFFieldType.Display:
                        s = "nvarchar(64)";
                        break;
                    case (byte)UserFieldType.UFFieldType.Edit:
                        s = "nvarchar(64)";
                        break;
                    case (byte)UserFieldType.UFFieldType.MultiLineRTF:
                        s = "nvarchar(1024)";
                        break;
                    case (byte)UserFieldType.UFFieldType.Date:
                        s = "datetime";
                        break;
                    case (byte)UserFieldType.UFFieldType.Integer:
                        s = "int";
                        break;
                    case (byte)UserFieldType.UFFieldType.Timecode:
                        // Timecode is not a built-in SQL Server type, so statements that use it
                        // depend on a type of that name being defined in the database.
                        s = "Timecode";
                        break;
                    default:
                        s = "";
                        break;
                }
                return " " + s;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return "";
            }

        }

        /// <summary>
        /// Opens a connection just for the lookup, delegates to the overload that takes a
        /// connection, and releases the connection afterwards. Returns the number of matching
        /// columns: 0 when the column is absent, and also 0 after an exception.
        /// </summary>
        public int checkIfColumnExist(string _columnName, string _tableName)
        {
            int i = 0;
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;

            try
            {
                _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr.checkIfColumnExist", m_LogType);
                i = checkIfColumnExist(_ipRemoteDb, _columnName, _tableName);
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (System.Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            return i;
        }

        /// <summary>
        /// Adds up the column's match count over the UF table of each type in
        /// EFFECTIVE_PROFILE_TYPES, on one shared connection. For a column present in UFAsset and
        /// UFBin the result is 2, and 0 means it is in none. -1 signals an exception, while a
        /// failed single lookup counts as 0, because the overload logs the failure and returns 0.
        /// </summary>
        public int checkIfColumnExistForAllType(string _ColName)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            int nbTrouve = 0;

            try
            {
                _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("My Function Name", m_LogType);

                foreach (PROFILETYPE pt in EFFECTIVE_PROFILE_TYPES)
                {
                    // The trailing space from getTableName still matches SYSOBJECTS.NAME, because
                    // SQL Server ignores trailing spaces when it compares strings with =.
                    string tableName = getTableName((byte)pt);
                    nbTrouve += checkIfColumnExist(_ipRemoteDb, _ColName, tableName);
                }
            }
            catch (System.Exception e)
            {
                nbTrouve = -1;
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (System.Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
            return nbTrouve;
        }

        /// <summary>
        /// Counts the SYSCOLUMNS entries with this column name that belong to a SYSOBJECTS object
        /// with this table name, on a connection the caller supplies and keeps. A disconnected
        /// connection, a failed query or an exception returns 0, the same as "not found".
        /// </summary>
        public int checkIfColumnExist(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, string _columnName, string _tableName)
        {
            string queryString = "SELECT COUNT(SYSCOLUMNS.NAME) FROM SYSOBJECTS INNER JOIN SYSCOLUMNS ON SYSOBJECTS.ID = SYSCOLUMNS.ID WHERE SYSCOLUMNS.NAME = @1 AND SYSOBJECTS.NAME = @2";

            try
            {
                if (_ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    object obj = null;
                    // All square brackets are stripped from the column name, so "[TITLE]" and
                    // "TITLE" look up the same catalog name.
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = _ipRemoteDb.Scalar(ref obj, queryString, _columnName.Replace("[","").Replace("]",""), _tableName);
                    if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "MetaData - checkIfColumnExist - Error : Select not OK");
                        return 0;
                    }
                    if (obj != null && ((obj is System.DBNull) == false))
                    {
                        // COUNT returns int, so the boxed value is unboxed directly.
                        return (int)obj;
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MetaData - checkIfColumnExist - Error : DB not Connected");
                    return 0;
                }
                return 0;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return 0;
            }
        }
        #endregion
        #region User Current Profile/Session

        /// <summary>
        /// Reads the session assigned to _userID in UserSessionProfiles (rows of Type Session) and
        /// has three outcomes. When SessProfID is set, it returns a Session loaded from the
        /// database. When the user's row exists but SessProfID is NULL, it returns a new Session
        /// that was not loaded. When the user has no such row, a query fails or the database is not
        /// connected, it returns null.
        /// </summary>
        public IpdDataObject.Session getUserCurrentSession(int _userID)
        {
            string queryString = "Select SessProfID from UserSessionProfiles where UserID = @1 and Type = @2";
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            IpdDataObject.Session sess = new Session();

            try
            {
                _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("getUserCurrentSession", m_LogType);

                if (_ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    object obj = null;
                    // The user id fills @1 and the Session row type, cast to byte, fills @2.
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = _ipRemoteDb.Scalar(ref obj, queryString,
                                                                        _userID,
                                                                        (byte)UserSessionProfileType.UserSessionProfileType.Session);
                    if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "MetaData - getUserCurrentSession - Error : select not OK");
                        return null;
                    }

                    // A missing row and a NULL SessProfID both skip the load; the count query
                    // below tells the two cases apart.
                    if (obj != null && (obj is System.DBNull) == false)
                    {
                        sess.ID.Value = Convert.ToInt32(obj);
                        ((DataObjectBase)sess).LoadFromDB(true);
                        return sess;
                    }
                    queryString = "Select count(*) from UserSessionProfiles where UserID = @1 and Type = @2";
                    object iObj = 0;

                    retCode = _ipRemoteDb.Scalar(ref iObj, queryString,
                                               _userID,
                                               (byte)UserSessionProfileType.UserSessionProfileType.Session);
                    if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "MetaData - getUserCurrentSession - Error : select not OK");
                        return null;
                    }
                    // User 12 has a Session row whose SessProfID is NULL, so the count is 1 and
                    // the unloaded Session created at the top is returned instead of null.
                    if (Convert.ToInt32(iObj) > 0)
                    {
                        return sess;
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MetaData - getUserCurrentSession - Error : DB not Connected");
                }
                return null;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return null;
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (System.Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Same three outcomes as getUserCurrentSession, for rows of type LogsheetMetaProfile: a
        /// loaded profile when SessProfID is set, an unloaded LogsheetMetaProfile when the row
        /// exists with a NULL SessProfID, or null when there is no row or something fails.
        /// </summary>
        public IpdDataObject.LogsheetMetaProfile getUserCurrentLogsheetMetaProfile(int _userID)
        {
            string queryString = "Select SessProfID from UserSessionProfiles where UserID = @1 and Type = @2";
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;
            IpdDataObject.LogsheetMetaProfile llmp = new LogsheetMetaProfile();
            try
            {
                _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("getUserCurrentSession", m_LogType);

                if (_ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    object obj = null;
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = _ipRemoteDb.Scalar(ref obj, queryString,
                                                                        _userID,
                                                                        (byte)UserSessionProfileType.UserSessionProfileType.LogsheetMetaProfile);

                    if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "MetaData - getUserCurrentLogsheetMetaProfile - Error : select not OK");
                        return null;
                    }

                    if (obj != null && (obj is System.DBNull) == false)
                    {
                        llmp.ID.Value = Convert.ToInt32(obj);
                        ((DataObjectBase)llmp).LoadFromDB(true);
                        return llmp;
                    }
                    queryString = "Select count(*) from UserSessionProfiles where UserID = @1 and Type = @2";
                    object iObj = 0;

                    retCode = _ipRemoteDb.Scalar(ref iObj, queryString,
                                               _userID,
                                               (byte)UserSessionProfileType.UserSessionProfileType.LogsheetMetaProfile);

                    if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "MetaData - getUserCurrentLogsheetMetaProfile - Error : select not OK");
                        return null;
                    }
                    if (Convert.ToInt32(iObj) > 0)
                    {
                        return llmp;
                    }

                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MetaData - getUserCurrentLogsheetMetaProfile - Error : DB not Connected");
                    return null;
                }
                return null;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return null;
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (System.Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }


        /// <summary>
        /// Returns the profile id that _userID has for profile type _type, reading rows of Type
        /// Profile filtered on ProfileType. With SessProfID 42 the result is 42. When the row
        /// exists with a NULL SessProfID the result is 0, and -1 means there is no row, a query
        /// failed or the database was not connected.
        /// </summary>
        public int getUserCurrentProfile(int _userID, byte _type)
        {
            string queryString = "Select SessProfID from UserSessionProfiles where UserID = @1 and Type = @2 and ProfileType = @3";
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = null;

            try
            {
                _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("getUserCurrentProfile", m_LogType);

                if (_ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    object obj = null;
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = _ipRemoteDb.Scalar(ref obj, queryString,
                                                                     _userID,
                                                                     (byte)UserSessionProfileType.UserSessionProfileType.Profile,
                                                                        _type);
                    if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "MetaData - getUserCurrentProfile - Error : select not OK");
                        return -1;
                    }
                    // A set SessProfID is returned at once; a NULL one or a missing row falls
                    // through to the count below.
                    if (obj != null && (obj is System.DBNull) == false)
                    {
                        return Convert.ToInt32(obj);
                    }

                    queryString = "Select count(*) from UserSessionProfiles where UserID = @1 and Type = @2 and ProfileType = @3";


                    // The count reuses obj, replacing the null or DBNull that the first query left
                    // in it.
                    retCode = _ipRemoteDb.Scalar(ref obj, queryString,
                                                                     _userID,
                                                                     (byte)UserSessionProfileType.UserSessionProfileType.Profile,
                                                                        _type);

                    if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        return -1;
                    }
                    if (Convert.ToInt32(obj) > 0)
                    {
                        return 0;
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "MetaData - getUserCurrentProfile - Error : DB not Connected");
                    return -1;
                }
                return -1;
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return -1;
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (System.Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        #endregion
        #region Current UF Values
        /// <summary>
        /// Deletes every CurrentUFValues row of _userID whose Type equals _type, so one kind of
        /// current value can be cleared while the others stay; _type = 2 leaves rows of Type 1 in
        /// place. When the database is not connected nothing is deleted and nothing is logged; a
        /// failed delete is only logged.
        /// </summary>
        public void removeAllCurrentUFValuesForUser(int _userID, byte _type)
        {
            CIpRemoteDb.CIpRemoteDb _ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - removeAllCurrentUFValuesForUser", m_LogType);
            try
            {
                int nbrows = 0;
                if (_ipRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    string sqlUF = "delete from CurrentUFValues where UserID = @1 and Type = @2";
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode retCode = _ipRemoteDb.Delete(out nbrows, sqlUF, _userID, _type);
                    if (retCode != (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "MetaData - removeAllCurrentUFValuesForUser - Error : Delete UFS not OK");
                    }
                }
            }
            catch (System.Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        _ipRemoteDb.Destroy();
                        _ipRemoteDb = null;
                    }
                }
                catch (System.Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                }
            }
        }
        #endregion
    }
}
