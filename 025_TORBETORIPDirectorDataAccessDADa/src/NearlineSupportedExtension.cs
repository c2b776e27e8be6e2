/*
 * Maps the single string column Extension of the NearlineSupportedExtension table onto a
 * DataObjectBase data object and exposes it through IDANearlineSupportedExtension.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("NearlineSupportedExtension")]
    internal class NearlineSupportedExtension : DataObjectBase<IDANearlineSupportedExtension, NearlineSupportedExtension>, IDANearlineSupportedExtension
    {
        [FieldDBName(true, "Extension", true, false, false, false, true)]
        public DataPrimitif<string> Extension { get { return m_Extension; } }
        /// <summary>
        /// Backing holder for Extension. The property has no setter, so the value is changed
        /// through the holder itself.
        /// </summary>
        protected DataPrimitif<string> m_Extension = new DataPrimitif<string>();

        public NearlineSupportedExtension() : base("NearlineSupportedExtension", 0, 0)
        {
        }

        /// <summary>
        /// These overrides read and write static fields, so every instance of this class shares one
        /// pair of binding maps and one table name. A set through any instance changes it for all
        /// of them. The maps start null and the name empty.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        public override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        private static String s_TableName = string.Empty;
    }
}
