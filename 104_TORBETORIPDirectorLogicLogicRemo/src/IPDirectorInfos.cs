/*
 * Holds one machine's version string and status for each software type, plus its name, number and
 * IP address, and converts them to and from a byte stream. Both arrays are sized by the number of
 * SoftwareType names and are indexed by casting a SoftwareType to int. ToBytes and FromBytes
 * therefore walk the same slots in the same order, and both ends must share that enum. FromBytes
 * expects exactly the layout ToBytes writes. It tolerates a stream that ends before the machine
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Net;
using System.Text;
using TORBETOR.IPDirector.Logic;
namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal class IPDirectorInfos : ILogicIPDirectorInfos
    {
        /// <summary>
        /// One slot per SoftwareType; the constructor fills every slot with "N/A", which
        /// IsInstalled treats as absent.
        /// </summary>
        private String[] m_Version;
        private EnumStatus[] m_Status;
        public String MachineName;
        public UInt16 MachineNum;
        public IPAddress IP;

        public IPDirectorInfos()
        {
            Int32 l_length = Enum.GetNames(typeof(SoftwareType)).Length;
            m_Version = new String[l_length];
            m_Status = new EnumStatus[l_length];
            MachineName = Environment.MachineName;
            MachineNum = 0;
            IP = new IPAddress(System.Net.IPAddress.None.GetAddressBytes());
            for (int i = 0; i < l_length; i++)
            {
                m_Version[i] = "N/A";
                m_Status[i] = EnumStatus.Unknown;
            }
        }

        public void SetVersion(SoftwareType _type, String _version)
        {
            m_Version[(int)_type] = _version;
        }

        public String GetVersion(SoftwareType _type)
        {
            return m_Version[(int)_type];
        }

        public void SetStatus(SoftwareType _type, EnumStatus _status)
        {
            m_Status[(int)_type] = _status;
        }

        public EnumStatus GetStatus(SoftwareType _type)
        {
            return m_Status[(int)_type];
        }

        /// <summary>
        /// Any version text except the default "N/A" and "Not Installed" counts as installed.
        /// </summary>
        public Boolean IsInstalled(SoftwareType _type)
        {
            if ((m_Version[(int)_type] != "N/A") && (m_Version[(int)_type] != "Not Installed"))
                return true;
            return false;
        }

        /// <summary>
        /// For each software slot it writes a 2-byte big-endian byte count, the UTF-16 version
        /// bytes and one status byte. It then writes the length-prefixed machine name, the address
        /// bytes and the 2-byte big-endian machine number. Example: version "1.0" is 6 UTF-16
        /// bytes, written as 00 06 followed by those bytes.
        /// </summary>
        public Byte[] ToBytes()
        {
            Int32 l_NumEntries = Enum.GetNames(typeof(SoftwareType)).Length;
            ArrayList l_List = new ArrayList();
            for (int i = 0; i < l_NumEntries; i++)
            {
                Byte[] l_Data = System.Text.Encoding.Unicode.GetBytes(m_Version[i]);
                UInt16 l_Length = (UInt16)l_Data.Length;
                l_List.Add((Byte)((l_Length & 0xFF00) >> 8));
                l_List.Add((Byte)(l_Length & 0xFF));
                l_List.AddRange(l_Data);
                l_List.Add((Byte)m_Status[i]);
            }
            Byte[] l_Data1 = System.Text.Encoding.Unicode.GetBytes(MachineName);
            UInt16 l_Length1 = (UInt16)l_Data1.Length;
            l_List.Add((Byte)((l_Length1 & 0xFF00) >> 8));
            l_List.Add((Byte)(l_Length1 & 0xFF));
            l_List.AddRange(l_Data1);
            l_List.AddRange(IP.GetAddressBytes());
            l_List.Add((Byte)((MachineNum & 0xFF00) >> 8));
            l_List.Add((Byte)(MachineNum & 0xFF));
            Byte[] l_Return = new Byte[l_List.Count];
            for (int i = 0; i < l_List.Count; i++)
            {
                l_Return[i] = (Byte)l_List[i];
            }
            return l_Return;
        }

        public void FromBytes(Byte[] _data)
        {
            UInt16 l_pos = 0;
            Int32 l_NumEntries = Enum.GetNames(typeof(SoftwareType)).Length;
            for (int i = 0; i < l_NumEntries; i++)
            {
                // The software slots are read in the order ToBytes wrote them. If the array ends
                // inside these slots, the indexing or Array.Copy throws to the caller, because
                // only the machine fields after them sit inside try blocks.
                UInt16 l_Length = (UInt16)(_data[l_pos++] << 8);
                l_Length += _data[l_pos++];
                Byte[] l_VersionAr = new Byte[l_Length];
                Array.Copy(_data, l_pos, l_VersionAr, 0, l_Length);
                m_Version[i] = System.Text.Encoding.Unicode.GetString(l_VersionAr);
                l_pos += l_Length;
                m_Status[i] = (EnumStatus)_data[l_pos++];
            }
            //### Make sure we don't crash due to corrupt or old incomplete data
            try
            {
                UInt16 l_Length1 = (UInt16)(_data[l_pos++] << 8);
                l_Length1 += _data[l_pos++];
                Byte[] l_MachineName = new Byte[l_Length1];
                Array.Copy(_data, l_pos, l_MachineName, 0, l_Length1);
                MachineName = System.Text.Encoding.Unicode.GetString(l_MachineName);
                l_pos += l_Length1;
                // Exactly four address bytes are read, the size of an IPv4 address.
                Byte[] l_IP = new Byte[4];
                Array.Copy(_data, l_pos, l_IP, 0, 4);
                l_pos += 4;
                IP = new IPAddress(l_IP);
            }
            catch
            {
                // A stream that ends before or inside the name or address leaves the name null.
                // The IP keeps its earlier value unless the whole block was read.
                MachineName = null;
            }
            //### Make sure we don't crash due to corrupt or old incomplete data
            try
            {
                MachineNum = (UInt16)(_data[l_pos++] << 8);
                MachineNum += _data[l_pos++];
            }
            catch
            {
                // Missing number bytes give 0, the constructor default.
                MachineNum = 0;
            }
        }

    }
}
