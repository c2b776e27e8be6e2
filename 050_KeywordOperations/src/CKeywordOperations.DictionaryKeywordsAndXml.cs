/*
 * Reads and writes keywords and the tree of keyword nodes that makes up a dictionary, over the
 * shared database connection in m_DB_Connection, and moves whole dictionaries to and from XML
 * files. Single-row lookups read from the KeyWord table, while the tree lives in KeywordTreeElem
 * rows linked by KeywordTreeID and ParentNodeID, with a NULL parent for root entries and -1
 * standing for the root in method arguments. Inserting a child first checks for a duplicate at
 * that level, then takes the next free position and reports the change through
 * LaunchDictonaryUpdated. Export loads a dictionary and writes a dictionary/header/keywords
 * element tree recursively, and import parses the same shape back into a CDictionary before
 * handing it to InsertDictionary. Most methods log exceptions through CLog and report failure by
 * return code rather than throwing.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections;
using System.Xml;
using System.Text;
using System.IO;

using UserManager;
using CLog = Log.CLog;
using CIpRemoteDb;
using TORVOLINMessageBox;
using RenlaNix;
using JallaDex;
using ErrorManager;
using ScreenManager;

namespace KeywordOperations
{
    public partial class CKeywordOperations
    {
        /// <summary>
        /// Get a keyword
        /// </summary>		
        /// <param name="_keyword"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetKeyword(CKeywordData _keyword)
        {
            // The result starts as NOT_OK and is replaced by the Select return code, so an unknown
            // ID still gives OK when the query succeeds but no row is read, leaving Value and Type
            // as they were.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rcfct = TorvoLinReturnCode.General.Default.NOT_OK;

            try
            {
                if (!this.CheckConnectionDB())
                    return rcfct;

                if (_keyword == null)
                    return rcfct;

                // A negative PK cannot name a stored keyword, so the lookup is skipped and NOT_OK
                // is returned.
                if (_keyword.PK < 0)
                    return rcfct;

                string sql = "";
                //retrieve keyword value and type
                SqlDataReader oSqlDataReader = null;
                try
                {
                    sql = "SELECT Value,Type FROM KeyWord WHERE ID=@1";
                    // @1 is bound to the keyword's PK; on success the reader is handed back
                    // through the ref argument and must be closed here.
                    rcfct = this.m_DB_Connection.pIpRemoteDb.Select(ref oSqlDataReader, sql,
                        _keyword.PK);

                    if (rcfct == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Only the first row is read, because ID identifies one keyword.
                        if (oSqlDataReader.Read())
                        {
                            // Value is trimmed before it is stored, and Type is read as a single
                            // byte, matching how the XML import parses it.
                            _keyword.Value = oSqlDataReader.GetString(0).Trim();
                            _keyword.Type = oSqlDataReader.GetByte(1);
                        }
                        // Setting the reader to null after closing lets the check below tell a
                        // normal exit from one where an exception struck between Select and Close.
                        oSqlDataReader.Close();
                        oSqlDataReader = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }

                // The reader is still set only if an exception was thrown after Select opened it,
                // so it is closed here and the event is logged.
                if (oSqlDataReader != null)
                {
                    CLog.Log.AddError(m_LogType, "GetKeyword - DataReader was still opened!! It has been closed.");
                    oSqlDataReader.Close();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return rcfct;
        }

        /// <summary>
        /// Get a keyword ID
        /// </summary>		
        /// <param name="_keyword"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode GetKeywordID(CKeywordData _keyword)
        {
            // Unlike GetKeyword, this method reports OK only when a matching row is actually read
            // and PK has been filled in.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rcfct = TorvoLinReturnCode.General.Default.NOT_OK;

            try
            {
                if (!this.CheckConnectionDB()) return rcfct;
                if (_keyword == null) return rcfct;
                // A null Value throws here, and the outer handler logs the exception and returns
                // NOT_OK.
                if (_keyword.Value.Length <= 0) return rcfct;

                string sql = "";

                //retrieve keyword ID				
                SqlDataReader oSqlDataReader = null;
                try
                {
                    // The lookup is by text; when several rows share the value, the first one the
                    // reader returns provides the ID.
                    sql = "SELECT ID FROM KeyWord WHERE Value=@1";
                    if (m_DB_Connection.pIpRemoteDb.Select(ref oSqlDataReader, sql,
                        _keyword.Value,_keyword.Type) == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (oSqlDataReader.Read())
                        {
                            // The ID is written into the caller's object, which is how the result
                            // reaches the caller.
                            _keyword.PK = oSqlDataReader.GetInt32(0);

                            rcfct = TorvoLinReturnCode.General.Default.OK;
                        }

                        oSqlDataReader.Close();
                        oSqlDataReader = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }

                if (oSqlDataReader != null)
                {
                    CLog.Log.AddError(m_LogType, "GetKeywordID - DataReader was still opened!! It has been closed.");
                    oSqlDataReader.Close();
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return rcfct;
        }

        /// <summary>
        /// Insert a new keyword at the children position of the updated
        /// keyword.
        /// </summary>		
        /// <param name="_form"></param>
        /// <param name="_dict"></param>
        /// <param name="_item"></param>
        /// <param name="_kwID"></param>
        /// <param name="_node"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode InsertNewChildrenKW(Form _form,
            CDictionary _dict, CDictionaryItem _item, int _kwID, ref CDictionaryItem _node)
        {
            // The out node is cleared first, so every failure path leaves the caller with null.
            _node = null;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rcfct = TorvoLinReturnCode.General.Default.NOT_OK;

            try
            {
                // A null parent item is allowed and means the root, but a dictionary and a
                // non-negative keyword ID are required.
                if (_dict == null || _kwID < 0)
                    return rcfct;

                //Check that this value doesn't already
                // exit at this level in the dictionary
                int parentNodeID = -1;
                // -1 is the root marker that KeywordExistAtThatLevel and GetChildrenFreePosition
                // both test for.
                if (_item != null)
                    parentNodeID = _item.NodeID;

                // The same keyword may appear under different parents but not twice under one
                // parent (or twice at the root).
                if (KeywordExistAtThatLevel(_dict.ID, parentNodeID, _kwID))
                {
                    // The keyword text is fetched only to fill the error message; if the lookup
                    // fails the message shows whatever Value the new object holds.
                    CKeywordData keyword = new CKeywordData();
                    keyword.PK = _kwID;
                    GetKeyword(keyword);

                    ErrorManager.CErrorManager.ErrorManager.AddError(_form,
                        "KEYWORDOPERATIONS_ERROR_DICTKEYWORDALREADYEXISTS",
                        keyword.Value);

                    return rcfct;
                }

                int nodeID = -1;
                if (_item != null)
                    nodeID = _item.NodeID;

                // The new node is placed after its last sibling; for example, siblings at
                // positions 1, 2 and 4 give position 5.
                int i_FreePosition = GetChildrenFreePosition(_dict.ID, nodeID);
                int i_InsertID = -1;

                string s_sql = "";

                //create child row
                if (_item == null) // Add at the root of dictionary
                {
                    // Root rows leave ParentNodeID unset so they match the IS NULL queries used
                    // for root-level checks.
                    s_sql = "INSERT INTO KeywordTreeElem(Pos,KeywordTreeID,KWID) VALUES (@1,@2,@3)";
                    rcfct = this.m_DB_Connection.pIpRemoteDb.Insert(out i_InsertID, s_sql,
                        i_FreePosition, _dict.ID, _kwID);
                }
                else // Add to a specific dictionary node
                {
                    s_sql = "INSERT INTO KeywordTreeElem(Pos,KeywordTreeID,KWID,ParentNodeID) VALUES (@1,@2,@3,@4)";
                    // i_InsertID receives the identity of the new row, which becomes the node's
                    // NodeID.
                    rcfct = this.m_DB_Connection.pIpRemoteDb.Insert(out i_InsertID, s_sql,
                        i_FreePosition, _dict.ID, _kwID, _item.NodeID);
                }

                // The returned node carries only its dictionary, node ID and position; its keyword
                // data and children are not filled in here.
                if (rcfct == TorvoLinReturnCode.General.Default.OK)
                {
                    _node = new CDictionaryItem();
                    _node.DictID = _dict.ID;
                    _node.NodeID = i_InsertID;
                    _node.Position = i_FreePosition;

                    // Listeners are notified only after the insert has succeeded.
                    this.LaunchDictonaryUpdated(_dict.ID);
                }
            }
            catch (Exception db_e)
            {
                CLog.Log.AddException(m_LogType, db_e);
            }

            return rcfct;
        }

        /// <summary>
        /// Check if the keyword already exists as a child to the update keyword
        /// </summary>		
        /// <param name="_dictID"></param>
        /// <param name="_nodeID"></param>
        /// <param name="_kwID"></param>
        /// <returns></returns>
        private bool KeywordExistAtThatLevel(int _dictID, int _nodeID, int _kwID)
        {
            // A missing connection, a failed query or an exception all yield false, meaning "not
            // found".
            bool exist = false;

            try
            {
                if (CheckConnectionDB())
                {
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rcfct = TorvoLinReturnCode.General.Default.NOT_OK;
                    string sql = "";
                    SqlDataReader oSqlDataReader = null;

                    try
                    {
                        //child at the root
                        if (_nodeID == -1)
                        {
                            // A separate query is needed for the root, because ParentNodeID = NULL
                            // never matches in SQL; IS NULL is required.
                            sql = "SELECT NodeID FROM KeywordTreeElem WHERE (KeywordTreeID = @1) AND (KWID = @2) AND (ParentNodeID IS NULL)";
                            rcfct = this.m_DB_Connection.pIpRemoteDb.Select(ref oSqlDataReader, sql,
                                _dictID, _kwID);
                        }
                        else   
                        {
                            sql = "SELECT NodeID FROM KeywordTreeElem WHERE (KeywordTreeID = @1) AND (KWID = @2) AND (ParentNodeID = @3)";
                            rcfct = this.m_DB_Connection.pIpRemoteDb.Select(ref oSqlDataReader, sql,
                                _dictID, _kwID, _nodeID);
                        }

                        if (rcfct == TorvoLinReturnCode.General.Default.OK)
                        {
                            // Any row at all is enough; the NodeID value itself is not used.
                            if (oSqlDataReader.Read())
                            {
                                exist = true;
                            }

                            oSqlDataReader.Close();
                            oSqlDataReader = null;
                        }
                    }
                    catch (Exception e)
                    {
                        CLog.Log.AddException(m_LogType, e);
                    }

                    if (oSqlDataReader != null)
                    {
                        CLog.Log.AddError(m_LogType, "KeywordExistAtThatLevel - DataReader was still opened!! It has been closed.");
                        oSqlDataReader.Close();
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

            return exist;
        }

        /// <summary>
        /// Return a children free position according the the updated keyword
        /// </summary>		
        /// <param name="_dictID"></param>
        /// <param name="_nodeID"></param>
        /// <returns></returns>
        private int GetChildrenFreePosition(int _dictID, int _nodeID)
        {
            // 1 is both the position for an empty level and the fallback when the query fails or
            // throws.
            int position = 1;

            try
            {
                if (CheckConnectionDB())
                {
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rcfct = TorvoLinReturnCode.General.Default.NOT_OK;
                    string sql = "";
                    object objPos = null;

                    if (_nodeID == -1)
                    {
                        // MAX over no rows returns one row holding NULL, which reaches this code
                        // as DBNull rather than as a null object.
                        sql = "SELECT MAX(Pos) AS EXPR1 FROM KeywordTreeElem WHERE (KeywordTreeID = @1) AND (ParentNodeID IS NULL)";
                        rcfct = this.m_DB_Connection.pIpRemoteDb.Scalar(ref objPos, sql,
                            _dictID);
                    }
                    else
                    {
                        sql = "SELECT MAX(Pos) AS EXPR1 FROM KeywordTreeElem WHERE (KeywordTreeID = @1) AND (ParentNodeID = @2)";
                        rcfct = this.m_DB_Connection.pIpRemoteDb.Scalar(ref objPos, sql,
                            _dictID, _nodeID);
                    }

                    if (rcfct == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (objPos != null)
                        {
                            // Both null and DBNull keep the default of 1; otherwise the highest
                            // position plus one is returned, so a maximum of 7 gives 8.
                            if (objPos != System.DBNull.Value)
                            {
                                position = System.Convert.ToInt32(objPos);
                                position++;
                            }
                        }
                    }
                }
            }
            catch (Exception db_e)
            {
                CLog.Log.AddException(m_LogType, db_e);
            }

            return position;
        }

        /////////////////////////////////////////////////
        /// 
        /// KEYWORD MANAGEMENT
        /// /////////////////////////////////////////////
        /// 

        /// <summary>
        /// Display a RenameKeyword dialog box to rename a keyword
        /// </summary>
        /// <param name="_form"></param>
        /// <param name="_updKeyword"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode RenameKeywordWithForm(Form _form, CKeywordData _updKeyword)
        {
            // The dialog decides the outcome: NOT_OK stays unless the user confirms and the dialog
            // itself reports OK.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rcfct = TorvoLinReturnCode.General.Default.NOT_OK;

            try
            {
                // The dialog is seeded with the current value; a null _updKeyword throws here and
                // is logged, returning NOT_OK.
                frmKeyword dlg = new frmKeyword(_updKeyword.Value);
                ScreenManager.ScreenManager.SetFormLocation(dlg, _form);
                // The dialog is positioned relative to the owner form before it is shown modally.
                if (dlg.ShowDialog(_form) == DialogResult.OK)
                {
                    rcfct = dlg.rcfct;

                    if (rcfct == TorvoLinReturnCode.General.Default.OK)
                    {
                        // The caller's keyword object is changed only when both the dialog result
                        // and its own return code say OK.
                        _updKeyword.Value = dlg.RenamedKeywordValue;
                    }
                }

                // Dispose is reached only if no exception occurs before it, since it sits inside
                // the try.
                dlg.Dispose();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return rcfct;
        }

        ///
        /// DICTIONARY MANAGEMENT
        /// 
        /// 

        /// <summary>
        /// Delete a dictionary and its keywords
        /// </summary>
        /// <param name="_form"></param>
        /// <param name="_dictID"></param>
        /// <param name="_items"></param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteDictionaryKeywords(
            Form _form, int _dictID, CDictionaryItem[] _items)
        {
            // NOT_OK is returned for bad input and for a failed delete, and CANCELLED when the
            // user declines the confirmation.
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rcfct = TorvoLinReturnCode.General.Default.NOT_OK;

            try
            {
                // An empty selection is rejected before any question is asked.
                if (_dictID < 0 || _items == null || _items.Length <= 0)
                    return rcfct;

                bool _hasChildren = false;
                // Only the direct children of each selected item are examined, which is enough to
                // choose between the singular and plural wording.
                foreach (CDictionaryItem item in _items)
                {
                    if (item != null && item.Items != null && item.Items.Length > 0)
                    {
                        _hasChildren = true;
                        break;
                    }
                }

                JallaDex.JallaDexDefinition askMsg, titleMsg;
                string str_Error = null;

                // The message is chosen from two facts: one item or several, and whether any item
                // has children; each case also has its own error key.
                if (_items.Length == 1)
                {
                    if (!_hasChildren)
                    {
                        askMsg = JallaDex.Dictionary.InfoMsg.ASK_REMOVE_KW_DICT;
                        titleMsg = JallaDex.Dictionary.InfoMsg.REMOVE_KW_DICT;
                        str_Error = "KEYWORDOPERATIONS_ERROR_CANTDELETEDICTITEM";
                    }
                    else
                    {
                        askMsg = JallaDex.Dictionary.InfoMsg.ASK_REMOVE_KWS_DICT;
                        titleMsg = JallaDex.Dictionary.InfoMsg.REMOVE_KWS_DICT;
                        str_Error = "KEYWORDOPERATIONS_ERROR_CANTDELETEDICTITEMS";
                    }
                }
                else
                {
                    if (!_hasChildren)
                    {
                        askMsg = JallaDex.Dictionary.InfoMsg.ASK_REMOVE_KW_DICT_MS;
                        titleMsg = JallaDex.Dictionary.InfoMsg.REMOVE_KWS_DICT;
                        str_Error = "KEYWORDOPERATIONS_ERROR_CANTDELETEDICTITEMMS";
                    }
                    else
                    {
                        askMsg = JallaDex.Dictionary.InfoMsg.ASK_REMOVE_KWS_DICT_MS;
                        titleMsg = JallaDex.Dictionary.InfoMsg.REMOVE_KWS_DICT;
                        str_Error = "KEYWORDOPERATIONS_ERROR_CANTDELETEDICTITEMSMS";
                    }
                }


                string tmpMsg = JallaDex.JallaDex.RsxMgr.GetString(askMsg);
                string tmpMsgTitle = JallaDex.JallaDex.RsxMgr.GetString(titleMsg);
                // Nothing is deleted unless the user answers Yes; any other answer returns
                // CANCELLED.
                if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(_form, tmpMsg, tmpMsgTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    rcfct = TorvoLinReturnCode.General.Default.CANCELLED;
                    return rcfct;
                }


                //Create node id list
                string s_IDs = "";

                // The IDs come from the in-memory item tree, so every descendant loaded into the
                // selected items is deleted together with it.
                foreach (CDictionaryItem item in _items)
                {
                    if (item != null)
                    {
                        // Null entries in the selection are skipped, so they add no empty segments
                        // to the list.
                        string ids = GetHierarchyNodeIDs(item);

                        if (s_IDs.Length > 0)
                            s_IDs += ",";

                        s_IDs += ids;
                    }
                }

                if (s_IDs.Length > 0)
                {
                    if (this.CheckConnectionDB())
                    {
                        int deletedCount = -1;

                        // The IDs are integers joined by commas, giving for example "NodeID IN
                        // (10,11,12)"; the whole list is removed in one statement.
                        string sql = "DELETE FROM KeywordTreeElem WHERE NodeID IN (" + s_IDs + ")";
                        rcfct = this.m_DB_Connection.pIpRemoteDb.Delete(out deletedCount, sql);
                        if (rcfct == TorvoLinReturnCode.General.Default.OK)
                        {
                            // Success notifies dictionary listeners, while failure shows the error
                            // key picked earlier for this selection shape.
                            this.LaunchDictonaryUpdated(_dictID);
                        }
                        else
                        {
                            CErrorManager.ErrorManager.AddError(_form, str_Error);
                        }
                    }
                }
            }
            catch (Exception db_e)
            {
                CLog.Log.AddException(m_LogType, db_e);
            }

            return rcfct;
        }

        /// <summary>
        /// Get all the dictionary items NodeID of a given node
        /// </summary>
        /// <param name="_item"></param>
        /// <returns></returns>
        private string GetHierarchyNodeIDs(CDictionaryItem _item)
        {
            // Returns an empty string when the recursion fails, and callers skip empty results.
            string s = "";
            try
            {
                // The parent's ID comes first, followed by each child's subtree depth-first; node
                // 10 with children 11 and 12, where 12 has child 13, yields "10,11,12,13".
                s = _item.NodeID.ToString();

                if (_item != null && _item.Items != null && _item.Items.Length > 0)
                {
                    foreach (CDictionaryItem child in _item.Items)
                    {
                        // A null child makes the NodeID read throw; the exception is logged and
                        // the empty string it returns is dropped by the length check below.
                        string childIDs = GetHierarchyNodeIDs(child);

                        if (childIDs.Length > 0)
                            s += "," + childIDs;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return s;
        }

        ///////////////////////////////////////////
        /// IMPORT / EXPORT
        /// /////////////////////////////////////

        /// <summary>
        /// Export a dictionary (with structure)
        /// </summary>
        /// <param name="_form"></param>
        /// <param name="_DictID"></param>
        public void ExportDictionary(Form _form, int _DictID)
        {
            // The reader is declared outside the try so it can still be closed after an exception.
            SqlDataReader oSqlDataReader = null;

            try
            {
                // A form is required because it owns both the file dialog and the error messages.
                if (_form == null || _DictID < 0)
                    return;

                if (this.CheckConnectionDB())
                {
                    //Retrieve the dictionary name
                    string name = "";

                    // The name is used only to suggest a file name; if it cannot be read, the
                    // export goes on with an empty name.
                    string sql = "SELECT Name FROM KeywordTree WHERE ID=@1";
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode rcfct = m_DB_Connection.pIpRemoteDb.Select(ref oSqlDataReader, sql,
                        _DictID);

                    if (rcfct == TorvoLinReturnCode.General.Default.OK)
                    {
                        if (oSqlDataReader.Read())
                        {
                            name = oSqlDataReader.GetString(0);
                        }

                        oSqlDataReader.Close();
                        oSqlDataReader = null;
                    }
                    else
                    {
                        CLog.Log.AddError(m_LogType, "ExportDictionary - Error while retreiving the dictionary name.");
                    }

                    // The last directory used is offered again when it still exists, and otherwise
                    // the application's startup folder.
                    SaveFileDialog dlg = new SaveFileDialog();
                    if (m_LastDirectory != "" && Directory.Exists(m_LastDirectory))
                        dlg.InitialDirectory = m_LastDirectory;
                    else
                        dlg.InitialDirectory = Application.StartupPath;

                    dlg.Filter = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_EXPORT_XMLFILE") + " (*.xml)|*.xml";
                    dlg.FilterIndex = 0;
                    dlg.AddExtension = true;
                    // Characters that Windows does not allow in file names are stripped from the
                    // dictionary name, so "A/B?" becomes "AB".
                    string _baseName = name.Trim();
                    _baseName = _baseName.Replace("?", "");
                    _baseName = _baseName.Replace("<", "");
                    _baseName = _baseName.Replace(">", "");
                    _baseName = _baseName.Replace("*", "");
                    _baseName = _baseName.Replace("/", "");
                    _baseName = _baseName.Replace("\\", "");
                    _baseName = _baseName.Replace(":", "");
                    _baseName = _baseName.Replace("\"", "");
                    _baseName = _baseName.Replace("|", "");
                    dlg.FileName = _baseName;
                    dlg.Title = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_EXPORT_DICTIONARY");
                    dlg.CheckFileExists = false;
                    dlg.CheckPathExists = false;

                    if (dlg.ShowDialog(_form) == DialogResult.OK)
                    {
                        // The folder part, up to the last backslash, is kept for the next export
                        // or import dialog.
                        int separatorPos = dlg.FileName.LastIndexOf(@"\");
                        if (separatorPos > 0 && separatorPos < dlg.FileName.Length)
                        {
                            m_LastDirectory = dlg.FileName.Substring(0, separatorPos);
                        }

                        int filterIndex = dlg.FilterIndex;
                        // FilterIndex is one-based, so the single XML filter reports 1 after the
                        // dialog closes.
                        if (filterIndex == 1) //XML Format
                        {
                            // The same error channel reports both outcomes; the key decides
                            // whether the user sees a failure or a confirmation.
                            if (!ExportDictionaryToXml(_form, _DictID, dlg.FileName))
                            {
                                CErrorManager.ErrorManager.AddError(_form,
                                    "KEYWORDOPERATIONS_ERROR_CANTEXPORTDICTBADFILE");
                            }
                            else
                            {
                                CErrorManager.ErrorManager.AddError(_form,
                                    "KEYWORDOPERATIONS_ERROR_DICTEXPORTED");
                            }
                        }
                    }
                }
                else
                {
                    CLog.Log.AddError(m_LogType, "ExportDictionary - Not connected to db");
                }
            }
            catch (Exception db_e)
            {
                CLog.Log.AddException(m_LogType, db_e);
            }

            if (oSqlDataReader != null)
            {
                CLog.Log.AddError(m_LogType, "ExportDictionary - DataReader was still opened!! It has been closed.");
                oSqlDataReader.Close();
                oSqlDataReader = null;
            }
        }

        /// <summary>
        /// Export a dictionary to an XML file
        /// </summary>
        /// <param name="_DictID"></param>
        /// <param name="_FileName"></param>
        /// <returns></returns>
        private bool ExportDictionaryToXml(Form _form, int _DictID, string _FileName)
        {
            // Export starts from true, so the result reflects later failures only.
            bool result = true;

            try
            {
                if (_DictID < 0 ||
                    _FileName.Length <= 0)
                    return result;

                // ".xml" is appended unless the name already ends with it, ignoring case.
                if (!_FileName.ToLower().EndsWith(".xml"))
                    _FileName += ".xml";

                //Goint to xmp
                CDictionary dict = new CDictionary();
                // LoadDictionary fills dict, including its item tree, from the database; if it
                // fails, no file is written and false is returned.
                if (LoadDictionary(_DictID, dict) == TorvoLinReturnCode.General.Default.OK)
                {
                    XmlDocument m_XmlDoc = new XmlDocument();

                    // The declaration names UTF-8 as the encoding. Saving is left to SaveTorbetor,
                    // which receives the full path.
                    XmlDeclaration xmlDecl = m_XmlDoc.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.BodyName, null);
                    // With an empty document, DocumentElement is null, and InsertBefore then
                    // appends the declaration as the first node.
                    m_XmlDoc.InsertBefore(xmlDecl, m_XmlDoc.DocumentElement);

                    // The root "dictionary" element holds one "header" element followed by a
                    // "keywords" element, the layout ImportDictionaryFromXml expects.
                    XmlElement _xmlDictionaryElem = m_XmlDoc.CreateElement("dictionary");
                    m_XmlDoc.AppendChild(_xmlDictionaryElem);

                    XmlElement _xmlDictionaryHeaderElem = m_XmlDoc.CreateElement("header");
                    _xmlDictionaryElem.AppendChild(_xmlDictionaryHeaderElem);

                    // Dictionary name
                    XmlElement _xmlItemElem = m_XmlDoc.CreateElement("name");
                    _xmlItemElem.InnerText = dict.Name.Trim();
                    _xmlDictionaryHeaderElem.AppendChild(_xmlItemElem);

                    // Dictionary desription
                    _xmlItemElem = m_XmlDoc.CreateElement("description");
                    _xmlItemElem.InnerText = dict.Description.Trim();
                    _xmlDictionaryHeaderElem.AppendChild(_xmlItemElem);

                    // Dictionary creationdate
                    _xmlItemElem = m_XmlDoc.CreateElement("date");
                    // The date is written with DateTime.ToString in the current culture, and the
                    // import reads it back with Convert.ToDateTime, which also uses the current
                    // culture.
                    _xmlItemElem.InnerText = dict.Date.ToString();
                    _xmlDictionaryHeaderElem.AppendChild(_xmlItemElem);

                    // Dictionary items
                    result = this.ExportDictionaryItemHierarchy(m_XmlDoc, _xmlDictionaryElem, dict.Items);

                    // The file is written only after the whole tree has been built, so a failure
                    // while building leaves no partial file.
                    XmlDocumentExtender.SaveTorbetor(m_XmlDoc, _FileName);
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception db_e)
            {
                CLog.Log.AddException(m_LogType, db_e);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Exports dictionary items
        /// to xml report
        /// </summary>
        /// <param name="_doc"></param>
        /// <param name="_parentNode"></param>
        /// <param name="_items"></param>
        /// <returns></returns>
        private bool ExportDictionaryItemHierarchy(XmlDocument _doc,
            XmlElement _parentNode, CDictionaryItem[] _items)
        {
            // A null document or parent gives false, while a null or empty item array gives true
            // and adds nothing.
            bool result = true;

            try
            {
                if (_doc == null || _parentNode == null)
                {
                    result = false;
                }
                else
                {
                    // No "keywords" element is created for an empty level, so leaf keywords hold
                    // only "value" and "type".
                    if (_items != null && _items.Length > 0)
                    {
                        // Create keywords node
                        XmlElement _keywordsNode = _doc.CreateElement("keywords");
                        _parentNode.AppendChild(_keywordsNode);

                        // Create keyword nodes
                        XmlElement _xmlItemElem;
                        XmlElement _xmlKeywordElem;

                        foreach (CDictionaryItem item in _items)
                        {
                            _xmlKeywordElem = _doc.CreateElement("keyword");

                            // Value
                            _xmlItemElem = _doc.CreateElement("value");
                            // Each keyword is written as a trimmed value and its numeric type, the
                            // same two fields the import reads back.
                            _xmlItemElem.InnerText = item.KeywordData.Value.Trim();
                            _xmlKeywordElem.AppendChild(_xmlItemElem);

                            // Type
                            _xmlItemElem = _doc.CreateElement("type");
                            _xmlItemElem.InnerText = item.KeywordData.Type.ToString();
                            _xmlKeywordElem.AppendChild(_xmlItemElem);

                            // Children are nested inside their own keyword element, so the XML
                            // nesting matches the tree, and each keyword is appended to the list
                            // once its subtree is built.
                            result = this.ExportDictionaryItemHierarchy(_doc, _xmlKeywordElem, item.Items);

                            _keywordsNode.AppendChild(_xmlKeywordElem);
                        }
                    }
                }
            }
            catch (Exception db_e)
            {
                CLog.Log.AddException(m_LogType, db_e);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Import a dictionary into SSE
        /// </summary>
        /// <param name="_form"></param>
        public void ImportDictionary(Form _form)
        {
            // Import runs only while a database connection is available; otherwise it returns
            // silently.
            try
            {
                if (this.CheckConnectionDB())
                {
                    OpenFileDialog dlg = new OpenFileDialog();

                    if (m_LastDirectory != "" && Directory.Exists(m_LastDirectory))
                    {
                        dlg.InitialDirectory = m_LastDirectory;
                    }
                    dlg.Filter = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_EXPORT_XMLFILE") + " (*.xml)|*.xml";
                    dlg.FilterIndex = 0;
                    dlg.AddExtension = true;
                    dlg.Multiselect = true;

                    dlg.Title = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_IMPORT_DICTIONARY");
                    if (dlg.ShowDialog(_form) == DialogResult.OK)
                    {
                        if (dlg.FileName.Length > 0)
                        {
                            CDictionary _import = new CDictionary();

                            // Select import file
                            string err = null;
                            // Parsing and storage are separate steps, so a malformed file never
                            // reaches the database.
                            if (!ImportDictionaryFromXml(dlg.FileName, _import))
                            {
                                err = "KEYWORDOPERATIONS_ERROR_CANTIMPORTDICTBADFORMAT";
                            }
                            else
                            {
                                // InsertDictionary reports success with an empty string; any other
                                // text counts as a failed import.
                                string insertError = this.InsertDictionary(_import);
                                if (insertError.Length == 0)
                                {
                                    err = "KEYWORDOPERATIONS_ERROR_DICTIMPORTED";
                                }
                                else
                                {
                                    err = "KEYWORDOPERATIONS_ERROR_CANTIMPORTDICTBADFILE";
                                }
                            }

                            // Exactly one message key is set on every path after a file is chosen,
                            // and that includes the success message.
                            CErrorManager.ErrorManager.AddError(_form, err);
                        }
                    }
                }
            }
            catch (Exception db_e)
            {
                CLog.Log.AddException(m_LogType, db_e);
            }
        }

        /// <summary>
        /// Import a dictionary from an xml file
        /// </summary>
        /// <param name="_FileName"></param>
        /// <param name="_dictionary"></param>
        /// <returns></returns>
        private bool ImportDictionaryFromXml(string _FileName, CDictionary _dictionary)
        {
            // Both log banners are written whatever the outcome, so each load attempt is framed in
            // the log.
            bool result = false;

            try
            {
                Log.CLog.Log.AddLog(m_LogType, "<<<-------------------- LOAD DICTIONARY");
                Log.CLog.Log.AddLog(m_LogType, "Load from the file '" + _FileName + "'" + " -------------------->>>");

                XmlDocument _ResourceData = new XmlDocument();
                // With no resolver, external DTDs and entities named in the file are not fetched
                // while it loads.
                _ResourceData.XmlResolver = null;
                _ResourceData.Load(_FileName);

                result = true;

                // LastChild skips a leading XML declaration, so the root element must be named
                // "dictionary", in any letter case.
                if (_ResourceData.LastChild != null &&
                    _ResourceData.LastChild.Name.ToLower() == "dictionary")
                {
                    // Every child is cast to XmlElement, so a comment or text node throws and the
                    // catch turns that into a false result.
                    foreach (XmlElement node in _ResourceData.LastChild)
                    {
                        if (node.Name.ToLower() == "header")
                        {
                            if (!this.Load_Dictionary_Header(node, _dictionary))
                                result = false;
                        }
                        else if (node.Name.ToLower() == "keywords")
                        {
                            if (!this.Load_DictionaryItem_Keywords(node, ref _dictionary.Items))
                                result = false;
                        }
                        else
                        {
                            // Any element other than header or keywords marks the file as invalid,
                            // but the remaining elements are still read.
                            result = false;
                        }
                    }

                    if (result)
                    {
                        Log.CLog.Log.AddLog(m_LogType, "--V--> DICTIONARY LOADED : " + _dictionary.Name);
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                result = false;
            }

            if (result)
            {
                Log.CLog.Log.AddLog(m_LogType, "Dictionary loaded with success");
                Log.CLog.Log.AddLog(m_LogType, " -------------------->>>");
            }
            else
            {
                Log.CLog.Log.AddLog(m_LogType, "Failed to load the dictionary. Check the syntax of your file");
                Log.CLog.Log.AddLog(m_LogType, " -------------------->>>");
            }

            return result;
        }

        /// <summary>
        /// Load dictionary header
        /// </summary>
        /// <param name="_Node"></param>
        /// <param name="_dictionary"></param>
        /// <returns></returns>
        private bool Load_Dictionary_Header(XmlElement _Node, CDictionary _dictionary)
        {
            // Unknown child elements make the header invalid, while an over-long name or
            // description, or a bad date, is corrected and logged.
            bool result = true;

            try
            {
                foreach (XmlElement node in _Node.ChildNodes)
                {
                    if (node.Name.ToLower() == "name")
                    {
                        string _name = node.InnerText.Trim();
                        // Names are cut to 24 characters and descriptions to 128; a 30-character
                        // name keeps only its first 24 characters.
                        if (_name.Length > 24)
                        {
                            Log.CLog.Log.AddLog(m_LogType, "--X--> DICTIONARY WARNING - The dictionary name '" + _name + "' will be truncated to " + 24.ToString() + " characters");
                            _dictionary.Name = _name.Substring(0, 24);
                        }
                        else
                        {
                            _dictionary.Name = _name;
                        }
                    }
                    else if (node.Name.ToLower() == "description")
                    {
                        string _description = node.InnerText.Trim();
                        if (_description.Length > 128)
                        {
                            Log.CLog.Log.AddLog(m_LogType, "--X--> DICTIONARY WARNING - The dictionary description '" + _description + "' will be truncated to " + 128.ToString() + " characters");
                            _dictionary.Description = _description.Substring(0, 128);
                        }
                        else
                        {
                            _dictionary.Description = _description;
                        }
                    }
                    else if (node.Name.ToLower() == "date")
                    {
                        try
                        {
                            // An unparseable date is not an error; it is replaced with the current
                            // time and logged as a warning.
                            _dictionary.Date = System.Convert.ToDateTime(node.InnerText.Trim());
                        }
                        catch
                        {
                            Log.CLog.Log.AddLog(m_LogType, "--X--> DICTIONARY WARNING - The dictionary date '" + node.InnerText.Trim() + "' is not a valid date. Date has been set to today.");
                            _dictionary.Date = DateTime.Now;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Load dictionary keywords
        /// </summary>
        /// <param name="_Node"></param>
        /// <param name="_items"></param>
        /// <returns></returns>
        private bool Load_DictionaryItem_Keywords(XmlElement _Node, ref CDictionaryItem[] _items)
        {
            // _items is cleared at the start and set only when every element at this level and
            // below has been read.
            bool result = true;
            _items = null;

            try
            {
                ArrayList _itemList = new ArrayList();

                // Each child must be a "keyword" element; anything else makes the whole level
                // fail.
                foreach (XmlElement node in _Node.ChildNodes)
                {
                    if (node.Name.ToLower() == "keyword")
                    {
                        string _value = "";
                        CDictionaryItem _item = new CDictionaryItem();
                        int _position = 0;

                        foreach (XmlElement nodedata in node.ChildNodes)
                        {
                            if (nodedata.Name.ToLower() == "value")
                            {
                                _value = nodedata.InnerText.Trim();
                                // Values longer than KEYWORD_VALUE_MAX_LENGTH are cut to that
                                // length and logged instead of rejected.
                                if (_value.Length > CKeywordOperations.KEYWORD_VALUE_MAX_LENGTH)
                                {
                                    Log.CLog.Log.AddLog(m_LogType, "--X--> KEYWORD WARNING - The keyword '" + _value + "' will be truncated to " + CKeywordOperations.KEYWORD_VALUE_MAX_LENGTH.ToString() + " characters");
                                    _value = _value.Substring(0, CKeywordOperations.KEYWORD_VALUE_MAX_LENGTH);
                                }

                                _item.KeywordData.Value = _value;
                            }
                            else if (nodedata.Name.ToLower() == "type")
                            {
                                try
                                {
                                    // A value that does not parse as a byte leaves Type unchanged,
                                    // and the check below then decides whether it is accepted.
                                    _item.KeywordData.Type = System.Convert.ToByte(nodedata.InnerText.Trim());
                                }
                                catch
                                {
                                }
                                
                                // Only the Normal and Participant types are kept; any other value
                                // falls back to Normal with a warning.
                                if (_item.KeywordData.Type != CKeywordData.NormalID &&
                                    _item.KeywordData.Type != CKeywordData.ParticipantID)
                                {
                                    Log.CLog.Log.AddLog(m_LogType, "--X--> DICTIONARY WARNING - The keyword type '" + nodedata.InnerText.Trim() + "' is not a valid type. Type has been set to Normal keyword.");
                                    _item.KeywordData.Type = CKeywordData.NormalID;
                                }
                            }
                            else if (nodedata.Name.ToLower() == "keywords")
                            {
                                // A nested "keywords" element is read recursively into the item's
                                // own children, and a failure anywhere below fails this level too.
                                if (!this.Load_DictionaryItem_Keywords(nodedata, ref _item.Items))
                                    result = false;
                            }
                            else
                            {
                                result = false;
                            }
                        }

                        // Once result is false, later keywords are no longer collected, and the
                        // array below is never built.
                        if (result)
                        {				
                            bool keywordExists = false;
                            // Check if keyword already exists at that level
                            for (int r = 0; r < _itemList.Count; r++)
                            {
                                CDictionaryItem m_item = (CDictionaryItem)_itemList[r];
                                if (m_item != null)
                                {
                                    // Values are compared in upper case, so "Sun" and "SUN" at the
                                    // same level count as duplicates, and only the first one is
                                    // kept.
                                    if (_item.KeywordData.Value.ToUpper() == m_item.KeywordData.Value.ToUpper())
                                    {
                                        keywordExists = true;
                                        break;
                                    }
                                }
                            }

                            if (keywordExists)
                            {
                                Log.CLog.Log.AddLog(m_LogType, "--X--> KEYWORD ERROR - Keyword '" + _item.KeywordData.Value + "' discarded. It already exists at this level in the dictionary.");
                            }
                            else
                            {
                                _item.Position = _position++;
                                _itemList.Add(_item);
                            }
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }

                if (result)
                {
                    // The ArrayList holds the accepted items in file order and is turned into a
                    // typed array for the caller.
                    _items = (CDictionaryItem[])_itemList.ToArray(typeof(CDictionaryItem));
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                result = false;
            }

            return result;
        }
    }
}
