/*
 * Maps one row of the KeywordGrid table onto DataPrimitif-wrapped properties and adds static
 * lookups between ID, Guid and ThirdParty_ID. A full grid loads in two levels. First the grid row
 * is read through the DataObjectBase select or load methods. Then, for each tab number from 1 to
 * NumberOfTabs, a KeywordGridTab is loaded with the grid's NumberOfRows and NumberOfColumns, and
 * that tab builds its own cell array. The static lookups each open their own CIpRemoteDb, run one
 * query and destroy it in a finally block; on failure they log and return a sentinel
 * (int.MinValue, Guid.Empty or null) rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using CLog = global::Log.CLog;
using TorvoLinReturnCode;
using TorvoLinReturnCode.General;

using CIpRemoteDb;
namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("KeywordGrid")]
    public class KeywordGrid : DataObjectBase
    {
        #region members
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
        protected DataPrimitif<int> m_LockedBy = new DataPrimitif<int>();
        protected DataPrimitif<DateTime> m_Date = new DataPrimitif<DateTime>();
        protected DataPrimitif<string> m_ThirdParty_ID = new DataPrimitif<string>();
        /// <summary>
        /// Counts are bytes, so a grid has at most 255 rows, columns or tabs; NumberOfTabs also
        /// bounds the byte loop counters that load tabs.
        /// </summary>
        protected DataPrimitif<byte> m_NumberOfColumns = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_NumberOfRows = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_NumberOfTabs = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_DisplayedName = new DataPrimitif<string>();
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        /// <summary>
        /// Only LoadFromDBEx and GetFullKeywordGridByThirdPartyID add to this list here, one entry
        /// per tab that loaded successfully.
        /// </summary>
        private ClonableList<KeywordGridTab> m_KeywordGridTab = new ClonableList<KeywordGridTab>();


        /// <summary>
        /// These maps are static, so every KeywordGrid instance shares one copy; the overriding
        /// properties below hand that shared copy to the base class.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        /// <summary>
        /// Static as well, so setting TableName on any instance changes it for all KeywordGrid
        /// instances.
        /// </summary>
        private static string s_TableName = "";



        #region getter -setter
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        #endregion

        #region met√é


        /// <summary>
        /// The ID is unique for each database. Its unique within a database instance. Is the primary key of the table.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, false)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        /// <summary>
        /// Name of keyword grid object as displayed in recorder
        /// </summary>
        [FieldDBName( true, "Name", false, false, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// Description of keyword grid object 
        /// </summary>
        [FieldDBName(true, "Description", false, false, false, false, false)]
        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }

         /// <summary>
        /// Last time stamp
        /// </summary>
        [FieldDBName(true, "Date", false, false, false, false, false)]
        public DataPrimitif<DateTime> Date
        {
            get { return m_Date; }
        }


        /// <summary>
        /// Lock the object for one recorder
        /// </summary>
        [FieldDBName(true, "LockedBy", false, true, false, false, false)]
        public DataPrimitif<int> LockedBy
        {
            get { return m_LockedBy; }
            
        }

        /// <summary>
        /// not play out - just for the findindex
        /// </summary>
        [FieldDBName(true, "ThirdParty_ID", false, true, false, false, false)]
        public DataPrimitif<string> ThirdParty_ID
        {
            get { return m_ThirdParty_ID; }
        }

        [FieldDBName(true, "NumberOfColumns", false, true, false, false, false)]
        public DataPrimitif<byte> NumberOfColumns
        {
            get { return m_NumberOfColumns; }
        }

        [FieldDBName(true, "NumberOfRows", false, true, false, false, false)]
        public DataPrimitif<byte> NumberOfRows
        {
            get { return m_NumberOfRows; }
        }

        [FieldDBName(true, "NumberOfTabs", false, true, false, false, false)]
        public DataPrimitif<byte> NumberOfTabs
        {
            get { return m_NumberOfTabs; }
        }

        [FieldDBName(true, "Guid", false, true, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get { return m_Guid; }
        }


        [FieldDBName(false, "", false, false, false, false, false)]
        public ClonableList<KeywordGridTab> KeywordGridTabs
        {
            get { return m_KeywordGridTab; }
        }

        /// <summary>
        /// No column backs this value; SelectFromDbEx computes it from Name and Description, and
        /// its attribute carries an empty column name like KeywordGridTabs.
        /// </summary>
        [FieldDBName(false, "", false, true, false, false, false)]
        public DataPrimitif<string> DisplayedName
        {
            get { return m_DisplayedName; }
        }

        #endregion

        #endregion

        #region constructor

        /// <summary>
        ///  Represents a grid of keyword
        /// 
        /// </summary>
        public KeywordGrid()
            : base("KeywordGrid", 0, 0)
        {

        }     

        #endregion 

        #region Public methods

        public override byte[] ToByte()
        {
            throw (new Exception("The method or operation is not implemented."));
          
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw (new Exception("The method or operation is not implemented."));
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw (new Exception("The method or operation is not implemented."));
        }

        /// <summary>
        /// static method that find the ID according to guid
        /// </summary>
        public static int GetIDByGuid(Guid _Guid)
        {
            object ID = null;
            // int.MinValue is the "not found" result, returned for an empty Guid, no row, a NULL
            // value, a non-OK query or an exception.
            int ret = int.MinValue;
            CIpRemoteDb.CIpRemoteDb cIpRemoteDb = null;
            try
            {
                // An empty Guid skips the query entirely, so no connection is opened and the
                // result stays int.MinValue.
                if (_Guid != System.Guid.Empty)
                {
                    cIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDByGuid", m_LogType);

                    // Scalar fills ID with the query's single value; ID is only read when the call
                    // returns OK.
                    if(cIpRemoteDb.Scalar(ref ID, "SELECT ID FROM [KeywordGrid] WHERE Guid = @1",_Guid)
                            == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (ID != DBNull.Value)
                        {
                            // Converts through the string form of the returned object rather than
                            // casting it directly.
                            ret = Convert.ToInt32(ID.ToString());
                        }
                    }
                }
            }


            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller cannot tell a failure from a
                // missing row.
                global::Log.CLog.Log.AddException(m_LogType, ex);

            }
            finally
            {
                try
                {
                    // Destroy runs on every path; its own exception is logged in a separate try so
                    // it cannot replace the value already computed.
                    if (cIpRemoteDb != null)
                    {
                        cIpRemoteDb.Destroy();
                        cIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    global::Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return ret;
        }

        /// <summary>
        /// static method that find the IDs according to a guid list
        /// </summary>
        public static List<int> GetIDsByGuids(List<Guid> _Guid)
        {
            List<int> ret = null;
            string strSelect = string.Empty;
            CIpRemoteDb.CIpRemoteDb cIpRemoteDb = null;
            SqlDataReader dataReader = null;
            try
            {
                // A null or empty list returns null without a query, not an empty list.
                if (_Guid != null && _Guid.Count >0)
                {
                    strSelect =  "SELECT ID FROM [KeywordGrid] WHERE Guid IN (";
                    for (int i = 0; i < _Guid.Count; i++)
                    {
                        // Each Guid goes into the IN list as a quoted string; for two guids g1 and
                        // g2 the text becomes "... IN ('g1','g2',", and TrimEnd then drops the
                        // last comma before ")" closes it.
                        strSelect += "'"+ _Guid[i].ToString()+"',";
                    }
                    strSelect= strSelect.TrimEnd(',')+")";			

                    cIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDsByGuids", m_LogType);

                    if(cIpRemoteDb.Select(ref dataReader,strSelect)
                            == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        // The list is created only when Select returns OK, so an OK query with no
                        // match gives an empty list while a failed one gives null.
                        ret = new List<int>();
                        while (dataReader.Read())
                        {
                            // IDs come back in reader order, not input order, and guids without a
                            // row add nothing, so the result can be shorter than the input.
                            ret.Add(dataReader.GetInt32(0));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // If reading fails partway, the IDs read so far are still returned, because ret
                // was assigned before the loop.
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    // The reader is closed before the connection is destroyed.
                    if (dataReader != null)
                    {
                        dataReader.Close();
                        dataReader = null;
                    }
                    if (cIpRemoteDb != null)
                    {
                        cIpRemoteDb.Destroy();
                        cIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    global::Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return ret;
        }
        
        /// <summary>
        /// static method that find the guid according to ID
        /// </summary>
        public static Guid GetGuidByID(int _ID)
        {
            object Guid = null;
            Guid retGuid = System.Guid.Empty;
            CIpRemoteDb.CIpRemoteDb cIpRemoteDb = null;
            try
            {
                // IDs of zero or below return Guid.Empty without querying.
                if (_ID > 0)
                {
                    cIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetGuidByID", m_LogType);

                    if (cIpRemoteDb.Scalar(ref Guid, "SELECT Guid FROM [KeywordGrid] WHERE ID = @1", _ID)
                            == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (Guid != DBNull.Value)
                        {
                            // The scalar is turned back into a Guid by parsing its string form; a
                            // NULL column leaves Guid.Empty.
                            retGuid = new Guid(Guid.ToString());
                        }
                    }
                }
            }


            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);

            }
            finally
            {
                try
                {
                    if (cIpRemoteDb != null)
                    {
                        cIpRemoteDb.Destroy();
                        cIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    global::Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return retGuid;
        }



        /// <summary>
        /// static method that find the ID according to the string third part Id
        /// </summary>
        public static int GetIDByThirdPartyID(string _ThirdPartyID)
        {
            object ID = null;
            int ret = int.MinValue;
            CIpRemoteDb.CIpRemoteDb cIpRemoteDb = null;
            try
            {
                // Only the empty string skips the query here; any other string is sent as
                // parameter @1.
                if (_ThirdPartyID != string.Empty )
                {
                    cIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("GetIDByThirdPartyID", m_LogType);

                    if (cIpRemoteDb.Scalar(ref ID, "SELECT ID FROM [KeywordGrid] WHERE ThirdParty_ID = @1", _ThirdPartyID)
                            == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (ID != DBNull.Value)
                        {
                            ret = Convert.ToInt32(ID.ToString());
                        }
                    }
                }
            }


            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);

            }
            finally
            {
                try
                {
                    if (cIpRemoteDb != null)
                    {
                        cIpRemoteDb.Destroy();
                        cIpRemoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    global::Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            return ret;
        }

        #endregion


        #region static methods

        /// <summary>
        /// return the keyword grids with their tabs from database by ThirdpartyId
        /// </summary>
        public static List<KeywordGrid> GetFullKeywordGridByThirdPartyID(UserManager.CUserManager _UserManager,string _ThirdPartyID)
        {
            List<KeywordGrid> m_KGlist = null;
            string strClausWhere = string.Empty;
            KeywordGrid kwg = null;
            try
            {
              
                // The user manager's KeywordGridClause is inserted as SQL text and combined by AND
                // with the ThirdParty_ID filter, which is bound as parameter @1.
                strClausWhere = "SELECT * FROM KeywordGrid WHERE " + _UserManager.KeywordGridClause + " AND ThirdParty_ID = @1";
                kwg = new KeywordGrid();
                m_KGlist = new List<KeywordGrid>();
                // The out parameter replaces the list created just above; a non-OK result turns it
                // into null.
                if (kwg.SelectFromDB<KeywordGrid>(strClausWhere, new object[] { _ThirdPartyID }, false, out m_KGlist) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                {
                    for (int KGI = 0; KGI < m_KGlist.Count;KGI++)
                    {
                        // Tab counts from 0, but each tab's Number is Tab+1, so NumberOfTabs = 3
                        // loads tabs 1, 2 and 3.
                        for (byte Tab = 0; Tab < m_KGlist[KGI].NumberOfTabs.Value; Tab++)
                        {
                            KeywordGridTab kwTab = new KeywordGridTab();
                            kwTab.KWGridID.Value = m_KGlist[KGI].ID.Value;
                            kwTab.Number.Value = (byte)(Tab+1);
                            // Each tab is sized with its own grid's row and column counts; a tab
                            // that fails to load is left out, so a kept tab is identified by its
                            // Number, not by its list index.
                            if(kwTab.LoadFromDBEx(false, m_KGlist[KGI].NumberOfRows.Value, m_KGlist[KGI].NumberOfColumns.Value))
                            {
                                m_KGlist[KGI].KeywordGridTabs.Add(kwTab);
                            }
                        }
                    }
                }
                else
                {

                    m_KGlist = null;
                }
            }
            catch (Exception ex)
            {
                // After an exception the list is returned as it stands: null if _UserManager was
                // null, or grids whose tabs are only partly loaded.
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }

            return m_KGlist;
        }

        /// <summary>
        /// return the keyword grids from database without their tabs
        /// </summary>
        public static List<KeywordGrid> GetKeywordGridLight(UserManager.CUserManager _UserManager)
        {
            List<KeywordGrid> m_KGlist = null;
            string strClausWhere = string.Empty;
            KeywordGrid kwg = null;
            try
            {
              
                // The select has no parameters, hence the empty object array below; tabs are not
                // loaded, so KeywordGridTabs stays empty.
                strClausWhere = "SELECT * FROM KeywordGrid WHERE " + _UserManager.KeywordGridClause + " ";
                kwg = new KeywordGrid();
                m_KGlist = new List<KeywordGrid>();
                if (kwg.SelectFromDB<KeywordGrid>(strClausWhere, new object[0], false, out m_KGlist) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                {

                    m_KGlist = null;
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }

            return m_KGlist;
        }
        #endregion

        /// <summary>
        /// Loads this grid's own row, then its tabs in the same way as
        /// GetFullKeywordGridByThirdPartyID, using the ID and counts that LoadFromDB has just
        /// filled. Returns true once the row loads, even if some tabs do not, and false if the row
        /// fails or an exception is thrown.
        /// </summary>
        public bool LoadFromDBEx(bool _SetWasChanged)
        {
            bool ret = false;
            try
            {
                if (LoadFromDB(_SetWasChanged))
                {
                    for (byte Tab = 0; Tab < m_NumberOfTabs.Value; Tab++)
                    {
                        KeywordGridTab kwTab = new KeywordGridTab();
                        kwTab.KWGridID.Value = m_ID.Value;
                        kwTab.Number.Value = (byte)(Tab + 1);
                        if (kwTab.LoadFromDBEx(_SetWasChanged, m_NumberOfRows.Value, m_NumberOfColumns.Value))
                        {
                            // Tabs are appended to the existing list, which is not cleared here
                            // first.
                            m_KeywordGridTab.Add(kwTab);
                        }
                    }
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        public List<KeywordGrid> SelectFromDbEx()
        {
            List<KeywordGrid> listKg = new List<KeywordGrid>();
            try
            {
                orderBy<KeywordGrid> obj = new orderBy<KeywordGrid>();
                // Results are ordered by Name with OrderType.inc.
                obj.Add(this, Name, OrderType.inc);
                listKg = SelectFromDB<KeywordGrid>(false, obj);
                foreach (KeywordGrid k1 in listKg)
                {
                    // A blank or whitespace-only Description is treated like null; Name "News"
                    // with Description "Daily" becomes "News (Daily)", while Description "  "
                    // gives just "News".
                    if (k1.Description.Value != null && k1.Description.Value.Trim() != "")
                    {
                        k1.DisplayedName.Value = k1.Name.Value + " (" + k1.Description.Value + ")";
                    }
                    else
                    {
                        k1.DisplayedName.Value = k1.Name.Value;
                    }
                }
                
            }

            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }

            // If the select throws, the empty list created at the top is returned.
            return listKg;

        }
    }
}
