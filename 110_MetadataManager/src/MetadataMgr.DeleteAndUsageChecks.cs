/*
 * Removes user-field (UF) data and definitions tied to sessions and profiles, and answers whether
 * profiles, sessions and UF definitions are still referenced. The public methods generally create
 * a CIpRemoteDb connection of their own, run parameterised or concatenated SQL on it, log problems
 * through Log.CLog, and release it with Destroy inside a guarded finally block. The private
 * helpers instead take the caller's open connection, so several steps can share one handle without
 * destroying it. Removing a UFProfileDefinition with its backing column goes through
 * deleteUFProfileDefinition, which drops the full-text index entry and the table column,
 * broadcasts the removal, and then deletes the definition row. The check methods turn COUNT(*)
 * scalars into booleans and fall back to a fixed result when the query cannot run, so callers
 * cannot tell a failure from a real answer.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Log;
using CIpRemoteDb;
using IpdDataObject;
using RenlaNix;
using IpdConnection;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using CAVSP;

namespace MetadataManager
{
    /// <summary>
    /// All methods for cleaning all orphelin metadata
    /// </summary>
    public partial class MetadataMgr
    {
        /// <summary>
        /// Delete all SessionUFs for a session.
        /// </summary>
        /// <param name="_session">selected session</param>
        public void deleteSessionUFsForASession(Session _session)
        {
            // The constructor runs before the try, so an exception thrown while creating the
            // connection is not logged here and reaches the caller.
            CIpRemoteDb.CIpRemoteDb c_db = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - deleteSessionUFsForASession", m_LogType);
            try
            {
                // @1 is bound positionally to the first extra value passed to Delete, here the
                // session's ID.
                string sql = "Delete from SessionUFs where SessionID = @1";

                // The delete is only attempted on a connected handle. The method returns void and
                // both failure paths only write a log entry, so callers get no signal that nothing
                // was removed.
                if (c_db.Status == (int)CIPRemoteConstants.DBConnectionStatus.CONNECTED)
                {
                    int n_RowsAffected=0;
                    // n_RowsAffected is not examined, so deleting zero rows still counts as
                    // success. A null _session throws inside the try and ends up logged by the
                    // catch below.
                    if (c_db.Delete(out n_RowsAffected,sql,
                                _session.ID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        Log.CLog.Log.AddError(m_LogType, "MetaData - deleteSessionUFsForASession - Error : Select not OK");
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "MetaData - deleteSessionUFsForASession - Error : DB not Connected");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Destroy sits in its own try so that a failure while releasing the connection is
                // logged rather than thrown out of the finally block and hiding the original
                // outcome.
                try
                {
                    if (c_db != null)
                    {
                        c_db.Destroy();
                        c_db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Delete all SessionProrfiles for a session.
        /// </summary>
        /// <param name="_session">selected session</param>
        public void deleteSessionProfilesForASession(Session _session)
        {
            // Follows the same connect, delete, log and Destroy sequence as
            // deleteSessionUFsForASession, applied to the SessionProfile table instead of
            // SessionUFs.
            CIpRemoteDb.CIpRemoteDb c_db = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - deleteSessionProfilesForASession", m_LogType);
            try
            {
                string sql = "Delete from SessionProfile where SessionID = @1";

                if (c_db.Status == (int)CIPRemoteConstants.DBConnectionStatus.CONNECTED)
                {
                    int n_RowsAffected = 0;
                    if (c_db.Delete(out n_RowsAffected, sql,
                                _session.ID.Value) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        Log.CLog.Log.AddError(m_LogType, "MetaData - deleteSessionProfilesForASession - Error : Select not OK");
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "MetaData - deleteSessionProfilesForASession - Error : DB not Connected");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (c_db != null)
                    {
                        c_db.Destroy();
                        c_db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// For delete a list of UFProfileDefinition
        /// </summary>
        public bool deleteUFProfileDefinitions(List<int> _ids)
        {
            // ret starts false, so an exception before the first select completes makes the method
            // report failure, with the cause only in the log.
            bool ret = false;
            CIpRemoteDb.CIpRemoteDb cIpRemoteDb = null;

            try
            {
                // A null or empty list counts as nothing to delete: the else branch returns true
                // without opening a connection.
                if (_ids != null && _ids.Count > 0)
                {
                    // Open the db
                    cIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("deleteUnusedUFProfileDefinition", m_LogType);
                    List<UFProfileDefinition> ufpdSearchResult = new List<UFProfileDefinition>();
                    // Builds the SQL IN list from the integer IDs. For _ids {4, 7} the loop yields
                    // "(4,7," and Remove then drops the trailing comma and appends the
                    // parenthesis, giving "(4,7)".
                    string ids = "(";
                    foreach (int id in _ids)
                    {
                        ids += id + ",";
                    }
                    ids = ids.Remove(ids.Length - 1, 1) + ")";

                    // The first pass targets definitions whose GenericDefinitionID is one of the
                    // listed IDs, so rows that point at a listed definition are deleted before the
                    // listed definitions themselves.
                    ret = (new UFProfileDefinition()).SelectFromDB(cIpRemoteDb, "SELECT * FROM UFProfileDefinition WHERE UFProfileDefinition.GenericDefinitionID IN " + ids, new object[0], false, out ufpdSearchResult)
                                    == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK;

                    if (ret)
                    {
                        foreach (UFProfileDefinition ufp in ufpdSearchResult)
                        {
                            // The && short-circuits: after the first failed deletion, the
                            // remaining definitions in this result are skipped rather than
                            // attempted.
                            ret = ret && deleteUFProfileDefinition(cIpRemoteDb, ufp);
                        }
                    }
                    if (ret)
                    {
                        // The second pass reselects by ID into the same list variable and deletes
                        // the listed definitions. If this select fails, ret is false and the && in
                        // the loop skips every deletion call.
                        ret = (new UFProfileDefinition()).SelectFromDB(cIpRemoteDb, "SELECT * FROM UFProfileDefinition WHERE UFProfileDefinition.ID IN "+ids, new object[0], false, out ufpdSearchResult)
                                    == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK;
                        foreach (UFProfileDefinition ufp in ufpdSearchResult)
                        {
                            ret = ret && deleteUFProfileDefinition(cIpRemoteDb, ufp);
                        }
                    }
                }
                else
                {
                    ret = true;
                }
            }
            catch (System.Exception ex)
            {
                // An exception leaves ret at whatever value it held when it was thrown; it is not
                // reset here.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (cIpRemoteDb != null)
                    {
                        cIpRemoteDb.Destroy();
                        cIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return ret;
        }


        /// <summary>
        ///  Clean all UF values from Assets/Playlists/Logs/Logsheets/bins/timeliens of one profil
        /// </summary>
        public void CleanUFFromOneProfile(int _ProfileID, List<int> _ListUF)
        {
            int nbr = 0;
            string query = "";
            string queryrule = "";
            List<UFField> listFields = null;
            CIpRemoteDb.CIpRemoteDb cIpRemoteDb = null;
            SqlDataReader sqlDataReader = null;


            try
            {
                // Nothing happens, and no connection is opened, unless a positive profile ID and
                // at least one UF ID are supplied.
                if ((_ListUF != null) && (_ListUF.Count > 0) && (_ProfileID > 0))
                {
                    // Two ID lists are built side by side. For _ListUF {3, 5} the finished text is
                    // "... WHERE (ID IN (3,5) OR GenericDefinitionID IN (3,5)) AND FieldName IS
                    // NOT NULL", so definitions are collected whether they match by their own ID
                    // or by their generic definition.
                    query = "SELECT DISTINCT TableName, ColumnName FROM UFProfileDefinition WHERE (ID IN (";
                    queryrule = "OR GenericDefinitionID IN (";
                    foreach (int ID in _ListUF)
                    {
                        query += ID.ToString() + ",";
                        queryrule += ID.ToString() + ",";
                    }
                    // TrimEnd removes the single trailing comma left by the loop before the
                    // closing parentheses are added.
                    string temp=query.TrimEnd(new char[]{','});
                    query = temp + ") " + queryrule.TrimEnd(new char[] { ',' }) + ")) AND FieldName IS NOT NULL";

                    cIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("CleanUFFromOneProfile", m_LogType);

                    //---> Query the server
                    if (cIpRemoteDb.Select(ref sqlDataReader, query) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        // listFields stays null when the select fails, which makes the update step
                        // below skip entirely.
                        listFields = new List<UFField>();
                        while (sqlDataReader.Read())
                        {
                            // The two columns are passed to UFField in SELECT order, TableName
                            // then ColumnName. SqlDataReader.GetString throws on a database NULL,
                            // which would end the method through the catch.
                            listFields.Add(new UFField(sqlDataReader.GetString(0), sqlDataReader.GetString(1)));
                        }
                        // The reader is closed and set to null here, so the finally block does not
                        // close it a second time.
                        sqlDataReader.Close();
                        sqlDataReader.Dispose();
                        sqlDataReader = null;
                    }
                    //---> Update UF values
                    if ((listFields != null) && (listFields.Count > 0))
                    {
                        // All UPDATE statements are concatenated into one batch and sent to the
                        // server in a single Update call below.
                        query = "";
                        // This is the shared tail of every WHERE clause. It keeps owner rows whose
                        // ProfileID belongs to a profile with GenericProfileID equal to
                        // _ProfileID. For _ProfileID 12 and table UFAsset the statement ends
                        // "WHERE AssetID IN (SELECT Asset.ID FROM Asset WHERE Asset.ProfileID IN
                        // (SELECT [Profile].ID FROM [Profile] WHERE [Profile].GenericProfileID =
                        // 12)); ". The two closing parentheses close both subqueries and the
                        // semicolon ends the statement.
                        string subquerypart = ".ProfileID IN (SELECT [Profile].ID FROM [Profile] WHERE [Profile].GenericProfileID = "+_ProfileID.ToString()+")); ";
                        foreach (UFField uff in listFields)
                        {
                            // Entries with an empty table name add no statement to the batch.
                            if (uff.tableName != "")
                            {
                                query += "UPDATE " + uff.tableName + 
                                        " SET " + uff.fieldName + " = NULL " ;
                                // The switch compares the trimmed table name, while the UPDATE
                                // text above uses the name as read. A table outside the six listed
                                // names gets only "; " with no WHERE clause, so that column is set
                                // to NULL on every row of that table.
                                switch(uff.tableName.Trim())
                                {
                                    case "UFAsset"	 :	query += "WHERE AssetID IN (SELECT Asset.ID FROM Asset WHERE Asset" + subquerypart;
                                                        break;
                                    case "UFLog"	 :	query += "WHERE LogID IN (SELECT Log.ID FROM Log WHERE Log" + subquerypart;
                                                        break;
                                    case "UFLogsheet"	 :	query += "WHERE LogsheetID IN (SELECT Logsheet.ID FROM Logsheet WHERE Logsheet" + subquerypart;
                                                        break;
                                    // UFPlaylist rows are matched through PlaylistItem, so the
                                    // PlaylistID column is compared against PlaylistItem IDs whose
                                    // ProfileID falls in the profile family.
                                    case "UFPlaylist"	 :	query += "WHERE PlaylistID IN (SELECT PlaylistItem.ID FROM PlaylistItem WHERE PlaylistItem" + subquerypart;
                                                        break;
                                    case "UFTimeline"	 :	query += "WHERE TimelineID IN (SELECT Timeline.ID FROM Timeline WHERE Timeline" + subquerypart;
                                                        break;
                                    case "UFBin"	 :	    query += "WHERE BinID IN (SELECT Bin.ID FROM Bin WHERE Bin" + subquerypart;
                                                        break;
                                    default:query+= "; ";
                                            break;
                                }
                            }
                        }
                        // Neither the row count nor the return code of Update is checked, so the
                        // client refresh below runs even if the batch failed.
                        cIpRemoteDb.Update(out nbr, query);
                        
                        // A separate CAVSP instance is created to broadcast a grid refresh to
                        // clients once the values are cleared, then disposed right after the
                        // broadcast.
                        CAVSP.CAVSP pAVSP = null;
                        pAVSP = new CAVSP.CAVSP();
                        pAVSP.IpClientAssetItemNotify.BroadCastRefreshGrid(-1, -1, false); // whole grid, as CUserManager does
                        pAVSP.Dispose();
                        pAVSP = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // This handles a reader left open when an exception interrupted the read loop
                    // above.
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }
                    if (cIpRemoteDb != null)
                    {
                        cIpRemoteDb.Destroy();
                        cIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }


        /// <summary>
        /// Delete all UfProfileDefinition not used in a profil.
        /// </summary>
        private bool deleteUnusedUFProfileDefinition()
        {
            bool ret = false;
            CIpRemoteDb.CIpRemoteDb cIpRemoteDb = null;

            try
            {
                // Open the db
                cIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("deleteUnusedUFProfileDefinition", m_LogType);
                List<UFProfileDefinition> ufpdSearchResult = new List<UFProfileDefinition>();
                // The first pass deletes orphan definitions, meaning those whose ID appears in no
                // ProfileUFs row, that also have a GenericDefinitionID. Rows that reference
                // another definition are therefore removed before the second pass handles the
                // rest.
                ret = (new UFProfileDefinition()).SelectFromDB(cIpRemoteDb, "SELECT * FROM UFProfileDefinition WHERE UFProfileDefinition.ID NOT IN (SELECT  ProfileUFs.UFProfileDefinitionID FROM ProfileUFs) AND UFProfileDefinition.GenericDefinitionID is not null ", new object[0], false, out ufpdSearchResult)
                                == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK;

                if (ret)
                {
                    foreach (UFProfileDefinition ufp in ufpdSearchResult)
                    {
                        // As in deleteUFProfileDefinitions, the first failed deletion stops the
                        // remaining deletions in this pass.
                        ret = ret && deleteUFProfileDefinition(cIpRemoteDb, ufp);
                    }
                }
                if (ret)
                {
                    // The second query drops the GenericDefinitionID filter, so it also catches
                    // orphans whose GenericDefinitionID is null. Rows deleted in the first pass no
                    // longer appear in this result.
                    ret = (new UFProfileDefinition()).SelectFromDB(cIpRemoteDb, "SELECT * FROM UFProfileDefinition WHERE UFProfileDefinition.ID NOT IN (SELECT  ProfileUFs.UFProfileDefinitionID FROM ProfileUFs) ", new object[0], false, out ufpdSearchResult)
                                == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK;
                    foreach (UFProfileDefinition ufp in ufpdSearchResult)
                    {
                        ret = ret && deleteUFProfileDefinition(cIpRemoteDb, ufp);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (cIpRemoteDb != null)
                    {
                        cIpRemoteDb.Destroy();
                        cIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Delete all ProfileUfs for a profile.
        /// </summary>
        private bool deleteProfileUFsForAProfileAndUF(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, int _profileID, int _ufID)
        {
            // This overload uses the caller's connection and never destroys it. It returns true
            // once the ProfileUFs delete succeeds, even if the later definition cleanup fails. A
            // disconnected handle returns false without writing a log entry.
            bool ret = false;

            try
            {
                string sql = "Delete from ProfileUFs where ProfileID = @1 and UFProfileDefinitionID = @2 ";

                if (_ipRemoteDb.Status == (int)CIPRemoteConstants.DBConnectionStatus.CONNECTED)
                {
                    int n_RowsAffected = 0;
                    if (_ipRemoteDb.Delete(out n_RowsAffected, sql,
                                _profileID, _ufID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        Log.CLog.Log.AddError(m_LogType, "MetaData - deleteProfileUFsForAProfileAndUF - Error : Delete ProfileUF not OK");
                    }
                    else
                    {
                        // From here the method reports success, whatever happens to the definition
                        // row afterwards.
                        ret = true;
                        // Check if the UFProfileDefinition is used by another ProfileUF
                        if (!checkProfileUFUsed(_ufID))
                        {
                            // checkProfileUFUsed opens a connection of its own. When no ProfileUFs
                            // row still references the definition, the definition is loaded on the
                            // caller's connection and passed to deleteUFProfileDefinition, whose
                            // result is ignored.
                            UFProfileDefinition ufp = new UFProfileDefinition();
                            // Only the ID is set before LoadFromDB fills the other fields. A
                            // failed load skips the column drop and the definition deletion.
                            ufp.ID.Value = _ufID;
                            if (ufp.LoadFromDB(_ipRemoteDb, false))
                            {
                                deleteUFProfileDefinition(_ipRemoteDb, ufp);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// Removes one UF definition in up to three database steps on the caller's connection: drop
        /// the column from the full-text index, drop the column from its table, then broadcast
        /// BroadCastColumnRemoved and delete the definition row. A failed step stops the later
        /// steps and the method returns false. Definitions without an AssetTableName go straight to
        /// the broadcast and the row deletion.
        /// </summary>
        private bool deleteUFProfileDefinition(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, UFProfileDefinition _ufp)
        {
            int nbr=0;
            // ret starts true so that definitions with no backing table column still reach the
            // broadcast and the row deletion.
            bool ret = true;

            try
            {
                // Only for UF that use a table column
                if(!_ufp.AssetTableName.IsNull && _ufp.AssetTableName.Value.Trim() != "")
                {
                    // remove the full text index
                    if (((int)_ufp.FieldType.Value == (int)RenlaNix.CIPRemoteConstants.UFFieldType.UF_STRING)
                            || (_ufp.FieldType.Value == (int)RenlaNix.CIPRemoteConstants.UFFieldType.UF_MEMO)
                            || ((int)_ufp.FieldType.Value == (int)RenlaNix.CIPRemoteConstants.UFFieldType.UF_SQL))
                    {
                        // Only string, memo and SQL field types are removed from the full-text
                        // index first. Other field types skip straight to the column drop.
                        string column = _ufp.ColumnName.Value.Trim();
                        // remove the [] in the column name
                        if(column.StartsWith("[") && column.EndsWith("]"))
                        {
                            // One pair of enclosing brackets is stripped so the name can be
                            // wrapped again in the statement: "[Field1]" becomes "Field1", and
                            // "Field1" is left unchanged.
                            column = column.Substring(1,column.Length -2);
                        }

                        // If the index drop fails, ret becomes false, and neither the column nor
                        // the definition row is removed.
                        if (_ipRemoteDb.Update(out nbr, " ALTER FULLTEXT INDEX ON [" + _ufp.AssetTableName.Value.Trim() + "] DROP  ( [" + column + "])")
                            == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            ret = true;
                        }
                        else
                        {
                            Log.CLog.Log.AddError(m_LogType, " Drop column " + (string)_ufp.ColumnName + " failed.");
                            ret = false;
                        }
                    }
                    if (ret)
                    {
                        // The bracket stripping is repeated here because the block above only runs
                        // for index-enabled field types.
                        string column = _ufp.ColumnName.Value.Trim();
                        // remove the [] in the column name
                        if(column.StartsWith("[") && column.EndsWith("]"))
                        {
                            column = column.Substring(1,column.Length -2);
                        }
                        
                        // remove the UF column from the Table
                        if (_ipRemoteDb.Update(out nbr, "Alter table [" + _ufp.AssetTableName.Value + "] DROP COLUMN [" + column + "]")
                        == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            ret = true;
                        }
                        else
                        {
                            Log.CLog.Log.AddError(m_LogType, " Drop column " + (string)_ufp.ColumnName + " failed.");
                            ret = false;
                        }
                    }
                }
                if (ret)
                {
                    _ufp.ID.WasChanged = true;
                    // Clients are told the column is gone before the definition row is deleted, so
                    // the broadcast goes out even if DeleteFromDB then fails. It uses the shared
                    // m_IpdConnection.pAVSP rather than a fresh CAVSP as CleanUFFromOneProfile
                    // does.
                    m_IpdConnection.pAVSP.IpClientMetadataNotify.BroadCastColumnRemoved(_ufp.ID.Value);

                    // remove from the table
                    ret = _ufp.DeleteFromDB(_ipRemoteDb, out nbr);
                }
            }
            catch (Exception ex)
            {
                // An exception from any step, including the broadcast, is logged and turned into a
                // false result.
                Log.CLog.Log.AddException(m_LogType, ex);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Delete all ProfileUfs for a profile and UF.
        /// </summary>
        public void deleteProfileUFsForAProfileAndUF(int _profileID, int _ufID)
        {
            // This overload also removes the definition once no profile references it any more.
            deleteProfileUFsForAProfileAndUF(_profileID, _ufID, true);
        }
        /// <summary>
        /// Delete all ProfileUfs for a profile and UF.
        /// </summary>
        public void deleteProfileUFsForAProfileAndUF(int _profileID, int _ufID, bool _RemoveUFProfileDef)
        {
            // Unlike the private overload, this removes the definition with a plain DELETE on
            // UFProfileDefinition. No table column or full-text index entry is dropped, and no
            // BroadCastColumnRemoved is sent.
            CIpRemoteDb.CIpRemoteDb c_db = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - deleteProfileUFsForAProfileAndUF", m_LogType);
            try
            {
                string sql = "Delete from ProfileUFs where ProfileID = @1 and UFProfileDefinitionID = @2";

                if (c_db.Status == (int)CIPRemoteConstants.DBConnectionStatus.CONNECTED)
                {
                    int n_RowsAffected = 0;
                    if (c_db.Delete(out n_RowsAffected, sql,
                                _profileID, _ufID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        Log.CLog.Log.AddError(m_LogType, "MetaData - deleteProfileUFsForAProfileAndUF - Error : Delete ProfileUF not OK");
                    }
                    else
                    {
                        // When _RemoveUFProfileDef is false, the definition row is kept even if
                        // nothing references it.
                        if (_RemoveUFProfileDef && !checkProfileUFUsed(_ufID))
                        {
                            sql = "Delete from UFProfileDefinition where ID = @1";

                            if (c_db.Delete(out n_RowsAffected, sql, _ufID ) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                Log.CLog.Log.AddError(m_LogType, "MetaData - deleteProfileUFsForAProfileAndUF - Error : Delete UF not OK");
                            }
                        }
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "MetaData - deleteProfileUFsForAProfileAndUF - Error : DB not Connected");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (c_db != null)
                    {
                        c_db.Destroy();
                        c_db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Delete all SessionUFs and SessionUFsDef for a session and UF.
        /// </summary>
        public void deleteSessionUFsForASessionAndUF(int _sessionID, int _ufID)
        {
            CIpRemoteDb.CIpRemoteDb c_db = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - deleteSessionUFsForASessionAndUF", m_LogType);
            try
            {
                // This mirrors the profile overload for sessions: it removes the SessionUFs link,
                // then deletes the UFSessionDefinition row when checkSessionUFUsed reports it as
                // unreferenced.
                string sql = "Delete from SessionUFs where SessionID = @1 and UFSessionDefinitionID = @2";

                if (c_db.Status == (int)CIPRemoteConstants.DBConnectionStatus.CONNECTED)
                {
                    int n_RowsAffected = 0;
                    if (c_db.Delete(out n_RowsAffected, sql,
                                _sessionID, _ufID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        Log.CLog.Log.AddError(m_LogType, "MetaData - deleteSessionUFsForASessionAndUF - Error : Delete ProfileUF not OK");
                    }
                    else
                    {
                        // Check if the SessionUF is used by another SessionUF
                        if (!checkSessionUFUsed(_ufID))
                        {
                            // Only the definition row is deleted here; no table column or index is
                            // touched.
                            sql = "Delete from UFSessionDefinition where ID = @1";

                            if (c_db.Delete(out n_RowsAffected, sql, _ufID) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                Log.CLog.Log.AddError(m_LogType, "MetaData - deleteSessionUFsForASessionAndUF - Error : Delete UF not OK");
                            }
                        }
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "MetaData - deleteSessionUFsForASessionAndUF - Error : DB not Connected");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (c_db != null)
                    {
                        c_db.Destroy();
                        c_db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Check if a profile is always used in an asset, playlist, timeline, logsheet, log or bin.
        /// </summary>
        /// <param name="_profileID">profilID to test.</param>
        /// <returns>true if used.</returns>
        public bool checkProfileUsed(int _profileID)
        {
            // Returns false when creating the connection or running the check throws. The private
            // overload performs the connection-status check and the query.
            bool ret = false;
            CIpRemoteDb.CIpRemoteDb cIpRemoteDb = null;
            try
            {
                cIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("checkProfileUsed", m_LogType);
                ret = checkProfileUsed(cIpRemoteDb, _profileID);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (cIpRemoteDb != null)
                    {
                        cIpRemoteDb.Destroy();
                        cIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Behaves like the int overload, but a null profile returns false. The connection is still
        /// created and destroyed in that case.
        /// </summary>
        public bool checkProfileUsed(Profile _profile)
        {
            bool ret = false;
            CIpRemoteDb.CIpRemoteDb cIpRemoteDb = null;
            try
            {
                cIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("checkProfileUsed", m_LogType);
                if (_profile != null)
                {
                    ret = checkProfileUsed(cIpRemoteDb, _profile.ID.Value);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (cIpRemoteDb != null)
                    {
                        cIpRemoteDb.Destroy();
                        cIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            return ret;
        }

        /// <summary>
        /// Check if a profile is always used in an asset, playlist, timeline, logsheet, log or bin.
        /// </summary>
        /// <param name="_profileID">profilID to test.</param>
        /// <returns>true if used.</returns>
        private bool checkProfileUsed(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, int _profileID)
        {
            try
            {
                // IDs of zero or less return false without running any query.
                if (_profileID <= 0)
                {
                    return false;
                }

                object sql_ret = null;
                if (_ipRemoteDb.Status == (int)CIPRemoteConstants.DBConnectionStatus.CONNECTED)
                {
                    // The outer COUNT counts this profile's row only when the inner count is
                    // non-zero. The inner count covers the profile itself and every profile whose
                    // GenericProfileID is this ID, and checks for references from assets, playlist
                    // items, logsheets (through ProfileID or AKProfileID), logs, bins or
                    // timelines. Asset, PlaylistItem and TimeLine references only count when their
                    // status column equals @2.
                    string sql = "SELECT COUNT(*) AS Expr1 FROM Profile WHERE Profile.ID = @1 "+
                                    " AND (SELECT Count(*) FROM "+
	                                "  Profile child " +
	                                " WHERE (child.GenericProfileID = Profile.ID OR child.ID =Profile.ID) " +
		                            " AND (" +
				                    "   EXISTS (SELECT 0 FROM Asset,AssetItem WHERE (ProfileID=Profile.ID OR ProfileID = child.ID) And AssetItem.AssetID = Asset.ID and AssetItem.Status =@2) " +
				                    "  OR  EXISTS(SELECT 0 FROM PlaylistItem WHERE PlaylistItem.SQLStatus =@2 and (ProfileID=Profile.ID OR ProfileID = child.ID))  " +
				                    "  OR  EXISTS (SELECT 0 FROM Logsheet WHERE ProfileID=Profile.ID OR ProfileID = child.ID) " +
				                    "  OR  EXISTS(SELECT 0 FROM [Log] WHERE ProfileID=Profile.ID OR ProfileID = child.ID) " +
				                    "  OR  EXISTS (SELECT 0 FROM Bin WHERE ProfileID=Profile.ID OR ProfileID = child.ID) " +
				                    "  OR  EXISTS (SELECT 0 FROM Logsheet WHERE AKProfileID=Profile.ID OR AKProfileID = child.ID)  " +
				                    "  OR  EXISTS(SELECT 0 FROM TimeLine WHERE TimeLine.SQLStatus =@2 and (ProfileID=Profile.ID OR ProfileID = child.ID)))) "+
                                    " != 0 ";

                    // @2 is bound to CIPRemoteConstants.SQLStatus.Deleted. COUNT(*) comes back
                    // from SQL Server as an int, so unboxing with (int) matches the returned type.
                    if (_ipRemoteDb.Scalar(ref sql_ret, sql, _profileID, RenlaNix.CIPRemoteConstants.SQLStatus.Deleted) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if ((int)sql_ret > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        Log.CLog.Log.AddError(m_LogType, "MetaData - checkProfileUsed - Error : Select not OK");
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "MetaData - checkProfileUsed - Error : DB not Connected");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            // Query errors, a disconnected handle and exceptions all fall through to false, so a
            // failed check reads as "not used".
            return false;
        }

        /// <summary>
        /// Check if a logsheet profile is always used in a timeline.
        /// </summary>
        /// <param name="_profileID">profilID to test.</param>
        /// <returns>true if used.</returns>
        public bool checkProfileUsedByLoghSeetProfile(int _profileID)
        {
            CIpRemoteDb.CIpRemoteDb c_db = null;
            SqlDataReader sqlDataReader = null;
            try
            {
                // The connection is created before the ID test, and the early return below still
                // runs the finally block that destroys it.
                c_db = new CIpRemoteDb.CIpRemoteDb("checkProfileUsedByLoghSeetProfile", m_LogType);
                if (_profileID <= 0)
                {
                    return false;
                }

                object sql_ret = null;
                if (c_db.Status == (int)CIPRemoteConstants.DBConnectionStatus.CONNECTED)
                {
                    // Counts LogSheetMetaProfile rows joined to profiles whose GenericProfileID is
                    // _profileID. A row matches through LogsheetProfileID when Type equals @2
                    // (Logsheet) or through AKProfileID when Type equals @3 (LogsheetAKItem). A
                    // count above zero returns true.
                    string sql = "Select count(*) from LogSheetMetaProfile,Profile where Profile.GenericProfileID = @1";
                    sql += " and ((Profile.ID = LogSheetMetaProfile.LogsheetProfileID and Type = @2) OR (Profile.ID = LogSheetMetaProfile.AKProfileID and Type = @3))";

                    if (c_db.Scalar(ref sql_ret, sql, _profileID, (byte)CIPRemoteConstants.ProfileType.Logsheet, (byte)CIPRemoteConstants.ProfileType.LogsheetAKItem) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if ((int)sql_ret > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        Log.CLog.Log.AddError(m_LogType, "MetaData - checkProfileUsedByLoghSeetProfile - Error : Select not OK");
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "MetaData - checkProfileUsedByLoghSeetProfile - Error : DB not Connected");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (sqlDataReader != null)
                    {
                        sqlDataReader.Close();
                        sqlDataReader = null;
                    }

                    if (c_db != null)
                    {
                        c_db.Destroy();
                        c_db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            // Failures return false, which callers read as "not used".
            return false;
        }

        /// <summary>
        /// Check if a session is always used in an asset, playlist, timeline, logsheet, log or bin.
        /// </summary>
        /// <returns>true if used.</returns>
        public bool checkSessionUsed(Session _session)
        {
            CIpRemoteDb.CIpRemoteDb c_db = null;
            try
            {
                c_db = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - checkSessionUsed", m_LogType);

                object sql_ret = null;
                if (c_db.Status == (int)CIPRemoteConstants.DBConnectionStatus.CONNECTED)
                {
                    // The query counts the session only when nothing references it, so the result
                    // is inverted below. A count of 1 means unused and returns false; a count of 0
                    // means used and returns true. An ID with no Session row also counts 0 and
                    // returns true.
                    string sql = "SELECT COUNT(*) AS Expr1 FROM Session WHERE (ID = @1) " +
                                "AND NOT EXISTS (SELECT 0 FROM Asset WHERE SessionID=Session.ID) " +
                                "AND NOT EXISTS (SELECT 0 FROM Playlist WHERE SessionID=Session.ID) " +
                                "AND NOT EXISTS (SELECT 0 FROM Logsheet WHERE SessionID=Session.ID) " +
                                "AND NOT EXISTS (SELECT 0 FROM [Log] WHERE SessionID=Session.ID) " +
                                "AND NOT EXISTS (SELECT 0 FROM Bin WHERE SessionID=Session.ID) " +
                                "AND NOT EXISTS (SELECT 0 FROM TimeLine WHERE SessionID=Session.ID)";

                    // _session is dereferenced inside the try, so a null session is logged and the
                    // method returns false.
                    if (c_db.Scalar(ref sql_ret, sql, _session.ID.Value) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if ((int)sql_ret > 0)
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        Log.CLog.Log.AddError(m_LogType, "MetaData - checkSessionUsed - Error : Select not OK");
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "MetaData - checkSessionUsed - Error : DB not Connected");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (c_db != null)
                    {
                        c_db.Destroy();
                        c_db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            // Query or connection failures return false here, the same value as an unused session.
            return false;
        }

        /// <summary>
        /// Check if an UF with the same name is always defined for the profile type.
        /// </summary>
        /// <param name="_name">new UF name to test.</param>
        /// <param name="_type">profile type to control</param>
        /// <returns>true if exists.</returns>
        public bool checkUFNameExistsForType(string _name, byte _type)
        {
            CIpRemoteDb.CIpRemoteDb c_db = null;
            try
            {
                c_db = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - checkUFNameExistsForType", m_LogType);

                object sql_ret = null;
                if (c_db.Status == (int)CIPRemoteConstants.DBConnectionStatus.CONNECTED)
                {
                    // A name counts as taken only when a definition with that FieldName is linked
                    // through ProfileUFs to at least one profile of the given Type. Definitions
                    // with the name but no such link are ignored. Several matching definitions
                    // give a count above 1, which still reads as true.
                    string sql = "SELECT COUNT(*) AS Expr1 FROM UFProfileDefinition " +
                                        "WHERE FieldName = @1 " +
                                        "AND EXISTS (SELECT 0 FROM ProfileUFs, Profile WHERE ProfileUFs.UFProfileDefinitionID = UFProfileDefinition.ID AND ProfileUFs.ProfileID = Profile.ID AND Profile.Type = @2)";
                    if (c_db.Scalar(ref sql_ret, sql, _name, _type) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if ((int)sql_ret > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        Log.CLog.Log.AddError(m_LogType, "MetaData - checkUFNameExistsForType - Error : Select not OK");
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "MetaData - checkUFNameExistsForType - Error : DB not Connected");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (c_db != null)
                    {
                        c_db.Destroy();
                        c_db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            // On any failure the name is reported as not existing.
            return false;
        }

        /// <summary>
        /// Check if an UF with the same name is always defined for the session.
        /// </summary>
        /// <param name="_name">new UF name to test.</param>
        /// <returns>true if exists.</returns>
        public bool checkSessionUFNameExists(string _name)
        {
            CIpRemoteDb.CIpRemoteDb c_db = null;
            try
            {
                c_db = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - checkSessionUFNameExists", m_LogType);

                object sql_ret = null;
                if (c_db.Status == (int)CIPRemoteConstants.DBConnectionStatus.CONNECTED)
                {
                    // Session UF names are checked across every UFSessionDefinition, with no type
                    // or session filter, unlike checkUFNameExistsForType.
                    string sql = "SELECT COUNT(*) AS Expr1 FROM UFSessionDefinition " +
                                        "WHERE FieldName = @1";
                    if (c_db.Scalar(ref sql_ret, sql, _name) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if ((int)sql_ret > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        Log.CLog.Log.AddError(m_LogType, "MetaData - checkSessionUFNameExists - Error : Select not OK");
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "MetaData - checkSessionUFNameExists - Error : DB not Connected");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (c_db != null)
                    {
                        c_db.Destroy();
                        c_db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            // Failures return false, the same value as a name that is not yet defined.
            return false;
        }

        /// <summary>
        /// Check if a UFProfileDefinition is used in ProfileUFs.
        /// </summary>
        /// <param name="_ufID">UF to test.</param>
        /// <returns>true if is used.</returns>
        public bool checkProfileUFUsed(int _ufID)
        {
            CIpRemoteDb.CIpRemoteDb c_db = null;
            try
            {
                // Log entries from this method use the label checkUFUsedInProfile rather than the
                // method name.
                c_db = new CIpRemoteDb.CIpRemoteDb("MetadataMgr - checkUFUsedInProfile", m_LogType);

                object sql_ret = null;
                if (c_db.Status == (int)CIPRemoteConstants.DBConnectionStatus.CONNECTED)
                {
                    // Any ProfileUFs row for the definition, whichever profile it belongs to,
                    // counts as a use.
                    string sql = "SELECT COUNT(*) AS Expr1 FROM ProfileUFs " +
                                        "WHERE UFProfileDefinitionID = @1";
                    if (c_db.Scalar(ref sql_ret, sql, _ufID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if ((int)sql_ret > 0)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        Log.CLog.Log.AddError(m_LogType, "MetaData - checkUFUsedInProfile - Error : Select not OK");
                    }
                }
                else
                {
                    Log.CLog.Log.AddError(m_LogType, "MetaData - checkUFUsedInProfile - Error : DB not Connected");
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (c_db != null)
                    {
                        c_db.Destroy();
                        c_db = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            // On any failure the definition is reported as used, so callers above keep it.
            return true;
        }
    }
}
