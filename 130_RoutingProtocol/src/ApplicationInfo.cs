using System;
using System.Collections.Generic;
using RenlaNix;
using CIpRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol;
namespace RoutingProtocol
{
    /// <summary>
    /// This class is an information holder of an application connection
    /// </summary>
    public class ApplicationInfo:IComparable<ApplicationInfo>,IComparable, IInfraApplicationInfo
    {
        SocketStaticType m_SocketType = SocketStaticType.Unknwown;
        uint m_MachineID=0;
        uint m_GatewayMachineID=0;

        public string MachineName
        {
            get { return m_MachineName; }
        }
        /// <summary>
        /// This methods return the full machine ID including high part
        /// </summary>
        public uint MachineIDLong
        {
            get { return m_MachineID; }
        }
        /// <summary>
        /// This methods return the machine ID without the high part
        /// </summary>
        public uint MachineIDShort
        {
            // Clears the top bit; for 0x80000005 the short ID is 5.
            get { return m_MachineID & 0x7FFFFFFF; }
        }
        /// <summary>
        /// This methods return the full Gateway ID including high part
        /// </summary>
        public uint GatewayMachineIDLong
        {
            get { return m_GatewayMachineID; }
        }
        /// <summary>
        /// This methods return the Gateway ID without the high part
        /// </summary>
        public uint GatewayMachineIDShort
        {
            get { return m_GatewayMachineID & 0x7FFFFFFF ; }
        }
        public SocketStaticType SocketType
        {
            get { return m_SocketType;}
        }
        string m_MachineName = "";
        public ApplicationInfo()
        {

        }
        public ApplicationInfo(uint _MachineID, uint _GatewayMachineID, SocketStaticType _SocketType, string _MachineName)
        {
            m_SocketType = _SocketType;
            m_MachineID = _MachineID;
            m_GatewayMachineID = _GatewayMachineID;
            m_MachineName = _MachineName;
        }
        /// <summary>
        /// Build the ApplicationInfo from a byte array.
        /// </summary>
        /// <param name="_data"></param>
        /// <param name="_offset"></param>
        /// <returns></returns> The new offset
        public int FromByte(Byte[] _data, int _offset)
        {
            int _start = _offset;
            m_MachineID = CConvert.Converter.ByteArrayToUInt32(_data[_start++],
                                                      _data[_start++],
                                                      _data[_start++],
                                                      _data[_start++]);
            m_GatewayMachineID = CConvert.Converter.ByteArrayToUInt32(_data[_start++],
                                                      _data[_start++],
                                                      _data[_start++],
                                                      _data[_start++]);
            m_SocketType = (SocketStaticType)_data[_start++];
            _start = CConvert.Converter.ByteArrayToString(out m_MachineName, _start, _data);
            return _start;
        }
        /// <summary>
        /// Get the byte arry representation of this ApplicationInfo
        /// </summary>
        /// <returns></returns>
        public Byte[] ToBytes()
        {
            List<Byte> _ListBytes = new List<byte>();
            _ListBytes.AddRange(CConvert.Converter.UInt32ToByteArray(m_MachineID));
            _ListBytes.AddRange(CConvert.Converter.UInt32ToByteArray(m_GatewayMachineID));
            _ListBytes.Add((byte)m_SocketType);
            // The machine name is written as a string after the socket type.
            _ListBytes.AddRange(CConvert.Converter.StringToByteArray(m_MachineName));
            return _ListBytes.ToArray();
        }

        /// <summary>
        /// Orders by short machine ID then socket type; gateway and name are ignored, so two
        /// entries differing only in those compare equal.
        /// </summary>
        public int CompareTo(ApplicationInfo other)
        {
            if (MachineIDShort > other.MachineIDShort)
            {
                return 1;
            }
            else if (MachineIDShort == other.MachineIDShort)
            {
                if (m_SocketType > other.m_SocketType)
                {
                    return 1;
                }
                else if (m_SocketType == other.m_SocketType)
                {
                    return 0;
                }
                else {
                    return -1; }
            }
            else return -1;
        }


        // The layered generation's names (060) for the same entry; the socket types share their values.
        InfraSocketStaticType IInfraApplicationInfo.SocketType { get { return (InfraSocketStaticType)m_SocketType; } }
        int IInfraApplicationInfo.FromByte(List<byte> _data, int _offset) { return FromByte(_data.ToArray(), _offset); }
        int IComparable<IInfraApplicationInfo>.CompareTo(IInfraApplicationInfo other) { return CompareTo((ApplicationInfo)other); }

        /// <summary>
        /// Non-ApplicationInfo objects, including null, always sort before this instance.
        /// </summary>
        public int CompareTo(Object obj)
        {
            if(obj is ApplicationInfo)
                return CompareTo((ApplicationInfo)obj);
            return -1;
        }
    }
}
