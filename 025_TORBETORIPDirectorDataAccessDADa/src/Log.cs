/*
 * Maps one log record to typed field wrappers and keeps its ordered keyword list, which lives in a
 * separate LogKeyword association table. Loading goes through LoadFromDBEx, which runs the base
 * row load and then RetrieveKeywordsFromDB. Saving goes through SaveIntoDBEx: it saves the row,
 * rewrites the keyword associations through a caller-supplied callback, adds a LogAccess row for a
 * newly created log and then clears change flags. The property binding tables and the table name
 * sit in static fields, so all Log instances share them. Exceptions are caught and logged rather
 * than thrown, and outcomes come back as ReturnCode or bool values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Marked serializable and tagged with the table name "Log". It implements IDAPrivateLog and
    /// inherits the generic row handling of DataObjectBase, parameterized on IDALog and on this
    /// class itself.
    /// </summary>
    [Serializable]
    [TableDBNameAttribute("Log")]
    class Log : DataObjectBase<IDALog, Log>, IDAPrivateLog
    {
        public const int DESCRIPTION_MAX_LENGTH = 128;

        #region Xml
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
        private const string XML_LOG_GUID = "GUID";
        private const string XML_LOG_DBVERSION = "DBVersion";
        private const string XML_LOG_THIRDPARTYID = "ThirdParty_ID";
        private const string XML_LOG_LSGUID = "LOGSHEET_GUID";
        private const string XML_LOG_THIRDPARTYLSID = "ThirdParty_LOGSHEET_ID";
        #endregion // Xml

        private const int CThirdPartyID_MaxLength = 256;
                
        /// <summary>
        /// Static storage behind the overridden PropertiesBinding property, so a binding table
        /// assigned through any instance is seen by every Log instance.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Shared the same way as PropertiesBinding: one static dictionary for the whole class,
        /// which the setter replaces as a whole.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Starts empty and is shared by all instances, so assigning TableName through one object
        /// changes it for every Log.
        /// </summary>
        private static string s_TableName = String.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        /// <summary>
        /// Id of the log in database
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; } 
        }
        /// <summary>
        /// Each field wrapper is created up front and exposed only through a get-only property, so
        /// callers change values inside the wrapper rather than replacing it.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        
        /// <summary>
        /// Id of the logsheet in database
        /// </summary>
        [FieldDBName(true, "LogsheetID", false, false, false, false, true)]
        public DataPrimitif<int> LogsheetID
        {
            get { return m_LogsheetID; } 
        }
        protected DataPrimitif<int> m_LogsheetID = new DataPrimitif<int>();

        /// <summary>
        /// Guid of the logsheet in database
        /// </summary>
        [FieldDBName(false, "LogsheetGuid", false, false, false, false, false)]
        public DataPrimitif<Guid> LogsheetGuid
        {
            get { return m_LogsheetGuid; }
        }
        protected DataPrimitif<Guid> m_LogsheetGuid = new DataPrimitif<Guid>();

        [FieldDBName(true, "Description", false, false, false, false, false)]
        public DataPrimitif<String> Description
        {
            get { return m_Description; } 
        }
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        /// <summary>
        /// TimeCode TOD
        /// </summary>
        [FieldDBName(true, "TimeCodeTod", false, false, false, false, false)]
        public DataObject<TimeCode> TimeCodeTod
        {
            get { return m_TimeCodeTod; } 
        }
        protected DataObject<TimeCode> m_TimeCodeTod = new DataObject<TimeCode>();

        /// <summary>
        /// TimeCode User
        /// </summary>
        [FieldDBName(true, "TimeCodeUser", false, true, false, false, false)]
        public DataObject<TimeCode> TimeCodeUser
        {
            get { return m_TimeCodeUser; } 
        }
        protected DataObject<TimeCode> m_TimeCodeUser = new DataObject<TimeCode>();

        /// <summary>
        /// TimeCode Primary
        /// </summary>
        [FieldDBName(true, "TimeCodePrimary", false, true, false, false, false)]
        public DataObject<TimeCode> TimeCodePrimary
        {
            get { return m_TimeCodePrimary; }
        }
        protected DataObject<TimeCode> m_TimeCodePrimary = new DataObject<TimeCode>();

        /// <summary>
        /// Chrono (database recording order)
        /// </summary>
        [FieldDBName(true, "Chrono", false, false, false, false, false)]
        public DataPrimitif<int> Chrono
        {
            get { return m_Chrono; } 
        }
        protected DataPrimitif<int> m_Chrono = new DataPrimitif<int>();

        /// <summary>
        /// Interest level
        /// </summary>
        [FieldDBName(true, "InterestLevel", false, false, false, false, false)]
        public DataPrimitif<int> InterestLevel
        {
            get { return m_InterestLevel; }
        }
        protected DataPrimitif<int> m_InterestLevel = new DataPrimitif<int>();

        /// <summary>
        /// Flag that an associated comment exit for this log
        /// </summary>
        [FieldDBName(true, "FlagComment", false, false, false, false, false)]
        public DataPrimitif<byte> FlagComment
        {
            get { return m_FlagComment; }
        }
        protected DataPrimitif<byte> m_FlagComment = new DataPrimitif<byte>();

        /// <summary>
        /// Log status
        /// </summary>
        [FieldDBName(true, "Status", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.SQLStatus, byte> Status
        {
            get { return m_Status; }
        }
        protected DataEnum<CIPRemoteConstants.SQLStatus, byte> m_Status = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();

        /// <summary>
        /// Id TAS of the content
        /// </summary>
        [FieldDBName(true, "ThirdParty_ID", false, true, false, false, false)]
        public DataPrimitif<string> ThirdParty_ID
        {
            get { return m_ThirdParty_ID; }
        }
        protected DataPrimitif<string> m_ThirdParty_ID = new DataPrimitif<string>();

        ///<summary>
        /// List of keyword
        ///</summary>
        public List<IDAKeyword> Keywords
        {
            get { return m_Keywords; }
        }
        /// <summary>
        /// The Keywords getter hands out this live list, not a copy, so whatever callers add or
        /// remove is exactly what SaveKeywords later writes. InitKeywords, RetrieveKeywordsFromDB
        /// and CloneEx replace the list object itself.
        /// </summary>
        private List<IDAKeyword> m_Keywords = new List<IDAKeyword>();

        /// <summary>
        /// Id of the profile used to cut the log
        /// </summary>
        [FieldDBName(true, "ProfileID", false, true, false, false, false)]
        public DataPrimitif<int> ProfileID
        {
            get { return m_ProfileID; }
        }
        protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();

        /// <summary>
        /// Guid Clip
        /// </summary>
        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();

        /// <summary>
        /// TimeCode type for the Field TimeCodePrimary
        /// </summary>
        [FieldDBName(true, "PrimaryType", false, false, false, false, false)]
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryType
        {
            get { return m_PrimaryType; }
        }
        protected DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> m_PrimaryType = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();

        /// <summary>
        /// NbProtected
        /// </summary>
        [FieldDBName(true, "NbProtected", false, true, false, false, false)]
        public DataPrimitif<int> NbProtected
        {
            get { return m_NbProtected; }
        }
        protected DataPrimitif<int> m_NbProtected = new DataPrimitif<int>();

        /// <summary>
        /// Version
        /// </summary>
        [FieldDBName(true, "Version", false, true, false, false, false)]
        public DataPrimitif<int> Version
        {
            get { return m_Version; }
        }
        protected DataPrimitif<int> m_Version = new DataPrimitif<int>();

        /// <summary>
        /// TapeID
        /// </summary>
        [FieldDBName(true, "TapeID", false, true, false, false, false)]
        public DataPrimitif<string> TapeID
        {
            get { return m_TapeID; }
        }
        protected DataPrimitif<string> m_TapeID = new DataPrimitif<string>();

        /// <summary>
        /// Last receipt date of the thumbnail associated to the log
        /// </summary>
        [FieldDBName(true, "ThumbnailLastQuery", false, true, false, false, false)]
        public DataPrimitif<DateTime> ThumbnailLastQuery
        {
            get { return m_ThumbnailLastQuery; }
        }
        protected DataPrimitif<DateTime> m_ThumbnailLastQuery = new DataPrimitif<DateTime>();

        /// <summary>
        /// TC_REF path (file that contains the name of the image of the thumbnail file)
        /// </summary>
        [FieldDBName(true, "ThumbnailTCRefPath", false, true, false, false, false)]
        public DataPrimitif<string> ThumbnailTCRefPath
        {
            get { return m_ThumbnailTCRefPath; }
        }
        protected DataPrimitif<string> m_ThumbnailTCRefPath = new DataPrimitif<string>();

        /// <summary>
        /// First thumbnail wanted flag
        /// </summary>
        [FieldDBName(true, "AskForThumbnail", false, true, false, false, false)]
        public DataPrimitif<bool> AskForThumbnail
        {
            get { return m_AskForThumbnail; }
        }
        protected DataPrimitif<bool> m_AskForThumbnail = new DataPrimitif<bool>();

        /// <summary>
        /// Color of the log
        /// </summary>
        [FieldDBName(true, "HighlightColor", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.LogColor, byte> HighlightColor
        {
            get { return m_HighlightColor; }
        }
        protected DataEnum<CIPRemoteConstants.LogColor, byte> m_HighlightColor = new DataEnum<CIPRemoteConstants.LogColor, byte>();

        /// <summary>
        /// TimeCodeTod with TC_TYPE_NONE otherwise query is very slow 
        /// (do not use when retrieving value, only used when building query string)
        /// </summary>
        [FieldDBName(true, "DoNotUseTimeCodeTodWithoutTypeForOptimization", false, false, false, false, false, true, false)]
        public DataObject<TimeCode> DoNotUseTimeCodeTodWithoutTypeForOptimization
        {
            get 
            {
                // The TOD wrapper is cloned and the clone's timecode type is set to TC_TYPE_NONE.
                // WasChanged is then copied from the source, so the clone reports a change exactly
                // when the TOD field does.
                DataObject<TimeCode> oTC = (DataObject<TimeCode>)m_TimeCodeTod.Clone();
                oTC.Value.Type = CIPRemoteConstants.TC_TYPE.TC_TYPE_NONE;
                oTC.WasChanged = m_TimeCodeTod.WasChanged;
                return oTC;
            }
        }

        /// <summary>
        /// TimeCodeUser with TC_TYPE_NONE otherwise query is very slow 
        /// (do not use when retrieving value, only used when building query string)
        /// </summary>
        [FieldDBName(true, "DoNotUseTimeCodeUserWithoutTypeForOptimization", false, true, false, false, false, true, false)]
        public DataObject<TimeCode> DoNotUseTimeCodeUserWithoutTypeForOptimization
        {
            get
            {
                // Same clone-and-retype pattern as the TOD variant, applied to the user timecode,
                // with its change flag carried over from m_TimeCodeUser.
                DataObject<TimeCode> oTC = (DataObject<TimeCode>)m_TimeCodeUser.Clone();
                oTC.Value.Type = CIPRemoteConstants.TC_TYPE.TC_TYPE_NONE;
                oTC.WasChanged = m_TimeCodeUser.WasChanged;
                return oTC;
            }
        }

        /// <summary>
        /// TimeCodePrimary with TC_TYPE_NONE otherwise query is very slow 
        /// (do not use when retrieving value, only used when building query string)
        /// </summary>
        [FieldDBName(true, "DoNotUseTimeCodePrimaryWithoutTypeForOptimization", false, true, false, false, false, true, false)]
        public DataObject<TimeCode> DoNotUseTimeCodePrimaryWithoutTypeForOptimization
        {
            get
            {
                // Same clone-and-retype pattern, applied to the primary timecode, with its change
                // flag carried over from m_TimeCodePrimary.
                DataObject<TimeCode> oTC = (DataObject<TimeCode>)m_TimeCodePrimary.Clone();
                oTC.Value.Type = CIPRemoteConstants.TC_TYPE.TC_TYPE_NONE;
                oTC.WasChanged = m_TimeCodePrimary.WasChanged;
                return oTC;
            }
        }

        public static readonly int MAX_KEYWORDS = 10;

        public TimeCodeGlobalInfo TimeCodeGlobalInfo
        {
            get
            {
                // Builds a new TimeCodeGlobalInfo from the TOD timecode, the user timecode and the
                // primary type on each call. Replacing members of the returned object does not
                // change this log; assign the property to write values back.
                TimeCodeGlobalInfo tcGlobalInfo = new TimeCodeGlobalInfo();
                
                tcGlobalInfo.TOD = TimeCodeTod.Value;
                tcGlobalInfo.USR = TimeCodeUser.Value;
                tcGlobalInfo.PrimaryTcType = PrimaryType.Value;

                return tcGlobalInfo;
            }
            set
            {
                // The setter writes four values, including TimeCodePrimary from PrimaryTc, which
                // the getter does not fill in.
                TimeCodeTod.Value = value.TOD;
                TimeCodeUser.Value = value.USR;
                PrimaryType.Value = value.PrimaryTcType;
                TimeCodePrimary.Value = value.PrimaryTc;
            }
        }

        public Log()
            : base("Log", 0, 0)
        {
        }
                
        #region Implementation of ICloneable
        /// <summary>
        /// Produces a copy whose keyword list is rebuilt from cloned keywords, so the copy shares
        /// neither the list nor the keyword objects with this log. The casts need each element to
        /// be a Keyword implementing ICloneable. If base.Clone throws, the method returns null. If
        /// a keyword clone throws, the error is logged and the copy comes back holding only the
        /// keywords cloned so far.
        /// </summary>
        public object CloneEx()
        {
            Log oLogsheet = null;

            try
            {
                oLogsheet = (Log)base.Clone();

                oLogsheet.m_Keywords = new List<IDAKeyword>();

                for (int iLoop = 0; iLoop < m_Keywords.Count; iLoop++)
                {
                    oLogsheet.m_Keywords.Add((IDAKeyword)(Keyword)((ICloneable)m_Keywords[iLoop]).Clone());
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return oLogsheet;
        }

        #endregion //Implementation of ICloneable
        #region DB Methods
        /// <summary>
        /// Init keyword list
        /// </summary>
        /// <remarks>User typed data are not changing so this method can be called safely</remarks>
        public ReturnCode InitKeywords()
        {
            // Only replaces the list with an empty one and reads or writes nothing in the
            // database. The result is OK unless the allocation throws.
            ReturnCode eReturnCode = ReturnCode.NOT_OK;

            try
            {
                //Init keywords
                m_Keywords = new List<IDAKeyword>();

                eReturnCode = ReturnCode.OK;
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return eReturnCode;
        }
        /// <summary>
        /// Insert a logsheet access (used when a user create a logsheet)
        /// </summary>
        /// <param name="_UserId">UserId </param>
        public ReturnCode InsertLogAccess(int _UserId)
        {
            // The remote DB handle created below is handed back to the factory in the finally
            // block whether the insert succeeds, fails or throws. A failure while destroying it is
            // logged on its own.
            IInfraRemoteDb oRemoteDB = null;
            ReturnCode eReturnCode = ReturnCode.NOT_OK;

            try
            {
                oRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Logsheet.InsertLogsheetAccess",m_LogType);

                // Records this log's ID and the given user with IsProprio true. ID.Value must
                // already hold the saved ID, and SaveIntoDBEx calls this only after the row save
                // has succeeded.
                if (ReturnCode.OK != oRemoteDB.Insert("INSERT INTO LogAccess(LogID,UserID,IsProprio) VALUES(@1,@2,@3)", this.ID.Value, _UserId, true))
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Could not insert logsheetAcces for logsheet " + m_ID.Value + " and User: " + _UserId);
                }
                else
                {
                    eReturnCode = ReturnCode.OK;
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            finally
            {
                try
                {
                    if (oRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(oRemoteDB);
                        oRemoteDB = null;
                    }
                }
                catch (Exception err)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                }
            }

            return eReturnCode;
        }

        /// <summary>
        /// Returns OK only when both the base row load and the keyword load succeed. If the row
        /// loads but the keywords fail, the result is NOT_OK while the row fields stay loaded.
        /// </summary>
        public ReturnCode LoadFromDBEx(bool _SetWasChanged)
        {
            ReturnCode eReturnCode = ReturnCode.NOT_OK;

            try
            {
                eReturnCode = base.LoadFromDB(_SetWasChanged);

                if (eReturnCode == ReturnCode.OK)
                {
                    if (RetrieveKeywordsFromDB())
                    {
                        eReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        eReturnCode = ReturnCode.NOT_OK;
                    }
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return eReturnCode;
        }
        /// <summary>
        /// Retrieve keywords of this log from database (creates its own transaction)
        /// </summary>
        public bool RetrieveKeywordsFromDB()
        {
            // Convenience overload: it opens a transaction of its own, runs the query through the
            // overload below and destroys the transaction in finally. Exceptions in either step
            // are logged and give false.
            bool bRetVal = false;
            IDADBTransaction oDbTransaction = null;

            try
            {
                oDbTransaction = DAFactory.Instance.CreateIDADBTransaction("RetrieveKeywordsFromDB");
                bRetVal = RetrieveKeywordsFromDB(oDbTransaction);
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            finally
            {
                try
                { 
                    if (oDbTransaction != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(oDbTransaction);
                        oDbTransaction = null;
                    }
                }
                catch (Exception err)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
                }
            }

            return bRetVal;
        }

        public bool RetrieveKeywordsFromDB(IDADBTransaction _IpRemoteDB)
        {
            bool bRetVal = false;
            string sRequest = string.Empty;
            ReturnCodeGeneric<List<IDAKeyword>> oRetKeywords = null;

            try
            {
                // This keyword instance serves only as the object that runs SelectFromDB; the
                // selected rows become the new list.
                IDAPrivateKeyword keyword = FactoryPrivate.Instance.CreateKeyword();

                // Rows are ordered by the Num column, which SaveKeywords fills with each keyword's
                // list index, so the loaded list comes back in the order it was saved.
                sRequest = "SELECT Keyword.* FROM LogKeyword JOIN Keyword ON KWID = Keyword.ID  where LogID = @1 ORDER BY NUm ASC";
                oRetKeywords = keyword.SelectFromDB(_IpRemoteDB, sRequest, new object[] { m_ID.Value }, false);
                if (oRetKeywords == ReturnCode.OK)
                {
                    // The list is replaced only on success. On failure the previous m_Keywords
                    // stays in place and false is returned.
                    m_Keywords = oRetKeywords.ReturnValue;
                    bRetVal = true;
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            return bRetVal;
        }
        #endregion //DB Methods

        #region Save DB
        /// <summary>
        /// Wraps the transactional overload in a transaction opened here rather than one passed in
        /// by the caller, and destroys it in finally. SaveIntoDBEx uses this form.
        /// </summary>
        public bool SaveKeywords(Func<IDADBTransaction, IDAKeyword, ReturnCodeGeneric<int>> _saveKeyword)
        {
            bool bSuccess = false;
            IDADBTransaction oDbTransaction = null;

            try
            {
                oDbTransaction = DAFactory.Instance.CreateIDADBTransaction("Logsheet");
                bSuccess = SaveKeywords(oDbTransaction, _saveKeyword);
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }
            finally
            {
                if (oDbTransaction != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(oDbTransaction);
                    oDbTransaction = null;
                }
            }

            return bSuccess;
        }

        public bool IsKeywordChange
        {
            get { return m_IsKeywordChange; }
            set { m_IsKeywordChange = value; }
        }
        private bool m_IsKeywordChange = false;

        /// <summary>
        /// Returns false without touching the database when m_Keywords is null. Otherwise it
        /// deletes all of this log's associations and passes each keyword to the callback, which
        /// must return the keyword's database ID. Each association is then inserted with Num set to
        /// its list position. The transaction argument must be a PrivateDBTransaction: any other
        /// type throws in the cast, which is logged and gives false.
        /// </summary>
        public bool SaveKeywords(IDADBTransaction _DbTransaction, Func<IDADBTransaction, IDAKeyword, ReturnCodeGeneric<int>> _saveKeyword)
        {
            bool bSuccess = false;

            try
            {
                if (m_Keywords != null)
                {
                    ReturnCodeGeneric<int> eReturnCode = ((PrivateDBTransaction)_DbTransaction).IPRemoteDB.Delete("DELETE FROM LogKeyword WHERE LogID = @1", m_ID.Value);
                    if (eReturnCode == ReturnCode.OK)
                    {
                        for (int i = 0; i < m_Keywords.Count && eReturnCode == ReturnCode.OK; i++)
                        {
                            // Example: for keywords [A, B, C], if the callback fails for B, an
                            // error is logged and the loop goes on. A is stored with Num 0 and C
                            // with Num 2, and the method still returns true.
                            ReturnCodeGeneric<int> keywordIDExecRet = _saveKeyword.Invoke(_DbTransaction, m_Keywords[i]);

                            // Only the keyword's ID from the callback is checked before inserting.
                            // A failed association insert ends the save with false.
                            if (keywordIDExecRet && keywordIDExecRet.ReturnValue > 0)
                            {
                                // An insert failure returns at once, after the delete and any
                                // earlier inserts have already run on the transaction.
                                if (ReturnCode.OK != ((PrivateDBTransaction)_DbTransaction).IPRemoteDB.Insert("INSERT INTO LogKeyword(LogID,KWID, Num) VALUES (@1,@2,@3)", m_ID.Value, keywordIDExecRet.ReturnValue, i))
                                {
                                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Fail to insert keyword association for log " + m_ID.Value);
                                    return false;
                                }
                            }
                            else
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "Fail to save keyword association because the keyword failed to be inserted in database");
                            }
                        }

                        // Success depends on the delete and every association insert having worked.
                        if (eReturnCode == ReturnCode.OK)
                        {
                            bSuccess = true;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return bSuccess;
        }

        /// <summary>
        /// The steps run in order, and each later step needs eReturnCode to still be OK: row save,
        /// keyword rewrite, access row, flag reset. An exception is logged, and the method returns
        /// whatever eReturnCode held at that point.
        /// </summary>
        public ReturnCode SaveIntoDBEx(bool _ResetWasChanged, int _UserID, Func<IDADBTransaction, IDAKeyword, ReturnCodeGeneric<int>> _saveKeyword)
        {
            ReturnCode eReturnCode = ReturnCode.NOT_OK;
            try
            {
                // Whether ID was null is captured before the row save, because the access-row step
                // below must know that this call created the log rather than updated it.
                bool bCreation = ID.IsNull;

                // Insert or update of the logsheet
                eReturnCode = SaveIntoDB(_ResetWasChanged);

                //Save Keywords associated
                if ((eReturnCode == ReturnCode.OK) && (m_Keywords != null))
                {
                    // Every time the row save succeeds, this deletes and rewrites all keyword
                    // associations, not only the changed ones.
                    if (SaveKeywords(_saveKeyword))
                    {
                        eReturnCode = ReturnCode.OK;
                    }
                    else
                    {
                        eReturnCode = ReturnCode.NOT_OK;
                    }
                }

                // A LogAccess row is added only for a positive user ID on a log that was new
                // before this call. InsertLogAccess's result is not folded into eReturnCode, so a
                // failed access insert still leaves OK.
                if ((eReturnCode == ReturnCode.OK) && (_UserID > 0))
                {
                    if (bCreation)
                    {
                        InsertLogAccess(_UserID);
                    }
                    
                }
                // Change flags are reset when the caller asks and the saves above succeeded.
                if (_ResetWasChanged && (eReturnCode == ReturnCode.OK))
                {
                    // ResetAllWasChanged is inherited. Because it is skipped on failure, the
                    // change flags are kept, so a later save still sees the fields as modified.
                    ResetAllWasChanged();

                }
            }
            catch (Exception err)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, err);
            }

            return eReturnCode;
        }
        #endregion //Save DB
    }
}
