/*
 * Models near-line access rights: a container with a storage ID and an int-keyed dictionary of
 * entries, plus a nested entry type holding a group name with read and write flags. The entry's
 * ToByte and FromByte define the per-entry byte layout that IPDriveConfig embeds in its payload.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RenlaNix;

namespace RemoteProtocol
{
    public class NearLineAccessRights
    {
        /// <summary>
        /// The Entries setter replaces this dictionary object outright.
        /// </summary>
        private Dictionary<int, NearLineAccessRightsEntry> m_Entries = new Dictionary<int,NearLineAccessRightsEntry>();
        /// <summary>
        /// Stays -1 until the constructor stores the given ID; there is no setter.
        /// </summary>
        private int m_StorageID = -1;

        public int StorageID
        { get { return m_StorageID; } }

        public Dictionary<int,NearLineAccessRightsEntry> Entries
        {
            get { return m_Entries; }
            set { m_Entries = value; }
        }

        public NearLineAccessRights(int _StorageID)
        {
            m_StorageID = _StorageID;
        }

        public override string ToString()
        {
            return "";
        }

        public class NearLineAccessRightsEntry
        {
            private string m_GroupName = "";
            private bool m_Read;
            private bool m_Write;

            public string GroupName
            { get { return m_GroupName; } }
            public bool Read
            {
                get { return m_Read; }
                set { m_Read = value; }
            }
            public bool Write
            {
                get { return m_Write; }
                set { m_Write = value; }
            }

            public NearLineAccessRightsEntry() : this("", false, false)
            { }

            public NearLineAccessRightsEntry(string _GroupName) : this(_GroupName, false, false)
            { }
            public NearLineAccessRightsEntry(string _GroupName, bool _Read, bool _Write)
            {
                m_GroupName = _GroupName;
                m_Read = _Read;
                m_Write = _Write;
            }

            public override string ToString()
            {
                return GroupName + " - Read " + Read + " - Write "+Write;
            }

            /// <summary>
            /// Reads one entry starting at _Offset and returns the offset just past it, so the
            /// caller can go on to the next entry. The layout is a two-byte big-endian byte count,
            /// the UTF-16LE group name, then one read byte and one write byte; any nonzero byte
            /// means true.
            /// </summary>
            internal ushort FromByte(byte[] _data, ushort _Offset)
            {
                ushort offset = _Offset;
                ushort length = (ushort)((_data[offset++] << 8) + _data[offset++]);
                byte[] tmpdata = new byte[length];
                Array.Copy(_data, offset, tmpdata, 0, length);
                this.m_GroupName = System.Text.Encoding.Unicode.GetString(tmpdata);
                offset += length;
                this.Read = System.Convert.ToBoolean(_data[offset++]);
                this.Write = System.Convert.ToBoolean(_data[offset++]);
                return offset;
            }

            /// <summary>
            /// Produces the layout FromByte reads. For example, the group name "Admins" gives 12
            /// name bytes, so the entry is 2 + 12 + 2 = 16 bytes.
            /// </summary>
            internal byte[] ToByte()
            {
                byte[] tmpdata;
                ushort tmpLength;
                List<byte> byteToSend = new List<byte>();
                tmpdata = System.Text.Encoding.Unicode.GetBytes(this.GroupName);
                tmpLength = (ushort)tmpdata.Length;
                byteToSend.Add((byte)((tmpLength & 0xFF00) >> 8));
                byteToSend.Add((byte)(tmpLength & 0x00FF));
                byteToSend.AddRange(tmpdata);
                byteToSend.Add(System.Convert.ToByte(this.Read));
                byteToSend.Add(System.Convert.ToByte(this.Write));
                return byteToSend.ToArray();
            }
        }
    }
}
