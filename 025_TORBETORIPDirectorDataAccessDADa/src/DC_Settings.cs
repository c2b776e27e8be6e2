/*
 * Maps one row of the DC_Settings table to an object whose eight columns are each held in a
 * DataPrimitif wrapper and exposed through a read-only property tagged with column metadata. The
 * binding dictionaries and the table name are static, so all instances share them through the
 * overridden base properties. ToByte and FromByte walk the fields in the same fixed order, ID
 * through TargetID, so an array written by one can be read back by the other. FromByte passes a
 * running offset from field to field and returns where reading stopped.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("DC_Settings")]
    internal class DC_Settings : DataObjectBase<IDADC_Settings, DC_Settings>, IDAPrivateDC_Settings
    {
        #region "DataObjectBase Implement"

        /// <summary>
        /// The setter writes a static field, so assigning through any one instance replaces the
        /// bindings seen by every instance; the same holds for DBPropertiesBinding and TableName.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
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

        #region "Construtor"

        /// <summary>
        /// Chains to the protected constructor with the class name and zero for both length
        /// arguments handed to the base.
        /// </summary>
        public DC_Settings()
            : this("DC_Settings", 0, 0)
        {
        }

        #endregion

        #region "Property Members"

        [FieldDBName(true, "ID", true, false, true, false, true)]
        public DataPrimitif<Int32> ID
        {
            get { return m_ID; }
        }
        [FieldDBName(true, "Name", false, false, false, false, true)]
        public DataPrimitif<String> Name
        {
            get { return m_Name; }
        }
        [FieldDBName(true, "GatewayID", false, true, false, true, true)]
        public DataPrimitif<Int32> GatewayID
        {
            get { return m_GatewayID; }
        }
        [FieldDBName(true, "DoExportBadTakes", false, true, false, false, true)]
        public DataPrimitif<Boolean> DoExportBadTakes
        {
            get { return m_DoExportBadTakes; }
        }
        [FieldDBName(true, "DoCreateAnEdit", false, true, false, false, true)]
        public DataPrimitif<Boolean> DoCreateAnEdit
        {
            get { return m_DoCreateAnEdit; }
        }
        [FieldDBName(true, "FileFormat", false, true, false, false, true)]
        public DataPrimitif<string> FileFormat
        {
            get { return m_FileFormat; }
        }
        [FieldDBName(true, "DirectoryID", false, true, false, true, true)]
        public DataPrimitif<Int32> DirectoryID
        {
            get { return m_DirectoryID; }
        }
        [FieldDBName(true, "TargetID", false, true, false, true, true)]
        public DataPrimitif<Int32> TargetID
        {
            get { return m_TargetID; }
        }

        #endregion

        #region "primary Fields"

        /// <summary>
        /// Each wrapper is created with the object, so the getters and the serialize methods never
        /// meet a null field; the getters return this same wrapper, so callers change a value
        /// through it rather than replacing it.
        /// </summary>
        protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
        protected DataPrimitif<String> m_Name = new DataPrimitif<String>();
        protected DataPrimitif<Int32> m_GatewayID = new DataPrimitif<Int32>();
        protected DataPrimitif<Boolean> m_DoExportBadTakes = new DataPrimitif<Boolean>();
        protected DataPrimitif<Boolean> m_DoCreateAnEdit = new DataPrimitif<Boolean>();
        protected DataPrimitif<string> m_FileFormat = new DataPrimitif<string>();
        protected DataPrimitif<Int32> m_DirectoryID = new DataPrimitif<Int32>();
        protected DataPrimitif<Int32> m_TargetID = new DataPrimitif<Int32>();

        #endregion

        #region "Shared Fields"

        /// <summary>
        /// These start as null and empty and keep those values until something assigns them through
        /// the overridden properties.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<String, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static String s_TableName = String.Empty;

        #endregion

        #region "Protected Constructor"

        protected DC_Settings(String _className, int _fieldSelectorLenght, int _unicodeFlagLength)
            : base(_className, _fieldSelectorLenght, _unicodeFlagLength)
        {
        }

        #endregion

        #region "Serialize/Deserialize"

        /// <summary>
        /// Appends each field's bytes in declaration order; this order must match FromByte, or
        /// reading back would put bytes into the wrong fields.
        /// </summary>
        public override Byte[] ToByte()
        {
            List<Byte> m_Bytes = new List<byte>();
            try
            {
                m_Bytes.AddRange(m_ID.ToByte());
                m_Bytes.AddRange(m_Name.ToByte());
                m_Bytes.AddRange(m_GatewayID.ToByte());
                m_Bytes.AddRange(m_DoExportBadTakes.ToByte());
                m_Bytes.AddRange(m_DoCreateAnEdit.ToByte());
                m_Bytes.AddRange(m_FileFormat.ToByte());
                m_Bytes.AddRange(m_DirectoryID.ToByte());
                m_Bytes.AddRange(m_TargetID.ToByte());
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the returned array holds only the
                // fields appended before the failure.
                InfraStaticPublic.Instance.Log.AddException(DataObjectBase<IDADC_Settings, DC_Settings>.m_LogType, ex);
            }
            return m_Bytes.ToArray();
        }

        /// <summary>
        /// Reads from offset 0 of the given array.
        /// </summary>
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Each field's FromByte takes the current offset and returns the offset just past its own
        /// bytes, which the next field uses as its start; starting at 10, the result is 10 plus the
        /// bytes all eight fields consumed, letting a caller read the next object from the same
        /// array.
        /// </summary>
        public override int FromByte(int _StartCounterSource, Byte[] _ByteData)
        {
            int m_StartCounter = _StartCounterSource;
            try
            {
                m_StartCounter = m_ID.FromByte(m_StartCounter, _ByteData);
                m_StartCounter = m_Name.FromByte(m_StartCounter, _ByteData);
                m_StartCounter = m_GatewayID.FromByte(m_StartCounter, _ByteData);
                m_StartCounter = m_DoExportBadTakes.FromByte(m_StartCounter, _ByteData);
                m_StartCounter = m_DoCreateAnEdit.FromByte(m_StartCounter, _ByteData);
                m_StartCounter = m_FileFormat.FromByte(m_StartCounter, _ByteData);
                m_StartCounter = m_DirectoryID.FromByte(m_StartCounter, _ByteData);
                m_StartCounter = m_TargetID.FromByte(m_StartCounter, _ByteData);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(DataObjectBase<IDADC_Settings, DC_Settings>.m_LogType, ex);
                // After a failure the offset is set to the array's length, so the caller sees the
                // whole array as consumed; fields read before the error keep their new values.
                m_StartCounter = _ByteData.Length;
            }
            return m_StartCounter;
        }
        #endregion
    }
}
