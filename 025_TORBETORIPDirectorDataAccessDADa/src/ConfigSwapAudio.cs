/*
 * Data object for one row of the ConfigSwapAudio table. Each column is held in a DataPrimitif
 * field, and FieldDBNameAttribute ties each property to its column name. The base class receives
 * the class name. The binding dictionaries and the table name are stored in static fields, so
 * every instance of this class shares them.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("ConfigSwapAudio")]
    class ConfigSwapAudio : DataObjectBase<IDAConfigSwapAudio, ConfigSwapAudio>, IDAConfigSwapAudio
    {
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        [FieldDBNameAttribute(true, "ID", true, false, true, false, false)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }

        /// <summary>
        /// Backs the ConfigSwapAudio column; the property is named ConfigSwapAudioStr because a
        /// member cannot share its enclosing class name.
        /// </summary>
        protected DataPrimitif<string> m_ConfigSwapAudio = new DataPrimitif<string>();
        [FieldDBNameAttribute(true, "ConfigSwapAudio", false, false, false, false, false)]
        public DataPrimitif<string> ConfigSwapAudioStr
        {
            get { return m_ConfigSwapAudio; }
        }

        protected DataPrimitif<string> m_ConfigName = new DataPrimitif<string>();
        [FieldDBNameAttribute(true, "ConfigName", false, false, false, false, false)]
        public DataPrimitif<string> ConfigName
        {
            get { return m_ConfigName; }
        }

        protected DataPrimitif<int> m_MixDuration = new DataPrimitif<int>();
        [FieldDBNameAttribute(true, "MixDuration", false, false, false, false, false)]
        public DataPrimitif<int> MixDuration
        {
            get { return m_MixDuration; }
        }

        protected DataPrimitif<int> m_UserId = new DataPrimitif<int>();
        [FieldDBNameAttribute(true, "UserId", false, false, false, false, false)]
        public DataPrimitif<int> UserId
        {
            get { return m_UserId; }
        }

        /// <summary>
        /// Starts null and is shared by all instances; whatever assigns it through the property
        /// sets it for the whole type.
        /// </summary>
        static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Empty until assigned through TableName; the value belongs to the type, not to one
        /// instance.
        /// </summary>
        static string s_TableName = string.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }


        /// <summary>
        /// Passes the class name with zero for both length arguments.
        /// </summary>
        public ConfigSwapAudio()
            : base("ConfigSwapAudio", 0, 0)
        {
        }
    }
}
