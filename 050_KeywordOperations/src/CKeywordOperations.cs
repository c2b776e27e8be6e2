/*
 * Manages keywords stored in a SQL database through one process-wide instance, which opens the
 * database connection and a CAVSP notification client once and then offers keyword edits and lock
 * checks on keyword grids and dictionaries. Most public methods confirm the connection through
 * CheckConnectionDB, validate their parameters and report the outcome as a TorvoLinCode;
 * exceptions are logged under m_LogType and turned into NOT_OK. Keyword values are checked against
 * or truncated to KEYWORD_VALUE_MAX_LENGTH, which stays at its initial 12 until the constructor
 * sets it from a database parameter. Adding and renaming first look for exact and case-insensitive
 * matches and ask the user with a Yes/No box when only the case differs. After a successful write,
 * they either broadcast the new keyword over CAVSP or call LaunchKeywordUpdated.
 */
using System;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading;
using TorvoLinReturnCode;
using IpdDataObject;
using System.Windows.Forms;
using JallaDex;
using CAVSP;
using LanlaVo;
using CLog = Log.CLog;
using RenlaNix;
using UserManager;
using ScreenManager;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

namespace KeywordOperations
{
    public partial class CKeywordOperations
    {
		/// <summary>
		/// These events are static, so a subscriber attaches to the class rather than to the
		/// singleton instance and stays attached for the life of the process.
		/// </summary>
		public static event KeywordGridDeletedHandler Event_KeywordGridDeleted;
		public static event KeywordGridUpdatedHandler Event_KeywordGridUpdated;
		public static event KeywordGridRenamedHandler Event_KeywordGridRenamed;
		public static event DictionaryDeletedHandler  Event_DictionaryDeleted;
		public static event DictionaryUpdatedHandler  Event_DictionaryUpdated;
		public static event KeywordUpdatedHandler     Event_KeywordUpdated;

        /// <summary>
        /// Public and mutable. The constructor rewrites it to 64 or 12 once the database is
        /// reachable, and every length check and truncation below reads it at call time, so code
        /// that runs before the singleton is built sees 12.
        /// </summary>
        public static int KEYWORD_VALUE_MAX_LENGTH = 12;



        // Need this static var for ColumnNames used in Advance Search
        static readonly private Dictionary<RenlaNix.CIPRemoteConstants.KeywordType, ColumnName[]> s_keywordColumnNames =
            new Dictionary<CIPRemoteConstants.KeywordType, ColumnName[]>()
                {
                    {CIPRemoteConstants.KeywordType.Participant, 
                        new ColumnName[]{  ColumnName.Long_ACGoal,
                        ColumnName.KeywordValueSubPGM, 
                        ColumnName.KeywordValueContacts,   
                        ColumnName.KeywordValueCPP_BlackOut,
                        ColumnName.KeywordValueHoldBack,
                        ColumnName.Short_KeywordValueAll,
						ColumnName.Short_KeywordValueMaterialSource,
						ColumnName.Short_KeywordValueMaterialType,
                        ColumnName.Short_KeywordValueSubPGM}},
                    {CIPRemoteConstants.KeywordType.Normal,
                    new ColumnName[] {  ColumnName.Long_ACGoal,
                        ColumnName.KeywordValueSubPGM, 
                        ColumnName.KeywordValueContacts,   
                        ColumnName.KeywordValueCPP_BlackOut,
                        ColumnName.KeywordValueHoldBack,
                        ColumnName.Short_KeywordValueAll,
						ColumnName.Short_KeywordValueMaterialSource,
						ColumnName.Short_KeywordValueMaterialType,
                        ColumnName.Short_KeywordValueSubPGM }}                      
                        
                };


#region Singleton

        //Singleton pattern
        private CKeywordUtil m_Util;
        /// <summary>
        /// Lock object that serialises the lazy creation in GetKeywordOperationsObject, so two
        /// threads calling it at once cannot build two instances.
        /// </summary>
        static private readonly object m_Singleton = new object();
        /// <summary>
        /// The single shared instance. It is created on first request and never reset in this
        /// class, so Dispose does not clear it.
        /// </summary>
        static private CKeywordOperations keywordoperations = null;

