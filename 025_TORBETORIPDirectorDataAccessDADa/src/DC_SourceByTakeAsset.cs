/*
 * Data object for one DC_SourceByTakeAsset row, linking a source-by-take ID to an asset ID under
 * its own ID. ToByte and FromByte serialize the three fields in one fixed order: ID,
 * SourceByTakeID, AssetID. Each field's FromByte returns the offset just past what it read, and
 * that offset is fed into the next field. Binding dictionaries and the table name are static, so
 * all instances share them.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("DC_SourceByTakeAsset")]
    class DC_SourceByTakeAsset : DataObjectBase<IDADC_SourceByTakeAsset, DC_SourceByTakeAsset>, IDAPrivateDC_SourceByTakeAsset
    {
        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        [FieldDBNameAttribute(true, "ID", true, false, true, false, true)]
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }
        protected DataPrimitif<int> m_SourceByTakeID = new DataPrimitif<int>();
        [FieldDBNameAttribute(true, "SourceByTakeID", false, false, false, true, true)]
        public DataPrimitif<int> SourceByTakeID
        {
            get { return m_SourceByTakeID; }
        }
        protected DataPrimitif<int> m_AssetID = new DataPrimitif<int>();
        [FieldDBNameAttribute(true, "AssetID", false, false, false, true, true)]
        public DataPrimitif<int> AssetID
        {
            get { return m_AssetID; }
        }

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
        static string s_TableName = string.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        public DC_SourceByTakeAsset()
            : this("DC_SourceByTake", 0, 0)
        {
        }
        /// <summary>
        /// Lets a derived class pass its own class name and length values to the base.
        /// </summary>
        protected DC_SourceByTakeAsset(string _className, int _fieldSelectorLenght, int _unicodeFlagLength)
            : base(_className, _fieldSelectorLenght, _unicodeFlagLength)
        {
        }

        /// <summary>
        /// On an exception the bytes gathered so far are returned, so the output may hold fewer
        /// than three fields.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> ret = new List<byte>();
            try
            {
                ret.AddRange(m_ID.ToByte());
                ret.AddRange(m_SourceByTakeID.ToByte());
                ret.AddRange(m_AssetID.ToByte());
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            // Starts decoding at offset 0 of the buffer.
            return this.FromByte(0, _ByteData);
        }
        /// <summary>
        /// Returns the offset after AssetID so a caller can read what follows; the fields must be
        /// read in the same order ToByte writes them.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int ret = _StartCounterSource;
            try
            {
                ret = m_ID.FromByte(ret, _ByteData);
                ret = m_SourceByTakeID.FromByte(ret, _ByteData);
                ret = m_AssetID.FromByte(ret, _ByteData);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // Reporting the buffer length on failure marks the whole buffer as consumed, so a
                // caller looping on the offset stops instead of rereading.
                ret = _ByteData.Length;
            }
            return ret;
        }
    }
}
