/*
 * Declares the connection states and the internal contract for a communication endpoint. The
 * contract raises events for incoming bytes, application-list changes, state changes and a request
 * to start logic routing, and exposes sending, broadcasting, command execution, buffer counters,
 * watchdog timing and monitoring data.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol;

namespace TORBETOR.IPDirector.Infrastructure.InfraComm
{
    public enum InfraStateMachine
    {
        NotConnected,
        Connecting,
        Connected,
        /// <summary>
        /// OopenConnection is an alias that shares Connected's underlying value, so a comparison
        /// against either name gives the same result, and converting that value to a string may
        /// yield either name.
        /// </summary>
        OopenConnection = Connected,
        Reinitializing,
        StartingRouting,
        StartingRoutingService,
    }
    internal interface IInfraComm
    {
        event IPEvent<IInfraComm, IInfraApplicationList>.IPEventEventHandler OnApplicationListChanged;
        event IPEvent<IInfraComm, Byte[]>.IPEventEventHandler OnData;
        event IPEvent<IInfraComm, InfraStateMachine>.IPEventEventHandler OnConnectionStateChanged;
        event IPEvent<IInfraComm, string>.IPEventEventHandler eNeedToStartLogicRouting;

        void BroadcastData(Byte[] _Data);

        IInfraApplicationList ApplicationList { get; }
        void DoDequeueMsgIn();
        void ExecuteCommand(Int32 _IDSession, IInfraCommand _Command);

        Int32 BufferOffset { get; }
        Int32 BufferSize { get; }
        Int32 BufferUsed { get; }

        /// <summary>
        /// Grid and list are both passed by ref, so an implementation may replace the caller's
        /// references depending on the requested monitoring type.
        /// </summary>
        void GetData(
            InfraMonitoringType _Type,
            ref IInfraGrid _Grid,
            ref IInfraLists _List);
        string GetName();
        double LastWatchDogDuration { get; }
        DateTime LastWatchDogSent { get; }
        
        uint MachineIDLong { get; }
        uint MachineIDShort { get; }
        Double MaxWatchDogDuration { get; set; }

        Int32 ReceiveCounter { get; }
        void SendData(
            uint _MachineID,
            InfraSocketStaticType _Application,
            InfraProtocolCmdType _ProtocolCmdType,
            Byte[] _Data
            );

        InfraStateMachine State { get; }
        string Workgroup { get; }

        void Dispose();
    }
}
