/*
 * Frames a payload for multicast behind a 38-byte header: a 16-byte install GUID, a 2-byte
 * big-endian packet ID, the 16-byte MD5 hash of the payload and a 4-byte big-endian payload
 * length. A sender sets PacketID and ByteData, then calls ToBytes, which recomputes the hash. A
 * receiver calls FromBytes, then uses IsValid to compare the stored hash with a fresh one.
 * IsFromSameInstall filters out packets carrying another GUID.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal class MulticastPacket : ILogicMulticastPacket
    {
        /// <summary>
        /// Each size limit minus the 38 header bytes gives the payload room: 50038 - 38 = 50000 and
        /// 1492 - 38 = 1454.
        /// </summary>
        public static Int32 MaxPacketSizeJumbo = 50038;
        public static Int32 MaxPacketSizeSmall = 1492;
        public static Int32 MaxDataSizeJumbo = MaxPacketSizeJumbo - 38;
        public static Int32 MaxDataSizeSmall = MaxPacketSizeSmall - 38;

        private UInt16 m_PacketID;
        private Byte[] m_ByteData = new Byte[0];
        private Byte[] m_CRC = new Byte[0];
        private Byte[] m_InstallGuid = new Byte[0];

        public UInt16 PacketID
        {
            get { return m_PacketID; }
            set { m_PacketID = value; }
        }

        public Byte[] ByteData
        {
            get { return m_ByteData; }
            set { m_ByteData = value; }
        }

        /// <summary>
        /// Recomputes the MD5 of the current payload and compares as many bytes as the stored hash
        /// holds. A packet whose stored hash is still empty compares none and reports true.
        /// </summary>
        public Boolean IsValid
        {
            get
            {
                Boolean l_Valid = true;
                Byte[] l_CRC = CalculateCRC();
                for (int i = 0; i < m_CRC.Length; i++)
                {
                    if (m_CRC[i] != l_CRC[i])
                    {
                        l_Valid = false;
                        break;
                    }
                }
                return l_Valid;
            }
        }

        public MulticastPacket()
        {
        }

        public MulticastPacket(Byte[] _InstallGuid)
        {
            m_InstallGuid = _InstallGuid;
        }

        public Byte[] ToBytes()
        {
            Int32 l_Length = 0;
            // The hash is refreshed from the payload on each call, so changes to ByteData made
            // before ToBytes are covered.
            m_CRC = CalculateCRC();
            List<Byte> l_List = new List<Byte>();
            // The GUID is written at whatever length it has, but FromBytes always reads 16 bytes,
            // so a sender needs a 16-byte GUID to round-trip.
            l_List.AddRange(m_InstallGuid);
            l_List.Add((Byte)((m_PacketID & 0xFF00) >> 8));
            l_List.Add((Byte)(m_PacketID & 0xFF));
            l_List.AddRange(m_CRC);
            l_Length = m_ByteData.Length;
            l_List.Add((Byte)((l_Length & 0xFF000000) >> 24));
            l_List.Add((Byte)((l_Length & 0xFF0000) >> 16));
            l_List.Add((Byte)((l_Length & 0xFF00) >> 8));
            l_List.Add((Byte)(l_Length & 0xFF));
            l_List.AddRange(m_ByteData);
            return l_List.ToArray();
        }

        public void FromBytes(Byte[] _data)
        {
            Int32 l_pos = 0;
            Int32 l_Length = 0;
            if (_data.Length < 38)
            {
                throw new ArgumentException("Packet is shorter than the header.", "_data");
            }
            m_InstallGuid = new Byte[16];
            for (int i = 0; i < 16; i++)
            {
                m_InstallGuid[i] = _data[l_pos++];
            }
            m_PacketID = (UInt16)(_data[l_pos++] << 8);
            m_PacketID += _data[l_pos++];
            m_CRC = new Byte[16];
            for (int i = 0; i < 16; i++)
            {
                m_CRC[i] = _data[l_pos++];
            }
            l_Length = _data[l_pos++] << 24;
            l_Length += _data[l_pos++] << 16;
            l_Length += _data[l_pos++] << 8;
            l_Length += _data[l_pos++];
            // Rejects a length that is negative (top byte 0x80 or above) or larger than the bytes
            // left. Extra trailing bytes are ignored.
            if (l_Length < 0 || l_Length > _data.Length - l_pos)
            {
                throw new ArgumentException("Packet data length does not match the received data.", "_data");
            }
            m_ByteData = new Byte[l_Length];
            for (int i = 0; i < l_Length; i++)
            {
                m_ByteData[i] = _data[l_pos++];
            }
        }

        private Byte[] CalculateCRC()
        {
            using (MD5CryptoServiceProvider l_Provider = new MD5CryptoServiceProvider())
            {
                return l_Provider.ComputeHash(m_ByteData);
            }
        }

        /// <summary>
        /// True only when both GUIDs have the same length and every byte matches.
        /// </summary>
        public Boolean IsFromSameInstall(Byte[] _InstallGuid)
        {
            Boolean l_Same = true;
            if (_InstallGuid.Length == m_InstallGuid.Length)
            {
                for (int i = 0; i < _InstallGuid.Length; i++)
                {
                    if (_InstallGuid[i] != m_InstallGuid[i])
                    {
                        l_Same = false;
                    }
                }
            }
            else
            {
                l_Same = false;
            }
            return l_Same;
        }

        public override string ToString()
        {
            return "Packet " + m_PacketID + " - valid " + IsValid + " - lenght " + m_ByteData.Length;
        }
    }
}
