/*
 * Holds up to eight single-byte GPI values and serializes only those picked by a one-byte mask in
 * m_FieldSelector[0]. Bit 0x80 of the mask selects GPI 0, 0x40 selects GPI 1, and so on down to
 * 0x01 for GPI 7, so the most significant bit comes first. ToByte and FromByte walk the indices in
 * the same order with the same mapping, which keeps the wire layout symmetric. Nothing in this
 * class sets the mask, so it has to be in place before either call. SetResGpi and GetResGpi check
 * the index before touching the array.
 */
using System;
using System.Collections.Generic;
using static RenlaNix.CConvert;
using CLog = global::Log.CLog;
using System.Collections;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class ResGpiConfig : DataObjectBase, IEquatable<ResGpiConfig>
    {
        public const byte NB_GPI = 8;

        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get { return s_PropertiesBinding; }
            set { s_PropertiesBinding = value; }
        }

        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get { return s_DBPropertiesBinding; }
            set { s_DBPropertiesBinding = value; }
        }

        public override string TableName
        {
            get { return s_TableName; }
            set { s_TableName = value; }
        }

        [FieldDBName()]
        public DataPrimitif<byte>[] ResGpi
        {
            get { return m_ResGpi; }
        }

        /// <summary>
        /// Indices outside 0 to 7 are ignored silently: no exception is thrown and nothing changes.
        /// </summary>
        public void SetResGpi(int _index, byte _value)
        {
            if (_index >= 0 && _index < NB_GPI)
            {
                m_ResGpi[_index].Value = _value;
            }
        }

        /// <summary>
        /// Returns 0 for an out-of-range index, which cannot be told apart from a stored 0.
        /// </summary>
        public byte GetResGpi(int _index)
        {
            byte ret = 0;
            if (_index >= 0 && _index < NB_GPI)
            {
                ret = m_ResGpi[_index].Value;
            }
           
            return ret;
        }

        /// <summary>
        /// Each slot is created in the constructor, so no element is null once an instance exists.
        /// </summary>
        protected DataPrimitif<byte>[] m_ResGpi = new DataPrimitif<byte>[NB_GPI];

        public ResGpiConfig()
            : base("ResGpiConfig", 1, 0)
        {
            for (int i = 0; i < m_ResGpi.Length; i++)
                m_ResGpi[i] = new DataPrimitif<byte>();
        }

        /// <summary>
        /// Output length equals the number of set bits in the mask, one byte per selected GPI in
        /// index order. For example, a mask of 0xA0 (0x80 | 0x20) yields two bytes, GPI 0 then GPI
        /// 2, and a mask of 0 yields an empty array. On an exception the result is null.
        /// </summary>
        public override byte[] ToByte()
        {
            byte[] ReturnValue = null;
            try
            {
                ArrayList ObjectToSend = new ArrayList();

                int nbGpi = Convert.ToInt32(m_FieldSelector[0]);
                for (int i = 0; i < NB_GPI; i++)
                {
                    int powerOfTwo;
                    switch (i)
                    {
                        case 0:
                            powerOfTwo = 0x80;
                            break;
                        case 1:
                            powerOfTwo = 0x40;
                            break;
                        case 2:
                            powerOfTwo = 0x20;
                            break;
                        case 3:
                            powerOfTwo = 0x10;
                            break;
                        case 4:
                            powerOfTwo = 0x08;
                            break;
                        case 5:
                            powerOfTwo = 0x04;
                            break;
                        case 6:
                            powerOfTwo = 0x02;
                            break;
                        case 7:
                            powerOfTwo = 0x01;
                            break;
                        default:
                            powerOfTwo = 0x0;
                            break;
                    }

                    if ((nbGpi & powerOfTwo) != 0)
                    {
                        ObjectToSend.Add(m_ResGpi[i].Value);
                    }
                }

                ReturnValue = new byte[ObjectToSend.Count];
                // The ArrayList holds boxed byte values, so copying them into the byte array needs
                // no per-item conversion.
                ObjectToSend.CopyTo(0,ReturnValue,0,ObjectToSend.Count);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            return ReturnValue;
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Consumes one input byte per set mask bit, starting at _StartCounterSource, and returns
        /// the offset after the last one. With mask 0xA0 and a start of 10, GPI 0 takes byte 10,
        /// GPI 2 takes byte 11, and 12 is returned. If the input runs out, the error is logged,
        /// slots already read keep their new values, and _ByteData.Length is returned.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int counter = _StartCounterSource; 
            try
            {
                int nbGpi = Convert.ToInt32(m_FieldSelector[0]);
                for (int i = 0; i < NB_GPI; i++)
                {
                    int powerOfTwo;
                    switch (i)
                    {
                        case 0:
                            powerOfTwo = 0x80;
                            break;
                        case 1:
                            powerOfTwo = 0x40;
                            break;
                        case 2:
                            powerOfTwo = 0x20;
                            break;
                        case 3:
                            powerOfTwo = 0x10;
                            break;
                        case 4:
                            powerOfTwo = 0x08;
                            break;
                        case 5:
                            powerOfTwo = 0x04;
                            break;
                        case 6:
                            powerOfTwo = 0x02;
                            break;
                        case 7:
                            powerOfTwo = 0x01;
                            break;
                        default:
                            powerOfTwo = 0x0;
                            break;
                    }

                    if ((nbGpi & powerOfTwo) != 0)
                    {
                        m_ResGpi[i].ForceValue = _ByteData[counter];
                        counter++;
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                counter = _ByteData.Length;
            }
            return counter;
        }


        public bool Equals(ResGpiConfig other)
        {
            return Equals((object)other);
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
    }
}