        /// <summary>
        /// Returns the shared instance and creates it under the lock on first use. The first caller
        /// therefore pays for the constructor's waits, which can add up to about five seconds for
        /// the database plus a quarter second for CAVSP.
        /// </summary>
        static public CKeywordOperations GetKeywordOperationsObject()
        {
            CKeywordOperations l_koReturn = null;
            lock (m_Singleton)
            {
                if (keywordoperations == null)
                {
                    keywordoperations = new CKeywordOperations();
                }
                // The reference is copied inside the lock so the value returned is the one seen
                // while holding it.
                l_koReturn = keywordoperations;
            }
            return l_koReturn;
        }

#endregion

        #region private members
        private DB_Connection m_DB_Connection;
        private CAVSP.CAVSP m_AVSP;

        /// <summary>
        /// Exposes the connection so callers can run their own queries on the same pIpRemoteDb used
        /// here.
        /// </summary>
        public DB_Connection DB_Connection
        {
            get
            {
                return m_DB_Connection;
            }
        }

        public bool IsConnectedToDatabase
        {
            get
            {
                // Reads the live state of the connection object; it is not a cached copy of the
                // check made in the constructor.
                return m_DB_Connection.IsConnectedToDatabase;
            }
        }

        public CAVSP.CAVSP AVSP
        {
            get
            {
                return m_AVSP;
            }
        }


        #endregion
        #region private members

        static public string m_LastDirectory;
        /// <summary>
        /// Log category passed to every CLog call in this class, so all of its errors and
        /// exceptions are filed together.
        /// </summary>
        private int m_LogType = 24;
        private Dictionary<int, string> KeywordTypes = new Dictionary<int, string>();

        /// <summary>
        /// Constructeur et Init.
        /// </summary>
        private CKeywordOperations()
        {
            try
            {
                // The connection is created first because the database parameter that sets the
                // keyword length limit can only be read once it is up.
                m_DB_Connection = new DB_Connection();

                int iCount = 0;
                // Polls up to five times, one second apart, so the constructor waits at most about
                // five seconds for the connection before moving on.
                while (!m_DB_Connection.IsConnectedToDatabase && iCount < 5)
                {
                    iCount++;
                    System.Threading.Thread.Sleep(1000);
                }

                // When the wait runs out, an error is reported and the length limit is left
                // unchanged; the rest of the setup still runs without a database.
                if (!m_DB_Connection.IsConnectedToDatabase)
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "KEYWORDOPERATIONS_ERROR_CANTCONNECTDB");
                }
                else if (CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.Keyword64)
                {
                    // With the Keyword64 parameter set, values up to 64 characters are accepted;
                    // otherwise the limit is 12. For example, with the parameter off, a
                    // 20-character value is cut to 12 by AddKeyword.
                    KEYWORD_VALUE_MAX_LENGTH = 64;
                }
                else
                {
                    KEYWORD_VALUE_MAX_LENGTH = 12;
                }

                // Subscribes to keyword notifications arriving from other clients. This is a
                // static event, so the handler stays attached to the class-level notifier.
                CAVSP.IpClientKeywordNotify.Event_DataReceived += new EventHandler(Event_IpClientKeywordNotify);

