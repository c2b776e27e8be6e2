/*
 * Encodes up to sixteen RemoveElem entries as a 2-byte selector bitmap followed by the bytes of
 * each selected entry, in slot order. ToByte rebuilds the selector from each slot's WasChanged
 * flag, so only changed entries are sent; FromByte reads the selector and lets each selected entry
 * decode itself from the shared buffer. m_FieldSelector is overwritten by both methods, so its
 * value reflects whichever ran last.
 */
using System;
using System.Collections.Generic;
using CLog = global::Log.CLog;
using static RenlaNix.CManageBitmap;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class RemoveElems : DataObjectBase
    {
        /// <summary>
        /// Sixteen slots, one per selector bit; the constructor fills every slot so ToByte and
        /// FromByte can use each one without a null check.
        /// </summary>
        protected DataObject<RemoveElem>[] m_RemoveElemList = new DataObject<RemoveElem>[16];
 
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
        protected DataObject<RemoveElem>[] RemoveElemList { get { return m_RemoveElemList; } }

        public RemoveElems()
            :base("RemoveElems", 2, 0)
        {
            for( int i = 0; i < m_RemoveElemList.Length; ++i )
            {
                m_RemoveElemList[i] = new DataObject<RemoveElem>();
            }
        }

        public override byte[] ToByte()
        {
            List<Byte> retour = new List<byte>();

            try
            {
                // A fresh zeroed selector on each call, so bits from an earlier encode or decode
                // do not carry over.
                m_FieldSelector = new byte[2];
                for (int i = 0; i < m_RemoveElemList.Length; ++i)
                {
                    if (m_RemoveElemList[i].WasChanged)
                    {
                        ManageBitmap.riseBit(i, m_FieldSelector);
                    }
                }
                // Byte 1 goes out first and byte 0 second; FromByte reads them back in the same
                // swapped order.
                retour.Add(m_FieldSelector[1]);
                retour.Add(m_FieldSelector[0]);
                // With slots 0 and 5 changed, the output is the two selector bytes, then slot 0's
                // bytes, then slot 5's.
                for (int i = 0; i < m_RemoveElemList.Length; ++i)
                {
                    if (m_RemoveElemList[i].WasChanged)
                    {
                        foreach (Byte b in m_RemoveElemList[i].Value.ToByte())
                        {
                            retour.Add(b);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return retour.ToArray();
        }
        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int ret = _StartCounterSource;

            try
            {
                m_FieldSelector = new byte[2];                
                m_FieldSelector[1] = _ByteData[ret];
                m_FieldSelector[0] = _ByteData[ret + 1];
                ret += 2;
                for (int i = 0; i < m_RemoveElemList.Length; ++i)
                {
                    if (ManageBitmap.isBitRised(i, m_FieldSelector))
                    {
                        // FromByte returns an absolute index, so it becomes the next read
                        // position.
                        ret = m_RemoveElemList[i].Value.FromByte(ret, _ByteData);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                // Returning the buffer length on failure leaves nothing more for the caller to
                // read; entries decoded before the failure keep their values.
                ret = _ByteData.Length;
            }

            return ret;
        }
    }
}
