/*
 * Holds sixteen RemoveElemLsm entries and sends only the changed ones behind a two-byte presence
 * bitmap. ToByte raises bit i of m_FieldSelector for each entry whose HasChange is true, writes
 * the selector with index 1 first, and then appends each changed entry's own bytes in index order.
 * FromByte reads the selector in the same byte order and hands each marked slot to that entry's
 * FromByte, which returns the next offset. The entries' own layouts therefore decide how far
 * reading advances.
 */
using System;
using System.Collections.Generic;
using static RenlaNix.CConvert;
using static RenlaNix.CManageBitmap;
using CLog = global::Log.CLog;
using System.Timers;

namespace IpdDataObject
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
    public class RemoveElemsLsm : DataObjectBase
    {
        public const int REMOVE_ELEM_COUNT = 16;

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
        public DataObject<RemoveElemLsm>[] RemoveElemsLsmList
        {
            get { return m_RemoveElemsLsm; }
        }

        protected DataObject<RemoveElemLsm>[] m_RemoveElemsLsm = new DataObject<RemoveElemLsm>[16];

        /// <summary>
        /// Every slot is filled here, so the loops in ToByte and FromByte never meet a null array
        /// element.
        /// </summary>
        public RemoveElemsLsm()
            : base("RemoveElemsLsm", 2, 0)
        {
            for (int i = 0; i < m_RemoveElemsLsm.Length; i++)
				m_RemoveElemsLsm[i] = new DataObject<RemoveElemLsm>();
        }

        public override byte[] ToByte()
        {
            byte[] ReturnValue = null;
            try
            {
                List<byte> lstData = new List<byte>();
				for (int i = 0; i < m_RemoveElemsLsm.Length; i++)
				{
					if (m_RemoveElemsLsm[i].Value.HasChange == true)
						ManageBitmap.riseBit(i, m_FieldSelector);
				}
                lstData.Add(m_FieldSelector[1]);
                lstData.Add(m_FieldSelector[0]);

				// Payload order must match the index order FromByte walks, from 0 upward, because
				// the entries carry no separators.
				for (int i = 0; i < m_RemoveElemsLsm.Length; i++)				
				{
					if (m_RemoveElemsLsm[i].Value.HasChange == true)
					{
						byte[] tmpData = m_RemoveElemsLsm[i].Value.ToByte();
						foreach (byte b in tmpData)
							lstData.Add(b);
					}
				}
                ReturnValue = new byte[lstData.Count];
                lstData.CopyTo(0, ReturnValue, 0, lstData.Count);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
            // Null is returned when any step throws, after the exception is logged.
            return ReturnValue;
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Reads 2 selector bytes and then one record per raised bit. For example, with only bits 0
        /// and 3 raised, entry 0 is read first, then entry 3 from the offset entry 0 returned. On
        /// error, the full array length is returned.
        /// </summary>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int counter = _StartCounterSource;
            try
            {
                m_FieldSelector[1] = _ByteData[counter];
                m_FieldSelector[0] = _ByteData[counter + 1];
                counter += 2;

                for (int i = 0; i < m_RemoveElemsLsm.Length; i++)
                    if (ManageBitmap.isBitRised(i, m_FieldSelector) == true)
                        counter = m_RemoveElemsLsm[i].Value.FromByte(counter, _ByteData);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                counter = _ByteData.Length;
            }
            return counter;
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = "";
    }
}
