/*
 * Holds one CurrentUFValues record as six typed value wrappers: UFID, ProfileID, LogsheetID,
 * UserID, CurrentValue, and a profile Type enum carried as a byte. Each wrapper is exposed through
 * a read-only property tagged with its column name. The binding tables and table name are static
 * and shared by every instance. All byte serialization overrides throw, so instances cannot be
 * converted to or from bytes.
 */
using System;
using System.Collections.Generic;
using RenlaNix;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    [TableDBName("CurrentUFValues")]
    public class CurrentUFValues : DataObjectBase
    {
        #region DataBase
        /// <summary>
        /// The instance property reads and writes the static field, so a dictionary assigned
        /// through any instance is seen by every CurrentUFValues object. The same holds for
        /// DBPropertiesBinding and TableName below.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return CurrentUFValues.s_PropertiesBinding; }
            set { CurrentUFValues.s_PropertiesBinding = value; }
        }
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return CurrentUFValues.s_DBPropertiesBinding; }
            set { CurrentUFValues.s_DBPropertiesBinding = value; }
        }
        /// <summary>
        /// Both binding dictionaries start null and the table name starts empty; nothing in this
        /// class fills them.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion
        [FieldDBName(true, "UFID", false, false, false, false, true)]
        public DataPrimitif<Int32> UFID { get { return this.m_UFID; } }
        [FieldDBName(true, "ProfileID", false, false, false, false, true)]
        public DataPrimitif<Int32> ProfileID { get { return this.m_ProfileID; } }
        [FieldDBName(true, "LogsheetID", false, true, false, false, true)]
        public DataPrimitif<Int32> LogsheetID { get { return this.m_LogsheetID; } }
        [FieldDBName(true, "UserID", false, true, false, false, false)]
        public DataPrimitif<Int32> UserID { get { return this.m_UserID; } }
        [FieldDBName(true, "CurrentValue", false, false, false, false, true)]
        public DataPrimitif<String> CurrentValue { get { return this.m_CurrentValue; } }
        [FieldDBName(true, "Type", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.ProfileType, Byte> Type { get { return this.m_Type; } }
        /// <summary>
        /// Properties hand out these wrapper instances themselves, so callers change a value
        /// through the wrapper rather than by replacing the field.
        /// </summary>
        protected DataPrimitif<Int32> m_UFID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_ProfileID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_LogsheetID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_UserID = new DataPrimitif<Int32>();
        protected DataPrimitif<String> m_CurrentValue = new DataPrimitif<String>();
        protected DataEnum<CIPRemoteConstants.ProfileType, Byte> m_Type = new DataEnum<CIPRemoteConstants.ProfileType, byte>();

        public CurrentUFValues()
            : base("CurrentUFValues", 0, 0)
        {

        }

        #region Serialization
        /// <summary>
        /// All three serialization overrides throw a plain Exception, so any caller that serializes
        /// this object to or from bytes gets an exception instead of data.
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
