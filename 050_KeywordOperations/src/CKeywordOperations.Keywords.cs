/*
 * Maintains keywords in the shared database: it changes a keyword's type, looks up IDs by value,
 * checks where a keyword is used, deletes keywords and broadcasts change notifications to clients.
 * Every query goes through m_DB_Connection.pIpRemoteDb. Exceptions are logged through CLog and
 * turned into a TorvoLinCode or a false result; they are not rethrown. SetKeywordType(int) pairs
 * the database update with LaunchKeywordUpdated, and DeleteKeyword broadcasts before it deletes.
 * UpdateSavedFilters moves keyword tokens between paired saved-filter columns, but its Obsolete
 * attribute makes any call to it a compile error.
 */
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using CIpRemoteDb;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenlaNix;
using System.Data.SqlClient;
using CLog = Log.CLog;
using IpdDataObject;
using UserManager;
using TORVOLINMessageBox;
using System.Data;
using CAVSP;
using System.Data.SqlTypes;
using ErrorManager;
using LanlaVo;
using System.Xml;

namespace KeywordOperations
{
    public partial class CKeywordOperations
    {
        /// <summary>
        /// Changes the type of the keyword whose Value equals _value and reports its ID through
        /// _kwID. Unlike SetKeywordType(int), it sends no notification. The ID does not come from
        /// the update: it is read again with GetKeywordId, which picks the highest ID with that
        /// exact, case-sensitive value.
        /// </summary>
        public TorvoLinCode SetKeywordType(string _value, byte _type, out Int32 _kwID)
        {
            // The out parameter must be assigned before any early return, so every validation
            // failure below leaves _kwID at -1.
            _kwID = -1;
            if (!CheckConnectionDB())
            {
                return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;
            }
            // This check sits outside the try, so a null _value throws to the caller instead of
            // returning a code. An empty string returns BAD_PARAMETER_1, as does one longer than
            // KEYWORD_VALUE_MAX_LENGTH.
            if (_value.Length < 1)
            {
                return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;
            }
            if (_value.Length > KEYWORD_VALUE_MAX_LENGTH)
            {
                return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;
            }
            // Only types 0 to 2 pass, so a value of 3 or more returns BAD_PARAMETER_2.
            if (_type > 2 || _type < 0)
            {
                return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_2;
            }
            try
            {
                CUserManager userManger = CUserManager.UserManager;
                // _kwID is still -1 at this point, so the permission check runs before the
                // keyword's real ID is known.
                if (!userManger.CanI(KEYWORD.KEYWORD_UPDATE, _kwID))
                    return TorvoLinReturnCode.General.Default.NOT_ALLOWED;
                // The values follow the query in the Update call, _type first and then _value.
                String query = "UPDATE Keyword SET Type = @1 WHERE Value = @2";
                TorvoLinCode ret = m_DB_Connection.pIpRemoteDb.Update(out _kwID, query, _type, _value);
                // A duplicate-key result is accepted as well as OK. Any other code is logged and
                // returned unchanged, and no ID lookup follows.
                if (ret != TorvoLinReturnCode.General.Default.OK
                    && ret != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                {
                    String query1 = "cannot change type of keyword '" + _value +
                        "' in the database. (error:" + ret + ")";
                    CLog.Log.AddError(m_LogType, "SetKeywordType - Logical error : " + query1);
                    return ret;
                }
                // This replaces whatever ID the update wrote to _kwID. If no keyword has this
                // value, GetKeywordId still returns OK with -1, so the method ends with OK and
                // _kwID -1 whenever the update reported OK or duplicate key.
                if (GetKeywordId(_value, out _kwID) != TorvoLinReturnCode.General.Default.OK)
                {
                    // The catch just below handles this exception, so a failed lookup is logged
                    // and returned as NOT_OK rather than thrown to the caller.
                    throw new ApplicationException(
                         "Cannot get id of keyword '" + _value + "' in func public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode SetKeywordType(string _value, byte _type, out Int32 _kwID)");
                }
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            // Reached only after an exception. _kwID then holds whatever was last written to it,
            // either -1 or a value from the update or the lookup.
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        #region ColumnSaved Updates
        /// <summary>
        /// Moves filter tokens that refer to keyword _kwID out of saved filters on the opposite
        /// type's columns and into the paired column for _type within the same saved filter.
        /// Because the attribute passes true, any call to this method is a compile error.
        /// </summary>
        [Obsolete("Incomplete implementation", true)]
        private static void UpdateSavedFilters(
            CIPRemoteConstants.KeywordType _type,
            int _kwID)
        {
            // IPDB-43709 : All savedFilters have to be updated (Programme <-> Saison)
            //              Columns must be updated by following mapping:
            //                  Programme <-> Saison
            //                  AllLibrairie <-> AllLibrairieAssetKeyWord
            //                  AssetMain <-> AssetMainAssetKeyword
            //
            CIPRemoteConstants.KeywordType oppositeType =
                _type == CIPRemoteConstants.KeywordType.Program
                    ? CIPRemoteConstants.KeywordType.Theme
                    : CIPRemoteConstants.KeywordType.Program;
            // oppositeType is Theme when _type is Program and Program for every other type, so a
            // call with Theme reads the Program columns. If the opposite type has no entry in
            // s_keywordColumnNames, or its entry is null, nothing changes.
            ColumnName[] columnNames;
            if (!s_keywordColumnNames.TryGetValue(oppositeType, out columnNames)
                || columnNames == null)
            {
                return;
            }

            // Get Columns
            var dbColumns = new List<ColumnSaved>();
            // Gathers the saved Filter columns of Boutique origin whose TypeID matches one of
            // these column names, across all saved filters. A null result from the select is
            // skipped.
            foreach (ColumnName columnName in columnNames)
            {
                var column = new ColumnSaved();
                column.Type.Value = CIPRemoteConstants.ColumnSavedType.Filter;
                column.Origin.Value = CIPRemoteConstants.ColumnSavedOrigin.Boutique;
                column.TypeID.Value = (int)columnName;
                List<ColumnSaved> dbColumnList = column.SelectFromDB<ColumnSaved>(false);
                if (dbColumnList != null) dbColumns.AddRange(dbColumnList);
            }
                        
            // For each savedFilter: replace filters
            foreach (ColumnSaved dbColumn in dbColumns)
            {
                // FilterData holds XML text. LoadXml throws on malformed text, and nothing in this
                // method catches it.
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(dbColumn.FilterData.Value);
                var filterData = new FilterData();
                filterData.UnSerialize(xmlDoc);
				
				// Only the children of the root token's first son are examined. A column without
				// that son is skipped and is not saved again.
				if (filterData.FilterToken == null
					|| filterData.FilterToken.Sons == null
					|| filterData.FilterToken.Sons.Count < 1
					|| filterData.FilterToken.Sons[0] == null)
				{
					continue;
				}

                // Moved tokens are collected here and removed only once the loop over Sons has
                // ended, so the collection being enumerated does not change mid-loop.
                var tokensToRemove = new List<Token>();
                foreach (Token filterToken in filterData.FilterToken.Sons[0].Sons)
                {
                    // Only tokens holding an Int32 can refer to a keyword; all others are left as
                    // they are.
                    if (filterToken != null
                        && filterToken.Value != null
                        && filterToken.Value is Int32)
                    {
                        var tokenKW = 0;
                        // A FORMAT_VALUE token holds the keyword ID itself. A FORMAT_KEYWORD token
                        // holds a KeywordTreeElem ID, which is loaded to get its KWID. For
                        // example, a FORMAT_KEYWORD token with value 7 compares the KWID of tree
                        // element 7 with _kwID.
                        if (filterToken.Type == (DetectFormatType.FORMAT_VALUE))
                        {
                            tokenKW = (int)filterToken.Value;
                        }
                        else if (filterToken.Type == (DetectFormatType.FORMAT_KEYWORD))
                        {
                            var keyword = new KeywordTreeElem();
                            keyword.ID.Value = (int)filterToken.Value;
                            // A failed load or a null KWID skips only this token, not the rest of
                            // the column.
                            if (!keyword.LoadFromDB()
                                || keyword.KWID.IsNull)
                                continue; // failed to load
                            tokenKW = keyword.KWID.Value;
                        }
                        else // not our type
                        {
                            continue;
                        }

                        // if the token is one in our search
                        if (tokenKW == _kwID)
                        {
                            // Finds this column's position i in columnNames by comparing each enum
                            // name with the column's Name. i ends equal to Length when nothing
                            // matches, and then the token stays where it is.
                            Column column = ColumnFactory.GetColumn(dbColumn);
                            if(column!=null)
                            {
                                // if the filter corresponds to one we have to update.
                                int i=-1;
                                while (++i < columnNames.Length && columnNames[i].ToString() != column.Name)
                                ;
                                if(i!=columnNames.Length)
                                {
                                    ColumnName[] oppositeColumnNames;
                                    // The list for _type serves as a parallel array: its entry at
                                    // index i is the counterpart of columnNames[i]. This is why
                                    // both lists must have the same length before index i is used.
                                    if (s_keywordColumnNames.TryGetValue(
                                        _type,
                                        out oppositeColumnNames)
                                        && oppositeColumnNames != null
                                        && oppositeColumnNames.Length == columnNames.Length)
                                    {
                                        // The counterpart column keeps the source column's level,
                                        // type, visibility and movability.
                                        Column c1 = ColumnFactory.GetColumn(oppositeColumnNames[i], column.Level, column.Type, column.Visible, column.IsMovable);
                                        if(c1!=null)
                                        {
                                            // Describes the counterpart row in the same saved
                                            // filter (SavedFilterID) with the same grid types,
                                            // origin and level. Its TypeID is taken from the
                                            // counterpart column.
                                            ColumnSaved c1Cs = new ColumnSaved();
                                            c1Cs.Type.Value = dbColumn.Type.Value;
                                            c1Cs.GridElementType.Value = dbColumn.GridElementType.Value;
                                            c1Cs.PluginGridType.Value = dbColumn.PluginGridType.Value;
                                            c1Cs.Origin.Value = dbColumn.Origin.Value;
                                            c1Cs.TypeID.Value = c1.GetColumnSaved().TypeID.Value;
                                            c1Cs.Level.Value = dbColumn.Level.Value;
                                            c1Cs.SavedFilterID.Value = dbColumn.SavedFilterID.Value;
                                            List<ColumnSaved> dbColumnList = c1Cs.SelectFromDB<ColumnSaved>(false);
                                            // The token moves only when exactly one such row
                                            // exists. With no match or several matches, it stays
                                            // in the source filter.
                                            if (dbColumnList!=null && dbColumnList.Count==1)
                                            {
                                                ColumnSaved realOtherColumnSaved = dbColumnList[0];
                                                xmlDoc = new XmlDocument();
                                                xmlDoc.LoadXml(realOtherColumnSaved.FilterData.Value);
                                                var otherFilterData = new FilterData();
                                                otherFilterData.UnSerialize(xmlDoc);
                                                if (otherFilterData.FilterToken != null
                                                    && otherFilterData.FilterToken.Sons != null
                                                    && otherFilterData.FilterToken.Sons.Count >= 1
                                                    && otherFilterData.FilterToken.Sons[0] != null)
                                                {
                                                    // Appends an AND operator and then a copy of the
                                                    // token to the counterpart's first son, so the moved
                                                    // condition is ANDed onto its existing ones. The
                                                    // counterpart is saved straight away, once for each
                                                    // moved token.
                                                    otherFilterData.FilterToken.Sons[0].AddSon(DetectFormatType.FORMAT_OPERATOR, " AND ", TokenOperator.AND);
                                                    otherFilterData.FilterToken.Sons[0].AddSon(filterToken.Type, filterToken.OriginalValue, filterToken.Value);
                                                    tokensToRemove.Add(filterToken);
                                                    XmlDocument updateXmlDoc = new XmlDocument();
                                                    otherFilterData.Serialize(updateXmlDoc);
                                                    realOtherColumnSaved.FilterData.Value = updateXmlDoc.InnerXml;
                                                    realOtherColumnSaved.SaveIntoDB(true);
                                                }                                                
                                            }
                                        }
                                        
                                    }
                                }
                            }
                        }
                    }
                } // end: for each filterToken

                // remove the moved tokens and save the ColumnSaved.
                foreach(Token token in tokensToRemove)
                {
                    // Each moved token is removed from the source filter's first son by its value.
                    filterData.FilterToken.Sons[0].RemoveDirectSon(token.Value);
                }
                // The source column is serialized and saved again even when no token moved.
                var xd = new XmlDocument();
                filterData.Serialize(xd);
                dbColumn.FilterData.Value = xd.InnerXml;
                dbColumn.SaveIntoDB(true);
            } // end: for each dbColumn
        }
        #endregion

        /// <summary>
        /// Sets the type of the keyword with ID _kwID and sends no notification;
        /// SetKeywordType(int) calls this and then notifies. It makes none of the connection, ID or
        /// type checks that SetKeywordType(int) makes, so a direct caller must keep _kwID
        /// non-negative and _type within 0 to 2 itself.
        /// </summary>
        public TorvoLinCode SetKeywordTypeWithoutNotify(int _kwID, byte _type)
        {
            try
            {
                int actualKwId = -1;
                CUserManager userManger = CUserManager.UserManager;
                if (!userManger.CanI(KEYWORD.KEYWORD_UPDATE, _kwID))
                    return TorvoLinReturnCode.General.Default.NOT_ALLOWED;
                String query = "UPDATE Keyword SET Type = @1 WHERE ID = @2";
                TorvoLinCode ret = m_DB_Connection.pIpRemoteDb.Update(out actualKwId, query, _type, _kwID);
                // As in the value-based overload, a duplicate-key result counts as success. Any
                // other non-OK code is logged and returned.
                if (ret != TorvoLinReturnCode.General.Default.OK
                    && ret != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                {
                    String query1 = "cannot change type of keyword id '" + _kwID +
                        "' in the database. (error:" + ret + ")";
                    CLog.Log.AddError(m_LogType, "SetKeywordType - Logical error : " + query1);
                    return ret;
                }
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /// <summary>
        /// Sets the keyword type and launches the keyword modified notification.
        /// </summary>
        /// <param name="_kwID">The keyword ID.</param>
        /// <param name="_type">The keyword type.</param>
        public TorvoLinCode SetKeywordType(int _kwID, byte _type)
        {
            if (!CheckConnectionDB())
            {
                return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;
            }
            // Negative IDs are rejected; 0 passes through.
            if (_kwID < 0)
            {
                return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;
            }
            // Same 0 to 2 type range as the value-based overload.
            if (_type > 2 || _type < 0)
            {
                return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_2;
            }
            try
            {
                // Notifications go out only when the update returns OK. A refused permission
                // (NOT_ALLOWED) or a failed update returns its code without notifying.
                TorvoLinCode ret = SetKeywordTypeWithoutNotify(_kwID, _type);
                if (ret == TorvoLinReturnCode.General.Default.OK)
                {
                    LaunchKeywordUpdated(_kwID);
                }
                return ret;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /// <summary>
        /// Finds a keyword's ID by an exact, case-sensitive match on Value. When several keywords
        /// share the value, TOP 1 with ORDER BY ID DESC returns the highest ID. When none matches,
        /// the result is OK with _kwID left at -1, so callers must check the ID as well as the
        /// code.
        /// </summary>
        public TorvoLinCode GetKeywordId(string _value, out Int32 _kwID)
        {
            _kwID = -1;
            // A null _value throws at the length check below, because these checks sit outside the
            // try.
            if (!CheckConnectionDB())
            {
                return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;
            }
            if (_value.Length < 1)
            {
                return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;
            }
            if (_value.Length > KEYWORD_VALUE_MAX_LENGTH)
            {
                return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;
            }
            SqlDataReader dataReader = null;
            try
            {
                // The explicit case-sensitive collation keeps 'News' and 'news' apart whatever the
                // column's default collation is.
                String query = "SELECT TOP 1 ID FROM Keyword WHERE  Value = @1 COLLATE SQL_Latin1_General_CP1_CS_AS ORDER BY ID DESC";
                TorvoLinCode ret = m_DB_Connection.pIpRemoteDb.Select(ref dataReader, query, _value);
                if (ret != TorvoLinReturnCode.General.Default.OK)
                {
                    return ret;
                }
                if (dataReader.Read())
                {
                    _kwID = (Int32)(SqlInt32)dataReader.GetSqlValue(0);
                }
                // The reader is closed here and again in finally, which runs on every path,
                // including an early return after a failed Select.
                dataReader.Close();
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            // Reached only after an exception, which has already been logged.
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /// <summary>
        /// Deletes keywords of type Program or Theme that no row references in any of the usage
        /// tables named in the query. An _ID of -1 means every such keyword and asks the user to
        /// confirm in a Yes/No dialog first. Any other value limits the delete to that one ID
        /// without asking. Nothing is returned, so a failure shows only through the error manager
        /// and the log.
        /// </summary>
        public void DeleteUnusedKeywords(int _ID)
        {
            try
            {
                String message;
                // Only the delete-all case asks for confirmation. Answering No returns before any
                // query runs.
                if (_ID == -1)
                {
                    message = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDOPERATIONS_DELETEUNUSEDKW");
                    if (ZensaRo.MessageBox.Show
                        (message,
                        JallaDex.JallaDex.RsxMgr.GetString("KEYWORDOPERATIONS_DELETEUNUSEDKW_CAPTION"),
                         MessageBoxButtons.YesNo)
                         ==
                        DialogResult.No)
                    {
                        return;
                    }
                }
                Int32 nbDeleted;
                String query = "DELETE Keyword WHERE ";
                // Example: _ID 42 makes the query start 'DELETE Keyword WHERE Keyword.ID = 42 AND
                // NOT EXISTS ...'. With -1 it starts 'DELETE Keyword WHERE NOT EXISTS ...' and
                // covers the whole table.
                if (_ID != -1)
                {
                    query += "Keyword.ID = ";
                    query += _ID.ToString();
                    query += " AND ";
        }
                query += "NOT EXISTS ";
                query += "(SELECT * from KeywordGridElem ";
                query += "WHERE KWID=Keyword.ID) ";
                query += "AND NOT EXISTS (SELECT * from AssetKeyword WHERE KeywordID=ID) ";
                query += "AND NOT EXISTS (SELECT * from LogsheetKeyWord ";
                query += "WHERE KWID=Keyword.ID) ";
                query += "AND NOT EXISTS (SELECT * from LogKeyWord ";
                query += "WHERE KWID=Keyword.ID) ";
                query += "AND NOT EXISTS (SELECT * from KeywordTreeElem ";
                query += "WHERE KWID=Keyword.ID) ";
                query += "AND NOT EXISTS ";
                query += "(SELECT * from VtrBatchItemKeyword WHERE KeywordID = Keyword.ID) ";
                // The type condition means unused keywords of any other type are never deleted.
                // The two enum values are written into the SQL as integers.
                query = query + "AND (Type = " + (int)CIPRemoteConstants.KeywordType.Program + " OR Type = " + (int)CIPRemoteConstants.KeywordType.Theme + ")";

                TorvoLinCode ret = m_DB_Connection.pIpRemoteDb.Delete(out nbDeleted, query);
                if (ret != TorvoLinReturnCode.General.Default.OK)
                {
                    // A failed delete is registered with the error manager under this key, and the
                    // matching message is written to the log. An exception is only logged.
                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "KEYWORDOPERATIONS_ERROR_DELUNUSEDFAILED");
                    JallaDex.JallaDex.RsxMgr.GetString("KEYWORDOPERATIONS_DELETEUNUSEDKW");
                    CLog.Log.AddError(m_LogType, "DeleteUnusedKeywords - " + ErrorManager.CErrorManager.ErrorManager.GetMessage("KEYWORDOPERATIONS_ERROR_DELUNUSEDFAILED"));
                }
                return;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Reports whether the query built by QueryBuiler1 for _kwID returns at least one row; the
        /// first row read sets the flag and ends the loop. A failed Select returns its own code.
        /// Every other path returns OK, including one where an exception was caught and logged.
        /// </summary>
        public TorvoLinCode KeywordBelongsToSomething(int _kwID, out bool _bBelongsToSomething)
        {
            _bBelongsToSomething = false;
            SqlDataReader dataReader = null;
            try
            {
                String query = QueryBuiler1(_kwID);
                TorvoLinCode ret = m_DB_Connection.pIpRemoteDb.Select(ref dataReader, query);
                if (ret != TorvoLinReturnCode.General.Default.OK)
                {
                    return ret;
                }
                while (dataReader.Read())
                {
                    if (dataReader.HasRows)
                    {
                        _bBelongsToSomething = true;
                        break;
                    }
                }
                dataReader.Close();
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return TorvoLinReturnCode.General.Default.OK;
        }

        /// <summary>
        /// Returns through _dictionaryname the name of a dictionary (KeywordTree) that contains
        /// _kwID, or an empty string when none does. TOP 1 has no ORDER BY, so when several
        /// dictionaries match, the database decides which name comes back. As in
        /// KeywordBelongsToSomething, only a failed Select changes the returned code from OK.
        /// </summary>
        public TorvoLinCode KeywordBelongsToSomeDictionary(int _kwID, out string _dictionaryname)
         {
            _dictionaryname="";
            SqlDataReader dataReader = null;
            try
            {
                String query = "SELECT TOP 1 Name FROM KeywordTreeElem JOIN KeywordTree ON KeywordTreeID = KeywordTree.ID WHERE KWID=" + _kwID.ToString();
                TorvoLinCode ret = m_DB_Connection.pIpRemoteDb.Select(ref dataReader, query);
                if (ret != TorvoLinReturnCode.General.Default.OK)
                {
                    return ret;
                }
                while (dataReader.Read())
                {
                    // The loop body runs at most once, because break stops after the first row.
                    _dictionaryname = (string)(SqlString)dataReader.GetSqlValue(0);
                    break;
                }
                dataReader.Close();
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return TorvoLinReturnCode.General.Default.OK;
        }

        /// <summary>
        /// Returns true when some asset is tagged with _kwID and builds a label for that asset in
        /// _ClipName. Unlike its neighbours, it returns a bool, so a failed Select and a caught
        /// exception both come back as false with an empty label.
        /// </summary>
        public Boolean KeywordBelongsToAsset(int _kwID, out String _ClipName)
        {
            _ClipName = "";
            Boolean bAssetFound = false;
            SqlDataReader dataReader = null;
            try
            {
                String query = "SELECT TOP 1 AssetItem.Name, DisplayLsmKey FROM Asset,AssetItem, AssetKeyword where AssetKeyword.AssetID = Asset.ID and AssetItem.AssetID = Asset.ID AND KeywordID = @1 ";
                TorvoLinCode ret = m_DB_Connection.pIpRemoteDb.Select(ref dataReader, query, _kwID);
                if (ret == TorvoLinReturnCode.General.Default.OK)
                {
                    while (dataReader.Read())
                    {
                        // Example: Name 'Clip' and DisplayLsmKey 'K1' give 'Clip K1'. A null key
                        // gives 'Clip ' with its trailing space, and a null Name gives 'K1'.
                        if (!dataReader.IsDBNull(0))
                        {
                            _ClipName = dataReader.GetString(0) + " ";
                        }
                        if (!dataReader.IsDBNull(1))
                        {
                            _ClipName = _ClipName + dataReader.GetString(1);
                        }
                        bAssetFound = true;
                        break;
                    }
                    dataReader.Close();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return bAssetFound;
        }

        /// <summary>
        /// Broadcasts the keyword's notifications and then deletes it with the query from
        /// QueryBuiler2. LaunchKeywordDeleted reads the keyword, its dictionaries and its grids
        /// from the database, so it runs before the delete query changes them. The notifications go
        /// out even when the delete then fails.
        /// </summary>
        public TorvoLinCode DeleteKeyword(Int32 _ID)
        {
            try
            {
                LaunchKeywordDeleted(_ID);
                String query = QueryBuiler2(_ID);
                Int32 nbRow;
                TorvoLinCode ret = m_DB_Connection.pIpRemoteDb.Delete(out nbRow, query);
                if (ret != TorvoLinReturnCode.General.Default.OK)
                {
                    // Caught just below, so a failed delete is logged and returned as NOT_OK
                    // rather than thrown to the caller.
                    throw new ApplicationException(
                        "Failed to delete keyword #" + _ID.ToString() + " in func public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteKeyword(int _ID)");
                }
                return ret;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /*! Get KeywordID of every keyword found in KeywordGridElem.
         *  \param _GridID id of Grid
         *  \param _lchildren The list of KwID.
         *  \return TorvoLinCode
         */
        public TorvoLinCode GetEveryKeywordBelongingToAGrid(Int32 _GridID, ref List<Int32> _lchildren)
        {
            // Reads the KWID of every KeywordGridElem row on any tab of grid _GridID. There is no
            // DISTINCT, so a keyword placed on two tabs appears twice. Results are appended to
            // _lchildren without clearing it, so earlier entries remain. A grid ID below 2 returns
            // BAD_PARAMETER_1 and leaves the list unchanged.
            SqlDataReader dataReader = null;
            try
            {
                /***************
                 * Arguments test
                 ***************/
                if (_GridID < 2)
                {
                    return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;
                }

                /*****************
                 * Building the query
                 *****************/
                // getting KW of the whole Grid
                String query = "SELECT KWID FROM KeywordGridElem ";
                query += "WHERE TabID IN(";
                query += "SELECT ID FROM KeywordGridTab ";
                query += "WHERE KWGridID = @1)";

                /*******************************
                 * Executing the query and put the
                 * children of the grid in
                 * a vector
                 *******************************/
                TorvoLinCode ret = m_DB_Connection.pIpRemoteDb.Select(
                    ref dataReader, query, _GridID);
                // Read runs before ret is tested. If Select fails and leaves dataReader null, Read
                // throws, the exception is logged, and the method returns NOT_OK instead of
                // Select's code.
                while (dataReader.Read() && ret == TorvoLinReturnCode.General.Default.OK)
                {
                    // Null KWIDs are skipped and not added to the list.
                    if (!dataReader.IsDBNull(0))
                    {
                        _lchildren.Add((Int32)(SqlInt32)dataReader.GetSqlValue(0));
                    }
                }
                return ret;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /*! Get KeywordID of every keyword found in KeywordTreeElem.
         *  \param _DicoID id of dictionary
         *  \param _lchildren The list of KwID.
         *  \return TorvoLinCode
         */
        public TorvoLinCode GetEveryKeywordBelongingToADico(Int32 _DicoID, ref List<Int32> _lchildren)
        {
            // Follows the same pattern as the grid version, but reads the KeywordTreeElem rows of
            // one dictionary directly. The list is appended to rather than cleared, and dictionary
            // IDs below 2 are rejected before any query runs.
            SqlDataReader dataReader = null;
            try
            {
                /***************
                 * Arguments test
                 ***************/
                if (_DicoID < 2)
                {
                    return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;
                }

                /*****************
                 * Building the query
                 *****************/
                // getting KW of the whole dictionary
                String query = "SELECT KWID FROM KeywordTreeElem ";
                query += "WHERE KeywordTreeID = @1";

                /*******************************
                 * Executing the query and put the
                 * children of the dictionary in
                 * a vector
                 *******************************/
                TorvoLinCode ret = m_DB_Connection.pIpRemoteDb.Select(
                    ref dataReader, query, _DicoID);
                while (dataReader.Read() && ret == TorvoLinReturnCode.General.Default.OK)
                {
                    if (!dataReader.IsDBNull(0))
                    {
                        _lchildren.Add((Int32)(SqlInt32)dataReader.GetSqlValue(0));
                    }
                }
                return ret;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }
        /// <summary>
        /// Get the KwID of the asked keyword (insensitive SQL Case)
        /// </summary>
        /// <param name="_value">The string to search (Case insensitive)</param>
        /// <param name="_kwID">KwID founded</param>
        /// <param name="_returnedValue">Value of the keyword founded</param>
        /// <returns>Return of the select</returns>
        public TorvoLinCode GetKeywordIdCaseInsensitive(string _value, out Int32 _kwID, out string _returnedValue)
        {
            // Init output
            _kwID = -1;
            _returnedValue = "";

            // Test arguments
            if (!CheckConnectionDB())
            {
                return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;
            }
            if (_value.Length < 1)
            {
                return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;
            }
            if (_value.Length > KEYWORD_VALUE_MAX_LENGTH)
            {
                return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;
            }

            // Begin the try
            SqlDataReader dataReader = null;

            try
            {
                // Querry
                String query = "SELECT TOP 1 ID, Value FROM Keyword WHERE  UPPER(Value) = @1 ORDER BY ID DESC";
                // Both sides are upper-cased: the database applies UPPER to the column, and .NET
                // ToUpper, which follows the current culture, is applied to the argument. Example:
                // 'news' becomes 'NEWS' and matches a stored 'News', which comes back in
                // _returnedValue with its stored casing. With several matches, the highest ID
                // wins.
                TorvoLinCode ret = m_DB_Connection.pIpRemoteDb.Select(ref dataReader, query, _value.ToUpper());
                if (ret != TorvoLinReturnCode.General.Default.OK)
                    return ret;

                // Read results
                if (dataReader.Read())
                {
                    _kwID = (Int32)(SqlInt32)dataReader.GetSqlValue(0);
                    _returnedValue = (String)(SqlString)dataReader.GetSqlValue(1);
                }

                // Close the reader
                dataReader.Close();
                // OK is also returned when nothing matched, with _kwID -1 and an empty
                // _returnedValue.
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (dataReader != null)
                        dataReader.Close();
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }
    
        #region events Launcher
        /*!
         * Launches the keyword modified notification.
         * \param _KeywordID The keyword ID.
         */
        public void LaunchKeywordDeleted(Int32 _KeywordID)
        {
            // Loads the keyword by ID and broadcasts it as updated. It then broadcasts an update
            // for each dictionary and each keyword grid that uses the keyword. An exception
            // part-way stops the remaining broadcasts and is only logged.
            try
            {
                Keyword keyword = new Keyword();
                keyword.ID.Value = _KeywordID;
                keyword.LoadFromDB();
                m_AVSP.IpClientKeywordNotify.BroadCastKeywordUpdated(keyword);

                List<Int32> lDictonaryIDs = GetDictionariesUsingKeyword(_KeywordID);
                for (int i = 0; i < lDictonaryIDs.Count; i++)
                {
                    m_AVSP.IpClientKeywordNotify.BroadCastDictionaryUpdated(lDictonaryIDs[i]);
                }
                lDictonaryIDs = GetKeywordGridUsingKeyword(_KeywordID);
                for (int i = 0; i < lDictonaryIDs.Count; i++)
                {
                    m_AVSP.IpClientKeywordNotify.BroadCastKeywordGridUpdated(lDictonaryIDs[i]);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /*!
         * Launches the keyword modified notification.
         * \param _KeywordID The keyword ID.
         */
        public void LaunchKeywordUpdated(Int32 _KeywordID)
        {
            try
            {
                // The updated notification sends the same set of broadcasts as
                // LaunchKeywordDeleted.
                LaunchKeywordDeleted(_KeywordID);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /*!
         * Launches the keyword-grid deleted notification.
         * \param _KeywordGridID The keyword-grid ID.
         */
        public void LaunchKeywordGridDeleted(Int32 _KeywordGridID)
        {
            try
            {
                // Each launcher in this region sends one broadcast through m_AVSP and only logs a
                // failure, so callers never see an exception from notifying.
                m_AVSP.IpClientKeywordNotify.BroadCastKeywordGridDeleted(_KeywordGridID);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /*!
         * Launches the keyword-grid updated notification.
         * \param _KeywordGridID The keyword-grid ID.
         */
        public void LaunchKeywordGridUpdated(Int32 _KeywordGridID)
        {
            try
            {
                m_AVSP.IpClientKeywordNotify.BroadCastKeywordGridUpdated(_KeywordGridID);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /*!
         * Launches the keyword-grid renamed notification.
         * \param _KeywordGridID The keyword-grid ID.
         */
        public void LaunchKeywordGridRenamed(Int32 _KeywordGridID)
        {
            try
            {
                m_AVSP.IpClientKeywordNotify.BroadCastKeywordGridRenamed(_KeywordGridID);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /*!
         * Launches the dictionary deleted notification.
         * \param _DictonaryID The dictionary ID.
         */
        public void LaunchDictonaryDeleted(Int32 _DictonaryID)
        {
            try
            {
                m_AVSP.IpClientKeywordNotify.BroadCastDictionaryDeleted(_DictonaryID);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /*!
         * Launches the dictionary updated notification.
         * \param _DictonaryID The dictionary ID.
         */
        public void LaunchDictonaryUpdated(Int32 _DictonaryID)
        {
            try
            {
                m_AVSP.IpClientKeywordNotify.BroadCastDictionaryUpdated(_DictonaryID);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        #endregion
    }
}
