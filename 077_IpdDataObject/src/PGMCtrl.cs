/*
 * Carries four single-byte values and encodes only those selected in a field-selector bitmap.
 * ToByte and FromByte test the same four selector bits in the same fixed order, Main, MainPort,
 * Secondary, SecondaryPort, so bytes written by one are read back by the other only when both
 * sides hold the same m_FieldSelector. The selector is the state shared by the two methods and has
 * to be set before either is called. None of the fields are mapped to database columns.
 */
using System;
using System.Collections.Generic;

using CLog = global::Log.CLog;
using static RenlaNix.CConvert;
using static RenlaNix.CManageBitmap;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class PGMCtrl : DataObjectBase, IEquatable<PGMCtrl>
    {
        /// <summary>
        /// Bit positions in m_FieldSelector for each field; the methods below visit them from the
        /// highest bit (Main, 3) down to the lowest (SecondaryPort, 0), which fixes the wire order.
        /// </summary>
        public class FIELD_SELECTOR_POS_V1
        {
            public const int Main = 3;
            public const int MainPort = 2;
            public const int Secondary = 1;
            public const int SecondaryPort = 0;
        }

        protected DataPrimitif<byte> m_Main = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_MainPort = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_Secondary = new DataPrimitif<byte>();
        protected DataPrimitif<byte> m_SecondaryPort = new DataPrimitif<byte>();

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        private static string s_TableName = "";
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Main{get{return m_Main;}}
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> MainPort { get { return m_MainPort; } }
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> Secondary{get{return m_Secondary;}}
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<byte> SecondaryPort { get { return m_SecondaryPort; } }

        public PGMCtrl()
            : base("PGMCtrl", 1, 0)
        {
            // Two bytes, all zero at construction, so no field is selected and ToByte returns an
            // empty array until bits are raised.
            m_FieldSelector = new byte[2];
        }

        #region IEquatable<PGMCtrl> Members

        /// <summary>
        /// This defers to the object overload of Equals.
        /// </summary>
        public bool Equals(PGMCtrl other)
        {
            return this.Equals((object)other);
        }

        #endregion

        /// <summary>
        /// Appends one byte per raised bit; with bits 3 and 1 raised, the result is the two bytes
        /// Main then Secondary. An exception is logged and the bytes gathered so far are returned.
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> listOfByte = new List<byte>();

            try
            {
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Main, m_FieldSelector))
                {
                    listOfByte.Add(m_Main.Value);
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.MainPort, m_FieldSelector))
                {
                    listOfByte.Add(m_MainPort.Value);
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Secondary, m_FieldSelector))
                {
                    listOfByte.Add(m_Secondary.Value);
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.SecondaryPort, m_FieldSelector))
                {
                    listOfByte.Add(m_SecondaryPort.Value);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return listOfByte.ToArray();
        }
        public override Int32 FromByte(params Byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        /// <summary>
        /// Reads one byte per raised bit starting at _StartCounterSource and returns the index just
        /// past the last byte read; with bits 3 and 1 raised and a start of 5, Main comes from
        /// index 5, Secondary from index 6, and 7 is returned.
        /// </summary>
        public override Int32 FromByte(Int32 _StartCounterSource, Byte[] _ByteData)
        {
            Int32 ret = _StartCounterSource;

            try
            {
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Main, m_FieldSelector))
                {
                    m_Main.ForceValue = _ByteData[ret];
                    ret++;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.MainPort, m_FieldSelector))
                {
                    m_MainPort.ForceValue = _ByteData[ret];
                    ret++;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.Secondary, m_FieldSelector))
                {
                    m_Secondary.ForceValue = _ByteData[ret];
                    ret++;
                }
                if (ManageBitmap.isBitRised(FIELD_SELECTOR_POS_V1.SecondaryPort, m_FieldSelector))
                {
                    m_SecondaryPort.ForceValue = _ByteData[ret];
                    ret++;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // Reporting the buffer length on failure, such as a selected field lying past the
                // end of the data, leaves a caller that continues from the returned index with no
                // bytes left.
                ret = _ByteData.Length;
            }

            return ret;
        }
    }
}
