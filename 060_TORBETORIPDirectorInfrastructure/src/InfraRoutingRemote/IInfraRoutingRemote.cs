/*
 * Declares the contract of the component that keeps tables of client connections and moves packets
 * between them. A client is added with a machine name, machine ID, socket type, client type and a
 * Socket, and is removed by ID, socket type and client type. Data goes to a target machine and
 * application through the SendData overloads, or to everyone by broadcast. Application lists are
 * pushed to all peers and to the IpdComm side.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Net.Sockets;

namespace TORBETOR.IPDirector.Infrastructure.InfraRoutingRemote
{
    /// <summary>
    /// Implicitly numbered, so Local is 0 and Distant is 1.
    /// </summary>
    public enum InfraClientType
    {
        Local,
        Distant,
    }
    interface IInfraRoutingRemote
    {
        void AddNewClient(string _MachineName, uint _DistantMachineID, TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType _SocketType, TORBETOR.IPDirector.Infrastructure.InfraRoutingRemote.InfraClientType _ClientType, Socket _SocketClient);
        IInfraApplicationList ApplicationList { get; }
        void BroadcastData(byte[] _Data);
        void BroadcastDataToLocalClients(IInfraPacket _Packet);
        void Dispose();
        /// <summary>
        /// SortedDictionary keys are unique, so this table holds at most one distant client per
        /// uint key and enumerates them in ascending key order.
        /// </summary>
        SortedDictionary<uint, IInfraClient> DistantClients { get; }
        void ExecuteCommand(int _IDSession, IInfraCommand _Command);
        void GetData(InfraMonitoringType _Type, ref IInfraGrid _Grid, ref IInfraLists _List);
        IInfraApplicationList GetLocalApplicationList();
        string GetName();
        bool IsConnectedToMachine(uint _DistantMachineID);
        /// <summary>
        /// Keyed by socket type, so at most one local client can be held for each
        /// InfraSocketStaticType value.
        /// </summary>
        SortedDictionary<TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType, IInfraClient> LocalClients { get; }
        uint MachineID { get; }
        int MaxNumberOfDistantClient { get; }
        int NbSerialLostLink { get; set; }
        int NbTcpLostLink { get; }
        void RemoveClient(uint _MachineID, TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType _SocketType, InfraClientType _ClientType);
        void SendApplicationListToEveryone(string _Reason);
        /// <summary>
        /// Takes its reason as object, the single-parameter shape that timer and thread-pool
        /// callbacks require, unlike the string taken by SendApplicationListToEveryone.
        /// </summary>
        void SendApplicationListToEveryoneDelayed(object _OReason);
        void SendApplicationListToIpdComm(string _Reason);
        void SendData(uint _MachineID, TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType _Application, IInfraPacket _Packet);
        void SendData(uint _MachineID, TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType _Application, IInfraPacket _Packet, bool _doNotSendLocally);
        void SendData(uint _MachineID, TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType _Application, IInfraPacket _Packet, ref string _StatusMsgString);
        /// <summary>
        /// The fullest overload adds a flag to skip local delivery and the ID of the machine that
        /// routed the message; the other overloads carry a subset of these parameters.
        /// </summary>
        void SendData(uint _MachineID, TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType _Application, IInfraPacket _Packet, ref string _StatusMsgString, bool _doNotSendLocally, uint _routingMachineIDWhoRouteTheMessage);
        string WorkGroup { get; }
    }
}
