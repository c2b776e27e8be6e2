/*
 * Wraps one int serial number and packs it into two bytes, keeping only its tens: ToByte divides
 * by ten and FromByte multiplies by ten.
 */
using System;
using System.Collections.Generic;
using static RenlaNix.CConvert;
using CLog = global::Log.CLog;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class LsmSerialNum : DataObjectBase
    {
        #region Attributs

        /// <summary>
        /// Backed by static fields, so these binding tables and the table name are shared by every
        /// LsmSerialNum instance.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
                return LsmSerialNum.s_PropertiesBinding;
            }
            set
            {
                LsmSerialNum.s_PropertiesBinding = value;
            }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
                return LsmSerialNum.s_DBPropertiesBinding;
            }
            set
            {
                LsmSerialNum.s_DBPropertiesBinding = value;
            }
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";

        [FieldDBName(false)]
        public DataPrimitif<int> SerialNum
        {
            get { return m_SerialNum; }
        }

        protected DataPrimitif<int> m_SerialNum = new DataPrimitif<int>();

        #endregion

        #region Accesseurs

        public override string TableName
        {
            get
            {
                return LsmSerialNum.s_TableName;
            }
            set
            {
                LsmSerialNum.s_TableName = value;
            }
        }

        #endregion

        #region Constructeurs

        public LsmSerialNum()
            : base("LsmSerialNum", 0, 0)
        {

        }

        public LsmSerialNum(int _SerialNum)
            : this()
        {
            m_SerialNum.Value = _SerialNum;
        }

        #endregion

        #region Fonctions

        /// <summary>
        /// Aucun indicateur pour renseigner le nb d? octet converti
        /// </summary>
        public override byte[] ToByte()
        {
            List<byte> un_fluxByte = new List<byte>();
            short tmp = 0;

            try
            {
                // Integer division drops the units digit, so 12345 is sent as 1234.
                // Convert.ToInt16 throws for serials outside -327689 to 327679; the exception is
                // logged and an empty array is returned.
                tmp = Convert.ToInt16(m_SerialNum.Value / 10);
                foreach (byte b in Converter.Int16ToByteArray(tmp))
                {
                    un_fluxByte.Add(b);
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                un_fluxByte.Clear();
            }

            return un_fluxByte.ToArray();
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads two bytes at _StartCounterSource and returns the offset after them. The value
        /// times ten becomes the serial, so reading 1234 back gives 12340. A buffer that is too
        /// short is logged, and the array length is returned.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int index = _StartCounterSource;
            short tmp = 0;

            try
            {
                tmp = Converter.ByteArrayToInt16(new byte[] { _ByteData[index], _ByteData[index + 1] });
                index += 2;
                m_SerialNum.ForceValue = tmp * 10;
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                index = _ByteData.Length;
            }

            return index;
        }
        #endregion
    }
}
