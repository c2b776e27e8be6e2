/*
 * Holds one LogKeyWord record: LogID and KWID identifiers plus a byte Num, each exposed through a
 * read-only property tagged with its column name. The binding tables and the table name are static
 * and shared by all instances. Byte serialization is not supported.
 */
using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("LogKeyWord")]
    public class LogKeyWord : DataObjectBase
    {
        #region DataBase
        /// <summary>
        /// Setters write the static fields, so a value assigned through one instance applies to
        /// every LogKeyWord.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return LogKeyWord.s_PropertiesBinding; } set { LogKeyWord.s_PropertiesBinding = value; } }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return LogKeyWord.s_DBPropertiesBinding; } set { LogKeyWord.s_DBPropertiesBinding = value; } }
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion
        [FieldDBName(true, "LogID", true, false, false, false, true)]
        public DataPrimitif<Int32> LogID { get { return this.m_logId; } }
        [FieldDBName(true, "KWID", true, false, false, false, true)]
        public DataPrimitif<Int32> KWID { get { return this.m_kwId; } }
        [FieldDBName(true, "Num", false, false, false, false, true)]
        public DataPrimitif<Byte> Num { get { return this.m_num; } }

        /// <summary>
        /// Unlike the fields of the other record classes here, these are private, so subclasses
        /// reach them only through the properties.
        /// </summary>
        private DataPrimitif<Int32> m_logId = new DataPrimitif<Int32>();
        private DataPrimitif<Int32> m_kwId = new DataPrimitif<Int32>();
        private DataPrimitif<Byte> m_num = new DataPrimitif<Byte>();

        /// <summary>
        /// Uses the parameterless base constructor. The other record classes here pass a name and
        /// two numbers instead.
        /// </summary>
        public LogKeyWord() : base() { }

        #region Serialization
        /// <summary>
        /// Every serialization override throws a plain Exception, so this class cannot be written
        /// to or read from bytes.
        /// </summary>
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
        #endregion
    }
}
