/*
 * Represents one timecoded log entry of a logsheet as a database-mapped object whose fields are
 * IsNull/WasChanged wrappers. Its keywords live in a separate Keyword table, linked through
 * LogKeyword rows. Loading and saving go through DataObjectBase, and the Ex variants add the
 * keyword links and, for a new log, an owner LogAccess row. ToXmlV1 and ToXmlV2 export a log,
 * optionally shifted by a timecode offset; FromXml and FromXmlV2 import one, resolving its
 * logsheet, video format and timecodes before updating the matching stored log or inserting a new
 * one. Methods without a connection argument open and destroy their own CIpRemoteDb, and failures
 * are logged and returned as false, null or sentinel values rather than thrown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using UserManager;
using CIpRemoteDb;
using CLog = Log.CLog.Log;
using RenlaNix;
using System.Text;
using System.Xml;
using static RenlaNix.CUtilities;
using KeywordOperations;
using static RenlaNix.CIPRemoteConstants;
using MetadataII;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using XMLReturnCode = RenlaNix.XMLReturnCode;
    /// <summary>
    /// Every persisted field is a DataPrimitif, DataObject or DataEnum wrapper rather than a raw
    /// value, so each carries IsNull and WasChanged; the import code tests IsNull to tell an absent
    /// value from a zero or empty one.
    /// </summary>
    [Serializable()]
    [TableDBName("Log")]
    public class Log : DataObjectBase
    {
        #region Members

        /// <summary>
        /// Primary key. It stays null until a save or a lookup fills it. SaveIntoDBEx reads
        /// ID.IsNull before saving to tell a new row from an update, and the FromXml methods set it
        /// from the row matched by Guid, third-party id or ID.
        /// </summary>
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        /// <summary>
        /// Key of the owning logsheet. FromXml and FromXmlV2 copy it from the resolved parent
        /// logsheet; while it is still null, the logsheet attributes in the XML are consulted.
        /// </summary>
        protected DataPrimitif<Int32> m_LogsheetID = new DataPrimitif<Int32>();
        /// <summary>
        /// Filled by LoadLogFromReader from the LogsheetGuid alias that the API queries select from
        /// the joined Logsheet table.
        /// </summary>
        protected DataPrimitif<Guid> m_LogsheetGuid = new DataPrimitif<Guid>();
        // HD-540
        public const int DESCRIPTION_MAX_LENGTH = 128;
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        /// <summary>
        /// Time-of-day timecode. It is written as the TC and Date nodes in XML, shifted by the
        /// export offset, and the importers set it from the TC text and the Date node.
        /// </summary>
        protected DataObject<TimeCode> m_TimeCodeTod = new DataObject<TimeCode>();
        /// <summary>
        /// User timecode. FromXml gives it the same parsed value as TimeCodeTod, while FromXmlV2
        /// parses it from TCUser when that node is present.
        /// </summary>
        protected DataObject<TimeCode> m_TimeCodeUser = new DataObject<TimeCode>();
        /// <summary>
        /// Timecode that PrimaryType points at. The importers copy TimeCodeTod or TimeCodeUser into
        /// it before saving, and the API queries read it back.
        /// </summary>
        protected DataObject<TimeCode> m_TimeCodePrimary = new DataObject<TimeCode>();
        protected DataPrimitif<Int32> m_Chrono = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_InterestLevel = new DataPrimitif<Int32>();
        protected DataPrimitif<Byte> m_FlagComment = new DataPrimitif<Byte>();
        /// <summary>
        /// Importers give new rows SQLStatus.NEW, and every API query here selects only logs with
        /// that status.
        /// </summary>
        protected DataEnum<SQLStatus, Byte> m_Status = new DataEnum<SQLStatus, Byte>();
        protected DataPrimitif<string> m_ThirdParty_ID = new DataPrimitif<string>();
        protected DataPrimitif<Int32> m_ProfileID = new DataPrimitif<Int32>();
        /// <summary>
        /// Not attribute-mapped. Keywords live in the Keyword table and are linked through
        /// LogKeyword rows numbered by list position. RetrieveKeywordsFromDB and InitKeywords
        /// replace this field with a new list rather than clearing it.
        /// </summary>
        private List<Keyword> m_Keywords = new List<Keyword>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();

        #region
        /// <summary>
        /// Chooses which timecode feeds TimeCodePrimary: TC_PRIMARY.TOD copies TimeCodeTod,
        /// TC_PRIMARY.USER copies TimeCodeUser, and other values leave it as it is.
        /// </summary>
        protected DataEnum<RenlaNix.CIPRemoteConstants.TC_PRIMARY, Byte> m_PrimaryType = new DataEnum<RenlaNix.CIPRemoteConstants.TC_PRIMARY, Byte>();
        protected DataPrimitif<Int32> m_NbProtected = new DataPrimitif<Int32>();
        /// <summary>
        /// Row version, carried in XML as DBVersion. The importers compare the incoming value with
        /// the stored row's value to set _isNewVersion.
        /// </summary>
        protected DataPrimitif<Int32> m_Version = new DataPrimitif<Int32>();
        protected DataPrimitif<string> m_TapeID = new DataPrimitif<string>();
        protected DataPrimitif<DateTime> m_ThumbnailLastQuery = new DataPrimitif<DateTime>();
        protected DataPrimitif<string> m_ThumbnailTCRefPath = new DataPrimitif<string>();
        /// <summary>
        /// Stored as a byte. ToXmlV2 writes it as a number and also as two hex colour strings, each
        /// picked by its own switch table.
        /// </summary>
        protected DataEnum<RenlaNix.CIPRemoteConstants.LogColor, Byte> m_HighlightColor = new DataEnum<RenlaNix.CIPRemoteConstants.LogColor, Byte>();
        #endregion

        #region Static
        /// <summary>
        /// Static, so one binding dictionary behind the PropertiesBinding override serves every Log
        /// instance in the process. Assigning it through any instance changes it for all.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Shared across instances in the same way as s_PropertiesBinding, for the database-side
        /// binding.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Static backing for TableName. It starts empty, and a set on any instance changes it for
        /// every Log.
        /// </summary>
        private static string s_TableName = "";

        public override String TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion

        #endregion

        #region Access
        /// <summary>
        /// Each property returns the wrapper object itself and has no setter. Callers therefore
        /// change data through .Value, and the wrapper keeps IsNull and WasChanged in step.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get { return m_ID; }
        }

        [FieldDBName(true, "LogsheetID", false, false, false, false, true)]
        public DataPrimitif<Int32> LogsheetID { get { return m_LogsheetID; } }
        [FieldDBName(false, "LogsheetGuid", false, false, false, false, false)]
        public DataPrimitif<Guid> LogsheetGuid { get { return m_LogsheetGuid; } }

        [FieldDBName(true, "Description", false, false, false, false, false)]
        public DataPrimitif<string> Description { get { return m_Description; } }

        [FieldDBName(true, "TimeCodeTod", false, false, false, false, false)]
        public DataObject<TimeCode> TimeCodeTod { get { return m_TimeCodeTod; } }

        [FieldDBName(true, "TimeCodeUser", false, true, false, false, false)]
        public DataObject<TimeCode> TimeCodeUser { get { return m_TimeCodeUser; } }

        [FieldDBName(true, "TimeCodePrimary", false, true, false, false, false)]
        public DataObject<TimeCode> TimeCodePrimary { get { return m_TimeCodePrimary; } }

        [FieldDBName(true, "Chrono", false, false, false, false, false)]
        public DataPrimitif<Int32> Chrono { get { return m_Chrono; } }

        [FieldDBName(true, "InterestLevel", false, false, false, false, false)]
        public DataPrimitif<Int32> InterestLevel { get { return m_InterestLevel; } }

        [FieldDBName(true, "FlagComment", false, false, false, false, false)]
        public DataPrimitif<Byte> FlagComment { get { return m_FlagComment; } }

        [FieldDBName(true, "Status", false, false, false, false, false)]
        public DataEnum<SQLStatus, Byte> Status { get { return m_Status; } }

        [FieldDBName(true, "ThirdParty_ID", false, true, false, false, false)]
        public DataPrimitif<string> ThirdParty_ID
        {
            get { return m_ThirdParty_ID; }
        }

        [FieldDBName(true, "ProfileID", false, true, false, false, false)]
        public DataPrimitif<Int32> ProfileID
        {
            get { return m_ProfileID; }
        }

        /// <summary>
        /// Returns the list held right now. RetrieveKeywordsFromDB, InitKeywords and the import
        /// update paths assign a new list, so a reference taken earlier can stop being the one that
        /// SaveKeywords writes.
        /// </summary>
        public List<Keyword> Keywords { get { return m_Keywords; } }

        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get
            {
                return m_Guid;
            }
        }
        #region
        [FieldDBName(true, "PrimaryType", false, false, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.TC_PRIMARY, Byte> PrimaryType { get { return m_PrimaryType; } }

        [FieldDBName(true, "NbProtected", false, true, false, false, false)]
        public DataPrimitif<Int32> NbProtected { get { return m_NbProtected; } }

        [FieldDBName(true, "Version", false, true, false, false, false)]
        public DataPrimitif<Int32> Version { get { return m_Version; } }

        [FieldDBName(true, "TapeID", false, true, false, false, false)]
        public DataPrimitif<string> TapeID { get { return m_TapeID; } }

        [FieldDBName(true, "ThumbnailLastQuery", false, true, false, false, false)]
        public DataPrimitif<DateTime> ThumbnailLastQuery { get { return m_ThumbnailLastQuery; } }

        [FieldDBName(true, "ThumbnailTCRefPath", false, true, false, false, false)]
        public DataPrimitif<string> ThumbnailTCRefPath { get { return m_ThumbnailTCRefPath; } }

        [FieldDBName(true, "HighlightColor", false, true, false, false, false)]
        public DataEnum<RenlaNix.CIPRemoteConstants.LogColor, Byte> HighlightColor { get { return m_HighlightColor; } }
        #endregion

        /// <summary>
        /// Returns a clone of the time-of-day timecode with Value.Type set to 0. WasChanged is
        /// copied from the source, so the clone counts as changed exactly when m_TimeCodeTod does.
        /// Each read builds a new clone.
        /// </summary>
        [FieldDBName(true, "DoNotUseTimeCodeTodWithoutTypeForOptimization", false, false, false, false, false, true, false)]
        public DataObject<TimeCode> DoNotUseTimeCodeTodWithoutTypeForOptimization
        {
            get
            {

                DataObject<TimeCode> RetVal = (DataObject<TimeCode>)m_TimeCodeTod.Clone();
                RetVal.Value.Type = 0;
                RetVal.WasChanged = m_TimeCodeTod.WasChanged;

                return RetVal;
            }
        }

        /// <summary>
        /// Same pattern applied to m_TimeCodeUser: a new clone on each read, Type zeroed on its
        /// Value, change flag copied from the source.
        /// </summary>
        [FieldDBName(true, "DoNotUseTimeCodeUserWithoutTypeForOptimization", false, true, false, false, false, true, false)]
        public DataObject<TimeCode> DoNotUseTimeCodeUserWithoutTypeForOptimization
        {
            get
            {

                DataObject<TimeCode> RetVal = (DataObject<TimeCode>)m_TimeCodeUser.Clone();
                RetVal.Value.Type = 0;
                RetVal.WasChanged = m_TimeCodeUser.WasChanged;

                return RetVal;
            }
        }

        /// <summary>
        /// Same pattern applied to m_TimeCodePrimary: a new clone on each read, Type zeroed, change
        /// flag copied so saving sees the same changed state.
        /// </summary>
        [FieldDBName(true, "DoNotUseTimeCodePrimaryWithoutTypeForOptimization", false, true, false, false, false, true, false)]
        public DataObject<TimeCode> DoNotUseTimeCodePrimaryWithoutTypeForOptimization
        {
            get
            {

                DataObject<TimeCode> RetVal = (DataObject<TimeCode>)m_TimeCodePrimary.Clone();
                RetVal.Value.Type = 0;
                RetVal.WasChanged = m_TimeCodePrimary.WasChanged;

                return RetVal;
            }
        }

        public static readonly int MAX_KEYWORDS = 10;

        /// <summary>
        /// Return the global TC info
        /// </summary>
        public TimeCodeGlobalInfo TimeCodeGlobalInfo
        {
            // Builds a new TimeCodeGlobalInfo on each read from TOD, the user timecode and
            // PrimaryType. TimeCodePrimary is not copied in, so PrimaryTc on the result comes from
            // TimeCodeGlobalInfo itself. The importers read PrimaryTc this way right after setting
            // the TOD and user timecodes.
            get
            {
                TimeCodeGlobalInfo RetVal = new TimeCodeGlobalInfo();
                RetVal.TOD.Value = TimeCodeTod.Value;
                RetVal.USR.Value = TimeCodeUser.Value;
                RetVal.PrimaryTcType.Value = PrimaryType.Value;
                
                return RetVal;
            }
            set
            {
                // Unlike the getter, the setter also writes TimeCodePrimary, taking it from
                // value.PrimaryTc.
                TimeCodeTod.Value = value.TOD.Value;
                TimeCodeUser.Value = value.USR.Value;
                PrimaryType.Value = value.PrimaryTcType.Value;
                TimeCodePrimary.Value = value.PrimaryTc.Value;
            }
        }

        private bool m_IsKeywordChange = false;

        public bool IsKeywordChange
        {
            get { return m_IsKeywordChange; }
            set { m_IsKeywordChange = value; }
        }

        /// <summary>
        /// The setter stores value.Clone() rather than the object passed in and ignores null, so an
        /// existing controller stays. ToXmlV1 and ToXmlV2 read CurrentProfile through this
        /// property, so before a controller is assigned those calls end in their catch block and
        /// return the element built so far.
        /// </summary>
        private IMetadataController m_MetadataController = null;
        public IMetadataController MetadataController
        {
            get { return m_MetadataController; }
            set
            {
                if (null != value)
                {
                    m_MetadataController = (IMetadataController)value.Clone();
                }
            }
        }


        #endregion

        #region Construct and dispose

        /// <summary>
        /// All wrapper members start null. ID stays null until the log is saved or matched, which
        /// is how SaveIntoDBEx and the importers detect a new log.
        /// </summary>
        public Log()
            : base("Log", 0, 0)
        {
        }

        #endregion
        #region Methods
        #region Abstract method from IDataObjectBase
        /// <summary>
        /// Byte serialisation is not provided: this method and both FromByte overloads throw on
        /// every call.
        /// </summary>
        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion

        /// <summary>
        /// Opens its own connection, delegates to the connection overload and destroys the
        /// connection in finally. Destroy sits in its own try, so an exception there is logged
        /// without replacing the result. Returns false on any failure.
        /// </summary>
        public bool RetrieveKeywordsFromDB()
        {
            bool retVal = false;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {

                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("RetrieveKeywordsFromDB", m_LogType);

                retVal = RetrieveKeywordsFromDB(ipRemoteDb);

            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.AddException(m_LogType, ex);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Reloads keywords from LogKeyword joined to Keyword for this ID, ordered by Num.
        /// SaveKeywords writes each keyword's list index as Num, so keywords saved as A, B, C come
        /// back in that order. Uses the caller's connection and leaves it open.
        /// </summary>
        public bool RetrieveKeywordsFromDB(CIpRemoteDb.CIpRemoteDb _IpRemoteDB)
        {
            bool retVal = false;

            // The old list is dropped before the query. After a failed query the log therefore
            // holds an empty list, or whatever SelectFromDB put in its out argument, rather than
            // the previous keywords.
            m_Keywords = new List<Keyword>();

            try
            {
                if (SelectFromDB<Keyword>(_IpRemoteDB, "SELECT Keyword.* FROM LogKeyword JOIN Keyword ON KWID = Keyword.ID  where LogID = @1 ORDER BY NUm ASC", new object[] { m_ID.Value }, false, out m_Keywords) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    retVal = true;
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            return retVal;
        }

        /// <summary>
        /// Same shape as RetrieveKeywordsFromDB(), except that Destroy is not in its own try, so an
        /// exception thrown by it leaves this method.
        /// </summary>
        public bool SaveKeywords()
        {
            bool retVal = false;
            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb(XML_LOG_LOG, m_LogType);

                retVal = SaveKeywords(ipRemoteDb);
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            finally
            {
                if (ipRemoteDb != null)
                {
                    ipRemoteDb.Destroy();
                    ipRemoteDb = null;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Initializes the keyword list
        /// </summary>
        public void InitKeywords()
        {
            // Only replaces the in-memory list. A later SaveKeywords then deletes every LogKeyword
            // row of this log and inserts none.
            try
            {
                m_Keywords = new List<Keyword>();
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Rewrites all keyword links of this log. It deletes every LogKeyword row for ID, then for
        /// each keyword finds or creates its Keyword row and inserts a link with its list index as
        /// Num. Returns false when m_Keywords is null (nothing touched) or the delete fails;
        /// otherwise true, whatever the per-keyword steps return.
        /// </summary>
        public bool SaveKeywords(CIpRemoteDb.CIpRemoteDb IpRemoteDb)
        {
            bool bRetVal = false;
            int logKeywordID = 0;

            try
            {
                if (m_Keywords != null)
                {

                    Int32 nbRowsAffected = 0;

                    // Deleting first makes the rewrite complete: keywords removed from the list
                    // lose their link, and Num values are renumbered from 0 in list order.
                    TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode deleteReturnCode = IpRemoteDb.Delete(out nbRowsAffected, "DELETE FROM LogKeyword WHERE LogID = @1", new object[] { m_ID.Value });

                    if (deleteReturnCode == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        // deleteReturnCode is not reassigned inside the loop, so once the delete
                        // has succeeded every keyword is visited.
                        for (int i = 0; i < m_Keywords.Count && deleteReturnCode == (int)TorvoLinReturnCode.General.Default.OK; i++)
                        {
                            // Reset for each keyword so that a match found for the previous
                            // keyword is not reused.
                            logKeywordID = -1;

                            object tmpKeywordID = null;
                            // See if the keyword exists allready !
                            try
                            {
                                // The value is compared for equality, so '%' or '_' in a keyword
                                // are matched literally.
                                string sqlQueryForKeywordID = "SELECT ID From Keyword WHERE LOWER(RTRIM(Value)) = @1";

                                // Looks up an existing keyword by text, ignoring case and trailing
                                // blanks: the parameter is trimmed and lowercased, and the column
                                // passes through RTRIM and LOWER. Example: a list value ' News '
                                // becomes 'news' and matches a stored 'NEWS  '. Only an Int32
                                // result is accepted; anything else leaves -1.
                                if (IpRemoteDb.Scalar(ref tmpKeywordID, sqlQueryForKeywordID, new object[] { m_Keywords[i].Value.Value.Trim().ToLower() }) == (int)TorvoLinReturnCode.General.Default.OK
                                && tmpKeywordID != DBNull.Value
                                && tmpKeywordID != null && tmpKeywordID is Int32)
                                {
                                    logKeywordID = (Int32)tmpKeywordID;
                                }

                            }
                            catch (Exception ex)
                            {
                                // A failed lookup is logged, and the keyword goes on as unmatched.
                                CLog.AddException(m_LogType, ex);
                            }

                            // A text match is adopted only by a keyword without a positive ID, and
                            // LoadFromDB then refreshes that keyword from the matched row. A
                            // keyword that already has a positive ID keeps it even if its text
                            // matches another row.
                            if (logKeywordID > 0)
                            {
                                if (m_Keywords[i].ID.IsNull || m_Keywords[i].ID.Value <= 0)
                                {
                                    m_Keywords[i].ID.Value = logKeywordID;
                                    m_Keywords[i].LoadFromDB(false);
                                }
                            }

                            // Still no ID, so the keyword is treated as new and a missing Type
                            // defaults to USER. Because of && short-circuiting, InsertInDB runs
                            // only when LoadFromDB returns false, and an error is logged when both
                            // return false.
                            if (m_Keywords[i].ID.IsNull)
                            {
                                if (m_Keywords[i].Type.IsNull)
                                {
                                    m_Keywords[i].Type.Value = KeywordType.USER;
                                }
                                if (m_Keywords[i].LoadFromDB(false) == false && m_Keywords[i].InsertInDB(false) == false)
                                {
                                    CLog.AddError(m_LogType, " Save Log : error saving keywords in database!!!");
                                }
                            }

                            // A link row is written only for keywords that now have an ID. The
                            // return code of Insert is not checked, so a failed link does not
                            // change the result.
                            if (!m_Keywords[i].ID.IsNull)//dont insert it it has not been saved or found in the DB 
                            {
                                IpRemoteDb.Insert(out nbRowsAffected, "INSERT INTO LogKeyword(LogID,KWID, Num) VALUES (@1,@2,@3)",
                                    new object[] { m_ID.Value, m_Keywords[i].ID.Value, i });
                            }
                        }

                        // This condition holds whenever the delete succeeded, since the loop never
                        // changes deleteReturnCode; the result therefore reflects the delete
                        // alone.
                        if (deleteReturnCode == (int)TorvoLinReturnCode.General.Default.OK)
                        {
                            bRetVal = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            return bRetVal;
        }

        /// <summary>
        /// Loads the row through the base class on the given connection, then reloads keywords. The
        /// keyword reload uses the parameterless RetrieveKeywordsFromDB, which opens a second
        /// connection rather than using _IpRemoteDb. Returns true only when both steps succeed.
        /// </summary>
        public bool LoadFromDBEx(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _SetWasChanged)
        {
            bool retVal = false;

            try
            {
                retVal = base.LoadFromDB(_IpRemoteDb, _SetWasChanged);

                if (retVal)
                {
                    retVal = RetrieveKeywordsFromDB();
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            return retVal;
        }

        /// <summary>
        /// Opens a connection, runs the connection overload and destroys the connection in finally.
        /// Exceptions at any level are logged and give false.
        /// </summary>
        public bool LoadFromDBEx(bool _SetWasChanged)
        {
            bool bRetVal = false;

            try
            {
                CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
                SqlDataReader reader = null;

                try
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("Log.LoadFromDBEX", m_LogType);

                    bRetVal = LoadFromDBEx(ipRemoteDb, _SetWasChanged);

                }
                catch (Exception ex)
                {
                    CLog.AddException(m_LogType, ex);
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

                        if (ipRemoteDb != null)
                        {
                            ipRemoteDb.Destroy();
                            ipRemoteDb = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.AddException(m_LogType, ex);
                    }
                }
                return bRetVal;

            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            return bRetVal;
        }

        /// <summary>
        /// Saves the row, then its keyword links, then, for a new log with a user, an owner row in
        /// LogAccess, all on the given connection. WasChanged flags are reset once at the end if
        /// asked, and that reset runs even when an earlier step failed. Returns false if the row or
        /// keyword save fails.
        /// </summary>
        public bool SaveIntoDBEx(CIpRemoteDb.CIpRemoteDb _IpRemoteDb, bool _ResetWasChanged, int? _UserID)
        {
            bool retVal = false;

            try
            {
                // Captured before the save, because afterwards ID holds the row key used in the
                // LogAccess insert and no longer shows whether the row existed.
                bool bNew = ID.IsNull;
                //Do not reset WasChanged.
                retVal = SaveIntoDB(_IpRemoteDb, false);

                // Keywords are saved only after the row save succeeded, so ID is available as the
                // LogID of the LogKeyword rows.
                if (retVal && m_Keywords != null)
                {
                    retVal = SaveKeywords(_IpRemoteDb);
                }

                if (retVal && _UserID != null)
                {
                    if (bNew)
                    {
                        Int32 nbRowsAffected = -1;
                        // IsProprio true marks the saving user on the new log. The Insert return
                        // code is not checked and does not affect the result.
                        _IpRemoteDb.Insert(out nbRowsAffected, "INSERT INTO LogAccess(LogID,UserID,IsProprio) VALUES(@1,@2,@3)", new object[] { ID.Value, _UserID, true });
                    }
                }

                if (_ResetWasChanged)
                {
                    ResetAllWasChanged();
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            return retVal;
        }

        /// <summary>
        /// Connection-owning wrapper around the overload above. Errors from opening, saving or
        /// destroying are logged and give false.
        /// </summary>
        public bool SaveIntoDBEx(bool _ResetWasChanged, int? _UserID)
        {
            bool retVal = false;

            try
            {

                CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

                try
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("Log.SaveIntoDBEx", m_LogType);


                    retVal = SaveIntoDBEx(ipRemoteDb, _ResetWasChanged, _UserID);
                }
                catch (Exception ex)
                {
                    CLog.AddException(m_LogType, ex);
                }
                finally
                {
                    try
                    {
                        if (ipRemoteDb != null)
                        {
                            ipRemoteDb.Destroy();
                            ipRemoteDb = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        CLog.AddException(m_LogType, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            return retVal;
        }

        /// <summary>
        /// Clones through the base, then gives the copy a new keyword list filled with
        /// Keyword.Clone() results, so adding or removing keywords on one object does not change
        /// the other's list. If m_Keywords is null, the exception is logged and the clone is
        /// returned with an empty list.
        /// </summary>
        public object CloneEx()
        {
            Log RetVal = null;

            try
            {

                RetVal = (Log)base.Clone();

                RetVal.m_Keywords = new List<Keyword>();
                for (int i = 0; i < m_Keywords.Count; i++)
                {
                    RetVal.m_Keywords.Add((Keyword)m_Keywords[i].Clone());
                }

            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            return RetVal;
        }

        /// <summary>
        /// Write xmldoc based on Log information. This xmldoc is added to passed xmldoc.
        /// </summary>
        /// <param name="_doc"></param>
        /// <param name="_AddThirdPartyID"></param>
        /// <param name="_parentLogsheet"></param>
        /// <returns></returns>
        public XmlElement ToXml(XmlDocument _doc, bool _AddThirdPartyID, Logsheet _parentLogsheet)
        {
            // Exports with ExportForClip false. The four-argument overload forwards to ToXmlV2, so
            // both ToXml overloads produce the V2 layout.
            return ToXml(_doc, _AddThirdPartyID, _parentLogsheet, false);
        }

        /// <inheritdoc cref="IpdDataObject.Log.ToXml(XmlDocument, bool, Logsheet)"/>
        public XmlElement ToXml(XmlDocument _doc, bool _AddThirdPartyID, Logsheet _parentLogsheet, bool ExportForClip)
        {
            return ToXmlV2(_doc, _AddThirdPartyID, _parentLogsheet, ExportForClip);
        }

        /// <summary>
        /// Write doc with metadata added
        /// </summary>
        /// <param name="_doc">XML doc to construct</param>
        /// <param name="_AddThirdPartyID">Used to know if we want to export with auto generated Guid or ThirdParty_ID</param>
        /// <param name="_ExportForClip">True if export for clip</param>
        /// <returns></returns>
        public XmlElement ToXmlV1(XmlDocument _doc, bool _AddThirdPartyID, Logsheet _parentLogsheet, bool _ExportForClip)
        {
            // V1 layout with no offset, so the timecode is written as stored.
            return ToXmlV1(_doc, _AddThirdPartyID, _parentLogsheet, _ExportForClip, string.Empty);
        }

        public XmlElement ToXmlV1(XmlDocument _doc, bool _AddThirdPartyID, Logsheet _parentLogsheet, bool _ExportForClip, string _offsetTC)
        {
            return ToXmlV1(_doc, null, _AddThirdPartyID, _parentLogsheet, _ExportForClip, _offsetTC);
        }

        /// <summary>
        /// Builds a new Log element in the V1 layout. It contains identity attributes named as
        /// FromXml reads them (Guid, Guid_LOGSHEET_ID), the date as MM/dd/yyyy, TC, description,
        /// interest level, the video format number, keywords as Label attributes and the log's
        /// metadata.
        /// </summary>
        public XmlElement ToXmlV1(XmlDocument _doc, XmlElement _elemToMergeWith, bool _AddThirdPartyID, Logsheet _parentLogsheet, bool _ExportForClip, string _offsetTC)
        {

            XmlElement RetVal = null;

            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            SqlDataReader reader = null;

            try
            {

                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("ToXml", m_LogType);

                RetVal = _doc.CreateElement(XML_LOG_LOG);
                
                // Identity attributes are written when either flag is set. _parentLogsheet is
                // dereferenced here, so with a null parent the exception ends in the catch block
                // and the returned element carries only its name.
                if (_AddThirdPartyID || _ExportForClip)
                {
                    RetVal.SetAttribute("Guid", Guid.Value.ToString());
                    if (!ThirdParty_ID.IsNull)
                    {
                        RetVal.SetAttribute(XML_LOG_THIRDPARTYID, ThirdParty_ID.Value);
                    }

                    if (!_parentLogsheet.Guid.IsNull)
                    {
                        RetVal.SetAttribute("Guid_LOGSHEET_ID", _parentLogsheet.Guid.Value.ToString());
                    }
                    if (!_parentLogsheet.ThirdParty_ID.IsNull)
                    {
                        RetVal.SetAttribute(XML_LOG_THIRDPARTYLSID, _parentLogsheet.ThirdParty_ID.Value);
                    }
                    if (!_parentLogsheet.ID.IsNull)
                    {
                        RetVal.SetAttribute(XML_LOG_LSID, _parentLogsheet.ID.Value.ToString());
                    }
                }
                // Offset handling: an empty or unparsable _offsetTC leaves the timecode as stored.
                // A valid one is converted to a field count for this timecode's video format and
                // then subtracted or added; e.g. '-00:00:01:00' subtracts the fields that make up
                // one second.
                TimeCode tcNode = TimeCodeTod.Value;

                //-- Check parameter _offsetTC to identify timecode offset
                //-- Include offset timecode for MAM file and XDCam file timecodes
                uint nbFieldOffset = 0;
                bool isNegative = false;
                bool isValidOffsetTC = TryParseOffsetTC(_offsetTC, tcNode.VideoFormat, out nbFieldOffset, out isNegative);
                if (isValidOffsetTC)
                {
                    if (isNegative)
                    {
                        tcNode -= nbFieldOffset;
                    }
                    else
                    {
                        tcNode += nbFieldOffset;
                    }
                }
                //-- --
                                

                XmlElement Node = _doc.CreateElement(XML_LOG_DATE);
                // Invariant culture keeps the MM/dd/yyyy text the same whatever the machine's
                // locale.
                RenlaNix.XmlTools.SetElementValue(Node, tcNode.ToDateTime().ToString("MM/dd/yyyy", System.Globalization.DateTimeFormatInfo.InvariantInfo));
                RetVal.AppendChild(Node);

                Node = _doc.CreateElement(XML_LOG_TC);
                RenlaNix.XmlTools.SetElementValue(Node, tcNode.ToString());
                RetVal.AppendChild(Node);
                
                Node = _doc.CreateElement(XML_LOG_DESCRIPTION);
                RenlaNix.XmlTools.SetElementValue(Node, Description.Value);
                RetVal.AppendChild(Node);

                Node = _doc.CreateElement(XML_LOG_INTERESTLEVEL);
                RenlaNix.XmlTools.SetElementValue(Node, InterestLevel.Value.ToString());
                RetVal.AppendChild(Node);

                Node = _doc.CreateElement(XML_LOG_VIDEOFORMAT);
                // Written as the enum's byte value, which FromXml reads back with Byte.Parse.
                RenlaNix.XmlTools.SetElementValue(Node, ((byte)TimeCodeTod.Value.VideoFormat).ToString());
                RetVal.AppendChild(Node);
                
                // Keywords
                RetrieveKeywordsFromDB();
                // The call just above reloads keywords from the database and replaces the
                // in-memory list, so unsaved keyword edits are neither exported nor kept on the
                // object.
                if (Keywords.Count > 0)
                {
                    XmlElement NodeKeywords = _doc.CreateElement(XML_LOG_KWDS);
                    RetVal.AppendChild(NodeKeywords);
                    for (int i = 0; i < Keywords.Count; i++)
                    {
                        // V1 puts the keyword text in a Label attribute, which is what FromXml
                        // reads.
                        Node = _doc.CreateElement("Keyword");
                        Node.SetAttribute("Label", Keywords[i].Value.Value.Trim());
                        // Type names are lowercased and then given a capital first letter, e.g.
                        // USER becomes User; the importers uppercase the name again before
                        // Enum.Parse.
                        Node.SetAttribute(XML_LOG_KWDTYPE, StringExtend.IPD_CapitalizeFirstChar(Keywords[i].Type.ToString().ToLower()));
                        NodeKeywords.AppendChild(Node);
                    }
                    
                }

                // Metadata
                if (MetadataController.CurrentProfile != null)
                {
                    // Metadata is encoded only when the controller has a profile; EncodeDataXMLV1
                    // builds a separate node that is appended to the log element.
                    RetVal.AppendChild(MetadataController.CurrentProfile.EncodeDataXMLV1(MetadataController, _doc));
                }

            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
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

                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.AddException(m_LogType, ex);
                }
            }

            return RetVal;
        }

        /// <summary>
        /// Forwards with the logsheet user field flag set to true.
        /// </summary>
        public XmlElement ToXmlV2(XmlDocument _doc, bool _AddThirdPartyID, Logsheet _parentLogsheet, bool ExportForClip)
        {
            return ToXmlV2(_doc, _AddThirdPartyID, _parentLogsheet, ExportForClip, true);
        }

        /// <summary>
        /// Namespaced export: the given prefix and namespace are used for created elements, with no
        /// merge target and no offset.
        /// </summary>
        public XmlElement ToXmlV2(XmlDocument _doc, string _prefix, string _namespaceUri, bool _AddThirdPartyID, Logsheet _parentLogsheet, bool ExportForClip)
        {
            return ToXmlV2(_doc, null, _prefix, _namespaceUri, _AddThirdPartyID, _parentLogsheet, ExportForClip, true, string.Empty);
        }

        /// <summary>
        /// Forwards with an empty offset, so timecodes are not shifted.
        /// </summary>
        public XmlElement ToXmlV2(XmlDocument _doc, bool _AddThirdPartyID, Logsheet _parentLogsheet, bool ExportForClip, bool _WithLogsheetUserField)
        {
            return ToXmlV2(_doc, _AddThirdPartyID, _parentLogsheet, ExportForClip, _WithLogsheetUserField, string.Empty);
        }

        /// <summary>
        /// Try parsing one of the following string formats: [+/-]HH:MM:SS:FF ; [+/-]HHMMSSFF
        /// </summary>
        /// <param name="_offsetTC">Timecode string to parse</param>
        /// <param name="_videoFormat">Video Format</param>
        /// <param name="_fieldoffset">Number of fields corresponding to _offsetTC, 0 by default</param>
        /// <param name="_isNegative">If _offSetTC is specified as negative, default false</param>
        /// <returns>True if it succeeds.</returns>
        private bool TryParseOffsetTC(string _offsetTC, LSM_Video _videoFormat, out uint _fieldoffset, out bool _isNegative)
        {
            // Accepts either [+/-]HH:MM:SS:FF, which must carry a sign, or HHMMSSFF with an
            // optional sign, and turns it into a field count through TimeCode.ToIRQ for
            // _videoFormat. The out values are meaningful only when it returns true, because
            // _isNegative may already be true when a later step fails.
            bool retVal = false;
            _fieldoffset = 0;
            _isNegative = false;
            try
            {
                // An empty string returns false at once; null throws here and is caught, also
                // giving false.
                if (_offsetTC.Length > 0)
                {
                    int hour, minutes, seconds;
                    uint fields;
                    string offsetTCPart;

                    //validate [+/-]HH:MM:SS:FF format
                    System.Text.RegularExpressions.Regex validator = new System.Text.RegularExpressions.Regex("^(\\+|-)[0-9]{2}(:[0-9]{2}){3}$");
                    // Only a signed colon form matches. Example: '+01:02:03:04' matches and
                    // becomes '+01020304'. The unsigned '01:02:03:04' does not match, keeps its
                    // colons and later fails when ':0' will not parse as minutes.
                    bool isAValidOffset = validator.IsMatch(_offsetTC);

                    //A valid [+/-]HH:MM:SS:FF is brought back to [+/-]HHMMSSFF
                    if (isAValidOffset)
                    {
                        _offsetTC = _offsetTC.Replace(":", "");
                    }

                    //Parse [+/-]HHMMSSFF, split when not numeric or no sign found
                    int curCharacter = 0;

                    //Check [+/- prefix and go next character
                    if (_offsetTC.StartsWith("+"))
                    {
                        curCharacter++;
                    }
                    else if (_offsetTC.StartsWith("-"))
                    {
                        _isNegative = true;
                        curCharacter++;
                    }

                    //Extract the Hours
                    offsetTCPart = _offsetTC.Substring(curCharacter, 2);
                    // Each pair is read at the current position, and the position moves on by two
                    // only after a successful parse. So '-01020304' yields hour 1, minutes 2,
                    // seconds 3, fields 4 and a negative offset. A string too short for four pairs
                    // throws in Substring and is caught.
                    if (Int32.TryParse(offsetTCPart, out hour))
                    {
                        curCharacter += 2;

                        //Extract the Minutes
                        offsetTCPart = _offsetTC.Substring(curCharacter, 2);
                        if (Int32.TryParse(offsetTCPart, out minutes))
                        {
                            curCharacter += 2;

                            //Extract the Seconds
                            offsetTCPart = _offsetTC.Substring(curCharacter, 2);
                            if (Int32.TryParse(offsetTCPart, out seconds))
                            {
                                curCharacter += 2;

                                //Extract the Fields
                                offsetTCPart = _offsetTC.Substring(curCharacter, 2);
                                if (uint.TryParse(offsetTCPart, out fields))
                                {
                                    // The parts become a TimeCode on a fixed day with the given
                                    // format, and ToIRQ turns it into a count of fields, so the
                                    // same text gives different counts for different formats. An
                                    // hour above 23, or minutes or seconds above 59, make the
                                    // DateTime constructor throw, which is caught.
                                    TimeCode tcOffset = new TimeCode(new DateTime(1970, 1, 1, hour, minutes, seconds), fields, false, _videoFormat, TC_TYPE.TOD);
                                    _fieldoffset = (uint)tcOffset.ToIRQ();
                                    retVal = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            return retVal;
        }

        /// <summary>
        /// Add _parentLogsheet to doc
        /// One ctrl this logsheet if _AddThirdPartyID is true so it must be set prior
        /// </summary>
        /// <param name="_doc">XML doc to construct</param>
        /// <param name="_AddThirdPartyID">Used to know if we want to export with auto generated Guid or ThirdParty_ID</param>
        /// <param name="ExportForClip">True if export for clip</param>
        /// <returns></returns>
        public XmlElement ToXmlV2(XmlDocument _doc, bool _AddThirdPartyID, Logsheet _parentLogsheet, bool ExportForClip, bool _WithLogsheetUserField, string _offsetTC)
        {
            // Forwards with no merge target and empty prefix and namespace.
            return ToXmlV2(_doc, null, "", "", _AddThirdPartyID, _parentLogsheet, ExportForClip, _WithLogsheetUserField, _offsetTC);
        }

        /// <summary>
        /// Add _parentLogsheet to doc. One ctrl this logsheet if _AddThirdPartyID is true so it must be set prior
        /// </summary>
        /// <param name="_doc">XML doc to construct</param>
        /// <param name="_AddThirdPartyID">Used to know if we want to export with auto generated Guid or ThirdParty_ID</param>
        /// <param name="ExportForClip">True if export for clip</param>
        /// <returns></returns>
        public XmlElement ToXmlV2(XmlDocument _doc, XmlElement _elemToMergeWith, string _prefix, string _namespaceUri, bool _AddThirdPartyID, Logsheet _parentLogsheet, bool ExportForClip, bool _WithLogsheetUserField, string _offsetTC)
        {
            // V2 export. It writes into _elemToMergeWith when that is a Log element, otherwise
            // into a new one. When merging, nodes for values that are now absent are removed so
            // the element matches the log; a fresh element has no such nodes, so the removals do
            // nothing there. ExportForClip drops the user timecode, primary type, video format,
            // logsheet identity and associated clips.
            XmlElement RetVal = null;

            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            SqlDataReader reader = null;

            bool bMergeWithElement = false;

            try
            {

                // This connection serves the database GUID attribute and the associated-clips
                // query further down.
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("ToXml", m_LogType);

                // Merging happens only when the given element's name equals "Log", compared
                // case-insensitively; otherwise a new element is created.
                if ((_elemToMergeWith != null) &&
                    (_elemToMergeWith.LocalName.Equals(XML_LOG_LOG, StringComparison.OrdinalIgnoreCase)))
                {
                    RetVal = _elemToMergeWith;
                    bMergeWithElement = true;
                }
                else
                {
                    RetVal = _doc.CreateElement(_prefix, XML_LOG_LOG, _namespaceUri);
                }

                // Fixed format version, written on every V2 element whether merged or new.
                RetVal.SetAttribute(XML_LOG_VERSION, "2.0.1");

                #region Log Guid
                // Clip exports get only the log GUID and DBVersion. Other exports also get the
                // third-party id, logsheet GUID, third-party logsheet id, logsheet ID and the
                // source database's GUID, under the names FromXmlV2 reads back.
                if (_AddThirdPartyID || ExportForClip)
                {
                    RetVal.SetAttribute(XML_LOG_GUID, Guid.Value.ToString());
                    RetVal.SetAttribute(XML_LOG_DBVERSION, this.Version.Value.ToString());
                    //in clip mode we do not add these nodes
                    if (!ExportForClip)
                    {
                        if (!ThirdParty_ID.IsNull)
                        {
                            RetVal.SetAttribute(XML_LOG_THIRDPARTYID, ThirdParty_ID.Value);
                        }

                        // _parentLogsheet is used here without a null check, so a non-clip export
                        // with identity attributes needs a parent.
                        RetVal.SetAttribute(XML_LOG_LSGUID, _parentLogsheet.Guid.Value.ToString());
                        if (!_parentLogsheet.ThirdParty_ID.IsNull)
                        {
                            RetVal.SetAttribute(XML_LOG_THIRDPARTYLSID, _parentLogsheet.ThirdParty_ID.Value);
                        }
                        RetVal.SetAttribute(XML_LOG_LSID, _parentLogsheet.ID.Value.ToString());
                        RetVal.SetAttribute(XML_LOG_DBGUID, ipRemoteDb.GetGuid().ToString());
                    }
                }
                #endregion

                // Same offset handling as in ToXmlV1, applied to the time-of-day timecode.
                TimeCode tcNode = TimeCodeTod.Value;

                //-- Check parameter _offsetTC to identify timecode offset
                //-- Include offset timecode for MAM file and XDCam file timecodes
                uint nbFieldOffset = 0;
                bool isNegative = false;
                bool isValidOffsetTC = TryParseOffsetTC(_offsetTC, tcNode.VideoFormat, out nbFieldOffset, out isNegative);
                if (isValidOffsetTC)
                {
                    if (isNegative)
                    {
                        tcNode -= nbFieldOffset;
                    }
                    else
                    {
                        tcNode += nbFieldOffset;
                    }
                }
                //-- --


                XmlElement Node = RenlaNix.XmlTools.CreateOrUseExistingNode(_doc, RetVal, _prefix, XML_LOG_DATE, _namespaceUri, !bMergeWithElement);
                // The last argument of CreateOrUseExistingNode is true for a fresh element and
                // false when merging, so a merge reuses the existing Date node. The date text
                // comes from CUtil.DateTimeToDateString, the counterpart of the
                // DateStringToDateTime call in FromXmlV2.
                RenlaNix.XmlTools.SetElementValue(Node, RenlaNix.CUtilities.CUtil.DateTimeToDateString(tcNode.ToDateTime()));

                Node = RenlaNix.XmlTools.CreateOrUseExistingNode(_doc, RetVal, _prefix, XML_LOG_TC, _namespaceUri, !bMergeWithElement);
                RenlaNix.XmlTools.SetElementValue(Node, tcNode.ToString());

                #region User Tc
                // The user timecode is shifted separately because the field count for an offset
                // depends on the video format of the timecode it is applied to.
                if (!ExportForClip)
                {
                    TimeCode usrTcNode = TimeCodeUser.Value;
                    //-- Check parameter _offsetTC to identify timecode offset
                    //-- Include offset timecode for MAM file and XDCam file timecodes
                    uint nbFieldOffsetForUserTC = 0;
                    bool isNegativeForUserTC = false;

                    bool isValidOffsetTCForUserTC = TryParseOffsetTC(_offsetTC, usrTcNode.VideoFormat, out nbFieldOffsetForUserTC, out isNegativeForUserTC);
                    if (isValidOffsetTCForUserTC)
                    {
                        if (isNegativeForUserTC)
                        {
                            usrTcNode -= nbFieldOffsetForUserTC;
                        }
                        else
                        {
                            usrTcNode += nbFieldOffsetForUserTC;
                        }
                    }
                    //-- --

                    Node = RenlaNix.XmlTools.CreateOrUseExistingNode(_doc, RetVal, _prefix, XML_LOG_DATEUSER, _namespaceUri, !bMergeWithElement);
                    // DateUser uses invariant dd-MMM-yyyy text, which FromXmlV2 reads with
                    // CUtil.StringToDateTime.
                    RenlaNix.XmlTools.SetElementValue(Node, usrTcNode.ToDateTime().ToString("dd-MMM-yyyy", System.Globalization.DateTimeFormatInfo.InvariantInfo));

                    Node = RenlaNix.XmlTools.CreateOrUseExistingNode(_doc, RetVal, _prefix, XML_LOG_TCUSER, _namespaceUri, !bMergeWithElement);
                    RenlaNix.XmlTools.SetElementValue(Node, usrTcNode.ToString());

                    #region Primary TC
                    Node = RenlaNix.XmlTools.CreateOrUseExistingNode(_doc, RetVal, _prefix, XML_LOG_TCTABLE, _namespaceUri, !bMergeWithElement);
                    // TCTable carries PrimaryType as its byte value, which FromXmlV2 reads with
                    // Convert.ToByte.
                    RenlaNix.XmlTools.SetElementValue(Node, ((byte)PrimaryType.Value).ToString());
                    #endregion
                }
                else
                {
                    // In clip mode these nodes are removed so that a merged element does not keep
                    // values from an earlier full export.
                    RenlaNix.XmlTools.RemoveNode(RetVal, XML_LOG_DATEUSER);
                    RenlaNix.XmlTools.RemoveNode(RetVal, XML_LOG_TCUSER);
                    RenlaNix.XmlTools.RemoveNode(RetVal, XML_LOG_TCTABLE);
                }
                #endregion

                Node = RenlaNix.XmlTools.CreateOrUseExistingNode(_doc, RetVal, _prefix, XML_LOG_DESCRIPTION, _namespaceUri, !bMergeWithElement);
                RenlaNix.XmlTools.SetElementValue(Node, Description.Value);

                Node = RenlaNix.XmlTools.CreateOrUseExistingNode(_doc, RetVal, _prefix, XML_LOG_TAPEID, _namespaceUri, !bMergeWithElement);
                RenlaNix.XmlTools.SetElementValue(Node, TapeID.Value);

                Node = RenlaNix.XmlTools.CreateOrUseExistingNode(_doc, RetVal, _prefix, XML_LOG_INTERESTLEVEL, _namespaceUri, !bMergeWithElement);
                RenlaNix.XmlTools.SetElementValue(Node, InterestLevel.Value.ToString());

                #region Highlight Color
                Node = RenlaNix.XmlTools.CreateOrUseExistingNode(_doc, RetVal, _prefix, XML_LOG_COLOUR, _namespaceUri, !bMergeWithElement);
                // Colour holds the raw byte of the highlight colour; the hex strings below are
                // chosen from the same value.
                RenlaNix.XmlTools.SetElementValue(Node, ((byte)m_HighlightColor).ToString());

                string _rgbColour = "";

                // Each listed colour maps to a fixed hex string; None and values not listed give
                // an empty string.
                switch ((LogColor)(byte)m_HighlightColor)
                {
                    case RenlaNix.CIPRemoteConstants.LogColor.None:
                        _rgbColour = "";
                        break;
                    case RenlaNix.CIPRemoteConstants.LogColor.Yellow:
                        _rgbColour = "#FFFF80";
                        break;
                    case RenlaNix.CIPRemoteConstants.LogColor.Green:
                        _rgbColour = "#8AF885";
                        break;
                    case RenlaNix.CIPRemoteConstants.LogColor.Orange:
                        _rgbColour = "#FFB56A";
                        break;
                    case RenlaNix.CIPRemoteConstants.LogColor.Blue:
                        _rgbColour = "#9B9BFF";
                        break;
                    case RenlaNix.CIPRemoteConstants.LogColor.Red:
                        _rgbColour = "#FF6666";
                        break;
                    default:
                        break;
                }

                // An empty string removes any RGBColour node left on a merged element, and an
                // exception from that removal is ignored.
                if (_rgbColour.Length > 0)
                {
                    Node = RenlaNix.XmlTools.CreateOrUseExistingNode(_doc, RetVal, _prefix, XML_LOG_RGBCOLOUR, _namespaceUri, !bMergeWithElement);
                    RenlaNix.XmlTools.SetElementValue(Node, _rgbColour);
                }
                else
                {
                    try
                    {
                        RenlaNix.XmlTools.RemoveNode(RetVal, XML_LOG_RGBCOLOUR);
                    }
                    catch
                    {
                    }
                }

                string _braveRenColour = "";

                // BraverenColour is always written, #000000 being used for values not listed. Orange
                // maps to white here.
                switch ((LogColor)(byte)m_HighlightColor)
                {
                    case RenlaNix.CIPRemoteConstants.LogColor.None:
                        _braveRenColour = "";
                        break;
                    case RenlaNix.CIPRemoteConstants.LogColor.Yellow:
                        _braveRenColour = "#FFFF00";
                        break;
                    case RenlaNix.CIPRemoteConstants.LogColor.Green:
                        _braveRenColour = "#00FF00";
                        break;
                    case RenlaNix.CIPRemoteConstants.LogColor.Orange:
                        _braveRenColour = "#FFFFFF";
                        break;
                    case RenlaNix.CIPRemoteConstants.LogColor.Blue:
                        _braveRenColour = "#0000FF";
                        break;
                    case RenlaNix.CIPRemoteConstants.LogColor.Red:
                        _braveRenColour = "#FF0000";
                        break;
                    default:
                        _braveRenColour = "#000000";
                        break;
                }

                // None maps to an empty string, so no node is written. Unlike RGBColour, a node
                // already present on a merged element then keeps its earlier value.
                if (_braveRenColour.Length > 0)
                {
                    Node = RenlaNix.XmlTools.CreateOrUseExistingNode(_doc, RetVal, _prefix, XML_LOG_AVIDCOLOUR, _namespaceUri, !bMergeWithElement);
                    RenlaNix.XmlTools.SetElementValue(Node, _braveRenColour);
                }

                #endregion

                // VideoFormat is written as the byte of the time-of-day timecode's format outside
                // clip mode, and removed in clip mode.
                if (!ExportForClip)
                {
                    Node = RenlaNix.XmlTools.CreateOrUseExistingNode(_doc, RetVal, _prefix, XML_LOG_VIDEOFORMAT, _namespaceUri, !bMergeWithElement);
                    RenlaNix.XmlTools.SetElementValue(Node, ((byte)TimeCodeTod.Value.VideoFormat).ToString());
                }
                else
                {
                    RenlaNix.XmlTools.RemoveNode(RetVal, XML_LOG_VIDEOFORMAT);
                }
                
                // The Comment node is present only when FlagComment is 1, and its text comes from
                // the wrapper's ToString. Any other value removes the node.
                if (FlagComment.Value == 1)
                {
                    Node = RenlaNix.XmlTools.CreateOrUseExistingNode(_doc, RetVal, _prefix, XML_LOG_COMMENT, _namespaceUri, !bMergeWithElement);
                    RenlaNix.XmlTools.SetElementValue(Node, FlagComment.ToString());
                }
                else
                {
                    RenlaNix.XmlTools.RemoveNode(RetVal, XML_LOG_COMMENT);
                }

                // Keywords are reloaded from the database as in ToXmlV1, replacing the in-memory
                // list before it is written.
                RetrieveKeywordsFromDB();

                //Remove all existing keywords that are now not in the update
                
                XmlElement NodeKeywords = RenlaNix.XmlTools.SelectNode(RetVal, XML_LOG_KWDS);

                if (Keywords.Count > 0)
                {
                    // On a merged element, keyword nodes whose text matches no current keyword
                    // (ignoring case) are removed before the current keywords are written.
                    if (NodeKeywords != null)
                    {
                        for (int i = 0; i < NodeKeywords.ChildNodes.Count;i++)
                        {
                            bool bFound = false;
                            for (int j = 0; j < Keywords.Count; j++)
                            {
                                if (NodeKeywords.ChildNodes[i].InnerText.Equals(Keywords[j].Value.Value.Trim(), StringComparison.OrdinalIgnoreCase))
                                {
                                    bFound = true;
                                    break;
                                }
                            }
                            if (!bFound)
                            {
                                // ChildNodes is live, so a removal shifts the next node into slot
                                // i, and i-- makes the loop examine it. Example: children A, B, C
                                // with keywords A, C. B is removed at i=1, i drops to 0, and the
                                // next pass checks C at index 1.
                                NodeKeywords.RemoveChild(NodeKeywords.ChildNodes[i]);
                                i--;
                            }
                        }
                    }
                    else
                    {
                        // A fresh element, or a merged one without a Keywords node, gets a new
                        // container appended.
                        NodeKeywords = _doc.CreateElement(_prefix, XML_LOG_KWDS, _namespaceUri);
                        RetVal.AppendChild(NodeKeywords);
                    }

                    for (int i = 0; i < Keywords.Count; i++)
                    {
                        string kwValue = Keywords[i].Value.Value.Trim();

                        // When merging, an existing Keyword node with the same text (ignoring
                        // case) is updated in place. Otherwise CreateOrUseExistingNode supplies
                        // the node, and a new one is appended if none is returned.
                        if (bMergeWithElement)
                        {
                            Node = null;
                            List<XmlElement> lNodesKeyword = RenlaNix.XmlTools.SelectNodes(NodeKeywords, "Keyword");
                            for (int j = 0; j < lNodesKeyword.Count; j++)
                            {
                                if (lNodesKeyword[j].InnerText.Equals(kwValue, StringComparison.OrdinalIgnoreCase))
                                {
                                    Node = lNodesKeyword[j];
                                    break;
                                }
                            }
                        }
                        else
                        {
                            Node = RenlaNix.XmlTools.CreateOrUseExistingNode(_doc, NodeKeywords, "Keyword", true);
                        }
                        if (Node == null)
                        {
                            Node = _doc.CreateElement(_prefix, "Keyword", _namespaceUri);
                            NodeKeywords.AppendChild(Node);
                        }

                        // V2 writes the trimmed keyword text as element content, which FromXmlV2
                        // reads through InnerText, plus the type attribute.
                        RenlaNix.XmlTools.SetElementValue(Node, kwValue);
                        Node.SetAttribute(XML_LOG_KWDTYPE, StringExtend.IPD_CapitalizeFirstChar(Keywords[i].Type.ToString().ToLower()));
                    }
                }
                else
                {
                    // With no keywords, the whole container is removed from a merged element.
                    if (NodeKeywords != null)
                    {
                        NodeKeywords.ParentNode.RemoveChild(NodeKeywords);
                    }
                }
                
                // Associated clips come from the asset items linked to this log through LogAsset.
                // Each non-null identifier becomes one AssociatedClip node with a UmID attribute.
                if (!ExportForClip)
                {
                    List<string> lAssociateClipsUmid = new List<string>();

                    string sqlQueryForKeywordID = "SELECT ClipLouthID FROM AssetItem JOIN LogAsset ON LogAsset.AssetID = AssetItem.assetID WHERE LogID=@1";

                    if (ipRemoteDb.Select(ref reader, sqlQueryForKeywordID, new object[] { ID.Value }) == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (reader.Read())
                        {
                            if (!reader.IsDBNull(0))
                            {
                                lAssociateClipsUmid.Add(reader.GetString(0));
                            }
                        }
                        // The reader is closed and nulled here so the finally block does not close
                        // it a second time.
                        reader.Close();
                        reader = null;
                    }

                    if (lAssociateClipsUmid.Count > 0)
                    {
                        XmlElement assocClipsElem = null;

                        assocClipsElem = RenlaNix.XmlTools.SelectNode(RetVal, XML_LOG_ASSOCCLIPS);

                        if (assocClipsElem == null)
                        {
                            assocClipsElem = _doc.CreateElement(_prefix, XML_LOG_ASSOCCLIPS, _namespaceUri);
                            RetVal.AppendChild(assocClipsElem);
                        }
                        else
                        {
                            // Existing AssociatedClip children are cleared first, so the list
                            // matches the database rather than piling up across merges.
                            RenlaNix.XmlTools.RemoveAllChildNodes(assocClipsElem);
                        }

                        foreach (string s in lAssociateClipsUmid)
                        {
                            Node = RenlaNix.XmlTools.CreateOrUseExistingNode(_doc, assocClipsElem, _prefix, XML_LOG_ASSOCCLIP, _namespaceUri, true);
                            Node.SetAttribute(XML_LOG_UMID, s);
                        }
                    }
                    else
                    {
                        RenlaNix.XmlTools.RemoveNode(RetVal, XML_LOG_ASSOCCLIPS);
                    }
                }
                else if (bMergeWithElement)
                {
                    // Clip mode leaves clips out, and on a merged element any earlier
                    // AssociatedClips node is removed.
                    RenlaNix.XmlTools.RemoveNode(RetVal, XML_LOG_ASSOCCLIPS);
                }

                // Metadata
                if (MetadataController.CurrentProfile != null)
                {
                    XmlNode metaDataNode = null;
                    bool bIsMetadataUpdated = false;
                    // When merging, the encoder gets the element so it can update metadata in
                    // place. bIsMetadataUpdated true means that happened, and the returned node is
                    // then not appended.
                    metaDataNode = MetadataController.CurrentProfile.EncodeDataXMLV2(MetadataController, _doc, bMergeWithElement?RetVal:null, out bIsMetadataUpdated);
                    if (true != bIsMetadataUpdated)
                    {
                        RetVal.AppendChild(metaDataNode);
                    }            

                    //Get LogsheetSchema and UF
                    if (!_parentLogsheet.ProfileID.IsNull)
                    {
                        // When the parent logsheet has a profile, its metadata is loaded into a
                        // separate controller by profile and logsheet ID and appended. This sits
                        // inside the check on the log's own profile, so it is written only when
                        // the log has one, and AppendChild adds a fresh node on each call.
                        MetadataController PLogsheetController = new MetadataController();
                        PLogsheetController.LoadProfile(_parentLogsheet.ProfileID.Value, ProfileType.logsheet);
                        PLogsheetController.LoadValues(_parentLogsheet.ID.Value);

                        RetVal.AppendChild(PLogsheetController.CurrentProfile.EncodeDataXMLV2(PLogsheetController, _doc));
                    }
                }


                
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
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

                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.AddException(m_LogType, ex);
                }
            }

            return RetVal;
        }


        /// <summary>
        /// Generate XML delete
        /// </summary>
        /// <returns></returns>
        public XmlDocument ToXMLDelete()
        {
            // Builds a standalone document with a UTF-8 declaration and a DeleteLog root that
            // names the log by its Guid, plus ThirdParty_ID when set. It uses the V1 attribute
            // name Guid.
            XmlDocument RetVal = new XmlDocument();

            try
            {

                XmlDeclaration myXmlDeclaration = RetVal.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null);
                RetVal.InsertBefore(myXmlDeclaration, RetVal.DocumentElement);
                XmlElement Node = RetVal.CreateElement("DeleteLog");

                if (!m_ThirdParty_ID.IsNull)
                {
                    Node.SetAttribute(XML_LOG_THIRDPARTYID, m_ThirdParty_ID.Value);
                }

                Node.SetAttribute("Guid", m_Guid.Value.ToString());

                RetVal.AppendChild(Node);
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            return RetVal;
        }

        /// <summary>
        /// Extract information from XMLNODE to memeber and db.
        /// Important member ID should be set with an id value retrieve from a parent Logsheet.
        /// </summary>
        /// <remarks>
        /// Node date will be put in the field <b>Timecodetod</b>, and not in the field <b>Date</b>. 
        /// </remarks>
        public bool FromXml(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, XmlElement _LogNode, Logsheet ParentLogsheet, int? _UserID, bool _ResetWasChanged, out List<XMLReturnCode> ErrorList, out bool _isNewVersion, bool _CheckVersion)
        {
            // V1 import. It reads the log element into this object, resolves the parent logsheet,
            // finds a video format and parses the TC text, then updates the log found by Guid,
            // third-party id or ID, or inserts a new one. Returns false on any blocking problem
            // and lists details in ErrorList; problems such as a bad interest level are listed,
            // but the log is still saved. ParentLogsheet must not be null.
            bool BRetVal = true;
            // _isNewVersion starts true when versions are not checked, so the caller treats the
            // import as newer.
            if (!_CheckVersion)
            {
                _isNewVersion = true;
            }
            else
            {
                _isNewVersion = false;
            }

            ErrorList = new List<XMLReturnCode>();

            try
            {

                //Date will be put in the field <b>Timecodetod</b>, and not in the field <b>Date</b>.
                Int32 FieldsPerDay = 24;
                // Upper bounds for the last pair of the TC text: at most FieldsPerDay when the
                // format is VFPAL, at most FieldsPerSec otherwise. The bound itself is accepted.
                Int32 FieldsPerSec = 29;

                // DateTime.MinValue marks that no Date node was read.
                DateTime logTcDate = DateTime.MinValue;

                // Stays null until a VideoFormat node or a database fallback sets it.
                DataEnum<RenlaNix.CIPRemoteConstants.LSM_Video, Byte> ELogVideoFormat = new DataEnum<RenlaNix.CIPRemoteConstants.LSM_Video, Byte>();

                // Set when the XML names no logsheet but the log has an identifier. A log that is
                // then not found is reported as LOG_NOT_FOUND rather than inserted.
                bool LogsheetCreated = false;
                string logTcValue = "";

                #region LogGuid

                //Get GUID of logsheet from xml.
                if (ParentLogsheet != null && ParentLogsheet.ID.IsNull == false)
                {
                    // A caller-supplied parent ID takes priority; the logsheet attributes in the
                    // XML are read only when LogsheetID is still null.
                    LogsheetID.Value = ParentLogsheet.ID.Value;
                }
                if (LogsheetID.IsNull == true)// log had to be created
                {
                    if (_LogNode.HasAttribute("Guid_LOGSHEET_ID"))
                    {
                        ParentLogsheet.Guid.Value = new Guid(_LogNode.GetAttribute("Guid_LOGSHEET_ID"));
                    }

                    if (_LogNode.HasAttribute(XML_LOG_THIRDPARTYLSID))
                    {
                        // Third-party ids longer than 256 characters are cut to their first 256,
                        // the same length used when probing the Log table further down.
                        ParentLogsheet.ThirdParty_ID.Value = _LogNode.GetAttribute(XML_LOG_THIRDPARTYLSID).Length > 256 ? _LogNode.GetAttribute(XML_LOG_THIRDPARTYLSID).Substring(0, 256) : _LogNode.GetAttribute(XML_LOG_THIRDPARTYLSID);
                    }


                    // The numeric logsheet id is used only when no logsheet Guid came from the
                    // XML, and an unparsable value is ignored.
                    if (_LogNode.HasAttribute(XML_LOG_LSID) && ParentLogsheet.Guid.IsNull)
                    {
                        try
                        {
                            ParentLogsheet.ID.Value = Convert.ToInt32(_LogNode.GetAttribute(XML_LOG_LSID));
                        }
                        catch { }
                    }
                }
                //Third party id parsing must be here, it should not depend on the LSGuid presence
                if (_LogNode.HasAttribute(XML_LOG_THIRDPARTYID))
                {
                    ThirdParty_ID.Value = _LogNode.GetAttribute(XML_LOG_THIRDPARTYID).Length > 256 ? _LogNode.GetAttribute(XML_LOG_THIRDPARTYID).Substring(0, 256) : _LogNode.GetAttribute(XML_LOG_THIRDPARTYID);
                }

                // Get the log guid
                if (CUtil.HasNodeAttribute(_LogNode, "Guid"))
                {
                    // A malformed Guid string throws, and the outer catch returns false.
                    Guid.Value = new Guid(CUtil.GetAttributeValue(_LogNode, "Guid"));
                }

                // Get the db version
                if (_LogNode.HasAttribute(XML_LOG_DBVERSION))
                {
                    // Without DBVersion the log is treated as new, and the version comparisons
                    // further down are switched off.
                    this.Version.Value = Convert.ToInt32(_LogNode.GetAttribute(XML_LOG_DBVERSION));
                }
                else
                {
                    _isNewVersion = true;
                    _CheckVersion = false;
                }

                #endregion


                #region Log Time Code
                // need to have the format from assets
                // get the date from log sheets
                // get timecode for log

                #region Loop thru child nodes of log 3 date, tc, desc, int level, video list

                //Date will be put in the field <b>Timecodetod</b>, and not in the field <b>Date</b>.
                foreach (XmlNode LogChildNode in _LogNode.ChildNodes)
                {

                    // Child names are lowercased before comparison, so case does not matter. Name
                    // includes any prefix, so a prefixed element is not recognised here, unlike
                    // FromXmlV2, which uses LocalName. Non-element children such as text or
                    // comments are skipped.
                    if (LogChildNode is XmlElement)
                    {


                        if (LogChildNode.Name.ToLower() == XML_LOG_DATE.ToLower())
                        {
                            try
                            {
                                DateTime tmpDate = new DateTime();
                                // An unparsable date is recorded in ErrorList and blocks saving.
                                if (CUtil.DateStringToDateTime(LogChildNode.InnerText, out tmpDate))
                                {
                                    logTcDate = tmpDate;
                                }
                                else
                                {
                                    ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.INVALID_DATE, "", XML_LOG_DATE, "Date is invalid"));
                                    BRetVal = false;
                                }
                            }
                            catch
                            {

                                BRetVal = false;

                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.INVALID_DATE, "", XML_LOG_DATE, "Date is invalid"));
                            }
                        }
                        else if (LogChildNode.Name.ToLower() == XML_LOG_TC.ToLower())
                        {
                            logTcValue = LogChildNode.InnerText;
                        }
                        else if (LogChildNode.Name.ToLower() == XML_LOG_DESCRIPTION.ToLower())
                        {
                            Description.Value = LogChildNode.InnerText;
                        }
                        else if (LogChildNode.Name.ToLower() == XML_LOG_INTERESTLEVEL.ToLower())
                        {
                            try
                            {
                                // Byte.Parse limits the interest level to 0..255. A bad value is
                                // listed but does not block saving, and the null check further
                                // down sets 0.
                                InterestLevel.Value = Byte.Parse(LogChildNode.InnerText);
                            }
                            catch
                            {
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.INVALID_INTEREST_LEVEL, LogChildNode.InnerText, XML_LOG_INTERESTLEVEL, "Invalid interest level"));
                            }
                        }
                        else if (LogChildNode.Name.ToLower() == XML_LOG_VIDEOFORMAT.ToLower())
                        {
                            try
                            {
                                // The video format arrives as its byte value.
                                ELogVideoFormat.ValueByte = Byte.Parse(LogChildNode.InnerText);
                            }
                            catch
                            {
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.INVALID_VIDEO_FORMAT, LogChildNode.InnerText, XML_LOG_VIDEOFORMAT, "Invalid AV format"));
                            }
                        }

                        else if (LogChildNode.Name.ToLower() == XML_LOG_KWDS.ToLower())
                        {
                            List<string> lKeywordValue = new List<string>();
                            foreach (XmlNode LogKW in LogChildNode.ChildNodes)
                            {
                                // Only elements with a Label attribute count. Type is uppercased
                                // for Enum.Parse and left null when it names no KeywordType;
                                // SaveKeywords then makes it USER.
                                if ((LogKW is XmlElement) && ((XmlElement)LogKW).HasAttribute("Label"))
                                {
                                    Keyword logKW = new Keyword();

                                    logKW.Value.Value = ((XmlElement)LogKW).GetAttribute("Label");
                                    if (((XmlElement)LogKW).HasAttribute(XML_LOG_KWDTYPE))
                                    {
                                        try
                                        {
                                            logKW.Type.Value = (KeywordType)Enum.Parse(typeof(KeywordType), ((XmlElement)LogKW).GetAttribute(XML_LOG_KWDTYPE).ToUpper());
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }

                                    // Duplicates are filtered by exact, case-sensitive text, so
                                    // 'News', 'News', 'news' keeps 'News' and 'news', and
                                    // SaveKeywords later matches both to the same Keyword row.
                                    // Blank labels are skipped. Keywords are appended to the
                                    // current list, which is not cleared first.
                                    if (lKeywordValue.Contains(logKW.Value.Value) == false
                                        && logKW.Value.IsNull == false && logKW.Value.Value.Trim() != "")// Filter doublon & empty Keyword
                                    {
                                        lKeywordValue.Add(logKW.Value.Value);
                                        Keywords.Add(logKW);
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion

                // Description is cut to DESCRIPTION_MAX_LENGTH after the loop, so the limit
                // applies whatever the node order.
                if (!Description.IsNull && Description.Value.Length > DESCRIPTION_MAX_LENGTH)
                {
                    Description.Value = Description.Value.Substring(0, DESCRIPTION_MAX_LENGTH);
                }
                #region Find ids for logsheet

                // get record of logsheet in db.. from db id, guid or logsheet surrogate ie thirdpartyid
                // if logsheet exists then get logsheet db id

                // get logsheet id from db

                if (ParentLogsheet.Guid.IsNull == false ||
                    ParentLogsheet.ThirdParty_ID.IsNull == false ||
                    ParentLogsheet.ID.IsNull == false)
                {
                    // Parent resolution order: an ID with AutomaticExport set is accepted as it
                    // is; otherwise the logsheet is looked up by Guid, then by third-party id,
                    // then by loading the given ID. The Guid and third-party lookups reset
                    // ParentLogsheet and reload it from the found row, so the caller's object ends
                    // up holding the database copy.
                    bool bContinue = false;
                    if (ParentLogsheet.ID.IsNull == false && ParentLogsheet.AutomaticExport.IsNull == false)
                    {
                        bContinue = true;
                    }
                    if (bContinue == false && ParentLogsheet.Guid.IsNull == false)
                    {
                        Logsheet Logsheet = new Logsheet();

                        string sql = "Select * from Logsheet where Guid = @1";
                        List<Logsheet> LParentLogsheet = new List<Logsheet>();
                        Logsheet.SelectFromDB(sql, new object[] { ParentLogsheet.Guid.Value }, true, out LParentLogsheet);
                        if (LParentLogsheet.Count > 0)
                        {
                            ParentLogsheet.Reset(true);
                            ParentLogsheet.ID.Value = LParentLogsheet[0].ID.Value;
                            ParentLogsheet.LoadFromDB(true);
                            bContinue = true;
                        }
                    }

                    if (bContinue == false && ParentLogsheet.ThirdParty_ID.IsNull == false)
                    {
                        Logsheet Logsheet = new Logsheet();
                        string sql = "Select * from Logsheet where ThirdParty_ID = @1";
                        List<Logsheet> LParentLogsheet = new List<Logsheet>();
                        Logsheet.SelectFromDB(sql, new object[] { ParentLogsheet.ThirdParty_ID.Value }, true, out LParentLogsheet);
                        if (LParentLogsheet.Count > 0)
                        {
                            ParentLogsheet.Reset(true);
                            ParentLogsheet.ID.Value = LParentLogsheet[0].ID.Value;
                            ParentLogsheet.LoadFromDB(true);
                            bContinue = true;
                        }
                    }

                    if (bContinue == false && ParentLogsheet.ID.IsNull == false && ParentLogsheet.LoadFromDB(false))
                    {
                        bContinue = true;
                    }
 
                    // No match: a warning is listed, the import fails, and the parent's ID is
                    // nulled.
                    if (bContinue == false)
                    {
                        ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.NO_ASSET_FOR_LOG, "", "", "No logsheet found for log"));
                        BRetVal = false;

                        ParentLogsheet.ID.SetToNull();
                    }
                    if (bContinue)
                    {
                        LogsheetID.Value = ParentLogsheet.ID.Value;
                    }
                }
                else if (ID.IsNull == true && ThirdParty_ID.IsNull == true && Guid.IsNull == true)
                {
                    // Neither the parent nor the log has any identifier, so the log cannot be
                    // placed and the import fails.
                    LogsheetID.Value = ParentLogsheet.ID.Value;
                    ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.NO_ASSET_FOR_LOG, "", "", "No logsheet found for log"));
                    BRetVal = false;
                }
                else if (ParentLogsheet == null || ParentLogsheet.ID.IsNull)
                {
                    // Reached when the parent has no identifier but the log has one, which
                    // restricts the import to updating an existing log. ParentLogsheet is not null
                    // here, because it was already dereferenced above.
                    LogsheetCreated = true;
                    ParentLogsheet.Reset(true);
                }
                else
                {
                    LogsheetID.Value = ParentLogsheet.ID.Value;
                }


                #region Get asset video format
                // Video format fallback when the XML has none. It tries an asset attached to the
                // logsheet, then an asset reached through the logsheet's relevant media, then the
                // newest AssetItem row, and finally VFPAL when that row's value is null.
                if (ELogVideoFormat.IsNull == true) // Not defined in Log.
                {
                    if (!this.LogsheetID.IsNull)
                    {
                        Object LogsheetVideoFormat = null;
                        TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = null;

                        String SqlRequestVF = "SELECT TOP 1 VideoFormat FROM AssetItem "
                                              + " JOIN LogsheetAsset ON LogsheetAsset.AssetID = AssetItem.AssetID "
                                              + " WHERE LogsheetAsset.LogsheetID = @1";

                        returnCode = _ipRemoteDb.Scalar(ref LogsheetVideoFormat, SqlRequestVF, this.LogsheetID.Value);
                        if (returnCode == (int)TorvoLinReturnCode.General.Default.OK)
                        {
                            try
                            {
                                if (LogsheetVideoFormat != null && LogsheetVideoFormat != DBNull.Value)
                                {
                                    Byte byteVF = Convert.ToByte(LogsheetVideoFormat);
                                    // Only the low three bits are kept: a stored 10 gives 10 & 7 =
                                    // 2.
                                    ELogVideoFormat.ValueByte = (byte)(byteVF & 0x07);
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            CLog.AddError(m_LogType, "Can't retrieve video format");
                            ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.DB_ERROR, "", "", "DB Error"));
                        }
                        //Get video format from the relevant media
                        if (ELogVideoFormat.IsNull == true)
                        {
                            SqlRequestVF = "SELECT TOP 1 AssetItem.VideoFormat"
                                                  + " FROM AssetItem "
                                                  + " JOIN MediaItem on AssetItem.MediaItemID = MediaItem.ID "
                                                  + " JOIN LogsheetRelevantMedia ON LogsheetRelevantMedia.MediaID = MediaItem.MediaID "
                                                  + " WHERE LogsheetRelevantMedia.LogsheetID = @1"
                                                  + " ORDER BY LogsheetRelevantMedia.IsPreview, MediaItem.Online DESC ";

                            // Rows are ordered by IsPreview ascending, then Online descending, and
                            // the first one is taken.
                            returnCode = _ipRemoteDb.Scalar(ref LogsheetVideoFormat, SqlRequestVF, this.LogsheetID.Value);
                            if (returnCode == (int)TorvoLinReturnCode.General.Default.OK)
                            {
                                try
                                {
                                    if (LogsheetVideoFormat != null && LogsheetVideoFormat != DBNull.Value)
                                    {
                                        Byte byteVF = Convert.ToByte(LogsheetVideoFormat);
                                        ELogVideoFormat.ValueByte = (byte)(byteVF & 0x07);
                                    }
                                }
                                catch { }
                            }
                            else
                            {
                                CLog.AddError(m_LogType, "Can't retrieve video format");
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.DB_ERROR, "", "", "DB Error"));
                            }
                        }
                    }
                    // This fallback does not depend on the logsheet: it takes the AssetItem with
                    // the highest ID and falls back to VFPAL only when that value is null. If the
                    // query fails, the format stays null.
                    if (ELogVideoFormat.IsNull == true)
                    {
                        Object LogsheetVideoFormat = null;
                        TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = null;

                        String SqlRequestVF = "SELECT TOP 1 AssetItem.VideoFormat "
                                              + " FROM AssetItem ORDER BY ID DESC";

                        returnCode = _ipRemoteDb.Scalar(ref LogsheetVideoFormat, SqlRequestVF);
                        if (returnCode == (int)TorvoLinReturnCode.General.Default.OK)
                        {
                            try
                            {
                                if (LogsheetVideoFormat != null && LogsheetVideoFormat != DBNull.Value)
                                {
                                    Byte byteVF = Convert.ToByte(LogsheetVideoFormat);
                                    ELogVideoFormat.ValueByte = (byte)(byteVF & 0x07);
                                }
                                else
                                {
                                    ELogVideoFormat.Value = LSM_Video.VFPAL;
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            CLog.AddError(m_LogType, "Can't retrieve video format");
                            ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.DB_ERROR, "", "", "DB Error"));
                        }
                    }

                }
                #endregion
                #endregion

                // With no Date node, the date part comes from TimeCodePrimary. With neither, the
                // import fails without an ErrorList entry.
                if (logTcDate == DateTime.MinValue)
                {
                    if (!TimeCodePrimary.IsNull)
                    {
                        logTcDate = TimeCodePrimary.Value.ToDateTime();
                    }
                    else
                    {
                        BRetVal = false;
                    }
                }


                #region parse TC value of log tc
                // The TC text is read by position as HH:MM:SS:FF, optionally followed by '.' or
                // ','. Example: '10:20:30:12' gives hours 10, minutes 20, seconds 30 and fields 12
                // on the Date day. Text shorter than eleven characters throws and is reported as
                // an invalid timecode.
                if (logTcValue == string.Empty)
                {
                    BRetVal = false;
                    ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.UNDEFINED_TIMECODE, logTcValue, XML_LOG_TC, "No timecode for log"));
                }
                else
                {
                    try
                    {
                        UInt32 logFrames = 0;

                        bool bTCFormatError = false;
                        bool bTimeCodeError = false;
                        bool IsBounded = true;

                        // The separator is checked only for these formats: ':' before the fields
                        // for VFPAL and VFNTSC, ';' for VFNTSCDF; other formats skip the check. An
                        // hour above 23, or minutes or seconds above 59, also count as a format
                        // error.
                        if (ELogVideoFormat.Value == LSM_Video.VFPAL || ELogVideoFormat.Value == LSM_Video.VFNTSC)
                        {
                            if (logTcValue[2] != ':' || logTcValue[5] != ':' || logTcValue[8] != ':')
                            {
                                bTCFormatError = true;
                            }
                        }
                        else if (ELogVideoFormat.Value == LSM_Video.VFNTSCDF)
                        {
                            if (logTcValue[2] != ':' || logTcValue[5] != ':' || logTcValue[8] != ';')
                            {
                                bTCFormatError = true;
                            }
                        }

                        // Drops any time of day from the date, so the parsed parts are added to
                        // midnight.
                        logTcDate = new DateTime(logTcDate.Year, logTcDate.Month, logTcDate.Day);

                        //timecode hours
                        String LogValueTcPart = logTcValue.Substring(0, 2);
                        Int32 LogTcComponent = Convert.ToInt32(LogValueTcPart);
                        if (LogTcComponent < 0 || LogTcComponent > 23)
                        {
                            bTCFormatError = true;
                        }
                        logTcDate = logTcDate.AddHours(LogTcComponent);

                        // Minutes
                        LogValueTcPart = logTcValue.Substring(3, 2);
                        LogTcComponent = Convert.ToInt32(LogValueTcPart);
                        if (LogTcComponent < 0 || LogTcComponent > 59)
                        {
                            bTCFormatError = true;
                        }
                        logTcDate = logTcDate.AddMinutes(LogTcComponent);

                        // Seconds
                        LogValueTcPart = logTcValue.Substring(6, 2);
                        LogTcComponent = Convert.ToInt32(LogValueTcPart);
                        if (LogTcComponent < 0 || LogTcComponent > 59)
                        {
                            bTCFormatError = true;
                        }
                        logTcDate = logTcDate.AddSeconds(LogTcComponent);

                        // Fields
                        LogValueTcPart = logTcValue.Substring(9, 2);
                        UInt32 LogFieldsComponent = Convert.ToUInt32(LogValueTcPart);
                        // Fields above the bound raise a timecode error, reported as
                        // INVALID_VIDEO_FORMAT. For example, '10:20:30:25' fails under VFPAL but
                        // passes under VFNTSC.
                        if (ELogVideoFormat.Value == LSM_Video.VFPAL)
                        {
                            if (LogFieldsComponent < 0 || LogFieldsComponent > FieldsPerDay)
                            {
                                bTimeCodeError = true;
                            }
                        }
                        else
                        {
                            if (LogFieldsComponent < 0 || LogFieldsComponent > FieldsPerSec)
                            {
                                bTimeCodeError = true;
                            }
                        }
                        logFrames = LogFieldsComponent;

                        // A twelfth character of '.' or ',' makes the timecode bounded; any other
                        // ending, including none, makes it unbounded.
                        if (logTcValue.Length == 12 && (logTcValue[11] == '.' || logTcValue[11] == ','))
                        {
                            IsBounded = true;
                        }
                        else
                        {
                            IsBounded = false;
                        }
                        // When both errors occur, the format error is the one reported.
                        if (bTCFormatError || bTimeCodeError)
                        {
                            BRetVal = false;
                            if (bTCFormatError)
                            {
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.INVALID_TIMECODE, logTcValue, XML_LOG_TC, "invalid timecode"));
                            }
                            else
                            {
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.INVALID_VIDEO_FORMAT, logTcValue, XML_LOG_TC, "TC format invalid"));
                            }
                        }
                        else
                        {
                            // In this V1 path the user timecode receives the same parsed value as
                            // the time-of-day one, and it is also typed TOD.
                            TimeCodeTod.Value = new TimeCode(logTcDate, logFrames, IsBounded, ELogVideoFormat.Value, TC_TYPE.TOD);
                            TimeCodeUser.Value = new TimeCode(logTcDate, logFrames, IsBounded, ELogVideoFormat.Value, TC_TYPE.TOD);
                        }
                        // Set even when the TC had errors; it is replaced again from PrimaryType
                        // before saving.
                        TimeCodePrimary.Value = TimeCodeGlobalInfo.PrimaryTc.Value;
                    }
                    catch
                    {
                        BRetVal = false;
                        ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.INVALID_TIMECODE, logTcValue, XML_LOG_TC, "Invalid time code"));
                    }
                }
                #endregion
                #endregion


                // A missing interest level becomes 0 and is listed as an error, but it does not
                // block saving.
                if (InterestLevel.IsNull == true)
                {
                    InterestLevel.Value = 0;
                    ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.INVALID_INTEREST_LEVEL, "", XML_LOG_INTERESTLEVEL, "Invalid interest level for log"));
                }

                if (BRetVal)
                {
                    bool Found = false;

                    #region try to find log in db by Guid || ThirdParty_ID || ID and update ID..
                    // Existing-log lookup, where the first match wins: by Guid, then by
                    // third-party id, then by ID. Each uses a separate probe Log, so the imported
                    // values on this object are not overwritten. When versions are checked,
                    // _isNewVersion becomes incoming > stored, e.g. 6 against 5 is true and 5
                    // against 5 is false; in this V1 path the log is updated either way.
                    if (ID.IsNull == false || ThirdParty_ID.IsNull == false || Guid.IsNull == false)
                    {
                        #region find log by GUID

                        if (Found == false && Guid.IsNull == false)
                        {
                            Log Log = new Log();
                            Log.Guid.Value = Guid.Value;
                            //_ipRemoteDb is nullable 
                            List<Log> LLog = new List<Log>();
                            LLog = Log.SelectFromDB<Log>(_ipRemoteDb, false);
                            if (LLog.Count > 0)
                            {
                                ID.Value = LLog[0].ID.Value;
                                if (_CheckVersion)
                                {
                                    _isNewVersion = this.Version.Value > LLog[0].Version.Value;
                                }
                                Found = true;
                            }
                        }
                        #endregion


                        #region find log by THirdParty_ID

                        if (Found == false && ThirdParty_ID.IsNull == false)
                        {
                            Log Log = new Log();
                            if (ThirdParty_ID.Value.Length > 256)
                            {
                                Log.ThirdParty_ID.Value = ThirdParty_ID.Value.Substring(0, 256);
                            }
                            else
                            {
                                Log.ThirdParty_ID.Value = ThirdParty_ID.Value;
                            }

                            List<Log> LLog = new List<Log>();
                            LLog = Log.SelectFromDB<Log>(_ipRemoteDb, false);
                            if (LLog.Count > 0)
                            {
                                ID.Value = LLog[0].ID.Value;

                                if (_CheckVersion)
                                {
                                    _isNewVersion = this.Version.Value > LLog[0].Version.Value;
                                }
                                Found = true;
                            }
                        }
                        #endregion

                        #region find log by ID

                        if (Found == false && ID.IsNull == false)
                        {
                            Log Log = new Log();
                            Log.ID.Value = ID.Value;
                            if (Log.LoadFromDB(_ipRemoteDb, false))
                            {
                                Found = true;
                                if (_CheckVersion)
                                {
                                    _isNewVersion = this.Version.Value > Log.Version.Value;
                                }
                            }
                        }


                        #endregion


                        // Update of an existing log. The imported keywords are set aside, the
                        // current ones are loaded to collect their IDs, and the imported ones are
                        // restored and saved. Keywords that were on the log and are now linked
                        // nowhere are then deleted; the delete must follow the save so that
                        // keywords kept by the import are linked again and survive.
                        if (ID.IsNull == false)
                        {
                            List<Keyword> LKeywords = new List<Keyword>();
                            LKeywords.AddRange(m_Keywords);

                            bool bExistingKW = false;
                            String SqlInCondition = "IN(";
                            String SqlDelRequest = "";

                            if (RetrieveKeywordsFromDB(_ipRemoteDb) && m_Keywords.Count > 0)
                            {
                                foreach (Keyword kw in m_Keywords)
                                {
                                    // Builds the IN list from the stored keyword IDs; e.g. IDs 3
                                    // and 7 give 'IN(3,7)' once the trailing comma is removed.
                                    SqlInCondition = SqlInCondition + kw.ID.ToString() + ",";
                                    bExistingKW = true;
                                }

                                if (SqlInCondition[SqlInCondition.Length - 1] == ',')
                                    SqlInCondition = SqlInCondition.Remove(SqlInCondition.Length - 1, 1);
                                SqlInCondition = SqlInCondition + ")";

                                if (bExistingKW)
                                {
                                    // A keyword is deleted only if no asset, logsheet, log or VTR
                                    // batch item still refers to it.
                                    SqlDelRequest = "DELETE FROM KeyWord WHERE ID " + SqlInCondition + "AND " +
                                                        "NOT EXISTS (SELECT * from AssetKeyword WHERE KeywordID=ID) AND " +
                                                        "NOT EXISTS (SELECT * from LogsheetKeyWord WHERE KWID=ID) AND " +
                                                        "NOT EXISTS (SELECT * from LogKeyWord WHERE KWID=ID) AND " +
                                                        "NOT EXISTS (SELECT * FROM VtrBatchItemKeyword WHERE KeywordID=ID)";
                                }
                            }
                            m_Keywords = LKeywords;
                            if (SaveIntoDBEx(_ipRemoteDb, _ResetWasChanged, _UserID) == false)
                            {
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.DB_ERROR, "", "", "DB error"));
                                CLog.AddError(m_LogType, "during update of log");
                                BRetVal = false;
                            }

                            if (bExistingKW)
                            {
                                int kwdeletes = 0;

                                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode kwReturnCode = _ipRemoteDb.Delete(out kwdeletes, SqlDelRequest);
                                if (kwReturnCode != (int)TorvoLinReturnCode.General.Default.OK)
                                {
                                    ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.DB_ERROR, "", "", "DB error deleting keyword"));
                                    CLog.AddError(m_LogType, "DELETES KWS");
                                }
                            }


                            //remove previous log clips
                            string sqlQueryForKeywordID = "DELETE FROM LogAsset WHERE LogID=@1";
                            // After saving, the log's LogAsset rows and UFLog rows are deleted.
                            // Failures are listed but do not change the result.
                            Int32 nbRowsAffected = 0;

                            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = _ipRemoteDb.Delete(out nbRowsAffected, sqlQueryForKeywordID, ID.Value);

                            if (returnCode != (int)TorvoLinReturnCode.General.Default.OK)
                            {
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.DB_ERROR, "", "", "DB error during delete log clip"));
                                CLog.AddError(m_LogType, "during Delete LogClip");
                            }
                            #region nettoyage automatic keywords
                            sqlQueryForKeywordID = "DELETE FROM UFLog WHERE LogID=@1";

                            returnCode = _ipRemoteDb.Delete(out nbRowsAffected, sqlQueryForKeywordID, ID.Value);

                            if (returnCode != (int)TorvoLinReturnCode.General.Default.OK)
                            {
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.DB_ERROR, "", "", "DB error during delete of automatic keywords"));
                                CLog.AddError(m_LogType, "during Delete Automatic keywords");
                            }
                            #endregion
                        }
                    }

                    #endregion


                    #region insert or update log into db
                    // No stored match: the import counts as new, whatever the version check said.
                    if (Found == false)
                    {
                        _isNewVersion = true;
                    }
                    // ID is still null and the XML named no logsheet, so there is nothing to
                    // attach a new log to.
                    if (ID.IsNull == true && LogsheetCreated != false)
                    {
                        ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.LOG_NOT_FOUND, ThirdParty_ID.Value, XML_LOG_THIRDPARTYID, "Log not found"));
                        BRetVal = false;
                    }
                    else
                    {
                        // A new log gets defaults for every field the XML did not set, plus the
                        // resolved parent's ID.
                        if (ID.IsNull == true)
                        {
                            if (Description.IsNull)
                            {
                                Description.Value = "";
                            }
                            if (FlagComment.IsNull)
                            {
                                FlagComment.Value = 0;
                            }
                            if (Status.IsNull)
                            {
                                Status.Value = SQLStatus.NEW;
                            }
                            if (Chrono.IsNull)
                            {
                                Chrono.Value = 0;
                            }
                            if (PrimaryType.IsNull)
                            {
                                PrimaryType.Value = TC_PRIMARY.TOD;
                            }

                            if (HighlightColor.IsNull)
                            {
                                HighlightColor.Value = LogColor.None;
                            }
                            LogsheetID.Value = ParentLogsheet.ID.Value;
                        }

                        // TimeCodePrimary is refreshed from the chosen timecode; other PrimaryType
                        // values keep the value set after parsing.
                        if (!PrimaryType.IsNull)
                        {
                            switch (PrimaryType.Value)
                            {
                                case TC_PRIMARY.TOD:
                                    TimeCodePrimary.Value = TimeCodeTod.Value;
                                    break;
                                case TC_PRIMARY.USER:
                                    TimeCodePrimary.Value = TimeCodeUser.Value;
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Every saved log carries a Guid; one is generated when the XML gave none.
                        if (Guid.IsNull)
                        {
                            Guid.Value = System.Guid.NewGuid();
                        }

                        // An existing log passes through SaveIntoDBEx here as well as in the
                        // update step above. On failure ID is nulled, so the caller sees no stored
                        // row.
                        if (SaveIntoDBEx(_ipRemoteDb, _ResetWasChanged, _UserID) == false)
                        {
                            ID.SetToNull();
                            ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.DB_ERROR, "", "", "DB error during insert of log"));
                            CLog.AddError(m_LogType, "during INSERT of Log");
                            BRetVal = false;
                        }
                    }


                    if (ID.IsNull == false)
                    {
                        // Keyword links are written again. SaveKeywords deletes and rewrites them,
                        // so repeating it with the same list leaves the same rows.
                        if (SaveKeywords(_ipRemoteDb) == false)
                        {
                            ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.DB_ERROR, "", "", "DB error saving keywords"));
                            CLog.AddError(m_LogType, "INSERT KW");
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
                BRetVal = false;
            }
            return BRetVal;
        }

        /// <summary>
        /// V2 import, paired with ToXmlV2. Unlike FromXml, it replaces a null parent, matches child
        /// names by LocalName and reads TCTable, TCUser, DateUser, TapeID, Colour and Comment. It
        /// takes keywords from element text, falls back to today for a missing date, updates an
        /// existing log only when the incoming version is newer, and takes ProfileID from the
        /// parent logsheet before saving.
        /// </summary>
        public bool FromXmlV2(CIpRemoteDb.CIpRemoteDb _ipRemoteDb, XmlElement _LogNode, Logsheet ParentLogsheet, int? _UserID, bool _ResetWasChanged, out List<XMLReturnCode> ErrorList, out bool _isNewVersion, bool _CheckVersion)
        {
            bool BRetVal = true;
            if (!_CheckVersion)
            {
                _isNewVersion = true;
            }
            else
            {
                _isNewVersion = false;
            }

            ErrorList = new List<XMLReturnCode>();

            try
            {
                // A null parent is replaced by a new empty Logsheet, so the code below has an
                // object to read and fill.
                if (null == ParentLogsheet)
                {
                    ParentLogsheet = new Logsheet();
                }

                Int32 FieldsPerDay = 24;
                Int32 FieldsPerSec = 29;

                DateTime logTcDate = DateTime.MinValue;

                DateTime lOGTCUser = DateTime.MinValue;

                DataEnum<RenlaNix.CIPRemoteConstants.LSM_Video, Byte> ELogVideoFormat = new DataEnum<RenlaNix.CIPRemoteConstants.LSM_Video, Byte>();

                bool LogsheetCreated = false;
                string logTcValue = "";
                string logTCUser = "";

                #region LogGuid

                //Get GUID of logsheet
                if (ParentLogsheet != null && ParentLogsheet.ID.IsNull == false)// log had to be created
                {
                    LogsheetID.Value = ParentLogsheet.ID.Value;
                }
                if (LogsheetID.IsNull == true)// log had to be created
                {
                    if (_LogNode.HasAttribute(XML_LOG_LSGUID))
                    {
                        // V2 names the logsheet Guid LOGSHEET_GUID, where V1 uses
                        // Guid_LOGSHEET_ID.
                        ParentLogsheet.Guid.Value = new Guid(_LogNode.GetAttribute(XML_LOG_LSGUID));
                    }

                    if (_LogNode.HasAttribute(XML_LOG_THIRDPARTYLSID))
                    {
                        ParentLogsheet.ThirdParty_ID.Value = _LogNode.GetAttribute(XML_LOG_THIRDPARTYLSID).Length > 256 ? _LogNode.GetAttribute(XML_LOG_THIRDPARTYLSID).Substring(0, 256) : _LogNode.GetAttribute(XML_LOG_THIRDPARTYLSID);
                    }

                    if (_LogNode.HasAttribute(XML_LOG_LSID) && ParentLogsheet.Guid.IsNull)
                    {
                        try
                        {
                            ParentLogsheet.ID.Value = Convert.ToInt32(_LogNode.GetAttribute(XML_LOG_LSID));
                        }
                        catch { }
                    }
                }

                if (_LogNode.HasAttribute(XML_LOG_THIRDPARTYID))
                {
                    ThirdParty_ID.Value = _LogNode.GetAttribute(XML_LOG_THIRDPARTYID).Length > 256 ? _LogNode.GetAttribute(XML_LOG_THIRDPARTYID).Substring(0, 256) : _LogNode.GetAttribute(XML_LOG_THIRDPARTYID);
                }

                // Get the log guid
                if (CUtil.HasNodeAttribute(_LogNode, XML_LOG_GUID))
                {
                    // The log Guid attribute is GUID here and Guid in V1.
                    Guid.Value = new Guid(CUtil.GetAttributeValue(_LogNode, XML_LOG_GUID));
                }

                // Get the db version
                if (_LogNode.HasAttribute(XML_LOG_DBVERSION))
                {
                    this.Version.Value = Convert.ToInt32(_LogNode.GetAttribute(XML_LOG_DBVERSION));
                }
                else
                {
                    _isNewVersion = true;
                    _CheckVersion = false;
                }

                #endregion


                #region Log Time Code
                // need to have the format from assets
                // get the date from log sheets
                // get timecode for log

                #region Loop thru child nodes of log 3 date, tc, desc, int level, video list

                foreach (XmlNode LogChildNode in _LogNode.ChildNodes)
                {

                    if (LogChildNode is XmlElement)
                    {

                        // Three separate if chains follow, so each element is tested against all
                        // three: Date alone; TCTable, TC and TCUser; then DateUser through
                        // Keywords.
                        if (LogChildNode.LocalName.ToLower() == XML_LOG_DATE.ToLower())
                        {
                            DateTime tmpDate = default(DateTime);
                            try
                            {
                                if (CUtil.DateStringToDateTime(LogChildNode.InnerText, out tmpDate))
                                {
                                    logTcDate = tmpDate;
                                }
                                else
                                {
                                    ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.INVALID_DATE, "", XML_LOG_DATE, "Invalid date"));
                                    BRetVal = false;
                                }
                            }
                            catch
                            {
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.INVALID_DATE, "", XML_LOG_DATE, "Invalid date"));
                                BRetVal = false;
                            }
                        }

                        if (LogChildNode.LocalName.ToLower() == XML_LOG_TCTABLE.ToLower())
                        {
                            // Unlike the other fields, a bad TCTable value is not caught locally:
                            // Convert.ToByte throws to the outer catch, and the whole import
                            // returns false.
                            PrimaryType.ValueByte = Convert.ToByte(LogChildNode.InnerText);
                        }
                        else if (LogChildNode.LocalName.ToLower() == XML_LOG_TC.ToLower())
                        {
                            logTcValue = LogChildNode.InnerText;
                        }
                        else if (LogChildNode.LocalName.ToLower() == XML_LOG_TCUSER.ToLower())
                        {
                            logTCUser = LogChildNode.InnerText;
                        }

                        if (LogChildNode.LocalName.ToLower() == XML_LOG_DATEUSER.ToLower())
                        {
                            try
                            {
                                // An unparsable DateUser is ignored, and the user date then falls
                                // back in the same way as the main date.
                                lOGTCUser = CUtil.StringToDateTime(LogChildNode.InnerText);
                            }
                            catch
                            {
                                //use primary Timecode type
                            }
                        }
                        else if (LogChildNode.LocalName.ToLower() == XML_LOG_DESCRIPTION.ToLower())
                        {
                            Description.Value = LogChildNode.InnerText;
                        }
                        else if (LogChildNode.LocalName.ToLower() == XML_LOG_TAPEID.ToLower())
                        {
                            TapeID.Value = LogChildNode.InnerText;
                        }
                        else if (LogChildNode.LocalName.ToLower() == XML_LOG_INTERESTLEVEL.ToLower())
                        {
                            try
                            {
                                InterestLevel.Value = Byte.Parse(LogChildNode.InnerText);
                            }
                            catch
                            {
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.INVALID_INTEREST_LEVEL, LogChildNode.InnerText, XML_LOG_INTERESTLEVEL, "Invalid interest level"));
                            }
                        }
                        else if (LogChildNode.LocalName.ToLower() == XML_LOG_COLOUR.ToLower())
                        {
                            try
                            {
                                // Colour is read as the highlight colour's byte value.
                                HighlightColor.ValueByte = Byte.Parse(LogChildNode.InnerText);
                            }
                            catch
                            {
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.INVALID_LOG_COLOUR, LogChildNode.InnerText, "HightlightColor", "Invalid log colour"));
                            }
                        }
                        else if (LogChildNode.LocalName.ToLower() == XML_LOG_VIDEOFORMAT.ToLower())
                        {
                            try
                            {
                                ELogVideoFormat.ValueByte = Byte.Parse(LogChildNode.InnerText);
                            }
                            catch
                            {
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.INVALID_VIDEO_FORMAT, LogChildNode.InnerText, XML_LOG_VIDEOFORMAT, "Invalid video format"));
                            }
                        }
                        else if (LogChildNode.LocalName.ToLower() == XML_LOG_COMMENT.ToLower())
                        {
                            try
                            {
                                FlagComment.Value = Byte.Parse(LogChildNode.InnerText);
                            }
                            catch
                            {
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.INVALID_VIDEO_FORMAT, LogChildNode.InnerText, XML_LOG_VIDEOFORMAT, "Invalid video format"));
                            }
                        }
                        else if ((LogChildNode.LocalName.ToLower() == XML_LOG_KWDS.ToLower()))
                        {
                            List<string> lKeywordValue = new List<string>();
                            foreach (XmlNode LogKW in LogChildNode.ChildNodes)
                            {
                                if (LogKW is XmlElement)
                                {

                                    Keyword logKW = new Keyword();

                                    // Every child element counts as a keyword, whatever its name,
                                    // and its text is trimmed before the duplicate check.
                                    logKW.Value.Value = LogKW.InnerText.Trim();
                                    if (((XmlElement)LogKW).HasAttribute(XML_LOG_KWDTYPE))
                                    {
                                        try
                                        {
                                            logKW.Type.Value = (KeywordType)Enum.Parse(typeof(KeywordType), ((XmlElement)LogKW).GetAttribute(XML_LOG_KWDTYPE).ToUpper());
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                    // Same duplicate and blank filtering as in FromXml, applied to
                                    // the trimmed text.
                                    if (lKeywordValue.Contains(logKW.Value.Value) == false
                                        && logKW.Value.IsNull == false && logKW.Value.Value.Trim() != "")// Filter doublon & empty Keyword
                                    {
                                        lKeywordValue.Add(logKW.Value.Value);
                                        Keywords.Add(logKW);
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion
                {
                    #region Find ids for logsheet

                    // get record of logsheet in db.. from db id, guid or logsheet surrogate ie thirdpartyid
                    // if logsheet exists then get logsheet db id

                    // get logsheet id from db

                    if (ParentLogsheet.Guid.IsNull == false ||
                        ParentLogsheet.ThirdParty_ID.IsNull == false ||
                        ParentLogsheet.ID.IsNull == false)
                    {
                        bool bContinue = false;
                        if (ParentLogsheet.ID.IsNull == false && ParentLogsheet.AutomaticExport.IsNull == false)
                        {
                            bContinue = true;
                        }
                        if (bContinue == false && ParentLogsheet.Guid.IsNull == false)
                        {
                            Logsheet Logsheet = new Logsheet();

                            string sql = "Select * from Logsheet where Guid = @1";
                            List<Logsheet> LParentLogsheet = new List<Logsheet>();
                            Logsheet.SelectFromDB(sql, new object[] { ParentLogsheet.Guid.Value }, true, out LParentLogsheet);
                            if (LParentLogsheet.Count > 0)
                            {
                                ParentLogsheet.Reset(true);
                                ParentLogsheet.ID.Value = LParentLogsheet[0].ID.Value;
                                ParentLogsheet.LoadFromDB(true);
                                bContinue = true;
                            }
                        }

                        if (bContinue == false && ParentLogsheet.ThirdParty_ID.IsNull == false)
                        {
                            Logsheet Logsheet = new Logsheet();
                            string sql = "Select * from Logsheet where ThirdParty_ID = @1";
                            List<Logsheet> LParentLogsheet = new List<Logsheet>();
                            Logsheet.SelectFromDB(sql, new object[] { ParentLogsheet.ThirdParty_ID.Value }, true, out LParentLogsheet);
                            if (LParentLogsheet.Count > 0)
                            {
                                ParentLogsheet.Reset(true);
                                ParentLogsheet.ID.Value = LParentLogsheet[0].ID.Value;
                                ParentLogsheet.LoadFromDB(true);
                                bContinue = true;
                            }
                        }

                        if (bContinue == false && ParentLogsheet.ID.IsNull == false && ParentLogsheet.LoadFromDB(false))
                        {
                            bContinue = true;
                        }

                        if (bContinue == false)
                        {

                            ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.NO_ASSET_FOR_LOG, "", "", "Logsheet not found for log"));
                            BRetVal = false;

                            ParentLogsheet.ID.SetToNull();
                        }


                        if (bContinue)
                        {
                            LogsheetID.Value = ParentLogsheet.ID.Value;
                        }
                    }
                    else if (ID.IsNull == true && ThirdParty_ID.IsNull == true && Guid.IsNull == true)
                    {
                        LogsheetID.Value = ParentLogsheet.ID.Value;
                        ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.NO_ASSET_FOR_LOG, "", "", "Logsheet not found for log"));
                        BRetVal = false;
                    }
                    else if (ParentLogsheet == null || ParentLogsheet.ID.IsNull)
                    {
                        LogsheetCreated = true;
                        ParentLogsheet.Reset(true);
                    }
                    else
                    {
                        LogsheetID.Value = ParentLogsheet.ID.Value;
                    }

                    // V2 fallback for the video format: an asset attached to the logsheet, then
                    // one also reached through relevant media, then VFPAL when that value is null.
                    // Without a logsheet, a log with no identifiers fails with
                    // INVALID_VIDEO_FORMAT, while an update of an identified log goes on with the
                    // format still null.
                    if (ELogVideoFormat.IsNull == true) // Not defined in Log.
                    {
                        if (this.LogsheetID.IsNull == false)
                        {
                            Object LogsheetVideoFormat = null;
                            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = null;

                            String SqlRequestVF = "SELECT TOP 1 VideoFormat FROM AssetItem "
                                                  + " JOIN LogsheetAsset ON LogsheetAsset.AssetID = AssetItem.AssetID "
                                                  + " WHERE LogsheetAsset.LogsheetID = @1";

                            returnCode = _ipRemoteDb.Scalar(ref LogsheetVideoFormat, SqlRequestVF, this.LogsheetID.Value);
                            if (returnCode == (int)TorvoLinReturnCode.General.Default.OK)
                            {
                                try
                                {
                                    if (LogsheetVideoFormat != null && LogsheetVideoFormat != DBNull.Value)
                                    {
                                        Byte byteVF = Convert.ToByte(LogsheetVideoFormat);
                                        ELogVideoFormat.ValueByte = (byte)(byteVF & 0x07);
                                    }
                                }
                                catch { }
                            }
                            else
                            {
                                CLog.AddError(m_LogType, "Can't retrieve video format");
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.DB_ERROR, "", "", "DB error retrieving video format"));
                            }

                            //Can't retrieve LogsheetVideoFormat
                            if (ELogVideoFormat.IsNull == true)
                            {
                                // Unlike the FromXml query, this one also requires the asset to be
                                // attached to the logsheet through LogsheetAsset.
                                SqlRequestVF = "SELECT TOP 1 AssetItem.VideoFormat"
                                                  + " FROM AssetItem "
                                                  + " JOIN LogsheetAsset ON LogsheetAsset.AssetID = AssetItem.AssetID "
                                                  + " JOIN MediaItem on AssetItem.MediaItemID = MediaItem.ID "
                                                  + " JOIN LogsheetRelevantMedia ON LogsheetRelevantMedia.MediaID = MediaItem.MediaID "
                                                  + " WHERE LogsheetAsset.LogsheetID = @1"
                                                  + " ORDER BY LogsheetRelevantMedia.IsPreview, MediaItem.Online DESC ";

                                returnCode = _ipRemoteDb.Scalar(ref LogsheetVideoFormat, SqlRequestVF, this.LogsheetID.Value);
                                if (returnCode == (int)TorvoLinReturnCode.General.Default.OK)
                                {
                                    try
                                    {
                                        if (LogsheetVideoFormat != null && LogsheetVideoFormat != DBNull.Value)
                                        {
                                            Byte byteVF = Convert.ToByte(LogsheetVideoFormat);
                                            ELogVideoFormat.ValueByte = (byte)(byteVF & 0x07);
                                        }
                                        else
                                        {
                                            ELogVideoFormat.Value = LSM_Video.VFPAL;
                                        }
                                    }
                                    catch { }
                                }
                                else
                                {
                                    // A failing second query is reported only for logs without any
                                    // identifier.
                                    if ( (Guid.IsNull == true) &&(ThirdParty_ID.IsNull == true) && (ID.IsNull == true)  )
                                    {
                                        CLog.AddError(m_LogType, "Can't retrieve video format");
                                        ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.DB_ERROR, "", "", "DB error retrieving video format"));
                                    }
                                }
                            }
                        }
                        else if ((Guid.IsNull == true) && (ThirdParty_ID.IsNull == true) && (ID.IsNull == true)) // new log from the client
                        {
                            BRetVal = false;
                            ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.INVALID_VIDEO_FORMAT, "", "", "Invalid video format for logsheet"));
                        }
                    }
                    #endregion

                    // A missing Date never blocks the import here. The primary timecode's date is
                    // used when set and not DateTime.MinValue, otherwise today's date.
                    if (logTcDate == DateTime.MinValue)
                    {
                        if (!TimeCodePrimary.IsNull && TimeCodePrimary.Value.ToDateTime() != DateTime.MinValue)
                        {
                            logTcDate = TimeCodePrimary.Value.ToDateTime();
                        }
                        else
                        {
                            logTcDate = DateTime.Today;
                        }
                    }

                    // The user date falls back in the same way.
                    if (lOGTCUser == DateTime.MinValue)
                    {
                        if (!TimeCodePrimary.IsNull && TimeCodePrimary.Value.ToDateTime() != DateTime.MinValue)
                        {
                            lOGTCUser = TimeCodePrimary.Value.ToDateTime();
                        }
                        else
                        {
                            lOGTCUser = DateTime.Today;
                        }
                    }
                    #region TC primary
                    if (logTcValue == "")
                    {
                        BRetVal = false;
                        ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.UNDEFINED_TIMECODE, "", XML_LOG_TC, "Undefined timecode"));
                    }
                    else
                    {
                        try
                        {
                            UInt32 logFrames = 0;
                            bool bTCFormatError = false;
                            bool bTimeCodeError = false;
                            bool IsBounded = true;

                            if (ELogVideoFormat.Value == LSM_Video.VFPAL || ELogVideoFormat.Value == LSM_Video.VFNTSC)
                            {
                                if (logTcValue[2] != ':' || logTcValue[5] != ':' || logTcValue[8] != ':')
                                {
                                    bTCFormatError = true;
                                }
                            }
                            else if (ELogVideoFormat.Value == LSM_Video.VFNTSCDF)
                            {
                                if (logTcValue[2] != ':' || logTcValue[5] != ':' || logTcValue[8] != ';')
                                {
                                    bTCFormatError = true;
                                }
                            }

                            logTcDate = new DateTime(logTcDate.Year, logTcDate.Month, logTcDate.Day);
                            // Both dates are cut to midnight before the TC parts are added.
                            lOGTCUser = new DateTime(lOGTCUser.Year, lOGTCUser.Month, lOGTCUser.Day);

                            //[VALID TC]
                            //hours
                            String LogValueTcPart = logTcValue.Substring(0, 2);
                            Int32 LogTcComponent = Convert.ToInt32(LogValueTcPart);
                            if (LogTcComponent < 0 || LogTcComponent > 23)
                            {
                                bTCFormatError = true;
                            }
                            logTcDate = logTcDate.AddHours(LogTcComponent);

                            //minutes
                            LogValueTcPart = logTcValue.Substring(3, 2);
                            LogTcComponent = Convert.ToInt32(LogValueTcPart);
                            if (LogTcComponent < 0 || LogTcComponent > 59)
                            {
                                bTCFormatError = true;
                            }
                            logTcDate = logTcDate.AddMinutes(LogTcComponent);

                            //seconds
                            LogValueTcPart = logTcValue.Substring(6, 2);
                            LogTcComponent = Convert.ToInt32(LogValueTcPart);
                            if (LogTcComponent < 0 || LogTcComponent > 59)
                            {
                                bTCFormatError = true;
                            }
                            logTcDate = logTcDate.AddSeconds(LogTcComponent);

                            //fields
                            LogValueTcPart = logTcValue.Substring(9, 2);
                            UInt32 LogFieldsComponent = Convert.ToUInt32(LogValueTcPart);
                            if (ELogVideoFormat.Value == LSM_Video.VFPAL)
                            {
                                if (LogFieldsComponent < 0 || LogFieldsComponent > FieldsPerDay)
                                {
                                    bTimeCodeError = true;
                                }
                            }
                            else
                            {
                                if (LogFieldsComponent < 0 || LogFieldsComponent > FieldsPerSec)
                                {
                                    bTimeCodeError = true;
                                }
                            }
                            logFrames = LogFieldsComponent;

                            if (logTcValue.Length == 12 && (logTcValue[11] == '.' || logTcValue[11] == ','))
                            {
                                IsBounded = true;
                            }
                            else
                            {
                                IsBounded = false;
                            }
                            if (bTCFormatError || bTimeCodeError)
                            {
                                BRetVal = false;
                                if (bTCFormatError)
                                {
                                    ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.INVALID_TIMECODE, logTcValue, XML_LOG_TC, "Invalid timecode"));
                                }
                                else
                                {
                                    ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.INVALID_VIDEO_FORMAT, logTcValue, XML_LOG_TC, "Invalid TC format"));
                                }
                            }
                            else
                            {
                                TimeCodeTod.Value = new TimeCode(logTcDate, logFrames, IsBounded, ELogVideoFormat.Value, TC_TYPE.TOD);
                            }


                            //user time code
                            if (logTCUser != "")
                            {
                                // TCUser, when present, is parsed by TimeCode.GetTcValue and dated
                                // with the user date; a parse failure is listed as a warning
                                // without blocking the import. Without TCUser, the user timecode
                                // copies the TOD parts, typed USER. This runs even when the TOD
                                // text had errors.
                                Byte tcFlags = 0;
                                TimeCode timeCode = new TimeCode();


                                if (timeCode.GetTcValue(logTCUser, out timeCode, ref tcFlags))
                                {
                                    timeCode.SetDate(lOGTCUser);
                                    TimeCodeUser.Value = timeCode;
                                }
                                else
                                {
                                    ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.INVALID_TIMECODE, logTcValue, XML_LOG_TC, "Invalid timecode"));
                                }
                            }
                            else
                            {
                                TimeCodeUser.Value = new TimeCode(logTcDate, logFrames, IsBounded, ELogVideoFormat.Value, TC_TYPE.USER);
                            }

                            // Same provisional primary timecode as in FromXml, replaced from
                            // PrimaryType before saving.
                            TimeCodePrimary.Value = TimeCodeGlobalInfo.PrimaryTc.Value;
                        }
                        catch
                        {
                            BRetVal = false;
                            ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.INVALID_TIMECODE, logTcValue, XML_LOG_TC, "Invalid timecode"));
                        }
                    }
                    #endregion
                    #endregion
                    // Same default and error entry for a missing interest level as in FromXml.
                    if (InterestLevel.IsNull == true)
                    {
                        InterestLevel.Value = 0;
                        ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.INVALID_INTEREST_LEVEL, "", XML_LOG_INTERESTLEVEL, "Invalid interest level for log"));
                    }
                }
                if (BRetVal)
                {
                    bool Found = false;

                    #region try to find log in db by Guid || ThirdParty_ID || ID and update ID..
                    if (ID.IsNull == false || ThirdParty_ID.IsNull == false || Guid.IsNull == false)
                    {
                        #region find log by GUID

                        if (Found == false && Guid.IsNull == false)
                        {
                            Log Log = new Log();
                            Log.Guid.Value = Guid.Value;
                            List<Log> LLog = new List<Log>();
                            LLog = Log.SelectFromDB<Log>(_ipRemoteDb, false);
                            if (LLog.Count > 0)
                            {
                                ID.Value = LLog[0].ID.Value;
                                // The ID adopted from the stored row is marked unchanged, so it is
                                // not reported as an edited field.
                                ID.WasChanged = false;
                                if (_CheckVersion)
                                {
                                    _isNewVersion = this.Version.Value > LLog[0].Version.Value;
                                }
                                Found = true;
                            }
                        }
                        #endregion


                        #region find log by THirdParty_ID

                        if (Found == false && ThirdParty_ID.IsNull == false)
                        {
                            Log Log = new Log();
                            if (ThirdParty_ID.Value.Length > 256)
                            {
                                Log.ThirdParty_ID.Value = ThirdParty_ID.Value.Substring(0, 256);
                            }
                            else
                            {
                                Log.ThirdParty_ID.Value = ThirdParty_ID.Value;
                            }

                            List<Log> LLog = new List<Log>();
                            LLog = Log.SelectFromDB<Log>(_ipRemoteDb, false);
                            if (LLog.Count > 0)
                            {

                                ID.Value = LLog[0].ID.Value;
                                ID.WasChanged = false;

                                if (_CheckVersion)
                                {
                                    _isNewVersion = this.Version.Value > LLog[0].Version.Value;
                                }
                                Found = true;
                            }
                        }
                        #endregion

                        #region find log by ID

                        if (Found == false && ID.IsNull == false)
                        {
                            Log Log = new Log();
                            Log.ID.Value = ID.Value;
                            // A probe loaded by ID confirms the row. An ID that matches no row is
                            // reset, and if that leaves it null, the log is inserted as new below.
                            if (Log.LoadFromDB(_ipRemoteDb, false))
                            {
                                Found = true;
                                ID.WasChanged = false;
                                if (_CheckVersion)
                                {
                                    _isNewVersion = this.Version.Value > Log.Version.Value;
                                }
                            }
                            else ID.Reset();
                        }


                        #endregion


                        // Only a newer version, or an import without version checking, updates an
                        // existing log. The keyword clean-up follows the same order as in FromXml,
                        // but UFLog rows are not deleted here.
                        if (_isNewVersion && ID.IsNull == false)
                        {
                            List<Keyword> LKeywords = new List<Keyword>();
                            LKeywords.AddRange(m_Keywords);

                            bool bExistingKW = false;
                            String SqlInCondition = "IN(";
                            String SqlDelRequest = "";

                            if (RetrieveKeywordsFromDB(_ipRemoteDb) && m_Keywords.Count > 0)
                            {
                                foreach (Keyword kw in m_Keywords)
                                {
                                    SqlInCondition = SqlInCondition + kw.ID.ToString() + ",";
                                    bExistingKW = true;
                                }

                                if (SqlInCondition[SqlInCondition.Length - 1] == ',')
                                    SqlInCondition = SqlInCondition.Remove(SqlInCondition.Length - 1, 1);
                                SqlInCondition = SqlInCondition + ")";

                                if (bExistingKW)
                                {
                                    SqlDelRequest = "DELETE FROM KeyWord WHERE ID " + SqlInCondition + "AND " +
                                                        "NOT EXISTS (SELECT * from AssetKeyword WHERE KeywordID=ID) AND " +
                                                        "NOT EXISTS (SELECT * from LogsheetKeyWord WHERE KWID=ID) AND " +
                                                        "NOT EXISTS (SELECT * from LogKeyWord WHERE KWID=ID) AND " +
                                                        "NOT EXISTS (SELECT * FROM VtrBatchItemKeyword WHERE KeywordID=ID)";
                                }
                            }
                            m_Keywords = LKeywords;
                            if (SaveIntoDBEx(_ipRemoteDb, _ResetWasChanged, _UserID) == false)
                            {
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.DB_ERROR, "", "", "Db error saving log"));
                                CLog.AddError(m_LogType, "during update of log");
                                BRetVal = false;
                            }

                            if (bExistingKW)
                            {
                                int kwdeletes = 0;

                                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode kwReturnCode = _ipRemoteDb.Delete(out kwdeletes, SqlDelRequest);
                                if (kwReturnCode != (int)TorvoLinReturnCode.General.Default.OK)
                                {
                                    ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.DB_ERROR, "", "", "Db error deleting log keywords"));
                                    CLog.AddError(m_LogType, "DELETES KWS");
                                }
                            }


                            //remove previous log clips
                            string sqlQueryForKeywordID = "DELETE FROM LogAsset WHERE LogID=@1";
                            Int32 nbRowsAffected = 0;

                            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode returnCode = _ipRemoteDb.Delete(out nbRowsAffected, sqlQueryForKeywordID, ID.Value);

                            if (returnCode != (int)TorvoLinReturnCode.General.Default.OK)
                            {
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.DB_ERROR, "", "", "DB error deleting log clips"));
                                CLog.AddError(m_LogType, "during Delete LogClip");
                            }
                        }
                    }
                    #endregion


                    #region Log not updated, version similar or older
                    // An existing log whose incoming version is not newer is left untouched, and
                    // the import still returns true.
                    if (Found == false)
                    {
                        _isNewVersion = true;
                    }
                    if (_isNewVersion)
                    {
                        #region insert log into db
                        if (ID.IsNull == true && LogsheetCreated != false)
                        {
                            ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.LOG_NOT_FOUND, ThirdParty_ID.Value, "", "Log not found"));
                            BRetVal = false;
                        }
                        else
                        {
                            if (ID.IsNull == true)
                            {
                                if (Description.IsNull)
                                {
                                    Description.Value = "";
                                }
                                if (FlagComment.IsNull)
                                {
                                    FlagComment.Value = 0;
                                }
                                if (HighlightColor.IsNull)
                                {
                                    HighlightColor.Value = LogColor.None;
                                }
                                if (Status.IsNull)
                                {
                                    Status.Value = SQLStatus.NEW;
                                }
                                if (Chrono.IsNull)
                                {
                                    Chrono.Value = 0;
                                }
                                if (PrimaryType.IsNull)
                                {
                                    PrimaryType.Value = TC_PRIMARY.TOD;
                                }
                                LogsheetID.Value = ParentLogsheet.ID.Value;
                            }

                            if (!PrimaryType.IsNull)
                            {
                                switch (PrimaryType.Value)
                                {
                                    case TC_PRIMARY.TOD:
                                        TimeCodePrimary.Value = TimeCodeTod.Value;
                                        break;
                                    case TC_PRIMARY.USER:
                                        TimeCodePrimary.Value = TimeCodeUser.Value;
                                        break;
                                    default:
                                        break;
                                }
                            }


                            if (Guid.IsNull)
                            {
                                Guid.Value = System.Guid.NewGuid();
                            }

                            // Fill ProfileID with Logsheet Profile
                            if (ParentLogsheet != null && !ParentLogsheet.AKProfileID.IsNull)
                            {
                                // A parent with AKProfileID gives the log that profile before
                                // saving.
                                ProfileID.Value = ParentLogsheet.AKProfileID.Value;
                            }

                            if (SaveIntoDBEx(_ipRemoteDb, _ResetWasChanged, _UserID) == false)
                            {
                                ID.SetToNull();
                                // The log's ToString goes into the error entry to identify it.
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.WARNING, XMLReturnCode.Code.DB_ERROR, this.ToString(), "", "Db error saving log"));
                                CLog.AddError(m_LogType, "during INSERT of Log");
                                BRetVal = false;
                            }
                        }


                        if (ID.IsNull == false)
                        {
                            if (SaveKeywords(_ipRemoteDb) == false)
                            {
                                ErrorList.Add(new XMLReturnCode(XMLReturnCode.Severity.ERROR, XMLReturnCode.Code.DB_ERROR, "", "", "Db error saving log's keywords"));
                                CLog.AddError(m_LogType, "INSERT KW");
                            }
                        }
                        #endregion
                    }// end insert into db
                    #endregion
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
                BRetVal = false;
            }
            return BRetVal;
        }

        /// <summary>
        /// Get all logs game for API. A log sheet is interesting only if it's not disabled.
        /// Client is then responsible for restrain query result thanks to user access management.
        /// </summary>
        /// <param name="_UserManager">User manager pour avoir les droits de l'utilisateur</param>
        /// <returns>Liste des logs ou null</returns>
        public static List<Log> GetAllLogForAPISmall(CUserManager _UserManager)
        {
            // Returns every NEW log the user may see, with only the identity and primary timecode
            // columns. Null means the query failed; an empty list means it ran and found nothing.
            List<Log> RetVal = null;

            string sqlQuery = string.Empty;

            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            SqlDataReader m_DBReader = null;

            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetAllLogForAPISmall", m_LogType);

                // pour les logs bien la condition d'acce ce fait sur le Logsheet d'origine
                // il faut donc passer le champ pour la query du log sheet
                sqlQuery = GetQueryForGettingAllSmallLogForAPI(_UserManager);

                // On fait le select
                if (ipRemoteDb.Select(ref m_DBReader, sqlQuery) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    RetVal = new List<Log>();
                    while (m_DBReader.Read())
                    {
                        Log tmpLog = new Log();

                        // Each row is mapped by column name, so columns the query does not select
                        // stay null on the Log.
                        LoadLogFromReader(ref tmpLog, m_DBReader);

                        RetVal.Add(tmpLog);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (m_DBReader != null)
                    {
                        m_DBReader.Close();
                        m_DBReader = null;
                    }

                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.AddException(m_LogType, e);
                }
            }

            return RetVal;
        }

        /// <summary>
        /// Database research and get the log numbered.
        /// </summary>
        /// <param name="_UserManager">User manager pour avoir les droits de l'utilisateur</param>
        /// <param name="_ID">ID du log en base</param>
        /// <returns>Liste des logs ou null</returns>
        public static List<Log> GetLogByIDForAPI(CUserManager _UserManager, Guid _ID, string _ThirdPartyID, int _IID)
        {
            // Filters combine: each non-empty argument adds a condition, and with all of them
            // empty every NEW log visible to the user is returned. Returns null on failure,
            // otherwise a possibly empty list.
            List<Log> RetVal = null;

            string sqlQuery = string.Empty;

            object[] sqlParameters = null;

            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            SqlDataReader m_DBReader = null;

            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetLogByIDForAPI", m_LogType);

                // pour les logs bien la condition d'acce ce fait sur le Logsheet d'origine
                // il faut donc passer le champ pour la query du log sheet
                sqlQuery = GetQueryForGettingLogByIDForAPI(_UserManager, _ID, _ThirdPartyID, _IID, out sqlParameters);

                // On fait le select
                if (ipRemoteDb.Select(ref m_DBReader, sqlQuery, sqlParameters) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    RetVal = new List<Log>();
                    while (m_DBReader.Read())
                    {
                        Log tmpLog = new Log();

                        LoadLogFromReader(ref tmpLog, m_DBReader);

                        RetVal.Add(tmpLog);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (m_DBReader != null)
                    {
                        m_DBReader.Close();
                        m_DBReader = null;
                    }

                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.AddException(m_LogType, e);
                }
            }

            return RetVal;
        }

        /// <summary>
        /// Rétablit la liste des logs d'un logsheet pour l'API
        /// </summary>
        /// <param name="_UserManager">User manager pour avoir les droits de l'utilisateur</param>
        /// <param name="_LogSheetID">Guid du LogSheet en base</param>
        /// <returns>Liste des logs ou null</returns>
        public static List<Log> GetLogByLogSheetIDForAPI(CUserManager _UserManager, Guid _LogSheetID)
        {
            // Returns the NEW logs of one logsheet, identified by its Guid, that the user may see.
            // Returns null on failure.
            List<Log> RetVal = null;

            string sqlQuery = string.Empty;

            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            SqlDataReader m_DBReader = null;

            try
            {
                ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetLogByIDForAPI", m_LogType);

                // pour les logs bien la condition d'acce ce fait sur le Logsheet d'origine
                // il faut donc passer le champ pour la query du log sheet
                sqlQuery = GetQueryForGettingLogByLogSheetIDForAPI(_UserManager, _LogSheetID);

                // On fait le select
                if (ipRemoteDb.Select(ref m_DBReader, sqlQuery) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    RetVal = new List<Log>();
                    while (m_DBReader.Read())
                    {
                        Log tmpLog = new Log();

                        LoadLogFromReader(ref tmpLog, m_DBReader);

                        RetVal.Add(tmpLog);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (m_DBReader != null)
                    {
                        m_DBReader.Close();
                        m_DBReader = null;
                    }

                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.AddException(m_LogType, e);
                }
            }

            return RetVal;
        }

        /// <summary>
        /// Permet de trouver l'ID du Log a partir du Guid
        /// </summary>
        /// <param name="_Guid">Guid a trouver</param>
        /// <returns>Int32.MinValue en cas d'erreur, sinon ID du Log en base</returns>
        public static int GetIDByGuid(Guid _Guid)
        {
            // Returns Int32.MinValue for an empty Guid, a failed query, a NULL result or any
            // exception; the empty-Guid case does not touch the database.
            object IDTmp = null;
            int RetVal = Int32.MinValue;

            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                if (_Guid != System.Guid.Empty)
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDByGuid", m_LogType);

                    if (ipRemoteDb.Scalar(ref IDTmp, "SELECT ID FROM [Log] WHERE Guid = @1", new object[] { _Guid }) == (int)TorvoLinReturnCode.General.Default.OK && IDTmp != DBNull.Value)
                    {
                        RetVal = Convert.ToInt32(IDTmp.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.AddException(m_LogType, e);
                }
            }

            return RetVal;
        }


        /// <summary>
        /// Allows to search IDs from Guids
        /// </summary>
        /// <param name="_Guid">Guids to search for</param>
        /// <returns>List of IDs, null if none found</returns>
        public static List<int> GetIDsByGuids(List<Guid> _Guid)
        {
            // The Guids are written as quoted literals into one IN list, e.g. two Guids give IN
            // ('g1','g2'). Results come back in database order, and Guids with no log are simply
            // absent, so positions do not match the input. Returns null when the input is null or
            // empty or the query fails.
            List<int> RetVal = null;

            string sqlString = String.Empty;

            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;
            
            SqlDataReader m_DBReader = null;

            try
            {
                if (_Guid != null && _Guid.Count > 0)
                {
                    sqlString = "SELECT ID FROM [Log] WHERE Guid IN (";

                    for (int i = 0; i < _Guid.Count; i++)
                    {
                        sqlString = sqlString + "'" + _Guid[i].ToString() + "',";
                    }

                    sqlString = sqlString.TrimEnd(new char[] { ',' })+")";

                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDsByGuids", m_LogType);

                    if (ipRemoteDb.Select(ref m_DBReader, sqlString) == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        RetVal = new List<int>();

                        while (m_DBReader.Read())
                        {
                            RetVal.Add(m_DBReader.GetInt32(0));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (m_DBReader != null)
                    {
                        m_DBReader.Close();
                        m_DBReader = null;
                    }

                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.AddException(m_LogType, ex);
                }
            }

            return RetVal;
        }

        /// <summary>
        /// Permet de trouver le Guid a partir d'un ID
        /// </summary>
        /// <param name="_ID">ID sur le quel il faut trouver le GUID</param>
        /// <returns>Guid incorrect en cas d'erreur ou Guid correspondant</returns>
        public static Guid GetGuidByID(int _ID)
        {
            // Returns Guid.Empty when _ID is not positive, when the query fails or finds NULL, or
            // on any exception.
            object GuidTmp = null;
            Guid RetVal = System.Guid.Empty;

            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                if (_ID > 0)
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", m_LogType);

                    if (ipRemoteDb.Scalar(ref GuidTmp, "SELECT Guid FROM [Log] WHERE ID = @1", new object[] { _ID }) == (int)TorvoLinReturnCode.General.Default.OK && GuidTmp != DBNull.Value)
                    {
                        RetVal = new Guid(GuidTmp.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.AddException(m_LogType, e);
                }
            }

            return RetVal;
        }

        /// <summary>
        /// Permet de trouver l'ID du Log a partir du ThirdParty_ID
        /// </summary>
        /// <param name="_ThirdPartyID">ThirdParty_ID a trouver</param>
        /// <returns>Int32.MinValue en cas d'erreur, sinon ID du Log en base</returns>
        public static int GetIDByThirdPartyID(string _ThirdPartyID)
        {
            // Returns Int32.MinValue when the id is empty, the query fails or returns NULL, or on
            // any exception.
            object IDTmp = null;
            int RetVal = Int32.MinValue;

            CIpRemoteDb.CIpRemoteDb ipRemoteDb = null;

            try
            {
                if (_ThirdPartyID != string.Empty)
                {
                    ipRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDByThirdPartyID", m_LogType);

                    if (ipRemoteDb.Scalar(ref IDTmp, "SELECT ID FROM [Log] WHERE ThirdParty_ID = @1", new object[] { _ThirdPartyID }) == (int)TorvoLinReturnCode.General.Default.OK && IDTmp != DBNull.Value)
                    {
                        RetVal = Convert.ToInt32(IDTmp.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (ipRemoteDb != null)
                    {
                        ipRemoteDb.Destroy();
                        ipRemoteDb = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.AddException(m_LogType, e);
                }
            }

            return RetVal;
        }

        /// <summary>
        /// Permet de récupérer la query pour chercher les logs
        /// </summary>
        /// <param name="_UserManager">User manager pour avoir les droits de l'utilisateur</param>
        /// <returns>La query a utilisé, vide en cas d'erreur</returns>
        private static string GetQueryForGettingAllSmallLogForAPI(CUserManager _UserManager)
        {
            // Selects the identity and primary timecode columns of NEW logs joined to their
            // logsheet, restricted by the user's LogClause so that access is decided on the owning
            // logsheet. An exception, e.g. from a null user manager, gives an empty string.
            string RetVal = string.Empty;

            try
            {
                RetVal = "SELECT [Log].ID," +
                                   "[Log].Guid," +
                                   "[Log].ThirdParty_ID," +
                                   "[Log].TimeCodePrimary," +
                                   "[Log].PrimaryType," +
                                   "[Logsheet].Guid AS LogsheetGuid" +
                                   " FROM [Log],[Logsheet] WHERE [Log].Status = " + (byte)SQLStatus.NEW +
                                   " AND [Log].LogsheetID = [Logsheet].ID" +
                                   " AND " + _UserManager.LogClause + " ";
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            return RetVal;
        }

        /// <summary>
        /// Permet de récupérer la query avec les droits de access coté TCS
        /// </summary>
        /// <param name="_UserManager">User manager pour avoir les droits de l'utilisateur</param>
        /// <param name="_ID">ID du log en base</param>
        /// <param name="_SqlParameters">Paramètres de la query</param>
        /// <returns>La query a utilisé, vide en cas d'erreur</returns>
        private static string GetQueryForGettingLogByIDForAPI(CUserManager _UserManager, Guid _ID, string _ThirdPartyID, int _IID, out object[] _SqlParameters)
        {
            // Builds the detailed API query: the fixed select, then one AND clause per supplied
            // filter. Only the third-party id is passed as parameter @1; the Guid and integer ID
            // are written into the text, e.g. _IID 42 adds 'AND [Log].ID = 42'. _SqlParameters
            // stays empty without a third-party id, and a null user manager skips the access
            // clause.
            string RetVal = string.Empty;
            _SqlParameters = new object[0];

            try
            {
                RetVal = "SELECT [Log].ID," +
                                "[Log].Guid," +
                                "[Log].ThirdParty_ID," +
                                "[Log].TimeCodePrimary," +
                                "[Log].PrimaryType," +
                                "[Logsheet].Guid AS LogsheetGuid, " + 
                                "[Log].TimeCodeTod"+", "+
                                "[Log].TimeCodeUser"+", "+
                                "[Log].Description"+", "+
                                "[Log].ThumbnailTCRefPath"+", "+
                                "[Log].ThumbnailLastQuery"+", "+
                                "[Log].InterestLevel"+", "+
                                "[Log].TapeID" + ", " + 
                                "[Log].HighLightColor" + ", " +
                                "[Log].ProfileID" +
                                " FROM [Log],[Logsheet] WHERE [Log].Status = " + (byte)SQLStatus.NEW +
                                " AND [Log].LogsheetID = [Logsheet].ID ";
                if (_UserManager != null)
                {
                    RetVal = RetVal + "AND " + _UserManager.LogClause + " ";
                }
                if (_ID != System.Guid.Empty)
                {
                    RetVal = RetVal + "AND [Log].Guid = '" + _ID.ToString() + "' ";
                }

                if (_ThirdPartyID != string.Empty)
                {
                    RetVal = RetVal + "AND [Log].ThirdParty_ID = @1 ";
                    _SqlParameters = new object[] { _ThirdPartyID };
                }

                if (_IID > 0)
                {
                    RetVal = RetVal + "AND [Log].ID = " + _IID + " ";
                }
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            return RetVal;
        }

        /// <summary>
        /// Permet de récupérer la query avec les droits de access coté TCS en fonction du LogsheetGuid
        /// </summary>
        /// <param name="_UserManager">User manager pour avoir les droits de l'utilisateur</param>
        /// <param name="_LogSheetID">Guid du Logsheet en base</param>
        /// <returns>La query a utilisé, vide en cas d'erreur</returns>
        private static string GetQueryForGettingLogByLogSheetIDForAPI(CUserManager _UserManager, Guid _LogSheetID)
        {
            // Same columns as the by-ID query, filtered by the logsheet Guid. The user manager is
            // required here, and a null one gives an empty string through the catch.
            string RetVal = string.Empty;

            try
            {
                RetVal = "SELECT [Log].ID," +
                                "[Log].Guid," +
                                "[Log].ThirdParty_ID," +
                                "[Log].TimeCodePrimary," +
                                "[Log].PrimaryType," +
                                "[Logsheet].Guid AS LogsheetGuid, " +
                                 "[Log].TimeCodeTod" + ", " +
                                "[Log].TimeCodeUser" + ", " +
                                "[Log].Description" + ", " +
                                "[Log].ThumbnailTCRefPath" + ", " +
                                "[Log].ThumbnailLastQuery" + ", " +
                                "[Log].InterestLevel" + ", " +
                                "[Log].TapeID" + ", " +
                                "[Log].HighLightColor" + ", " +
                                "[Log].ProfileID" +
                                " FROM [Log],[Logsheet] WHERE [Log].Status = " + (byte)SQLStatus.NEW +
                                " AND [Log].LogsheetID = [Logsheet].ID " +
                                "AND " + _UserManager.LogClause + " AND [Logsheet].Guid = '" + _LogSheetID.ToString() + "'"; 
            }
            catch (Exception ex)
            {
                CLog.AddException(m_LogType, ex);
            }

            return RetVal;
        }

        /// <summary>
        /// Copies each non-NULL column into the matching wrapper by column name; NULL or unknown
        /// columns are left untouched. Names are matched case-sensitively, so the HighLightColor
        /// spelling must match the select lists.
        /// </summary>
        private static void LoadLogFromReader(ref Log _Log, SqlDataReader _Reader)
        {
            // Timecodes are rebuilt with VFPAL and FromDB of the stored 64-bit value; the row's
            // own video format is not read here.
            RenlaNix.CIPRemoteConstants.LSM_Video videoFormat = RenlaNix.CIPRemoteConstants.LSM_Video.VFPAL;

            try
            {
                for (int i = 0; i < _Reader.FieldCount; i++)
                {
                    if (!_Reader.IsDBNull(i))
                    {
                        object fldObj = _Reader.GetValue(i);
                        switch (_Reader.GetName(i))
                        {
                            #region Fill Log
                            #region Guid
                            case "Guid":
                                _Log.Guid.Value = _Reader.GetGuid(i); 
                                break;
                            #endregion
                            #region Log Sheet Info
                            case "LogsheetGuid":
                                _Log.LogsheetGuid.Value = _Reader.GetGuid(i);
                                break;
                            #endregion
                            #region ID
                            case "ID":
                                _Log.ID.Value = _Reader.GetInt32(i);
                                break;
                            #endregion
                            #region ThirdParty_ID
                            case "ThirdParty_ID":
                                _Log.ThirdParty_ID.Value = _Reader.GetString(i);
                                break;
                            #endregion
                            #region Description
                            case "Description":
                                _Log.Description.Value = _Reader.GetString(i);
                                break;
                            #endregion
                            #region ProfileID
                            case "ProfileID":
                                _Log.ProfileID.Value = _Reader.GetInt32(i);
                                break;

                            #endregion
                            #region TimeCodePrimary
                            case "PrimaryType":
                                _Log.PrimaryType.Value = (RenlaNix.CIPRemoteConstants.TC_PRIMARY)_Reader.GetByte(i);
                                break;
                            case "TimeCodePrimary":
                                string timeCodePrimaryStr = fldObj.ToString();
                                _Log.TimeCodePrimary.Value = new TimeCode(videoFormat);
                                _Log.TimeCodePrimary.Value.FromDB(Convert.ToUInt64(timeCodePrimaryStr));
                                break;
                            #endregion
                            #region TimeCodeTod
                            case "TimeCodeTod":
                                string timeCodeTodStr = fldObj.ToString();
                                _Log.TimeCodeTod.Value = new TimeCode(videoFormat);
                                _Log.TimeCodeTod.Value.FromDB(Convert.ToUInt64(timeCodeTodStr));
                                break;
                            #endregion
                            #region TimeCodeUserBits
                            case "TimeCodeUser":
                                string timeCodeUserStr = fldObj.ToString();
                                _Log.TimeCodeUser.Value = new TimeCode(videoFormat);
                                _Log.TimeCodeUser.Value.FromDB(Convert.ToUInt64(timeCodeUserStr));
                                break;
                            #endregion
                            #region ThumbnailTCRefPath
                            case "ThumbnailTCRefPath":
                                _Log.ThumbnailTCRefPath.Value = _Reader.GetString(i);
                                break;
                            #endregion
                            #region ThumbnailLastQuery
                            case "ThumbnailLastQuery":
                                _Log.ThumbnailLastQuery.Value = _Reader.GetDateTime(i);
                                break;
                            #endregion

                            #region InterestLevel
                            case "InterestLevel":
                                _Log.InterestLevel.Value = Convert.ToInt32(_Reader.GetByte(i));
                                    
                                break;
                            #endregion

                            #region TapeID
                            case "TapeID":
                                _Log.TapeID.Value = _Reader.GetString(i);
                                break;
                            #endregion
                            #region HighlightColor
                            case "HighLightColor":
                                _Log.HighlightColor.Value = (RenlaNix.CIPRemoteConstants.LogColor)_Reader.GetByte(i);
                                break;
                            #endregion

                            #endregion
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop, so later columns stay unset, and the callers still
                // add the partly filled log to their results.
                CLog.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region XML_Encode
        /// <summary>
        /// Element and attribute names shared by the writers and the readers; changing one changes
        /// the XML format that both sides depend on.
        /// </summary>
        private const string XML_LOG_UMID = "UmID";
        private const string XML_LOG_ASSOCCLIPS = "AssociatedClips";
        private const string XML_LOG_ASSOCCLIP = "AssociatedClip";
        private const string XML_LOG_KWDTYPE = "Type";
        private const string XML_LOG_KWDS = "Keywords";
        private const string XML_LOG_COMMENT = "Comment";
        private const string XML_LOG_VIDEOFORMAT = "VideoFormat";
        private const string XML_LOG_AVIDCOLOUR = "BraverenColour";
        private const string XML_LOG_RGBCOLOUR = "RGBColour";
        private const string XML_LOG_COLOUR = "Colour";
        private const string XML_LOG_INTERESTLEVEL = "InterestLevel";
        private const string XML_LOG_TAPEID = "TapeID";
        private const string XML_LOG_DESCRIPTION = "Description";
        private const string XML_LOG_TCTABLE = "TCTable";
        private const string XML_LOG_TCUSER = "TCUser";
        private const string XML_LOG_DATEUSER = "DateUser";
        

        private const string XML_LOG_TC = "TC";
        private const string XML_LOG_DATE = "Date";

        private const string XML_LOG_DBGUID = "DB_GUID";
        
        private const string XML_LOG_LSID = "TORBETOR_LOGSHEET_ID";

        private const string XML_LOG_LOG = "Log";
        private const string XML_LOG_VERSION = "Version";
        /// <summary>
        /// V2 log GUID attribute; ToXmlV1, FromXml and ToXMLDelete use the literal Guid instead.
        /// </summary>
        private const string XML_LOG_GUID = "GUID";
        private const string XML_LOG_DBVERSION = "DBVersion";

        private const string XML_LOG_THIRDPARTYID = "ThirdParty_ID";
        private const string XML_LOG_LSGUID = "LOGSHEET_GUID";

        private const string XML_LOG_THIRDPARTYLSID = "ThirdParty_LOGSHEET_ID";
        /// <summary>
        /// The same 256 that the importers apply as literal values when cutting third-party ids.
        /// </summary>
        private const int CThirdPartyID_MaxLength = 256;

        #endregion
    }
}
