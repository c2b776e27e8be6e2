/*
 * Represents one tab of a keyword grid, stored in the KeywordGridTab table, together with the
 * keyword elements placed on it. PrivateLoadFromDBHierarchy loads the tab row, then reads every
 * element of the tab joined with its keyword and caches them in m_Grid keyed by element number. It
 * sets IsHierarchyLoaded only once the whole set has been read. GetKeywordAtPosition serves from
 * that cache when it is loaded and otherwise queries the database for a single position. Each
 * database method gets its own IInfraRemoteDb from the factory, and in a finally block closes the
 * reader and destroys the connection whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable, TableDBName("KeywordGridTab")]
    internal class KeywordGridTab : HierarchicalDataObjectBase<IDAKeywordGridTab, KeywordGridTab>, IDAPrivateKeywordGridTab
    {
        #region Properties

        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_KWGridID = new DataPrimitif<Int32>();
        protected DataPrimitif<Byte> m_Number = new DataPrimitif<Byte>();
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();

        /// <summary>
        /// Null until the hierarchy is loaded; keys are the element Num values, so each position
        /// holds at most one element.
        /// </summary>
        private Dictionary<Int32, IDAKeywordGridElem> m_Grid;
        #region Private properties
        private object m_Grid_lock = new object();
        #endregion

        /// <summary>
        /// Static, so the binding maps and table name are shared by every KeywordGridTab instance.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        private static String s_TableName = String.Empty;
        public override String TableName { get { return s_TableName; } set { s_TableName = value; } }

        #endregion

        #region Constructors

        public KeywordGridTab()
            : base("KeywordGridTab", 0, 0)
        { }

        #endregion

        #region Public methods

        #region Private methods
        /// <summary>
        /// The elements are read only when the tab's own row loads successfully; the tab ID loaded
        /// there is the parameter of the element query.
        /// </summary>
        protected override ReturnCode PrivateLoadFromDBHierarchy(PrivateDBTransaction _dbTransaction, Boolean _withLock, bool _setWasChanged)
        {
            var temp = ReturnCode.NOT_OK;
            SqlDataReader sqlData = null;
            IInfraRemoteDb infraRemoteDB = null;
            try
            {
                temp = this.PrivateLoadFromDB(_dbTransaction, _withLock, _setWasChanged);
                if (temp)
                {
                    infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywordGridTabList", m_LogType);
                    // Each joined row carries both the keyword columns and the grid element
                    // columns, ordered by position number.
                    String tabSql = "select kw.*, kwge.* " +
                                    "from keyword kw, keywordgridElem kwge " +
                                    "where kw.ID = kwge.kwid " +
                                    "and kwge.tabid = @1 " +
                                    "order by kwge.num asc";
                    temp = infraRemoteDB.Select(ref sqlData, tabSql, this.ID.Value);
                    if (temp)
                    {
                        // The flag is cleared before the dictionary is rebuilt, so if reading
                        // throws partway the tab stays marked as not loaded and
                        // GetKeywordAtPosition falls back to the database.
                        this.IsHierarchyLoaded = false;
                        this.m_Grid = new Dictionary<int, IDAKeywordGridElem>();
                        while (sqlData.Read())
                        {
                            var tmpDAKeywordGridElem = FactoryPrivate.Instance.CreateKeywordGridElem();
                            var tmpDAKeyword = FactoryPrivate.Instance.CreateKeyword();
                            // The same reader row fills both the element and its keyword, and the
                            // keyword is then attached to the element.
                            tmpDAKeywordGridElem.SetFieldValue(sqlData, _setWasChanged);
                            tmpDAKeyword.SetFieldValue(sqlData, _setWasChanged);
                            tmpDAKeywordGridElem.Keyword = tmpDAKeyword;
                            // Add throws on a repeated Num, which is caught below, so duplicate
                            // positions in the data make the whole load return NOT_OK.
                            this.m_Grid.Add(tmpDAKeywordGridElem.Num.Value, tmpDAKeywordGridElem);
                        }
                        this.IsHierarchyLoaded = true;
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                temp = ReturnCode.NOT_OK;
            }
            finally
            {
                if (sqlData != null)
                {
                    sqlData.Close();
                    sqlData.Dispose();
                    sqlData = null;
                }
                if (infraRemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                    infraRemoteDB = null;
                }
            }
            return temp;
        }
        #endregion

        #region IDAKeywordGridTab
        /// <summary>
        /// Returns the distinct positions used on this tab, queried from the database on each call
        /// regardless of the cache. The list is empty, not null, when nothing is found or the query
        /// fails.
        /// </summary>
        public ReturnCodeGeneric<List<Int32>> GetKeywordGridElemNumList()
        {
            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqlData = null;
            var temp = new ReturnCodeGeneric<List<Int32>>(ReturnCode.NOT_OK, new List<Int32>());
            try
            {
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetKeywordGridElemNumList", m_LogType);
                // When no database connection is available, the result is NONE_DATABASE_CONNECTED
                // with an empty list.
                if (infraRemoteDB.Status == InfraEnumStatus.CONNECTED)
                {
                    String selectSql = String.Empty;
                    selectSql = "select distinct Num from KeywordGridElem where tabId = @1";
                    temp.ReturnCode = infraRemoteDB.Select(ref sqlData, selectSql, this.ID.Value);
                    if (temp == ReturnCode.OK)
                    {
                        while (sqlData.Read())
                        {
                            temp.ReturnValue.Add(sqlData.GetInt32(0));
                        }
                    }

                }
                else
                {
                    temp.ReturnCode = ReturnCode.NONE_DATABASE_CONNECTED;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                temp.ReturnCode = ReturnCode.NOT_OK;
            }
            finally
            {
                if (sqlData != null)
                {
                    sqlData.Close();
                    sqlData.Dispose();
                    sqlData = null;
                }
                if (infraRemoteDB != null)
                {
                    InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                    infraRemoteDB = null;
                }
            }
            return temp;
        }
        public ReturnCodeGeneric<IDAKeyword> GetKeywordAtPosition(int _posistion)
        {
            var temp = new ReturnCodeGeneric<IDAKeyword>(ReturnCode.NOT_OK, null);
            try
            {
                if (this.IsHierarchyLoaded)
                {
                    // A position absent from the loaded grid makes the indexer throw; the catch
                    // turns that into NOT_OK with a null keyword. For example, with elements at 0,
                    // 1 and 2 cached, position 5 yields NOT_OK.
                    temp.ReturnValue = m_Grid[_posistion].Keyword;
                    temp.ReturnCode = ReturnCode.OK;
                }
                else
                {
                    temp = GetKeywordAtPositionDBQuery(_posistion);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                temp.ReturnCode = ReturnCode.NOT_OK;
            }
            return temp;
        }

        private ReturnCodeGeneric<IDAKeyword> GetKeywordAtPositionDBQuery(int _posistion)
        {
            var temp = new ReturnCodeGeneric<IDAKeyword>(ReturnCode.NOT_OK, null);
            try
            {
                var privateKeyword = FactoryPrivate.Instance.CreateKeyword();
                var lkeywordDB = privateKeyword.SelectFromDB(
                    "SELECT ID, Value, Type FROM KeyWord JOIN KeywordGridElem ON ID = KWID WHERE TabID = @1 AND Num = @2",
                    new object[] { this.ID.Value, _posistion }, false);
                // The result code is copied from the query, so a successful query with no matching
                // row gives OK with a null keyword, while a match yields the first row.
                temp.ReturnCode = lkeywordDB;
                if (lkeywordDB == ReturnCode.OK && lkeywordDB.ReturnValue != null && lkeywordDB.ReturnValue.Count > 0)
                {
                    temp.ReturnValue = lkeywordDB.ReturnValue.First();
                    
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                temp.ReturnCode = ReturnCode.NOT_OK;
            }
            return temp;
        }
        #endregion

        #region IDisposable implmentation
        /// <summary>
        /// Releases each cached grid element through DAFactory.Destroy.
        /// </summary>
        public void Dispose()
        {
            if (this.m_Grid == null) return; // Ok this is ugly... need to Dispose only what has been LOADED

            foreach (KeyValuePair<Int32, IDAKeywordGridElem> item in this.m_Grid)
            {
                DAFactory.Instance.Destroy(item.Value);
            }
        }
        #endregion

        #endregion

        #region Public properties

        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get { return m_ID; }
        }

        [FieldDBName(true, "KWGridID", false, false, false, true, true)]
        public DataPrimitif<Int32> KWGridID
        {
            get { return m_KWGridID; }
        }

        [FieldDBName(true, "Number", false, false, false, true, true)]
        public DataPrimitif<Byte> Number
        {
            get { return m_Number; }
        }

        [FieldDBName(true, "Name", false, false, false, false, true)]
        public DataPrimitif<String> Name
        {
            get { return m_Name; }
        }
        /// <summary>
        /// Exposes the cached dictionary itself, null before the hierarchy is loaded. A reload
        /// assigns a new dictionary, so a reference obtained earlier keeps the old elements.
        /// </summary>
        public Dictionary<Int32, IDAKeywordGridElem> Grid
        {
            get { return this.m_Grid; }
        }
        #endregion
    }
}
