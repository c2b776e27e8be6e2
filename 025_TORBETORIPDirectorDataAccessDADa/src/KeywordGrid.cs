/*
 * Represents a keyword grid row together with its ordered list of tabs. Plain columns are
 * DataPrimitif wrappers bound through FieldDBName tags, and the binding tables and table name are
 * kept in static fields of this class. The hierarchical load reads the grid's own row inside the
 * caller's transaction, asks GetKeywordGridTabListIds for the tab ids on a separate connection,
 * then builds and loads one tab object per id into KeywordGridTabs. GetAllKeywords hands the grid
 * ID to a static keyword helper.
 */
using System;
using System.Collections.Generic;


using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;
using DA = TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    [Serializable]
    [TableDBName("KeywordGrid")]
    class KeywordGrid : HierarchicalDataObjectBase<IDAKeywordGrid, KeywordGrid>, IDAPrivateKeywordGrid {

        #region private attributes
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();		
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();		
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();		
        protected DataPrimitif<int> m_LockedBy = new DataPrimitif<int>();		
        protected DataPrimitif<System.DateTime> m_Date = new DataPrimitif<System.DateTime>();		
        protected DataPrimitif<string> m_ThirdParty_ID = new DataPrimitif<string>();	
	
        /// <summary>
        /// Column, row and tab counts are bytes, so each stored value lies between 0 and 255.
        /// </summary>
        protected DataPrimitif<byte> m_NumberOfColumns = new DataPrimitif<byte>();		
        protected DataPrimitif<byte> m_NumberOfRows = new DataPrimitif<byte>();		
        protected DataPrimitif<byte> m_NumberOfTabs = new DataPrimitif<byte>();

        protected DataPrimitif<string> m_DisplayedName = new DataPrimitif<string>();		
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();

        /// <summary>
        /// Filled only by the hierarchical load, which clears it before adding the tabs, so loading
        /// the same instance twice does not append the tabs again.
        /// </summary>
        private ClonableList<IDAKeywordGridTab> m_KeywordGridTab = new ClonableList<IDAKeywordGridTab>();
        #endregion

        #region interfacing attributes
        /// <summary>
        /// Binding tables and table name live in statics of this class, so all KeywordGrid
        /// instances share them, separate from other data object classes.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding {
            set { s_PropertiesBinding = value; }
            get { return s_PropertiesBinding; }
        }
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

        
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding {
            set { s_DBPropertiesBinding = value; }
            get { return s_DBPropertiesBinding; }
        }
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

        
        public override string TableName {
            set { s_TableName = value; }
            get { return s_TableName; }
        }
        private static string s_TableName = string.Empty;
        #endregion

        #region Static methods

        #endregion

        public KeywordGrid()
            : base("KeywordGrid", 0, 0) {
        }

        

        #region Static attributes

        #endregion

        [FieldDBName(true, "ID", true, false, true, false, false)]
        public DataPrimitif<int> ID { get { return m_ID; } }
        [FieldDBName(true, "Name", false, false, false, false, true)]
        public DataPrimitif<string> Name { get { return m_Name; } }
        [FieldDBName(true, "Description", false, false, false, false, false)]
        public DataPrimitif<string> Description { get { return m_Description; } }
        [FieldDBName(true, "Date", false, true, true, false, false)]
        public DataPrimitif<System.DateTime> Date { get { return m_Date; } }
        [FieldDBName(true, "LockedBy", false, true, false, false, false)]
        public DataPrimitif<int> LockedBy { get { return m_LockedBy; } }
        [FieldDBName(true, "ThirdParty_ID", false, true, false, false, false)]
        public DataPrimitif<string> ThirdParty_ID { get { return m_ThirdParty_ID; } }
	
        [FieldDBName(true, "NumberOfColumns", false, true, false, false, false)]
        public DataPrimitif<byte> NumberOfColumns { get { return m_NumberOfColumns; } }
        [FieldDBName(true, "NumberOfRows", false, true, false, false, false)]
        public DataPrimitif<byte> NumberOfRows { get { return m_NumberOfRows; } }
        [FieldDBName(true, "NumberOfTabs", false, true, false, false, false)]
        public DataPrimitif<byte> NumberOfTabs { get { return m_NumberOfTabs; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public ClonableList<IDAKeywordGridTab> KeywordGridTabs { get { return m_KeywordGridTab; } }
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<string> DisplayedName { get { return m_DisplayedName; } }
        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid { get { return m_Guid; } }

        /// <summary>
        /// Returns OK only when the grid row, the id query and every tab load succeed; any
        /// exception is logged and turned into NOT_OK.
        /// </summary>
        protected override ReturnCode PrivateLoadFromDBHierarchy(PrivateDBTransaction _dbTransaction, bool _withLock, bool _setWasChanged) {
            ReturnCode returnCode = ReturnCode.NOT_OK;
            try {
                returnCode = base.PrivateLoadFromDB(_dbTransaction, _withLock, _setWasChanged);//direct call to private method because must be called in the context of the transaction

                if (returnCode == ReturnCode.OK) {
                    ReturnCodeGeneric<List<Int32>> rcGetKeywordGridTabList = GetKeywordGridTabListIds();
                    // The generic result converts to its status code here, so a failed or
                    // disconnected id query becomes this method's result and the tab list is left
                    // untouched.
                    returnCode = rcGetKeywordGridTabList;
                    if (returnCode == ReturnCode.OK) {
                        IDAKeywordGridTab keywordGridTab;
                        // Because the list is cleared only after the id query succeeded, a failed
                        // query keeps whatever tabs an earlier load put in it.
                        this.m_KeywordGridTab.Clear();
                        foreach (int id in rcGetKeywordGridTabList.ReturnValue) {
                            // Each tab is a new factory object that needs only its ID set before
                            // it loads its own row and hierarchy.
                            keywordGridTab = FactoryPrivate.Instance.CreateKeywordGridTab();
                            keywordGridTab.ID.Value = id;
                            returnCode = keywordGridTab.LoadFromDBHierarchy(false);
                            // A failing tab stops the loop before it is added. Tabs loaded before
                            // it stay in the list in order, and the failing code is what the
                            // method returns; for ids [9, 12] with tab 12 failing, the list holds
                            // only tab 9.
                            if (returnCode != ReturnCode.OK) {
                                break;
                            }
                            this.m_KeywordGridTab.Add(keywordGridTab);
                        }//foreach

                        IsHierarchyLoaded = true;

                    }//rcGetKeywordGridTabList OK
                    

                }//OK
            } catch (Exception e) {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType,e);
                returnCode = ReturnCode.NOT_OK;
            }
            return returnCode;
        }
        /// <summary>
        /// Returns the ids of this grid's tabs sorted by their number column. It starts from NOT_OK
        /// with an empty list, so most failures hand back an empty list. For tab rows (id 12,
        /// number 2) and (id 9, number 1) under this grid, the list is [9, 12].
        /// </summary>
        public ReturnCodeGeneric<List<int>> GetKeywordGridTabListIds() {
            IInfraRemoteDb infraRemoteDb = null;
            SqlDataReader dbSqlDataReader = null;
            ReturnCodeGeneric<List<int>> returnCodeGeneric = new ReturnCodeGeneric<List<int>>(ReturnCode.NOT_OK, new List<int>());
            try {
                // Opens its own connection and uses no transaction, so the ids are read outside
                // the transaction the hierarchical load received.
                infraRemoteDb = Infrastructure.InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywordGridTabList", m_LogType);
                if (infraRemoteDb.Status == InfraEnumStatus.CONNECTED) {
                    string strSql = "select distinct id, number from KeywordGridTab where kwgridid =@1 order by number";
                    // The grid ID fills the @1 parameter. Only column 0, the tab id, is kept, and
                    // the ORDER BY on number fixes the order of the list.
                    returnCodeGeneric.ReturnCode = infraRemoteDb.Select(ref dbSqlDataReader, strSql, ID.Value);
                    if (returnCodeGeneric == ReturnCode.OK) {
                        while (dbSqlDataReader.Read()) {
                            returnCodeGeneric.ReturnValue.Add(dbSqlDataReader.GetInt32(0));
                        }
                    }
                } else {
                    // Without a connection nothing is queried and the list stays empty.
                    returnCodeGeneric.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            } catch (Exception e) {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // An exception thrown while reading leaves any ids already added in the list, but
                // the code becomes NOT_OK.
                returnCodeGeneric.ReturnCode = ReturnCode.NOT_OK;
            } finally {
                // Reader and connection are released on every path, including after an exception.
                if (dbSqlDataReader != null) {
                    dbSqlDataReader.Close();
                    dbSqlDataReader.Dispose();
                    dbSqlDataReader = null;
                }
                if (infraRemoteDb != null) {
                    Infrastructure.InfraFactoryDataAccess.Instance.Destroy(infraRemoteDb);
                    infraRemoteDb = null;
                }
            }
            return returnCodeGeneric;
        }

        
        /// <summary>
        /// Looks up keywords by this grid's ID through the shared static helper, without using the
        /// loaded tabs.
        /// </summary>
        public ReturnCodeGeneric<List<IDAKeyword>> GetAllKeywords() {
            return DataAccess.DAStatic.Instance.KeywordStatic.GetAllKeywordsInKeywordGrid(ID.Value);
        }
    }
}
