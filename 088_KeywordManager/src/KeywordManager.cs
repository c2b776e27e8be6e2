/*
 * Manages keyword dictionaries and their keywords: renaming, inserting and moving keywords,
 * creating, editing and deleting dictionaries, and exporting them to or importing them from XML.
 * Each operation combines dialogs, Keyword and KeywordTree objects that read and write their own
 * rows, and direct SQL through short-lived CIpRemoteDb connections, then broadcasts successful
 * changes through the shared CAVSP object. Nearly every method logs its own exceptions and returns
 * false, NOT_OK, an empty list or an error string. Import runs ImportDictionary, then on a worker
 * thread DoImportDictionary, ImportDictionaryFromXml, InsertDictionary and AddRecursiveKw, ending
 * in InsertDicoCallBack and the Callback field.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Resources;
using System.Data.SqlClient;
using System.Threading;

using RenlaNix;
using JallaDex;
using TORVOLINMessageBox;
using CIpRemoteDb;

using ErrorManager;
using CLog = Log.CLog;
using IpdDataObject;
using UserManager;
using ScreenManager;

using CAVSP;


namespace KeywordManager
{  
    public class KeywordManager
    {
        /// <summary>
        /// Instance created by the static initializer and handed out by Instance, so the CAVSP
        /// object, the Callback field and the import counters below belong to that one object for
        /// every caller that goes through Instance.
        /// </summary>
        static KeywordManager s_Instance = new KeywordManager();
        #region public const
        public static int KEYWORD_VALUE_MAX_LENGTH = 12;
        /// <summary>
        /// Upper bound on a dictionary name after trimming: CreateDictionary and UpdateDictionary
        /// reject a longer name, while Load_Dictionary_Header cuts an imported one down to this
        /// length instead of rejecting it.
        /// </summary>
        public const int DICTIONARY_NAME_MAX_LENGTH = 24;
        /// <summary>
        /// Same role for the description, rejected above this length by CreateDictionary and
        /// UpdateDictionary and truncated by Load_Dictionary_Header. Only the import trims the
        /// description before measuring it.
        /// </summary>
        public const int DICTIONARY_DESCR_MAX_LENGTH = 128;
        #endregion
        #region Logging
        /// <summary>
        /// Log category passed to every CLog call and to each CIpRemoteDb this class creates, so
        /// all messages from this manager share one category.
        /// </summary>
        private int m_LogType = 23;
        #endregion
        #region private var
        /// <summary>
        /// Notification channel used by every BroadCast call in this class. It is created together
        /// with the instance and released only by Destroy, and nothing here creates it again.
        /// </summary>
        private CAVSP.CAVSP m_Avsp = new CAVSP.CAVSP();
        /// <summary>
        /// Folder of the file last picked in the export save dialog. It is static and shared, so
        /// the import open dialog starts there too; only ExportDictionary writes it, and a value
        /// whose folder no longer exists is ignored by both dialogs.
        /// </summary>
        public static string m_LastDirectory = "";
        #endregion
        #region delegate
        /// <summary>
        /// Signature of the caller's completion handler for an import: it receives the new
        /// dictionary ID, or -1 when the file dialog is cancelled or the import fails.
        /// </summary>
        public delegate void ImportDictionaryCallback(int _DictId);
        /// <summary>
        /// Used with Form.Invoke so the form caption is changed on the thread that owns the form,
        /// since the import finishes on a worker thread.
        /// </summary>
        private delegate void UpdateCallingFormTextDelegate(Form _form, string _text);
        #endregion
        #region public var
        /// <summary>
        /// Completion handler stored by ImportDictionary and read later by InsertDicoCallBack on
        /// the import thread. A second import started before the first one finishes replaces it, so
        /// both completions then reach the newer handler.
        /// </summary>
        public ImportDictionaryCallback Callback;
        #endregion
        /// <summary>
        /// Progress counters for the running import: DoImportDictionary sets the total from the
        /// parsed tree and zeroes the count, AddRecursiveKw raises the count, and the finally block
        /// of DoImportDictionary zeroes both when a wait form manager exists.
        /// </summary>
        private int m_kwNumberToImport = 0;
        private int m_kwNumberImported = 0;
        #region Static function
        public static KeywordManager Instance
        {
            get
            {
                return s_Instance;
            }
        }
        #endregion
        #region public functions
        /// <summary>
        /// Releases the CAVSP object; exceptions are logged, not thrown. The instance stays
        /// reachable through Instance afterwards, but m_Avsp is not recreated, so the broadcasting
        /// methods belong before this call.
        /// </summary>
        public void Destroy()
        {
            try
            {
                m_Avsp.Dispose();
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Returns each distinct dictionary ID that holds the keyword, read from KeywordTreeElem
        /// rows whose KWID matches. A failed query or an exception yields an empty list, so an
        /// empty result means either no dictionary or a failure. The reader is closed right after
        /// reading, leaving the finally block to clean up only when reading was interrupted.
        /// </summary>
        List<int> GetDictionariesUsingKeyword(int _KeywordID)
        {
            CIpRemoteDb.CIpRemoteDb _remote = null;
            SqlDataReader _reader = null;
            List<int> _ret = new List<int>();

            try
            {
                _remote = new CIpRemoteDb.CIpRemoteDb("GetDictionariesUsingKeyword", m_LogType);

                string _strSQL = "SELECT DISTINCT KeywordTreeID FROM KeywordTreeElem WHERE KWID=@1";

                if (_remote.Select(ref _reader, _strSQL, _KeywordID) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (_reader.Read())
                    {
                        _ret.Add(_reader.GetInt32(0));
                    }
                    _reader.Close();
                    _reader = null;
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_remote != null)
                    {
                        _remote.Destroy();
                        _remote = null;
                    }
                }
                catch (System.Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            return _ret;
        }

        /// <summary>
        /// Lists the keyword grids in which the keyword appears, feeding the grid notices in
        /// BroadCastKeywordUpdated. Same shape as GetDictionariesUsingKeyword: failures are logged
        /// and give an empty list.
        /// </summary>
        List<int> GetKeywordGridUsingKeyword(int _KeywordID)
        {
            List<int> _ret = new List<int>();
            CIpRemoteDb.CIpRemoteDb _remote = null;
            SqlDataReader _reader = null;

            try
            {
                _remote = new CIpRemoteDb.CIpRemoteDb("GetKeywordGridUsingKeyword", m_LogType);

                // Keyword IDs below 2 are refused by throwing, which the catch below logs, so the
                // method returns an empty list for them and BroadCastKeywordUpdated then sends no
                // grid notice. The connection already exists at this point and is destroyed in
                // finally.
                if (_KeywordID < 2)
                {
                    throw new ApplicationException("_keywordID worths " + _KeywordID.ToString() + "in func private List<int> GetKeywordGridUsingKeyword(int _KeywordID)");

                }

                // The subquery finds the grid tabs holding the keyword in KeywordGridElem, and the
                // outer query maps those tabs to their grid IDs; DISTINCT keeps one entry per grid
                // even when the keyword sits on several tabs of the same grid.
                string _strSQL = "SELECT DISTINCT KWGridID FROM KeywordGridTab ";
                _strSQL += "WHERE ID IN( ";
                _strSQL += "SELECT TabID FROM KeywordGridElem ";
                _strSQL += "WHERE KWID = @1)";

                if (_remote.Select(ref _reader, _strSQL, _KeywordID) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (_reader.Read())
                    {
                        _ret.Add(_reader.GetInt32(0));
                    }
                    _reader.Close();
                    _reader = null;
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_remote != null)
                    {
                        _remote.Destroy();
                        _remote = null;
                    }
                }
                catch (System.Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            return _ret;
        }
        /// <summary>
        /// This method is use to notify all IpClient connected on CAVSP server 
        /// that a keywordhas been updated
        /// </summary>
        /// <param name="_KeywordUpdated"></param>
        public void BroadCastKeywordUpdated(Keyword _KeywordUpdated)
        {
            try
            {
                // The keyword notice goes out first, then one grid-updated notice per grid
                // returned by GetKeywordGridUsingKeyword. An exception from any notice is logged
                // and ends the remaining grid notices.
                m_Avsp.IpClientKeywordNotify.BroadCastKeywordUpdated(_KeywordUpdated);
                List<int> kwGridIDList = GetKeywordGridUsingKeyword(_KeywordUpdated.ID.Value);
                for (int i = 0; i < kwGridIDList.Count; i++)
                {
                    m_Avsp.IpClientKeywordNotify.BroadCastKeywordGridUpdated(kwGridIDList[i]);
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        /// <summary>
        /// Saves an edited keyword and announces it. The result is true only when the current user
        /// holds KEYWORD.UPDATE for this keyword ID and UpdateInDB succeeds; a refused permission
        /// returns false with no message from this method and nothing is broadcast.
        /// </summary>
        public bool UpdateKeyword(Keyword _KeywordUpdated)
        {
            bool bRet = false;
            try
            {
                if (CUserManager.UserManager.CanI(KEYWORD.UPDATE, _KeywordUpdated.ID.Value) == true)
                {
                    if (_KeywordUpdated.UpdateInDB(false))
                    {
                        BroadCastKeywordUpdated(_KeywordUpdated);
                        bRet = true;
                    }
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return bRet;
        }

        /// <summary>
        /// Lets the user pick a dictionary in frmChooseDBTree, started with -1 as its argument. OK
        /// with an ID of zero or more gives OK and that ID; OK with a negative ID gives NOT_OK and
        /// -1; any other dialog result gives CANCELLED and -1.
        /// </summary>
        public TorvoLinReturnCode.General.Default OpenKeywordTreeFromDb(Form _form, out int _keywordTreeID)
        {
            TorvoLinReturnCode.General.Default _eReturn = TorvoLinReturnCode.General.Default.NOT_OK;
            _keywordTreeID = -1;
            try
            {
                frmChooseDBTree _frm = new frmChooseDBTree(-1);
                ScreenManager.ScreenManager.SetFormLocation(_frm, _form);
                DialogResult eRet = _frm.ShowDialog(_form);
                if (eRet == DialogResult.OK)
                {
                    if (_frm.KeywordTreeIDToOpen >= 0)
                    {
                        _keywordTreeID = _frm.KeywordTreeIDToOpen;
                        _eReturn = TorvoLinReturnCode.General.Default.OK;
                    }
                }
                else
                {
                    _eReturn = TorvoLinReturnCode.General.Default.CANCELLED;
                }
                _frm.Dispose();
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return _eReturn;
        }
        /// <summary>
        /// This function check if a keyword with tha same name doens't alread exist 
        /// and if this keyword isn't an old deleted keyword.
        /// </summary>
        /// <param name="_Keyword"></param>
        /// <returns></returns>
        private bool CanRenameKeyword(Keyword _Keyword)
        {
            CIpRemoteDb.CIpRemoteDb _remote = null;
            SqlDataReader _reader = null;
            object _ret = null;
            try
            {
                _remote = new CIpRemoteDb.CIpRemoteDb("CanRenameKeyword", m_LogType);

                // First check, case-sensitive through the Latin1_General_CS_AS collation: if any
                // row already holds exactly this value, the rename is refused with an error.
                // Renaming to 'Sport' stops here when a row 'Sport' exists, but not when only
                // 'SPORT' exists. TOP 1 with ORDER BY id DESC returns the highest matching ID.
                string _strSQL = "Select TOP 1 ID from Keyword where Value COLLATE Latin1_General_CS_AS = @1 order by id desc";
                if (_remote.Scalar(ref _ret, _strSQL, _Keyword.Value.Value) == TorvoLinReturnCode.General.Default.OK && _ret != null && _ret != System.DBNull.Value && (int)_ret > 0)
                {
                    // The name of the keyword is already used by a deleted key
                    CErrorManager.ErrorManager.AddError(null, "KEYWORDOPERATIONS_ERROR_RENAMECANCELLED", _Keyword.Value.Value);
                    return false;
                }

                // Second check, case-insensitive through UPPER on both sides: a row that differs
                // only in letter case, such as 'SPORT' against 'Sport', leads to the question
                // below, provided that row can be loaded.
                _strSQL = "Select TOP 1 ID from Keyword where UPPER(Value) = @1 order by id desc";
                if (_remote.Scalar(ref _ret, _strSQL, _Keyword.Value.Value.ToUpper()) == TorvoLinReturnCode.General.Default.OK && _ret != null && _ret != System.DBNull.Value && (int)_ret > 0)
                {

                    Keyword _keyword = new Keyword();
                    _keyword.ID.Value = (int)_ret;

                    if (_keyword.LoadFromDB(false))
                    {
                        // The keyword to rename already exist
                        string _strMessage = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDOPERATIONS_KWALREADYEXIST");

                        _strMessage = _strMessage.Replace("%1", _Keyword.Value.Value.Trim());
                        _strMessage = _strMessage.Replace("%2", _keyword.Value.Value.Trim());
                        string _strTitle = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDOPERATIONS_KWALREADYEXIST_CAPTION");
                        // Whatever the answer, this branch returns false, so RenameKeyword runs no
                        // update of its own here. On Yes the existing keyword found above takes
                        // the value of the keyword passed in and is saved through UpdateKeyword,
                        // which also checks rights and broadcasts.
                        if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(null, _strMessage, _strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                        _keyword.Value.Value = _Keyword.Value.Value;
                        UpdateKeyword(_keyword);
                        return false;
                    }
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                return false;
            }
            finally
            {
                try
                {
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_remote != null)
                    {
                        _remote.Destroy();
                        _remote = null;
                    }
                }
                catch (System.Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            // Reached when neither check found a conflict, or when the case-insensitive match
            // could not be loaded; only then does the caller apply the rename.
            return true;
        }
        /// <summary>
        /// This function rename a keyword value in the database
        /// </summary>
        /// <param name="_Keyword"></param>
        /// <returns></returns>
        public bool RenameKeyword(Form form, Keyword _Keyword)
        {
            bool bRet = false;
            try
            {
                // The dialog receives the keyword and exposes the edited result through its
                // Keyword property; the conflict check below runs on the keyword passed in, the
                // update on the dialog's keyword.
                frmRenameKeyword _dlg = new frmRenameKeyword(_Keyword);
                _dlg.StartPosition = FormStartPosition.CenterParent;
                if (_dlg.ShowDialog(form) == DialogResult.OK)
                {
                    // Can we rename the keyword
                    if (CanRenameKeyword(_Keyword))
                    {
                        // True only when the dialog ended with OK, CanRenameKeyword allowed the
                        // rename and UpdateKeyword succeeded. A conflict that CanRenameKeyword
                        // settled by renaming an existing keyword still gives false.
                        bRet = UpdateKeyword(_dlg.Keyword);
                    }
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return bRet;
        }


        /// <summary>
        /// This function inserts a new keyword in the database.
        /// </summary>
        /// <param name="_Form"></param>
        /// <param name="_KeywordTreeID"></param>
        /// <param name="_newKeywordValue"></param>
        /// <param name="_ParentNode"></param>
        /// <param name="_PreviousNode"></param>
        public void InsertKeyword(Form _Form, int _KeywordTreeID, string _newKeywordValue, KeywordTreeElem _ParentNode, KeywordTreeElem _PreviousNode)
        {
            // -1 as the key selects value mode in the full overload: siblings are compared by text
            // and the keyword row is found by its trimmed, lower-cased value or created.
            InsertKeyword(_Form, _KeywordTreeID, _newKeywordValue, _ParentNode, _PreviousNode, -1);
        }
        public void InsertKeyword(Form _Form, int _KeywordTreeID, string _newKeywordValue, KeywordTreeElem _ParentNode, KeywordTreeElem _PreviousNode, int _keywordPK)
        {
            try
            {
                // Always requests the dictionary-updated broadcast and drops the success flag
                // returned by the full overload.
                InsertKeyword(_Form, _KeywordTreeID, _newKeywordValue, _ParentNode, _PreviousNode, _keywordPK, true);
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        /// <summary>
        /// Places a keyword under _ParentNode of dictionary _KeywordTreeID and returns true only
        /// when the tree insert succeeds. A key above 0 uses that keyword row; -1 looks the row up
        /// by text or creates it. The sibling scan comes first, so a conflict ends the call before
        /// the dictionary is loaded. Keys of 0 or below -1 match no sibling and continue with
        /// lookup by value.
        /// </summary>
        public bool InsertKeyword(Form _Form, int _KeywordTreeID, string _newKeywordValue, KeywordTreeElem _ParentNode, KeywordTreeElem _PreviousNode, int _keywordPK, bool _broadcastUpdate)
        {
            bool succeed = false;
            try
            {
                foreach (KeywordTreeElem _element in _ParentNode.ChildrenSorted)
                {
                    if (_element.Keyword.Value != null)
                    {
                        // A sibling matches when, in value mode, its text equals the new text
                        // ignoring case, or, in key mode, its keyword ID equals the key. Siblings
                        // whose Keyword.Value is null are skipped.
                        if (((_keywordPK == -1) && (_element.Keyword.Value.Value.Value.ToUpper() == _newKeywordValue.ToUpper())) ||
                            ((_keywordPK > 0) && (_element.Keyword.Value.ID.Value == _keywordPK)))
                        {
                            // An exact match, meaning the same text with the same casing or the
                            // same ID, is reported as a duplicate. A match that differs only in
                            // case, for example existing 'Sport' against new 'SPORT', goes to the
                            // else branch.
                            if ((_element.Keyword.Value.Value.Value == _newKeywordValue) || (_element.Keyword.Value.ID.Value == _keywordPK))
                            {
                                CErrorManager.ErrorManager.AddError(_Form, "KEYWORDOPERATIONS_ERROR_DICTKEYWORDALREADYEXISTS", _element.Keyword.Value.Value.Value);
                                return succeed;
                            }
                            else
                            {
                                // The keyword to rename already exist
                                string _strMessage = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDOPERATIONS_KWALREADYEXIST");

                                _strMessage = _strMessage.Replace("%1", _newKeywordValue.Trim());
                                _strMessage = _strMessage.Replace("%2", _element.Keyword.Value.Value.Value.Trim());
                                string _strTitle = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDOPERATIONS_KWALREADYEXIST_CAPTION");
                                // Any answer other than No, including closing the box, renames the
                                // existing sibling to the new casing through UpdateKeyword. Either
                                // way the method returns false, because no new element was added.
                                if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(_Form, _strMessage, _strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
                                {
                                    _element.Keyword.Value.Value.Value = _newKeywordValue;
                                    UpdateKeyword(_element.Keyword);
                                }
                                return succeed;
                            }
                        }
                    }
                }
                //2 Check if the keyword exists in database
                KeywordTree _KeywordTree = new KeywordTree();
                // The dictionary is loaded by ID; if LoadFromDBEx fails, nothing is inserted and
                // the method returns false.
                _KeywordTree.ID.Value = _KeywordTreeID;
                if (_KeywordTree.LoadFromDBEx(false))
                {
                    Keyword _keyword = new Keyword();
                    //Explicit set by generation of _ParentNode
                    if (_keywordPK > 0)
                    {
                        _keyword.ID.Value = _keywordPK;
                    }
                    else
                    {
                        _keyword.Value.Value = _newKeywordValue;
                        _keyword.Type.Value = CIPRemoteConstants.KeywordType.NORMAL;
                        CIpRemoteDb.CIpRemoteDb _remote = null;
                        _remote = new CIpRemoteDb.CIpRemoteDb("InsertKeyword", m_LogType);
                        object _ret = null;
                        try
                        {


                            // Looks up a keyword row by text, trimmed and lower-cased on the
                            // caller's side and right-trimmed and lower-cased in the database: '
                            // Sport ' becomes 'sport' and matches a stored 'SPORT  '. Only an int
                            // result is taken as the ID; otherwise the keyword keeps just the
                            // value and NORMAL type set above.
                            string _strSQL = "SELECT ID From Keyword WHERE LOWER(RTRIM(Value))= @1";
                            if (_remote.Scalar(ref _ret, _strSQL, _newKeywordValue.Trim().ToLower()) == TorvoLinReturnCode.General.Default.OK &&
                                _ret != System.DBNull.Value && _ret != null && _ret is int)
                            {

                                _keyword.ID.Value = (int)_ret;
                            }

                        }
                        catch (System.Exception _e)
                        {
                            CLog.Log.AddException(m_LogType, _e);

                        }
                        finally
                        {
                            try
                            {

                                if (_remote != null)
                                {
                                    _remote.Destroy();
                                    _remote = null;
                                }
                            }
                            catch (System.Exception _e)
                            {
                                CLog.Log.AddException(m_LogType, _e);
                            }
                        }
                    }

                    bool bOk = false;
                    // A keyword that loads from the database is reused as it is; otherwise a new
                    // row is written and announced with BroadCastKeywordInserted. A reused keyword
                    // sends no keyword notice, only the dictionary notice further down.
                    if (_keyword.LoadFromDB(false))
                    {
                        bOk = true;
                    }
                    else if (_keyword.InsertInDB(false))
                    {
                        bOk = true;
                        m_Avsp.IpClientKeywordNotify.BroadCastKeywordInserted(_keyword);
                    }

                    if (bOk == true)
                    {
                        // Without a previous node the keyword goes in through the two-argument
                        // Insert; with one, it is placed after that sibling. Both calls go to
                        // _KeywordTree, the object loaded above from _KeywordTreeID.
                        if (Object.ReferenceEquals(_PreviousNode, default(KeywordTreeElem)))
                        {
                            succeed = _KeywordTree.Insert(_keyword, _ParentNode);
                        }
                        else
                        {
                            succeed = _KeywordTree.Insert(_keyword, _ParentNode, _PreviousNode);
                        }
                    }
                    if (succeed)
                    {
                        // With false no dictionary notice is sent here, although a keyword newly
                        // written to the database above has already been announced.
                        if (_broadcastUpdate)
                        {
                            m_Avsp.IpClientKeywordNotify.BroadCastDictionaryUpdated(_KeywordTreeID);
                        }
                    }
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return succeed;
        }

        /// <summary>
        /// Inserts an element that already carries a keyword, then rebuilds its subtree below it
        /// depth first. The outcome is both returned and written to the out parameter, which hold
        /// the same value. Insert takes the element by ref, so the children are attached to
        /// whatever object _newKeywordElem refers to after that call.
        /// </summary>
        private bool InsertKeyword(KeywordTree _KeywordTree, KeywordTreeElem _newKeywordElem, KeywordTreeElem _ParentNode, KeywordTreeElem _PreviousNode, out bool succeed)
        {
            succeed = true;

            try
            {
                if (Object.ReferenceEquals(_PreviousNode, default(KeywordTreeElem)))
                {
                    succeed = succeed && _KeywordTree.Insert(ref _newKeywordElem, _ParentNode, default(KeywordTreeElem));
                }
                else
                {
                    succeed = succeed && _KeywordTree.Insert(ref _newKeywordElem, _ParentNode, _PreviousNode);
                }
                if (succeed == true && _newKeywordElem.Children.Count > 0)
                {
                    // The child list is copied and cleared, then each child is inserted again
                    // through the recursive call with this element as parent: child 0 without a
                    // previous node, later children after the child at index i - 1.
                    List<KeywordTreeElem> _Children = new List<KeywordTreeElem>();
                    _Children.AddRange(_newKeywordElem.Children);
                    _newKeywordElem.Children.Clear();
                    for (int i = 0; i < _Children.Count; i++)
                    {
                        if (i > 0)
                        {
                            // _newKeywordElem.Children[i - 1] is read from the list cleared above,
                            // so this step relies on each recursive Insert putting the child back
                            // into its parent's Children. Once succeed is false, && short-circuits
                            // and the remaining children are not inserted.
                            succeed = succeed && InsertKeyword(_KeywordTree, _Children[i], _newKeywordElem, _newKeywordElem.Children[i - 1], out succeed);
                        }
                        else
                        {
                            succeed = succeed && InsertKeyword(_KeywordTree, _Children[i], _newKeywordElem, default(KeywordTreeElem), out succeed);
                        }
                    }
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return succeed;
        }

        /// <summary>
        /// call fonction InsertKeyword recursivelly, given to this function a KeywordElem
        /// he will insert itself and his children 
        /// </summary>
        /// <param name="_KeywordTree"></param>
        /// <param name="_newKeywordElem"></param>
        /// <param name="_ParentNode"></param>
        /// <param name="_PreviousNode"></param>
        /// <returns></returns>
        public bool InsertRecursifKeyword(KeywordTree _KeywordTree, KeywordTreeElem _newKeywordElem, KeywordTreeElem _ParentNode, KeywordTreeElem _PreviousNode)
        {
            bool bRet = false;
            try
            {
                // The result comes back through the out parameter; the return value of
                // InsertKeyword carries the same value and is not used.
                InsertKeyword(_KeywordTree, _newKeywordElem, _ParentNode, _PreviousNode, out bRet);
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return bRet;
        }

        /// <summary>
        /// Moves an element with its whole subtree under _ParentNode, after _PreviousNode when that
        /// is not null, and returns the out result of MoveKeyword. Like InsertRecursifKeyword, it
        /// sends no notice.
        /// </summary>
        public bool MoveRecursifKeyword(KeywordTree _KeywordTree, KeywordTreeElem _KeywordToMove, KeywordTreeElem _ParentNode, KeywordTreeElem _PreviousNode)
        {
            bool _bRet = false;
            try
            {
                MoveKeyword(_KeywordTree, _KeywordToMove, _ParentNode, _PreviousNode, out _bRet);
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return _bRet;
        }
        public void BroadCastDictionaryUpdated(KeywordTree _KeywordTree)
        {
            try
            {
                // Lets callers announce tree changes made through InsertRecursifKeyword or
                // MoveRecursifKeyword, which send no notice themselves.
                m_Avsp.IpClientKeywordNotify.BroadCastDictionaryUpdated(_KeywordTree.ID.Value);
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        private bool MoveKeyword(KeywordTree _KeywordTree, KeywordTreeElem _KeywordToMove, KeywordTreeElem _ParentNode, KeywordTreeElem _PreviousNode, out bool succeed)
        {
            succeed = true;
            try
            {
                if (Object.ReferenceEquals(_PreviousNode, default(KeywordTreeElem)))
                {
                    succeed = succeed && _KeywordTree.Move(_KeywordToMove, _ParentNode);
                }
                else
                {
                    succeed = succeed && _KeywordTree.Move(_KeywordToMove, _ParentNode, _PreviousNode);
                }
                // After the element itself moves, each child is moved again under it in its
                // current order: child 0 without a previous node, child i after child i - 1.
                // Unlike the insert path, Children is not cleared first and is read while each
                // child moves. Once a move fails, && skips the rest.
                if (succeed == true && _KeywordToMove.Children.Count > 0)
                {
                    for (int i = 0; i < _KeywordToMove.Children.Count; i++)
                    {
                        if (i > 0)
                        {
                            succeed = succeed && MoveKeyword(_KeywordTree, _KeywordToMove.Children[i], _KeywordToMove, _KeywordToMove.Children[i - 1], out succeed);
                        }
                        else
                        {
                            succeed = succeed && MoveKeyword(_KeywordTree, _KeywordToMove.Children[i], _KeywordToMove, default(KeywordTreeElem), out succeed);
                        }
                    }
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return succeed;
        }
        #region Dictionaries managers

        /// <summary>
        /// Remove the keywords and all subkeywords from a given dictionary.
        /// </summary>
        /// <param name="_dictID">Dictionary id to work on.</param>
        /// <param name="_kwToDelete">List of Keyword for operation</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteDictionaryKeywords(Form _form, int _dictID, List<KeywordTreeElem> _kwToDelete)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _eReturn = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // A negative dictionary ID, a null list or an empty list returns NOT_OK before any
                // prompt; ID 0 passes this check.
                if ((_dictID < 0) ||
                    (_kwToDelete == null) ||
                    (_kwToDelete.Count == 0))
                {
                    // Invalid parameter 
                    return _eReturn;
                }


                // Get the dictionary
                KeywordTree _dictionary = new KeywordTree();

                _dictionary.ID.Value = _dictID;

                if (_dictionary.LoadFromDBEx(false) == true)
                {
                    // Looks for any selected element that has children, only to choose the
                    // confirmation text; null entries are skipped here and in the removal loop.
                    bool _bKwWithChildren = false;
                    foreach (KeywordTreeElem _element in _kwToDelete)
                    {
                        if ((_element != default(KeywordTreeElem)) &&
                            (_element.Children != null) &&
                            (_element.Children.Count > 0))
                        {
                            _bKwWithChildren = true;
                            break;
                        }
                    }
                    string _strMsg;
                    string _strTitle;
                    // Message choice by count and children: one leaf gives
                    // DICTIONARY_MSG_ASK_REMOVE_KW_DICT, one element with children the KWS
                    // variant, several leaves the KW_DICT_MS variant, and several with at least
                    // one parent the KWS_DICT_MS variant. Every case but the single leaf uses the
                    // plural title.
                    if (_kwToDelete.Count == 1)
                    {
                        if (_bKwWithChildren == false)
                        {
                            _strMsg = "DICTIONARY_MSG_ASK_REMOVE_KW_DICT";
                            _strTitle = "DICTIONARY_MSG_REMOVE_KW_DICT";
                        }
                        else
                        {
                            _strMsg = "DICTIONARY_MSG_ASK_REMOVE_KWS_DICT";
                            _strTitle = "DICTIONARY_MSG_REMOVE_KWS_DICT";
                        }
                    }
                    else if (_bKwWithChildren == false)
                    {
                        _strMsg = "DICTIONARY_MSG_ASK_REMOVE_KW_DICT_MS";
                        _strTitle = "DICTIONARY_MSG_REMOVE_KWS_DICT";
                    }
                    else
                    {
                        _strMsg = "DICTIONARY_MSG_ASK_REMOVE_KWS_DICT_MS";
                        _strTitle = "DICTIONARY_MSG_REMOVE_KWS_DICT";
                    }

                    // Show the message box for confirmation
                    string _strConfirmationMessage = JallaDex.JallaDex.RsxMgr.GetString(_strMsg);
                    string _strTitleMsgBox = JallaDex.JallaDex.RsxMgr.GetString(_strTitle);

                    DialogResult _eRetMessageBox = TORVOLINMessageBox.ZensaRo.MessageBox.Show(_form,
                                                                   _strConfirmationMessage,
                                                                   _strTitleMsgBox,
                                                                   MessageBoxButtons.YesNo,
                                                                   MessageBoxIcon.Question);
                    // Only an explicit Yes removes anything; No or closing the box gives
                    // CANCELLED.
                    if (_eRetMessageBox != DialogResult.Yes)
                    {
                        _eReturn = TorvoLinReturnCode.General.Default.CANCELLED;
                    }
                    else
                    {
                        // Each successful Remove sends its own dictionary notice, so removing
                        // three elements sends three. The result becomes OK as soon as one removal
                        // succeeds, even if others fail, and stays NOT_OK only when none did.
                        foreach (KeywordTreeElem _element in _kwToDelete)
                        {
                            if (_element != default(KeywordTreeElem))
                            {
                                if (_dictionary.Remove(_element))
                                {
                                    m_Avsp.IpClientKeywordNotify.BroadCastDictionaryUpdated(_dictID);
                                    _eReturn = TorvoLinReturnCode.General.Default.OK;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return _eReturn;
        }

        /// <summary>
        /// Create a new Keyword dictionary via a message box input.
        /// </summary>
        /// <param name="form">Dialog parent.</param>
        /// <param name="_keywordTreeID">New dictionary ID.</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreateKeywordTree(Form _form, out int _keywordTreeID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _eReturn = TorvoLinReturnCode.General.Default.NOT_OK;
            _keywordTreeID = -1;
            try
            {
                KeywordTree _kwTree = new KeywordTree();
                _kwTree.Name.Value = "";
                _kwTree.Description.Value = "";

                // Show dialog box.
                frmDictionary _frm = new frmDictionary(_kwTree);
                ScreenManager.ScreenManager.SetFormLocation(_frm, _form);

                DialogResult eRet = _frm.ShowDialog(_form);
                if (eRet == DialogResult.OK)
                {
                    // The name and description left on _kwTree after the dialog go to
                    // CreateDictionary, which trims and checks them and returns the new ID through
                    // _keywordTreeID.
                    _eReturn = CreateDictionary(_kwTree.Name.Value, _kwTree.Description.Value, out _keywordTreeID);
                }
                else
                {
                    _eReturn = TorvoLinReturnCode.General.Default.CANCELLED;
                }

                _frm.Dispose();
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return _eReturn;
        }

        /// <summary>
        /// Create a dictionary in the database.
        /// </summary>
        /// <param name="_name">new dictionary name.</param>
        /// <param name="_description">Description of the dictionary.</param>
        /// <param name="_dictID">New Dictionary ID.</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode CreateDictionary(string _name, string _description, out int _dictID)
        {
            CIpRemoteDb.CIpRemoteDb _remote = null;
            SqlDataReader _reader = null;

            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _eReturn = TorvoLinReturnCode.General.Default.NOT_OK;
            _dictID = -1;
            try
            {
                _remote = new CIpRemoteDb.CIpRemoteDb("CreateDictionary", m_LogType);

                // The name is trimmed before the checks, the description is not: '  Sports  '
                // becomes 'Sports' (6 characters) and passes. A blank name, a name over 24
                // characters or a description over 128 gives NOT_OK without writing anything.
                _name = _name.Trim();
                if ((_name.Length == 0) ||
                    (_name.Length > DICTIONARY_NAME_MAX_LENGTH) ||
                    (_description.Length > DICTIONARY_DESCR_MAX_LENGTH))
                {
                    _eReturn = TorvoLinReturnCode.General.Default.NOT_OK;
                }
                else
                {
                    // Creation of the dictionary	
                    string _strSQL = "INSERT INTO KeywordTree(Name,Description) VALUES (@1, @2)";
                    // A duplicate-key result counts like success here, so the access row is still
                    // written with whatever ID came back. Any other failure is logged and ends the
                    // method with that code and no access row.
                    _eReturn = _remote.Insert(out _dictID, _strSQL, _name, _description);
                    if (_eReturn != TorvoLinReturnCode.General.Default.OK &&
                        _eReturn != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                    {
                        string strError = "Cannot insert the Dictionary '" + _name +
                            "' in the database. (Error:" + _eReturn.ToString() + ")";
                        CLog.Log.AddError(m_LogType, "CreateDictionary - Database error : " + strError);
                    }
                    else
                    {
                        //Right to modify
                        _strSQL = "INSERT INTO KeywordTreeAccess (UserID, KeywordTreeID, IsProprio) " +
                                            "VALUES (@1,@2,@3)";

                        int _affected = 0;
                        // Grants the current user owner access (IsProprio true) on the new
                        // dictionary. Its result becomes the method's result, so the broadcast
                        // below needs this insert to return OK and the ID to be positive.
                        _eReturn = _remote.Insert(out _affected, _strSQL, CUserManager.UserManager.UserID, _dictID, true);
                        if (_eReturn != TorvoLinReturnCode.General.Default.OK &&
                            _eReturn != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                        {
                            string strError = "Cannot insert the Dictionary '" + _name +
                                "' rights in the database. (Error:" + _eReturn.ToString() + ")";
                            CLog.Log.AddError(m_LogType, "CreateDictionary - Database error : " + strError);
                        }
                    }
                }

                if ((_eReturn == TorvoLinReturnCode.General.Default.OK) &&
                    (_dictID > 0))
                {
                    m_Avsp.IpClientKeywordNotify.BroadCastDictionaryUpdated(_dictID);
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_remote != null)
                    {
                        _remote.Destroy();
                        _remote = null;
                    }
                }
                catch (System.Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            return _eReturn;
        }

        /// <summary>
        /// Delete a dictionary from the database with form.
        /// </summary>
        /// <param name="_form">Dialog parent.</param>
        /// <param name="_dictID">Keyword Dictionary ID.</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteDictionaryFromDbWithForm(Form _form, int _dictID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _eReturn = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                frmChooseDBTree _frmChoose = new frmChooseDBTree(_dictID);
                ScreenManager.ScreenManager.SetFormLocation(_frmChoose, _form);
                DialogResult eRet = _frmChoose.ShowDialog(_form);
                if (eRet == DialogResult.OK)
                {
                    // The chooser was started with _dictID as its argument, but the delete targets
                    // whatever ID the user confirmed, and DICTIONARY.DELETE rights are checked for
                    // that ID. Missing rights show an error and give CANCELLED.
                    if (CUserManager.UserManager.CanI(DICTIONARY.DELETE, _frmChoose.KeywordTreeIDToOpen))
                    {
                        _eReturn = DeleteDictionaryFromDb(_form, _frmChoose.KeywordTreeIDToOpen);
                        // When the user picked another dictionary than _dictID, that one is still
                        // deleted, yet the method returns CANCELLED; OK therefore tells the caller
                        // that _dictID itself was removed.
                        if (_eReturn == TorvoLinReturnCode.General.Default.OK && _frmChoose.KeywordTreeIDToOpen != _dictID)
                        {
                            // Different dictionary processed.
                            _eReturn = TorvoLinReturnCode.General.Default.CANCELLED;
                        }
                    }
                    else
                    {
                        CErrorManager.ErrorManager.AddError(_form, "KEYWORDOPERATIONS_ERROR_DELETEDICTWRONGRIGHTS");
                        _eReturn = TorvoLinReturnCode.General.Default.CANCELLED;
                    }
                }
                else
                {
                    _eReturn = TorvoLinReturnCode.General.Default.CANCELLED;
                }
                _frmChoose.Dispose();
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return _eReturn;
        }

        /// <summary>
        /// Delete a dictionary from the database.
        /// </summary>
        /// <param name="_form">Dialog parent.</param>
        /// <param name="_dictID">Keyword Dictionary ID.</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteDictionaryFromDb(Form _form, int _dictID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _eReturn = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                KeywordTree _dictionary = new KeywordTree();

                _dictionary.ID.Value = _dictID;

                // Negative IDs and dictionaries that fail to load return NOT_OK without a prompt.
                if (_dictionary.ID.Value >= 0)
                {
                    // Get the dictionary
                    if (_dictionary.LoadFromDBEx(false) == true)
                    {
                        bool _bContinue = true;
                        // When another user holds the lock (LockedBy above 0 and not the current
                        // user), the message names that user and asks whether to go on; Yes
                        // deletes anyway, while No or closing the box stops with CANCELLED.
                        if (_dictionary.LockedBy.Value > 0 &&
                            _dictionary.LockedBy != CUserManager.UserManager.UserID)
                        {
                            string _strMessage = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_MSG_DICT_USED_BY_OTHER");

                            string _userName = CUserManager.UserManager.GetUserName(_dictionary.LockedBy.Value);
                            _strMessage = _strMessage.Replace("%1", _userName);

                            DialogResult _eResult = TORVOLINMessageBox.ZensaRo.MessageBox.Show(
                                _form,
                                _strMessage,
                                JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_MSG_DELETE_DICTIONARY"),
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question);

                            if (_eResult != DialogResult.Yes)
                            {
                                _bContinue = false;
                                _eReturn = TorvoLinReturnCode.General.Default.CANCELLED;
                            }
                        }

                        if (_bContinue == true)
                        {
                            _eReturn = DeleteDictionary(_dictionary.ID.Value);
                        }
                    }
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return _eReturn;
        }

        /// <summary>
        /// Delete a dictionary from the database.
        /// </summary>
        /// <param name="_dictID">Keyword Dictionary ID.</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode DeleteDictionary(int _dictID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _eReturn = TorvoLinReturnCode.General.Default.NOT_OK;

            CIpRemoteDb.CIpRemoteDb _remote = null;
            SqlDataReader _reader = null;

            try
            {
                _remote = new CIpRemoteDb.CIpRemoteDb("DeleteDictionary", m_LogType);

                // IDs of 0 or less return NOT_OK and run no statement. Deletion goes access
                // rights, then dictionary elements, then the dictionary row, so the rows that
                // point at the dictionary go first; each step runs only when the previous one
                // returned OK, and the first failure is logged and returned.
                if (_dictID > 0)
                {
                    // Delete the rights
                    int _iRowAffected = -1;
                    String _strSQL = "";

                    // Delete the rights
                    _strSQL = "DELETE FROM KeywordTreeAccess WHERE KeywordTreeID = @1";
                    _eReturn = _remote.Delete(out _iRowAffected, _strSQL, _dictID);
                    if (_eReturn == TorvoLinReturnCode.General.Default.OK)
                    {
                        // Delete keywords
                        _strSQL = "DELETE FROM KeywordTreeElem WHERE KeywordTreeID = @1";
                        _eReturn = _remote.Delete(out _iRowAffected, _strSQL, _dictID);
                        if (_eReturn == TorvoLinReturnCode.General.Default.OK)
                        {
                            // Delete dictionary
                            _strSQL = "DELETE FROM KeywordTree WHERE ID = @1";
                            _eReturn = _remote.Delete(out _iRowAffected, _strSQL, _dictID);
                            if (_eReturn != TorvoLinReturnCode.General.Default.OK)
                            {
                                String strError = "Cannot delete the Dictionary from the database. (Error:" +
                                    _eReturn.ToString() + ")";
                                CLog.Log.AddError(m_LogType, "DeleteDictionary - Database error : " + strError);
                            }
                            else
                            {
                                // Update user configuration
                                _strSQL = "UPDATE UserParams SET LatestDico = -1 WHERE LatestDico = @1";
                                // Users whose last opened dictionary was this one get -1 instead.
                                // This update's result becomes the method's return value, and the
                                // deletion notice is broadcast whatever it returns.
                                _eReturn = _remote.Update(out _iRowAffected, _strSQL, _dictID);

                                m_Avsp.IpClientKeywordNotify.BroadCastDictionaryDeleted(_dictID);
                            }
                        }
                        else
                        {
                            String strError = "Cannot delete the Dictionary items from the database. (Error:" +
                                _eReturn.ToString() + ")";
                            CLog.Log.AddError(m_LogType, "DeleteDictionary - Database error : " + strError);
                        }
                    }
                    else
                    {
                        String strError = "Cannot delete the Dictionary rights from the database. (Error:" +
                            _eReturn.ToString() + ")";
                        CLog.Log.AddError(m_LogType, "DeleteDictionary - Database error : " + strError);
                    }
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_remote != null)
                    {
                        _remote.Destroy();
                        _remote = null;
                    }
                }
                catch (System.Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }

            return _eReturn;
        }

        /// <summary>
        /// Called to update a dictionary in database  with form.
        /// </summary>
        /// <param name="_form">Dialog parent.</param>
        /// <param name="_dictID">Keyword dictionary ID.</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateDictionaryWithForm(Form _form, int _dictID)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _eReturn = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                KeywordTree _kwTree = new KeywordTree();
                _kwTree.ID.Value = _dictID;
                // The dictionary is loaded first, so a missing one returns NOT_OK without showing
                // the dialog. frmDictionary works on the loaded object, and the name and
                // description on it afterwards go to UpdateDictionary for checking and saving.
                if (_kwTree.LoadFromDBEx(false) == true)
                {
                    // Show dialog box.
                    frmDictionary _frm = new frmDictionary(_kwTree);
                    ScreenManager.ScreenManager.SetFormLocation(_frm, _form);

                    DialogResult eRet = _frm.ShowDialog(_form);
                    if (eRet == DialogResult.OK)
                    {
                        _eReturn = UpdateDictionary(_kwTree, _kwTree.Name.Value, _kwTree.Description.Value);
                    }
                    else
                    {
                        _eReturn = TorvoLinReturnCode.General.Default.CANCELLED;
                    }

                    _frm.Dispose();
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return _eReturn;
        }

        /// <summary>
        /// Called to update a dictionary in database given the dictionary name,description.
        /// </summary>
        /// <param name="_kwTree">Keyword Dictionary ID.</param>
        /// <param name="_name">Dictionary name.</param>
        /// <param name="_description">Dictionary description.</param>
        /// <returns></returns>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode UpdateDictionary(KeywordTree _kwTree, string _name, string _description)
        {
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _eReturn = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // Same checks as CreateDictionary plus a positive ID: the trimmed name must have 1
                // to 24 characters and the untrimmed description at most 128. Only a call that
                // passes writes Name and Description onto _kwTree and saves it.
                _name = _name.Trim();
                if ((_kwTree.ID.Value <= 0) ||
                    (_name.Length == 0) ||
                    (_name.Length > DICTIONARY_NAME_MAX_LENGTH) ||
                    (_description.Length > DICTIONARY_DESCR_MAX_LENGTH))
                {
                    _eReturn = TorvoLinReturnCode.General.Default.NOT_OK;
                }
                else
                {
                    _kwTree.Name.Value = _name;
                    _kwTree.Description.Value = _description;
                    // Update the dictionary

                    if (_kwTree.UpdateInDB(true) == false)
                    {
                        string strError = "Cannot update the Dictionary '" + _name +
                            "' in the database. (Error:" + _eReturn.ToString() + ")";
                        CLog.Log.AddError(m_LogType, "UpdateDictionary - Database error : " + strError);
                        _eReturn = TorvoLinReturnCode.General.Default.NOT_OK;
                    }
                    else
                    {
                        // On success the notice is sent and OK returned; a failed UpdateInDB is
                        // logged and returns NOT_OK without a notice.
                        m_Avsp.IpClientKeywordNotify.BroadCastDictionaryUpdated(_kwTree.ID.Value);
                        _eReturn = TorvoLinReturnCode.General.Default.OK;
                    }
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return _eReturn;
        }
        #endregion
        #region Export managers
        public void ExportDictionary(Form _form, int _DictID)
        {


            CIpRemoteDb.CIpRemoteDb _remote = null;
            SqlDataReader _reader = null;

            try
            {
                _remote = new CIpRemoteDb.CIpRemoteDb("ExportDictionary", m_LogType);

                // A null form or a negative ID returns without any dialog; the finally block still
                // destroys the connection opened above.
                if ((_form == default(Form)) || (_DictID < 0))
                {
                    return;
                }

                KeywordTree _Dictionary = new KeywordTree();
                _Dictionary.ID.Value = _DictID;
                if (_Dictionary.LoadFromDBEx(false))
                {
                    SaveFileDialog _dialog = new SaveFileDialog();


                    // Lets take the last directory path not the default one for the training
                    if ((m_LastDirectory != "") && System.IO.Directory.Exists(m_LastDirectory) == true)
                    {
                        _dialog.InitialDirectory = m_LastDirectory;
                    }
                    else
                    {
                        // The save dialog starts in the remembered folder when it still exists,
                        // otherwise in the application's startup folder; the import dialog has no
                        // such fallback.
                        _dialog.InitialDirectory = Application.StartupPath;
                    }

                    _dialog.Filter = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_EXPORT_XMLFILE") + " (*.xml)|*.xml";
                    _dialog.FilterIndex = 0;
                    _dialog.AddExtension = true;
                    string filename = _Dictionary.Name.Value.Trim();
                    // The suggested file name is the trimmed dictionary name with the characters
                    // Windows forbids in file names removed: ? < > * / the backslash : the double
                    // quote and |. For example 'News: A/B?' becomes 'News AB'.
                    filename = filename.Replace("?", "");
                    filename = filename.Replace("<", "");
                    filename = filename.Replace(">", "");
                    filename = filename.Replace("*", "");
                    filename = filename.Replace("/", "");
                    filename = filename.Replace("\\", "");
                    filename = filename.Replace(":", "");
                    filename = filename.Replace("\"", "");
                    filename = filename.Replace("|", "");
                    _dialog.FileName = filename;
                    _dialog.Title = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_EXPORT_DICTIONARY");
                    _dialog.CheckFileExists = false;
                    _dialog.CheckPathExists = false;
                    if (_dialog.ShowDialog(_form) == DialogResult.OK)
                    {
                        // The folder is taken up to the last backslash: 'C:\Exports\dict.xml' has
                        // it at index 10, so m_LastDirectory becomes 'C:\Exports'. A path without
                        // a backslash, or with one only at index 0, leaves the old value.
                        int lidx = _dialog.FileName.LastIndexOf("\\");
                        if (lidx > 0 && lidx < _dialog.FileName.Length)
                        {
                            m_LastDirectory = _dialog.FileName.Substring(0, lidx);
                        }
                        int iFilterIndex = _dialog.FilterIndex;
                        // FilterIndex is one-based in Windows Forms, so the single XML filter
                        // reports 1 after the dialog closes even though 0 was set above; any other
                        // value exports nothing. Both outcomes are reported through CErrorManager,
                        // with the DICTEXPORTED or CANTEXPORTDICTBADFILE key.
                        if (iFilterIndex == 1)
                        {
                            if (ExportDictionaryToXml(_form, _Dictionary, _dialog.FileName) == false)
                            {
                                CErrorManager.ErrorManager.AddError(_form, "KEYWORDOPERATIONS_ERROR_CANTEXPORTDICTBADFILE");
                            }
                            else
                            {
                                CErrorManager.ErrorManager.AddError(_form, "KEYWORDOPERATIONS_ERROR_DICTEXPORTED");
                            }
                        }
                    }
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_remote != null)
                    {
                        _remote.Destroy();
                        _remote = null;
                    }
                }
                catch (System.Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
        }
        private bool ExportDictionaryToXml(Form _form, KeywordTree _dictionary, string _FileName)
        {
            bool succeed = true;
            try
            {
                if ((_dictionary.ID.Value >= 0) && (_FileName.Length > 0))
                {
                    // Adds .xml only when the name does not already end with it in any letter
                    // case: 'dict' becomes 'dict.xml', while 'dict.XML' is kept as it is.
                    if (!_FileName.ToLower().EndsWith(".xml"))
                    {
                        _FileName += ".xml";
                    }
                    XmlDocument _doc = new XmlDocument();

                    XmlDeclaration xmldecl;
                    // The declaration names UTF-8 through Encoding.UTF8.BodyName; since the
                    // document is still empty, InsertBefore with a null DocumentElement puts it
                    // first.
                    xmldecl = _doc.CreateXmlDeclaration("1.0", System.Text.Encoding.UTF8.BodyName, null);
                    _doc.InsertBefore(xmldecl, _doc.DocumentElement);

                    XmlElement _node;
                    // Layout written: dictionary holding header with name, description and date,
                    // followed by one keywords list in which each keyword has value, type and,
                    // when it has children, its own nested keywords. ImportDictionaryFromXml reads
                    // the same element names back, ignoring letter case.
                    XmlElement _DicEl = _doc.CreateElement("dictionary");
                    _doc.AppendChild(_DicEl);
                    XmlElement _DicHeaderEl = _doc.CreateElement("header");
                    _DicEl.AppendChild(_DicHeaderEl);
                    _node = _doc.CreateElement("name");
                    _node.InnerText = _dictionary.Name.Value.Trim();
                    _DicHeaderEl.AppendChild(_node);
                    _node = _doc.CreateElement("description");
                    _node.InnerText = _dictionary.Description.Value.Trim();
                    _DicHeaderEl.AppendChild(_node);
                    _node = _doc.CreateElement("date");
                    // The date is written with DateTime.ToString(), whose format follows the
                    // current culture; the import parses it with Convert.ToDateTime, also
                    // culture-dependent, and uses the current time if that fails.
                    _node.InnerText = _dictionary.Date.Value.ToString();
                    _DicHeaderEl.AppendChild(_node);

                    // Top-level keywords come from Root.ChildrenSorted, while deeper levels use
                    // each element's Children list. The method returns the result of this
                    // hierarchy export, and the file is saved even when that result is false.
                    succeed = ExportDictionaryItemHierarchy(_doc, _DicEl, _dictionary.KeywordTreeElems.Root.ChildrenSorted);

                    _doc.SaveTorbetor(_FileName);
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                succeed = false;
            }
            return succeed;
        }
        private bool ExportDictionaryItemHierarchy(XmlDocument _doc, XmlElement _parentNode, List<KeywordTreeElem> _items)
        {
            bool succeed = true;
            try
            {
                // A null document or parent makes the result false. A null or empty list writes
                // nothing, not even an empty keywords element, and counts as success.
                if ((_doc == default(XmlDocument)) || (_parentNode == default(XmlElement)))
                {
                    succeed = false;
                }
                else if ((_items != null) && (_items.Count > 0))
                {
                    XmlElement _node;
                    XmlElement _keywords = _doc.CreateElement("keywords");
                    _parentNode.AppendChild(_keywords);
                    for (int i = 0; i < _items.Count; ++i)
                    {
                        // Elements with ID 0 are left out together with their whole subtree.
                        if (_items[i].ID.Value != 0)
                        {
                            XmlElement _keyword = _doc.CreateElement("keyword");
                            _node = _doc.CreateElement("value");
                            _node.InnerText = _items[i].Keyword.Value.Value.Value.Trim();
                            _keyword.AppendChild(_node);
                            _node = _doc.CreateElement("type");
                            // Only NORMAL and PARTICIPANT get a text; any other type leaves the
                            // type element empty, and the import recognises empty text as neither
                            // type.
                            switch (_items[i].Keyword.Value.Type.Value)
                            {
                                case CIPRemoteConstants.KeywordType.NORMAL:
                                    _node.InnerText = "KEYWORD";
                                    break;
                                case CIPRemoteConstants.KeywordType.PARTICIPANT:
                                    _node.InnerText = "PARTICIPANT";
                                    break;
                            }
                            _keyword.AppendChild(_node);
                            if (_items[i].Children.Count > 0)
                            {
                                // Children are written inside their parent's keyword element,
                                // after value and type, and the parent is then appended to this
                                // level's list.
                                succeed = ExportDictionaryItemHierarchy(_doc, _keyword, _items[i].Children);
                            }
                            _keywords.AppendChild(_keyword);
                        }
                    }
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                succeed = false;
            }
            return succeed;
        }
        #endregion
        #region Import managers
        public void ImportDictionary(Form _form, ImportDictionaryCallback _callback)
        {
            // The handler is stored before the dialog opens and reaches the caller either at once
            // on cancel or later from InsertDicoCallBack when the import thread finishes.
            Callback = _callback;
            try
            {
                OpenFileDialog _dialog = new OpenFileDialog();

                // Lets take the last directory path not the default one for the training
                if ((m_LastDirectory != "") && System.IO.Directory.Exists(m_LastDirectory) == true)
                {
                    _dialog.InitialDirectory = m_LastDirectory;
                }

                _dialog.Filter = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_EXPORT_XMLFILE") + " (*.xml)|*.xml";
                _dialog.FilterIndex = 0;
                _dialog.AddExtension = true;
                _dialog.Multiselect = false;
                _dialog.Title = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_IMPORT_DICTIONARY");

                DialogResult _result = _dialog.ShowDialog(_form);
                if (_result == DialogResult.OK)
                {
                    // The current caption is saved and handed to the thread so InsertDicoCallBack
                    // can put it back; meanwhile the form shows the in-progress text. The method
                    // returns right after Start while the import keeps running.
                    string _text = _form.Text;
                    _form.Text = JallaDex.JallaDex.RsxMgr.GetString("DICTIONARY_IMPORT_IN_PROGRESS");
                    if (_dialog.FileName.Length > 0)
                    {
                        KeywordTree _Dictionary = new KeywordTree();

                        // The import runs on its own thread with the default stack size, so deep
                        // recursion through a nested keyword file uses that thread's stack, not the
                        // UI thread's.
                        Thread _importThread = new Thread(new ParameterizedThreadStart(DoImportDictionary));
                        _importThread.Start(new ImportDictThreadParams(_form, _dialog.FileName, _text));
                    }
                }
                else
                {
                    // Cancelling reports -1 at once, on the calling thread, without changing the
                    // caption.
                    _callback.Invoke(-1);
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        private void DoImportDictionary(object _Params)
        {
            Guid operationGuid = Guid.Empty;
            List<Operation> _operations = null;
            // _Params is the ImportDictThreadParams built in ImportDictionary, carrying the form,
            // the file path and the caption to restore.
            ImportDictThreadParams _parameters = (ImportDictThreadParams)_Params;
            Form _form = _parameters.Form;
            String _strFileName = _parameters.FileToImport;
            string _formText = _parameters.ParentFormText;

            try
            {
                // When a wait form manager exists, the import is registered as one KEYWORD_TREE
                // operation named after the file and marked running; its Guid is what the progress
                // and final status updates refer to. Without a manager the Guid stays empty and no
                // progress is shown.
                if (StaticWaitForm.Manager != null)
                {
                    System.IO.FileInfo f = new System.IO.FileInfo(_strFileName);

                    _operations = new List<Operation>();
                    Operation _operation = new Operation(Operation.OperationType.KEYWORD_TREE, JallaDex.JallaDex.RsxMgr.GetString("OPERATION_IMPORTING_KWTREE").Replace("%1", f.Name));
                    operationGuid = _operation.Guid;
                    _operations.Add(_operation);

                    StaticWaitForm.Manager.AddOperation(_operations);

                    StaticWaitForm.Manager.SetOperationRunning(operationGuid);
                }

                KeywordTree _Dictionary = new KeywordTree();
                if (ImportDictionaryFromXml(_strFileName, _Dictionary) == false)
                {
                    // Parsing failed: InsertDicoCallBack receives the failure text and -1 and sets
                    // the operation status itself. operationGuid is then cleared so the finally
                    // block does not mark the same operation FAILED a second time.
                    InsertDicoCallBack(_formText, JallaDex.JallaDex.RsxMgr.GetString("KEYWORDMANAGER_FAILED_LOAD_KWTREE"), -1, _form, operationGuid);
                    operationGuid = Guid.Empty;
                }
                else
                {
                    // The total for the percentage counts every keyword below the root through
                    // GetKwNumber, and the imported count is zeroed before InsertDictionary raises
                    // it.
                    m_kwNumberToImport = GetKwNumber(_Dictionary.KeywordTreeElems.Root);
                    m_kwNumberImported = 0;
                    // InsertDictionary runs on this same thread and ends by invoking
                    // InsertDicoCallBack with its result, which sets the final status, so the Guid
                    // is cleared here for the same reason as above.
                    InsertDictionary(new InsertDictThreadParams(_Dictionary, InsertDicoCallBack, _formText, _form, operationGuid));
                    operationGuid = Guid.Empty;
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    if (StaticWaitForm.Manager != null)
                    {
                        // Runs on every exit: an operation that still holds its Guid here ended
                        // through an exception and is marked FAILED; then the operation list is
                        // removed and both counters reset, all only when the manager exists.
                        // Errors in this cleanup are ignored.
                        if (operationGuid != Guid.Empty)
                        {
                            StaticWaitForm.Manager.SetOperationStatus(operationGuid, Operation.OperationStatus.FAILED);
                        }
                        StaticWaitForm.Manager.RemoveOperation(_operations);
                        m_kwNumberToImport = 0;
                        m_kwNumberImported = 0;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Counts every descendant of the element but not the element itself, adding the number of
        /// direct children to the count below each child. A leaf gives 0; a root with children A
        /// and B, where A has 3 children, gives 2 + 3 = 5.
        /// </summary>
        private int GetKwNumber(KeywordTreeElem _kwTreeElem)
        {
            int iRet = 0;
            try
            {
                iRet = _kwTreeElem.Children.Count;

                for (int i = 0; i < _kwTreeElem.Children.Count; i++)
                {
                    iRet += GetKwNumber(_kwTreeElem.Children[i]);
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return iRet;
        }

        public void InsertDicoCallBack(string formCaption, string error, int newDicoId, Form _form, Guid _operationGuid)
        {
            // Final step of an import that got past the file dialog: sets the wait form status,
            // restores the caption, shows the result message and hands the new ID to Callback.
            string strCode;
            // An empty error string means success. On failure the text is wrapped in a single
            // XMLReturnCode with FAILED_AND_STOP and attached to the FAILED status on the wait
            // form.
            if (error.Length == 0)
            {
                strCode = "KEYWORDOPERATIONS_ERROR_DICTIMPORTED";
                if (StaticWaitForm.Manager != null)
                {
                    StaticWaitForm.Manager.SetOperationStatus(_operationGuid, Operation.OperationStatus.SUCCEEDED);
                }
            }
            else
            {
                strCode = "KEYWORDOPERATIONS_ERROR_CANTIMPORTDICTBADFILE";
                if (StaticWaitForm.Manager != null)
                {
                    List<XMLReturnCode> _XMLErrorList = new List<XMLReturnCode>();
                    _XMLErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.FAILED_AND_STOP, XMLReturnCode.Code.XML_FILE_ERROR, String.Empty, String.Empty, error));
                    StaticWaitForm.Manager.SetOperationStatus(_operationGuid, Operation.OperationStatus.FAILED, _XMLErrorList);
                }
            }
            // Called on the import thread, so the caption is restored through Form.Invoke, which
            // runs UpdateCallingFormText on the form's own thread and waits for it to finish.
            _form.Invoke(new UpdateCallingFormTextDelegate(UpdateCallingFormText), _form, formCaption);
            CErrorManager.ErrorManager.AddError(_form, strCode);
            // The handler stored by the latest ImportDictionary call receives the new ID, or -1 on
            // failure. It runs on the import thread, so a handler that touches controls has to
            // marshal to the UI thread itself.
            Callback.Invoke(newDicoId);
        }

        private void UpdateCallingFormText(Form _form, string _text)
        {
            try
            {
                _form.Text = _text;
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        private bool ImportDictionaryFromXml(string _FileName, KeywordTree _dictionary)
        {
            bool bSucceed = false;
            String strBegin = "<<<-------------------- LOAD DICTIONARY";
            String strEnd = " -------------------->>>";
            try
            {
                // Logs a start banner and, at the end, a success or failure line plus an end
                // banner, so each load shows up as one bracketed block in the log.
                CLog.Log.AddLog(m_LogType, strBegin);
                CLog.Log.AddLog(m_LogType, "Load from the file '" + _FileName + "'" + strEnd);
                XmlDocument _XmlLoad = new XmlDocument();
                _XmlLoad.XmlResolver = null; // necessary in order to avoid infinite wait when the parser process the DTD declaration
                _XmlLoad.Load(_FileName);
                bSucceed = true;
                // The document's last child node must be named dictionary in any letter case,
                // otherwise the load fails. bSucceed is set to true before the checks and later
                // problems only turn it false, so a bad section does not stop the later ones from
                // being read.
                if (_XmlLoad.LastChild != null && _XmlLoad.LastChild.Name.ToLower() == "dictionary")
                {
                    // The foreach casts each child node to XmlElement, as the loops in the header
                    // and keyword readers do, so a comment or processing instruction among these
                    // elements raises InvalidCastException and the load fails through the catch.
                    foreach (XmlElement _Node in _XmlLoad.LastChild)
                    {
                        if (_Node.Name.ToLower() == "header")
                        {
                            if (Load_Dictionary_Header(_Node, _dictionary) == false)
                            {
                                bSucceed = false;
                            }
                        }
                        else if (_Node.Name.ToLower() == "keywords")
                        {
                            List<KeywordTreeElem> _items = new List<KeywordTreeElem>();
                            if (Load_DictionaryItem_Keywords(_Node, ref _items) == false)
                            {
                                bSucceed = false;
                            }
                            else
                            {
                                // Each keywords section is appended to the root, so two sections
                                // give both lists one after the other; duplicate text is only
                                // detected within a single section.
                                _dictionary.KeywordTreeElems.Root.Children.AddRange(_items);
                            }
                        }
                        else
                        {
                            // Any other element name under dictionary makes the file invalid, but
                            // the loop still reads the remaining sections.
                            bSucceed = false;
                        }
                    }
                    if (bSucceed == true)
                    {
                        CLog.Log.AddLog(m_LogType, "--V--> DICTIONARY LOADED : " + _dictionary.Name);
                    }
                }
                else
                {
                    bSucceed = false;
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                bSucceed = false;
            }
            if (bSucceed == true)
            {
                CLog.Log.AddLog(m_LogType, "Dictionary loaded with success");
                CLog.Log.AddLog(m_LogType, strEnd);
            }
            else
            {
                CLog.Log.AddLog(m_LogType, "Failed to load the dictionary. Check the syntax of your file");
                CLog.Log.AddLog(m_LogType, strEnd);
            }
            return bSucceed;
        }
        private bool Load_Dictionary_Header(XmlElement _Node, KeywordTree _dictionary)
        {
            bool succeed = true;
            try
            {
                foreach (XmlElement _element in _Node.ChildNodes)
                {
                    if (_element.Name.ToLower() == "name")
                    {
                        string _Name = _element.InnerText.Trim();
                        // Names longer than 24 characters after trimming are cut to 24 with a
                        // warning instead of being rejected; a 30-character name keeps its first
                        // 24 characters.
                        if (_Name.Length > DICTIONARY_NAME_MAX_LENGTH)
                        {
                            CLog.Log.AddLog(m_LogType, "--X--> DICTIONARY WARNING - The dictionary name '" + _Name + "' will be truncated to " + DICTIONARY_NAME_MAX_LENGTH.ToString() + " characters");
                            _dictionary.Name.Value = _Name.Substring(0, DICTIONARY_NAME_MAX_LENGTH);
                        }
                        else
                        {
                            _dictionary.Name.Value = _Name;
                        }
                    }
                    else if (_element.Name.ToLower() == "description")
                    {
                        string _Descr = _element.InnerText.Trim();
                        if (_Descr.Length > DICTIONARY_DESCR_MAX_LENGTH)
                        {
                            CLog.Log.AddLog(m_LogType, "--X--> DICTIONARY WARNING - The dictionary description '" + _Descr + "' will be truncated to " + DICTIONARY_DESCR_MAX_LENGTH.ToString() + " characters");
                            _dictionary.Description.Value = _Descr.Substring(0, DICTIONARY_DESCR_MAX_LENGTH);
                        }
                        else
                        {
                            _dictionary.Description.Value = _Descr;
                        }
                    }
                    else if (_element.Name.ToLower() == "date")
                    {
                        try
                        {
                            // An unparsable date does not fail the load: it is logged and replaced
                            // by the current time.
                            _dictionary.Date.Value = Convert.ToDateTime(_element.InnerText.Trim());
                        }
                        catch
                        {
                            CLog.Log.AddLog(m_LogType, "--X--> DICTIONARY WARNING - The dictionary date '" + _element.InnerText.Trim() + "' is not a valid date. Date has been set to today.");
                            _dictionary.Date.Value = System.DateTime.Now;
                        }
                    }
                    else
                    {
                        // An unknown header element makes the header, and with it the file,
                        // invalid, though the other header fields are still read.
                        succeed = false;
                    }
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                succeed = false;
            }
            return succeed;
        }
        private bool Load_DictionaryItem_Keywords(XmlElement _Node, ref List<KeywordTreeElem> _items)
        {
            bool succeed = true;
            // _items is set to null at the start and only receives the list when the whole level
            // succeeded, so on failure the caller gets null.
            _items = null;
            try
            {
                List<KeywordTreeElem> _keywordTreeElems = new List<KeywordTreeElem>();
                foreach (XmlElement _element in _Node.ChildNodes)
                {
                    if (_element.Name.ToLower() == "keyword")
                    {
                        string _strValue = "";
                        KeywordTreeElem _Item = new KeywordTreeElem();
                        foreach (XmlElement _element1 in _element.ChildNodes)
                        {
                            if (_element1.Name.ToLower() == "value")
                            {
                                _strValue = _element1.InnerText.Trim();
                                // The maximum keyword length depends on the Keyword64 database
                                // parameter: 64 when it is set, 12 otherwise. A 20-character value
                                // is cut to 12 when the parameter is off and kept whole when it is
                                // on.
                                int _iMaxL = CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.Keyword64 == true ? 64 : 12;
                                if (_strValue.Length > _iMaxL)
                                {
                                    CLog.Log.AddLog(m_LogType, "--X--> KEYWORD WARNING - The keyword '" + _strValue + "' will be truncated to " + _iMaxL.ToString() + " characters");
                                    _strValue = _strValue.Substring(0, _iMaxL);
                                }
                                _Item.Keyword.Value.Value.Value = _strValue;
                            }
                            else if (_element1.Name.ToLower() == "type")
                            {
                                try
                                {
                                    // The type text is trimmed and the words compared ignoring
                                    // case: 'keyword' or '0' gives NORMAL, 'participant' or '1'
                                    // gives PARTICIPANT.
                                    if (_element1.InnerText.Trim().ToLower() == "keyword" ||
                                        _element1.InnerText.Trim() == "0")
                                    {
                                        _Item.Keyword.Value.Type.Value = CIPRemoteConstants.KeywordType.NORMAL;
                                    }
                                    if (_element1.InnerText.Trim().ToLower() == "participant" ||
                                        _element1.InnerText.Trim() == "1")
                                    {
                                        _Item.Keyword.Value.Type.Value = CIPRemoteConstants.KeywordType.PARTICIPANT;
                                    }
                                }
                                catch
                                {
                                }
                                // A type left outside those two after the matching above is logged
                                // and set to NORMAL instead of failing the file.
                                if (_Item.Keyword.Value.Type.Value != CIPRemoteConstants.KeywordType.NORMAL &&
                                    _Item.Keyword.Value.Type.Value != CIPRemoteConstants.KeywordType.PARTICIPANT)
                                {
                                    CLog.Log.AddLog(m_LogType, "--X--> DICTIONARY WARNING - The keyword type '" +
                                        _element1.InnerText.Trim() + "' is not a valid type. Type has been set to Normal keyword.");
                                    _Item.Keyword.Value.Type.Value = CIPRemoteConstants.KeywordType.NORMAL;
                                }
                            }
                            else if (_element1.Name.ToLower() == "keywords")
                            {
                                List<KeywordTreeElem> _Childs = new List<KeywordTreeElem>();
                                // Nested keywords are read by this same method and attached as the
                                // element's children; a failure at any depth makes this level fail
                                // too.
                                if (Load_DictionaryItem_Keywords(_element1, ref _Childs) == false)
                                {
                                    succeed = false;
                                }
                                else
                                {
                                    _Item.Children.AddRange(_Childs);
                                }
                            }
                            else
                            {
                                succeed = false;
                            }
                        }
                        // succeed is shared by the whole level, so once any child element or
                        // keyword fails, this keyword and every later one at the level are no
                        // longer added and the level returns false.
                        if (succeed == true)
                        {
                            bool bAlreadyExists = false;
                            for (int i = 0; i < _keywordTreeElems.Count; i++)
                            {
                                KeywordTreeElem _kw = (KeywordTreeElem)_keywordTreeElems[i];
                                // Duplicates are judged per level and ignore case: after 'Sport',
                                // a later 'SPORT' at the same level is logged and dropped with its
                                // subtree, while the same text under another parent is kept.
                                if (_kw != null && _Item.Keyword.Value.Value.Value.ToUpper() == _kw.Keyword.Value.Value.Value.ToUpper())
                                {
                                    bAlreadyExists = true;
                                    break;
                                }
                            }
                            if (bAlreadyExists == true)
                            {
                                CLog.Log.AddLog(m_LogType, "--X--> KEYWORD ERROR - Keyword '" + _Item.Keyword.Value.Value + "' discarded. It already exists at this level in the dictionary.");
                            }
                            else
                            {
                                _keywordTreeElems.Add(_Item);
                            }
                        }
                    }
                    else
                    {
                        succeed = false;
                    }
                }
                if (succeed == true)
                {
                    _items = _keywordTreeElems;
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                succeed = false;
            }
            return succeed;
        }
        private void InsertDictionary(object _Params)
        {

            InsertDictThreadParams _threadParams = (InsertDictThreadParams)_Params;
            KeywordTree _origDictionary = _threadParams.Dictionary;

            CIpRemoteDb.CIpRemoteDb _remote = null;
            SqlDataReader _reader = null;

            // Thread result!
            string strError = "";
            string strParentControlText = _threadParams.ParentFormText;

            // Works on a clone, so the parsed tree stays intact as the source: AddRecursiveKw
            // reads keywords from _origDictionary and places them into this copy, which is the one
            // stored.
            KeywordTree _dictionary = (KeywordTree)_origDictionary.Clone();

            try
            {
                _remote = new CIpRemoteDb.CIpRemoteDb("InsertDictionary", m_LogType);

                string _strSQL = "";
                bool bError = false;

                // 1 Creation of the dictionary	
                if (_dictionary.InsertInDB(true) == false)
                {
                    // A failed insert of the dictionary row sets bError, so no access row and no
                    // keyword is written.
                    strError = "Error to insert the Dictionary '" + _dictionary.Name + "'";

                    CLog.Log.AddError(m_LogType, "InsertDictionary - Database error : " + strError);
                    bError = true;
                }
                else
                {
                    // After a successful insert the dictionary is reloaded from the database
                    // before its ID is used below.
                    _dictionary.LoadFromDBEx(true);
                }


                if (bError == false)
                {
                    _strSQL = "INSERT INTO KeywordTreeAccess (UserID, KeywordTreeID, IsProprio) " +
                                        "VALUES (@1,@2,@3)";

                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode _ret;
                    int _affected = 0;
                    // Owner access for the importing user, as in CreateDictionary. A duplicate-key
                    // result is accepted; any other failure sets strError and bError, which leads
                    // to the rollback below.
                    _ret = _remote.Insert(out _affected, _strSQL, CUserManager.UserManager.UserID, _dictionary.ID.Value, true);
                    if (_ret != TorvoLinReturnCode.General.Default.OK &&
                        _ret != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                    {
                        strError = "Cannot insert the Dictionary '" + _dictionary.Name + "' rights in the database. (Error:" + _ret.ToString() + ")";
                        CLog.Log.AddError(m_LogType, "InsertDictionary - Database error : " + strError);
                        bError = true;
                    }
                }
                if (bError == false)
                {
                    List<KeywordTreeElem> _destDico = new List<KeywordTreeElem>();
                    _destDico.AddRange(_origDictionary.KeywordTreeElems.FlatList);
                    //New Algo insert kw (attached to parent)
                    strError = AddRecursiveKw(_dictionary, _origDictionary.KeywordTreeElems.Root, _dictionary.KeywordTreeElems.Root, _threadParams.operationGuid);
                    // Once the keywords are added, _origDictionary points at the stored copy, so
                    // RebuildNestedTree and the ID passed to the callback both use that copy.
                    _origDictionary = _dictionary;
                }

                // A dictionary that was created but whose access row failed is deleted again, so a
                // failed import leaves no half-created dictionary. The error string returned by
                // AddRecursiveKw is stored in strError, so a failing keyword insert also leads to
                // this rollback.
                if ((strError.Length > 0) && (_dictionary.ID.Value >= 0))
                {
                    DeleteDictionary(_dictionary.ID.Value);
                }
                else
                {
                    // Reached when the error string is empty, and also when there was an error but
                    // the dictionary ID is negative, so nothing was rolled back.
                    _origDictionary.KeywordTreeElems.RebuildNestedTree();
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
                strError = "Exception catched in InsertDictionary - " + _e.Message.ToString();
            }
            finally
            {
                try
                {
                    if (_reader != null)
                    {
                        _reader.Close();
                        _reader = null;
                    }
                    if (_remote != null)
                    {
                        _remote.Destroy();
                        _remote = null;
                    }
                }
                catch (System.Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
            try
            {
                // The callback runs on the import thread for success, failure and caught
                // exceptions alike; on failure the caller gets -1, as the dictionary was rolled back.
                _threadParams.Callback.Invoke(strParentControlText, strError, (strError.Length > 0) ? -1 : _origDictionary.ID.Value, _threadParams.form, _threadParams.operationGuid);
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        private string AddRecursiveKw(KeywordTree _DestKeywordTree, KeywordTreeElem _ElemSource, KeywordTreeElem _ElemDest, Guid _operationGuid)
        {
            //Insert on the OriginalTree, If succeed insert it to DestTree
            bool _succeed = false;
            // Returns an empty string when the walk below _ElemSource finished, otherwise the
            // first error text met; exceptions are logged and end the walk.
            String _strError = "";
            try
            {
                // Walks the source children in order. A keyword whose row neither loads nor
                // inserts is skipped without an error string, so the import goes on without it and
                // without its subtree.
                for (int _cmptKwElemSource = 0; _cmptKwElemSource < _ElemSource.Children.Count; _cmptKwElemSource++)
                {
                    _succeed = false;
                    //Get Keyword 
                    if (_ElemSource.Children[_cmptKwElemSource].Keyword.Value.LoadFromDB(false) == true)
                    {
                        _succeed = true;
                    }
                    else if (_ElemSource.Children[_cmptKwElemSource].Keyword.Value.InsertInDB(false) == true)
                    {
                        _succeed = true;
                    }

                    if (_succeed == true)
                    {
                        KeywordTreeElem _previous = null;
                        // The first child at each level is inserted without a previous element;
                        // each later one goes after the last entry of the destination tree's
                        // FlatList.
                        if (_DestKeywordTree.KeywordTreeElems.Count > 0 && _cmptKwElemSource > 0)
                        {
                            _previous = _DestKeywordTree.KeywordTreeElems.FlatList[_DestKeywordTree.KeywordTreeElems.Count - 1];
                        }
                        if (_DestKeywordTree.Insert(_ElemSource.Children[_cmptKwElemSource].Keyword.Value, _ElemDest, _previous) == true)
                        {
                            // Recursion continues with the source child and _ElemDest.Children[0]
                            // as destination parent, so the child's own keywords go under
                            // whichever element is first in _ElemDest.Children after the insert.
                            // An error string from below is returned at once and further siblings
                            // are not processed.
                            _strError = AddRecursiveKw(_DestKeywordTree, _ElemSource.Children[_cmptKwElemSource], _ElemDest.Children[0], _operationGuid);
                            if (_strError.Length > 0)
                            {
                                return _strError;
                            }
                            if (StaticWaitForm.Manager != null)
                            {
                                m_kwNumberImported++;
                                // Progress rises after a keyword's whole subtree is done, so a
                                // parent is counted after its children. With 20 keywords to
                                // import, the 5th one finished gives 5 / 20.0 * 100 = 25; the
                                // count never exceeds the total, so the value stays within the
                                // byte range.
                                int percent = (int)(m_kwNumberImported / (double)m_kwNumberToImport * 100);
                                StaticWaitForm.Manager.SetOperationRunning(_operationGuid, (byte)percent);
                            }

                        }
                        else
                        {
                            _strError = "Error inserting KeyWord (value=" + _ElemSource.Children[_cmptKwElemSource].Keyword.Value.Value + ",type=" + _ElemSource.Children[_cmptKwElemSource].Keyword.Value.Type.ToString() + ")";
                            return _strError;
                        }
                    }
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return _strError;
        }
        private string AddRecursiveKw(KeywordTreeElem _elemToInsert, KeywordTreeElem _parent, KeywordTreeElem _previous, KeywordTree _keywordTree)
        {
            // Insert on the OriginalTree, If succeed insert it to DestTree
            String _strError = "";
            bool _toInsert = false;
            int wKeywordID = 0;

            try
            {
                // Takes one element with its parent and previous sibling and writes into the given
                // tree. It first makes the parent carry the tree's ID, then resolves the keyword
                // row, reusing a row with the same text or inserting a new one.
                if (_parent.KeywordTreeID.Value != _keywordTree.ID.Value)
                {
                    _parent.KeywordTreeID.Value = _keywordTree.ID.Value;
                }

                // Check if the keyword already exists in the database
                CIpRemoteDb.CIpRemoteDb _remote = null;

                _remote = new CIpRemoteDb.CIpRemoteDb("InsertKeyword", m_LogType);
                object _ret = null;

                try
                {


                    // Same text lookup as in InsertKeyword, trimmed and lower-cased, ignoring
                    // trailing spaces of the stored value; a hit sets the keyword's ID and reloads
                    // it. An exception during the lookup is logged and treated as not found, which
                    // leads to an insert.
                    string _strSQL = "SELECT ID From Keyword WHERE LOWER(RTRIM(Value))= @1";
                    if (_remote.Scalar(ref _ret, _strSQL, _elemToInsert.Keyword.Value.Value.Value.Trim().ToLower()) == TorvoLinReturnCode.General.Default.OK &&
                        _ret != System.DBNull.Value && _ret != null && _ret is int)
                    {

                        wKeywordID = (int)_ret;
                        _elemToInsert.Keyword.Value.ID.Value = wKeywordID;
                        _elemToInsert.Keyword.Value.LoadFromDB(false);
                    }

                }
                catch (System.Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);

                }
                finally
                {
                    try
                    {

                        if (_remote != null)
                        {
                            _remote.Destroy();
                            _remote = null;
                        }
                    }
                    catch (System.Exception _e)
                    {
                        CLog.Log.AddException(m_LogType, _e);
                    }
                }


                // _toInsert is true for a reused or newly inserted row; when the insert fails, the
                // element and its children are skipped and an empty string is returned.
                if (wKeywordID > 0)
                {
                    _toInsert = true;
                }
                else
                {
                    if (_elemToInsert.Keyword.Value.InsertInDB(false) == true)
                    {
                        _toInsert = true;
                    }
                }

                if (_toInsert == true && _parent != default(KeywordTreeElem))
                {
                    //catch new kw added
                    //add in DestTree new kw
                    if (_previous != default(KeywordTreeElem))
                    {
                        if (_keywordTree.Insert(_elemToInsert.Keyword.Value, _parent, _previous) == false)
                        {
                            _strError = "Error inserting KeyWord (value=" + _elemToInsert.Keyword.Value.Value + ",type=" + _elemToInsert.Keyword.Value.Type.ToString() + ")";
                            return _strError;
                        }
                    }
                    else
                    {
                        if (_keywordTree.Insert(_elemToInsert.Keyword.Value, _parent) == false)
                        {
                            _strError = "Error inserting KeyWord (value=" + _elemToInsert.Keyword.Value.Value + ",type=" + _elemToInsert.Keyword.Value.Type.ToString() + ")";
                            return _strError;
                        }
                    }
                    // After the tree insert, the element's ID is set to that of the first entry in
                    // the parent's ChildrenSorted list, and the element's own children are then
                    // added under it, each after the preceding child in the copied list.
                    if (_parent.ChildrenSorted.Count > 0)
                    {
                        _elemToInsert.ID.Value = _parent.ChildrenSorted[0].ID.Value;
                    }
                    if (_elemToInsert.Children.Count > 0)
                    {
                        List<KeywordTreeElem> _children = new List<KeywordTreeElem>();
                        _children.AddRange(_elemToInsert.Children);
                        for (int _cmpt = 0; _cmpt < _children.Count; _cmpt++)
                        {
                            if (_cmpt > 0)
                            {
                                // An error string from any child ends the loop and is passed
                                // straight up, so later siblings are not inserted.
                                _strError = AddRecursiveKw(_children[_cmpt], _elemToInsert, _children[_cmpt - 1], _keywordTree);
                                if (_strError != "")
                                {
                                    return _strError;
                                }
                            }
                            else
                            {
                                _strError = AddRecursiveKw(_children[_cmpt], _elemToInsert, default(KeywordTreeElem), _keywordTree);
                                if (_strError != "")
                                {
                                    return _strError;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return _strError;
        }
        #endregion
        #endregion //public functions
    }
}