                m_AVSP = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1),
                                         false,
                                         (byte)3,
                                         new int[] { 1, 4, 3 });

                // Short pause so the CAVSP object has time to obtain its socket before
                // MyCurrentSocketStatic is tested below.
                Thread.Sleep(250);

                // A negative socket number skips naming and auto-connect. When it is zero or more,
                // the name is the computer name, two backslash characters, the product name and
                // the socket number in parentheses, e.g. "PC1\\MyApp (2)".
                if (m_AVSP.MyCurrentSocketStatic >= 0)
                {
                    m_AVSP.ApplicationName = SystemInformation.ComputerName + "\\\\" + Application.ProductName + " (" + m_AVSP.MyCurrentSocketStatic.ToString() + ")";
                    m_AVSP.StartAutoConnect();
                }

                m_Util = CKeywordUtil.GetMyObject();

                // The Participant and Normal enum values are converted to bytes and published on
                // CKeywordData, which matches the byte type codes used by AddKeyword and RenameKw.
                CKeywordData.ParticipantID = System.Convert.ToByte(CIPRemoteConstants.KeywordType.Participant);
                CKeywordData.NormalID = System.Convert.ToByte(CIPRemoteConstants.KeywordType.Normal);


            }
            catch (Exception exc)
            {
                // Any exception here is only logged. The remaining setup steps are skipped, but
                // the instance is still stored and handed out by GetKeywordOperationsObject.
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Disposer
        /// </summary>
        public void Dispose()
        {
            try
            {
                // The database is disposed before CAVSP. If the first call throws, the second is
                // skipped and only the exception is logged.
                m_DB_Connection.Dispose();
                m_AVSP.Dispose();
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Teste si la connection est ok.
        /// </summary>
        /// <returns></returns>
        public bool CheckConnectionDB()
        {
            try
            {
                // Status 1 is taken as connected. Any other status, or any exception while reading
                // it, gives false.
                if (m_DB_Connection.pIpRemoteDb.Status == 1)
                {
                    return true;
                }
            }
            catch
            {
            }

            return false;
        }

        private void m_IPR_Connection_pIpRemoteDb_StatusChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-runs Init only when the status has become 1.
                if (m_DB_Connection.pIpRemoteDb.Status == 1)
                {
                    Init();
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        private void Init()
        {
            SqlDataReader reader = null;

            try
            {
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
                }
                catch (Exception exc)
                {
                    CLog.Log.AddException(m_LogType, exc);
                }
            }
        }

        private string QueryBuiler1(Int32 _ID)
        {
            // Builds a T-SQL batch that returns the keyword's ID only when it is referenced from
            // at least one of the five linking tables. With no BEGIN/END, the IF guards just the
            // final SELECT. For ID 42, a result row with 42 means the keyword is in use; no row
            // means it is not referenced or does not exist. The ID is an Int32, so the
            // concatenated text can only hold digits and a sign.
            return ("IF EXISTS (SELECT * from KeywordGridElem WHERE KWID=" + _ID.ToString() + ") OR " +
                        "EXISTS (SELECT * from AssetKeyword WHERE KeywordID=" + _ID.ToString() + ") OR " +
                        "EXISTS (SELECT * from LogsheetKeyWord WHERE KWID=" + _ID.ToString() + ") OR " +
                        "EXISTS (SELECT * from LogKeyWord WHERE KWID=" + _ID.ToString() + ") OR " +
                        "EXISTS (SELECT * from VtrBatchItemKeyword WHERE KeywordID=" + _ID.ToString() + ")  " +
                        "SELECT ID FROM KeyWord WHERE ID = " + _ID.ToString());
        }

        private string QueryBuiler2(Int32 _ID)
        {
            // Builds one batch that removes all rows in the five linking tables referring to the
            // keyword and then the Keyword row itself, in that order, as a single command string.
            return ("DELETE KeywordGridElem where KWID=" + _ID.ToString() + " " +
                        " Delete AssetKeyword WHERE KeywordID=" + _ID.ToString() + " " +
                        " DELETE LogsheetKeyWord where KWID=" + _ID.ToString() + " " +
                        " DELETE LogKeyWord where KWID=" + _ID.ToString() + " " +
                        " DELETE VtrBatchItemKeyword where KeywordID=" + _ID.ToString() + " " +
                        " DELETE KeyWord WHERE ID =" + _ID.ToString());
        }

        public TorvoLinCode UnlockAllFromUser(int _userID, WHICHTABLE _table)
        {
            TorvoLinCode code = TorvoLinReturnCode.General.Default.NOT_OK;

            try
            {
                // User IDs below 1 are rejected before touching the database.
                if (_userID < 1)
                    return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;

                // Zero is rejected; a value other than the three handled below passes this check,
                // runs neither update and returns NOT_OK.
                if (_table == 0)
                    return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_2;

                if (!CheckConnectionDB())
                {
                    return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;
                }
                // Clears every grid lock held by the user; the row count is not checked, so a user
                // holding no locks still gets OK.
                if (_table == WHICHTABLE.GRID_AND_DICO || _table == WHICHTABLE.GRID_ONLY)
                {
                    int nbrow = -1;
                    String l_query = "UPDATE KeywordGrid SET LockedBy = NULL WHERE LockedBy = @1";
                    code = this.DB_Connection.pIpRemoteDb.Update(out nbrow, l_query, _userID);
                    // A duplicate-key code is treated like success and not logged.
                    if (code != TorvoLinReturnCode.General.Default.OK &&
                        code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                    {
                        String l_Desc1 = "Cannot unlock Grid in the database. (Error:" + code.ToString() + ")";
                        CLog.Log.AddException(this.m_LogType, "UnlockAllFromUser - Logical error : " + l_Desc1);
                    }
                }
                // For GRID_AND_DICO both updates run, and the returned code is the dictionary
                // update's result, which overwrites the grid update's code. A grid failure is then
                // only visible in the log.
                if (_table == WHICHTABLE.GRID_AND_DICO || _table == WHICHTABLE.DICO_ONLY)
                {
                    int nbrow = -1;
                    String l_query2 = "UPDATE KeywordTree SET LockedBy = NULL WHERE LockedBy = @1";
                    code = this.DB_Connection.pIpRemoteDb.Update(out nbrow, l_query2, _userID);
                    if (code != TorvoLinReturnCode.General.Default.OK &&
                        code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                    {
                        String l_Desc2 = "Cannot unlock Dictionary in the database. (Error:" + code.ToString() + ")";
                        CLog.Log.AddError(this.m_LogType, "UnlockAllFromUser - Logical error : " + l_Desc2);
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(this.m_LogType, exc);
            }

            return code;
        }

        public TorvoLinCode IsLocked(WHICHTABLE _table, int _GridOrDicoID, out bool _locked, out int _userID, out string _username)
        {
            _locked = false;
            _userID = -1;
            _username = "";

            SqlDataReader reader = null;

            try
            {
                // Exactly one table must be named, so zero and GRID_AND_DICO are rejected as
                // BAD_PARAMETER_1.
                if (_table == 0 || _table == WHICHTABLE.GRID_AND_DICO)
                    return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;

                if (!CheckConnectionDB())
                    return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;

                // The table name comes only from these two fixed strings, never from the caller,
                // before being concatenated into the query.
                String l_Table = "KeywordGrid";
                if (_table == WHICHTABLE.DICO_ONLY)
                    l_Table = "KeywordTree";

                TorvoLinCode code;
                // Because of the inner JOIN, a row whose LockedBy is NULL or names no existing
                // user produces no result. In that case, and for an unknown ID, the method returns
                // OK with _locked false, _userID -1 and an empty name.
                String query = "SELECT LockedBy, Users.Login FROM " + l_Table + " JOIN Users ON LockedBy = Users.ID WHERE " + l_Table + ".ID = @1"; 

                code = m_DB_Connection.pIpRemoteDb.Select(ref reader, query, _GridOrDicoID);
                if (code != TorvoLinReturnCode.General.Default.OK)
                    throw (new ApplicationException("Cannot SELECT values from tables Users and " + l_Table + "in function public TorvoLinCode IsLocked"));

                if (reader.Read())
                {
                    if (!reader.IsDBNull(0))
                    {
                        _userID = Convert.ToInt32(reader.GetValue(0));
                        _locked = true;
                    }
                    else
                        _locked = false;
                    if (!reader.IsDBNull(1))
                    {
                        _username = Convert.ToString(reader.GetValue(1)).Trim();
                    }
                }
                // The reader is closed here on success and again in finally on every path, so it
                // is also released when an exception occurs.
                reader.Close();

                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                catch (Exception exc)
                {
                    CLog.Log.AddException(m_LogType, exc);
                }
            }

            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /// <summary>
        /// This function will add or update a keyword
        /// </summary>
        /// <param name="_value">value of the keyword to be added</param>
        /// <param name="_type">type of the keyword to be added</param>
        /// <param name="_KeywordID">returns the ID of the added keyword</param>
        /// <param name="_ExistingKeywordID">returns the ID of an existing keyword that has same value but different type</param>
        public TorvoLinCode AddKeyword(string _value, byte _type, out int _KeywordID, out int _ExistingKeywordID)
        {
            _KeywordID = -1;
            _ExistingKeywordID = -1;


            try
            {
                // The permission check comes before the connection test, so a user without
                // ADD_KEYWORD gets NOT_ALLOWED even when the database is down.
                if(!CUserManager.UserManager.CanI(KEYWORD.ADD_KEYWORD, 0))
                    return TorvoLinReturnCode.General.Default.NOT_ALLOWED;

                if (!CheckConnectionDB())
                {
                    return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;
                }

                if (_value.Trim().Length < 1)
                    return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;

                // Only type codes up to Participant are accepted; larger byte values give
                // BAD_PARAMETER_2.
                if ((_type > (byte)CIPRemoteConstants.KeywordType.Participant) || (_type < 0))
                    return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_2;

                // The empty check above tests the trimmed value, so a value of only spaces is
                // rejected; the value itself is trimmed here.
                _value = _value.Trim();

                // Values longer than the limit are cut rather than rejected, and the change is
                // logged. For example, with a limit of 12, "ABCDEFGHIJKLMNOP" becomes
                // "ABCDEFGHIJKL", and that shorter value is what is looked up and stored.
                if (_value.Length > KEYWORD_VALUE_MAX_LENGTH)
                {
                    //Keyword too long: truncate and log it
                    string strValueTruncated = _value.Substring(0, KEYWORD_VALUE_MAX_LENGTH);
                    CLog.Log.AddError(m_LogType, "Add Keyword - Keyword '" + _value + "' is too long and has been truncated to '" + strValueTruncated + "'");
                    _value = strValueTruncated;
                }

                TorvoLinCode code;
                int iexist;

                code = GetKeywordId(_value, out iexist);
                // When an exact match is found, the method returns GetKeywordId's code (OK) with
                // _ExistingKeywordID set and _KeywordID left at -1, so callers must read
                // _ExistingKeywordID to tell "already there" from a new insert. A lookup failure
                // is returned the same way.
                if (iexist != -1 || code != TorvoLinReturnCode.General.Default.OK)
                {
                    _ExistingKeywordID = iexist;
                    return code;
                }

                string sExist = "";
                code = GetKeywordIdCaseInsensitive(_value, out iexist, out sExist);
                if (code != TorvoLinReturnCode.General.Default.OK)
                    return code;

                // A match that differs only in letter case makes the user choose. %1 in the
                // message is the new value and %2 the stored one; answering No leaves the database
                // unchanged and returns NOT_OK.
                if (iexist != -1)
                {
                    _ExistingKeywordID = iexist;
                    string strMessageBox = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDOPERATIONS_KWALREADYEXIST");
                    strMessageBox = strMessageBox.Replace("%1", _value.Trim());
                    strMessageBox = strMessageBox.Replace("%2", sExist.Trim());
                    string strMessageBoxCaption = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDOPERATIONS_KWALREADYEXIST_CAPTION");

                    if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(null, strMessageBox, strMessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return TorvoLinReturnCode.General.Default.NOT_OK;
                    }

                    // The WHERE matches on the ID found above, so only that row is rewritten.
                    string query = "UPDATE Keyword SET Value = @1, Type = @2 WHERE ID = @3";
                    int changedRow;
                    // Answering Yes overwrites the stored value and type instead of inserting.
                    // _KeywordID stays -1 and no CAVSP broadcast is sent on this path.
                    TorvoLinCode cerror = m_DB_Connection.pIpRemoteDb.Update(out changedRow, query, _value, _type, iexist);

                    if (cerror != TorvoLinReturnCode.General.Default.OK)
                    {
                        CLog.Log.AddError(m_LogType, "AddKeyword : Failed to replace Keyword");
                    }
                    return cerror;
                }

                string queryinsert = "INSERT INTO Keyword(Value,Type) VALUES (@1, @2)";
                // Insert receives the ID assigned to the new row through _KeywordID.
                code = m_DB_Connection.pIpRemoteDb.Insert(out _KeywordID, queryinsert, _value, _type);

                Keyword kw = new Keyword();
                kw.ID.Value = _KeywordID;
                // The new row is reloaded from the database, and the insert is broadcast to other
                // clients only if that load succeeds. The insert's code is returned either way.
                if (kw.LoadFromDB(false))
                {
                    m_AVSP.IpClientKeywordNotify.BroadCastKeywordInserted(kw);
                }
                return code;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }

            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /// <summary>
        /// This function will add a normal keyword only if not present in the database
        /// else nothing is done.
        /// </summary>
        /// <param name="_value">Keyword to be added</param>
        /// <returns>TorvoLinReturnsCode</returns>
        public TorvoLinCode AddKeyword(string _value, out int _KeywordID)
        {
            TorvoLinCode code = TorvoLinReturnCode.General.Default.NOT_OK;
            _KeywordID = -1;

            try
            {
                int exist;
                // Always adds as a Normal keyword and discards the existing-keyword ID. If the
                // value already exists exactly, this returns OK with _KeywordID still -1.
                code = AddKeyword(_value, (byte)CIPRemoteConstants.KeywordType.Normal, out _KeywordID, out exist);
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }

            return code;
        }

        public TorvoLinCode RenameKeyword(string _oldvalue, string _newvalue, out int _kwID)
        {
            _kwID = -1;

            // The connection is tested before the parameters here, so a disconnected database is
            // reported even for empty values.
            if (!CheckConnectionDB())
            {
                return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;
            }

            if (_oldvalue.Length < 1)
                return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;

            // The old value must fit the limit, since it is looked up as stored; only the new
            // value is truncated below.
            if (_oldvalue.Length > KEYWORD_VALUE_MAX_LENGTH)
                return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;

            if (_newvalue.Length < 1)
                return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_2;

            try
            {
                if (_newvalue.Length > KEYWORD_VALUE_MAX_LENGTH)
                {
                    //Keyword too long: truncate and log it
                    string strValueTruncated = _newvalue.Substring(0, KEYWORD_VALUE_MAX_LENGTH);
                    CLog.Log.AddError(m_LogType, "Rename Keyword - Keyword '" + _newvalue + "' is too long and has been truncated to '" + strValueTruncated + "'");
                    _newvalue = strValueTruncated;
                }

                if(!CUserManager.UserManager.CanI(KEYWORD.RENAME, _kwID))
                    return TorvoLinReturnCode.General.Default.NOT_ALLOWED;

                // The old value is resolved to its ID. If it is not found, the rename stops with
                // NOT_OK, and _kwID keeps the ID for callers on later failures too.
                TorvoLinCode code = GetKeywordId(_oldvalue, out _kwID);
                if (code != TorvoLinReturnCode.General.Default.OK)
                    return code;

                if (_kwID == -1)
                {
                    return TorvoLinReturnCode.General.Default.NOT_OK;
                }

                int exist = -1;
                code = GetKeywordId(_newvalue, out exist);
                if (code != TorvoLinReturnCode.General.Default.OK)
                    return code;

                // An exact match on the new value stops the rename with a user-visible error, so
                // two keywords cannot end up with identical text through this method.
                if (exist != -1)
                {
                    ErrorManager.CErrorManager.ErrorManager.AddError(null, "KEYWORDOPERATIONS_ERROR_RENAMECANCELLED", _newvalue);
                    return TorvoLinReturnCode.General.Default.NOT_OK;
                }

                string valueExist = "";
                exist = -1;

                code = GetKeywordIdCaseInsensitive(_newvalue, out exist, out valueExist);
                if (code != TorvoLinReturnCode.General.Default.OK)
                    return code;

                // A match differing only in case is allowed after the user answers Yes, so both
                // spellings can then exist side by side.
                if (exist > -1)
                {
                    string strMessageBox = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDOPERATIONS_KWALREADYEXIST");
                    strMessageBox = strMessageBox.Replace("%1", _newvalue.Trim());
                    strMessageBox = strMessageBox.Replace("%2", valueExist.Trim());
                    string strMessageBoxCaption = JallaDex.JallaDex.RsxMgr.GetString("KEYWORDOPERATIONS_KWALREADYEXIST_CAPTION");



                    if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(null, strMessageBox, strMessageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return TorvoLinReturnCode.General.Default.NOT_OK;
                    }

                }

                int changedRow;
                string query = "UPDATE Keyword SET Value = @1 WHERE ID = @2";
                code = m_DB_Connection.pIpRemoteDb.Update(out changedRow, query, _newvalue, _kwID);

                // Duplicate-key is treated as success, so LaunchKeywordUpdated still runs and OK
                // is returned.
                if (code != TorvoLinReturnCode.General.Default.OK && code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                {
                    string strDesc1 = "cannot rename keyword '" + _oldvalue + "' in the database. (error:" + code.ToString() + ")";
                    CLog.Log.AddError(m_LogType, "RenameKeyword - Logical error : " + strDesc1);
                    return code;
                }

                LaunchKeywordUpdated(_kwID);
                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }

            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /// <summary>
        /// Overwrites value and type of the keyword with ID _idkw directly. Unlike RenameKeyword,
        /// it makes no connection, permission, length or duplicate checks here; the database
        /// decides what is accepted.
        /// </summary>
        public TorvoLinCode RenameKw(int _idkw, string _newvalue, byte _type)
        {
            CIpRemoteDb.CIpRemoteDb l_DB = null;
            SqlDataReader reader = null;
            int changedRow;
            TorvoLinCode code = TorvoLinReturnCode.General.Default.OK;
            try
            {
                l_DB = new CIpRemoteDb.CIpRemoteDb("RenameKw", this.m_LogType);
                String l_Query = "UPDATE Keyword SET Value = @1, Type = @2 WHERE ID = @3";
                // The update runs on the shared connection, not on l_DB.
                code = this.m_DB_Connection.pIpRemoteDb.Update(out changedRow, l_Query,
                                                                               _newvalue, _type, _idkw);

                // As in RenameKeyword, duplicate-key is treated as success and followed by the
                // updated notification.
                if (code != TorvoLinReturnCode.General.Default.OK && code != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY)
                {
                    string strDesc1 = ("cannot rename keyword '" + _idkw + "' in the database. (error:" + code.ToString() + ")");
                    CLog.Log.AddError(m_LogType, "RenameKeyword - Logical error : " + strDesc1);
                    return code;
                }

                LaunchKeywordUpdated(_idkw);

                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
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

                    if (l_DB != null)
                    {
                        l_DB.Destroy();
                        l_DB = null;
                    }
                }
                catch (Exception exc)
                {
                    CLog.Log.AddException(m_LogType, exc);
                }
            }

            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        public TorvoLinCode GetKeywordType(string _value, out byte _kwType)
        {
            _kwType = 0;

            if (!CheckConnectionDB())
            {
                return TorvoLinReturnCode.AdoDatabase.ConnectionTest.TEST_CONNECTION_FAILED;
            }

            if (_value.Length < 1)
                return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;

            if (_value.Length > KEYWORD_VALUE_MAX_LENGTH)
                return TorvoLinReturnCode.General.Parameter.BAD_PARAMETER_1;

            SqlDataReader reader = null;

            try
            {
                // If several rows share the value, the one with the highest ID decides the type.
                // If none match, _kwType stays 0 and OK is still returned.
                string strQuery = "SELECT TOP 1 Type FROM Keyword WHERE  Value = @1 ORDER BY ID DESC";

                TorvoLinCode code = m_DB_Connection.pIpRemoteDb.Select(ref reader, strQuery, _value);
                if (code != TorvoLinReturnCode.General.Default.OK)
                    return code;

                if (reader.Read())
                {
                    // The column is read as SqlByte and cast to byte. This cast throws for another
                    // SQL type or a NULL, and that is caught and returned as NOT_OK.
                    _kwType = (byte)(SqlByte)reader.GetSqlValue(0);
                }
                reader.Close();

                return TorvoLinReturnCode.General.Default.OK;
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
                catch (Exception exc)
                {
                    CLog.Log.AddException(m_LogType, exc);
                }
            }

            return TorvoLinReturnCode.General.Default.NOT_OK;
        }
        #endregion
    }
}
