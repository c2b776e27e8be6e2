/*
 * Builds the infrastructure layer's communication, routing, packet, buffer, serial-channel and
 * client objects through a single shared factory. Every method forwards its creator tag and its
 * own arguments to the inherited instance manager's generic CreateInstance. The instance manager,
 * not this class, decides which concrete type is built. The overloads differ only in the argument
 * lists they pass on, and callers reach them through the static Instance.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

using TORBETOR.IPDirector.Infrastructure.InfraComm;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol;
using TORBETOR.IPDirector.Infrastructure.InfraRoutingRemote;
using TORBETOR.IPDirector.Infrastructure.InfraSerialChannel;

namespace TORBETOR.IPDirector.Infrastructure
{
    /// <summary>
    /// Sealed, with a private constructor, so the only instance is the one held in s_Instance.
    /// </summary>
    internal sealed class InfraFactoryAVSP : FactoryBase
    {
        /// <summary>
        /// Set by the static field initializer, so the factory exists before Instance is first read
        /// and every caller shares it.
        /// </summary>
        private static InfraFactoryAVSP s_Instance = new InfraFactoryAVSP();
        public static InfraFactoryAVSP Instance { get { return s_Instance; } }

        /// <summary>
        /// Passes the AVSP framework and this factory's name to FactoryBase. m_InstanceManagement,
        /// used by every method below, is not declared here and comes from the base.
        /// </summary>
        private InfraFactoryAVSP()
            : base(FrameworkList.AVSP, "IPFactoryInfrastructureAVSP")
        {
        }
        /// <summary>
        /// Builds the remote communication object. The workgroup is optional, and the trailing
        /// params array lists socket types that must be connected; it arrives as an empty array
        /// when the caller lists none. Because the workgroup comes before the params array,
        /// positional callers who list socket types must also supply a workgroup.
        /// </summary>
        internal IInfraRemoteCom CreateIInfraRemoteCom(
            string _creator,
            bool _StandAlone,
            InfraSocketStaticType _MySocketStaticType,
            int _IpdCommPort,
            string _workgroup = "",
            params InfraSocketStaticType[] _aSocketStaticTypeMustBeConnected)
        {
            return m_InstanceManagement.CreateInstance<IInfraRemoteCom>(_creator,
                _StandAlone, 
                _MySocketStaticType, 
                _IpdCommPort, 
                _workgroup, 
                _aSocketStaticTypeMustBeConnected);
        }

        /// <summary>
        /// Full form that forwards socket type, port, stand-alone flag and workgroup in that order.
        /// CreateIInfraRemoteCom puts its stand-alone flag before the socket type instead.
        /// </summary>
        internal IInfraComm CreateIInfraComm(
            string _creator,
            InfraSocketStaticType _SocketType,
            int _IpdCommPort,
            bool _standAlone,
            string _workGroup)
        {
            return m_InstanceManagement.CreateInstance<IInfraComm>(_creator, _SocketType, _IpdCommPort, _standAlone, _workGroup);
        }
        /// <summary>
        /// Shorter form that forwards only socket type and port, leaving out the stand-alone flag
        /// and workgroup.
        /// </summary>
        internal IInfraComm CreateIInfraComm(
            string _creator,
            InfraSocketStaticType _SocketType,
            int _IpdCommPort)
        {
            return m_InstanceManagement.CreateInstance<IInfraComm>(_creator, _SocketType, _IpdCommPort);
        }

        
        internal IInfraApplicationList CreateIInfraApplicationList(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IInfraApplicationList>(_creator);
        }
        /// <summary>
        /// The command is an int and the parameters a params array, so a call with no parameters
        /// still forwards an empty array.
        /// </summary>
        internal IInfraEventData CreateIInfraEventData(
            string _creator,
            int _commande,
            params object[] _parameters)
        {
            return m_InstanceManagement.CreateInstance<IInfraEventData>(_creator, _commande, _parameters);
        }

        internal IInfraApplicationInfo CreateIInfraApplicationInfo(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IInfraApplicationInfo>(_creator);
        }
        /// <summary>
        /// Builds the entry for one application from its machine ID, gateway machine ID, socket
        /// type and machine name. The single-argument overload above forwards none of these.
        /// </summary>
        internal IInfraApplicationInfo CreateIInfraApplicationInfo(
            string _creator,
            uint _MachineID,
            uint _GatewayMachineID,
            InfraSocketStaticType _SocketType,
            string _MachineName)
        {
            return m_InstanceManagement.CreateInstance<IInfraApplicationInfo>(_creator,
                _MachineID,
                _GatewayMachineID,
                _SocketType,
                _MachineName);
        }
        
        /// <summary>
        /// Four packet overloads follow: empty, workgroup only, and a command from a source machine
        /// and application with its parameters, with or without a leading workgroup.
        /// </summary>
        internal IInfraPacket CreateIInfraPacket(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IInfraPacket>(_creator);
        }
        internal IInfraPacket CreateIInfraPacket(
            string _creator,
            string _Workgroup)
        {
            return m_InstanceManagement.CreateInstance<IInfraPacket>(_creator, _Workgroup);
        }
        internal IInfraPacket CreateIInfraPacket(
            string _creator,
            uint _sourceMachineID,
            InfraSocketStaticType _sourceApplication,
            InfraProtocolCmd _Command,
            params object[] _Parametters)
        {
            return m_InstanceManagement.CreateInstance<IInfraPacket>(_creator, _sourceMachineID, _sourceApplication, _Command, _Parametters);
        }
        /// <summary>
        /// Same as the overload above, but with the workgroup forwarded first. The parameters array
        /// again becomes empty when none are passed.
        /// </summary>
        internal IInfraPacket CreateIInfraPacket(
            string _creator,
            string _Workgroup,
            uint _sourceMachineID,
            InfraSocketStaticType _sourceApplication,
            InfraProtocolCmd _Command,
            params object[] _Parametters)
        {
            return m_InstanceManagement.CreateInstance<IInfraPacket>(_creator, 
                _Workgroup, 
                _sourceMachineID, 
                _sourceApplication, 
                _Command, 
                _Parametters);
        }


        /// <summary>
        /// Builds a serial channel for the given port name and local host ID, with a flag that
        /// controls debug logging.
        /// </summary>
        internal IInfraSerial CreateIInfraSerial(string _creator,
            string _Port,
            uint _LocalHostId,
            bool _LogDebugInfo)
        {
            return m_InstanceManagement.CreateInstance<IInfraSerial>(_creator,
                _Port, _LocalHostId, _LogDebugInfo);
        }


        /// <summary>
        /// Creator-only overload of CreateIInfraComm that forwards no socket type, port or mode.
        /// </summary>
        internal IInfraComm CreateIInfraComm(string _creator)
        {
            return m_InstanceManagement.CreateInstance<IInfraComm>(_creator);
        }
        /// <summary>
        /// Eight overloads build outgoing buffers from combinations of machine ID, application,
        /// payload, ping flag, protocol command type, debug level and time stamp. C# chooses among
        /// them by the static argument types. A bool selects the ping forms, and a leading byte
        /// before the machine ID selects the debug-level forms.
        /// </summary>
        internal IInfraDataBufferOut CreateIInfraDataBufferOut(string _creator, 
            uint _MachineID, 
            InfraSocketStaticType _ApplicationID, 
            byte[] aByteData,
            IInfraTimeStamp _TimeStamp)
        {
            return m_InstanceManagement.CreateInstance<IInfraDataBufferOut>(_creator,
                _MachineID,
                _ApplicationID,
                _TimeStamp,
                aByteData);
        }
        internal IInfraDataBufferOut CreateIInfraDataBufferOut(string _creator,
            uint _MachineID,
            InfraSocketStaticType _ApplicationID,
            byte[] _aByteData,
            Boolean _IsPing)
        {
            return m_InstanceManagement.CreateInstance<IInfraDataBufferOut>(_creator,
                _MachineID,
                _ApplicationID,
                _aByteData,
                _IsPing);
        }

        internal IInfraDataBufferOut CreateIInfraDataBufferOut(string _creator,
            uint _MachineID,
            InfraSocketStaticType _ApplicationID,
            byte[] _aByteData,
            Boolean _IsPing,
            InfraProtocolCmdType _ProtocolCmdType)
        {
            return m_InstanceManagement.CreateInstance<IInfraDataBufferOut>(_creator,
                _MachineID,
                _ApplicationID,
                _aByteData,
                _IsPing,
                _ProtocolCmdType);
        }

        internal IInfraDataBufferOut CreateIInfraDataBufferOut(string _creator,
            uint _MachineID,
            InfraSocketStaticType _ApplicationID,
            byte[] _aByteData)
        {
            return m_InstanceManagement.CreateInstance<IInfraDataBufferOut>(_creator,
                _MachineID,
                _ApplicationID,
                _aByteData);
        }
        internal IInfraDataBufferOut CreateIInfraDataBufferOut(string _creator,
            uint _MachineID,
            InfraSocketStaticType _ApplicationID,
            byte[] _aByteData,
            InfraProtocolCmdType _ProtocolCmdType)
        {
            return m_InstanceManagement.CreateInstance<IInfraDataBufferOut>(_creator,
                _MachineID,
                _ApplicationID,
                _aByteData,
                _ProtocolCmdType);
        }
        /// <summary>
        /// Forwards only the payload, with no machine ID or application.
        /// </summary>
        internal IInfraDataBufferOut CreateIInfraDataBufferOut(string _creator, byte[] _aByteData)
        {
            return m_InstanceManagement.CreateInstance<IInfraDataBufferOut>(_creator,
                _aByteData);
        }
        /// <summary>
        /// Takes a debug level before the machine ID; the overload below adds a time stamp after
        /// the payload.
        /// </summary>
        internal IInfraDataBufferOut CreateIInfraDataBufferOut(string _creator,
            byte _Level,
            uint _MachineID,
            InfraSocketStaticType _ApplicationID,
            byte[] _aByteData)
        {
            return m_InstanceManagement.CreateInstance<IInfraDataBufferOut>(_creator,
                _Level,
                _MachineID,
                _ApplicationID,
                _aByteData);
        }
        internal IInfraDataBufferOut CreateIInfraDataBufferOut(string _creator,
            byte _Level,
            uint _MachineID,
            InfraSocketStaticType _ApplicationID,
            byte[] _aByteData,
            IInfraTimeStamp _TimeStamp)
        {
            return m_InstanceManagement.CreateInstance<IInfraDataBufferOut>(_creator,
                _Level,
                _MachineID,
                _ApplicationID,
                _aByteData,
                _TimeStamp);
        }

        /// <summary>
        /// Full routing-remote form. After the port set, multicast address, LAN ranges and VPN
        /// addresses shared with the shorter overload, it adds the stand-alone flag, machine ID and
        /// workgroup.
        /// </summary>
        internal IInfraRoutingRemote CreateIInfraRoutingRemote(
            string _creator,
            int _IpdCommPort,
            int _RoutagePort,
            int _RoutageUdpServerPort,
            int _RoutageRemotePort,
            IPAddress _RoutageMulticastAddress,
            List<IPAddressRange> _LanRanges,
            List<IPAddress> _VPNAddresses,
            bool _standAlone,
            uint _MachineID,
            string _workGroup
            )
        {
            return m_InstanceManagement.CreateInstance<IInfraRoutingRemote>(_creator,
                _IpdCommPort,
                _RoutagePort,
                _RoutageUdpServerPort,
                _RoutageRemotePort,
                _RoutageMulticastAddress,
                _LanRanges,
                _VPNAddresses,
                _standAlone,
                _MachineID,
                _workGroup);
        }
        /// <summary>
        /// Shorter form that forwards only the ports, the multicast address, the LAN ranges and the
        /// VPN addresses.
        /// </summary>
        internal IInfraRoutingRemote CreateIInfraRoutingRemote(
            string _creator,
            int _IpdCommPort,
            int _RoutagePort,
            int _RoutageUdpServerPort,
            int _RoutageRemotePort,
            IPAddress _RoutageMulticastAddress,
            List<IPAddressRange> _LanRanges,
            List<IPAddress> _VPNAddresses
            )
        {
            return m_InstanceManagement.CreateInstance<IInfraRoutingRemote>(_creator,
                _IpdCommPort,
                _RoutagePort,
                _RoutageUdpServerPort,
                _RoutageRemotePort,
                _RoutageMulticastAddress,
                _LanRanges,
                _VPNAddresses);
        }

        /// <summary>
        /// Builds a client around the given routing remote and socket, with its client type,
        /// machine name, machine ID and socket type.
        /// </summary>
        internal IInfraClient CreateIInfraClient(string _creator,
            IInfraRoutingRemote _RoutingRemote,
            InfraClientType _ClientType,
            string _MachineName,
            uint _MachineID,
            InfraSocketStaticType _SocketType,
            Socket _SocketClient)
        {
            return m_InstanceManagement.CreateInstance<IInfraClient>(_creator,
                _RoutingRemote,
                _ClientType,
                _MachineName,
                _MachineID,
                _SocketType,
                _SocketClient);
        }
    }
}
