/*
 * Groups six take-information records and serializes a chosen subset of them to and from one byte
 * buffer. Bit n of the first field-selector byte (value 1 << n) selects slot n for n from 0 to 5.
 * In ToByte the selected records' bytes are concatenated in slot order. FromByte passes a running
 * offset through each selected record in the same order, so the selector must match the one used
 * when the buffer was written.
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
    class TakeInfos : DataObjectBase<IDATakeInfos, TakeInfos>, IDATakeInfos
    {
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
        public override string TableName { get { return s_TableName; } set { s_TableName = value; } }
        [FieldDBNameAttribute(false, "", false, false, false, false, false)]
        public DataObject<IDATakeInfo>[] TakeInfoList
        {
            get { return m_TakeInfoList; }
        }


        /// <summary>
        /// The six slots are filled in the constructor and only read after that, so their count
        /// fixes how many selector bits are tested.
        /// </summary>
        protected DataObject<IDATakeInfo>[] m_TakeInfoList = new DataObject<IDATakeInfo>[6];

        /// <summary>
        /// Each slot gets a wrapper holding a new TakeInfo-based object from the factory, so
        /// serialization never meets an empty slot.
        /// </summary>
        public TakeInfos()
            : base("TakeInfos", 1, 0)
        {
            for (byte bCnl = 0; bCnl < m_TakeInfoList.Length; bCnl++)
            {
                m_TakeInfoList[bCnl] = new DataObject<IDATakeInfo>();
                m_TakeInfoList[bCnl].Value = DAFactory.Instance.CreateIDATakeInfo("TakeInfos");
            }
        }
        public override byte[] ToByte()
        {
            int cnl;
            byte j;
            List<byte> byteSource = new List<byte>();
            try
            {
                byte fieldSelect = m_FieldSelector[0];
                for (cnl = 0; cnl < this.TakeInfoList.Length; cnl++)
                {
                    j = 1;
                    // For slot indexes 0 to 5 the mask is 1, 2, 4, 8, 16 and 32, so it always fits
                    // in a byte. A selector of 0x05 selects slots 0 and 2.
                    j = Convert.ToByte(j << cnl);
                    if ((j & fieldSelect) != 0)
                    {
                        byteSource.AddRange(((IDADataObjectBase<IDATakeInfo>)this.TakeInfoList[cnl].Value).ToByte());
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return byteSource.ToArray();
        }
        public override int FromByte(params byte[] _byteData)
        {
            return this.FromByte(0, _byteData);
        }
        public override int FromByte(int _startCounterSource, byte[] _byteData)
        {
            int cnl;
            byte j;
            int startCounter = _startCounterSource;

            try
            {
                byte fieldSelect = m_FieldSelector[0];
                for (cnl = 0; cnl < this.TakeInfoList.Length; cnl++)
                {
                    j = 1;
                    j = Convert.ToByte(j << cnl);
                    if ((j & fieldSelect) != 0)
                    {                        
                        // Each record returns the offset after its own bytes, and that offset
                        // becomes the start for the next selected record. With slots 0 and 2
                        // selected and a start of 0, slot 0 reads bytes 0 to 7, slot 2 reads bytes
                        // 8 to 15, and 16 is returned.
                        startCounter = ((IDADataObjectBase<IDATakeInfo>)this.TakeInfoList[cnl].Value).FromByte(startCounter, _byteData);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                // If a wrapped record throws, the position jumps to the end of the buffer.
                startCounter = _byteData.Length;
            }
            return startCounter;
        }

        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        private static string s_TableName = string.Empty;
    }
}
