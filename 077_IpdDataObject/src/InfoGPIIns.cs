/*
 * Holds a fixed array of eight GPI input records and serializes only those whose bit is set in the
 * inherited m_FieldSelector. They are read and written in index order 0 to 7, with no count or tag
 * in the stream. ToByte and FromByte must see the same selector, because an input whose bit is
 * clear takes no bytes. With bits 0 and 2 set, for example, the stream is input 0 followed
 * directly by input 2. FromByte hands the running offset to each selected InfoGPIIn and returns
 * where the last one stopped.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace IpdDataObject
{
    /// <summary>
    /// The 8 GPI inputs of an XT server, the counterpart of InfoGPIOuts: bit i of the one-byte field selector says whether input i is in the frame.
    /// </summary>
    [Serializable]
    [TableDBName("NO_TABLE")]
    public class InfoGPIIns : DataObjectBase
    {
        #region Property Binding
        /// <summary>
        /// Static, so every InfoGPIIns instance shares these binding tables and the table name;
        /// setting them through one instance changes them for all.
        /// </summary>
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        private static String s_TableName = "";
        public override String TableName { get { return s_TableName; } set { s_TableName = value; } }
        #endregion

        protected DataObject<InfoGPIIn>[] m_InfoGPIInList = new DataObject<InfoGPIIn>[8];
        [FieldDBName(false)]
        public DataObject<InfoGPIIn>[] InfoGPIInList { get { return m_InfoGPIInList; } }

        public InfoGPIIns() : base("InfoGPIIns", 1, 0)
        {
            for (int Cpt = 0; Cpt < m_InfoGPIInList.Length; Cpt++)
            {
                // Each slot gets its own InfoGPIIn here, so ToByte and FromByte can use Value
                // without a null check, and FromByte fills these objects in place.
                m_InfoGPIInList[Cpt] = new DataObject<InfoGPIIn>();
                m_InfoGPIInList[Cpt].ForceValue = new InfoGPIIn();
            }
        }

        public override byte[] ToByte()
        {
            List<byte> l_Bytes = new List<byte>();
            for (int Cpt = 0; Cpt < m_InfoGPIInList.Length; Cpt++)
            {
                if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised(Cpt, m_FieldSelector))
                    l_Bytes.AddRange(m_InfoGPIInList[Cpt].Value.ToByte());
            }
            return l_Bytes.ToArray();
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int l_Counter = _StartCounterSource;
            for (int Cpt = 0; Cpt < m_InfoGPIInList.Length; Cpt++)
            {
                if (RenlaNix.CManageBitmap.ManageBitmap.isBitRised(Cpt, m_FieldSelector))
                    l_Counter = m_InfoGPIInList[Cpt].Value.FromByte(l_Counter, _ByteData);
            }
            return l_Counter;
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
    }
}
