/*
 * Declares the internal contract for one client connection. It exposes the peer's machine name and
 * IDs, its local and remote endpoints, buffer and incoming-queue counters, and watchdog timing.
 * Packets go out through Send, while watchdog rounds and dequeuing of incoming messages are driven
 * by the parameterless DoWatchDog and DoDequeueMsgIn calls.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol;
using System.Net.Sockets;
using System.Net;

namespace TORBETOR.IPDirector.Infrastructure.InfraRoutingRemote
{
    interface IInfraClient
    {
        IInfraApplicationList ApplicationList { get; }
        int BufferOffset { get; }
        int BufferSize { get; }
        int BufferUsed { get; }
        string ClosingReason { get; }
        bool Connected { get; }
        int DataAvailable { get; }
        void Dispose(bool _Exiting);
        void DoDequeueMsgIn();
        /// <summary>
        /// Takes its exit flag as object, the single-parameter shape that thread-pool and timer
        /// callback delegates require, whereas Dispose takes it as bool.
        /// </summary>
        void DoDispose(object _Exiting);
        void DoWatchDog();
        double LastWatchDogDuration { get; }
        DateTime LastWatchDogSent { get; }
        IPEndPoint LocalEndPoint { get; }
        uint MachineIDLong { get; }
        uint MachineIDShort { get; }
        string MachineName { get; }
        int MaxNbRec { get; }
        int MaxNbSubRec { get; }
        double MaxWatchDogDuration { get; set; }
        int MsgInQueueLenght { get; }
        int ReceiveCounter { get; }
        int ReceiveThreadCounter { get; }
        int ReceiveThreadDequeueMsgIn { get; }
        IPEndPoint RemoteEndPoint { get; }
        void Send(IInfraPacket _Packet);
        /// <summary>
        /// The ref overload lets the implementation hand a status text back to the caller.
        /// </summary>
        void Send(IInfraPacket _Packet, ref string _StatusMsgString);
        TORBETOR.IPDirector.Infrastructure.InfraRemoteCom.InfraSocketStaticType SocketType { get; }
        string ThreadDequeueMsgInCurrentAction { get; }
        int WatchDogThreadCounter { get; }
    }
}
