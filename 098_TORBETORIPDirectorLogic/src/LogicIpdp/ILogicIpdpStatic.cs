/*
 * Defines the central contract of the communication layer. It is initialized with this
 * application's socket type and port, and raises events when remote applications become available
 * or unavailable and when the connection changes. It translates between machine IDs, serial
 * numbers, user numbers and socket IDs, then hands out one typed facade per message family,
 * through which the commands, notifications and responses travel. Its remaining members expose
 * diagnostics: ticket counters, lost-command counts, buffer queue lengths and the state of the
 * threads that dequeue those buffers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using System.Threading;
using TORBETOR.IPDirector.DataAccess.DADataObject;


namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// A remote application is identified by the pair of a machine ID and a static socket type, as
    /// GetStatus, GetInfoApplication, Ping and GetApplicationListId all take it. The lookup methods
    /// convert a serial number, user number or dynamic socket ID to and from a machine ID, or
    /// between each other.
    /// </summary>
    interface ILogicIpdpStatic
    {
        #region Event
        /// <summary>
        /// Application availability notifyer
        /// </summary>
        event IPEvent<ILogicIpdpStatic, ILogicEventData>.IPEventEventHandler eApplicationAvailable;
        /// <summary>
        /// Application unavailability notifyer
        /// </summary>
        event IPEvent<ILogicIpdpStatic, ILogicEventData>.IPEventEventHandler eApplicationNoMoreAvailable;
        /// <summary>
        /// Ipd connection changed
        /// </summary>
        event IPEvent<ILogicIpdpStatic, ILogicEventData>.IPEventEventHandler eIpdpConnectionChanged;
        #endregion

        #region Getter/Setter
        string GetName();

        /// <summary>
        /// returns the status of a distant application
        /// </summary>
        LogicStatus GetStatus(uint IdMachine,LogicSocketStaticType IdSocketStatic);


        /// <summary>
        /// gets the Information of an application
        /// </summary>
        ILogicInfoApplication GetInfoApplication(uint _idMachine, LogicSocketStaticType _idSocketStatic);
        /// <summary>
        /// gets the Information of an application
        /// </summary>
        ILogicInfoApplication GetInfoApplicationFromMachineName(String _MachineName);

        /// <summary>
        /// gets the infomation of all the applications
        /// </summary>
        ILogicInfoApplicationList InfoApplicationList { get; }

        /// <summary>
        /// Gets the machine ID of a Socket Dynamic
        /// </summary>
        /// <param name="IdSocketDynamic">ID</param>
        UInt32 GetMachineID(Byte IdSocketDynamic);

        /// <summary>
        /// Gets the Machine ID from a SerialNumber
        /// </summary>
        UInt32 GetMachineIDFromSerialNumber(UInt32 _SerialNumber);

        /// <summary>
        /// Gets the machine id of an application to see
        /// </summary>
        /// <param name="_NumUser">user number</param>
        UInt32 GetMachineIDFromNumUser(byte _NumUser);

        /// <summary>
        /// Gets the machine SerialNum from a MachineId
        /// </summary>
        UInt32 GetSerialNumberFromMachineID(UInt32 _MachineID);

        /// <summary>
        /// Gets the machine user from a MachineId
        /// </summary>
        int GetNumUserFromMachineID(UInt32 _MachineID);
        /// <summary>
        /// Gets the machine SerialNum from a Numuser 
        /// </summary>
        UInt32 GetSerialNumberFromNumUser(byte _NumUser);
        /// <summary>
        /// Gets the machine Numuser from a SerialNumber
        /// </summary>
        uint GetNumUserFromSerialNumber(uint _SerialNumber);

        /// <summary>
        /// Gets the Socket Static of a Socket Dynamic
        /// </summary>
        /// <param name="IdSocketDynamic">ID</param>
        LogicSocketStaticType GetSocketStatic(Int32 IdSocketDynamic);

        /// <summary>
        /// Searches in the application list
        /// </summary>
        /// <param name="IdMachine">Machine ID</param>
        /// <param name="IdSocketStatic">Socket Static Type</param>
        /// <returns>-1 if not found or the List ID</returns>
        Int32 GetApplicationListId(UInt32 IdMachine, LogicSocketStaticType IdSocketStatic);

        /// <summary>
        /// Gets all Application Info for one type of application
        /// </summary>
        /// <param name="_idSocketStatic">type</param>
        /// <returns>list</returns>
        List<ILogicInfoApplication> GetInfoApplicationsSocketType(LogicSocketStaticType _idSocketStatic);

       

        
        #endregion
        #region Init
        /// <summary>
        /// Takes the stand-alone flag, this application's own socket type, the communication port
        /// and zero or more socket types that must be connected. Because the last argument is a
        /// params array it can be written inline, so Init(false, type, port, a, b) passes two
        /// required types.
        /// </summary>
        void Init(Boolean StandAlone, LogicSocketStaticType MySocketStaticType,int _IpdCommPort,params LogicSocketStaticType[] IntSocketStaticTypeMustBeConnected);

        /// <summary>
        /// Adds a workgroup string before the required socket types, since a params array has to be
        /// the last parameter. This is the only Init overload that accepts a workgroup.
        /// </summary>
        void Init(Boolean StandAlone, LogicSocketStaticType MySocketStaticType, int _IpdCommPort,String _workgroup, params LogicSocketStaticType[] IntSocketStaticTypeMustBeConnected);
        #region IDisposable Members
        /// <summary>
        /// The interface does not inherit IDisposable, so a variable of this type cannot appear in
        /// a using statement without a cast.
        /// </summary>
        void Dispose();

        #endregion

        void StartAutoConnect();
        #endregion
        #region Command
        /// <summary>
        /// PingList returns strings, while Ping and PingLSM both address one application by machine
        /// ID and socket type and each return a Double.
        /// </summary>
        List<String> PingList { get; }
        Double Ping(UInt32 _MachineID, LogicSocketStaticType _ApplicationID);
        Double PingLSM(UInt32 _MachineID, LogicSocketStaticType _ApplicationID);
        ILogicSystemCommand SystemCommand { get; }

        /// <summary>
        /// Tickets are UInt32, the same type as the out _Ticket parameters of the command facades
        /// and as the LastTicket getters, so values from all of them can be compared directly.
        /// </summary>
        UInt32 GetNextTicket();

        #endregion
        #region DebugDevelloper
        /// <summary>
        /// Debug Level
        /// </summary>
        Int32  IpdpDebugLevel { get; set; }
        /// <summary>
        /// max msg to display for the controller only
        /// </summary>
        Int32 IpdpDebugMaxMsg { get; set; }
        /// <summary>
        /// max msg to display for all application
        /// </summary>
        Int32 IpdpDebugMaxMsgAllFamilly { get; set; }

        int FieldSelectorCommandSendLenght { get; } 
        #endregion


        /// <summary>
        /// Show the status of the link IPDirector/Controller
        /// </summary>
        Boolean IsConnected { get; }

        /// <summary>
        /// Actual Socket Static Type
        /// </summary>
        LogicSocketStaticType MyCurrentSocketStatic { get; }


        /// <summary>
        /// Each property from here on returns a message facade. In the facades declared alongside,
        /// a Command interface such as ILogicMulticamConfigCommand addresses one machine and
        /// application and hands back a ticket. A Notify interface such as ILogicIpClientVtrNotify
        /// pairs each targeted method with a Broadcast method that drops the address.
        /// </summary>
        ILogicMulticamConfigCommand MulticamConfigCommand { get; }
        ILogicMulticamConfigRespond MulticamConfigRespond { get; }

        /// <summary>
        /// By name, the ACK, NACK, processing and end-of-processing responders are not tied to
        /// either the Multicam or the IpClient family.
        /// </summary>
        ILogicNACKRespond NACKRespond { get; }

        ILogicEndProcessingRespond EndProcessingRespond { get; }
        ILogicProcessingRespond ProcessingRespond { get; }
        ILogicACKRespond ACKRespond { get; }

        ILogicMulticamDBClipCommand MulticamDBClipCommand { get; }
        ILogicMulticamDBClipNotify MulticamDBClipNotify { get; }
        ILogicMulticamDBClipRespond MulticamDBClipRespond { get; }

        ILogicMulticamGPICommand MulticamGPICommand { get; }
        ILogicMulticamGPIRespond MulticamGPIRespond { get; }

        ILogicMulticamNetCommand MulticamNetCommand { get; }
        ILogicMulticamNetNotify MulticamNetNotify { get; }
        ILogicMulticamNetRespond MulticamNetRespond { get; }

        ILogicMulticamPlayCommand MulticamPlayCommand { get; }

        ILogicMulticamPlaylistCommand MulticamPlaylistCommand { get; }
        ILogicMulticamPlaylistNotify MulticamPlaylistNotify { get; }
        ILogicMulticamPlaylistRespond MulticamPlaylistRespond { get; }

        ILogicMulticamPlayRespond MulticamPlayRespond { get; }
        ILogicMulticamPlayNotify MulticamPlayNotify { get; }

        ILogicMulticamRecCommand MulticamRecCommand { get; }
        ILogicMulticamRecRespond MulticamRecRespond { get; }
        ILogicMulticamRecNotify MulticamRecNotify { get; }

        ILogicMulticamSystemCommand MulticamSystemCommand { get; }
        ILogicMulticamSystemRespond MulticamSystemRespond { get; }
        ILogicMulticamSystemNotify MulticamSystemNotify { get; }

        ILogicMulticamTimeLineCommand MulticamTimeLineCommand { get; }
        ILogicMulticamTimelineNotify MulticamTimelineNotify { get; }
        ILogicMulticamTimelineRespond MulticamTimelineRespond { get; }

        ILogicIpClientAssetItemNotify IpClientAssetItemNotify { get; }

        ILogicIpClientAutoCompleteNotify IpClientAutoCompleteNotify { get; }

        ILogicIpClientBinCommand IpClientBinCommand { get; }
        ILogicIpClientBinNotify IpClientBinNotify { get; }

        ILogicIpClientAPINotify IpClientAPINotify { get; }

        ILogicIpClientCdm2Command IpClientCdm2Command { get; }
        ILogicIpClientCdm2Notify IpClientCdm2Notify { get; }
        ILogicIpClientCdm2Respond IpClientCdm2Respond { get; }

        ILogicIpClientChannelNotify IpClientChannelNotify { get; }

        ILogicIpClientClipCommand IpClientClipCommand { get; }
        ILogicIpClientClipRespond IpClientClipRespond { get; }

        ILogicIpClientDirectoryCommand IpClientDirectoryCommand { get; }
        ILogicIpClientDirectoryNotify IpClientDirectoryNotify { get; }

        ILogicIpClientEditNotify IpClientEditNotify { get; }

        ILogicIpClientProductionNotify IpClientProductionNotify { get; }

        ILogicIpClientDCTakeNotify IpClientDCTakeNotify { get; }
        ILogicIpClientDCTakeCommand IpClientDCTakeCommand { get; }

        ILogicIpClientEvnetroNotify IpClientEvnetroNotify { get; }

        ILogicIpClientFileCommand IpClientFileCommand { get; }
        ILogicIpClientFileNotify IpClientFileNotify { get; }

        ILogicIpClientGetDataCommand IpClientGetDataCommand { get; }
        ILogicIpClientGetDataNotify IpClientGetDataNotify { get; }
        ILogicIpClientGetDataRespond IpClientGetDataRespond { get; }

        ILogicIpClientKeywordNotify IpClientKeywordNotify { get; }

        ILogicIpClientLoggingCommand IpClientLoggingCommand { get; }
        ILogicIpClientLoggingNotify IpClientLoggingNotify { get; }
        ILogicIpClientLoggingRespond IpClientLoggingRespond { get; }

        ILogicIpClientMetadataNotify IpClientMetadataNotify { get; }

        ILogicIpClientCydaRiaCommand IpClientCydaRiaCommand { get; }
        ILogicIpClientCydaRiaNotify IpClientCydaRiaNotify { get; }
        ILogicIpClientCydaRiaRespond IpClientCydaRiaRespond { get; }

        ILogicIpClientPlayCommand IpClientPlayCommand { get; }

        ILogicIpClientPlaylistCommand IpClientPlaylistCommand { get; }
        ILogicIpClientPlaylistNotify IpClientPlaylistNotify { get; }
        ILogicIpClientPlaylistRespond IpClientPlaylistRespond { get; }

        ILogicIpClientRegistrationNotify IpClientRegistrationNotify { get; }

        ILogicIpClientTargetHistoryJobNotify IpClientTargetHistoryJobNotify { get; }

        ILogicIpClientTimeLineCommand IpClientTimeLineCommand { get; }
        ILogicIpClientTimeLineNotify IpClientTimeLineNotify { get; }
        ILogicIpClientTimeLineRespond IpClientTimeLineRespond { get; }

        ILogicIpClientUserNotify IpClientUserNotify { get; }
        ILogicIpClientVirtuelPlaylistElemCommand IpClientVirtuelPlaylistElemCommand { get; }
        ILogicIpClientVtrCommand IpClientVtrCommand { get; }
        /// <summary>
        /// The VTR and XML unit notify interfaces returned here are declared alongside, and both
        /// pair targeted and broadcast methods.
        /// </summary>
        ILogicIpClientVtrNotify IpClientVtrNotify { get; }
        ILogicIpClientXMLUnitNotify IpClientXMLUnitNotify { get; }

        ILogicIpClientTapeDerushCommand IpClientTapeDerushCommand { get; }
        ILogicIpClientTapeDerushNotify IpClientTapeDerushNotify { get; }

        ILogicIpClientDCutEngineNotify IpClientDCutEngineNotify { get; }

        UInt32 MachineID { get; }

        UInt32 MyMachineID { get; }

        /// <summary>
        /// Send, receive and decode each report their own last ticket rather than one shared value.
        /// </summary>
        uint LastTicketSend { get; }

        uint LastTicketReceive { get; }
        uint LastTicketDecode { get; }

        /// <summary>
        /// Lost commands are counted separately per cause, reuse and time-out, as ints. The two
        /// timer counters below are bytes, so they hold only 0 to 255.
        /// </summary>
        int LostCommandByReusing { get; }
        int LostCommandByTimeOut { get; }
        byte CounterTimerManageCommunication { get; }
        byte CounterTimerVerifyMachine { get; }

        bool ModeStandAlone { get; }

        /// <summary>
        /// Inbound data has a normal queue and a high-priority queue. Outbound data is reported
        /// both as a queue and as an array, and each reports its own length.
        /// </summary>
        int DataBufferInQueueLenght { get; }
        int DataBufferInQueueHighPriorityLenght { get; }

        int DataBufferOutQueueLenght { get; }

        int DataBufferOutArrayLenght { get; }

        /// <summary>
        /// Only the second Init overload takes a workgroup string.
        /// </summary>
        String Workgroup { get; }

        /// <summary>
        /// The inbound side reports one dequeue thread and the outbound side two, one for the array
        /// and one for the queue. Each is exposed both as an alive flag and as a System.Threading
        /// ThreadState, which can distinguish states such as Stopped, Unstarted or WaitSleepJoin.
        /// </summary>
        bool ThreadDequeueBufferInAlive { get; }

        bool ThreadDequeueBufferOutAliveArray { get; }
        bool ThreadDequeueBufferOutAliveQueue { get; }

        ThreadState ThreadDequeueBufferOutStatusArray { get; }
        ThreadState ThreadDequeueBufferInStatus { get; }
        ThreadState ThreadDequeueBufferOutStatusQueue { get; }

        #region for ApplicationFactory
        /// <summary>
        /// Has the same LogicSocketStaticType type as MyCurrentSocketStatic, and the interface
        /// itself states no relation between the two.
        /// </summary>
        LogicSocketStaticType CurrentSocketStatic { get; }

        #endregion
    }
}
