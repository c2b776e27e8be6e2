/*
 * Serializes a play-module record of up to three one-byte values to and from a byte buffer, in a
 * fixed order. The first field-selector byte held by the base class decides which values take
 * part: bit 0x80 stands for Type, 0x40 for AuxTrack and 0x20 for Recorder. ToByte and FromByte
 * test the same bits in the same order, so a buffer written with one selector reads back only
 * under that same selector. The binding tables and table name are static, so every PlayModule
 * instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBNameAttribute("NO_TABLE")]
    class PlayModule : DataObjectBase<IDAPlayModule, PlayModule>, IDAPlayModule
    {
        /// <summary>
        /// These overrides point the base class at static fields of this class, so binding data set
        /// through any instance is seen by all PlayModule instances.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Type
        {
            get { return this.m_Type; }
        }

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> AuxTrack
        {
            get { return this.m_AuxTrack; }
        }

        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Recorder
        {
            get { return this.m_Recorder; }
        }

        protected DataPrimitif<byte> m_Type = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_AuxTrack = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Recorder = new DataPrimitif<byte>();

        public PlayModule()
            : base("PlayModule", 1, 0)
        {
        }

        /// <summary>
        /// Appends one byte for each selected field, in Type, AuxTrack, Recorder order. For
        /// example, a selector of 0xA0 (0x80 | 0x20) yields two bytes, Type then Recorder, and a
        /// selector with none of the three bits set yields an empty array.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> byteSource = new List<byte>();
            try
            {
                int fieldSelect = Convert.ToInt32(this.m_FieldSelector[0]);
                if ((fieldSelect & 0x80) != 0)
                    byteSource.Add(this.m_Type.Value);
                if ((fieldSelect & 0x40) != 0)
                    byteSource.Add(this.m_AuxTrack.Value);
                if ((fieldSelect & 0x20) != 0)
                    byteSource.Add(this.m_Recorder.Value);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // On any failure the partly built list is discarded, so callers get an empty array
                // rather than a truncated record.
                byteSource.Clear();
            }
            return byteSource.ToArray();
        }
        public override int FromByte(params byte[] _ByteData)
        {
            return this.FromByte(0, _ByteData);
        }
        /// <summary>
        /// Reads the selected fields starting at the given offset and returns the offset just past
        /// the last byte consumed, so a caller can chain further reads. For example, with a
        /// selector of 0xA0 and a start of 5, Type comes from index 5 and Recorder from index 6,
        /// and 7 is returned.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int startCounter = _StartCounterSource;
            try
            {
                int fieldSelect = Convert.ToInt32(this.m_FieldSelector[0]);
                if ((fieldSelect & 0x80) != 0)
                {
                    m_Type.ForceValue = _ByteData[startCounter];
                    startCounter++;
                }
                if ((fieldSelect & 0x40) != 0)
                {
                    m_AuxTrack.ForceValue = _ByteData[startCounter];
                    startCounter++;
                }
                if ((fieldSelect & 0x20) != 0)
                {
                    m_Recorder.ForceValue = _ByteData[startCounter];
                    startCounter++;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // A buffer too short for the selected fields throws here, and the result jumps to
                // the buffer length so a chained caller sees the data as used up. Fields assigned
                // before the failure keep their new values.
                startCounter = _ByteData.Length;
            }
            return startCounter;
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;
    }
}
