/*
 * Maps one row of the Logsheet table, a node in a nested-set tree whose Left, Right, Level and
 * NParentID come from the NestedSet base, and adds the queries that hang off it: keywords through
 * the LogsheetKeyword link table, logs, relevant media, owner access rows, meta-profile names and
 * the ancestor path. Column values live in DataPrimitif/DataEnum wrappers exposed through
 * read-only properties, while the keyword list is plain state kept beside them and written by
 * SaveKeywords. SaveIntoDBEx is the full save path: row first, then keywords, then a bulk update
 * of the child logs if the primary time-code type changed, then an owner access row for new or
 * imported logsheets. LoadFromDBEx mirrors it by loading the row and then the keywords. Most
 * methods open their own remote DB handle or transaction, destroy it in finally, log any exception
 * and return NOT_OK, -1, null or an empty value instead of throwing.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;
using System.IO;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Logsheet node stored in the "Logsheet" table; inherits the nested-set bounds and the generic
    /// load/save machinery from NestedSet and overrides the load and save hooks only to clear
    /// ShowDefaultMetadata after a successful round trip.
    /// </summary>
    [Serializable]
    [TableDBName("Logsheet")]
    class Logsheet : NestedSet<IDALogsheet, Logsheet>, IDAPrivateLogsheet
    {
        #region Properties
        /// <summary>
        /// Held in a static field, so one dictionary is shared by every Logsheet instance; the
        /// override only lets code typed as the base class read and replace this class's storage.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        /// <summary>
        /// Same sharing rule as PropertiesBinding: a value set through any instance is seen by all
        /// of them.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Static as well, so TableName is per class, not per object; it starts as an empty string
        /// until something assigns it.
        /// </summary>
        static string s_TableName = String.Empty;
        public override string TableName
        {
            get
            {
                return s_TableName;
            }
            set
            {
                s_TableName = value;
            }
        }

        /// <summary>
        /// Type drives CompareTo: logsheets of different types are ordered TEMPLATE first before
        /// names are even looked at.
        /// </summary>
        [FieldDBName(true, "Type", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.EventType, byte> Type
        {
            get { return m_Type; }
        }

        [FieldDBName(true, "Num", false, true, false, false, false)]
        public DataPrimitif<int> Num
        {
            get { return m_Num; }
        }

        [FieldDBName(true, "Description", false, false, false, false, false)]
        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }

        [FieldDBName(true, "Date", false, true, false, false, false)]
        public DataPrimitif<DateTime> Date
        {
            get { return m_Date; }
        }

        [FieldDBName(true, "ThirdParty_ID", false, true, false, false, false)]
        public DataPrimitif<string> ThirdParty_ID
        {
            get { return m_ThirdParty_ID; }
        }

        [FieldDBName(true, "Offset", false, false, false, false, false)]
        public DataPrimitif<long> Offset
        {
            get { return m_Offset; }
        }

        [FieldDBName(true, "ProfileID", false, true, false, false, false)]
        public DataPrimitif<int> ProfileID
        {
            get { return m_ProfileID; }
        }

        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }

        [FieldDBName(true, "AutomaticExport", false, true, false, false, false)]
        public DataPrimitif<bool> AutomaticExport
        {
            get { return m_AutomaticExport; }
        }

        [FieldDBName(true, "Deactivated", false, true, false, false, false)]
        public DataPrimitif<bool> Deactivated
        {
            get { return m_Deactivated; }
        }

        [FieldDBName(true, "Version", false, true, false, false, false)]
        public DataPrimitif<int> Version
        {
            get { return m_Version; }
        }

        [FieldDBName(true, "NbRelevantMedia", false, true, false, false, false)]
        public DataPrimitif<int> NbRelevantMedia
        {
            get { return m_NbRelevantMedia; }
        }

        [FieldDBName(true, "PMCoverageStatus", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.PMCoverage, byte> PMCoverageStatus
        {
            get { return m_PMCoverageStatus; }
        }

        [FieldDBName(true, "AKProfileID", false, true, false, false, false)]
        public DataPrimitif<int> AKProfileID
        {
            get { return m_AKProfileID; }
        }

        [FieldDBName(true, "MetaProfileName", false, true, false, false, false)]
        public DataPrimitif<string> MetaProfileName
        {
            get { return m_MetaProfileName; }
        }

        [FieldDBName(true, "PrimaryTCType", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> PrimaryTCType
        {
            get { return m_PrimaryTCType; }
        }

        [FieldDBName(true, "DisplayTCType", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> DisplayTCType
        {
            get { return m_DisplayTCType; }
        }

        [FieldDBName(true, "AutoAssociateClips", false, true, false, false, false)]
        public DataPrimitif<bool> AutoAssociateClips
        {
            get { return m_AutoAssociateClips; }
        }

        /// <summary>
        /// Name is the second sort key in CompareTo and the path segment that GetPath emits for
        /// each ancestor of another node.
        /// </summary>
        [FieldDBName(true, "Name", false, false, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }


        [FieldDBName(false, "RecalculateClipLogAssociation", false, false, false, false, false)]
        public DataPrimitif<bool> RecalculateClipLogAssociation
        {
            get { return m_RecalculateClipLogAssociation; }
        }

        /// <summary>
        /// The keyword list has no FieldDBName attribute, so the generic row load and save never
        /// touch it; it is filled by RetrieveKeywordsFromDB and written to the link table by
        /// SaveKeywords, with list order becoming the stored Num.
        /// </summary>
        List<IDAKeyword> m_Keywords = new List<IDAKeyword>();
        public List<IDAKeyword> Keywords
        {
            get { return m_Keywords; }
            set { m_Keywords = value; }
        }

        /// <summary>
        /// Starts true in the constructor and is set to false after any successful
        /// PrivateLoadFromDB or PrivateSaveIntoDB, so it stays true only for a logsheet that has
        /// not yet been loaded from or saved to the database.
        /// </summary>
        [FieldDBName(false, "ShowDefaultMetadata", false, false, false, false, false)]
        public DataPrimitif<bool> ShowDefaultMetadata
        {
            get { return m_ShowDefaultMetadata; }
        }

        [FieldDBName(true, "PmIndex", false, true, false, false, false)]
        public DataPrimitif<int> PmIndex
        {
            get { return m_PmIndex; }
        }

        [FieldDBName(false, "Path", false, false, false, false, false)]
        public DataPrimitif<string> Path
        {
            get { return m_Path; }
        }

        [FieldDBName(false, "DirectoryID", false, false, false, false, false)]
        public DataPrimitif<Guid> DirectoryID
        {
            get { return m_DirectoryID; }
        }

        #endregion

        #region Members
        /// <summary>
        /// Every wrapper is created here, so the properties never return null;
        /// UpgradeByOtherNestedSetNode later swaps some of these instances for clones taken from
        /// another node.
        /// </summary>
        protected DataEnum<CIPRemoteConstants.EventType, byte> m_Type = new DataEnum<CIPRemoteConstants.EventType, byte>();
        protected DataPrimitif<int> m_Num = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        protected DataPrimitif<DateTime> m_Date = new DataPrimitif<DateTime>();
        protected DataPrimitif<string> m_ThirdParty_ID = new DataPrimitif<string>();
        protected DataPrimitif<long> m_Offset = new DataPrimitif<long>();
        protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        protected DataPrimitif<bool> m_AutomaticExport = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_Deactivated = new DataPrimitif<bool>();
        protected DataPrimitif<int> m_Version = new DataPrimitif<int>();
        protected DataPrimitif<int> m_NbRelevantMedia = new DataPrimitif<int>();
        protected DataEnum<CIPRemoteConstants.PMCoverage, byte> m_PMCoverageStatus = new DataEnum<CIPRemoteConstants.PMCoverage, byte>();
        protected DataPrimitif<int> m_AKProfileID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_MetaProfileName = new DataPrimitif<string>();
        protected DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> m_PrimaryTCType = new DataEnum<CIPRemoteConstants.TC_PRIMARY,byte>();
        protected DataEnum<CIPRemoteConstants.TC_PRIMARY, byte> m_DisplayTCType = new DataEnum<CIPRemoteConstants.TC_PRIMARY, byte>();
        protected DataPrimitif<bool> m_AutoAssociateClips = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_RecalculateClipLogAssociation = new DataPrimitif<bool>();
        protected DataPrimitif<bool> m_ShowDefaultMetadata = new DataPrimitif<bool>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<int> m_PmIndex = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Path = new DataPrimitif<string>();
        protected DataPrimitif<Guid> m_DirectoryID = new DataPrimitif<Guid>();

        #endregion

        #region Constructor & Init
        /// <summary>
        /// Passes the table name to the base, starts the nested-set Level at 0 and marks the object
        /// as not yet loaded or saved through ShowDefaultMetadata.
        /// </summary>
        public Logsheet()
            : base("Logsheet")
        {
            Level.InitValue(0);
            m_ShowDefaultMetadata.Value = true;
        }

        /// <summary>
        /// Replaces the keyword list with a fresh empty one; the old list object is dropped, not
        /// cleared, so other holders of it keep their contents.
        /// </summary>
        public void InitKeywords()
        {
            try
            {
                m_Keywords = new List<IDAKeyword>();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region DB Operations
        #region Keywords

        /// <summary>
        /// Retrieve keywords from Database
        /// </summary>
        /// <returns></returns>
        public ReturnCode RetrieveKeywordsFromDB()
        {
            // The result stays NOT_OK unless the select itself reports OK.
            ReturnCode a_result = ReturnCode.NOT_OK;

            string a_query = string.Empty;
            ReturnCodeGeneric<List<IDAKeyword>> a_returnValue = null;
            try
            {
                // This keyword instance is only a vehicle for running SelectFromDB on the keyword
                // type; its own values are not read.
                IDAPrivateKeyword a_historyUserKeyword = FactoryPrivate.Instance.CreateKeyword();
                // Cleared before querying, so a failed or throwing select leaves an empty list
                // rather than the previous keywords.
                m_Keywords = new List<IDAKeyword>();
                // Ordering by the link row's Num gives back the list positions SaveKeywords wrote,
                // so keyword order survives a save and reload.
                a_query = "SELECT Keyword.* FROM LogsheetKeyword JOIN Keyword ON KWID = Keyword.ID  where LogsheetID = @1 order by LogsheetKeyword.Num";
                a_returnValue = ((IDAPrivateDataObject<IDAKeyword>)a_historyUserKeyword).SelectFromDB(a_query, new object[] { m_ID.Value });
                if (a_returnValue == ReturnCode.OK)
                {
                    a_result = ReturnCode.OK;
                    m_Keywords = a_returnValue.ReturnValue;
                    // A successful select with a null list is normalised to an empty list, so
                    // callers can iterate m_Keywords after an OK result.
                    if (m_Keywords == null)
                    {
                        m_Keywords = new List<IDAKeyword>();
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return a_result;
        }

        /// <summary>
        /// Saves keyword in DB
        /// </summary>
        /// <returns></returns>
        public ReturnCode SaveKeywords()
        {
            // Wraps the transactional overload with a transaction created here and destroyed in
            // finally, whatever the outcome; the result is exactly what that overload returned, or
            // NOT_OK if creating the transaction threw.
            IDADBTransaction a_dbTransaction = null;
            ReturnCode a_result = ReturnCode.NOT_OK;
            try
            {
                a_dbTransaction = DAFactory.Instance.CreateIDADBTransaction("Logsheet");
                a_result = SaveKeywords(a_dbTransaction);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (a_dbTransaction != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(a_dbTransaction);
                    a_dbTransaction = null;
                }
            }
            return a_result;
        }

        /// <summary>
        /// Saves keyword in DB
        /// </summary>
        /// <param name="_dbTransaction"></param>
        /// <returns></returns>
        public ReturnCode SaveKeywords(IDADBTransaction _dbTransaction)
        {
            // Rewrites every link row for this logsheet: it deletes all of them, then walks the
            // keyword list, resolving each keyword to a database ID (reusing an existing keyword
            // with the same name, ignoring case, or loading or inserting one) and inserting a link
            // row with Num set to its list index; a null list returns NOT_OK without touching the
            // database.
            int a_keywordId = 0;
            ReturnCode a_result = ReturnCode.NOT_OK;
            try
            {
                if (m_Keywords != null)
                {
                    // Deleting first means keywords dropped from the list lose their link, and the
                    // inserts below never collide with old rows for the same logsheet.
                    ReturnCodeGeneric<int> a_retCode = ((PrivateDBTransaction)_dbTransaction).IPRemoteDB.Delete("DELETE FROM LogsheetKeyword WHERE LogsheetID = @1", new object[] { m_ID.Value });
                    // If the delete fails, no link rows are written and the check after the loop
                    // also leaves the result NOT_OK.
                    if (a_retCode == ReturnCode.OK)
                    {
                        a_result = ReturnCode.OK;
                        // The loop also tests a_retCode, so the first failed link insert stops the
                        // remaining keywords from being processed.
                        for (int i = 0; i < m_Keywords.Count && a_retCode == ReturnCode.OK; i++)
                        {
                            // Reset for every keyword, so an exception in the lookup below leaves
                            // it at -1 and no existing ID is reused.
                            a_keywordId = -1;
                            try
                            {
                                // The name is trimmed and lower-cased before the lookup, so "
                                // Goal" and "goal" resolve to the same stored keyword.
                                ReturnCodeGeneric<int?> a_name_returnValue = DAStatic.Instance.KeywordStatic.IsKeywordCaseInsensistiveNameExist(_dbTransaction, m_Keywords[i].Value.Value.Trim().ToLower());
                                if (a_name_returnValue == ReturnCode.OK && a_name_returnValue.ReturnValue != null)
                                {
                                    a_keywordId = a_name_returnValue.ReturnValue.Value;
                                }
                                else
                                {
                                    a_keywordId = -1;
                                }
                            }
                            catch (Exception ex)
                            {
                                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                            }

                            // A match is applied only when the in-memory keyword has no usable ID
                            // (null or at most 0); a keyword that already carries a positive ID
                            // keeps it even if another keyword shares its name.
                            if (a_keywordId > 0)
                            {
                                if ((m_Keywords[i].ID.IsNull || m_Keywords[i].ID.Value <= 0))
                                {
                                    m_Keywords[i].ID.Value = a_keywordId;
                                    m_Keywords[i].LoadFromDB(false);
                                }
                            }

                            // Still no ID means no name match was found, so the keyword is
                            // resolved by its own load, or inserted as new if the load fails.
                            if (m_Keywords[i].ID.IsNull)
                            {
                                // Untyped new keywords default to INTEGER before being loaded or
                                // inserted.
                                if (m_Keywords[i].Type.IsNull)
                                {
                                    m_Keywords[i].Type.Value = CIPRemoteConstants.KeywordType.INTEGER;
                                }
                                if (m_Keywords[i].LoadFromDB(false) != ReturnCode.OK)
                                {
                                    // A failed insert is only logged; the keyword then has no ID
                                    // unless the insert set one, so it gets no link row and the
                                    // save result is unaffected.
                                    if (m_Keywords[i].InsertInDB(false) != ReturnCode.OK)
                                    {
                                        InfraStaticPublic.Instance.Log.AddError(m_LogType, " Save Logsheet : error saving keywords in database!!!");
                                    }
                                }
                            }

                            if (!m_Keywords[i].ID.IsNull)
                            {
                                // A failed link insert ends the save with NOT_OK.
                                if (((PrivateDBTransaction)_dbTransaction).IPRemoteDB.Insert("INSERT INTO LogsheetKeyword(LogsheetID,KWID, Num) VALUES (@1,@2,@3)",
                                    new object[] { m_ID.Value, m_Keywords[i].ID.Value, i }) != ReturnCode.OK)
                                {
                                    a_retCode.ReturnCode = ReturnCode.NOT_OK;
                                    a_result = ReturnCode.NOT_OK;
                                }
                            }
                        }
                    }
                    // Example: keywords ["Goal", "Foul"] with a successful delete and two
                    // successful inserts give link rows (ID, goalId, 0) and (ID, foulId, 1) and
                    // return OK.
                    if (a_retCode == ReturnCode.OK)
                    {
                        a_result = ReturnCode.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return a_result;
        }
        #endregion

        /// <summary>
        /// Compute the number of logs in the logsheet
        /// </summary>
        /// <returns></returns>
        public int GetNumberOfLogs()
        {
            // Returns 0 both for a logsheet without logs and when the query fails, so callers
            // cannot tell the two apart.
            int returnValue = 0;

            object result = null;
            IInfraRemoteDb la_ds = null;
            try
            {
                la_ds = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetNumberOfLogs", m_LogType);
                if (la_ds.Scalar(ref result, "SELECT count(0) FROM Log WHERE LogsheetID=@1", new object[] { m_ID.Value }) == ReturnCode.OK)
                {
                    if (result != null && result != DBNull.Value)
                    {
                        // Only an int scalar is accepted; any other type leaves the count at 0.
                        if (result is int)
                        {
                            returnValue = (int)result;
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
                    if (la_ds != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(la_ds);
                        la_ds = null;
                    }
                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Gets all logs of the logsheet
        /// </summary>
        /// <returns></returns>
        public List<IDALog> GetLogs()
        {
            List<IDALog> returnList = new List<IDALog>();
            try
            {
                // Default ordering for GetLogs: ascending by the log's TimeCodePrimary, the column
                // UpdatePrimaryType rewrites when the logsheet's primary type changes.
                IDAOrderBy<IDALog> orderBy = DAFactory.Instance.CreateIDAOrderBy<IDALog>("GetLogs");
                // This Log instance only identifies the TimeCodePrimary column for the order-by
                // entry; its values are not used.
                Log a_log = new Log();
                orderBy.Add(a_log, a_log.TimeCodePrimary, DAOrderType.inc);
                returnList = GetLogs(orderBy);

            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnList;
        }

        /// <summary>
        /// Gets the logs with an order by criteria
        /// </summary>
        /// <param name="_order"></param>
        /// <returns></returns>
        public List<IDALog> GetLogs(IDAOrderBy<IDALog> _order)
        {
            List<IDALog> returnList = new List<IDALog>();
            try
            {
                // The Log carries this logsheet's ID in LogsheetID as the value the select works
                // from, with the caller's ordering applied.
                Log a_log = new Log();
                a_log.LogsheetID.Value = m_ID.Value;
                // The list returned is whatever the select yields; the empty list built above is
                // kept only if an exception is thrown.
                returnList = a_log.SelectFromDB(false, _order).ReturnValue;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnList;
        }

        /// <summary>
        /// Gets the first log
        /// </summary>
        /// <returns></returns>
        public IDALog GetFirstLogs()
        {
            IDAPrivateLog a_log = FactoryPrivate.Instance.CreateLog();
            ReturnCodeGeneric<List<IDALog>> a_ret = null;
            try
            {
                a_log.LogsheetID.Value = m_ID.Value;
                // Takes at most one Log row of this logsheet through the explicit query; the
                // LogsheetID set on the line above is not part of that query.
                a_ret = ((IDAPrivateDataObject<IDALog>)a_log).SelectFromDB("SELECT TOP 1 * FROM Log WHERE LogsheetID=@1",
                    new object[] { m_ID.Value });
                // Returns null when the select fails, throws or finds no rows.
                if (a_ret != null && a_ret == ReturnCode.OK && a_ret.ReturnValue.Count > 0)
                {
                    return a_ret.ReturnValue[0];
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return null;
        }

        /// <summary>
        /// Gets the parent logsheet
        /// </summary>
        /// <returns></returns>
        public IDALogsheet GetParentLogSheet()
        {
            IDALogsheet a_parentLogsheet = null;
            try
            {
                // Builds a new Logsheet whose ID is this node's NParentID and loads it; the load's
                // ReturnCode is not checked, so callers get an object even when no row matched.
                a_parentLogsheet = new Logsheet();
                a_parentLogsheet.ID.Value = NParentID.Value;
                a_parentLogsheet.LoadFromDB(false);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return a_parentLogsheet;
        }

        /// <summary>
        /// Gets the logsheet owner
        /// </summary>
        /// <returns></returns>
        public string GetOwner()
        {
            string returnName = string.Empty;
            IInfraRemoteDb la_ds = null;
            try
            {
                la_ds = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Logsheet.GetOwner", m_LogType);
                object result = null;
                // The owner is the first user linked through a LogsheetAccess row with IsProprio
                // true, the kind of row InsertLogsheetAccess creates.
                if (la_ds.Scalar(ref result, "select TOP 1 Login from Users,LogsheetAccess where IsProprio=@1 AND UserID=Users.ID AND LogsheetID=@2", new object[] { true, ID.Value }) == ReturnCode.OK)
                {
                    if (result != null)
                    {
                        // No matching row leaves the empty string in place.
                        returnName = (string)result;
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
                    if (la_ds != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(la_ds);
                        la_ds = null;
                    }
                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }
            return returnName;
        }

        /// <summary>
        /// Gets the logsheet profile name
        /// </summary>
        /// <returns></returns>
        public string GetLogsheetProfileName()
        {
            string returnName = null;
            IInfraRemoteDb la_ds = null;
            SqlDataReader la_sqlResult = null;

            try
            {

                // Both profile IDs must be set; otherwise no query runs and null is returned.
                if (!ProfileID.IsNull && !AKProfileID.IsNull)
                {
                    la_ds = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogsheetProfileName", m_LogType);
                    // The meta-profile name is keyed by the pair of this logsheet's ProfileID and
                    // AKProfileID.
                    string a_sqlRequest = "Select Top 1 Name from LogsheetMetaProfile where LogsheetProfileID=@1 and AKProfileID=@2";
                    object result = null;
                    if (la_ds.Scalar(ref result, a_sqlRequest, new object[] { ProfileID.Value, AKProfileID.Value }) == ReturnCode.OK)
                    {
                        returnName = (string)result;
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
                    if (la_sqlResult != null)
                    {
                        la_sqlResult.Close();
                        la_sqlResult = null;
                    }

                    if (la_ds != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(la_ds);
                        la_ds = null;
                    }
                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return returnName;
        }

        /// <summary>
        /// Gets the logsheet profile id
        /// </summary>
        /// <param name="_name"></param>
        /// <returns></returns>
        public int GetLogsheetProfileId(string _name)
        {
            var id = -1;
            IInfraRemoteDb la_ds = null;

            try
            {
                la_ds = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetLogsheetProfileId", m_LogType);

                // Reverse of the name lookup: finds a meta-profile ID by name alone and uses no
                // field of this instance.
                var sqlRequest = "Select Top 1 ID from LogsheetMetaProfile where Name=@1";
                object result = null;

                if (la_ds.Scalar(ref result, sqlRequest, new object[] { _name }) == ReturnCode.OK)
                {
                    if (result != null && result != DBNull.Value)
                    {
                        // Anything other than an int result, including no row, keeps the -1
                        // default.
                        if (result is int)
                        {
                            id = (int)result;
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
                    if (la_ds != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(la_ds);
                        la_ds = null;
                    }
                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return id;
        }

        /// <summary>
        /// Gets the physical path of the logsheet
        /// </summary>
        /// <returns></returns>
        public string GetPath()
        {
            string returnValue = string.Empty;
            ReturnCodeGeneric<List<IDALogsheet>> retLogsheet = null;
            try
            {
                // Nested-set ancestor query: a row whose Left is below this node's Left and whose
                // Right is above this node's Right encloses it, and the strict comparisons exclude
                // the node itself; ordering by Left puts the root first.
                retLogsheet = SelectFromDB("SELECT Name FROM Logsheet WHERE [Left] < @1 and [Right] > @2 ORDER BY [Left]", new object[] { Left.Value, Right.Value });
                if (retLogsheet == ReturnCode.OK)
                {
                    foreach (Logsheet logsheet in retLogsheet.ReturnValue)
                    {
                        // Example: root "Sports" (Left 1, Right 10) and child "Football" (2, 9)
                        // enclosing this node (3, 4) give "\Sports\Football"; the node's own name
                        // is not appended, and a root node returns an empty string.
                        returnValue += ("\\" + logsheet.Name.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        #region IAppIpRemoteDbLogsheet
        /// <summary>
        /// Gets the Relevant media linked to the logsheet
        /// </summary>
        /// <param name="_ipRemoteDb"></param>
        /// <returns></returns>
        public List<IDALogsheetRelevantMedia> GetRelevantMedias(IDADBTransaction _ipRemoteDb)
        {
            List<IDALogsheetRelevantMedia> returnList = new List<IDALogsheetRelevantMedia>();
            try
            {
                // A LogsheetRelevantMedia carrying this logsheet's ID is the value the select runs
                // from, inside the caller's transaction.
                LogsheetRelevantMedia a_relevantMedia = new LogsheetRelevantMedia();
                a_relevantMedia.LogsheetID.Value = ID.Value;
                returnList = a_relevantMedia.SelectFromDB(_ipRemoteDb, false).ReturnValue;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnList;
        }

        /// <summary>
        /// Gets the Relevant media linked to the logsheet
        /// </summary>
        /// <returns></returns>
        public List<IDALogsheetRelevantMedia> GetRelevantMedias()
        {
            IDADBTransaction _ipRemoteDb = null;
            List<IDALogsheetRelevantMedia> returnList = new List<IDALogsheetRelevantMedia>();
            try
            {
                // Same query as the overload above, run in a transaction owned by this method and
                // destroyed in finally.
                _ipRemoteDb = DAFactory.Instance.CreateIDADBTransaction("GetRelevantMedias");
                returnList = GetRelevantMedias(_ipRemoteDb);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (_ipRemoteDb != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(_ipRemoteDb);
                        _ipRemoteDb = null;
                    }
                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }
            return returnList;
        }

        /// <summary>
        /// Gets the material ID and PM flag of relevant media set for a given Logsheet
        /// </summary>
        /// <param name="_materialIDList"></param>
        /// <param name="_isPMList"></param>
        public void GetProtectMedia(out List<string> _materialIDList, out List<bool> _isPMList)
        {
            // Both out lists are created before anything can fail, so callers always receive
            // non-null lists.
            _materialIDList = new List<string>();
            _isPMList = new List<bool>();

            IInfraRemoteDb la_ds = null;
            SqlDataReader la_sqlResult = null;
            try
            {
                la_ds = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Logsheet.GetProtectMedia", m_LogType);
                // The ClipMaterialID null filter keeps GetString(0) from meeting a database null.
                string query = "SELECT ClipMaterialID, LogsheetAsset.ProtectedMedia FROM AssetItem JOIN LogsheetAsset ON LogsheetAsset.AssetID = AssetItem.assetID WHERE LogsheetID=@1 AND ClipMaterialID is not null";
                ReturnCode a_retCode = la_ds.Select(ref la_sqlResult, query, new object[] { ID.Value });

                if (a_retCode == ReturnCode.OK)
                {
                    if (la_sqlResult.HasRows)
                    {
                        while (la_sqlResult.Read())
                        {
                            _materialIDList.Add(la_sqlResult.GetString(0));
                            // The two lists are parallel: index i of _isPMList is the
                            // protected-media flag of the material ID at index i of
                            // _materialIDList.
                            _isPMList.Add(la_sqlResult.GetBoolean(1));
                        }
                    }
                    la_sqlResult.Close();
                    la_sqlResult = null;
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
                    // Closes the reader only when the normal path did not, for instance when a
                    // read threw; in that case the lists keep the pairs read before the exception.
                    if (la_sqlResult != null)
                    {
                        la_sqlResult.Close();
                        la_sqlResult = null;
                    }

                    if (la_ds != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(la_ds);
                        la_ds = null;
                    }
                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }
        }
        #endregion

        /// <summary>
        /// Update the current nestedset with the content of another node
        /// </summary>
        /// <param name="_node">nestedset to upgrade from</param>
        public override void UpgradeByOtherNestedSetNode(IDALogsheet _node)
        {
            try
            {
                // The base call runs first for the nested-set members; the fields below are then
                // replaced with clones from _node.
                base.UpgradeByOtherNestedSetNode(_node);
                // Only the fields listed here are copied; AKProfileID, MetaProfileName, the
                // time-code types, AutoAssociateClips, PmIndex, Path, DirectoryID and the keyword
                // list keep their current values.
                m_Type = _node.Type.Clone();
                m_Num = _node.Num.Clone();
                m_Description = _node.Description.Clone();
                m_Date = _node.Date.Clone();
                m_ThirdParty_ID = _node.ThirdParty_ID.Clone();
                m_Offset = _node.Offset.Clone();
                m_ProfileID = _node.ProfileID.Clone();
                m_Guid = _node.Guid.Clone();
                m_AutomaticExport = _node.AutomaticExport.Clone();
                m_Deactivated = _node.Deactivated.Clone();
                m_Version = _node.Version.Clone();
                m_NbRelevantMedia = _node.NbRelevantMedia.Clone();
                m_PMCoverageStatus = _node.PMCoverageStatus.Clone();
                m_Name = _node.Name.Clone();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Serialize a nestedset in byte[]
        /// </summary>
        /// <returns>byte[] containing the serialized nestedset</returns>
        public override byte[] ToByte()
        {
            // Appends each field's own byte form in a fixed order that the FromByte overload reads
            // back in the same order; reordering, adding or removing an entry here needs the same
            // change there.
            List<byte> data = new List<byte>();
            try
            {
                // The nested-set members come first, then Name, then the column fields;
                // PrimaryTCType, DisplayTCType, AutoAssociateClips, PmIndex and the other fields
                // not listed are not part of the byte form.
                data.AddRange(m_ID.ToByte());
                data.AddRange(m_Left.ToByte());
                data.AddRange(m_Right.ToByte());
                data.AddRange(m_Level.ToByte());
                data.AddRange(m_NParentID.ToByte());
                data.AddRange(m_Name.ToByte());
                data.AddRange(m_Type.ToByte());
                data.AddRange(m_Num.ToByte());
                data.AddRange(m_Description.ToByte());
                data.AddRange(m_Date.ToByte());
                data.AddRange(m_ThirdParty_ID.ToByte());
                data.AddRange(m_Offset.ToByte());
                data.AddRange(m_ProfileID.ToByte());
                data.AddRange(m_Guid.ToByte());
                data.AddRange(m_AutomaticExport.ToByte());
                data.AddRange(m_Deactivated.ToByte());
                data.AddRange(m_Version.ToByte());
                data.AddRange(m_NbRelevantMedia.ToByte());
                data.AddRange(m_PMCoverageStatus.ToByte());
                data.AddRange(m_AKProfileID.ToByte());
                data.AddRange(m_MetaProfileName.ToByte());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return data.ToArray();
        }

        /// <summary>
        /// Fill the current nestedset with the content of the _byteData
        /// </summary>
        /// <param name="_byteData">byte[] source</param>
        /// <returns>new start position of the counter</returns>
        public override int FromByte(params byte[] _byteData)
        {
            // Reads from the start of the array by delegating to the offset overload.
            return FromByte(0, _byteData);
        }
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            // Each field's FromByte consumes its bytes starting at counter and returns the next
            // position, so the value returned is where the following object's data begins in a
            // concatenated buffer.
            int counter = _startCounterSource;
            try
            {
                counter = m_ID.FromByte(counter, _byteData);
                counter = m_Left.FromByte(counter, _byteData);
                counter = m_Right.FromByte(counter, _byteData);
                counter = m_Level.FromByte(counter, _byteData);
                counter = m_NParentID.FromByte(counter, _byteData);
                counter = m_Name.FromByte(counter, _byteData);
                counter = m_Type.FromByte(counter, _byteData);
                counter = m_Num.FromByte(counter, _byteData);
                counter = m_Description.FromByte(counter, _byteData);
                counter = m_Date.FromByte(counter, _byteData);
                counter = m_ThirdParty_ID.FromByte(counter, _byteData);
                counter = m_Offset.FromByte(counter, _byteData);
                counter = m_ProfileID.FromByte(counter, _byteData);
                counter = m_Guid.FromByte(counter, _byteData);
                counter = m_AutomaticExport.FromByte(counter, _byteData);
                counter = m_Deactivated.FromByte(counter, _byteData);
                counter = m_Version.FromByte(counter, _byteData);
                counter = m_NbRelevantMedia.FromByte(counter, _byteData);
                counter = m_PMCoverageStatus.FromByte(counter, _byteData);
                counter = m_AKProfileID.FromByte(counter, _byteData);
                counter = m_MetaProfileName.FromByte(counter, _byteData);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On an exception the position is set to the end of the array, so a caller reading
                // several objects from the same buffer stops instead of reading from a wrong
                // offset.
                counter = _byteData.Length;
            }
            return counter;
        }

        /// <summary>
        /// Compare two IDALogsheet
        /// Templates first then Logsheets
        /// </summary>
        /// <param name="_other"></param>
        /// <returns></returns>
        public override int CompareTo(IDALogsheet _other)
        {
            int result = 0;
            try
            {
                // Sort order: TEMPLATE types before other types, then by name, then by ID as the
                // tiebreak.
                if (m_Type.Value == _other.Type.Value)
                {
                    if (m_Name.Value == _other.Name.Value)
                    {
                        result = m_ID.Value.CompareTo(_other.ID.Value);
                    }
                    else
                    {
                        // Example: two templates named "A" and "B" compare below 0, so "A" sorts
                        // first; with equal names the lower ID sorts first.
                        result = m_Name.Value.CompareTo(_other.Name.Value);
                    }
                }
                else
                {
                    // Different types return at once, so the name and ID checks below are skipped.
                    return (m_Type.Value == CIPRemoteConstants.EventType.TEMPLATE ? -1 : 1);
                }
                // If the name comparison returns 0 for names that are not equal, the ID still
                // decides.
                if (result == 0)
                {
                    result = m_ID.Value.CompareTo(_other.ID.Value);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return result;
        }
        #endregion

        #region DB Method Override
        /// <summary>
        /// Load the logsheet data in database
        /// </summary>
        /// <param name="_dbTransaction">database transaction</param>
        /// <param name="_withLock">tables locked?</param>
        /// <param name="_setWasChanged">Reset wasChanged flags at the end of the method?</param>
        /// <returns></returns>        
        protected override ReturnCode PrivateLoadFromDB(PrivateDBTransaction _dbTransaction, bool _withLock, bool _setWasChanged)
        {
            ReturnCode returnValue = ReturnCode.NOT_OK;
            try
            {
                // After a successful base load the object counts as backed by the database, so the
                // default-metadata flag is cleared.
                returnValue = base.PrivateLoadFromDB(_dbTransaction, _withLock, _setWasChanged);
                if (returnValue == ReturnCode.OK)
                {
                    m_ShowDefaultMetadata.Value = false;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Load the logsheet from database, then its keywords
        /// </summary>
        /// <param name="_setWasChanged">Reset wasChanged flags at the end of the method?</param>
        /// <returns></returns>
        public ReturnCode LoadFromDBEx(bool _setWasChanged)
        {
            ReturnCode returnValue = ReturnCode.NOT_OK;
            try
            {
                // Row first, then keywords; a keyword failure makes the whole call NOT_OK even
                // though the row was loaded.
                returnValue = LoadFromDB(false);
                if (returnValue == ReturnCode.OK)
                {
                    // Keywords are only read once the row loaded, since the query keys the link
                    // table on this logsheet's ID.
                    returnValue = RetrieveKeywordsFromDB();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Save logsheet data in database
        /// </summary>
        /// <param name="_dbTransaction">database transaction</param>
        /// <param name="_resetWasChanged">Reset wasChanged flags at the end of the method?</param>
        /// <returns></returns>
        protected override ReturnCode PrivateSaveIntoDB(PrivateDBTransaction _dbTransaction, bool _resetWasChanged)
        {
            ReturnCode returnValue = ReturnCode.NOT_OK;
            try
            {
                returnValue = base.PrivateSaveIntoDB(_dbTransaction, _resetWasChanged);
                if (returnValue == ReturnCode.OK)
                {
                    // A successful save clears the default-metadata flag, just as a successful
                    // load does.
                    m_ShowDefaultMetadata.Value = false;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// call the SaveIntoDB public method with specific parameters
        /// </summary>        
        /// <param name="_ResetWasChanged">Reset wasChanged flags at the end of the method?</param>
        /// <param name="_UserId">user id, if not defined then there's no need to create logsheet access</param>
        /// <returns></returns>
        public ReturnCode SaveIntoDBEx(bool _ResetWasChanged, int _UserId, bool _fromImport = false)
        {
            ReturnCode returnValue = ReturnCode.NOT_OK;
            try
            {
                // Captured before saving, so the owner access row below is only added for a
                // logsheet that had no ID when this call began, or when _fromImport is set.
                bool a_newDBEntry = ID.IsNull;
                returnValue = this.SaveIntoDB(_ResetWasChanged);
                if (returnValue == ReturnCode.OK)
                {
                    // Keywords are only written once the row save succeeded; a null list skips
                    // them and keeps the row's OK result.
                    if (m_Keywords != null)
                    {
                        returnValue = this.SaveKeywords();
                    }
                }

                // Runs whether or not the save succeeded and ahead of the ResetAllWasChanged call
                // at the end; its ReturnCode does not affect returnValue.
                if (m_PrimaryTCType.WasChanged)
                {
                    UpdatePrimaryType();
                }

                if (returnValue == ReturnCode.OK)
                {
                    // Example: a new logsheet saved with user 5 gets an owner row; an existing one
                    // saved with user 5 only gets one when _fromImport is true; user 0 never gets
                    // one. The insert's outcome does not change returnValue.
                    if (_UserId > 0)
                    {
                        if (a_newDBEntry || _fromImport)
                        {
                            InsertLogsheetAccess(_UserId);
                        }
                    }
                }
                if (_ResetWasChanged)
                {
                    ResetAllWasChanged();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Clone the logsheet
        /// </summary>
        /// <returns></returns>
        public object CloneEx()
        {
            IDALogsheet a_result = null;
            try
            {
                // The clone gets its own keyword list holding the same keyword objects, so adding
                // or removing keywords on the copy leaves this list alone, but editing a shared
                // keyword affects both.
                a_result = (IDALogsheet)this.Clone();
                ((IDAPrivateLogsheet)a_result).Keywords = new List<IDAKeyword>();
                a_result.Keywords.AddRange(m_Keywords);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return a_result;
        }

        protected ReturnCode UpdatePrimaryType()
        {
            IInfraRemoteDb la_ds = null;
            ReturnCode returnCode = ReturnCode.NOT_OK;
            try
            {
                la_ds = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Logsheet.UpdatePrimaryType", m_LogType);
                // Rewrites every Log row of this logsheet: PrimaryType takes the new enum's byte
                // value, and TimeCodePrimary is copied from TimeCodeUser when the type is OFFSIDE
                // and from TimeCodeTod otherwise; the column name is chosen in code and only the
                // values are parameters.
                if (la_ds.Update("UPDATE Log SET Log.PrimaryType = @1 ,  Log.TimeCodePrimary = " + (m_PrimaryTCType.Value == CIPRemoteConstants.TC_PRIMARY.OFFSIDE ?
                    "TimeCodeUser" : "TimeCodeTod ") + " WHERE LogsheetID = @2 ", new object[] { (byte)m_PrimaryTCType.Value, m_ID.Value }) != ReturnCode.OK)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType,
                        "Could not update primary type for logsheet " + m_ID.Value);
                }
                else
                {
                    returnCode = ReturnCode.OK;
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
                    if (la_ds != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(la_ds);
                        la_ds = null;
                    }
                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }

            return returnCode;
        }

        protected ReturnCode InsertLogsheetAccess(int _UserId)
        {
            IInfraRemoteDb la_ds = null;
            ReturnCode returnCode = ReturnCode.NOT_OK;
            try
            {
                la_ds = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("Logsheet.InsertLogsheetAccess", m_LogType);
                // Writes an ownership row (IsProprio true) linking this logsheet to the user, the
                // row GetOwner later reads; a failure is logged and returned as NOT_OK.
                if (la_ds.Insert("INSERT INTO LogsheetAccess(LogsheetID,UserID,IsProprio) VALUES(@1,@2,@3)", new object[] { ID.Value, _UserId, true }) != ReturnCode.OK)
                {
                    InfraStaticPublic.Instance.Log.AddError(m_LogType, "Could not insert logsheetAcces for logsheet " + m_ID.Value + " and User: " + _UserId);
                }
                else
                {
                    returnCode = ReturnCode.OK;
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
                    if (la_ds != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(la_ds);
                        la_ds = null;
                    }
                }
                catch (Exception ex2)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex2);
                }
            }
            return returnCode;
        }
        #endregion
    }
}
