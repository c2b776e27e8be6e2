/*
 * Connects a remote-communication object to the logic layer and routes incoming messages to
 * per-family handler objects. Init creates the communication object and one handler per message
 * family, then starts three worker threads. Two of those threads drain the normal and
 * high-priority incoming queues: each buffer's family number picks the handler whose DataReceived
 * decodes it. Connection events and system commands (the open-port handshake and pings) update a
 * shared application list and queue availability events, which the third thread raises so
 * subscribers run off the receive threads. Almost all state is static and shared by every
 * instance, while the public events belong to the instance; Init must run before most members, and
 * Dispose detaches, stops the threads and disposes the communication object.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;

using TORBETOR.IPDirector.Logic.LogicRouting;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;

using System.Collections;
using System.Drawing;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;

namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// The same object is registered with monitoring in Init and passed as the argument to every
    /// family handler it builds, so it serves both as the monitoring source and as the logic entry
    /// point. Because nearly every field is static, a second instance shares tickets, queues,
    /// threads and family handlers with the first. Its constructor resets the shared counters, and
    /// its Init replaces the shared objects.
    /// </summary>
    internal class IpdpStatic : Infrastructure.InfraMonitoring.IInfraMonitorable, ILogicIpdpStaticPrivate, ILogicIpdpStatic
    {
        // System command codes (values as in the older CAVSP part 008).
        private enum LogicSysCommandIpdp : byte
        {
            /// <summary>
            /// Receive_SystemCommand compares e.Commande against these values cast to byte. A
            /// command number with no member here, such as 5, matches no case in that switch and is
            /// ignored without a log entry.
            /// </summary>
            OPEN_PORT_ASK = 1, OPEN_PORT_REPLY = 2, PING_ASK = 3, PING_REPLY = 4, PINGLSM_ASK = 6, PINGLSM_REPLY = 7
        }

        // Numbers of the commands this object offers on its monitoring pages.
        private enum NumCommand
        {
            /// <summary>
            /// PING is 1 and the rest follow in order, so PING_LSM is 2 and DEBUGLEVEL_VERBOSE to
            /// DEBUGLEVEL_NONE are 3 to 6. GetData registers 1 and 2 on the per-application list
            /// and 3 to 6 on the grid. ExecuteCommand switches on the same numbers, so a new
            /// command needs an entry here, a registration in GetData and a case in ExecuteCommand.
            /// </summary>
            PING = 1, PING_LSM, DEBUGLEVEL_VERBOSE, DEBUGLEVEL_NORMAL, DEBUGLEVEL_LIGHT, DEBUGLEVEL_NONE
        }

        #region Constants

        // InfraMonitoring constants:
        protected static readonly String m_LogType = "LogicIpdp";

        /// <summary>
        /// These three limits are static, so a value written through IpdpDebugLevel,
        /// IpdpDebugMaxMsg, IpdpDebugMaxMsgAllFamilly or the monitoring debug-level commands
        /// applies to every instance at once.
        /// </summary>
        private static int m_IpdpDebugLevel = 99;
        private static int m_IpdpDebugMaxMsg = 100;
        private static int m_IpdpDebugMaxMsgAllFamilly = 1000;

        private const Byte AllMachineDestination = 0xFF;
        private const Byte AllSocketType = 0xFF;
        #endregion Constants


        #region Members
        /// <summary>
        /// Outgoing ticket counter. The constructor sets it to 1, GetNextTicket hands out its
        /// current value and then advances it, and LastTicketSend reports it as it stands, which is
        /// the value the next GetNextTicket call will return.
        /// </summary>
        static uint m_Ticket;
        // To detect packet lost by IPDP:
        static int m_LostCommandByTimeOut = 0;
        /// <summary>
        /// m_LostCommandByTimeOut counts entries that AddfieldSelectorCommandSend purges for being
        /// older than 5 s. This one counts entries purged because a new entry arrived with the same
        /// machine, application, ticket and family. Init resets both to 0, and GetData shows both.
        /// </summary>
        static int m_LostCommandByReusing = 0;
        /// <summary>
        /// Both dequeue threads write this after every buffer they dispatch, whether the family
        /// handler returned true or false. It therefore shows the ticket of the buffer most
        /// recently taken off either queue. The constructor starts it at 1.
        /// </summary>
        static uint m_LastTicketDecode;
        /// <summary>
        /// Per-instance routing object, created on the first eNeedToStartLogicRouting notification
        /// and reused after that. Dispose disposes it and sets it back to null, so a later
        /// notification would create a new one.
        /// </summary>
        private ILogicRouting m_ILogicRouting;
        // Family:
        static SystemCommand m_SystemCommand;
        /// <summary>
        /// Each family field holds one handler built in Init with this object as its argument. The
        /// dequeue threads call its DataReceived for buffers of the matching family, and the Family
        /// properties return it through its logic interface. All of them are null until Init has
        /// run.
        /// </summary>
        static ACKRespond m_ACKRespond;
        static NACKRespond m_NACKRespond;
        static ProcessingRespond m_ProcessingRespond;
        static EndProcessingRespond m_EndProcessingRespond;
        static IpClientAssetItemNotify m_IpClientAssetItemNotify;
        static IpClientAutoCompleteNotify m_IpClientAutoCompleteNotify;
        static IpClientBinCommand m_IpClientBinCommand;
        static IpClientBinNotify m_IpClientBinNotify;
        static IpClientAPINotify m_IpClientAPINotify;
        static IpClientDirectoryNotify m_IpClientDirectoryNotify;
        static IpClientFileNotify m_IpClientFileNotify;
        static IpClientMetadataNotify m_IpClientMetadataNotify;
        static IpClientChannelNotify m_IpClientChannelNotify;
        static IpClientEvnetroNotify m_IpClientEvnetroNotify;
        static IpClientKeywordNotify m_IpClientKeywordNotify;
        static IpClientUserNotify m_IpClientUserNotify;
        static IpClientClipCommand m_IpClientClipCommand;
        static IpClientClipRespond m_IpClientClipRespond;
        static IpClientGetDataCommand m_IpClientGetDataCommand;
        static IpClientGetDataNotify m_IpClientGetDataNotify;
        static IpClientGetDataRespond m_IpClientGetDataRespond;
        static IpClientPlaylistCommand m_IpClientPlaylistCommand;
        static IpClientVirtuelPlaylistElemCommand m_IpClientVirtuelPlaylistElemCommand;
        static IpClientDirectoryCommand m_IpClientDirectoryCommand;
        static IpClientPlayCommand m_IpClientPlayCommand;
        static IpClientFileCommand m_IpClientFileCommand;
        static IpClientPlaylistRespond m_IpClientPlaylistRespond;
        static IpClientPlaylistNotify m_IpClientPlaylistNotify;
        static IpClientTimeLineCommand m_IpClientTimeLineCommand;
        static IpClientTimeLineRespond m_IpClientTimeLineRespond;
        static IpClientTimeLineNotify m_IpClientTimeLineNotify;
        static IpClientRegistrationNotify m_IpClientRegistrationNotify;
        static IpClientLoggingCommand m_IpClientLoggingCommand;
        static IpClientLoggingRespond m_IpClientLoggingRespond;
        static IpClientLoggingNotify m_IpClientLoggingNotify;
        static IpClientEditNotify m_IpClientEditNotify;
        static IpClientProductionNotify m_IpClientProductionNotify;
        static IpClientDCTakeNotify m_IpClientDCTakeNotify;
        static IpClientDCTakeCommand m_IpClientDCTakeCommand;
        static IpClientVtrCommand m_IpClientVtrCommand;
        static IpClientVtrNotify m_IpClientVtrNotify;
        static IpClientCdm2Command m_IpClientCdm2Command;
        static IpClientCdm2Respond m_IpClientCdm2Respond;
        static IpClientCdm2Notify m_IpClientCdm2Notify;
        static IpClientCydaRiaCommand m_IpClientCydaRiaCommand;
        static IpClientCydaRiaNotify m_IpClientCydaRiaNotify;
        static IpClientCydaRiaRespond m_IpClientCydaRiaRespond;
        static IpClientXMLUnitNotify m_IpClientXMLUnitNotify;
        static IpClientTargetHistoryJobNotify m_IpClientTargetHistoryJobNotify;
        static IpClientTapeDerushCommand m_IpClientTapeDerushCommand;
        static IpClientTapeDerushNotify m_IpClientTapeDerushNotify;
        static IpClientDCutEngineNotify m_IpClientDCutEngineNotify;

        /// <summary>
        /// The Multicam handlers follow the same pattern as the IpClient ones: they are built in
        /// Init and chosen by family number in DoWorkDequeueBufferIn.
        /// </summary>
        static MulticamSystemCommand m_MulticamSystemCommand;
        static MulticamDBClipCommand m_MulticamDBClipCommand;
        static MulticamPlaylistCommand m_MulticamPlaylistCommand;
        static MulticamTimeLineCommand m_MulticamTimeLineCommand;
        static MulticamPlayCommand m_MulticamPlayCommand;
        static MulticamRecCommand m_MulticamRecCommand;
        static MulticamConfigCommand m_MulticamConfigCommand;
        static MulticamNetCommand m_MulticamNetCommand;

        static MulticamSystemRespond m_MulticamSystemRespond;
        static MulticamSystemNotify m_MulticamSystemNotify;
        static MulticamDBClipRespond m_MulticamDBClipRespond;
        static MulticamPlaylistRespond m_MulticamPlaylistRespond;
        static MulticamTimelineRespond m_MulticamTimelineRespond;
        static MulticamTimelineNotify m_MulticamTimelineNotify;
        static MulticamPlayRespond m_MulticamPlayRespond;
        static MulticamRecRespond m_MulticamRecRespond;
        static MulticamConfigRespond m_MulticamConfigRespond;
        static MulticamConfigNotify m_MulticamConfigNotify;
        static MulticamPlayNotify m_MulticamPlayNotify;
        static MulticamRecNotify m_MulticamRecNotify;
        static MulticamNetRespond m_MulticamNetRespond;
        static MulticamDBClipNotify m_MulticamDBClipNotify;
        static MulticamPlaylistNotify m_MulticamPlaylistNotify;
        static MulticamNetNotify m_MulticamNetNotify;

        static MulticamGPICommand m_MulticamGPICommand;
        static MulticamGPIRespond m_MulticamGPIRespond;



        // Reception Thread:
        static IPThread m_ThreadDequeueBufferIn;
        /// <summary>
        /// Second receive thread. It drains only DataBufferInQueueHighPriority and dispatches only
        /// the SystemCommand family, so open-port and ping traffic is decoded independently of any
        /// backlog on the normal queue.
        /// </summary>
        static IPThread m_ThreadDequeueBufferInHighPriority;

        /// <summary>
        /// Created new in each Init, so entries left over from an earlier Init are discarded.
        /// AddfieldSelectorCommandSend and FindfieldSelectorCommandSend lock on this object,
        /// reached through the aFieldSelectorCommandSend property, for every read and change.
        /// </summary>
        static ArrayFieldSelectorCommandSend m_aFieldSelectorCommandSend;
        /// <summary>
        /// Created in Init. Most properties and methods use it without a null check and so throw
        /// NullReferenceException before Init. IsConnected and MyCurrentSocketStatic test it for
        /// null first, and the try-wrapped getters log the exception and return null or an empty
        /// list.
        /// </summary>
        static IInfraRemoteCom m_RemoteCom;
        // List of available application
        static ILogicInfoApplicationListPrivate m_InfoApplicationList;
        // The current version
        IInfraVersion m_CurrentVersion = InfraFactoryLogic.Instance.CreateIInfraVersion("LogicIpdp");
        /// <summary>
        /// Static copy of the instance field m_CurrentVersion, made in Init. It and
        /// m_CurrentVersionApp are the two version objects Receive_SystemCommand sends back in
        /// every OPEN_PORT_ASK reply.
        /// </summary>
        static IInfraVersion m_CurrentVersionIpdp;
        // The current version of the application
        static IInfraVersion m_CurrentVersionApp;

        /// <summary>
        /// Filled in Init from the first WMI network adapter configuration whose MacAddress is not
        /// null, and sent back in each OPEN_PORT_ASK reply. If no adapter reports one, the value
        /// assigned just before the query stays.
        /// </summary>
        static String m_MACAddress;
        static ManagementObjectSearcher m_query;
        static ManagementObjectCollection m_queryCollection;

        //Events
        public IPEvent<ILogicIpdpStatic, ILogicEventData> Event_ApplicationAvailable = new IPEvent<ILogicIpdpStatic, ILogicEventData>(false);
        /// <summary>
        /// These public IPEvent fields are the event sources behind the eApplicationAvailable,
        /// eApplicationNoMoreAvailable and eIpdpConnectionChanged accessors. The RaiseEvent_*
        /// methods put them in m_QueueEvent, and the SendEvent thread calls their RaiseEvent.
        /// </summary>
        public IPEvent<ILogicIpdpStatic, ILogicEventData> Event_ApplicationNoMoreAvailable = new IPEvent<ILogicIpdpStatic, ILogicEventData>(false);
        public IPEvent<ILogicIpdpStatic, ILogicEventData> Event_IpdpConnectionChanged = new IPEvent<ILogicIpdpStatic, ILogicEventData>(false);

        /// <summary>
        /// Manual-reset events that the enqueue handlers set whenever a buffer arrives. Each
        /// dequeue thread waits on its own event while its queue is empty, and resets it only after
        /// finding the queue empty while holding the event as a lock.
        /// </summary>
        static ManualResetEvent m_ManualResetEventDequeueBufferIn;
        static ManualResetEvent m_ManualResetEventDequeueBufferInHighPriority;

        /// <summary>
        /// Readable trace of ping traffic for monitoring. Ping and PingLSM clear it before sending,
        /// and Receive_SystemCommand appends one line for each ping ask or reply it handles, so the
        /// list grows until the next Ping or PingLSM call.
        /// </summary>
        static List<String> m_PingList;

        // For raising events
        static IPThread m_ThreadLaunchEvent;
        /// <summary>
        /// Static queue shared by every instance and drained by the single SendEvent thread. Each
        /// element carries the sender, the event data and the IPEvent to raise, so the static
        /// thread can raise an instance's event without holding a reference to that instance.
        /// Enqueue and dequeue are done under lock(m_QueueEvent).
        /// </summary>
        static Queue<EventDataQueueElement> m_QueueEvent = new Queue<EventDataQueueElement>();
        /// <summary>
        /// Set after each enqueue. SendEvent waits on it for up to 5 s when the queue is empty, and
        /// resets it after draining everything that was there.
        /// </summary>
        static ManualResetEvent m_ManualResetLaunchEvent = new ManualResetEvent(false);

        String m_ApplicationName;

        // For debug
        static UInt32 m_ReceivedMessage;
        /// <summary>
        /// Debug counters shown by GetData: messages taken from each queue, dispatches that
        /// returned false, exceptions caught inside the receive loops, and buffers handed to the
        /// send queue. They are UInt32, so in the default unchecked context they wrap to 0 after
        /// 4294967295.
        /// </summary>
        static UInt32 m_ReceivedMessageHighPriority;
        static UInt32 m_ReceivedMessageWithError;
        static UInt32 m_ReceivedMessageWithCatch;
        static UInt32 m_SendMessage;
        #endregion Members

        #region Events
        /// <summary>
        /// Adding or removing a handler goes straight to eEvent of the matching IPEvent field.
        /// Handlers are therefore called from the SendEvent thread, not from the thread that
        /// detected the change.
        /// </summary>
        public event IPEvent<ILogicIpdpStatic, ILogicEventData>.IPEventEventHandler eApplicationAvailable
        {
            add { Event_ApplicationAvailable.eEvent += value; }
            remove { Event_ApplicationAvailable.eEvent -= value; }
        }
        public event IPEvent<ILogicIpdpStatic, ILogicEventData>.IPEventEventHandler eApplicationNoMoreAvailable
        {
            add { Event_ApplicationNoMoreAvailable.eEvent += value; }
            remove { Event_ApplicationNoMoreAvailable.eEvent -= value; }
        }
        public event IPEvent<ILogicIpdpStatic, ILogicEventData>.IPEventEventHandler eIpdpConnectionChanged
        {
            add { Event_IpdpConnectionChanged.eEvent += value; }
            remove { Event_IpdpConnectionChanged.eEvent -= value; }
        }
        #endregion Events

        #region Properties
        #region CPP and JNI
        /// <summary>
        /// Returns the flag the communication object was created with from Init's StandAlone
        /// argument. There is no null check, so this property requires Init to have run.
        /// </summary>
        public bool ModeStandAlone
        {
            get
            {
                return m_RemoteCom.ModeStandAlone;
            }
        }
        /// <summary>
        /// Returns the same value as MachineID below, since both read m_RemoteCom.MyMachineID.
        /// </summary>
        public UInt32 MyMachineID
        {
            get { return m_RemoteCom.MyMachineID; }
        }

        /// <summary>
        /// Converts the communication layer's socket type to the logic enum. Before Init, it writes
        /// an exception entry to the log and returns UNKNOWN instead of throwing.
        /// </summary>
        public LogicSocketStaticType MyCurrentSocketStatic
        {
            get
            {
                if (m_RemoteCom != null)
                {
                    return IpdpEncoder.ConvertSocketStaticType(m_RemoteCom.MyCurrentSocketStatic);
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, "m_RemoteCom is not initialized");
                    return LogicSocketStaticType.UNKNOWN;
                }
            }
        }
        #endregion CPP and JNI

        #region Family
        /// <summary>
        /// Each Family property returns the shared handler through its logic interface. Each one is
        /// null until Init builds it, and every call to Init replaces them all.
        /// </summary>
        public ILogicSystemCommand SystemCommand
        {
            get { return m_SystemCommand; }
        }
        public ILogicACKRespond ACKRespond
        {
            get { return m_ACKRespond; }
        }
        public ILogicNACKRespond NACKRespond
        {
            get { return m_NACKRespond; }
        }
        public ILogicProcessingRespond ProcessingRespond
        {
            get { return m_ProcessingRespond; }
        }
        public ILogicEndProcessingRespond EndProcessingRespond
        {
            get { return m_EndProcessingRespond; }
        }
        public ILogicIpClientRegistrationNotify IpClientRegistrationNotify
        {
            get { return m_IpClientRegistrationNotify; }
        }
        public ILogicIpClientClipCommand IpClientClipCommand
        {
            get { return m_IpClientClipCommand; }
        }
        public ILogicIpClientClipRespond IpClientClipRespond
        {
            get { return m_IpClientClipRespond; }
        }
        public ILogicIpClientAssetItemNotify IpClientAssetItemNotify
        {
            get { return m_IpClientAssetItemNotify; }
        }
        public ILogicIpClientAutoCompleteNotify IpClientAutoCompleteNotify
        {
            get { return m_IpClientAutoCompleteNotify; }
        }
        public ILogicIpClientGetDataCommand IpClientGetDataCommand
        {
            get { return m_IpClientGetDataCommand; }
        }
        public ILogicIpClientGetDataNotify IpClientGetDataNotify
        {
            get { return m_IpClientGetDataNotify; }
        }
        public ILogicIpClientGetDataRespond IpClientGetDataRespond
        {
            get { return m_IpClientGetDataRespond; }
        }
        public ILogicIpClientBinCommand IpClientBinCommand
        {
            get { return m_IpClientBinCommand; }
        }
        public ILogicIpClientBinNotify IpClientBinNotify
        {
            get { return m_IpClientBinNotify; }
        }
        public ILogicIpClientAPINotify IpClientAPINotify
        {
            get { return m_IpClientAPINotify; }
        }
        public ILogicIpClientDirectoryNotify IpClientDirectoryNotify
        {
            get { return m_IpClientDirectoryNotify; }
        }
        public ILogicIpClientFileNotify IpClientFileNotify
        {
            get { return m_IpClientFileNotify; }
        }
        public ILogicIpClientMetadataNotify IpClientMetadataNotify
        {
            get { return m_IpClientMetadataNotify; }
        }
        public ILogicIpClientChannelNotify IpClientChannelNotify
        {
            get { return m_IpClientChannelNotify; }
        }
        public ILogicIpClientEvnetroNotify IpClientEvnetroNotify
        {
            get { return m_IpClientEvnetroNotify; }
        }
        public ILogicIpClientKeywordNotify IpClientKeywordNotify
        {
            get { return m_IpClientKeywordNotify; }
        }
        public ILogicIpClientUserNotify IpClientUserNotify
        {
            get { return m_IpClientUserNotify; }
        }
        public ILogicIpClientPlaylistCommand IpClientPlaylistCommand
        {
            get { return m_IpClientPlaylistCommand; }
        }
        public ILogicIpClientVirtuelPlaylistElemCommand IpClientVirtuelPlaylistElemCommand
        {
            get { return m_IpClientVirtuelPlaylistElemCommand; }
        }
        public ILogicIpClientDirectoryCommand IpClientDirectoryCommand
        {
            get { return m_IpClientDirectoryCommand; }
        }
        public ILogicIpClientFileCommand IpClientFileCommand
        {
            get { return m_IpClientFileCommand; }
        }
        public ILogicIpClientPlayCommand IpClientPlayCommand
        {
            get { return m_IpClientPlayCommand; }
        }
        public ILogicIpClientPlaylistRespond IpClientPlaylistRespond
        {
            get { return m_IpClientPlaylistRespond; }
        }
        public ILogicIpClientPlaylistNotify IpClientPlaylistNotify
        {
            get { return m_IpClientPlaylistNotify; }
        }
        public ILogicIpClientTimeLineCommand IpClientTimeLineCommand
        {
            get { return m_IpClientTimeLineCommand; }
        }
        public ILogicIpClientTimeLineRespond IpClientTimeLineRespond
        {
            get { return m_IpClientTimeLineRespond; }
        }
        public ILogicIpClientTimeLineNotify IpClientTimeLineNotify
        {
            get { return m_IpClientTimeLineNotify; }
        }

        public ILogicIpClientLoggingCommand IpClientLoggingCommand
        {
            get { return m_IpClientLoggingCommand; }
        }
        public ILogicIpClientLoggingRespond IpClientLoggingRespond
        {
            get { return m_IpClientLoggingRespond; }
        }
        public ILogicIpClientLoggingNotify IpClientLoggingNotify
        {
            get { return m_IpClientLoggingNotify; }
        }
        public ILogicIpClientEditNotify IpClientEditNotify
        {
            get { return m_IpClientEditNotify; }
        }
        public ILogicIpClientProductionNotify IpClientProductionNotify
        {
            get { return m_IpClientProductionNotify; }
        }
        public ILogicIpClientDCTakeNotify IpClientDCTakeNotify
        {
            get { return m_IpClientDCTakeNotify; }
        }
        public ILogicIpClientDCTakeCommand IpClientDCTakeCommand
        {
            get { return m_IpClientDCTakeCommand; }
        }
        public ILogicIpClientVtrCommand IpClientVtrCommand
        {
            get { return m_IpClientVtrCommand; }
        }
        public ILogicIpClientVtrNotify IpClientVtrNotify
        {
            get { return m_IpClientVtrNotify; }
        }
        public ILogicIpClientCdm2Command IpClientCdm2Command
        {
            get { return m_IpClientCdm2Command; }
        }
        public ILogicIpClientCdm2Respond IpClientCdm2Respond
        {
            get { return m_IpClientCdm2Respond; }
        }
        public ILogicIpClientCdm2Notify IpClientCdm2Notify
        {
            get { return m_IpClientCdm2Notify; }
        }

        public ILogicIpClientCydaRiaCommand IpClientCydaRiaCommand
        {
            get { return m_IpClientCydaRiaCommand; }
        }
        public ILogicIpClientCydaRiaRespond IpClientCydaRiaRespond
        {
            get { return m_IpClientCydaRiaRespond; }
        }
        public ILogicIpClientCydaRiaNotify IpClientCydaRiaNotify
        {
            get { return m_IpClientCydaRiaNotify; }
        }
        public ILogicIpClientXMLUnitNotify IpClientXMLUnitNotify
        {
            get { return m_IpClientXMLUnitNotify; }
        }
        public ILogicIpClientTargetHistoryJobNotify IpClientTargetHistoryJobNotify
        {
            get { return m_IpClientTargetHistoryJobNotify; }
        }
        public ILogicIpClientTapeDerushCommand IpClientTapeDerushCommand
        {
            get { return m_IpClientTapeDerushCommand; }
        }
        public ILogicIpClientTapeDerushNotify IpClientTapeDerushNotify
        {
            get { return m_IpClientTapeDerushNotify; }
        }
        public ILogicIpClientDCutEngineNotify IpClientDCutEngineNotify
        {
            get { return m_IpClientDCutEngineNotify; }
        }
        public ILogicMulticamSystemCommand MulticamSystemCommand
        {
            get { return m_MulticamSystemCommand; }
        }
        public ILogicMulticamSystemRespond MulticamSystemRespond
        {
            get { return m_MulticamSystemRespond; }
        }
        public ILogicMulticamSystemNotify MulticamSystemNotify
        {
            get { return m_MulticamSystemNotify; }
        }
        public ILogicMulticamDBClipCommand MulticamDBClipCommand
        {
            get { return m_MulticamDBClipCommand; }
        }
        public ILogicMulticamDBClipRespond MulticamDBClipRespond
        {
            get { return m_MulticamDBClipRespond; }
        }
        public ILogicMulticamDBClipNotify MulticamDBClipNotify
        {
            get { return m_MulticamDBClipNotify; }
        }
        public ILogicMulticamPlaylistCommand MulticamPlaylistCommand
        {
            get { return m_MulticamPlaylistCommand; }
        }
        public ILogicMulticamPlaylistRespond MulticamPlaylistRespond
        {
            get { return m_MulticamPlaylistRespond;  }
        }
        public ILogicMulticamPlaylistNotify MulticamPlaylistNotify
        {
            get { return m_MulticamPlaylistNotify; }
        }
        public ILogicMulticamTimeLineCommand MulticamTimeLineCommand
        {
            get { return m_MulticamTimeLineCommand; }
        }
        public ILogicMulticamTimelineRespond MulticamTimelineRespond 
        {
            get { return m_MulticamTimelineRespond; }
        }
        public ILogicMulticamTimelineNotify MulticamTimelineNotify 
        {
            get { return m_MulticamTimelineNotify; }
        }
        public ILogicMulticamPlayCommand MulticamPlayCommand
        {
            get { return m_MulticamPlayCommand; }
        }
        public ILogicMulticamPlayRespond MulticamPlayRespond
        {
            get { return m_MulticamPlayRespond; }
        }
        public ILogicMulticamPlayNotify MulticamPlayNotify
        {
            get { return m_MulticamPlayNotify; }
        }
        public ILogicMulticamRecCommand MulticamRecCommand
        {
            get { return m_MulticamRecCommand; }
        }
        public ILogicMulticamRecRespond MulticamRecRespond
        {
            get { return m_MulticamRecRespond; }
        }
        public ILogicMulticamRecNotify MulticamRecNotify
        {
            get { return m_MulticamRecNotify; }
        }
        public ILogicMulticamNetCommand MulticamNetCommand
        {
            get { return m_MulticamNetCommand; }
        }
        public ILogicMulticamNetRespond MulticamNetRespond
        {
            get { return m_MulticamNetRespond; }
        }
        public ILogicMulticamNetNotify MulticamNetNotify
        {
            get { return m_MulticamNetNotify; }
        }
        public ILogicMulticamConfigCommand MulticamConfigCommand
        {
            get { return m_MulticamConfigCommand; }
        }
        public ILogicMulticamGPICommand MulticamGPICommand
        {
            get { return m_MulticamGPICommand; }
        }
        public ILogicMulticamGPIRespond MulticamGPIRespond
        {
            get { return m_MulticamGPIRespond; }
        }
        public ILogicMulticamConfigRespond MulticamConfigRespond
        {
            get { return m_MulticamConfigRespond; }
        }
        public ILogicMulticamConfigNotify MulticamConfigNotify
        {
            get { return m_MulticamConfigNotify; }
        }

        /// <summary>
        /// Returns the shared list object itself, which is the object AddfieldSelectorCommandSend
        /// and FindfieldSelectorCommandSend lock on. Outside code can take the same lock while
        /// reading it.
        /// </summary>
        public ArrayFieldSelectorCommandSend aFieldSelectorCommandSend
        {
            get { return m_aFieldSelectorCommandSend; }
        }
        #endregion Family

        #region Remote Com public Get
        /// <summary>
        /// Converts the logic socket type and returns the communication object's index for that
        /// machine and socket. SetMachineAsAvailable and Receive_ConnectionClosed treat a negative
        /// index as "no such entry".
        /// </summary>
        public int GetApplicationListId(UInt32 IdMachine, LogicSocketStaticType IdSocketStatic)
        {
            return m_RemoteCom.GetApplicationListId(IdMachine, IpdpEncoder.ConvertSocketStaticType(IdSocketStatic));
        }

        /// <summary>
        /// Wraps the infrastructure entry in a new logic object on every call, so two calls give
        /// two separate wrappers. Any exception, including one raised because Init has not run, is
        /// logged and null is returned.
        /// </summary>
        public ILogicInfoApplication GetInfoApplication(UInt32 _idMachine, LogicSocketStaticType _idSocketStatic)
        {
            try
            {
                InfraSocketStaticType _socket = IpdpEncoder.ConvertSocketStaticType(_idSocketStatic);
                IInfraInfoApplication temp = m_RemoteCom.GetInfoApplication(_idMachine, _socket);
                return FactoryPrivate.Instance.CreateILogicInfoApplication(temp);
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            return null;
        }

        /// <summary>
        /// Builds a new list with one logic wrapper per infrastructure entry of the given socket
        /// type. If an exception stops the loop, the wrappers made so far are still returned.
        /// Before Init, the list comes back empty.
        /// </summary>
        public List<ILogicInfoApplication> GetInfoApplicationsSocketType(LogicSocketStaticType _idSocketStatic)
        {
            List<ILogicInfoApplication> logicList = new List<ILogicInfoApplication>();
            try
            {
                InfraSocketStaticType _socket = IpdpEncoder.ConvertSocketStaticType(_idSocketStatic);

                int i;
                List<IInfraInfoApplication> temp = m_RemoteCom.GetInfoApplicationsSocketType(_socket);

                for (i = 0; i < temp.Count; i++)
                {
                    logicList.Add(FactoryPrivate.Instance.CreateILogicInfoApplication(temp[i]));
                }
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            return logicList;
        }

        #endregion Remote Com public Get

        #region Remote Com public Property
        /// <summary>
        /// Returns false while the communication object does not exist, so this property can be
        /// polled before Init without throwing.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (m_RemoteCom == null)
                {
                    return false;
                }
                else
                {
                    return m_RemoteCom.IsConnected;
                }
            }
        }
        public UInt32 LastTicketDecode
        {
            get { return m_LastTicketDecode; }
        }
        /// <summary>
        /// Returns the ticket counter as it stands. Because GetNextTicket post-increments, this is
        /// one more than the ticket it last handed out: after it returns 7, this property reads 8.
        /// </summary>
        public UInt32 LastTicketSend
        {
            get { return m_Ticket; }
        }
        public UInt32 LastTicketReceive
        {
            get { return m_RemoteCom.LastTicketReceive; }
        }
        public int LostCommandByTimeOut
        {
            get { return m_LostCommandByTimeOut; }
        }
        public int LostCommandByReusing
        {
            get { return m_LostCommandByReusing; }
        }
        /// <summary>
        /// Reads Count of the shared field-selector list through its property. That list is created
        /// in Init, so this property throws if called before Init.
        /// </summary>
        public int FieldSelectorCommandSendLenght
        {
            get { return aFieldSelectorCommandSend.Count; }
        }
        #endregion Remote Com public Property

        public UInt32 GetMachineID(Byte IdSocketDynamic)
        {
            return m_RemoteCom.GetMachineID(IdSocketDynamic);
        }
        /// <summary>
        /// The serial number is cast from UInt32 to Int32, which in the default unchecked context
        /// turns values above 2147483647 negative. For example, 0x80000001 becomes -2147483647
        /// before it reaches the lookup. GetNumUserFromSerialNumber applies the same cast.
        /// </summary>
        public UInt32 GetMachineIDFromSerialNumber(UInt32 _SerialNumber)
        {
            return m_RemoteCom.GetMachineIDFromSerialNumber((Int32) _SerialNumber);
        }
        
        public UInt32 GetMachineIDFromNumUser(byte _NumUser)
        {
            return m_RemoteCom.GetMachineIDFromNumUser(_NumUser);
        }

        public UInt32 GetSerialNumberFromMachineID(UInt32 _MachineID)
        {
            return m_RemoteCom.GetSerialNumberFromMachineID(_MachineID);
        }
        public UInt32 GetSerialNumberFromNumUser(byte _NumUser)
        {
            return m_RemoteCom.GetSerialNumberFromNumUser(_NumUser);
        }
        public UInt32 GetNumUserFromSerialNumber(UInt32 _SerialNumber)
        {
            return m_RemoteCom.GetNumUserFromSerialNumber((Int32) _SerialNumber);
        }

        public int GetNumUserFromMachineID(UInt32 _MachineID)
        {
            return m_RemoteCom.GetNumUserFromMachineID(_MachineID);
        }

        /// <summary>
        /// Same wrapping as GetInfoApplication but looked up by machine name. Any exception is
        /// logged and the caller gets null.
        /// </summary>
        public ILogicInfoApplication GetInfoApplicationFromMachineName(string _MachineName)
        {
            try
            {
                IInfraInfoApplication temp = m_RemoteCom.GetInfoApplicationFromMachineName(_MachineName);
                return FactoryPrivate.Instance.CreateILogicInfoApplication(temp);
            }
            catch (Exception exception)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
            }
            return null;
        }

        public LogicSocketStaticType GetSocketStatic(int IdSocketDynamic)
        {
            return IpdpEncoder.ConvertSocketStaticType(m_RemoteCom.GetSocketStatic(IdSocketDynamic));
        }

        /// <summary>
        /// The communication status passes through ConvertToLogicStatus, which throws
        /// ArgumentException for any value outside its switch, such as InfraStatus.Unknown. Nothing
        /// here catches that exception, so it reaches the caller.
        /// </summary>
        public LogicStatus GetStatus(UInt32 IdMachine, LogicSocketStaticType IdSocketStatic)
        {
            return ConvertToLogicStatus(m_RemoteCom.GetStatus(IdMachine, IpdpEncoder.ConvertSocketStaticType(IdSocketStatic)));
        }
        #endregion CPP and JNI

        #region JAVA
        public ILogicInfoApplicationList InfoApplicationList
        {
            get { return m_InfoApplicationList; }
        }
        /// <summary>
        /// These queue and array properties return the communication object's own instances, so
        /// their Count values are live. They are also the queues the receive threads drain and
        /// EnqueueData fills.
        /// </summary>
        public IInfraDataBufferInQueue DataBufferInQueue
        {
            get { return m_RemoteCom.DataBufferInQueue; }
        }

        public int DataBufferInQueueLenght
        {
            get { return m_RemoteCom.DataBufferInQueue.Count; }
        }

        public IInfraDataBufferInQueue DataBufferInQueueHighPriority
        {
            get { return m_RemoteCom.DataBufferInQueueHighPriority; }
        }
        public int DataBufferInQueueHighPriorityLenght
        {
            get { return m_RemoteCom.DataBufferInQueueHighPriority.Count; }
        }
        public IInfraDataBufferOutQueue DataBufferOutQueue
        {
            get { return m_RemoteCom.DataBufferOutQueue; }
        }
        public int DataBufferOutQueueLenght
        {
            get { return m_RemoteCom.DataBufferOutQueue.Count; }
        }
        public IInfraDataBufferOutArray DataBufferOutArray
        {
            get { return m_RemoteCom.DataBufferOutArray; }
        }
        public int DataBufferOutArrayLenght
        {
            get { return m_RemoteCom.DataBufferOutArray.Count; }
        }
        public String ApplicationName
        {
            get { return m_ApplicationName; }
            set { m_ApplicationName = value; }
        }
        public System.Threading.ThreadState ThreadDequeueBufferOutStatusQueue
        {
            get { return m_RemoteCom.ThreadDequeueBufferOutStatusQueue; }
        }
        public bool ThreadDequeueBufferOutAliveQueue
        {
            get { return m_RemoteCom.ThreadDequeueBufferOutAliveQueue; }
        }
        public System.Threading.ThreadState ThreadDequeueBufferOutStatusArray
        {
            get { return m_RemoteCom.ThreadDequeueBufferOutStatusArray; }
        }
        public bool ThreadDequeueBufferOutAliveArray
        {
            get { return m_RemoteCom.ThreadDequeueBufferOutAliveArray; }
        }
        public System.Threading.ThreadState ThreadDequeueBufferInStatus
        {
            get { return m_ThreadDequeueBufferIn.ThreadState; }
        }
        /// <summary>
        /// Reports the thread state of the high-priority receive thread. GetData shows this value
        /// next to the normal thread's state. It throws after Dispose, because Dispose sets the
        /// thread field to null.
        /// </summary>
        public System.Threading.ThreadState m_ThreadDequeueBufferInHighPriorityStatus
        {
            get { return m_ThreadDequeueBufferInHighPriority.ThreadState; }
        }
        /// <summary>
        /// Reads IsAlive of the thread inside the normal receive IPThread. It is null-unsafe in the
        /// same way as the state properties above.
        /// </summary>
        public bool ThreadDequeueBufferInAlive
        {
            get { return m_ThreadDequeueBufferIn.Thread.IsAlive; }
        }
        //
        // For debug
        //
        public byte CounterTimerVerifyMachine
        {
            get { return m_RemoteCom.CounterTimerVerifyMachine; }
        }
        public byte CounterTimerManageCommunication
        {
            get { return m_RemoteCom.CounterTimerManageCommunication; }
        }
        /// <summary>
        /// Returns the live trace list, not a copy, so readers see lines that Receive_SystemCommand
        /// appends later.
        /// </summary>
        public List<String> PingList
        {
            get { return m_PingList; }
        }
        public IInfraRemoteCom IpRemoteCom
        {
            get { return m_RemoteCom; }
        }

        public UInt32 MachineID
        {
            get { return m_RemoteCom.MyMachineID; }
        }

        public String Workgroup
        {
            get { return m_RemoteCom.Workgroup; }
        }
        
        public LogicSocketStaticType CurrentSocketStatic
        {
            get { return IpdpEncoder.ConvertSocketStaticType(m_RemoteCom.MyCurrentSocketStatic); }
        }

        /// <summary>
        /// Performs the same lookup as GetSerialNumberFromMachineID above: both pass the ID to
        /// m_RemoteCom.GetSerialNumberFromMachineID unchanged.
        /// </summary>
        public UInt32 sGetSerialNumberFromMachineID(UInt32 _MachineID)
        {
            return m_RemoteCom.GetSerialNumberFromMachineID(_MachineID);
        }

        /// <summary>
        /// ExecuteCommand writes LogicIpdp.LogLevel values here, but any int is accepted. The value
        /// lands in a static field, so it is shared by every instance.
        /// </summary>
        public int IpdpDebugLevel
        {
            get { return m_IpdpDebugLevel; }
            set { m_IpdpDebugLevel = value; }
        }

        public int IpdpDebugMaxMsg
        {
            get { return m_IpdpDebugMaxMsg; }
            set { m_IpdpDebugMaxMsg = value; }
        }

        public int IpdpDebugMaxMsgAllFamilly
        {
            get { return m_IpdpDebugMaxMsgAllFamilly; }
            set { m_IpdpDebugMaxMsgAllFamilly = value; }
        }
        #endregion JAVA

        /// <summary>
        /// Delegates to the overload below, passing an empty string as the workgroup and forwarding
        /// the must-be-connected socket types unchanged.
        /// </summary>
        public void Init(bool StandAlone, LogicSocketStaticType MySocketStaticType, int _IpdCommPort, params LogicSocketStaticType[] IntSocketStaticTypeMustBeConnected)
        {
            Init(StandAlone, MySocketStaticType, _IpdCommPort, "", IntSocketStaticTypeMustBeConnected);
        }

        /// <summary>
        /// Builds everything in a fixed order: versions and the field-selector list, the
        /// communication object and its connection handlers, all family handlers, the enqueue
        /// handlers and reset events, the two receive threads, the system-command handler,
        /// auto-connect, the MAC lookup, the event thread, and finally monitoring registration. The
        /// whole sequence is inside one try, so a failure part way leaves later steps undone and is
        /// only logged.
        /// </summary>
        public void Init(bool StandAlone, LogicSocketStaticType MySocketStaticType, int _IpdCommPort, String _workgroup, params LogicSocketStaticType[] IntSocketStaticTypeMustBeConnected)
        {
            try
            {
                // The version objects are copied to static fields so that the static-field-based
                // reply in Receive_SystemCommand can include them.
                m_CurrentVersionIpdp = m_CurrentVersion;
                m_CurrentVersionApp = InfraFactoryLogic.Instance.CreateIInfraVersion("Init", 1, 1, 1);
            
                m_aFieldSelectorCommandSend = new ArrayFieldSelectorCommandSend();

                // Each must-be-connected socket type is converted to the infrastructure enum
                // before the communication object is created. An empty params array yields an
                // empty array.
                List<InfraSocketStaticType> _listSocketStatic = new List<InfraSocketStaticType>();
                foreach (LogicSocketStaticType _LogicSocketStatic in IntSocketStaticTypeMustBeConnected)
                {
                    _listSocketStatic.Add(IpdpEncoder.ConvertSocketStaticType(_LogicSocketStatic));
                }

                m_InfoApplicationList = FactoryPrivate.Instance.CreateILogicInfoApplicationList();

                // The communication object is created with this class's log type, the stand-alone
                // flag, the converted own socket type, the port, the workgroup and the converted
                // must-be-connected list.
                m_RemoteCom = InfraFactoryAVSP.Instance.CreateIInfraRemoteCom("LogicIpdp", StandAlone, IpdpEncoder.ConvertSocketStaticType(MySocketStaticType),
                    _IpdCommPort, _workgroup,
                    _listSocketStatic.ToArray());
                // The four connection handlers are attached right after the communication object
                // is created, and Dispose detaches the same four.
                m_RemoteCom.eNeedToStartLogicRouting += new IPEvent<IInfraRemoteCom, String>.IPEventEventHandler(m_RemoteCom_eNeedToStartLogicRouting);
                m_RemoteCom.Event_ConnectionIsOpenned += new IPEvent<IInfraRemoteCom, IInfraEventData>.IPEventEventHandler(Receive_ConnectionIsOpenned);
                m_RemoteCom.Event_ConnectionClosed += new IPEvent<IInfraRemoteCom, IInfraEventData>.IPEventEventHandler(Receive_ConnectionClosed);
                m_RemoteCom.Event_IpdpConnectionChanged += new IPEvent<IInfraRemoteCom, IInfraEventData>.IPEventEventHandler(Receive_IpdpConnectionChanged);

                // Every family handler receives this object. The dequeue threads reach the
                // handlers only through these static fields, so each field must be set before the
                // threads below start. Otherwise a buffer for that family would hit a null
                // reference inside the loop and be counted as a caught exception.
                m_SystemCommand = new SystemCommand(this);
                m_ACKRespond = new ACKRespond(this);
                m_NACKRespond = new NACKRespond(this);
                m_ProcessingRespond = new ProcessingRespond(this);
                m_EndProcessingRespond = new EndProcessingRespond(this);
                m_IpClientAssetItemNotify = new IpClientAssetItemNotify(this);
                m_IpClientAutoCompleteNotify = new IpClientAutoCompleteNotify(this);
                m_IpClientBinCommand = new IpClientBinCommand(this);
                m_IpClientBinNotify = new IpClientBinNotify(this);
                m_IpClientAPINotify = new IpClientAPINotify(this);
                m_IpClientDirectoryNotify = new IpClientDirectoryNotify(this);
                m_IpClientFileNotify = new IpClientFileNotify(this);
                m_IpClientMetadataNotify = new IpClientMetadataNotify(this);
                m_IpClientChannelNotify = new IpClientChannelNotify(this);
                m_IpClientKeywordNotify = new IpClientKeywordNotify(this);
                m_IpClientEvnetroNotify = new IpClientEvnetroNotify(this);
                m_IpClientUserNotify = new IpClientUserNotify(this);
                m_IpClientClipCommand = new IpClientClipCommand(this);
                m_IpClientClipRespond = new IpClientClipRespond(this);
                m_IpClientGetDataCommand = new IpClientGetDataCommand(this);
                m_IpClientGetDataNotify = new IpClientGetDataNotify(this);
                m_IpClientGetDataRespond = new IpClientGetDataRespond(this);
                m_IpClientDirectoryCommand = new IpClientDirectoryCommand(this);
                m_IpClientPlayCommand = new IpClientPlayCommand(this);
                m_IpClientFileCommand = new IpClientFileCommand(this);
                m_IpClientPlaylistCommand = new IpClientPlaylistCommand(this);
                m_IpClientVirtuelPlaylistElemCommand = new IpClientVirtuelPlaylistElemCommand(this);
                m_IpClientPlaylistRespond = new IpClientPlaylistRespond(this);
                m_IpClientPlaylistNotify = new IpClientPlaylistNotify(this);
                m_IpClientTimeLineCommand = new IpClientTimeLineCommand(this);
                m_IpClientTimeLineRespond = new IpClientTimeLineRespond(this);
                m_IpClientTimeLineNotify = new IpClientTimeLineNotify(this);
                m_IpClientRegistrationNotify = new IpClientRegistrationNotify(this);
                m_IpClientLoggingCommand = new IpClientLoggingCommand(this);
                m_IpClientLoggingRespond = new IpClientLoggingRespond(this);
                m_IpClientLoggingNotify = new IpClientLoggingNotify(this);
                m_IpClientEditNotify = new IpClientEditNotify(this);
                m_IpClientProductionNotify = new IpClientProductionNotify(this);
                m_IpClientDCTakeNotify = new IpClientDCTakeNotify(this);
                m_IpClientDCTakeCommand = new IpClientDCTakeCommand(this);
                m_IpClientVtrCommand = new IpClientVtrCommand(this);
                m_IpClientVtrNotify = new IpClientVtrNotify(this);
                m_IpClientCdm2Command = new IpClientCdm2Command(this);
                m_IpClientCdm2Respond = new IpClientCdm2Respond(this);
                m_IpClientCdm2Notify = new IpClientCdm2Notify(this);
                m_IpClientCydaRiaCommand = new IpClientCydaRiaCommand(this);
                m_IpClientCydaRiaNotify = new IpClientCydaRiaNotify(this);
                m_IpClientXMLUnitNotify = new IpClientXMLUnitNotify(this);
                m_IpClientTargetHistoryJobNotify = new IpClientTargetHistoryJobNotify(this);
                m_IpClientTapeDerushCommand = new IpClientTapeDerushCommand(this);
                m_IpClientTapeDerushNotify = new IpClientTapeDerushNotify(this);
                m_IpClientDCutEngineNotify = new IpClientDCutEngineNotify(this);


                m_MulticamSystemCommand = new MulticamSystemCommand(this);
                m_MulticamDBClipCommand = new MulticamDBClipCommand(this);
                m_MulticamPlaylistCommand = new MulticamPlaylistCommand(this);
                m_MulticamTimeLineCommand = new MulticamTimeLineCommand(this);
                m_MulticamPlayCommand = new MulticamPlayCommand(this);
                m_MulticamRecCommand = new MulticamRecCommand(this);
                m_MulticamConfigCommand = new MulticamConfigCommand(this);
                m_MulticamNetCommand = new MulticamNetCommand(this);

                m_MulticamSystemRespond = new MulticamSystemRespond(this);
                m_MulticamDBClipRespond = new MulticamDBClipRespond(this);
                m_MulticamSystemNotify  = new MulticamSystemNotify(this);
                m_MulticamPlaylistRespond = new MulticamPlaylistRespond(this);
                m_MulticamTimelineRespond = new MulticamTimelineRespond(this);
                m_MulticamTimelineNotify  = new MulticamTimelineNotify(this); 
                m_MulticamPlayRespond = new MulticamPlayRespond(this);
                m_MulticamRecRespond = new MulticamRecRespond(this);
                m_MulticamPlayNotify  = new MulticamPlayNotify(this);
                m_MulticamRecNotify  = new MulticamRecNotify(this);
                m_MulticamConfigRespond = new MulticamConfigRespond(this);
                m_MulticamConfigNotify  = new MulticamConfigNotify(this);
                m_MulticamNetRespond = new MulticamNetRespond(this);
                m_MulticamDBClipNotify  = new MulticamDBClipNotify(this);
                m_MulticamPlaylistNotify  = new MulticamPlaylistNotify(this);
                m_MulticamNetNotify  = new MulticamNetNotify(this);

                m_MulticamGPICommand = new MulticamGPICommand(this);
                m_MulticamGPIRespond = new MulticamGPIRespond(this);


                // The enqueue handlers only signal the reset events. The decoding itself happens
                // on the dequeue threads, which keeps the communication layer's enqueuing thread
                // free.
                m_RemoteCom.DataBufferInQueue.EventEnqueue += new IPEvent<IInfraDataBufferInQueue, IInfraEventData>.IPEventEventHandler(OnrCDataBufferInEnqueue);
                m_RemoteCom.DataBufferInQueueHighPriority.EventEnqueue += new IPEvent<IInfraDataBufferInQueue, IInfraEventData>.IPEventEventHandler(OnrCDataBufferInHighPriorityEnqueue);

                // Both events start unsignaled, so each receive thread first waits up to 5 s
                // unless a buffer is already queued.
                m_ManualResetEventDequeueBufferIn = new ManualResetEvent(false);
                m_ManualResetEventDequeueBufferInHighPriority = new ManualResetEvent(false);

                // dequeues the input queue
                m_ThreadDequeueBufferIn = new IPThread(new ThreadStart(DoWorkDequeueBufferIn));
                m_ThreadDequeueBufferIn.Thread.Name = "Ipdp - - Dequeue In Command Queue";
                // The normal receive loop keeps running until Dispose stops its IPThread.
                m_ThreadDequeueBufferIn.Start();

                // dequeues the input queue applications
                m_ThreadDequeueBufferInHighPriority = new IPThread(new ThreadStart(DoWorkDequeueBufferInHighPriority));
                m_ThreadDequeueBufferInHighPriority.Thread.Name = "Ipdp - - Dequeue In HighPriority Command Queue";
                m_ThreadDequeueBufferInHighPriority.Start();

                ((ILogicCommandEvent<ILogicSystemCommand>)LogicStaticInternal.Instance.SystemCommandStatic).Event_DataReceived += new Infrastructure.InfraLibrary.IPEvent<ILogicSystemCommand, ILogicEventData>.IPEventEventHandler(Receive_SystemCommand);

                // Receive_SystemCommand was attached just above, before StartAutoConnect, so
                // system commands that arrive once connection attempts begin already have a
                // handler. The lost-command counters are reset here so GetData reports only losses
                // since this Init.
                m_LostCommandByTimeOut = 0;
                m_LostCommandByReusing = 0;
                StartAutoConnect();
                m_MACAddress = "00.00.00.00.00";
                // Queries every network adapter configuration through WMI. The loop stops at the
                // first object whose MacAddress property is not null.
                m_query = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
                m_queryCollection = m_query.Get();
                foreach (ManagementObject item in m_queryCollection)
                {
                    if (item["MacAddress"] != null)
                    {
                        m_MACAddress = item["MacAddress"].ToString();
                        break;
                    }
                }


                // The event thread starts after auto-connect. Events queued before this point wait
                // in m_QueueEvent, which exists from class initialization, and are raised once the
                // thread runs.
                m_ThreadLaunchEvent = new IPThread(new ThreadStart(SendEvent));
                m_ThreadLaunchEvent.Name = "IpdpStatic.SendEvent";
                m_ThreadLaunchEvent.Start();

                // For monitoring
                InfraStaticPublic.Instance.Monitoring.RegisterMe(this);
            }
            catch (Exception Exc)
            {
                // Failures are only logged, so Init can return with some of the fields above still
                // unset. Calls that later use those fields then throw.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        public void ChangeLanguage()
        {
            throw new NotImplementedException("Need equivalent: TorvoLinReturnCode.IpRemoteCom.AVSP.ChangeLanguage()");
        }

        /// <summary>
        /// Attached by the constructor to NetworkChange.NetworkAvailabilityChanged and detached in
        /// Dispose. It only writes the new availability flag as a critical log entry.
        /// </summary>
        private static void AvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            try
            {
                InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "NetworkAvailability: " + e.IsAvailable);
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// On any address change, it writes one critical log entry per network interface, giving
        /// the interface name and its current operational status.
        /// </summary>
        private static void AddressChangedCallback(object sender, EventArgs e)
        {
            try
            {
                NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface _interface in nics)
                {
                    InfraStaticPublic.Instance.Log.AddCritical(m_LogType, string.Format("{0} is {1}", _interface.Name, _interface.OperationalStatus));
                }
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Attached in the constructor to SystemEvents.SessionEnding; it only logs the reason the
        /// session is ending.
        /// </summary>
        static void SystemEvents_SessionEnding(object sender, Microsoft.Win32.SessionEndingEventArgs e)
        {
            try
            {
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, string.Format("SessionEnding Reason: {0} ", e.Reason));
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Attached in the constructor to SystemEvents.TimeChanged; it logs the local time as read
        /// after the change.
        /// </summary>
        static void SystemEvents_TimeChanged(object sender, EventArgs e)
        {
            try
            {
                InfraStaticPublic.Instance.Log.AddCritical(m_LogType, "Time has been changed on this machine: " + System.DateTime.Now);
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }

        }

        /// <summary>
        /// Detaches using newly created delegates, which works because delegate removal matches on
        /// target and method, not on delegate identity. The three threads and the communication
        /// object are shut down outside the first try, so they still stop if one of the detach
        /// steps throws.
        /// </summary>
        public void Dispose()
        {
            try
            {
                m_RemoteCom.eNeedToStartLogicRouting -= new IPEvent<IInfraRemoteCom, String>.IPEventEventHandler(m_RemoteCom_eNeedToStartLogicRouting);
                m_RemoteCom.Event_ConnectionIsOpenned -= new IPEvent<IInfraRemoteCom, IInfraEventData>.IPEventEventHandler(Receive_ConnectionIsOpenned);
                m_RemoteCom.Event_ConnectionClosed -= new IPEvent<IInfraRemoteCom, IInfraEventData>.IPEventEventHandler(Receive_ConnectionClosed);
                m_RemoteCom.Event_IpdpConnectionChanged -= new IPEvent<IInfraRemoteCom, IInfraEventData>.IPEventEventHandler(Receive_IpdpConnectionChanged);
                m_RemoteCom.DataBufferInQueue.EventEnqueue -= new IPEvent<IInfraDataBufferInQueue, IInfraEventData>.IPEventEventHandler(OnrCDataBufferInEnqueue);
                m_RemoteCom.DataBufferInQueueHighPriority.EventEnqueue -= new IPEvent<IInfraDataBufferInQueue, IInfraEventData>.IPEventEventHandler(OnrCDataBufferInHighPriorityEnqueue);

                ((ILogicCommandEvent<ILogicSystemCommand>)LogicStaticInternal.Instance.SystemCommandStatic).Event_DataReceived -= new Infrastructure.InfraLibrary.IPEvent<ILogicSystemCommand, ILogicEventData>.IPEventEventHandler(Receive_SystemCommand);

                // These static system events were attached in the constructor, not in Init, and
                // are detached here together with the Init subscriptions.
                NetworkChange.NetworkAddressChanged -= new NetworkAddressChangedEventHandler(AddressChangedCallback);
                NetworkChange.NetworkAvailabilityChanged -= new NetworkAvailabilityChangedEventHandler(AvailabilityChanged);
                Microsoft.Win32.SystemEvents.TimeChanged -= new EventHandler(SystemEvents_TimeChanged);
                Microsoft.Win32.SystemEvents.SessionEnding -= new Microsoft.Win32.SessionEndingEventHandler(SystemEvents_SessionEnding);

                // The routing object exists only if eNeedToStartLogicRouting fired at least once.
                // Setting the field to null allows a later notification to create a new one.
                if (m_ILogicRouting != null)
                {
                    m_ILogicRouting.Dispose();
                    m_ILogicRouting = null;
                }
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
            // Each thread field is set to null after Stop, so the thread-state properties throw
            // after Dispose.
            if (m_ThreadDequeueBufferIn != null)
            {
                m_ThreadDequeueBufferIn.Stop();
                m_ThreadDequeueBufferIn = null;
            }
            if (m_ThreadDequeueBufferInHighPriority != null)
            {
                m_ThreadDequeueBufferInHighPriority.Stop();
                m_ThreadDequeueBufferInHighPriority = null;
            }
            if (m_ThreadLaunchEvent != null)
            {
                m_ThreadLaunchEvent.Stop();
                m_ThreadLaunchEvent = null;
            }

            // The communication object is disposed only after both receive threads are stopped,
            // since those loops read its queues.
            m_RemoteCom.Dispose();
            InfraStaticPublic.Instance.Monitoring.UnRegisterMe(this);
        }

        /// <summary>
        /// Maps each infrastructure status to the logic status with the same name. Any other value,
        /// for example InfraStatus.Unknown, reaches the default branch and throws
        /// ArgumentException, which GetStatus passes on to its caller.
        /// </summary>
        internal static LogicStatus ConvertToLogicStatus(InfraStatus s)
        {
            switch (s)
            {
                case InfraStatus.Never: { return LogicStatus.NEVER; }
                case InfraStatus.Requested: { return LogicStatus.REQUESTED; }
                case InfraStatus.Asked: { return LogicStatus.ASKED; }
                case InfraStatus.Opened: { return LogicStatus.OPENED; }
                case InfraStatus.Closed: { return LogicStatus.CLOSED; }
                case InfraStatus.Lost: { return LogicStatus.LOST; }
                case InfraStatus.Available: { return LogicStatus.AVAILABLE; }
                case InfraStatus.Loop: { return LogicStatus.LOOP; }

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// Public so it can be called again after Init. Exceptions from the communication layer are
        /// logged and not rethrown.
        /// </summary>
        public void StartAutoConnect()
        {
            try
            {
                m_RemoteCom.StartAutoConnect();
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Runs on whichever thread enqueued the buffer and only signals the normal receive loop.
        /// The buffer stays in the queue until DoWorkDequeueBufferIn takes it.
        /// </summary>
        private void OnrCDataBufferInEnqueue(IInfraDataBufferInQueue sender, IInfraEventData e)
        {
            try
            {
                m_ManualResetEventDequeueBufferIn.Set();
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        private void OnrCDataBufferInHighPriorityEnqueue(IInfraDataBufferInQueue sender, IInfraEventData e)
        {
            try
            {
                m_ManualResetEventDequeueBufferInHighPriority.Set();
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }
        /// <summary>
        /// Marks every application entry whose PingTicket equals the received ticket as answered
        /// and records the round trip. It returns true if at least one entry matched, which
        /// Receive_SystemCommand uses to decide whether to send a monitoring message instead.
        /// </summary>
        private bool ReceivePing(UInt32 _Ticket)
        {
            int i;
            bool _result = false;
            try
            {
                // The whole scan runs under the communication list's lock, the same lock
                // SetMachineAsAvailable and Receive_ConnectionClosed take, so entries are not
                // updated while those methods look them up.
                lock (m_RemoteCom.InfoApplicationList)
                {
                    for (i = 0; i < m_RemoteCom.InfoApplicationList.Count; i++)
                    {
                        if (m_RemoteCom.InfoApplicationList[i].PingTicket == _Ticket)
                        {
                            m_RemoteCom.InfoApplicationList[i].PingTimeReceive = DateTime.Now;
                            m_RemoteCom.InfoApplicationList[i].PingWasReceived = true;
                            // The round trip is measured in milliseconds between the stored send
                            // time and now. For example, a send at 12:00:00.000 and a receive at
                            // 12:00:00.250 gives PingTime 250.
                            m_RemoteCom.InfoApplicationList[i].PingTime = Convert.ToInt32((m_RemoteCom.InfoApplicationList[i].PingTimeReceive - m_RemoteCom.InfoApplicationList[i].PingTimeSend).TotalMilliseconds);
                            // PingTimeMax only rises, and only for times under 30000 ms. A max of
                            // 200 becomes 250 for the example above, but a 31000 ms round trip
                            // sets PingTime without touching the max.
                            if ((m_RemoteCom.InfoApplicationList[i].PingTime > m_RemoteCom.InfoApplicationList[i].PingTimeMax) && (m_RemoteCom.InfoApplicationList[i].PingTime < 30000))
                            {
                                m_RemoteCom.InfoApplicationList[i].PingTimeMax = m_RemoteCom.InfoApplicationList[i].PingTime;
                            }
                            _result = true;
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
            return _result;
        }

        /// <summary>
        /// Endless receive loop for the normal queue. It waits for a signal, takes buffers one at a
        /// time under the queue lock, dispatches each by family, times the dispatch, counts the
        /// outcome, and resets the signal once the queue is empty. It exits only on
        /// ThreadAbortException.
        /// </summary>
        private void DoWorkDequeueBufferIn()
        {
            IInfraDataBufferIn cbufferIn;
            Boolean _dispatchResult;
            // The queue reference is captured once, so the loop keeps draining the queue that
            // existed when the thread started.
            IInfraDataBufferInQueue dataBufferInQueue = m_RemoteCom.DataBufferInQueue;
            Stopwatch _dispatch = new Stopwatch();

            while (true)
            {
                try
                {
                    // The 5000 ms timeout means the loop rechecks Count at least every 5 s even if
                    // no Set arrives.
                    if (dataBufferInQueue.Count == 0)
                    {
                        m_ManualResetEventDequeueBufferIn.WaitOne(5000, true);
                    }
                    while (dataBufferInQueue.Count != 0)
                    {
                        // Count is checked again under the lock because the while test ran without
                        // it. If the queue emptied between the two checks, the break leaves the
                        // inner loop instead of dequeuing from an empty queue.
                        lock (dataBufferInQueue)
                        {
                            if (dataBufferInQueue.Count > 0)
                            {
                                cbufferIn = dataBufferInQueue.Dequeue();
                            }
                            else
                            {
                                break;
                            }
                        }
                        // The stopwatch is reset for each buffer, so the elapsed time covers only
                        // that buffer's DataReceived call.
                        _dispatch.Reset();
                        _dispatch.Start();

                        _dispatchResult = false;
                        // The raw family number is cast to the enum without validation. A number
                        // with no enum member matches no case below and falls to the default
                        // branch.
                        LogicIpdpFamily _famille = (LogicIpdpFamily)cbufferIn.Famille;
                        switch (_famille)
                        {
                            #region Call All CommandRespond
                            case LogicIpdpFamily.ACKRespond:
                                _dispatchResult = m_ACKRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.NACKRespond:
                                _dispatchResult = m_NACKRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.ProcessingRespond:
                                _dispatchResult = m_ProcessingRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.EndProcessingRespond:
                                _dispatchResult = m_EndProcessingRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientAssetItemNotify:
                                _dispatchResult = m_IpClientAssetItemNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientAutoCompleteNotify:
                                _dispatchResult = m_IpClientAutoCompleteNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientBinCommand:
                                _dispatchResult = m_IpClientBinCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientBinNotify:
                                _dispatchResult = m_IpClientBinNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IPClientAPINotify:
                                _dispatchResult = m_IpClientAPINotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientDirectoryCommand:
                                _dispatchResult = m_IpClientDirectoryCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientPlayCommand:
                                _dispatchResult = m_IpClientPlayCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientFileCommand:
                                _dispatchResult = m_IpClientFileCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientDirectoryNotify:
                                _dispatchResult = m_IpClientDirectoryNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientFileNotify:
                                _dispatchResult = m_IpClientFileNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientMetadataNotify:
                                _dispatchResult = m_IpClientMetadataNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientChannelNotify:
                                _dispatchResult = m_IpClientChannelNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientKeywordNotify:
                                _dispatchResult = m_IpClientKeywordNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientEvnetroNotify:
                                _dispatchResult = m_IpClientEvnetroNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientUserNotify:
                                _dispatchResult = m_IpClientUserNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientClipCommand:
                                _dispatchResult = m_IpClientClipCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientClipRespond:
                                _dispatchResult = m_IpClientClipRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientGetDataCommand:
                                _dispatchResult = m_IpClientGetDataCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientGetDataNotify:
                                _dispatchResult = m_IpClientGetDataNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientGetDataRespond:
                                _dispatchResult = m_IpClientGetDataRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientPlaylistCommand:
                                _dispatchResult = m_IpClientPlaylistCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientVirtuelPlaylistElemCommand:
                                _dispatchResult = m_IpClientVirtuelPlaylistElemCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientPlaylistRespond:
                                _dispatchResult = m_IpClientPlaylistRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientPlaylistNotify:
                                _dispatchResult = m_IpClientPlaylistNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientTimeLineCommand:
                                _dispatchResult = m_IpClientTimeLineCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientTimeLineNotify:
                                _dispatchResult = m_IpClientTimeLineNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientTimeLineRespond:
                                _dispatchResult = m_IpClientTimeLineRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientRegistrationNotify:
                                _dispatchResult = m_IpClientRegistrationNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientLoggingCommand:
                                _dispatchResult = m_IpClientLoggingCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientLoggingRespond:
                                _dispatchResult = m_IpClientLoggingRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientLoggingNotify:
                                _dispatchResult = m_IpClientLoggingNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientEditNotify:
                                _dispatchResult = m_IpClientEditNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientProductionNotify:
                                _dispatchResult = m_IpClientProductionNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IPClientDCTakeNotify:
                                _dispatchResult = m_IpClientDCTakeNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IPClientDCTakeCommand:
                                _dispatchResult = m_IpClientDCTakeCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientVtrCommand:
                                _dispatchResult = m_IpClientVtrCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientVtrNotify:
                                _dispatchResult = m_IpClientVtrNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientCdm2Command:
                                _dispatchResult = m_IpClientCdm2Command.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientCdm2Respond:
                                _dispatchResult = m_IpClientCdm2Respond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientCdm2Notify:
                                _dispatchResult = m_IpClientCdm2Notify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientCydaRiaCommand:
                                _dispatchResult = m_IpClientCydaRiaCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientCydaRiaNotify:
                                _dispatchResult = m_IpClientCydaRiaNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientXMLUnitNotify:
                                _dispatchResult = m_IpClientXMLUnitNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientTargetHistoryJobNotify:
                                _dispatchResult = m_IpClientTargetHistoryJobNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientTapeDerushCommand:
                                _dispatchResult = m_IpClientTapeDerushCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientTapeDerushNotify:
                                _dispatchResult = m_IpClientTapeDerushNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.IpClientDCutEngineNotify:
                                _dispatchResult = m_IpClientDCutEngineNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamSystemCommand:
                                _dispatchResult = m_MulticamSystemCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamDBClipCommand:
                                _dispatchResult = m_MulticamDBClipCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamPlaylistCommand:
                                _dispatchResult = m_MulticamPlaylistCommand.DataReceived(cbufferIn);
                                break;
                            
                            case LogicIpdpFamily.MulticamTimeLineCommand:
                                _dispatchResult = m_MulticamTimeLineCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamPlayCommand:
                                _dispatchResult = m_MulticamPlayCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamRecCommand:
                                _dispatchResult = m_MulticamRecCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamNetCommand:
                                _dispatchResult = m_MulticamNetCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamSystemRespond:
                                _dispatchResult = m_MulticamSystemRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamDBClipRespond:
                                _dispatchResult = m_MulticamDBClipRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamPlaylistRespond:
                                _dispatchResult = m_MulticamPlaylistRespond.DataReceived(cbufferIn);
                                break;

                             case LogicIpdpFamily.MulticamPlaylistNotify:
                                _dispatchResult = m_MulticamPlaylistNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamTimelineRespond:
                                _dispatchResult = m_MulticamTimelineRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamTimelineNotify:
                                _dispatchResult = m_MulticamTimelineNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamPlayRespond:
                                _dispatchResult = m_MulticamPlayRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamRecRespond:
                                _dispatchResult = m_MulticamRecRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamPlayNotifyCommand:
                                _dispatchResult = m_MulticamPlayNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamRecNotifyCommand:
                                _dispatchResult = m_MulticamRecNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamConfigCommand:
                                _dispatchResult = m_MulticamConfigCommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamConfigRespond:
                                _dispatchResult = m_MulticamConfigRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamConfigNotify:
                                _dispatchResult = m_MulticamConfigNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamNetRespond:
                                _dispatchResult = m_MulticamNetRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamDBClipNotify:
                                _dispatchResult = m_MulticamDBClipNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamNetNotify:
                                _dispatchResult = m_MulticamNetNotify.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamGPICommand:
                                _dispatchResult = m_MulticamGPICommand.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamGPIRespond:
                                _dispatchResult = m_MulticamGPIRespond.DataReceived(cbufferIn);
                                break;

                            case LogicIpdpFamily.MulticamSystemNotify:
                                _dispatchResult = m_MulticamSystemNotify.DataReceived(cbufferIn);
                                break;

                            // Families with no case here, SystemCommand included, leave
                            // _dispatchResult false and are logged as decoding errors below.
                            // SystemCommand buffers are decoded only by the high-priority loop.
                            default:
                                break;
                            #endregion
                        }

                        _dispatch.Stop();
                        // Only the time spent in DataReceived is measured. For example, a dispatch
                        // taking 101 ms is logged with the ticket in hex, the raw family number,
                        // its enum name and the command, while one taking exactly 100 ms is not.
                        if (_dispatch.ElapsedMilliseconds > 100)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "DoWorkDequeueBufferIn() - More than 100 ms (" + _dispatch.ElapsedMilliseconds
                                                                                + " ms) to treat command  0x" + String.Format("{0:X2} ", cbufferIn.Ticket) + " Famille : " + cbufferIn.Famille + " (=?" + System.Enum.GetName(typeof(LogicIpdpFamily), (LogicIpdpFamily)cbufferIn.Famille) + "?)  Commande : " + cbufferIn.Commande);
                        }
                        m_ReceivedMessage++;
                        // A false result comes either from an unmatched family or from the
                        // handler's own DataReceived returning false. Both cases are logged the
                        // same way and counted in m_ReceivedMessageWithError.
                        if (_dispatchResult == false)
                        {
                            // Didn't find a family
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "DoWorkDequeueBufferIn() - End of decoding whith error while decoding on ticket  0x" + String.Format("{0:X2} ", cbufferIn.Ticket) + " Famille : " + cbufferIn.Famille + " (=?" + System.Enum.GetName(typeof(LogicIpdpFamily), (LogicIpdpFamily)cbufferIn.Famille) + "?) Commande : " + cbufferIn.Commande);
                            m_ReceivedMessageWithError++;
                        }
                        m_LastTicketDecode = cbufferIn.Ticket;
                    }
                    // The reset happens under the event's lock and only when the queue is empty. A
                    // Set that arrives while buffers are still queued is therefore not wiped out,
                    // and the next outer pass skips the wait.
                    lock (m_ManualResetEventDequeueBufferIn)
                    {
                        if (dataBufferInQueue.Count == 0)
                        {
                            m_ManualResetEventDequeueBufferIn.Reset();
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    // Any exception other than ThreadAbortException is counted and logged, and the
                    // loop continues with the next buffer, so one failing buffer does not stop
                    // reception.
                    m_ReceivedMessageWithCatch++;
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Same loop shape as DoWorkDequeueBufferIn, but it waits on the high-priority event before
        /// entering its try, and it dispatches only the SystemCommand family. Its received count
        /// and its error count are kept separately from the normal loop's.
        /// </summary>
        private void DoWorkDequeueBufferInHighPriority()
        {
            IInfraDataBufferIn cbufferIn;
            Boolean _dispatchResult;
            IInfraDataBufferInQueue dataBufferInQueue = m_RemoteCom.DataBufferInQueueHighPriority;
            Stopwatch _dispatch = new Stopwatch();

            while (true)
            {
                if (dataBufferInQueue.Count == 0)
                {
                    m_ManualResetEventDequeueBufferInHighPriority.WaitOne(5000, true);
                }
                try
                {
                    while (dataBufferInQueue.Count != 0)
                    {
                        lock (dataBufferInQueue)
                        {
                            if (dataBufferInQueue.Count > 0)
                            {
                                cbufferIn = dataBufferInQueue.Dequeue();
                            }
                            else
                            {
                                break;
                            }
                        }
                        _dispatch.Reset();
                        _dispatch.Start();

                        _dispatchResult = false;
                        LogicIpdpFamily _famille = (LogicIpdpFamily)cbufferIn.Famille;

                        // SystemCommand is the only family accepted here. Any other family
                        // arriving on this queue is logged as a decoding error and counted.
                        switch (_famille)
                        {
                            case LogicIpdpFamily.SystemCommand:
                                _dispatchResult = m_SystemCommand.DataReceived(cbufferIn);
                                break;

                            default:
                                break;
                        }
                        _dispatch.Stop();
                        if (_dispatch.ElapsedMilliseconds > 100)
                        {
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "DoWorkDequeueBufferInHighPriority() - More than 100 ms (" + _dispatch.ElapsedMilliseconds
                                                                                + " ms) to treat command  0x" + String.Format("{0:X2} ", cbufferIn.Ticket) + " Famille : " + cbufferIn.Famille + " (=?" + System.Enum.GetName(typeof(LogicIpdpFamily), (LogicIpdpFamily)cbufferIn.Famille) + "?)  Commande : " + cbufferIn.Commande);
                        }
                        // This counter is separate from m_ReceivedMessage, so GetData shows the
                        // traffic of the two queues apart. The error and exception counters are
                        // shared between both loops.
                        m_ReceivedMessageHighPriority++;

                        if (_dispatchResult == false)
                        {
                            // Didn't find a family
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "DoWorkDequeueBufferInHighPriority() - End of decoding whith error while decoding on ticket  0x" + String.Format("{0:X2} ", cbufferIn.Ticket) + " Famille : " + cbufferIn.Famille + " (=?" + System.Enum.GetName(typeof(LogicIpdpFamily), (LogicIpdpFamily)cbufferIn.Famille) + "?) Commande : " + cbufferIn.Commande);
                            m_ReceivedMessageWithError++;

                        }
                        m_LastTicketDecode = cbufferIn.Ticket;
                    }
                    lock (m_ManualResetEventDequeueBufferInHighPriority)
                    {
                        if (dataBufferInQueue.Count == 0)
                        {
                            m_ManualResetEventDequeueBufferInHighPriority.Reset();
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                    break;
                }
                catch (Exception ex)
                {
                    m_ReceivedMessageWithCatch++;
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }
        }

        /// <summary>
        /// Hands an already encoded outgoing buffer to the communication object's send queue and
        /// counts it for GetData. No ticket or encoding work happens here.
        /// </summary>
        public void EnqueueData(IInfraDataBufferOut _CDataBufferOut)
        {
            m_RemoteCom.DataBufferOutQueue.Enqueue(_CDataBufferOut);
            m_SendMessage++;
        }

        /// <summary>
        /// Creates the routing object the first time the communication layer asks for it. While
        /// m_ILogicRouting is not null, later requests are ignored, whatever workgroup they name.
        /// </summary>
        private void m_RemoteCom_eNeedToStartLogicRouting(IInfraRemoteCom _sender, String _requiredWorkgroup)
        {
            try
            {
                if (m_ILogicRouting == null)
                {
                    // The ports, multicast address, LAN ranges and VPN addresses come from the
                    // network configuration held by the logic initializer. The requested workgroup
                    // comes from the event argument.
                    Logic.LogicData.ILogicNetConfigurationData _dataConfig = TORBETOR.IPDirector.Logic.LogicStatic.Instance.Initializer.NetConfigurationData;
                    m_ILogicRouting = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicRouting("Start", _dataConfig.IpdCommPort, _dataConfig.RoutagePort, _dataConfig.RoutageUdpServerPort, _dataConfig.RoutageRemotePort, _dataConfig.RoutageMulticastAddress, _dataConfig.LanRanges, _dataConfig.VPNAddresses, true, _requiredWorkgroup);
                }
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Handles a newly opened connection. e.Parameters is an object array holding the remote
        /// machine ID at index 0 and the infrastructure socket type at index 1. Depending on the
        /// socket type and this machine's ID, it either marks the application available at once
        /// from stored data, or starts the open-port handshake.
        /// </summary>
        public void Receive_ConnectionIsOpenned(IInfraRemoteCom sender, IInfraEventData e)
        {
            try
            {
                // The logic copy of the application list is refreshed before anything else, so it
                // includes the connection that has just opened.
                UpdateInfoApplicationList();

                // The test uses this machine's own ID, masked to its low 31 bits. For example,
                // 0x80000400 masks to 1024 and takes the direct path for an XT peer, while
                // 0x800003FF masks to 1023 and sends OpenPortAsk instead.
                if ((IpdpEncoder.ConvertSocketStaticType((InfraSocketStaticType)((Object[])e.Parameters)[1]) == LogicSocketStaticType.XT) && ((MachineID & 0x7FFFFFFF) >= 1024))
                {
                    // The peer's name, serial number and user number are read from the stored
                    // local-internal storage record with the peer's serial number, instead of
                    // being asked for over the connection.
                    IDAStorage _storage = DAFactory.Instance.CreateIDAStorage(m_LogType);
                    _storage.SerialNumber.Value = Convert.ToUInt32(((Object[])e.Parameters)[0]);
                    _storage.Type.Value = CIPRemoteConstants.StorageType.LOCALINTERNAL;
                    _storage.LoadFromDB(true);

                    // Both version arguments are fixed version objects created here, so a peer
                    // marked available this way shows the same version values every time.
                    SetMachineAsAvailable(Convert.ToUInt32(((Object[])e.Parameters)[0]), IpdpEncoder.ConvertSocketStaticType((InfraSocketStaticType)((Object[])e.Parameters)[1]), _storage.Name.Value, _storage.SerialNumber.Value.ToString(), InfraFactoryLogic.Instance.CreateIInfraVersion("LogicIpdp", 1, 1, 1), InfraFactoryLogic.Instance.CreateIInfraVersion("LogicIpdp", 1, 1, 1), _storage.NumUser.Value);
                }
                else
                {
                    UInt32 sequence;
                    // On this path, the peer is expected to answer OpenPortAsk with
                    // OPEN_PORT_REPLY. Receive_SystemCommand turns that reply into
                    // SetMachineAsAvailable.
                    m_SystemCommand.OpenPortAsk(Convert.ToUInt32(((Object[])e.Parameters)[0]), IpdpEncoder.ConvertSocketStaticType((InfraSocketStaticType)((Object[])e.Parameters)[1]), out sequence);
                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Receive_ConnectionIsOpenned - Trying to Open a port on socket" + Convert.ToUInt32(((Object[])e.Parameters)[0]).ToString());
                }
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Rebuilds the logic-side list from scratch, as new wrappers of every entry in the
        /// communication object's list. Each lock is tried for up to 10 s. The copy happens only if
        /// both locks are obtained, so on a timeout the logic list keeps its previous contents and
        /// a critical entry names the lock that failed.
        /// </summary>
        private void UpdateInfoApplicationList()
        {
            try
            {
                const int _timeout = 10000; // 10 sec time out to access protected object

                // The logic list is locked before the communication list. Both TryEnter calls are
                // always attempted, so one may succeed while the other times out.
                bool m_InfoApplicationListLock = Monitor.TryEnter(m_InfoApplicationList, _timeout);
                bool m_RemoteComInfoApplicationListLock = Monitor.TryEnter(m_RemoteCom.InfoApplicationList, _timeout);

                try
                {
                    // If either lock is missing, the list is neither cleared nor refilled. Readers
                    // then keep seeing the old snapshot instead of a half-built one.
                    if ((m_RemoteComInfoApplicationListLock) && (m_InfoApplicationListLock))
                    {
                        m_InfoApplicationList.Clear();

                        foreach (IInfraInfoApplication temp in m_RemoteCom.InfoApplicationList)
                            m_InfoApplicationList.Add(FactoryPrivate.Instance.CreateILogicInfoApplication(temp));
                    }
                }
                finally
                {
                    // Each lock is released only if it was actually taken, and the finally block
                    // releases whichever locks were taken even when the copy throws.
                    if (m_RemoteComInfoApplicationListLock)
                    {
                        Monitor.Exit(m_RemoteCom.InfoApplicationList);
                    }
                    if (m_InfoApplicationListLock)
                    {
                        Monitor.Exit(m_InfoApplicationList);
                    }
                }

                const String _timeoutMessage = "Locking failure in UpdateInfoApplicationList for: ";

                // These checks run after the locks are released, so a logging delay does not hold
                // either list.
                if (m_RemoteComInfoApplicationListLock == false)
                {
                    InfraStaticPublic.Instance.Log.AddCritical(m_LogType, _timeoutMessage + "m_RemoteCom.InfoApplicationList");
                }
                if (m_InfoApplicationListLock == false)
                {
                    InfraStaticPublic.Instance.Log.AddCritical(m_LogType, _timeoutMessage + "m_InfoApplicationList");
                }
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Handles a closed connection. e.Parameters holds machine ID, socket type, status and
        /// application entry at indexes 0 to 3. Only a connection whose status was Available is
        /// marked Closed and reported through Event_ApplicationNoMoreAvailable. Other statuses
        /// refresh the logic list and do nothing else.
        /// </summary>
        public void Receive_ConnectionClosed(IInfraRemoteCom sender, IInfraEventData e)
        {
            UInt32 currentMachineID = 0;
            InfraSocketStaticType currentSocketType = InfraSocketStaticType.Unknown;

            InfraStatus connectionStatus = InfraStatus.Unknown;

            IInfraInfoApplication currentApplication = null;
            UInt32 machineSerialNumLost = 0;

            try
            {
                UpdateInfoApplicationList();

                // The machine ID is unboxed directly as UInt32, so the element must be a boxed
                // UInt32. The status, by contrast, goes through Convert.ToInt32 and accepts any
                // numeric type.
                currentMachineID = (UInt32) ((Object[])e.Parameters)[0];
                currentSocketType = (InfraSocketStaticType) ((Object[])e.Parameters)[1];
                connectionStatus = (InfraStatus) Convert.ToInt32(((Object[])e.Parameters)[2]);
                currentApplication = (IInfraInfoApplication) ((Object[])e.Parameters)[3];

                if (connectionStatus == InfraStatus.Available)
                {
                    bool _processLock = false;
                    int _resultIndex;
                    try
                    {
                        // The lock is taken with an explicit Monitor.Enter and a flag, so the
                        // finally block releases it only if Enter succeeded.
                        Monitor.Enter(m_RemoteCom.InfoApplicationList);
                        _processLock = true;

                        _resultIndex = m_RemoteCom.GetApplicationListId(currentMachineID, currentSocketType);

                        if (_resultIndex >= 0)
                        {
                            m_RemoteCom.InfoApplicationList[_resultIndex].Status = InfraStatus.Closed;
                            // TryParse sets machineSerialNumLost to 0 when the stored serial
                            // number is not a UInt32, so the event then carries 0. An entry that
                            // is not found also leaves it at 0.
                            if (UInt32.TryParse(m_RemoteCom.InfoApplicationList[_resultIndex].SerialNum, out machineSerialNumLost) == false)
                            {
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, "LogicIpdp TryParse(m_RemoteCom.InfoApplicationList[ResultIndex].SerialNum, out machineSerialNumLost) FAILED!");
                            }
                        }
                    }
                    finally
                    {
                        if (_processLock)
                        {
                            Monitor.Exit(m_RemoteCom.InfoApplicationList);
                        }
                    }

                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, "LogicIpdp - Send Event_ApplicationNoMoreAvailable on socket " + currentMachineID.ToString() + " - " + currentSocketType.ToString());
                    // The event data includes the machine, socket type, application and parsed
                    // serial number. RaiseEvent_ApplicationNoMoreAvailable refreshes the logic
                    // list again before queueing the event.
                    RaiseEvent_ApplicationNoMoreAvailable(this, FactoryPrivate.Instance.CreateILogicEventData(0, currentMachineID, currentSocketType, currentApplication, machineSerialNumLost));
                }
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Refreshes the logic list and queues Event_IpdpConnectionChanged with null event data, so
        /// its handlers get no details about what changed.
        /// </summary>
        public void Receive_IpdpConnectionChanged(IInfraRemoteCom sender, IInfraEventData e)
        {
            try
            {
                UpdateInfoApplicationList();
                RaiseEvent_IpdpConnectionChanged(this, null);

            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Hands out the current counter value and then advances it. Once the counter reaches
        /// uint.MaxValue, it is set back to 1 first. Starting from 1, calls return 1, 2, 3 and so
        /// on; when the counter holds 4294967295, the call returns 1 and leaves 2.
        /// </summary>
        public uint GetNextTicket()
        {
            try
            {
                if (m_Ticket >= uint.MaxValue)
                {
                    m_Ticket = 1;
                }
                return m_Ticket++;
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
                return 0;
            }
        }

        /// <summary>
        /// Adds a new entry after a single pass over the list under its lock. The pass drops
        /// entries older than 5000 ms, counted as lost by timeout, and entries with the same
        /// machine, application, ticket and family, counted as lost by reuse. The new entry always
        /// goes at the end.
        /// </summary>
        public void AddfieldSelectorCommandSend(InfoFieldSelectorCommandSend _InfoFieldSelectorCommandSend)
        {
            int i;
            DateTime _dateTime = DateTime.Now;
            bool _remove = false;
            try
            {
                lock (aFieldSelectorCommandSend)
                {
                    _remove = false;
                    for (i = 0; i < aFieldSelectorCommandSend.Count; i++)
                    {
                        // Age is measured against a single timestamp taken on entry. An entry
                        // stored at 10:00:00.000 and checked at 10:00:05.001 is 5001 ms old and
                        // removed, while one exactly 5000 ms old is kept.
                        if ((_dateTime - aFieldSelectorCommandSend[i].Now) > TimeSpan.FromMilliseconds(5000)) // Remove after 5s
                        {
                            aFieldSelectorCommandSend.RemoveAt(i);
                            // Stepping i back after RemoveAt makes the next iteration look at the
                            // element that moved into the removed slot, so no entry is skipped.
                            i--;
                            m_LostCommandByTimeOut++;
                            _remove = true;
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Remove Field Selector because of TimeOut command with  for Famille " + _InfoFieldSelectorCommandSend.FamilleNum.ToString() + " On Machine " + _InfoFieldSelectorCommandSend.MachineID.ToString());
                        }
                        else if ((aFieldSelectorCommandSend[i].MachineID == _InfoFieldSelectorCommandSend.MachineID) && (aFieldSelectorCommandSend[i].ApplicationID == _InfoFieldSelectorCommandSend.ApplicationID) && (aFieldSelectorCommandSend[i].Ticket == _InfoFieldSelectorCommandSend.Ticket) && (aFieldSelectorCommandSend[i].FamilleNum == _InfoFieldSelectorCommandSend.FamilleNum))
                        {
                            aFieldSelectorCommandSend.RemoveAt(i);
                            i--;
                            m_LostCommandByReusing++;
                            _remove = true;
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Remove Field Selector because of ReUsing command with  for Famille " + _InfoFieldSelectorCommandSend.FamilleNum.ToString() + " On Machine " + _InfoFieldSelectorCommandSend.MachineID.ToString());
                        }
                        if (_remove) { aFieldSelectorCommandSend.TrimToSize(); }
                    }
                    // The new entry is added even when nothing was removed, so the list grows by
                    // one on every call and shrinks only through purging or
                    // FindfieldSelectorCommandSend.
                    aFieldSelectorCommandSend.Add(_InfoFieldSelectorCommandSend);
                }
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }


        /// <summary>
        /// Removes and returns the first entry that matches machine, application and ticket.
        /// Returns null when nothing matches or an exception is caught. Because the entry is
        /// removed, a second call with the same key finds nothing, unless a duplicate was stored
        /// with a different family.
        /// </summary>
        public InfoFieldSelectorCommandSend FindfieldSelectorCommandSend(UInt32 _MachineID, InfraSocketStaticType _ApplicationID, uint _Ticket)
        {
            int i;
            InfoFieldSelectorCommandSend _InfoFieldSelectorCommandSend = null;
            try
            {
                lock (aFieldSelectorCommandSend)
                {
                    for (i = 0; i < aFieldSelectorCommandSend.Count; i++)
                    {
                        // The family is not compared here, unlike in AddfieldSelectorCommandSend.
                        // The socket type argument is converted to the logic enum before being
                        // compared with ApplicationID.
                        if ((aFieldSelectorCommandSend[i].MachineID == _MachineID) && (aFieldSelectorCommandSend[i].ApplicationID == IpdpEncoder.ConvertSocketStaticType(_ApplicationID)) && (aFieldSelectorCommandSend[i].Ticket == _Ticket))
                        {
                            _InfoFieldSelectorCommandSend = aFieldSelectorCommandSend[i];
                            aFieldSelectorCommandSend.RemoveAt(i);
                            break;
                        }
                    }
                }
                return _InfoFieldSelectorCommandSend;
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
                return null;
            }
        }

        /// <summary>
        /// Sends a ping ask and returns straight away. The reply is handled later by
        /// Receive_SystemCommand through ReceivePing. The result is -1 after sending and -2 if an
        /// exception was caught. PingList is cleared first, so it traces only this ping.
        /// </summary>
        public double Ping(UInt32 _MachineID, LogicSocketStaticType _ApplicationID)
        {
            try
            {
                UInt32 _sequence;
                double _result = -1;

                // The list is cleared before sending, so a reply handled quickly on the
                // high-priority thread is added after this clear, not lost by it.
                PingList.Clear();
                m_SystemCommand.PingAsk(_MachineID, _ApplicationID, out _sequence);
                InfraStaticPublic.Instance.Monitoring.SendMessage(this, "Send Ping on " + _MachineID.ToString() + " - " + _ApplicationID.ToString() + " with ticket " + _sequence.ToString());

                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Send Ping from " + _MachineID.ToString() + " - " + _ApplicationID.ToString() + " on ticket " + _sequence.ToString());
                PingList.Add("Send Ping on " + _MachineID.ToString() + " - " + _ApplicationID.ToString() + " on ticket " + _sequence.ToString() + " at time " + DateTime.Now.ToString());

                return _result;
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
                return -2;
            }
        }

        public double PingLSM(UInt32 _MachineID, LogicSocketStaticType _ApplicationID)
        {
            try
            {
                UInt32 _sequence;
                double _result = -1;

                PingList.Clear();
                m_SystemCommand.PingLSMAsk(_MachineID, _ApplicationID, out _sequence);
                InfraStaticPublic.Instance.Monitoring.SendMessage(this, "Sending Ping LSM on " + _MachineID.ToString() + " - " + _ApplicationID.ToString() + " with ticket " + _sequence.ToString());
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Send Ping LSM from " + _MachineID.ToString() + " - " + _ApplicationID.ToString() + " on ticket " + _sequence.ToString());
                PingList.Add("Send Ping LSM on " + _MachineID.ToString() + " - " + _ApplicationID.ToString() + " on ticket " + _sequence.ToString());

                return _result;
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
                return -2;
            }
        }

        /// <summary>
        /// Handles every decoded system command. Parameters[0] is the message info with machine,
        /// application and ticket, and for OPEN_PORT_REPLY parameters[1] is an object array of
        /// reply fields. Asks are answered straight away; replies update the application list
        /// through SetMachineAsAvailable or ReceivePing.
        /// </summary>
        private void Receive_SystemCommand(ILogicSystemCommand sender, ILogicEventData e)
        {
            try
            {
                int _command = e.Commande;
                // The message info is cast again for each field. An element that is not an
                // ILogicMsgInfo throws InvalidCastException, which the catch below logs.
                UInt32 _MachineId = ((ILogicMsgInfo)((Object[])e.Parameters)[0]).MachineID;

                LogicSocketStaticType _ApplicationID = ((ILogicMsgInfo)((Object[])e.Parameters)[0]).ApplicationID;
                bool _HasTimeStamp = ((ILogicMsgInfo)((Object[])e.Parameters)[0]).HasTimeStamp;
                ILogicTimeStamp _TimeStamp = ((ILogicMsgInfo)((Object[])e.Parameters)[0]).TimeStamp;
                UInt32 _Ticket = ((ILogicMsgInfo)((Object[])e.Parameters)[0]).Ticket;

                switch (_command)
                {
                    // The reply reuses the incoming ticket so the peer can match it, and it
                    // carries this machine's MAC address and both stored version objects.
                    case (byte)LogicSysCommandIpdp.OPEN_PORT_ASK:
                        m_SystemCommand.OpenPortReply(_MachineId, _ApplicationID, _Ticket, "", m_MACAddress,
                                                m_CurrentVersionIpdp, m_CurrentVersionApp,
                                                0, 0);
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Receive_SystemCommand - Reply to open port on socket" + _MachineId.ToString() + " - " + _ApplicationID.ToString());
                        break;

                    case (byte)LogicSysCommandIpdp.OPEN_PORT_REPLY:
                        {
                            // The reply fields are read by position: name, serial number, two
                            // versions, user number and status, with both bytes unboxed directly.
                            // A different element type or a shorter array throws and is logged by
                            // the catch below.
                            Object[] parameters = ((Object[])((Object[])e.Parameters)[1]);
                            String _Name = (String)parameters[0];
                            String _SerialNum = (String)parameters[1];
                            IInfraVersion _VersionIpdp = (IInfraVersion)parameters[2];
                            IInfraVersion _VersionApp = (IInfraVersion)parameters[3];
                            byte _NumUser = (byte)parameters[4];
                            byte _Status = (byte)parameters[5];
                            InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Receive_SystemCommand - Receive the reply to open port on socket" + _MachineId.ToString() + " - " + _ApplicationID.ToString());
                            SetMachineAsAvailable(_MachineId, _ApplicationID, _Name, _SerialNum, _VersionIpdp, _VersionApp, _Status);
                        }
                        break;

                    // The ask is answered first. ReceivePing is still called with the ask's
                    // ticket, and a monitoring message is sent only if no application entry
                    // carries that ticket.
                    case (byte)LogicSysCommandIpdp.PING_ASK:
                        m_SystemCommand.PingReply(_MachineId, _ApplicationID, _Ticket);
                        if (ReceivePing(_Ticket) == false) { InfraStaticPublic.Instance.Monitoring.SendMessage(this, "Ask Ping on " + _MachineId.ToString() + " - " + _ApplicationID.ToString().ToString() + " with ticket " + _Ticket.ToString()); }
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Ask Ping from " + _MachineId.ToString() + " - " + _ApplicationID.ToString() + " on ticket " + _Ticket.ToString());
                        PingList.Add("Ask Ping on " + _MachineId.ToString() + " - " + _ApplicationID.ToString() + " on ticket " + _Ticket.ToString() + " at time " + DateTime.Now.ToString());
                        break;

                    // A reply whose ticket matches a stored PingTicket updates that entry's
                    // round-trip times. An unmatched reply is reported as a monitoring message
                    // instead.
                    case (byte)LogicSysCommandIpdp.PING_REPLY:
                        if (ReceivePing(_Ticket) == false) { InfraStaticPublic.Instance.Monitoring.SendMessage(this, "Receive Ping on " + _MachineId.ToString() + " - " + _ApplicationID.ToString().ToString() + " with ticket " + _Ticket.ToString()); }
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Receive Ping from " + _MachineId.ToString() + " - " + _ApplicationID.ToString() + " on ticket " + _Ticket.ToString());
                        PingList.Add("Receive Ping from " + _MachineId.ToString() + " - " + _ApplicationID.ToString() + " on ticket " + _Ticket.ToString() + " at time " + DateTime.Now.ToString());
                        break;

                    case (byte)LogicSysCommandIpdp.PINGLSM_ASK:
                        m_SystemCommand.PingLSMReply(_MachineId, _ApplicationID, _Ticket);
                        if (ReceivePing(_Ticket) == false) { InfraStaticPublic.Instance.Monitoring.SendMessage(this, "Ask Ping LSM on " + _MachineId.ToString() + " - " + _ApplicationID.ToString().ToString() + " with ticket " + _Ticket.ToString()); }
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Ask Ping LSM from " + _MachineId.ToString() + " - " + _ApplicationID.ToString() + " on ticket " + _Ticket.ToString());
                        PingList.Add("Ask Ping LSM from " + _MachineId.ToString() + " - " + _ApplicationID.ToString() + " on ticket " + _Ticket.ToString() + " at time " + DateTime.Now.ToString());
                        break;

                    case (byte)LogicSysCommandIpdp.PINGLSM_REPLY:
                        if (ReceivePing(_Ticket) == false) { InfraStaticPublic.Instance.Monitoring.SendMessage(this, "Receive Ping LSM on " + _MachineId.ToString() + " - " + _ApplicationID.ToString().ToString() + " with ticket " + _Ticket.ToString()); }
                        InfraStaticPublic.Instance.Log.AddLog(m_LogType, "Receive Ping LSM from " + _MachineId.ToString() + " - " + _ApplicationID.ToString() + " on ticket " + _Ticket.ToString());
                        PingList.Add("Receive Ping LSM from " + _MachineId.ToString() + " - " + _ApplicationID.ToString() + " on ticket " + _Ticket.ToString() + " at time " + DateTime.Now.ToString());
                        break;
                }
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Looks up the entry under the list lock, then updates it outside the lock. It sets
        /// Available status, name, trimmed serial number, versions, user number and the ping flag,
        /// then queues Event_ApplicationAvailable. If the machine and socket pair has no entry,
        /// nothing changes and no event is raised.
        /// </summary>
        private void SetMachineAsAvailable(UInt32 MachineID, LogicSocketStaticType ApplicationID, String _Name, String _SerialNum, IInfraVersion _VersionIpdp, IInfraVersion _VersionApp, byte _NumUser)
        {
            int i = 0;
            IInfraInfoApplication _InfraInfoApp = null;

            try
            {
                // Only the index lookup and the reference fetch run under the lock. The field
                // writes below happen after it is released.
                lock (m_RemoteCom.InfoApplicationList)
                {
                    i = m_RemoteCom.GetApplicationListId(MachineID, IpdpEncoder.ConvertSocketStaticType(ApplicationID));
                    if (i >= 0)
                    {
                        _InfraInfoApp = m_RemoteCom.InfoApplicationList[i];
                    }
                }

                if (_InfraInfoApp != null)
                {
                    // The serial number is cut at its first NUL character when that character is
                    // not the first one. For example, "1234" followed by NUL padding becomes
                    // "1234". A string without NUL is kept whole.
                    int _index = _SerialNum.IndexOf('\x00');
                    if (_index > 0)
                    {
                        _SerialNum = _SerialNum.Substring(0, _index);
                    }
                    // PingWasReceived is set together with Available, so an application that has
                    // just become available counts as answered.
                    _InfraInfoApp.Status = InfraStatus.Available;
                    _InfraInfoApp.Name = _Name;
                    _InfraInfoApp.SerialNum = _SerialNum;
                    _InfraInfoApp.VersionIpdp = _VersionIpdp;
                    _InfraInfoApp.VersionApplication = _VersionApp;
                    _InfraInfoApp.NumUser = _NumUser;
                    _InfraInfoApp.PingWasReceived = true;

                    InfraStaticPublic.Instance.Log.AddLog(m_LogType, "LogicIpdp - Send Event_ApplicationAvailable on " + _InfraInfoApp.IdMachine + " - " + _InfraInfoApp.IdSocketStatic);
                    // The event data is built from the entry's own IdMachine and IdSocketStatic,
                    // not from the method's arguments.
                    RaiseEvent_ApplicationAvailable(this, FactoryPrivate.Instance.CreateILogicEventData(0, _InfraInfoApp.IdMachine, _InfraInfoApp.IdSocketStatic, _InfraInfoApp));
                }
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Static loop run by the event thread. It waits for the launch event, dequeues one element
        /// at a time under the queue lock, and raises each element's IPEvent with the stored sender
        /// and data. It resets the launch event after draining, and leaves the loop on
        /// ThreadAbortException.
        /// </summary>
        protected static void SendEvent()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        // The 5000 ms timeout makes the loop check Count at least every 5 s, even
                        // without a Set.
                        if (m_QueueEvent.Count == 0)
                        {
                            m_ManualResetLaunchEvent.WaitOne(5000, true);
                        }
                        while (m_QueueEvent.Count != 0)
                        {
                            EventDataQueueElement temp;
                            lock (m_QueueEvent)
                            {
                                temp = m_QueueEvent.Dequeue();
                            }
                            
                            // Elements with no event or no handler object are dropped without
                            // raising anything.
                            if ((temp != null) && (temp.evHandler != null))
                            {
                                temp.evHandler.RaiseEvent(temp.LogicIpdp, temp.evData);
                            }
                        }
                        // The reset comes after the inner loop found the queue empty. An element
                        // enqueued after that check but before the reset is handled on the next
                        // pass, at most 5 s later.
                        m_ManualResetLaunchEvent.Reset();
                    }
                    catch (ThreadAbortException)
                    {
                        break;
                    }
                    catch (Exception Exc)
                    {
                        InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
                    }
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Refreshes the logic list before queueing, so handlers that read InfoApplicationList see
        /// the newly available application. The event itself is raised later, on the SendEvent
        /// thread.
        /// </summary>
        protected void RaiseEvent_ApplicationAvailable(ILogicIpdpStaticPrivate _LogicIpdp, ILogicEventData _evData)
        {
            try
            {
                UpdateInfoApplicationList();

                lock (m_QueueEvent)
                {
                    m_QueueEvent.Enqueue(new EventDataQueueElement(_LogicIpdp, _evData, Event_ApplicationAvailable));
                }

                m_ManualResetLaunchEvent.Set();
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        protected void RaiseEvent_ApplicationNoMoreAvailable(ILogicIpdpStaticPrivate _LogicIpdp, ILogicEventData _evData)
        {
            try
            {
                UpdateInfoApplicationList();

                lock (m_QueueEvent)
                {
                    m_QueueEvent.Enqueue(new EventDataQueueElement(_LogicIpdp, _evData, Event_ApplicationNoMoreAvailable));
                }

                m_ManualResetLaunchEvent.Set();
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Unlike the two availability raisers, this one does not refresh the list itself. Its only
        /// caller, Receive_IpdpConnectionChanged, refreshes the list just before calling it.
        /// </summary>
        protected void RaiseEvent_IpdpConnectionChanged(ILogicIpdpStaticPrivate _LogicIpdp, ILogicEventData _evData)
        {
            try
            {
                lock (m_QueueEvent)
                {
                    m_QueueEvent.Enqueue(new EventDataQueueElement(_LogicIpdp, _evData, Event_IpdpConnectionChanged));
                }

                m_ManualResetLaunchEvent.Set();
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        #region InfraMonitoring.IInfraMonitorable Members

        /// <summary>
        /// Runs a command chosen on a monitoring page. A typed command with ID 0 comes from the
        /// per-application list and starts a ping. An untyped command comes from the grid and sets
        /// the debug level. Unknown numbers are ignored, and exceptions from bad row data are
        /// logged.
        /// </summary>
        public void ExecuteCommand(int _IDSession, IInfraCommand _Command)
        {
            try
            {
                // ID 0 is the id given to the "Configuration" list in GetData, so only rows of
                // that list reach the ping branch.
                if ((_Command.Type != default(InfraValueType)) && (_Command.ID == 0))
                {
                    switch (_Command.NumCommand)
                    {
                        case (int)NumCommand.PING:
                            // RowData[0] is the "IdMachine Long" column and RowData[2] is the
                            // "Listener byte" column of that list. The byte is cast straight back
                            // to the socket type, so a row showing machine 5 and listener 3 pings
                            // machine 5 on socket type 3.
                            Ping(Convert.ToUInt32(_Command.RowData[0]), (LogicSocketStaticType)Convert.ToByte(_Command.RowData[2]));
                            break;

                        case (int)NumCommand.PING_LSM:
                            PingLSM(Convert.ToUInt32(_Command.RowData[0]), (LogicSocketStaticType)Convert.ToByte(_Command.RowData[2]));
                            break;
                    }
                }
                else if (_Command.Type == default(InfraValueType))
                {
                    // Each debug command stores one LogicIpdp.LogLevel value in the static level,
                    // which every instance shares.
                    switch (_Command.NumCommand)
                    {
                        case (int)NumCommand.DEBUGLEVEL_VERBOSE:
                            IpdpDebugLevel = (int)LogicIpdp.LogLevel.DDVERBOSE;
                            break;

                        case (int)NumCommand.DEBUGLEVEL_NORMAL:
                            IpdpDebugLevel = (int)LogicIpdp.LogLevel.DDNORMAL;
                            break;

                        case (int)NumCommand.DEBUGLEVEL_LIGHT:
                            IpdpDebugLevel = (int)LogicIpdp.LogLevel.DDLIGHT;
                            break;

                        case (int)NumCommand.DEBUGLEVEL_NONE:
                            IpdpDebugLevel = (int)LogicIpdp.LogLevel.DDNONE;
                            break;
                    }
                }
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Resets the shared ticket counters, the ping trace and the debug counters, then attaches
        /// the static network and system event handlers. It does not create the communication
        /// object; Init does that.
        /// </summary>
        public IpdpStatic()
            : base()
        {
            try
            {
                // Tickets start at 1, so the first GetNextTicket call returns 1.
                m_Ticket = 1;
                m_LastTicketDecode = 1;

                // For IpdpConnected event
                m_PingList = new List<String>();

                // For debug
                m_ReceivedMessage = 0;
                m_ReceivedMessageHighPriority = 0;
                m_ReceivedMessageWithError = 0;
                m_ReceivedMessageWithCatch = 0;
                m_SendMessage = 0;

                // For IpAddress change
                NetworkChange.NetworkAddressChanged += new NetworkAddressChangedEventHandler(AddressChangedCallback);
                // These are static handlers on static events, so each construction adds one more
                // subscription and each Dispose removes one.
                NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(AvailabilityChanged);
                Microsoft.Win32.SystemEvents.TimeChanged +=new EventHandler(SystemEvents_TimeChanged);
                Microsoft.Win32.SystemEvents.SessionEnding +=new Microsoft.Win32.SessionEndingEventHandler(SystemEvents_SessionEnding);
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Fills the monitoring grid with this object's identifiers, counters, queue sizes and
        /// thread states, plus the debug-level commands. It then adds two lists: the communication
        /// layer's application entries with ping commands, and the logic copies. An exception at
        /// any step is logged, and whatever was added up to that point is kept.
        /// </summary>
        public void GetData(InfraMonitoringType _Type, ref IInfraGrid _Grid, ref IInfraLists _List)
        {
            try
            {
                // 
                // LogicIpdpStatic
                // 
                _Grid.AddValue("MachineID", MachineID.ToString());

                // The masked ID is wrapped in its own try, so a failure here does not stop the
                // rest of the grid.
                try
                {
                    // The mask keeps the low 31 bits. For example, 0x80000005 is shown as
                    // 2147483653 in the line above and as 5 here.
                    _Grid.AddValue("MachineID Short", (MachineID & 0x7FFFFFFF).ToString());
                }
                catch (Exception Exc)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
                }
                // Workgroup, MyCurrentSocketStatic and the queue and thread values below all come
                // from the communication object, so they need Init to have run.
                _Grid.AddValue("Workgroup", Workgroup.ToString());
                _Grid.AddValue("SocketStatic", MyCurrentSocketStatic.ToString());

                _Grid.AddValue("Message Send", m_SendMessage.ToString());
                _Grid.AddValue("Message Received", m_ReceivedMessage.ToString());
                _Grid.AddValue("Message High Priority Received", m_ReceivedMessageHighPriority.ToString());
                _Grid.AddValue("Error while decoding", m_ReceivedMessageWithError.ToString());
                _Grid.AddValue("Catch while decoding", m_ReceivedMessageWithCatch.ToString());
                _Grid.AddValue("ThreadDequeueBufferIn Status", ThreadDequeueBufferInStatus.ToString());
                _Grid.AddValue("DataBufferIn Queue", DataBufferInQueue.Count.ToString());
                _Grid.AddValue("ThreadDequeueBufferInHighPriority Status", m_ThreadDequeueBufferInHighPriorityStatus.ToString());
                _Grid.AddValue("DataBufferIn HighPriority Queue", DataBufferInQueueHighPriority.Count.ToString());
                _Grid.AddValue("ThreadDequeueBufferOut Status Queue", ThreadDequeueBufferOutStatusQueue.ToString());
                _Grid.AddValue("DataBufferOut Queue", DataBufferOutQueue.Count.ToString());
                _Grid.AddValue("ThreadDequeueBufferOut Status Array", ThreadDequeueBufferOutStatusArray.ToString());
                _Grid.AddValue("DataBufferOut Array", DataBufferOutArray.Count.ToString());
                _Grid.AddValue("CounterTimer Manage Communication", CounterTimerManageCommunication.ToString());
                _Grid.AddValue("CounterTimer Verify Machine", CounterTimerVerifyMachine.ToString());
                _Grid.AddValue("Last Ticket Send", LastTicketSend.ToString());
                _Grid.AddValue("Last Ticket Receive", LastTicketReceive.ToString());
                _Grid.AddValue("Last Ticket Decode", LastTicketDecode.ToString());
                _Grid.AddValue("Field Selector CommandSend Lenght", FieldSelectorCommandSendLenght.ToString());
                _Grid.AddValue("Lost Command By TimeOut", LostCommandByTimeOut.ToString());
                _Grid.AddValue("Lost Command By Reusing", LostCommandByReusing.ToString());
                _Grid.AddValue("PingTime", IpRemoteCom.PingTime.ToString());
                _Grid.AddValue("PingTimeMax", IpRemoteCom.PingTimeMax.ToString());

                // The grid commands carry no type, which is what sends them to the debug-level
                // branch of ExecuteCommand.
                _Grid.AddCommand((int)NumCommand.DEBUGLEVEL_VERBOSE, "Set debug level to Debug verbose");
                _Grid.AddCommand((int)NumCommand.DEBUGLEVEL_NORMAL, "Set debug level to Debug normal");
                _Grid.AddCommand((int)NumCommand.DEBUGLEVEL_LIGHT, "Set debug level to Debug light");
                _Grid.AddCommand((int)NumCommand.DEBUGLEVEL_NONE, "Set debug level to none");

                //
                // InfraInfoApplication of remote
                //
                Color _rowcolor;
                String _type;
                String _initialize;
                String _status;
                // The list id is 0, which ExecuteCommand requires for its ping branch.
                IInfraList _InfraInfoApplication = InfraFactoryPublic.Instance.CreateIInfraList("GetData", 0, "Configuration");
                _InfraInfoApplication.AddColumn("IdMachine Long");
                _InfraInfoApplication.AddColumn("IdMachine short");
                _InfraInfoApplication.AddColumn("Listener byte");
                _InfraInfoApplication.AddColumn("Listener");
                _InfraInfoApplication.AddColumn("Type");
                _InfraInfoApplication.AddColumn("Initialize");
                _InfraInfoApplication.AddColumn("Status");
                _InfraInfoApplication.AddColumn("TimeStampLastStep");
                _InfraInfoApplication.AddColumn("TimeStampNextStep");
                _InfraInfoApplication.AddColumn("Counter");
                _InfraInfoApplication.AddColumn("Name");
                _InfraInfoApplication.AddColumn("SerialNum");
                _InfraInfoApplication.AddColumn("NumUser");
                _InfraInfoApplication.AddColumn("PingTicket");
                _InfraInfoApplication.AddColumn("PingTimeSend");
                _InfraInfoApplication.AddColumn("PingTimeReceive");
                _InfraInfoApplication.AddColumn("PingTime");
                _InfraInfoApplication.AddColumn("PingTimeMax");
                _InfraInfoApplication.AddColumn("PingWasReceived");

                foreach (IInfraInfoApplication item in IpRemoteCom.InfoApplicationList)
                {
                    // Available, Never and Loop are shown in green, Asked and Requested in yellow,
                    // Opened in orange, and Closed, Lost and any other status in red as "Error".
                    switch (item.Status)
                    {
                        case InfraStatus.Asked:
                            _status = "Asked";
                            _rowcolor = Color.Yellow;
                            break;

                        case InfraStatus.Closed:
                            _status = "Closed";
                            _rowcolor = Color.Red;
                            break;

                        case InfraStatus.Lost:
                            _status = "Lost";
                            _rowcolor = Color.Red;
                            break;

                        case InfraStatus.Never:
                            _status = "Never";
                            _rowcolor = Color.Green;
                            break;

                        case InfraStatus.Opened:
                            _status = "Opened";
                            _rowcolor = Color.Orange;
                            break;

                        case InfraStatus.Requested:
                            _status = "Requested";
                            _rowcolor = Color.Yellow;
                            break;

                        case InfraStatus.Available:
                            _status = "Available";
                            _rowcolor = Color.Green;
                            break;

                        case InfraStatus.Loop:
                            _status = "Loop";
                            _rowcolor = Color.Green;
                            break;

                        default:
                            _status = "Error";
                            _rowcolor = Color.Red;
                            break;
                    }

                    // The infrastructure socket types are mapped to the same short labels used for
                    // the logic enum in the second list. An application therefore shows the same
                    // Type in both lists, and any socket type not listed shows "UNKNW".
                    switch (item.IdSocketStatic)
                    {
                        case InfraSocketStaticType.Multicam:
                            _type = "XT";
                            break;

                        case InfraSocketStaticType.SynchroDB:
                            _type = "SDB";
                            break;

                        case InfraSocketStaticType.Routage:
                            _type = "RI";
                            break;

                        case InfraSocketStaticType.Scheduler:
                            _type = "ISCH";
                            break;

                        case InfraSocketStaticType.ClientIP:
                            _type = "IPD";
                            break;

                        case InfraSocketStaticType.VtrEngine:
                            _type = "VTR";
                            break;

                        default:
                            _type = "UNKNW";
                            break;
                    }

                    // InitializeByMe true is shown as "Oui" and false as "Non".
                    if (item.InitializeByMe == true)
                    {
                        _initialize = "Oui";
                    }
                    else
                    {
                        _initialize = "Non";
                    }

                    // The values follow the column order above. Column 0 and column 2 of each row
                    // are the two values ExecuteCommand reads back when a ping is started from
                    // that row.
                    _InfraInfoApplication.AddRow(_rowcolor
                      , item.IdMachine.ToString()
                      , (item.IdMachine & 0x7FFFFFFF).ToString()
                      , ((byte)item.IdSocketStatic).ToString()
                      , item.IdSocketStatic.ToString()
                      , _type
                      , _initialize
                      , _status
                      , item.TimeStampLastStep.ToString("HH:mm:ss")
                      , item.TimeStampNextStep.ToString("HH:mm:ss")
                      , item.Counter.ToString()
                      , item.Name.ToString()
                      , item.SerialNum.ToString()
                      , item.NumUser.ToString()
                      , item.PingTicket.ToString()
                      , item.PingTimeSend.ToString("HH:mm:ss:fff")
                      , item.PingTimeReceive.ToString("HH:mm:ss:fff")
                      , item.PingTime.ToString()
                      , item.PingTimeMax.ToString()
                      , item.PingWasReceived.ToString());
                }
                // Both ping commands are attached to this list, so they apply to a selected row
                // and arrive with that row's data.
                _InfraInfoApplication.AddCommand((int)NumCommand.PING, "Ping");
                _InfraInfoApplication.AddCommand((int)NumCommand.PING_LSM, "Ping LSM");
                _List.AddList(_InfraInfoApplication);

                //
                // Logic InfoApplication
                //
                _InfraInfoApplication = InfraFactoryPublic.Instance.CreateIInfraList("GetData", 1, "LogicInfoApp");
                // The second list, id 1, shows the snapshot built by UpdateInfoApplicationList.
                // Comparing it with the first list shows whether that snapshot lags behind the
                // communication layer.
                _InfraInfoApplication.AddColumn("IdMachine Long");
                _InfraInfoApplication.AddColumn("IdMachine short");
                _InfraInfoApplication.AddColumn("Listener byte");
                _InfraInfoApplication.AddColumn("Listener");
                _InfraInfoApplication.AddColumn("Type");
                _InfraInfoApplication.AddColumn("Status");
                _InfraInfoApplication.AddColumn("SerialNum");
                _InfraInfoApplication.AddColumn("NumUser");

                // The snapshot is read here without taking the lock that UpdateInfoApplicationList
                // uses when it rebuilds the list.
                foreach (ILogicInfoApplication item in m_InfoApplicationList)
                {
                    switch (item.Status)
                    {
                        case LogicStatus.ASKED:
                            _status = "Asked";
                            _rowcolor = Color.Yellow;
                            break;

                        case LogicStatus.CLOSED:
                            _status = "Closed";
                            _rowcolor = Color.Red;
                            break;

                        case LogicStatus.LOST:
                            _status = "Lost";
                            _rowcolor = Color.Red;
                            break;

                        case LogicStatus.NEVER:
                            _status = "Never";
                            _rowcolor = Color.Green;
                            break;

                        case LogicStatus.OPENED:
                            _status = "Opened";
                            _rowcolor = Color.Orange;
                            break;

                        case LogicStatus.REQUESTED:
                            _status = "Requested";
                            _rowcolor = Color.Yellow;
                            break;

                        case LogicStatus.AVAILABLE:
                            _status = "Available";
                            _rowcolor = Color.Green;
                            break;

                        case LogicStatus.LOOP:
                            _status = "Loop";
                            _rowcolor = Color.Green;
                            break;

                        default:
                            _status = "Error";
                            _rowcolor = Color.Red;
                            break;
                    }

                    switch (item.IdSocketStatic)
                    {
                        case LogicSocketStaticType.XT:
                            _type = "XT";
                            break;

                        case LogicSocketStaticType.SDB:
                            _type = "SDB";
                            break;

                        case LogicSocketStaticType.RI:
                            _type = "RI";
                            break;

                        case LogicSocketStaticType.ISCH:
                            _type = "ISCH";
                            break;

                        case LogicSocketStaticType.IPD:
                            _type = "IPD";
                            break;

                        case LogicSocketStaticType.VTR:
                            _type = "VTR";
                            break;

                        default:
                            _type = "UNKNW";
                            break;
                    }

                    _InfraInfoApplication.AddRow(_rowcolor
                      , item.IdMachine.ToString()
                      , (item.IdMachine & 0x7FFFFFFF).ToString()
                      , ((byte)item.IdSocketStatic).ToString()
                      , item.IdSocketStatic.ToString()
                      , _type
                      , _status
                      , item.SerialNum.ToString()
                      , item.NumUser.ToString());
                }
                _List.AddList(_InfraInfoApplication);
            }
            catch (Exception Exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exc);
            }
        }

        /// <summary>
        /// Returns the fixed name under which this object appears in monitoring, which is the same
        /// text as m_LogType.
        /// </summary>
        public String GetName()
        {
            return "LogicIpdp";
        }
        #endregion

    }// class
}
