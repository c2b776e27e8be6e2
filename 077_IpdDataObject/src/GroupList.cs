/*
 * Turns a list of group ids into bytes and back: an Int32 count followed by each id as an Int32,
 * using the IPD_ToByteArray and IPD_FromByteArray extensions. The binding dictionaries and the
 * table name are static, so every GroupList instance shares them. The int[] constructor wraps each
 * id in a DataPrimitif set through ForceValue. FromByte replaces the whole array with what it
 * reads.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace IpdDataObject
{
    /// <summary>
    /// The user groups a clip is published to: an Int32 count then each group id (Int32).
    /// </summary>
    [Serializable]
    [TableDBName("NO_TABLE")]
    public class GroupList : DataObjectBase
    {
        private static Dictionary<String, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        private static String s_TableName = "";
        public override String TableName { get { return s_TableName; } set { s_TableName = value; } }

        protected DataPrimitif<int>[] m_Groups = new DataPrimitif<int>[0];
        [FieldDBName(false, "", false, false, false, false, false)]
        public DataPrimitif<int>[] Groups { get { return m_Groups; } }

        public GroupList() : base("GroupList", 0, 0) { }

        public GroupList(int[] _Groups) : this()
        {
            // A null array gives zero groups, so ToByte then writes only a count of 0.
            m_Groups = new DataPrimitif<int>[_Groups == null ? 0 : _Groups.Length];
            for (int i = 0; i < m_Groups.Length; i++)
            {
                m_Groups[i] = new DataPrimitif<int>();
                m_Groups[i].ForceValue = _Groups[i];
            }
        }

        public override byte[] ToByte()
        {
            // The count goes first. For example, groups {5, 7} give 12 bytes: 2, then 5, then 7,
            // each on four bytes.
            List<byte> l_Bytes = new List<byte>(m_Groups.Length.IPD_ToByteArray());
            foreach (DataPrimitif<int> l_Group in m_Groups)
                l_Bytes.AddRange(l_Group.Value.IPD_ToByteArray());
            return l_Bytes.ToArray();
        }

        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            int l_Counter = _StartCounterSource;
            int l_Count = 0;
            // The data must hold 4 + 4 × count bytes from the start index.
            l_Count = l_Count.IPD_FromByteArray(_ByteData[l_Counter], _ByteData[l_Counter + 1], _ByteData[l_Counter + 2], _ByteData[l_Counter + 3]);
            l_Counter += 4;
            m_Groups = new DataPrimitif<int>[l_Count];
            for (int i = 0; i < l_Count; i++, l_Counter += 4)
            {
                m_Groups[i] = new DataPrimitif<int>();
                // The fresh primitive's Value is only the receiver of the extension call; the
                // decoded int is its result.
                m_Groups[i].ForceValue = m_Groups[i].Value.IPD_FromByteArray(_ByteData[l_Counter], _ByteData[l_Counter + 1], _ByteData[l_Counter + 2], _ByteData[l_Counter + 3]);
            }
            // Returns the index just past the last group, so a caller can go on reading the next
            // field.
            return l_Counter;
        }

        public override int FromByte(params byte[] _ByteData)
        {
            return FromByte(0, _ByteData);
        }
    }
}
