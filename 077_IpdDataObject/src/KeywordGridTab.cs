/*
 * Maps one row of KeywordGridTab, a numbered tab of a keyword grid, and holds its cells in a
 * two-dimensional KeywordGridElem array built by LoadFromDBEx. The loader first reads the tab row
 * and sizes the array from the row and column counts passed in by the owning KeywordGrid. It then
 * fills cells from one query that joins KeywordGridElem with Keyword, and creates a blank cell for
 * every position the query left empty. Cell numbers run down the first index before moving along
 * the second, and GetKeywordAtNum finds a cell by that number.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TorvoLinReturnCode;
using TorvoLinReturnCode.General;
using System.Data.SqlClient;
using CLog = global::Log.CLog;


using CIpRemoteDb;
namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("KeywordGridTab")]
    public class KeywordGridTab : DataObjectBase
    {
        #region members
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KWGridID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_Number = new DataPrimitif<byte>();
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();

        /// <summary>
        /// Indexed [row, column] from each cell's Num; it stays null until LoadFromDBEx has loaded
        /// the tab row.
        /// </summary>
        private KeywordGridElem[,] m_Grid;

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";


        #endregion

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

        #region metédur
        /// <summary>
        /// The ID is unique for each database. Its unique within a database instance. Is the primary key of the table.
        /// </summary>
        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        /// <summary>
        /// Integer in reference to the Keyword Grid ID foreign key
        /// </summary>
        [FieldDBName(true, "KWGridID", false, false, false, true, true)]
        public DataPrimitif<int> KWGridID
        {
            get { return m_KWGridID; }
        }

        /// <summary>
        /// Tab order number
        /// </summary>
        [FieldDBName(true, "Number", false, false, false, true, true)]
        public DataPrimitif<byte> Number
        {
            get { return m_Number; }
        }

        /// <summary>
        /// Tab name
        /// </summary>
        [FieldDBName(true, "Name", false, false, false, false, true)]
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }

        public KeywordGridElem[,] Grid
        {
            get { return m_Grid; }
        }
        #endregion

        #region constructor

        /// <summary>
        ///  Represents a tab of a Keyword Grid Object
        /// 
        /// </summary>
        public KeywordGridTab()
            : base("KeywordGridTab",0, 0)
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

      
        #endregion


        #region db

        /// <summary>
        /// Load one tab element
        /// </summary>
        /// <param name="_SetWasChanged"></param>
        /// <param name="_NbRow">the actual number of rows</param>
        /// <param name="_NbCols">the actual number of columns</param>
        public bool LoadFromDBEx(bool _SetWasChanged, int _NbRow, int _NbCols)
        {
            bool ret = false;
            CIpRemoteDb.CIpRemoteDb cIpRemoteDb = null;
            SqlDataReader dataReader = null;
            try
            {
                // The connection is opened before the tab row is read and is destroyed in the
                // finally block on every path.
                cIpRemoteDb = new CIpRemoteDb.CIpRemoteDb("LoadFromDBEx", m_LogType);
                if (LoadFromDB(_SetWasChanged))
                {

                    // The size comes from the caller's counts, not from the table, and a reload
                    // replaces the whole array.
                    m_Grid = new KeywordGridElem[_NbRow, _NbCols];
                    
                    // The inner join drops cells whose KWID has no Keyword row; those positions
                    // end up as blank cells in the fill loop below.
                    string strReq = "SELECT KeywordGridElem.Num,KeywordGridElem.KWID ,KeywordGridElem.PositionX ,KeywordGridElem.PositionY ,KeywordGridElem.Hide ,KeywordGridElem.BackColor,KeywordGridElem.ForeColor,  Keyword.Value, Keyword.Type, Keyword.Description, Keyword.Guid,Keyword.ThirdPartyID FROM KeywordGridElem,Keyword WHERE KeywordGridElem.KWID=Keyword.ID AND KeywordGridElem.TabID = @1";
                    if (cIpRemoteDb.Select(ref dataReader, strReq, m_ID.Value) == (int)TorvoLinReturnCode.General.Default.OK)
                    {
                        int posX;
                        int posY;

                        while (dataReader.Read())
                        {

                            int Num = dataReader.GetInt32(0);
                            // Num is 1-based and column-major: with _NbRow = 3, Num 5 gives posY =
                            // 4/3 = 1 and posX = 5 - 3 - 1 = 1, so the cell lands at [1, 1].
                            posY = ((Num - 1)/ _NbRow);
                            posX = Num - (posY*_NbRow) - 1;
                           
                            // A Num below 1 or above _NbRow * _NbCols falls outside the array; the
                            // exception is logged and the method returns false, with the grid only
                            // partly filled.
                            m_Grid[posX, posY] = new KeywordGridElem();
                            m_Grid[posX, posY].TabID.Value = m_ID.Value;
                            m_Grid[posX, posY].Num.Value = Num;
                            // NULL columns leave the wrapper at its current value, so colours keep
                            // the constructor's defaults.
                            if (!dataReader.IsDBNull(1)) m_Grid[posX, posY].KWID.Value = dataReader.GetInt32(1);
                            if (!dataReader.IsDBNull(2)) m_Grid[posX, posY].PositionX.Value = dataReader.GetByte(2);
                            if (!dataReader.IsDBNull(3)) m_Grid[posX, posY].PositionY.Value = dataReader.GetByte(3);
                            if (!dataReader.IsDBNull(4)) m_Grid[posX, posY].Hide.Value = dataReader.GetBoolean(4);
                            if (!dataReader.IsDBNull(5)) m_Grid[posX, posY].BackColor.Value = dataReader.GetInt32(5);
                            if (!dataReader.IsDBNull(6)) m_Grid[posX, posY].ForeColor.Value = dataReader.GetInt32(6);



                            // The nested Keyword is built only from the joined columns; its own
                            // LoadFromDB is not called.
                            m_Grid[posX, posY].Keyword.Value = new Keyword();
                            m_Grid[posX, posY].Keyword.Value.ID.Value = m_Grid[posX, posY].KWID.Value;
                            if (!dataReader.IsDBNull(7)) m_Grid[posX, posY].Keyword.Value.Value.Value = dataReader.GetString(7);
                            // The stored byte is cast straight to the KeywordType enum.
                            if (!dataReader.IsDBNull(8)) m_Grid[posX, posY].Keyword.Value.Type.Value = (RenlaNix.CIPRemoteConstants.KeywordType)dataReader.GetByte(8);
                            if (!dataReader.IsDBNull(9)) m_Grid[posX, posY].Keyword.Value.Description.Value = dataReader.GetString(9);
                            if (!dataReader.IsDBNull(10)) m_Grid[posX, posY].Keyword.Value.Guid.Value = dataReader.GetGuid(10);
							if (!dataReader.IsDBNull(11)) m_Grid[posX, posY].Keyword.Value.ThirdPartyID.Value = dataReader.GetString(11);
                            

                        }
                        dataReader.Close();
                        dataReader = null;

                        // True only when the query itself succeeded; the blank-cell fill below
                        // does not affect the result.
                        ret = true;
                    }

                    // Runs whether or not the query returned OK, so every cell is non-null once
                    // the tab row has loaded; blank cells get TabID and Num but no KWID or
                    // Keyword.
                    for (int j = 0; j < _NbRow; j++)
                    {
                        for (int i = 0; i < _NbCols; i++)
                        {
                            if (m_Grid[j, i] == null)
                            {
                                m_Grid[j, i] = new KeywordGridElem();
                                m_Grid[j, i].TabID.Value = m_ID.Value;
                                // This is the inverse of the mapping above: j = 1, i = 1 with
                                // _NbRow = 3 gives Num 5.
                                m_Grid[j, i].Num.Value = j + 1 + (_NbRow * i);
                            }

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
        /// return the keyword object at the special position _NUM
        /// </summary>
        /// <param name="_Num"></param>
        public KeywordGridElem GetKeywordAtNum(int _Num)
        {
            // When no cell matches, a new empty element is returned, never null.
            KeywordGridElem ret = new KeywordGridElem();
            try
            {

                // foreach over a two-dimensional array visits cells in row-major order, and the
                // first matching Num wins; if the grid was never built, the resulting exception is
                // logged and the empty element is returned.
                foreach (KeywordGridElem element in m_Grid)
                {
                    if (element.Num.Value == _Num)
                    {
                        ret = element;
                        break;
                    }
                }
                    
            }
            catch (Exception ex)
            {
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        #endregion
    }
}
