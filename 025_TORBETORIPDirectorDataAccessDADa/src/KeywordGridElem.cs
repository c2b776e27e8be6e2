/*
 * Represents one element of a keyword grid tab, identified by its TabID and Num values. It holds
 * the keyword id it refers to, its position, Hide flag and colors, an IsSelected flag and the
 * loaded keyword object. Column wrappers are bound through FieldDBName tags, and the binding
 * tables and table name are kept in static fields of this class. The hierarchical load reads the
 * element's own row inside the caller's transaction and then loads the keyword named by KWID into
 * Keyword.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;

namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    [Serializable]
    [TableDBName("KeywordGridElem")]
    class KeywordGridElem : HierarchicalDataObjectBase<IDAKeywordGridElem, KeywordGridElem>, IDAPrivateKeywordGridElem {
        protected DataPrimitif<int> m_TabID = new DataPrimitif<int>();		
        protected DataPrimitif<int> m_Num = new DataPrimitif<int>();		
        protected DataPrimitif<int> m_KWID = new DataPrimitif<int>();	
	
        protected DataPrimitif<byte> m_PositionX = new DataPrimitif<byte>();		
        protected DataPrimitif<byte> m_PositionY = new DataPrimitif<byte>();		
        protected DataPrimitif<bool> m_Hide = new DataPrimitif<bool>();		
	
        /// <summary>
        /// Colors are stored as ARGB integers, as produced by Color.ToArgb.
        /// </summary>
        protected DataPrimitif<int> m_ForeColor = new DataPrimitif<int>();		
        protected DataPrimitif<int> m_BackColor = new DataPrimitif<int>();	
	
        protected DataPrimitif<bool> m_IsSelected = new DataPrimitif<bool>();	
	
        /// <summary>
        /// Stays null on a new element until a successful hierarchical load or the Keyword setter
        /// assigns it.
        /// </summary>
        protected IDAKeyword m_Keyword;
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
        [FieldDBName(true, "TabID", true, false, false, true, true)]
        public DataPrimitif<int> TabID { get { return m_TabID; } }
        [FieldDBName(true, "Num", true, false, false, true, true)]
        public DataPrimitif<int> Num { get { return m_Num; } }
        [FieldDBName(true, "KWID", false, false, false, true, true)]
        public DataPrimitif<int> KWID { get { return m_KWID; } }
        [FieldDBName(true, "PositionX", false, true, false, false, true)]
        public DataPrimitif<byte> PositionX { get { return m_PositionX; } }
        [FieldDBName(true, "PositionY", false, true, false, false, true)]
        public DataPrimitif<byte> PositionY { get { return m_PositionY; } }
        [FieldDBName(true, "Hide", false, true, false, false, true)]
        public DataPrimitif<bool> Hide { get { return m_Hide; } }
        [FieldDBName(true, "BackColor", false, true, false, false, true)]
        public DataPrimitif<int> BackColor { get { return m_BackColor; } }
        [FieldDBName(true, "ForeColor", false, true, false, false, true)]
        public DataPrimitif<int> ForeColor { get { return m_ForeColor; } }
        [FieldDBName(false, "IsSelected", false, true, false, false, false)]
        public DataPrimitif<bool> IsSelected { get { return m_IsSelected; } }
        [FieldDBName(false, "Keyword", false, true, false, false, false)]
        public IDAKeyword Keyword { get { return m_Keyword; } set { m_Keyword = value; } }

        public KeywordGridElem()
            : base("KeywordGridElem", 0, 0) {
            // A fresh element starts with a DimGray background and a Black foreground.
            // Black.ToArgb() is 0xFF000000, which as a signed int is -16777216.
            m_BackColor.Value = Color.DimGray.ToArgb();
            m_ForeColor.Value = Color.Black.ToArgb();
        }

        /// <summary>
        /// Returns OK only when both the element row and its keyword load; an exception is logged
        /// and turned into NOT_OK.
        /// </summary>
        protected override ReturnCode PrivateLoadFromDBHierarchy(PrivateDBTransaction _dbTransaction, bool _withLock, bool _setWasChanged) {
            ReturnCode returnCode = ReturnCode.NOT_OK;
            try {
                returnCode = base.PrivateLoadFromDB(_dbTransaction, _withLock, _setWasChanged);//direct call to private method because must be called in the context of the transaction

                if (returnCode == ReturnCode.OK) {
                    // The keyword is a new factory object identified only by KWID. It loads
                    // through LoadFromDB(false), which takes no transaction, so it is read outside
                    // the one passed in.
                    IDAKeyword keyword = FactoryPrivate.Instance.CreateKeyword();
                    keyword.ID.Value = KWID.Value;
                    returnCode = keyword.LoadFromDB(false);
                    // On failure, m_Keyword and IsHierarchyLoaded keep their earlier values and
                    // the failing code is returned.
                    if (returnCode == ReturnCode.OK) {
                        this.m_Keyword = keyword;
                    
                        IsHierarchyLoaded = true;
                    }

                }//OK


            } catch (Exception e) {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType,e);
                returnCode = ReturnCode.NOT_OK;
            }

            return returnCode;
        }
    }
}
