/*
 * Maps one row of KeywordGridElem: a single cell of a keyword grid tab that points at a Keyword
 * through KWID and carries its position, visibility and colours. The class can load itself and its
 * keyword in two steps through LoadFromDBEx. However, KeywordGridTab.LoadFromDBEx does not use
 * that path: it builds cells directly from a joined query and sets only the columns and nested
 * Keyword fields that query returns. As in the other data objects here, the binding maps and the
 * table name are static, so all instances share them.
 */
using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;
using TorvoLinReturnCode;
using TorvoLinReturnCode.General;
using System.Data.SqlClient;


using CIpRemoteDb;
namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("KeywordGridElem")]
    public class  KeywordGridElem : DataObjectBase
    {

         #region members
        protected DataPrimitif<int> m_TabID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_Num = new DataPrimitif<int>();
        protected DataPrimitif<int> m_KWID = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_PositionX = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_PositionY = new DataPrimitif<byte>();
        protected DataPrimitif<bool> m_Hide = new DataPrimitif<bool>();
        protected DataPrimitif<Int32> m_ForeColor = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_BackColor = new DataPrimitif<Int32>();
        /// <summary>
        /// Holds the referenced Keyword; LoadFromDBEx copies KWID into its ID before loading it,
        /// and KeywordGridTab builds it from joined columns instead.
        /// </summary>
        protected DataObject<Keyword> m_Keyword = new DataObject<Keyword>();

        /// <summary>
        /// Set to false by LoadFromDBEx only when both the cell and its keyword load.
        /// </summary>
        protected DataPrimitif<bool> m_IsSelected = new DataPrimitif<bool>();
        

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
        /// KeyWord tab
        /// </summary>
        [FieldDBName(true, "TabID", true, false, false, true, true)]
        public DataPrimitif<int> TabID
        {
            get { return m_TabID; }
        }

        [FieldDBName(true, "Num", true, false, false, true, true)]
        public DataPrimitif<int> Num
        {
            get { return m_Num; }
        }

        [FieldDBName(true, "KWID", false, false ,false, true, true)]
        public DataPrimitif<int> KWID
        {
            get { return m_KWID; }
        }

        [FieldDBName(true, "PositionX", false, true, false, false, true)]
        public DataPrimitif<byte> PositionX
        {
            get { return m_PositionX; }
        }

        [FieldDBName(true, "PositionY", false, true, false, false, true)]
        public DataPrimitif<byte> PositionY
        {
            get { return m_PositionY; }
        }

        [FieldDBName(true, "Hide", false, true, false, false, true)]
        public DataPrimitif<bool> Hide
        {
            get { return m_Hide; }
        }

        [FieldDBName(true, "BackColor", false, true, false, false, true)]
        public DataPrimitif<Int32> BackColor
        {
            get { return m_BackColor; }
        }

        [FieldDBName(true, "ForeColor", false, true, false, false, true)]
        public DataPrimitif<Int32> ForeColor
        {
            get { return m_ForeColor; }
        }

        [FieldDBName(false, "IsSelected", false, true, false, false, false)]
        public DataPrimitif<bool> IsSelected
        {
            get { return m_IsSelected; }
        }

        [FieldDBName(false, "Keyword", false, true, false, false, false)]
        public DataObject<Keyword> Keyword
        {
            get { return m_Keyword; }
        }
       
        #endregion

        #region constructor

        /// <summary>
        ///  Represents a cell of the keyword grid object  Material od type keyword 
        /// 
        /// </summary>
        public KeywordGridElem()
            : base("KeywordGridElem", 0,0)
        {
            // Colours are stored as ARGB integers; these defaults stay in place whenever a loader
            // finds the colour column NULL.
            BackColor.Value = System.Drawing.Color.DimGray.ToArgb();
            ForeColor.Value = System.Drawing.Color.Black.ToArgb();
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
        /// load the element from one line of database
        /// it's going to load the object Keyword  too
        /// </summary>
        public bool LoadFromDBEx(bool _SetWasChanged)
        {
            bool ret = false;
            try
            {
               
                // The row must load first so that KWID is known before it is copied into the
                // keyword's ID.
                if (LoadFromDB(_SetWasChanged))
                {
                    m_Keyword.Value.ID.Value = m_KWID.Value;
                    // If the keyword fails to load, the method returns false even though the cell
                    // row itself was read.
                    if (m_Keyword.Value.LoadFromDB(_SetWasChanged))
                    {
                        IsSelected.Value = false;
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as false, the same result as a failed load.
                global::Log.CLog.Log.AddException(m_LogType, ex);
            }

            return ret;
        }


        #endregion

    }
}
