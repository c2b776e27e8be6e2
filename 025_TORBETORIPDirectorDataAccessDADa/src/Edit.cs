/*
 * Edit maps one row of the Edit table through the DataObjectBase machinery and adds an ordered
 * keyword list stored separately as EditKeyword rows. The load and select overrides run the base
 * read first and then fetch the keywords for each edit. The insert and update overrides run the
 * base write first and then rewrite the EditKeyword rows. IsKeywordChange is the state these paths
 * share: it is true on a new instance, cleared by a successful keyword load or a fully successful
 * keyword save, and read by SaveKeywords to decide whether to touch the database at all. The
 * binding dictionaries and the table name are static, so every Edit instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.DataAccess.DACodecManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("Edit")]
    internal class Edit : DataObjectBase<IDAEdit, Edit>, IDAPrivateEdit, IDAEditInternal
    {
        #region [Char 1] Class membres declaration
        #region [Char 2] Private
        #region Property Bonding
        /// <summary>
        /// Static, so one dictionary serves every Edit; assigning through PropertiesBinding on any
        /// instance replaces it for all instances. It stays null until something assigns it.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        #region Property internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        /// <summary>
        /// Return the correspondance between property and name
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return Edit.s_PropertiesBinding; }
            set { Edit.s_PropertiesBinding = value; }
        }
        #endregion Property internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        #endregion Property Bonding
        #region Property DBBonding
        /// <summary>
        /// Shared the same way as s_PropertiesBinding: the instance setter of DBPropertiesBinding
        /// writes this static field for every Edit.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        #region Property public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        /// <summary>
        /// Return the correspondance between DBproperty and name
        /// </summary>
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return Edit.s_DBPropertiesBinding; }
            set { Edit.s_DBPropertiesBinding = value; }
        }
        #endregion Property public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        #endregion Property DBBonding
        #region Property Table name
        /// <summary>
        /// Static and shared by all instances through the TableName property, in the same way as
        /// the binding dictionaries.
        /// </summary>
        private static string s_TableName = string.Empty;
        #region Property public override string TableName
        /// <summary>
        /// Return the string of the table name of the object in DB
        /// </summary>
        public override string TableName
        {
            get { return Edit.s_TableName; }
            set { Edit.s_TableName = value; }
        }
        #endregion Property public override string TableName
        #endregion Property Table name
        #endregion [Char 2] Private
        #region [Char 2] Public
        #region Property
        #region Properties
        /// <summary>
        /// ID.Value is the key that LoadKeywords passes to GetKeywords and that SaveKeywords writes
        /// as EditID. PrivateUpdateInDB fills it from Guid when it is null.
        /// </summary>
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID { get { return this.m_ID; } }
        protected DataEnum<DAIpDirectorAspectRatio, byte> m_AspectRatio = new DataEnum<DAIpDirectorAspectRatio, byte>();
        [FieldDBName(true, "AspectRatio", false, true, false, false, true)]
        public DataEnum<DAIpDirectorAspectRatio, byte> AspectRatio { get { return this.m_AspectRatio; } }
        protected DataEnum<CIPRemoteConstants.AudioOutputType, int> m_AudioOutputType = new DataEnum<CIPRemoteConstants.AudioOutputType, int>();
        [FieldDBName(true, "AudioOutputType", false, true, false, false, true)]
        public DataEnum<CIPRemoteConstants.AudioOutputType, int> AudioOutputType { get { return this.m_AudioOutputType; } }
        protected DataPrimitif<int> m_CEDBID = new DataPrimitif<int>();
        [FieldDBName(true, "CEDBID", false, true, false, false, true)]
        public DataPrimitif<int> CEDBID { get { return this.m_CEDBID; } }
        protected DataEnum<CIPRemoteConstants.ConversionType, int> m_ConversionType = new DataEnum<CIPRemoteConstants.ConversionType, int>();
        [FieldDBName(true, "ConversionType", false, true, false, false, true)]
        public DataEnum<CIPRemoteConstants.ConversionType, int> ConversionType { get { return this.m_ConversionType; } }
        protected DataPrimitif<DateTime> m_CreationDate = new DataPrimitif<DateTime>();
        [FieldDBName(true, "CreationDate", false, true, false, false, true)]
        public DataPrimitif<DateTime> CreationDate { get { return this.m_CreationDate; } }
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        [FieldDBName(true, "Description", false, true, false, false, true)]
        public DataPrimitif<string> Description { get { return this.m_Description; } }
        protected DataPrimitif<int> m_Duration = new DataPrimitif<int>();
        [FieldDBName(true, "Duration", false, true, false, false, true)]
        public DataPrimitif<int> Duration { get { return this.m_Duration; } }
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        /// <summary>
        /// Only Guid has true as the sixth FieldDBName argument. PrivateUpdateInDB uses it to look
        /// up the row's ID when ID is null.
        /// </summary>
        [FieldDBName(true, "Guid", false, true, false, true, true)]
        public DataPrimitif<Guid> Guid { get { return this.m_Guid; } }
        protected DataObject<TimeCode> m_InitialTC = new DataObject<TimeCode>();
        [FieldDBName(true, "InitialTC", false, true, false, false, true)]
        public DataObject<TimeCode> InitialTC { get { return this.m_InitialTC; } }
        protected DataPrimitif<byte> m_InterestLevel = new DataPrimitif<byte>();
        [FieldDBName(true, "InterestLevel", false, true, false, false, true)]
        public DataPrimitif<byte> InterestLevel { get { return this.m_InterestLevel; } }
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        [FieldDBName(true, "Name", false, true, false, false, true)]
        public DataPrimitif<string> Name { get { return this.m_Name; } }
        protected DataPrimitif<int> m_NumberOfTracks = new DataPrimitif<int>();
        [FieldDBName(true, "NumberOfTracks", false, true, false, false, true)]
        public DataPrimitif<int> NumberOfTracks { get { return this.m_NumberOfTracks; } }
        protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();
        [FieldDBName(true, "ProfileID", false, true, false, false, true)]
        public DataPrimitif<int> ProfileID { get { return this.m_ProfileID; } }
        protected DataPrimitif<string> m_TapeID = new DataPrimitif<string>();
        [FieldDBName(true, "TapeID", false, true, false, false, true)]
        public DataPrimitif<string> TapeID { get { return this.m_TapeID; } }
        protected DataPrimitif<string> m_VarID = new DataPrimitif<string>();
        [FieldDBName(true, "VarID", false, true, false, false, true)]
        public DataPrimitif<string> VarID { get { return this.m_VarID; } }
        protected DataEnum<CIPRemoteConstants.VideoStandard, int> m_VideoStandard = new DataEnum<CIPRemoteConstants.VideoStandard, int>();
        [FieldDBName(true, "VideoStandard", false, true, false, false, true)]
        public DataEnum<CIPRemoteConstants.VideoStandard, int> VideoStandard { get { return this.m_VideoStandard; } }
        /// <summary>
        /// Owner, ThirdParty_ID and Source pass false as the last FieldDBName argument, unlike
        /// every field above them.
        /// </summary>
        protected DataPrimitif<string> m_Owner = new DataPrimitif<string>();
        [FieldDBName(true, "Owner", false, true, false, false, false)]
        public DataPrimitif<string> Owner { get { return this.m_Owner; } }
        protected DataPrimitif<string> m_ThirdParty_ID = new DataPrimitif<string>();
        [FieldDBName(true, "ThirdParty_ID", false, true, false, false, false)]
        public DataPrimitif<string> ThirdParty_ID { get { return this.m_ThirdParty_ID; } }
        protected DataEnum<CIPRemoteConstants.EditSource, byte> m_Source = new DataEnum<CIPRemoteConstants.EditSource, byte>();
        [FieldDBName(true, "Source", false, true, false, false, false)]
        public DataEnum<CIPRemoteConstants.EditSource, byte> Source { get { return this.m_Source; } }
        #endregion Properties
        #region Extend Properties

        /// <summary>
        /// The list order matters, because SaveKeywords writes each item's index as the Position
        /// column. The getter hands out the live list, and changing it does not set
        /// IsKeywordChange, so a caller that edits it must set the flag itself or SaveKeywords
        /// skips the write.
        /// </summary>
        private List<IDAKeyword> m_Keywords = new List<IDAKeyword>();
        public List<IDAKeyword> Keywords
        {
            get { return this.m_Keywords; }
        }
        /// <summary>
        /// When true, SaveKeywords replaces the stored EditKeyword rows. When false, SaveKeywords
        /// returns OK without any database call.
        /// </summary>
        public bool IsKeywordChange { get; set; }


        #endregion Extend Properties
        #endregion Property

        #region Constructor
        public Edit()
            : base("Edit", 0, 0)
        {
            // Starting true makes the first insert write the keyword rows. With an empty list this
            // still runs the DELETE, the loop makes no inserts, the result stays OK and the flag
            // is cleared.
            this.IsKeywordChange = true;
        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// Replaces the contents of Keywords on a successful load, so loading twice on the same
        /// instance does not list a keyword twice. Only a successful, non-null result clears IsKeywordChange; on failure the
        /// flag keeps its value.
        /// </summary>
        public ReturnCode LoadKeywords(IDADBTransaction _dbTransaction, bool _withLock, bool _setWasChanged)
        {
            // If GetKeywords throws, this initial object is what gets returned.
            ReturnCodeGeneric<List<IDAKeyword>> l_resultKeywords = new ReturnCodeGeneric<List<IDAKeyword>>((List<IDAKeyword>)null);
            try
            {
                // Keywords are fetched by this edit's ID.Value inside the caller's transaction,
                // with the lock and change-tracking options passed straight through.
                l_resultKeywords = DAStatic.Instance.EditKeywordStatic.GetKeywords(this.ID.Value, _dbTransaction, _withLock, _setWasChanged);
                if (l_resultKeywords == ReturnCode.OK &&
                    l_resultKeywords.ReturnValue != null)
                {
                    this.Keywords.Clear();
                    this.Keywords.AddRange(l_resultKeywords.ReturnValue);
                    this.IsKeywordChange = false;
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so the caller only sees it through the
                // returned code.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // An OK result whose list is null is returned as OK, but Keywords and IsKeywordChange
            // are left untouched.
            return l_resultKeywords;
        }
        public ReturnCode SaveKeywords(IDADBTransaction _dbTransaction, bool _setWasChanged)
        {
            // Stays NOT_OK when the flag is set but no delete result is obtained.
            ReturnCode l_firstResult = ReturnCode.NOT_OK;
            try
            {
                if (this.IsKeywordChange)
                {
                    if (this.Keywords != null)
                    {
                        // All existing rows for this edit are deleted first, so the stored set
                        // ends up mirroring the list exactly and removed keywords disappear. If
                        // _dbTransaction is not a PrivateDBTransaction, the cast throws and the
                        // catch returns NOT_OK.
                        l_firstResult = ((PrivateDBTransaction)_dbTransaction).IPRemoteDB.Delete("DELETE FROM EditKeyword WHERE EditID = @1", new object[] { this.ID.Value });
                        if (l_firstResult == ReturnCode.OK)
                        {
                            // The loop stops at the first failure. Rows inserted before that
                            // point, and the earlier DELETE, are not undone here, so whether they
                            // persist depends on what the caller does with the transaction.
                            for (Int32 i = 0; i < this.Keywords.Count && l_firstResult == ReturnCode.OK; ++i)
                            {
                                // The return value of Save is ignored, and success is judged
                                // afterwards from whether the keyword now has an ID.
                                this.Keywords[i].Save(_dbTransaction);
                                // A keyword still without ID after its save stops the loop with
                                // NOT_OK.
                                if (this.Keywords[i].ID.IsNull == false)
                                {
                                    // Position is the zero-based list index. For Keywords [A, B],
                                    // the rows written are (ID, A.ID, 0) and (ID, B.ID, 1).
                                    l_firstResult = ((PrivateDBTransaction)_dbTransaction).IPRemoteDB.Insert("INSERT INTO EditKeyword(EditID, KeywordID, Position) VALUES (@1,@2,@3)", new object[] { this.ID.Value, this.Keywords[i].ID.Value, i });
                                }
                                else
                                {
                                    l_firstResult = ReturnCode.NOT_OK;
                                }
                            }
                            // Cleared only when every insert succeeded, so a later save retries.
                            if (l_firstResult == ReturnCode.OK)
                            {
                                this.IsKeywordChange = false;
                            }
                        }
                    }
                }
                else
                {
                    // With no pending keyword change, the save succeeds without touching the
                    // database.
                    l_firstResult = ReturnCode.OK;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // Any exception, including a failed cast or a failing keyword Save, turns the
                // result into NOT_OK.
                l_firstResult = ReturnCode.NOT_OK;
            }
            return l_firstResult;
        }
        #endregion Methods

        #region Protected
        /// <summary>
        /// The base row is loaded first, and keywords are loaded only if that succeeds. The keyword
        /// result then becomes the load result, so a keyword failure makes the whole load fail.
        /// </summary>
        protected override ReturnCode PrivateLoadFromDB(PrivateDBTransaction _dbTransaction, bool _withLock, bool _setWasChanged)
        {
            ReturnCode l_firstResult = ReturnCode.NOT_OK;
            try
            {
                l_firstResult = base.PrivateLoadFromDB(_dbTransaction, _withLock, _setWasChanged);
                if (l_firstResult == ReturnCode.OK)
                {
                    // LoadKeywords needs ID.Value, which is only meaningful once the base load has
                    // filled it.
                    l_firstResult = this.LoadKeywords(_dbTransaction, _withLock, _setWasChanged);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                l_firstResult = ReturnCode.NOT_OK;
            }
            return l_firstResult;
        }

        /// <summary>
        /// Each returned edit that implements IDAEditInternal gets its keywords loaded. Items that
        /// do not implement it are skipped by OfType.
        /// </summary>
        protected override ReturnCodeGeneric<List<IDAEdit>> PrivateSelectFromDB(PrivateDBTransaction _dbTransaction, bool _withLock, bool _setWasChanged, IDAOrderBy<IDAEdit> _orderBy)
        {
            ReturnCodeGeneric<List<IDAEdit>> l_firstResult = new ReturnCodeGeneric<List<IDAEdit>>((List<IDAEdit>)null);
            try
            {
                l_firstResult = base.PrivateSelectFromDB(_dbTransaction, _withLock, _setWasChanged, _orderBy);
                if (l_firstResult == ReturnCode.OK && l_firstResult.ReturnValue != null)
                {
                    foreach (IDAEditInternal l_edit in l_firstResult.ReturnValue.OfType<IDAEditInternal>())
                    {
                        // The per-edit result is ignored. An edit whose keyword load fails keeps
                        // its previous Keywords and IsKeywordChange, and the select still reports
                        // the base result.
                        l_edit.LoadKeywords(_dbTransaction, _withLock, _setWasChanged);
                    }
                }
            }
            catch (Exception e)
            {
                // An exception thrown while loading keywords leaves l_firstResult holding the base
                // select result, so the select can still report OK.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return l_firstResult;
        }

        /// <summary>
        /// The base row is written first, and keywords are saved only after a successful insert,
        /// with the SaveKeywords result becoming the final result.
        /// </summary>
        protected override ReturnCode PrivateInsertInDB(PrivateDBTransaction _dbTransaction, bool _ResetWasChanged)
        {
            ReturnCode l_firstResult = ReturnCode.NOT_OK;
            try
            {
                l_firstResult = base.PrivateInsertInDB(_dbTransaction, _ResetWasChanged);
                if (l_firstResult == ReturnCode.OK)
                {
                    l_firstResult = this.SaveKeywords(_dbTransaction, _ResetWasChanged);
                }
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed. The returned code is whatever was last
                // assigned: NOT_OK, the base result, or the SaveKeywords result.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return l_firstResult;
        }

        protected override ReturnCode PrivateUpdateInDB(PrivateDBTransaction _dbTransaction, bool _resetWasChanged)
        {
            ReturnCode l_firstResult = ReturnCode.NOT_OK;
            try
            {
                l_firstResult = base.PrivateUpdateInDB(_dbTransaction, _resetWasChanged);
                if (l_firstResult == ReturnCode.OK)
                {
                    // When ID is unknown but Guid is set, the ID is looked up by Guid so that
                    // SaveKeywords has an EditID to write.
                    if (this.ID.IsNull && !this.Guid.IsNull)
                    {
                        ReturnCodeGeneric<int?> l_result = DAStatic.Instance.EditStatic.GetID(this.Guid.Value, _dbTransaction);
                        // A failed lookup becomes the result and skips the keyword save. If the
                        // lookup succeeds without a value, ID stays null and SaveKeywords still
                        // runs.
                        l_firstResult = l_result;
                        if (l_result == ReturnCode.OK)
                        {
                            if (l_result.ReturnValue.HasValue == true)
                            {
                                this.ID.Value = l_result.ReturnValue.Value;
                            }
                        }
                    }
                    if (l_firstResult == ReturnCode.OK)
                    {
                        // Runs after the base update and any ID lookup, so it uses the resolved
                        // ID.
                        l_firstResult = this.SaveKeywords(_dbTransaction, _resetWasChanged);
                    }
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed. The last assigned code is returned, as in
                // PrivateInsertInDB.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return l_firstResult;
        }
        #endregion Protected
        #endregion [Char 2] Public
        #endregion [Char 1] Class membres declaration
    }
}
