/*
 * Wraps one unsigned serial number and converts it to and from a two-byte binary form that stores
 * the number divided by ten. ToByte truncates the last decimal digit and FromByte multiplies by
 * ten, so a round trip drops that digit. Like its sibling data objects, it keeps its bindings and
 * table name in static fields shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("NO_TABLE")]
    internal class LsmSerialNum : DataObjectBase<IDALsmSerialNum, LsmSerialNum>, IDALsmSerialNum
    {
        #region Members

        /// <summary>
        /// Static per class, so every LsmSerialNum shares this dictionary and the two fields below.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        private new static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        private static string s_TableName = string.Empty;
        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        protected DataPrimitif<uint> m_SerialNum = new DataPrimitif<uint>();
        [FieldDBName(false,"")]
        public DataPrimitif<uint> SerialNum
        {
            get { return m_SerialNum; }
        }
        #endregion

        #region Constructor

        public LsmSerialNum() : base("LsmSerialNum")
        {
        }
        public LsmSerialNum(uint _SerialNum): this()
        {
            this.m_SerialNum.Value = _SerialNum;
        }
        #endregion

        #region Method
        public override byte[] ToByte()
        {
            System.Collections.Generic.List<byte> list = new System.Collections.Generic.List<byte>();
            Int16 iSerialNum = 0;

            try
            {
                // Integer division drops the last digit, then Convert.ToInt16 requires the
                // quotient to be at most 32767, so serial numbers up to 327679 encode. For example
                // 12345 encodes as 1234. A larger value throws OverflowException, is logged, and
                // yields an empty array.
                iSerialNum  = System.Convert.ToInt16(m_SerialNum.Value / 10);

                foreach (byte b in iSerialNum.IPD_ToByteArray())
                {
                    list.Add(b);
                }
            }
            catch (Exception _Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
                list.Clear();
            }
            return list.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int iCounterSource = _StartCounterSource;

            UInt16 iSerialNum = 0;

            try
            {
                // The two bytes are decoded as unsigned, so the restored value runs from 0 to
                // 655350 in steps of ten: 1234 becomes 12340. The method returns the offset plus
                // 2, or the buffer length when fewer than two bytes remain.
                iSerialNum = iSerialNum.IPD_FromByteArray(new byte[] { _ByteData[iCounterSource], _ByteData[iCounterSource + 1] });
                iCounterSource += 2;
                this.m_SerialNum.ForceValue = (uint)iSerialNum * 10;
            }
            catch (Exception _Exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _Exception);
                iCounterSource = _ByteData.Length;
            }
            return iCounterSource;

        }
        #endregion
    }
}
