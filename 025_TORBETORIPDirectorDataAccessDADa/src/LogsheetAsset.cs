/*
 * Defines a data object that maps the LogsheetAsset table onto five typed values. Each value sits
 * in a DataPrimitif wrapper and is exposed through a getter-only property whose
 * FieldDBNameAttribute names its column. The class passes its interface and itself as type
 * arguments to DataObjectBase and overrides three properties for that base. Those three properties
 * are backed by static fields, so the binding tables and the table name are shared by every
 * instance rather than held per object.
 */
using System;
using System.Collections.Generic;

using System.Data.Common;
using System.Data.SqlClient;


using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [TableDBNameAttribute("LogsheetAsset")]
    [Serializable()]
    internal class LogsheetAsset : DataObjectBase<IDALogsheetAsset, LogsheetAsset>, IDALogsheetAsset
    {
        #region Private Local Variables
        /// <summary>
        /// Each wrapper is created along with the instance and nothing in the class reassigns it,
        /// so the getters below never return null and always hand back the same wrapper object.
        /// </summary>
        private DataPrimitif<int> m_logsheetID = new DataPrimitif<int>();
        private DataPrimitif<int> m_assetID = new DataPrimitif<int>();
        private DataPrimitif<int> m_logsheetRelevantMediaID = new DataPrimitif<int>();
        private DataPrimitif<bool> m_protectedMedia = new DataPrimitif<bool>();
        private DataPrimitif<bool> m_deactivated = new DataPrimitif<bool>();
        #endregion


        #region Attributes and IDataObject implementation

        /// <summary>
        /// Static field: assigning through the PropertiesBinding setter on any instance replaces
        /// the table seen by every LogsheetAsset. It stays null until something assigns it.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        /// <summary>
        /// Also static, so setting TableName on one instance changes it for all instances of this
        /// class.
        /// </summary>
        private static string s_TableName = String.Empty;
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion


        #region Public Methodes
        /// <summary>
        /// LogsheetID and AssetID differ from the three fields below only in the third attribute
        /// argument, which is true here and false for the others.
        /// </summary>
        [FieldDBNameAttribute(true, "LogsheetID", true, false, false, false, true)]
        public DataPrimitif<int> LogsheetID
        {
            get { return m_logsheetID; }
        }

        [FieldDBNameAttribute(true, "AssetID", true, false, false, false, true)]
        public DataPrimitif<int> AssetID
        {
            get { return m_assetID; }
        }

        [FieldDBNameAttribute(true, "LogsheetRelevantMediaID", false, false, false, false, true)]
        public DataPrimitif<int> LogsheetRelevantMediaID
        {
            get { return m_logsheetRelevantMediaID; }
        }

        [FieldDBNameAttribute(true, "ProtectedMedia", false, false, false, false, true)]
        public DataPrimitif<bool> ProtectedMedia
        {
            get { return m_protectedMedia; }
        }

        [FieldDBNameAttribute(true, "Deactivated", false, false, false, false, true)]
        public DataPrimitif<bool> Deactivated
        {
            get { return m_deactivated; }
        }

        #endregion
    }
}
