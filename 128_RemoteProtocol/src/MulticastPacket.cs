/*
 * Frames a data payload with an install identifier, a packet number and an MD5 hash of the
 * payload, and parses such frames back. The layout is the install GUID bytes, a big-endian 16-bit
 * PacketID, the 16-byte hash, a big-endian 32-bit payload length, and then the payload. A receiver
 * can call FromBytes and then use IsValid to check the hash against the payload and
 * IsFromSameInstall to check the GUID.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace RemoteProtocol
{
    public class MulticastPacket
    {
        /// <summary>
        /// The 38-byte header is 16 GUID bytes, 2 ID bytes, 16 hash bytes and 4 length bytes; it
        /// only matches when the GUID is 16 bytes.
        /// </summary>
        public static int MaxPacketSizeJumbo = 38 + 50000;
        public static int MaxPacketSizeSmall = 38 + 1454;
        public static int MaxDataSizeJumbo = MaxPacketSizeJumbo - 38;
        public static int MaxDataSizeSmall = MaxPacketSizeSmall - 38;

        private UInt16 m_PacketID;
        public UInt16 PacketID
        {
            get { return m_PacketID; }
            set { m_PacketID = value; }
        }
        private Byte[] m_ByteData = new Byte[0];
        public Byte[] ByteData
        {
            get { return m_ByteData; }
            set { m_ByteData = value; }
        }

        private Byte[] m_CRC = new Byte[0];
        private Byte[] m_InstallGuid = new Byte[0];

        public enum MulticastPacketReceiveStatus
        {
            NotReceived,
            BadCRC,
            Received,
            /// <summary>
            /// These aliases share the values of the first two members, so either name compares
            /// equal.
            /// </summary>
            NotReceive = NotReceived, CRC = BadCRC // names used by 124_RemoteInstaller
        }

        public MulticastPacket()
        {
        }

        public MulticastPacket(Byte[] _InstallGuid)
        {
            m_InstallGuid = _InstallGuid;
        }

        #region converions Code

        public Byte[] ToBytes()
        {
            int i = 0;
            // The hash is recomputed on each call, so it always covers the current ByteData.
            m_CRC = CalculateCRC();
            List<Byte> dataByte = new List<Byte>();
            dataByte.AddRange(m_InstallGuid);

            dataByte.Add((byte)((m_PacketID & 0xFF00) >> 8));
            dataByte.Add((byte)(m_PacketID & 0xFF));

            dataByte.AddRange(m_CRC);

            i = m_ByteData.Length;
            // Big-endian order; a length of 1454 is written as 00 00 05 AE.
            dataByte.Add((byte)((i & 0xFF000000) >> 24));
            dataByte.Add((byte)((i & 0xFF0000) >> 16));
            dataByte.Add((byte)((i & 0xFF00) >> 8));
            dataByte.Add((byte)(i & 0xFF));
            dataByte.AddRange(m_ByteData);

            return dataByte.ToArray();
        }
   
        public void FromBytes(Byte[] _data)
        {
            int offset = 0;
            int iLen = 0;

            // Exactly 16 GUID bytes are read regardless of the length the sender used.
            m_InstallGuid = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                m_InstallGuid[i] = _data[offset++];
            }
            // High byte first, so bytes 0x01, 0x02 give PacketID 258.
            m_PacketID = (UInt16)(_data[offset++] << 8);
            m_PacketID += _data[offset++];

            m_CRC = new byte[16];
            for (int i = 0; i < 16; i++)
                m_CRC[i] = _data[offset++];

            iLen = _data[offset++] << 24;
            iLen += _data[offset++] << 16;
            iLen += _data[offset++] << 8;
            iLen += _data[offset++];

            // A set top bit makes iLen negative; the check also rejects lengths beyond the
            // remaining bytes. Fields parsed earlier have already been overwritten when it throws,
            // and any bytes after the payload are ignored.
            if (iLen < 0 || iLen > _data.Length - offset)
                throw new IndexOutOfRangeException();

            m_ByteData = new byte[iLen];
            for (int i = 0; i < iLen; i++)
                m_ByteData[i] = _data[offset++];
        }

        #endregion

        #region Misc

        private Byte[] CalculateCRC()
        {
            using (MD5CryptoServiceProvider mdcen = new MD5CryptoServiceProvider())
            {
                return mdcen.ComputeHash(m_ByteData);
            }
        }

        public bool IsValid
        {
            get
            {
                bool bRet = true;
                byte[] arCRC = CalculateCRC();

                // Only the stored hash length is compared, so a packet whose hash is still empty
                // (never passed through ToBytes or FromBytes) reports valid.
                for (int i = 0; i < m_CRC.Length; i++)
                {
                    if (m_CRC[i] != arCRC[i])
                    {
                        bRet = false;
                        break;
                    }
                }
                return bRet;
            }
        }

        public bool IsFromSameInstall(Byte[] _InstallGuid)
        {
            bool bRet = true;
            // A length mismatch fails at once; otherwise every byte is compared without stopping
            // early.
            if (_InstallGuid.Length == m_InstallGuid.Length)
            {
                for (int i = 0; i < _InstallGuid.Length; i++)
                {
                    if (_InstallGuid[i] != m_InstallGuid[i])
                        bRet = false;
                }
            }
            else
                bRet = false;

            return bRet;
        }

        #endregion

        #region debug tools

        public override string ToString()
        {
            // Reading IsValid here hashes the payload each time the packet is displayed.
            return "Packet " + m_PacketID + " - valid " + IsValid + " - lenght " + m_ByteData.Length;
        }

        #endregion
    }
}
