/*
 * Maps one record of the AVHTemplate table onto a DataObjectBase: every column is held in its own
 * DataPrimitif field and exposed through a getter-only property. Each property's FieldDBName
 * attribute gives the base class the column name and a set of flags. The binding dictionaries and
 * the table name live in static fields, so all instances share one copy and the overridden
 * properties only forward to them. ToString shows the template by its Name column.
 */
using System;
using System.Collections.Generic;

using CLog = global::Log.CLog;
using static RenlaNix.CConvert;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("AVHTemplate")]
    public class AVHTemplate : DataObjectBase
    {
        /// <summary>
        /// Setting this through any instance replaces the dictionary seen by every AVHTemplate,
        /// since the backing field is static.
        /// </summary>
        internal override Dictionary<String, DataObjectBaseBinding> PropertiesBinding
        {
            get { return AVHTemplate.s_PropertiesBinding; }
            set { AVHTemplate.s_PropertiesBinding = value; }
        }

        internal override Dictionary<String, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return AVHTemplate.s_DBPropertiesBinding; }
            set { AVHTemplate.s_DBPropertiesBinding = value; }
        }

        /// <summary>
        /// Both start null and stay null until something assigns them through the overridden
        /// properties.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null; 
        /// <summary>
        /// Starts empty; the getter returns whatever was last assigned, for all instances alike.
        /// </summary>
        private static String s_TableName = "";
        public override String TableName
        {
            get { return s_TableName; }
            set
            {
                s_TableName = value;
            }
        }

        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        [FieldDBName(true, "ID", true, false, true, false, false)]
        public DataPrimitif<Int32> ID
        {
            // There is no setter; callers change the column through the returned DataPrimitif
            // object itself.
            get { return m_ID; }
        }

        protected DataPrimitif<String> m_Name = new DataPrimitif<string>();
        [FieldDBName(true, "Name", false, false, false, false, true)]
        public DataPrimitif<String> Name
        {
            get { return m_Name; }
        }

        protected DataPrimitif<Byte> m_Left = new DataPrimitif<Byte>();
        [FieldDBName(true, "Left", false, false, false, false, false)]
        public DataPrimitif<Byte> Left
        {
            get { return m_Left; }
        }

        protected DataPrimitif<Byte> m_Right = new DataPrimitif<Byte>();
        [FieldDBName(true, "Right", false, false, false, false, false)]
        public DataPrimitif<Byte> Right
        {
            get { return m_Right; }
        }

        protected DataPrimitif<Int32> m_Gain = new DataPrimitif<Int32>();
        [FieldDBName(true, "Gain", false, false, false, false, false)]
        public DataPrimitif<Int32> Gain
        {
            get { return m_Gain; }
        }

        protected DataPrimitif<Int32> m_UserID = new DataPrimitif<Int32>();
        [FieldDBName(true, "UserID", false, false, false, false, false)]
        public DataPrimitif<Int32> UserID
        {
            get { return m_UserID; }
        }

        public AVHTemplate()
            : base("AVHTemplate", 1, 1)
        { }

        /// <summary>
        /// Returns the text held by the Name column rather than the type name.
        /// </summary>
        public override string ToString()
        {
            return m_Name.Value.ToString();
        }

        public override byte[] ToByte()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(params byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
