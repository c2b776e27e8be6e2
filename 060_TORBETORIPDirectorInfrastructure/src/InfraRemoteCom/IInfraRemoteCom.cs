/*
 * Contract for the remote communication layer. It raises events when a connection opens or closes,
 * when the IPDP connection changes and when logic routing must start. It exposes two incoming
 * queues, normal and high priority, plus an outgoing queue and an outgoing array. Lookup methods
 * translate between machine IDs, user numbers, serial numbers, machine names and dynamic or static
 * socket identifiers. Other members report ping times, timer counters, stand-alone mode, workgroup
 * and the state of the two outgoing dequeue threads.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Infrastructure.InfraRoutingProtocol;

namespace TORBETOR.IPDirector.Infrastructure.InfraRemoteCom
{
    internal interface IInfraRemoteCom
    {
        event IPEvent<IInfraRemoteCom, IInfraEventData>.IPEventEventHandler Event_ConnectionIsOpenned;
        event IPEvent<IInfraRemoteCom, IInfraEventData>.IPEventEventHandler Event_ConnectionClosed;
        event IPEvent<IInfraRemoteCom, IInfraEventData>.IPEventEventHandler Event_IpdpConnectionChanged;
        event IPEvent<IInfraRemoteCom, String>.IPEventEventHandler eNeedToStartLogicRouting;

        Byte CounterTimerManageCommunication { get; }
        Byte CounterTimerVerifyMachine { get; }

        IInfraInfoApplicationList InfoApplicationList { get; }
        IInfraDataBufferInQueue DataBufferInQueue { get; }
        IInfraDataBufferInQueue DataBufferInQueueHighPriority { get; }
        IInfraDataBufferOutQueue DataBufferOutQueue { get; }
        IInfraDataBufferOutArray DataBufferOutArray { get; }

        void DeleteUnusedSocket();
        void Dispose();
        void DoVerifyConnection();
        int GetApplicationListId(uint MachineID, InfraSocketStaticType ApplicationID);
        IInfraInfoApplication GetInfoApplication(uint IdMachine, InfraSocketStaticType IdSocketStatic);
        List<IInfraInfoApplication> GetInfoApplicationsSocketType(InfraSocketStaticType _applicationID);
        /// <summary>
        /// GetInfoSocket and GetSocketDynamic wrap their result in ReturnCodeGeneric instead of
        /// returning the bare value.
        /// </summary>
        ReturnCodeGeneric<IInfraMachineIDApplicationID> GetInfoSocket(Int32 IdSocketDynamic);
        /// <summary>
        /// The dynamic socket ID is a Byte here but an Int32 in GetInfoSocket and GetSocketStatic,
        /// so this lookup only accepts values from 0 to 255.
        /// </summary>
        uint GetMachineID(Byte IdSocketDynamic);
        uint GetMachineIDFromNumUser(Byte _NumUser);
        IInfraInfoApplication GetInfoApplicationFromMachineName(string _MachineName);
        uint GetMachineIDFromSerialNumber(Int32 _SerialNumber);
        Byte GetNumUserFromMachineID(uint _MachineID);
        Byte GetNumUserFromSerialNumber(Int32 _SerialNumber);
        Int32 GetRandom(Int32 _Max);
        uint GetSerialNumberFromMachineID(uint _MachineID);
        uint GetSerialNumberFromNumUser(Byte _NumUser);
        ReturnCodeGeneric<IInfraSocketDynamicConnectionStatus> GetSocketDynamic(uint IdMachine, InfraSocketStaticType IdSocketStatic);
        InfraSocketStaticType GetSocketStatic(Int32 IdSocketDynamic);
        InfraStatus GetStatus(uint IdMachine, InfraSocketStaticType IdSocketStatic);
        InfraSocketStaticType IntMySocketStaticType { get; }
        Boolean IsConnected { get; }
        uint LastTicketReceive { get; }
        Int32 PingTime { get; }
        Int32 PingTimeMax { get; }
        Boolean ModeStandAlone { get; }
        InfraSocketStaticType MyCurrentSocketStatic { get; }
        uint MyMachineID { get; }
        void StartAutoConnect();
        /// <summary>
        /// One alive flag and one ThreadState are reported for each outgoing container, the array
        /// and the queue.
        /// </summary>
        Boolean ThreadDequeueBufferOutAliveArray { get; }
        Boolean ThreadDequeueBufferOutAliveQueue { get; }
        System.Threading.ThreadState ThreadDequeueBufferOutStatusArray { get; }
        System.Threading.ThreadState ThreadDequeueBufferOutStatusQueue { get; }
        string Workgroup { get; }
    }
}
