/*
 * Holds one group's name with a read flag and a write flag, and converts the entry to and from a
 * byte layout. The layout is a two-byte big-endian length, the name as UTF-16 little-endian bytes,
 * then one byte for read and one for write. ToByte writes that layout. FromByte reads it back from
 * a given offset and returns the index just past the entry, so a caller can read several entries
 * one after another from the same buffer.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    class NearLineAccessRightsEntry : ILogicNearLineAccessRightsEntry
    {
        string m_GroupName = "";
        public string GroupName
        {
            get { return m_GroupName; }
            set { m_GroupName = value; }
        }

        bool m_Read = false;
        public bool Read
        {
            get { return m_Read; }
            set { m_Read = value; }
        }

        bool m_Write = false;
        public bool Write
        {
            get { return m_Write; }
            set { m_Write = value; }
        }

        public NearLineAccessRightsEntry()
            : this("", false, false)
        {
        }

        public NearLineAccessRightsEntry(string _GroupName)
            : this(_GroupName, false, false)
        {
        }

        public NearLineAccessRightsEntry(string _GroupName, bool _Read, bool _Write)
        {
            m_GroupName = _GroupName;
            m_Read = _Read;
            m_Write = _Write;
        }

        public override string ToString()
        {
            return GroupName + " - Read " + Read + " - Write " + Write;
        }

        /// <summary>
        /// Example: at offset 0 the bytes 00 04 41 00 42 00 01 00 give a length of 4 and the name
        /// "AB". Read becomes true and Write false, and the method returns 8.
        /// </summary>
        public ushort FromByte(byte[] _data, UInt16 _Offset)
        {
            UInt16 _idx = _Offset;

            if (_Offset + 2 > _data.Length)
                throw new ArgumentException("Buffer too short for the group name length.", "_data");

            UInt16 _NameSize = (UInt16)(_data[_idx++] << 8);
            _NameSize += _data[_idx++];

            // _end counts the name and both flag bytes. It is also checked against UInt16.MaxValue
            // because _idx is a UInt16 and would wrap past that value.
            int _end = _idx + _NameSize + 2;
            if (_end > _data.Length || _end > UInt16.MaxValue)
                throw new ArgumentException("Group name length exceeds the buffer.", "_data");

            byte[] Name__ = new byte[_NameSize];
            System.Array.Copy(_data, (int)_idx, Name__, 0, (int)_NameSize);
            m_GroupName = System.Text.Encoding.Unicode.GetString(Name__);
            _idx += _NameSize;

            // Convert.ToBoolean on a byte treats any nonzero value as true.
            Read = System.Convert.ToBoolean(_data[_idx++]);
            Write = System.Convert.ToBoolean(_data[_idx++]);


            return _idx;
        }


        public byte[] ToByte()
        {
            List<byte> _data = new List<byte>();
            byte[] _bNameEntryByteArray;

            UInt16 _uNameEntryLength;

            _bNameEntryByteArray = System.Text.Encoding.Unicode.GetBytes(GroupName);

            _uNameEntryLength = (UInt16)_bNameEntryByteArray.Length;

            _data.Add((byte)((_uNameEntryLength & 0xFF00) >> 8));
            _data.Add((byte)(_uNameEntryLength & 0x00FF));


            _data.AddRange(_bNameEntryByteArray);


            // Convert.ToByte writes true as 1 and false as 0, and FromByte reads these back.
            _data.Add(System.Convert.ToByte(Read));
            _data.Add(System.Convert.ToByte(Write));

            return _data.ToArray();
        }

        public ILogicNearLineAccessRightsEntry Clone()
        {
            // The copy is created through the factory under the "LogicRemoteProtocol" key, and
            // only the three properties are copied onto it.
            ILogicNearLineAccessRightsEntry AccessRigtsEntryClone =
                LogicFactory.Instance.CreateILogicNearLineAccessRightsEntry("LogicRemoteProtocol");
            AccessRigtsEntryClone.GroupName = GroupName;
            AccessRigtsEntryClone.Read = Read;
            AccessRigtsEntryClone.Write = Write;
            return AccessRigtsEntryClone;
        }

    }
}
