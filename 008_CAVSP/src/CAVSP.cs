/*
 * Builds one messaging hub for the whole process on top of a shared CIpRemoteCom connection. The
 * first CAVSP built with the versioned constructor creates the connection, one object per message
 * family, a reader thread for incoming buffers and an event thread; later instances only join that
 * static state. Each incoming buffer wakes DoWorkDequeueBufferIn, which routes it by its Famille
 * byte to that family's DataReceived and, when the debug level allows, records it in bounded debug
 * lists. System messages come back through Receive_SystemCommand, which answers open-port and ping
 * requests and updates the shared application list, while availability and connection events are
 * queued and fired by SendEvent on its own thread. Outgoing commands take tickets from
 * GetNextTicket and wait in a list that drops entries after 5000 ms, and the class reports its
 * counters and history to the monitoring manager and runs that manager's ping and debug-level
 * commands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Threading;
using CLog = Log.CLog;
using RenlaNix;
using static RenlaNix.CUtilities;
using System.Reflection;
using TorvoLinReturnCode.IpRemoteCom;
using CIpRemoteCom;
using Status = CIpRemoteCom.CInfoApplication.Status;
using IpdDataObject;
using MonitoringManager;
using System.Management;
using System.Linq;
using Version = IpdDataObject.Version;

namespace CAVSP
{
    /// <summary>
    /// Nearly all state is static, so every instance reads the same connection, family objects,
    /// threads, counters and debug history. Instance members mostly forward to that shared state;
    /// only m_ApplicationName, m_Monitoring and m_CurrentVersion belong to a single instance, and
    /// of those only the first instance's values are ever sent to peers.
    /// </summary>
    [Serializable()]
    public class CAVSP : AVSPEncoder, IMonitorable, global::System.IDisposable
    {
        #region Constructor/Destructor

        public const byte AllMachineDestination = 255;
        public const byte AllSocketType = 255;


        private string m_ApplicationName;
        /// <summary>
        /// Window opened by ViewDebugWnd; kept so that a second call focuses the open window
        /// instead of creating another, and replaced once the window has been closed and disposed.
        /// </summary>
        private MonitoringForm m_Monitoring;

        /// <summary>
        /// Static handlers fired by the RaiseEvent_ methods. Subscribers run on the SendEvent
        /// thread, not on the thread that saw the change. The delegate is read when the event is
        /// queued, so a subscriber added after that moment does not receive that particular event.
        /// </summary>
        public static EventHandler Event_ApplicationAvailable;
        public static EventHandler Event_ApplicationNoMoreAvailable;
        public static EventHandler Event_AVSPConnectionChanged;

        /// <summary>
        /// Like every member that reads m_CIpRemoteCom, this throws NullReferenceException until an
        /// instance has been built with the versioned constructor, because only that constructor
        /// creates the connection.
        /// </summary>
        public bool ModeStandAlone
        {
            get
            {
                return (m_CIpRemoteCom.ModeStandAlone);
            }
        }

        /// <summary>
        /// Static, so code holding no CAVSP reference can read this machine's id from the shared
        /// connection; MyMachineID returns the same value through an instance.
        /// </summary>
        public static uint MachineID
        {
            get
            {
                return (m_CIpRemoteCom.MyMachineID);
            }
        }

        public static string Workgroup
        {
            get
            {
                return (m_CIpRemoteCom.Workgroup);
            }
        }

        /// <summary>
        /// Returns the connection's static socket byte; MyCurrentSocketStatic returns the same
        /// value widened to int.
        /// </summary>
        public static byte CurrentSocketStatic
        {
            get
            {
                return (m_CIpRemoteCom.MyCurrentSocketStatic);
            }
        }

        public uint MyMachineID
        {
            get
            {
                return (m_CIpRemoteCom.MyMachineID);
            }
        }
        public int MyCurrentSocketStatic
        {
            get
            {
                return (m_CIpRemoteCom.MyCurrentSocketStatic);
            }
        }
        /// <summary>
        /// Each family accessor returns a static object built once by the first instance, with that
        /// instance as its owner, so every instance hands back the very same object and its events.
        /// </summary>
        public SystemCommand SystemCommand
        {
            get
            {
                return (m_SystemCommand);
            }
        }
        public ACKRespond ACKRespond
        {
            get
            {
                return (m_ACKRespond);
            }
        }
        public NACKRespond NACKRespond
        {
            get
            {
                return (m_NACKRespond);
            }
        }
        public ProcessingRespond ProcessingRespond
        {
            get
            {
                return (m_ProcessingRespond);
            }
        }
        public EndProcessingRespond EndProcessingRespond
        {
            get
            {
                return (m_EndProcessingRespond);
            }
        }
        public IpClientRegistrationNotify IpClientRegistrationNotify
        {
            get
            {
                return (m_IpClientRegistrationNotify);
            }
        }
        public IpClientClipCommand IpClientClipCommand
        {
            get
            {
                return (m_IpClientClipCommand);
            }
        }
        public IpClientClipRespond IpClientClipRespond
        {
            get
            {
                return (m_IpClientClipRespond);
            }
        }
        public IpClientAssetItemNotify IpClientAssetItemNotify
        {
            get
            {
                return (m_IpClientAssetItemNotify);
            }
        }
        public IpClientGetDataCommand IpClientGetDataCommand
        {
            get
            {
                return (m_IpClientGetDataCommand);
            }
        }
        public IpClientGetDataNotify IpClientGetDataNotify
        {
            get
            {
                return (m_IpClientGetDataNotify);
            }
        }
        public IpClientGetDataRespond IpClientGetDataRespond
        {
            get
            {
                return (m_IpClientGetDataRespond);
            }
        }
        public IpClientBinCommand IpClientBinCommand
        {
            get
            {
                return (m_IpClientBinCommand);
            }
        }
        public IpClientBinNotify IpClientBinNotify
        {
            get
            {
                return (m_IpClientBinNotify);
            }
        }
        public IpClientDirectoryNotify IpClientDirectoryNotify
        {
            get
            {
                return (m_IpClientDirectoryNotify);
            }
        }
        public IpClientFileNotify IpClientFileNotify
        {
            get
            {
                return (m_IpClientFileNotify);
            }
        }
        public IpClientMetadataNotify IpClientMetadataNotify
        {
            get
            {
                return (m_IpClientMetadataNotify);
            }
        }

        public IpClientChannelNotify IpClientChannelNotify
        {
            get
            {
                return (m_IpClientChannelNotify);
            }
        }
        public IpClientEvnetroNotify IpClientEvnetroNotify
        {
            get
            {
                return (m_IpClientEvnetroNotify);
            }
        }
        public IpClientKeywordNotify IpClientKeywordNotify
        {
            get
            {
                return (m_IpClientKeywordNotify);
            }
        }
        public IpClientUserNotify IpClientUserNotify
        {
            get
            {
                return (m_IpClientUserNotify);
            }
        }
        public IpClientPlaylistCommand IpClientPlaylistCommand
        {
            get
            {
                return (m_IpClientPlaylistCommand);
            }
        }

        public IpClientVirtuelPlaylistElemCommand IpClientVirtuelPlaylistElemCommand
        {
            get
            {
                return m_IpClientVirtuelPlaylistElemCommand;
            }
        }

        public IpClientDirectoryCommand IpClientDirectoryCommand
        {
            get
            {
                return (m_IpClientDirectoryCommand);
            }
        }
        public IpClientFileCommand IpClientFileCommand
        {
            get
            {
                return (m_IpClientFileCommand);
            }
        }
        public IpClientPlayCommand IpClientPlayCommand
        {
            get
            {
                return (m_IpClientPlayCommand);
            }
        }
        public IpClientPlaylistRespond IpClientPlaylistRespond
        {
            get
            {
                return (m_IpClientPlaylistRespond);
            }
        }

        public IpClientPlaylistNotify IpClientPlaylistNotify
        {
            get
            {
                return (m_IpClientPlaylistNotify);
            }
        }

        public IpClientTimeLineCommand IpClientTimeLineCommand
        {
            get
            {
                return (m_IpClientTimeLineCommand);
            }
        }
        public IpClientTimeLineRespond IpClientTimeLineRespond
        {
            get
            {
                return (m_IpClientTimeLineRespond);
            }
        }

        public IpClientTimeLineNotify IpClientTimeLineNotify
        {
            get
            {
                return (m_IpClientTimeLineNotify);
            }
        }

        public IpClientLoggingCommand IpClientLoggingCommand
        {
            get
            {
                return (m_IpClientLoggingCommand);
            }
        }
        public IpClientLoggingRespond IpClientLoggingRespond
        {
            get
            {
                return (m_IpClientLoggingRespond);
            }
        }
        public IpClientLoggingNotify IpClientLoggingNotify
        {
            get
            {
                return (m_IpClientLoggingNotify);
            }
        }
        public IpClientVtrCommand IpClientVtrCommand
        {
            get
            {
                return (m_IpClientVtrCommand);
            }
        }
        public IpClientVtrNotify IpClientVtrNotify
        {
            get
            {
                return (m_IpClientVtrNotify);
            }
        }
        public IpClientCdm2Command IpClientCdm2Command
        {
            get
            {
                return (m_IpClientCdm2Command);
            }
        }
        public IpClientCdm2Respond IpClientCdm2Respond
        {
            get
            {
                return (m_IpClientCdm2Respond);
            }
        }
        public IpClientCdm2Notify IpClientCdm2Notify
        {
            get
            {
                return (m_IpClientCdm2Notify);
            }
        }

        public IpClientCydaRiaCommand IpClientCydaRiaCommand
        {
            get
            {
                return (m_IpClientCydaRiaCommand);
            }
        }

        public IpClientCydaRiaNotify IpClientCydaRiaNotify
        {
            get
            {
                return (m_IpClientCydaRiaNotify);
            }
        }

        public IpClientXMLUnitNotify IpClientXMLUnitNotify
        {
            get
            {
                return (m_IpClientXMLUnitNotify);
            }
        }

        public IpClientTargetHistoryJobNotify IpClientTargetHistoryJobNotify
        {
            get
            {
                return m_IpClientTargetHistoryJobNotify;
            }
        }

        public MulticamSystemCommand MulticamSystemCommand
        {
            get
            {
                return (m_MulticamSystemCommand);
            }
        }
        public MulticamSystemRespond MulticamSystemRespond
        {
            get
            {
                return (m_MulticamSystemRespond);
            }
        }
        public MulticamDBClipCommand MulticamDBClipCommand
        {
            get
            {
                return (m_MulticamDBClipCommand);
            }
        }
        public MulticamDBClipRespond MulticamDBClipRespond
        {
            get
            {
                return (m_MulticamDBClipRespond);
            }
        }
        public MulticamDBClipNotify MulticamDBClipNotify
        {
            get
            {
                return (m_MulticamDBClipNotify);
            }
        }
        public MulticamPlaylistCommand MulticamPlaylistCommand
        {
            get
            {
                return (m_MulticamPlaylistCommand);
            }
        }

        public MulticamPlaylistRespond MulticamPlaylistRespond
        {
            get
            {
                return (m_MulticamPlaylistRespond);
            }
        }

        public MulticamPlaylistNotify MulticamPlaylistNotify
        {
            get
            {
                return (m_MulticamPlaylistNotify);
            }
        }
        public MulticamTimeLineCommand MulticamTimeLineCommand
        {
            get
            {
                return (m_MulticamTimeLineCommand);
            }
        }
        public MulticamTimelineRespond MulticamTimelineRespond
        {
            get
            {
                return (m_MulticamTimelineRespond);
            }
        }
        public MulticamTimelineNotify MulticamTimelineNotify
        {
            get
            {
                return (m_MulticamTimelineNotify);
            }
        }
        public MulticamPlayCommand MulticamPlayCommand
        {
            get
            {
                return (m_MulticamPlayCommand);
            }
        }
        public MulticamPlayRespond MulticamPlayRespond
        {
            get
            {
                return (m_MulticamPlayRespond);
            }
        }
        public MulticamRecCommand MulticamRecCommand
        {
            get
            {
                return (m_MulticamRecCommand);
            }
        }
        public MulticamRecRespond MulticamRecRespond
        {
            get
            {
                return (m_MulticamRecRespond);
            }
        }
        //NetMOD
        public MulticamNetCommand MulticamNetCommand
        {
            get
            {
                return (m_MulticamNetCommand);
            }
        }
        //NetMOD
        public MulticamNetRespond MulticamNetRespond
        {
            get
            {
                return (m_MulticamNetRespond);
            }
        }
        //NetMOD
        public MulticamNetNotify MulticamNetNotify
        {
            get
            {
                return (m_MulticamNetNotify);
            }
        }

        public MulticamConfigCommand MulticamConfigCommand
        {
            get
            {
                return (m_MulticamConfigCommand);
            }
        }
        public MulticamGPICommand MulticamGPICommand
        {
            get
            {
                return (m_MulticamGPICommand);
            }
        }
        public MulticamGPIRespond MulticamGPIRespond
        {
            get
            {
                return (m_MulticamGPIRespond);
            }
        }
        public MulticamConfigRespond MulticamConfigRespond
        {
            get
            {
                return (m_MulticamConfigRespond);
            }
        }

        /// <summary>
        /// List of sent commands still waiting for a reply. AddfieldSelectorCommandSend and
        /// FindfieldSelectorCommandSend both lock on this object, so any other code that walks or
        /// changes it should take the same lock.
        /// </summary>
        public ArrayList aFieldSelectorCommandSend
        {
            get
            {
                return (m_aFieldSelectorCommandSend);
            }
        }

        /// <summary>
        /// Index of the matching entry in InfoApplicationList; the callers in this class treat a
        /// negative result as not found and skip the update.
        /// </summary>
        public int GetApplicationListId(uint IdMachine, byte IdSocketStatic)
        {
            return m_CIpRemoteCom.GetApplicationListId(IdMachine, IdSocketStatic);
        }

        public CInfoApplication GetInfoApplication(uint IdMachine, byte IdSocketStatic)
        {
            return m_CIpRemoteCom.GetInfoApplication(IdMachine, IdSocketStatic);
        }


        #endregion

        #region Network Acces


        public bool IsConnected
        {
            get
            {
                return (m_CIpRemoteCom.IsConnected);
            }
        }


        /// <summary>
        /// Ticket of the last buffer DoWorkDequeueBufferIn handled, set whether decoding succeeded
        /// or not; it starts at 1 before anything has been read.
        /// </summary>
        public uint LastTicketDecode
        {
            get
            {
                return m_LastTicketDecode;
            }
        }

        /// <summary>
        /// Returns m_Ticket, which is the value GetNextTicket will hand out next, not the one it
        /// handed out last; for example after tickets 1 and 2 have been issued this reads 3.
        /// </summary>
        public uint LastTicketSend
        {
            get
            {
                return (m_Ticket);
            }
        }
        public uint LastTicketReceive
        {
            get
            {
                return (m_CIpRemoteCom.LastTicketReceive);
            }
        }

        /// <summary>
        /// Number of waiting commands AddfieldSelectorCommandSend dropped because they were older
        /// than 5000 ms; LostCommandByReusing counts those it replaced because a new command had
        /// the same machine, application, ticket and family.
        /// </summary>
        public int LostCommandByTimeOut
        {
            get
            {
                return m_LostCommandByTimeOut;
            }
        }
        public int LostCommandByReusing
        {
            get
            {
                return m_LostCommandByReusing;
            }
        }


        /// <summary>
        /// Reads the count without taking the list lock, so it is only a snapshot for the monitor
        /// grid.
        /// </summary>
        public int FieldSelectorCommandSendLenght
        {
            get
            {
                return (aFieldSelectorCommandSend.Count);
            }
        }



        /// <summary>
        /// These lookups convert between machine id, serial number, user number and socket ids
        /// purely by forwarding to the shared connection; this class adds no checks of its own, so
        /// the result for an unknown value is whatever the connection returns.
        /// </summary>
        public uint GetMachineID(byte IdSocketDynamic)
        {
            return m_CIpRemoteCom.GetMachineID(IdSocketDynamic);
        }
        public uint GetMachineIDFromSerialNumber(int _SerialNumber)
        {
            return m_CIpRemoteCom.GetMachineIDFromSerialNumber(_SerialNumber);
        }
        public uint GetMachineIDFromNumUser(byte _NumUser)
        {
            return m_CIpRemoteCom.GetMachineIDFromNumUser(_NumUser);
        }

        public int GetSerialNumberFromMachineID(uint _MachineID)
        {
            return m_CIpRemoteCom.GetSerialNumberFromMachineID(_MachineID);
        }

        /// <summary>
        /// Static twin of GetSerialNumberFromMachineID for callers without an instance; it reads
        /// the same shared connection and has the same precondition that it exists.
        /// </summary>
        public static int sGetSerialNumberFromMachineID(uint _MachineID)
        {
            return m_CIpRemoteCom.GetSerialNumberFromMachineID(_MachineID);

        }

        public int GetSerialNumberFromNumUser(byte _NumUser)
        {
            return m_CIpRemoteCom.GetSerialNumberFromNumUser(_NumUser);
        }

        public uint GetNumUserFromSerialNumber(int _SerialNumber)
        {
            return m_CIpRemoteCom.GetNumUserFromSerialNumber(_SerialNumber);
        }
        public int GetNumUserFromMachineID(uint _MachineID)
        {
            return m_CIpRemoteCom.GetNumUserFromMachineID(_MachineID);
        }

        public CInfoApplication GetCInfoApplicationFromMachineName(string _MachineName)
        {
            return m_CIpRemoteCom.GetCInfoApplicationFromMachineName(_MachineName);
        }

        public int GetSocketStatic(int IdSocketDynamic)
        {
            return m_CIpRemoteCom.GetSocketStatic(IdSocketDynamic);
        }

        public int GetSocketType(int ByteIdSocketStatic)
        {
            return m_CIpRemoteCom.GetSocketType(ByteIdSocketStatic);
        }

        public int GetStatus(uint IdMachine, byte IdSocketStatic)
        {
            return m_CIpRemoteCom.GetStatus(IdMachine, IdSocketStatic);
        }

        /// <summary>
        /// Shared list of known remote applications. Code in this class locks this object before
        /// reading or changing entries, and users of this property should follow the same rule.
        /// </summary>
        public CInfoApplicationList InfoApplicationList
        {
            get
            {
                return (m_CIpRemoteCom.r_CInfoApplicationList);
            }
        }

        /// <summary>
        /// Incoming queue drained by the reader thread; each enqueue raises EventEnqueue, which
        /// OnrCDataBufferInEnqueue turns into a wake-up for that thread.
        /// </summary>
        public CDataBufferInQueue DataBufferInQueue
        {
            get
            {
                return (m_CIpRemoteCom.r_CDataBufferInQueue);
            }
        }
        public CDataBufferOutQueue DataBufferOutQueue
        {
            get
            {
                return (m_CIpRemoteCom.r_CDataBufferOutQueue);
            }
        }
        public CDataBufferOutArray DataBufferOutArray
        {
            get
            {
                return (m_CIpRemoteCom.r_CDataBufferOutArray);
            }
        }
        /// <summary>
        /// Sent to peers in OpenPortReply. Because Receive_SystemCommand is bound to the first
        /// instance, only the first instance's name is ever sent, whatever later instances set
        /// here.
        /// </summary>
        public string ApplicationName
        {
            get
            {
                return m_ApplicationName;
            }
            set
            {
                m_ApplicationName = value;
            }
        }

        /// <summary>
        /// Thread state and liveness of the connection's out-queue and out-array senders, shown in
        /// the monitor grid; ThreadDequeueBufferInStatus and ThreadDequeueBufferInAlive report this
        /// class's own reader thread instead.
        /// </summary>
        public ThreadState ThreadDequeueBufferOutStatusQueue
        {
            get
            {
                return m_CIpRemoteCom.ThreadDequeueBufferOutStatusQueue;
            }
        }

        public bool ThreadDequeueBufferOutAliveQueue
        {
            get
            {
                return m_CIpRemoteCom.ThreadDequeueBufferOutAliveQueue;
            }
        }


        public ThreadState ThreadDequeueBufferOutStatusArray
        {
            get
            {
                return m_CIpRemoteCom.ThreadDequeueBufferOutStatusArray;
            }
        }

        public bool ThreadDequeueBufferOutAliveArray
        {
            get
            {
                return m_CIpRemoteCom.ThreadDequeueBufferOutAliveArray;
            }
        }

        /// <summary>
        /// Reads the reader thread field directly, so after the last Dispose has set it to null
        /// this throws NullReferenceException.
        /// </summary>
        public ThreadState ThreadDequeueBufferInStatus
        {
            get
            {
                return m_ThreadDequeueBufferIn.ThreadState;
            }
        }

        public bool ThreadDequeueBufferInAlive
        {
            get
            {
                return m_ThreadDequeueBufferIn.IsAlive;
            }
        }
        /// <summary>
        /// Byte counters kept by the connection and shown by GetData; CounterTimerVerifyConnection
        /// reads this class's own static field rather than the connection.
        /// </summary>
        public byte CounterTimerVerifyMachine
        {
            get
            {
                return m_CIpRemoteCom.CounterTimerVerifyMachine;
            }
        }
        public byte CounterTimerManageCommunication
        {
            get
            {
                return m_CIpRemoteCom.CounterTimerManageCommunication;
            }
        }
        public byte CounterTimerVerifyConnection
        {
            get
            {
                return m_CounterTimerVerifyConnection;
            }
        }

        /// <summary>
        /// Number of live instances: both constructors add one, and Dispose subtracts one only for
        /// an instance still present in s_Instances.
        /// </summary>
        public int NbrInstance
        {
            get
            {
                return (m_NbrInstance);
            }
        }

        /// <summary>
        /// Text history of the latest ping exchange. Ping and PingLSM clear it before each send,
        /// Receive_SystemCommand appends incoming requests and replies, and every writer locks
        /// m_PingList, the same list object.
        /// </summary>
        public List<string> PingList
        {
            get
            {
                return (m_PingList);
            }
        }

        /// <summary>
        /// Exposes the shared connection itself; GetData reads PingTime, PingTimeMax and the
        /// application list through it.
        /// </summary>
        public CIpRemoteCom.CIpRemoteCom IpRemoteCom
        {
            get
            {
                return (m_CIpRemoteCom);
            }
        }

        #endregion

        #region AVSP Debug levels

        public static void DoWorkManageCommunication()
        {
        }
        //?? atention à la sérialisation ??
        static private Dictionary<string, List<string[]>> m_AvspDebugMessage = new Dictionary<string, List<string[]>>();
        /// <summary>
        /// Per-family debug history keyed by family class name, or by the family number as text
        /// when no name is known. Each list holds at most AvspDebugMaxMsg rows of date, machine,
        /// application and command. Writers lock the dictionary to add a family and lock each list
        /// to add rows, and GetData takes the same locks to copy them.
        /// </summary>
        static public Dictionary<string, List<string[]>> AvspDebugMessage
        {
            get { return m_AvspDebugMessage; }
            set { m_AvspDebugMessage = value; }
        }

        //?? atention à la sérialisation ??
        static private List<string[]> m_AvspDebugMessageAllFamilly = new List<string[]>();
        /// <summary>
        /// History across every family, capped at AvspDebugMaxMsgAllFamilly rows of five strings:
        /// date, machine, application, family and command.
        /// </summary>
        static public List<string[]> AvspDebugMessageAllFamilly
        {
            get { return m_AvspDebugMessageAllFamilly; }
            set { m_AvspDebugMessageAllFamilly = value; }
        }

        static private Dictionary<byte, KeyValuePair<String, Dictionary<byte, String>>> m_AvspDebugMessageFamillies;
        /// <summary>
        /// Maps a family number to its class name and a table of command number to CMD_ field name.
        /// ConstructDebugArray fills it and the same dictionary object is also given to
        /// CIpRemoteCom; it stays null until the first instance is built, which
        /// DoWorkDequeueBufferIn checks before every lookup.
        /// </summary>
        static public Dictionary<byte, KeyValuePair<String, Dictionary<byte, String>>> AvspDebugMessageFamillies
        {
            get { return m_AvspDebugMessageFamillies; }
            set { m_AvspDebugMessageFamillies = value; }
        }

        /// <summary>
        /// Threshold compared with each family's LogLevel in DoWorkDequeueBufferIn. The default 99
        /// is above every LogLevel the dispatch uses (0 or 2), so nothing is recorded until the
        /// monitor lowers it.
        /// </summary>
        static private int m_AvspDebugLevel = 99;
        static public int AvspDebugLevel
        {
            get { return m_AvspDebugLevel; }
            set { m_AvspDebugLevel = value; }
        }

        /// <summary>
        /// Cap for each per-family list: a row that brings a list to 101 entries removes the
        /// oldest, leaving 100.
        /// </summary>
        static private int m_AvspDebugMaxMsg = 100;
        static public int AvspDebugMaxMsg
        {
            get { return m_AvspDebugMaxMsg; }
            set { m_AvspDebugMaxMsg = value; }
        }

        /// <summary>
        /// Cap for the all-family list, trimmed the same way so it settles at 1000 rows.
        /// </summary>
        static private int m_AvspDebugMaxMsgAllFamilly = 1000;
        static public int AvspDebugMaxMsgAllFamilly
        {
            get { return m_AvspDebugMaxMsgAllFamilly; }
            set { m_AvspDebugMaxMsgAllFamilly = value; }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Family objects, one per message family; each parses buffers of its own FAMILLE_NUM in
        /// DataReceived. All are created by the first instance's constructor and called from the
        /// switch in DoWorkDequeueBufferIn.
        /// </summary>
        static private SystemCommand m_SystemCommand;

        static private ACKRespond m_ACKRespond;

        static private NACKRespond m_NACKRespond;
        static private ProcessingRespond m_ProcessingRespond;
        static private EndProcessingRespond m_EndProcessingRespond;
        static private IpClientAssetItemNotify m_IpClientAssetItemNotify;
        static private IpClientBinCommand m_IpClientBinCommand;
        static private IpClientBinNotify m_IpClientBinNotify;
        static private IpClientDirectoryNotify m_IpClientDirectoryNotify;
        static private IpClientFileNotify m_IpClientFileNotify;
        static private IpClientMetadataNotify m_IpClientMetadataNotify;
        static private IpClientChannelNotify m_IpClientChannelNotify;
        static private IpClientEvnetroNotify m_IpClientEvnetroNotify;
        static private IpClientKeywordNotify m_IpClientKeywordNotify;
        static private IpClientUserNotify m_IpClientUserNotify;
        static private IpClientClipCommand m_IpClientClipCommand;
        static private IpClientClipRespond m_IpClientClipRespond;
        static private IpClientGetDataCommand m_IpClientGetDataCommand;
        static private IpClientGetDataNotify m_IpClientGetDataNotify;
        static private IpClientGetDataRespond m_IpClientGetDataRespond;
        static private IpClientPlaylistCommand m_IpClientPlaylistCommand;
        static private IpClientVirtuelPlaylistElemCommand m_IpClientVirtuelPlaylistElemCommand;
        static private IpClientDirectoryCommand m_IpClientDirectoryCommand;
        static private IpClientPlayCommand m_IpClientPlayCommand;
        static private IpClientFileCommand m_IpClientFileCommand;
        static private IpClientPlaylistRespond m_IpClientPlaylistRespond;
        static private IpClientPlaylistNotify m_IpClientPlaylistNotify;
        static private IpClientTimeLineCommand m_IpClientTimeLineCommand;
        static private IpClientTimeLineRespond m_IpClientTimeLineRespond;
        static private IpClientTimeLineNotify m_IpClientTimeLineNotify;
        static private IpClientRegistrationNotify m_IpClientRegistrationNotify;
        static private IpClientLoggingCommand m_IpClientLoggingCommand;
        static private IpClientLoggingRespond m_IpClientLoggingRespond;
        static private IpClientLoggingNotify m_IpClientLoggingNotify;
        static private IpClientVtrCommand m_IpClientVtrCommand;
        static private IpClientVtrNotify m_IpClientVtrNotify;
        static private IpClientCdm2Command m_IpClientCdm2Command;
        static private IpClientCdm2Respond m_IpClientCdm2Respond;
        static private IpClientCdm2Notify m_IpClientCdm2Notify;
        static private IpClientCydaRiaCommand m_IpClientCydaRiaCommand;
        static private IpClientCydaRiaNotify m_IpClientCydaRiaNotify;
        static private IpClientXMLUnitNotify m_IpClientXMLUnitNotify;
        static private IpClientTargetHistoryJobNotify m_IpClientTargetHistoryJobNotify;
        static private MulticamSystemCommand m_MulticamSystemCommand;
        static private MulticamDBClipCommand m_MulticamDBClipCommand;
        static private MulticamPlaylistCommand m_MulticamPlaylistCommand;
        static private MulticamTimeLineCommand m_MulticamTimeLineCommand;
        static private MulticamPlayCommand m_MulticamPlayCommand;
        static private MulticamRecCommand m_MulticamRecCommand;
        static private MulticamConfigCommand m_MulticamConfigCommand;
        static private MulticamNetCommand m_MulticamNetCommand;
        static private MulticamSystemRespond m_MulticamSystemRespond;
        static private MulticamDBClipRespond m_MulticamDBClipRespond;
        static private MulticamPlaylistRespond m_MulticamPlaylistRespond;
        static private MulticamTimelineRespond m_MulticamTimelineRespond;
        static private MulticamTimelineNotify m_MulticamTimelineNotify;
        static private MulticamPlayRespond m_MulticamPlayRespond;
        static private MulticamRecRespond m_MulticamRecRespond;
        static private MulticamConfigRespond m_MulticamConfigRespond;
        static private MulticamNetRespond m_MulticamNetRespond;
        static private MulticamDBClipNotify m_MulticamDBClipNotify;
        static private MulticamPlaylistNotify m_MulticamPlaylistNotify;
        static private MulticamNetNotify m_MulticamNetNotify;
        static private MulticamGPICommand m_MulticamGPICommand;
        static private MulticamGPIRespond m_MulticamGPIRespond;


        /// <summary>
        /// Reader thread that drains the incoming queue; it and m_ThreadLaunchEvent are stopped and
        /// set to null by the Dispose that brings the count to zero.
        /// </summary>
        static private Thread m_ThreadDequeueBufferIn;
        static private byte m_CounterTimerVerifyConnection;
        /// <summary>
        /// Starts at 0; the parameterless constructor refuses to run while it is still 0.
        /// </summary>
        static private int m_NbrInstance = 0;

        /// <summary>
        /// Every live instance; Dispose checks membership, so a second Dispose of the same instance
        /// finds nothing and does nothing.
        /// </summary>
        static public List<CAVSP> s_Instances = new List<CAVSP>();
        /// <summary>
        /// Instance that built the shared state. Its handler methods are the ones subscribed to the
        /// connection and system events, and Dispose unsubscribes and unregisters this instance,
        /// not the one being disposed.
        /// </summary>
        static private CAVSP s_FirstInstance;
        static private CArrayFieldSelectorCommandSend m_aFieldSelectorCommandSend;
        static private CIpRemoteCom.CIpRemoteCom m_CIpRemoteCom;

        /// <summary>
        /// An instance field, but only the first instance's value is copied into
        /// m_CurrentVersionAVSP, which OpenPortReply sends to peers as the AVSP version.
        /// </summary>
        private Version m_CurrentVersion = new Version(1, 1, 1);
        static private Version m_CurrentVersionAVSP;
        /// <summary>
        /// Version passed to the first versioned constructor; the VersionApp argument of later
        /// instances is never stored.
        /// </summary>
        static private Version m_CurrentVersionApp;
        /// <summary>
        /// Log category passed to every CLog call in this class.
        /// </summary>
        static private int m_LogType = 47;
        /// <summary>
        /// Next ticket GetNextTicket will hand out; starts at 1 and is only changed while
        /// s_TicketLock is held.
        /// </summary>
        static private uint m_Ticket = 1;
        static private object s_TicketLock = new object();

        static private int m_LostCommandByTimeOut;
        static private int m_LostCommandByReusing;

        static private uint m_LastTicketDecode = 1;

        /// <summary>
        /// Filled once by the first constructor from the first network adapter that reports a
        /// MacAddress and sent in every OpenPortReply; it keeps its initial text when no adapter
        /// reports one.
        /// </summary>
        static private string m_MACAddress;
        static private ManagementObjectSearcher m_query;
        static private ManagementObjectCollection m_queryCollection;

        /// <summary>
        /// Signalled by OnrCDataBufferInEnqueue when a buffer is queued and reset by the reader
        /// once the queue is empty; created unsignalled just before the reader starts.
        /// </summary>
        static private ManualResetEvent m_ManualResetEventDequeueBufferIn;

        static private List<string> m_PingList = new List<string>();

        static private Thread m_ThreadLaunchEvent;
        /// <summary>
        /// SendEvent waits on this event; the RaiseEvent_ methods enqueue into m_QueueEvent under
        /// its lock and then set it, and SendEvent resets it after draining the queue.
        /// </summary>
        static private ManualResetEvent m_ManualResetLaunchEvent = new ManualResetEvent(false);
        static private Queue<CAVSPEventData> m_QueueEvent = new Queue<CAVSPEventData>();

        #endregion

        static private uint s_ReceivedMessage = 0; //NetMod static à cause de la communication entre les AVSP_DLL et les avsp_exe
        /// <summary>
        /// Counters shown in GetData: s_ReceivedMessageWithError counts buffers whose DataReceived
        /// returned false or whose family had no case, s_ReceivedMessageWithCatch counts exceptions
        /// caught in the reader loop, and s_SendMessage counts EnqueueData calls.
        /// </summary>
        static private uint s_ReceivedMessageWithError = 0;
        static private uint s_ReceivedMessageWithCatch = 0;
        static private uint s_SendMessage = 0;

        #region AVSP Constructor

        /// <summary>The static socket types an application opens its CAVSP with (MySocketStaticType).</summary>
        public static class CallingMode
        {
            /// <summary>
            /// Value passed as MySocketStaticType; the type column built in GetData labels socket
            /// type 3 as IPD.
            /// </summary>
            public const byte IP_CLIENT = 3;
        }

        /// <summary>
        /// Only valid once a versioned instance exists: it joins the shared state without creating
        /// anything. With no instance yet it throws before counting itself, so the count and
        /// s_Instances stay unchanged.
        /// </summary>
        public CAVSP()
            : base(null)
        {
            if (m_NbrInstance == 0)
            {
                //This case can happen with the monitoring manager which call a parameterless 
                // constructor for serialization tasks
                // throw an error in other cases
                throw new ArgumentException("Cannot use the parameterless constructor when using AVSP for the first time");
            }

            // Counted only after the check passes, so this instance joins s_Instances and must be
            // disposed like any other one.
            m_NbrInstance++;
            s_Instances.Add(this);
            m_ApplicationName = "";
        }
        /// <summary>
        /// The call that brings the count to 1 builds every piece of static state, and later calls
        /// only count themselves and ignore their arguments. Building after all instances were
        /// disposed starts again from count 1 and rebuilds everything, including new threads and a
        /// new connection.
        /// </summary>
        public CAVSP(Version VersionApp, bool StandAlone, byte MySocketStaticType, params int[] IntSocketStaticTypeMustBeConnected)
            : base(null)
        {
            m_NbrInstance++;
            s_Instances.Add(this);
            m_ApplicationName = "";

            // Checked after the increment, so this block runs only for the instance that finds no
            // other live instance.
            if (m_NbrInstance == 1)
            {
                // Owner and versions are stored first, since Dispose later reaches the handlers
                // through s_FirstInstance and OpenPortReply sends these versions.
                s_FirstInstance = this;
                m_CurrentVersionAVSP = m_CurrentVersion;
                m_CurrentVersionApp = VersionApp;

                m_aFieldSelectorCommandSend = new CArrayFieldSelectorCommandSend();

                m_CIpRemoteCom = new CIpRemoteCom.CIpRemoteCom(StandAlone, MySocketStaticType, IntSocketStaticTypeMustBeConnected);
                // The handlers are bound to this first instance. Dispose removes them through
                // s_FirstInstance, which works because delegates compare equal when their target
                // and method match.
                m_CIpRemoteCom.Event_ConnectionIsOpenned += new EventHandler(Receive_ConnectionIsOpenned);
                m_CIpRemoteCom.Event_ConnectionClosed += new EventHandler(Receive_ConnectionClosed);
                m_CIpRemoteCom.Event_AVSPConnectionChanged += new EventHandler(Receive_AVSPConnectionChanged);

                // Construit le tableau de traduction des commandes 
                ConstructDebugArray();

                // Shares the same dictionary object with the connection, so both see the names
                // just built; ConstructDebugArray has to run before this line or null would be
                // passed on.
                CIpRemoteCom.CIpRemoteCom.AvspDebugMessageFamillies = m_AvspDebugMessageFamillies;

                // Every family object gets this first instance as owner. They are all created
                // before the enqueue handler and the reader thread below, because the reader calls
                // them as soon as data arrives.
                m_SystemCommand = new SystemCommand(this);
                m_ACKRespond = new ACKRespond(this);
                m_NACKRespond = new NACKRespond(this);
                m_ProcessingRespond = new ProcessingRespond(this);
                m_EndProcessingRespond = new EndProcessingRespond(this);
                m_IpClientAssetItemNotify = new IpClientAssetItemNotify(this);
                m_IpClientBinCommand = new IpClientBinCommand(this);
                m_IpClientBinNotify = new IpClientBinNotify(this);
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
                m_IpClientVtrCommand = new IpClientVtrCommand(this);
                m_IpClientVtrNotify = new IpClientVtrNotify(this);
                m_IpClientCdm2Command = new IpClientCdm2Command(this);
                m_IpClientCdm2Respond = new IpClientCdm2Respond(this);
                m_IpClientCdm2Notify = new IpClientCdm2Notify(this);
                m_IpClientCydaRiaCommand = new IpClientCydaRiaCommand(this);
                m_IpClientCydaRiaNotify = new IpClientCydaRiaNotify(this);
                m_IpClientXMLUnitNotify = new IpClientXMLUnitNotify(this);
                m_IpClientTargetHistoryJobNotify = new IpClientTargetHistoryJobNotify(this);
                m_MulticamSystemCommand = new MulticamSystemCommand(this);
                m_MulticamDBClipCommand = new MulticamDBClipCommand(this);
                m_MulticamPlaylistCommand = new MulticamPlaylistCommand(this);
                m_MulticamTimeLineCommand = new MulticamTimeLineCommand(this);
                m_MulticamPlayCommand = new MulticamPlayCommand(this);
                m_MulticamRecCommand = new MulticamRecCommand(this);
                m_MulticamConfigCommand = new MulticamConfigCommand(this);
                //NetMOD
                m_MulticamNetCommand = new MulticamNetCommand(this);
                m_MulticamSystemRespond = new MulticamSystemRespond(this);
                m_MulticamDBClipRespond = new MulticamDBClipRespond(this);
                m_MulticamPlaylistRespond = new MulticamPlaylistRespond(this);
                m_MulticamTimelineRespond = new MulticamTimelineRespond(this);
                m_MulticamTimelineNotify = new MulticamTimelineNotify(this);
                m_MulticamPlayRespond = new MulticamPlayRespond(this);
                m_MulticamRecRespond = new MulticamRecRespond(this);
                m_MulticamConfigRespond = new MulticamConfigRespond(this);
                //NetMOD
                m_MulticamNetRespond = new MulticamNetRespond(this);
                m_MulticamDBClipNotify = new MulticamDBClipNotify(this);
                m_MulticamPlaylistNotify = new MulticamPlaylistNotify(this);
                //NetMOD
                m_MulticamNetNotify = new MulticamNetNotify(this);
                m_MulticamGPICommand = new MulticamGPICommand(this);
                m_MulticamGPIRespond = new MulticamGPIRespond(this);
                // Subscribed only after every family field has been assigned, so the first wake-up
                // cannot reach a null family object.
                m_CIpRemoteCom.r_CDataBufferInQueue.EventEnqueue += new EventHandler(OnrCDataBufferInEnqueue);

                // The event exists before the thread starts, because the reader waits on it
                // immediately.
                m_ManualResetEventDequeueBufferIn = new ManualResetEvent(false);
                // The second argument is the thread's maximum stack size in bytes, here 10240.
                m_ThreadDequeueBufferIn = new Thread(new ThreadStart(DoWorkDequeueBufferIn), 10240);
                m_ThreadDequeueBufferIn.Name = "AVSP - - Dequeue In Command Queue";
                m_ThreadDequeueBufferIn.Start();

                // Subscribes the first instance's Receive_SystemCommand to the system family's
                // data event, which is how open-port and ping messages reach this class.
                SystemCommand.Event_DataReceived += new EventHandler(Receive_SystemCommand);


                m_LostCommandByTimeOut = 0;
                m_LostCommandByReusing = 0;

                m_MACAddress = "00.00.00.00.00";
                // WMI query over network adapter configurations; the loop keeps the first non-null
                // MacAddress and stops, and the using block disposes each ManagementObject it
                // visits, including the one left by break.
                m_query = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
                m_queryCollection = m_query.Get();
                foreach (ManagementObject mo in m_queryCollection)
                {
                    using (mo)
                    {
                        if (mo["MacAddress"] != null)
                        {
                            m_MACAddress = mo["MacAddress"].ToString();
                            break;
                        }
                    }
                }
                m_queryCollection.Dispose();
                m_query.Dispose();

                // Auto-connect starts after the MAC address lookup, so an open-port request is
                // answered with the real MAC.
                StartAutoConnect();

                // Events raised before this thread runs simply wait in m_QueueEvent; SendEvent
                // skips its wait whenever the queue already holds items, so they are delivered
                // once it starts.
                m_ThreadLaunchEvent = new Thread(new ThreadStart(SendEvent), 10240);
                m_ThreadLaunchEvent.Start();

                // Only the first instance registers with the monitor, and it is that instance
                // which is unregistered when the last one is disposed.
                MonitorManager.Instance.RegisterMe(this);
            }

        }

        /// <summary>
        /// Static pass-through; any exception is logged and not rethrown.
        /// </summary>
        public static void ChangeLanguage()
        {
            try
            {
                TorvoLinReturnCode.IpRemoteCom.AVSP.ChangeLanguage();
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }


        /// <summary>
        /// Only the Dispose that brings the count to 0 tears down the shared state: it unsubscribes
        /// the first instance's handlers, stops both threads, disposes the connection and
        /// unregisters the first instance from the monitor. Disposing an instance that is not in
        /// s_Instances, including a repeated Dispose, changes nothing.
        /// </summary>
        public void Dispose()
        {
            if (s_Instances.Contains(this))
            {
                s_Instances.Remove(this);
                m_NbrInstance--;
                if (m_NbrInstance == 0)
                {
                    try
                    {
                        // New delegates built on s_FirstInstance remove the handlers the
                        // constructor added, since delegate equality is by target and method, not
                        // by delegate object.
                        m_CIpRemoteCom.Event_ConnectionIsOpenned -= new EventHandler(s_FirstInstance.Receive_ConnectionIsOpenned);
                        m_CIpRemoteCom.Event_ConnectionClosed -= new EventHandler(s_FirstInstance.Receive_ConnectionClosed);
                        m_CIpRemoteCom.Event_AVSPConnectionChanged -= new EventHandler(s_FirstInstance.Receive_AVSPConnectionChanged);
                        m_CIpRemoteCom.r_CDataBufferInQueue.EventEnqueue -= new EventHandler(s_FirstInstance.OnrCDataBufferInEnqueue);
                        SystemCommand.Event_DataReceived -= new EventHandler(s_FirstInstance.Receive_SystemCommand);
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }

                    // The reader and event threads are stopped before the connection is disposed,
                    // so the reader loop has stopped before the owner of the queue it drains goes
                    // away.
                    if (m_ThreadDequeueBufferIn != null)
                    {
                        CUtil.StopThread(m_ThreadDequeueBufferIn);
                        m_ThreadDequeueBufferIn = null;
                    }

                    if (m_ThreadLaunchEvent != null)
                    {
                        CUtil.StopThread(m_ThreadLaunchEvent);
                        m_ThreadLaunchEvent = null;
                    }

                    m_CIpRemoteCom.Dispose();
                    try
                    {
                        CUtil.StopThread(m_ThreadDequeueBufferIn);
                        m_ThreadDequeueBufferIn = null;
                    }
                    catch (Exception e) { CLog.Log.AddException(m_LogType, e); }

                    // Unregisters s_FirstInstance, the instance that registered, which may be a
                    // different object from the one being disposed.
                    MonitorManager.Instance.UnRegisterMe(s_FirstInstance);
                }
            }
        }

        #endregion
        #region Start

        /// <summary>
        /// Forwards to the connection; exceptions are logged and not rethrown, so a caller cannot
        /// tell from here whether auto-connect started.
        /// </summary>
        public void StartAutoConnect()
        {
            try
            {
                m_CIpRemoteCom.StartAutoConnect();
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }
        #endregion

        #region Event

        /// <summary>
        /// Runs on the enqueuing thread for every incoming buffer and only wakes the reader; all
        /// decoding happens on the reader thread.
        /// </summary>
        private void OnrCDataBufferInEnqueue(object sender, EventArgs e)
        {
            try
            {
                m_ManualResetEventDequeueBufferIn.Set();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        /// <summary>
        /// Under the list lock, compares the ticket with every application's PingTicket; each match
        /// gets its receive time, PingWasReceived and PingTime in milliseconds since PingTimeSend.
        /// Returns true if any entry matched, false if none did or if an exception was logged.
        /// </summary>
        private bool ReceivePing(uint _Ticket)
        {
            bool result = false;
            try
            {
                lock (m_CIpRemoteCom.r_CInfoApplicationList)
                {
                    for (int i = 0; i < m_CIpRemoteCom.r_CInfoApplicationList.Count; i++)
                        if (((CInfoApplication)m_CIpRemoteCom.r_CInfoApplicationList[i]).PingTicket == _Ticket)
                        {
                            ((CInfoApplication)m_CIpRemoteCom.r_CInfoApplicationList[i]).PingTimeReceive = DateTime.Now;
                            ((CInfoApplication)m_CIpRemoteCom.r_CInfoApplicationList[i]).PingWasReceived = true;
                            ((CInfoApplication)m_CIpRemoteCom.r_CInfoApplicationList[i]).PingTime = Convert.ToInt32((((CInfoApplication)m_CIpRemoteCom.r_CInfoApplicationList[i]).PingTimeReceive - ((CInfoApplication)m_CIpRemoteCom.r_CInfoApplicationList[i]).PingTimeSend).TotalMilliseconds);
                            // PingTimeMax only grows and ignores times of 30000 ms or more; for
                            // example send at 10:00:00.000 and receive at 10:00:00.250 gives 250,
                            // which replaces a max of 180, while a 31000 ms reply leaves the max
                            // unchanged.
                            if ((((CInfoApplication)m_CIpRemoteCom.r_CInfoApplicationList[i]).PingTime > ((CInfoApplication)m_CIpRemoteCom.r_CInfoApplicationList[i]).PingTimeMax) &&
                                 (((CInfoApplication)m_CIpRemoteCom.r_CInfoApplicationList[i]).PingTime < 30000))
                                ((CInfoApplication)m_CIpRemoteCom.r_CInfoApplicationList[i]).PingTimeMax = ((CInfoApplication)m_CIpRemoteCom.r_CInfoApplicationList[i]).PingTime;
                            result = true;
                        }
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return (result);
        }

        /// <summary>
        /// Thread body that runs until aborted: it waits for the enqueue signal, drains the
        /// incoming queue one buffer at a time, routes each by Famille to its family object, then
        /// times, counts, logs and optionally records the result.
        /// </summary>
        private void DoWorkDequeueBufferIn()
        {
            CDataBufferIn CurrentCDataBufferIn;
            bool result;
            CDataBufferInQueue theQueue = m_CIpRemoteCom.r_CDataBufferInQueue;
            DateTime tickBefore;
            DateTime tickAfter;
            // Each case sets the level at which its family is recorded. A Famille with no case
            // keeps the previous value, but result is then false, so nothing is recorded for it.
            int LogLevel = 2;
            while (true)
            {
                // The 5000 ms timeout makes the loop look at the queue again even if a signal was
                // missed, so a queued buffer waits about five seconds at most.
                if (theQueue.Count == 0)
                    m_ManualResetEventDequeueBufferIn.WaitOne(5000, true);

                try
                {
                    while (theQueue.Count != 0)
                    {
                        tickBefore = DateTime.Now;
                        // Only the dequeue itself is locked; DataReceived runs outside the lock,
                        // so enqueuers are not held up while a buffer is decoded.
                        lock (theQueue)
                        {
                            CurrentCDataBufferIn = theQueue.Dequeue();
                        }
                        result = false;
                        // Each FAMILLE_NUM used here is a constant case label, so two families
                        // with the same number would not compile. A Famille with no case leaves
                        // result false and is logged and counted as a decoding error.
                        switch (CurrentCDataBufferIn.Famille)
                        {
                            case SystemCommand.FAMILLE_NUM:
                                {
                                    result = m_SystemCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case ACKRespond.FAMILLE_NUM:
                                {
                                    result = m_ACKRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case NACKRespond.FAMILLE_NUM:
                                {
                                    result = m_NACKRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case ProcessingRespond.FAMILLE_NUM:
                                {
                                    result = m_ProcessingRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel =2;
                                    break;
                                }
                            case EndProcessingRespond.FAMILLE_NUM:
                                {
                                    result = m_EndProcessingRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientAssetItemNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientAssetItemNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientBinCommand.FAMILLE_NUM:
                                {
                                    result = m_IpClientBinCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientBinNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientBinNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientDirectoryCommand.FAMILLE_NUM:
                                {
                                    result = m_IpClientDirectoryCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientPlayCommand.FAMILLE_NUM:
                                {
                                    result = m_IpClientPlayCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientFileCommand.FAMILLE_NUM:
                                {
                                    result = m_IpClientFileCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }

                            case IpClientDirectoryNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientDirectoryNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }

                            case IpClientFileNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientFileNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientMetadataNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientMetadataNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientChannelNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientChannelNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientKeywordNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientKeywordNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientEvnetroNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientEvnetroNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientUserNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientUserNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientClipCommand.FAMILLE_NUM:
                                {
                                    result = m_IpClientClipCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientClipRespond.FAMILLE_NUM:
                                {
                                    result = m_IpClientClipRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientGetDataCommand.FAMILLE_NUM:
                                {
                                    result = m_IpClientGetDataCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientGetDataNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientGetDataNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientGetDataRespond.FAMILLE_NUM:
                                {
                                    result = m_IpClientGetDataRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientPlaylistCommand.FAMILLE_NUM:
                                {
                                    // These cases go through the public property instead of the
                                    // field; both return the same static object.
                                    result = this.IpClientPlaylistCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientVirtuelPlaylistElemCommand.FAMILLE_NUM:
                                {
                                    result = this.IpClientVirtuelPlaylistElemCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientPlaylistRespond.FAMILLE_NUM:
                                {
                                    result = this.IpClientPlaylistRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientPlaylistNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientPlaylistNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientTimeLineCommand.FAMILLE_NUM:
                                {
                                    result = m_IpClientTimeLineCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientTimeLineNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientTimeLineNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientTimeLineRespond.FAMILLE_NUM:
                                {
                                    result = m_IpClientTimeLineRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientRegistrationNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientRegistrationNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientLoggingCommand.FAMILLE_NUM:
                                {
                                    result = m_IpClientLoggingCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientLoggingRespond.FAMILLE_NUM:
                                {
                                    result = m_IpClientLoggingRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientLoggingNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientLoggingNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientVtrCommand.FAMILLE_NUM:
                                {
                                    result = m_IpClientVtrCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientVtrNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientVtrNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientCdm2Command.FAMILLE_NUM:
                                {
                                    result = m_IpClientCdm2Command.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientCdm2Respond.FAMILLE_NUM:
                                {
                                    result = m_IpClientCdm2Respond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientCdm2Notify.FAMILLE_NUM:
                                {
                                    result = m_IpClientCdm2Notify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }

                            case IpClientCydaRiaCommand.FAMILLE_NUM:
                                {
                                    result = m_IpClientCydaRiaCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }

                            case IpClientCydaRiaNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientCydaRiaNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientXMLUnitNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientXMLUnitNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case IpClientTargetHistoryJobNotify.FAMILLE_NUM:
                                {
                                    result = m_IpClientTargetHistoryJobNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }

                            case MulticamSystemCommand.FAMILLE_NUM:
                                {
                                    result = m_MulticamSystemCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamDBClipCommand.FAMILLE_NUM:
                                {
                                    result = m_MulticamDBClipCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamPlaylistCommand.FAMILLE_NUM:
                                {
                                    result = this.MulticamPlaylistCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamTimeLineCommand.FAMILLE_NUM:
                                {
                                    result = this.MulticamTimeLineCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamPlayCommand.FAMILLE_NUM:
                                {
                                    result = m_MulticamPlayCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamRecCommand.FAMILLE_NUM:
                                {
                                    result = m_MulticamRecCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamNetCommand.FAMILLE_NUM:
                                {
                                    result = m_MulticamNetCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamSystemRespond.FAMILLE_NUM:
                                {
                                    result = m_MulticamSystemRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamDBClipRespond.FAMILLE_NUM:
                                {
                                    result = m_MulticamDBClipRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamPlaylistRespond.FAMILLE_NUM:
                                {
                                    result = m_MulticamPlaylistRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamPlaylistNotify.FAMILLE_NUM:
                                {
                                    result = this.MulticamPlaylistNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }

                            case MulticamTimelineRespond.FAMILLE_NUM:
                                {
                                    result = m_MulticamTimelineRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }

                            case MulticamTimelineNotify.FAMILLE_NUM:
                                {
                                    result = m_MulticamTimelineNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }

                            case MulticamPlayRespond.FAMILLE_NUM:
                                {
                                    result = m_MulticamPlayRespond.DataReceived(CurrentCDataBufferIn);
                                    // MulticamPlayRespond and MulticamRecRespond use LogLevel 0,
                                    // so they are recorded only at debug level 0; every other
                                    // family uses 2 and is recorded at levels 0, 1 and 2.
                                    LogLevel = 0;
                                    break;
                                }
                            case MulticamRecRespond.FAMILLE_NUM:
                                {
                                    result = m_MulticamRecRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 0;
                                    break;
                                }
                            case MulticamConfigCommand.FAMILLE_NUM:
                                {
                                    result = m_MulticamConfigCommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamConfigRespond.FAMILLE_NUM:
                                {
                                    result = m_MulticamConfigRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamNetRespond.FAMILLE_NUM:
                                {
                                    result = m_MulticamNetRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamDBClipNotify.FAMILLE_NUM:
                                {
                                    result = m_MulticamDBClipNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamNetNotify.FAMILLE_NUM:
                                {
                                    result = m_MulticamNetNotify.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamGPICommand.FAMILLE_NUM:
                                {
                                    result = m_MulticamGPICommand.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                            case MulticamGPIRespond.FAMILLE_NUM:
                                {
                                    result = m_MulticamGPIRespond.DataReceived(CurrentCDataBufferIn);
                                    LogLevel = 2;
                                    break;
                                }
                        }
                        tickAfter = DateTime.Now;
                        // Timing covers the dequeue and the decode; a buffer that took more than
                        // 100 ms, say 150 ms, produces one error line with its ticket, family and
                        // command but is otherwise handled normally.
                        if ((tickAfter - tickBefore).TotalMilliseconds > 100)
                            CLog.Log.AddError(m_LogType, "DoWorkDequeueBufferIn() - More than 100 ms (" + (tickAfter - tickBefore).TotalMilliseconds + " ms) to treat command  0x" + String.Format("{0:X2} ", CurrentCDataBufferIn.Ticket) + " Famille : " + CurrentCDataBufferIn.Famille + " Commande : " + CurrentCDataBufferIn.Commande);
                        // Counted whether decoding succeeded or not.
                        s_ReceivedMessage++;
                        // Only buffers that decoded successfully are added to the debug history.
                        if (result)
                        {
                            KeyValuePair<String, Dictionary<byte, String>> command;
                            string strCmdKey;
                            string strCmdDetail;
                            // Looks up readable names, the family's class name and the CMD_ field
                            // name for the command byte; an unknown family falls back to both
                            // numbers as text, for example family 12 with command 5 becomes "12"
                            // and "5", and a known family with an unknown command keeps its name
                            // but uses the number.
                            if ((AvspDebugMessageFamillies != null) && (AvspDebugMessageFamillies.TryGetValue(CurrentCDataBufferIn.Famille, out command)))
                            {
                                strCmdKey = command.Key;
                                if (!command.Value.TryGetValue(CurrentCDataBufferIn.Commande, out strCmdDetail))
                                {
                                    //  Pas de référence au nom de cette commande...
                                    strCmdDetail = CurrentCDataBufferIn.Commande.ToString();
                                }
                            }
                            else
                            {
                                //  Pas de référence... On la réference sous son id
                                strCmdKey = CurrentCDataBufferIn.Famille.ToString();
                                strCmdDetail = CurrentCDataBufferIn.Commande.ToString();
                            }


                            List<string[]> currentList = null;

                            // Recording needs AvspDebugLevel at or below the family's LogLevel;
                            // for example level 1 records a LogLevel 2 family but skips the
                            // LogLevel 0 ones, and the default 99 records nothing.
                            if (AvspDebugLevel <= LogLevel)
                            {
                                //  Debug verbose....

                                //  à tous : Un array de tous
                                string[] cmdval = new string[5];
                                cmdval[0] = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss:ffff");
                                // Only the low 15 bits of MachineID are shown; for example 0x8003
                                // is shown as 3.
                                cmdval[1] = (CurrentCDataBufferIn.MachineID & 0x7FFF).ToString();
                                cmdval[2] = CurrentCDataBufferIn.ApplicationID.ToString();
                                cmdval[3] = strCmdKey;
                                cmdval[4] = strCmdDetail;

                                // The all-family row is added first; then the family's list is
                                // looked up or created under the dictionary lock, and the
                                // four-field row is added under that list's own lock.
                                currentList = AvspDebugMessageAllFamilly;

                                lock (currentList)
                                {
                                    currentList.Add(cmdval);
                                    // One row is removed per add, so a full list stays at its cap.
                                    // Lowering the cap at run time does not shrink an existing
                                    // list: with 1000 rows and a cap of 500, an add makes 1001 and
                                    // one removal brings it back to 1000.
                                    if (currentList.Count > AvspDebugMaxMsgAllFamilly)
                                        currentList.RemoveAt(0);
                                }

                                //   A la famille : un array de cette famille
                                lock (AvspDebugMessage)
                                {
                                    if (!AvspDebugMessage.ContainsKey(strCmdKey))
                                    {
                                        currentList = new List<string[]>();
                                        AvspDebugMessage.Add(strCmdKey, currentList);
                                    }
                                    else
                                    {
                                        currentList = AvspDebugMessage[strCmdKey];
                                    }
                                }

                                // pour cette famille
                                cmdval = new string[4];
                                cmdval[0] = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss:ffff");
                                cmdval[1] = (CurrentCDataBufferIn.MachineID & 0x7FFF).ToString();
                                cmdval[2] = CurrentCDataBufferIn.ApplicationID.ToString();
                                cmdval[3] = strCmdDetail;

                                lock (currentList)
                                {
                                    currentList.Add(cmdval);
                                    if (currentList.Count > AvspDebugMaxMsg)
                                        currentList.RemoveAt(0);
                                }
                            }

                        }

                        // A failed decode is logged with its ticket, family and command and
                        // counted; the buffer is not retried.
                        if (!result)
                        {
                            CLog.Log.AddError(m_LogType, "DoWorkDequeueBufferIn() - End of decoding whith error while decoding on ticket  0x" + String.Format("{0:X2} ", CurrentCDataBufferIn.Ticket) + " Famille : " + CurrentCDataBufferIn.Famille + " Commande : " + CurrentCDataBufferIn.Commande);
                            s_ReceivedMessageWithError++;
                        }
                        // Updated for every buffer, successful or not, so LastTicketDecode follows
                        // the reader's progress through the queue.
                        m_LastTicketDecode = CurrentCDataBufferIn.Ticket;
                    }

                    // The event is reset only while the queue is empty, so buffers that arrived
                    // during the drain leave it set and the next wait returns at once.
                    lock (m_ManualResetEventDequeueBufferIn)
                    {
                        if (theQueue.Count == 0)
                            m_ManualResetEventDequeueBufferIn.Reset();
                    }
                }
                catch (ThreadAbortException) { break; }
                catch (Exception e) 
                {
                    // Any other exception is counted and logged and the loop carries on; the
                    // buffer being handled when it was thrown was already dequeued and is not
                    // retried.
                    s_ReceivedMessageWithCatch++;
                    CLog.Log.AddException(m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Construit le tampon de traduction des codes commandes
        /// </summary>
        private void ConstructDebugArray()
        {
            // Reads the types of the assembly returned by Assembly.GetCallingAssembly and names
            // only the AVSPEncoder subclasses found there.
            try
            {
                // A new dictionary replaces any earlier one. An exception anywhere in the scan is
                // logged and leaves only the entries added before it.
                m_AvspDebugMessageFamillies = new Dictionary<byte, KeyValuePair<String, Dictionary<byte, String>>>();

                Dictionary<byte, String> stubListDetails;
                KeyValuePair<string, Dictionary<byte, string>> strPair;

                byte byteTempFamilyId;
                // get the current assembly
                Assembly callingAssembly = Assembly.GetCallingAssembly();
                //  etape 1 - Scan des classes filles de AVSPEncoder
                // Get its types.
                Type[] assemblyTypes = callingAssembly.GetTypes();
                foreach (Type assemblyType in assemblyTypes)
                {
                    if (assemblyType.IsSubclassOf(typeof(AVSPEncoder)))
                    {
                        //  je suis un décodeur/encodeur... Oui oui
                        byteTempFamilyId = 0;
                        // Classes without a public FAMILLE_NUM field are skipped. The value is
                        // unboxed straight to byte, so a FAMILLE_NUM of another type throws and
                        // ends the scan, and two classes sharing a family number make Add throw
                        // and end it as well.
                        FieldInfo fi = assemblyType.GetField("FAMILLE_NUM");
                        if (fi != null)
                        {
                            byteTempFamilyId = (byte)fi.GetValue(null);
                            stubListDetails = new Dictionary<byte, string>();

                            strPair = new KeyValuePair<string, Dictionary<byte, string>>(assemblyType.Name, stubListDetails);
                            m_AvspDebugMessageFamillies.Add(byteTempFamilyId, strPair);

                            // scan all defined class fields
                            FieldInfo[] test = assemblyType.GetFields();
                            foreach (FieldInfo item in test)
                            {

                                // Every public field whose name starts with CMD_ is taken as a
                                // command number and unboxed to byte; two CMD_ fields with the
                                // same value make Add throw, which ends the scan.
                                if (item.Name.StartsWith("CMD_"))
                                {
                                    //  une possible commande detectée....
                                    byteTempFamilyId = (byte)item.GetValue(null);
                                    stubListDetails.Add(byteTempFamilyId, item.Name);
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }

        }


        #endregion

        #region Public Method

        /// <summary>
        /// Hands the buffer to the connection's outgoing queue and counts it; the actual send
        /// happens later on the connection's side, so returning from here does not mean the data
        /// has left.
        /// </summary>
        public void EnqueueData(CDataBufferOut _CDataBufferOut)
        {
            m_CIpRemoteCom.r_CDataBufferOutQueue.Enqueue(_CDataBufferOut);
            s_SendMessage++;
        }
        #endregion

        #region Event
        /// <summary>
        /// Reacts to a newly opened connection by asking the peer to open a port. objParameters
        /// must be an object array whose first two items convert to the machine id and application
        /// id; a failed conversion is logged and no request is sent.
        /// </summary>
        public void Receive_ConnectionIsOpenned(object sender, EventArgs e)
        {
            CEventData _evData = (CEventData)e;
            try
            {
                uint ticket;
                m_SystemCommand.OpenPortAsk(Convert.ToUInt32(((object[])_evData.objParameters)[0]), Convert.ToByte(((object[])_evData.objParameters)[1]), out ticket);
                CLog.Log.AddLog(m_LogType, "Receive_ConnectionIsOpenned - Trying to Open a port on socket" + Convert.ToUInt32(((object[])_evData.objParameters)[0]));

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Reads machine id, application id, closing reason and application info from the event's
        /// object array; the first two are unboxed directly, so they must be a boxed uint and byte.
        /// Only reason 7 is acted on: the matching entry is marked Is_Closed, its serial number
        /// parsed and Event_ApplicationNoMoreAvailable queued; other reasons are ignored.
        /// </summary>
        public void Receive_ConnectionClosed(object sender, EventArgs e)
        {
            CEventData _evData = (CEventData)e;
            uint _MachineID = 0;
            byte _ApplicationID = 0;
            int _ConnectionClosingReason = 0;
            CInfoApplication _CInfoApplication = null;
            int SerialNum = 0;
            try
            {
                _MachineID = (uint)((object[])_evData.objParameters)[0];
                _ApplicationID = (byte)((object[])_evData.objParameters)[1];
                _ConnectionClosingReason = Convert.ToInt32(((object[])_evData.objParameters)[2]);
                _CInfoApplication = (CInfoApplication)((object[])_evData.objParameters)[3];
                if (_ConnectionClosingReason == 7)
                {
                    int index;
                    lock (m_CIpRemoteCom.r_CInfoApplicationList)
                    {
                        index = m_CIpRemoteCom.GetApplicationListId(_MachineID, _ApplicationID);
                        if (index >= 0)
                        {
                            ((CInfoApplication)m_CIpRemoteCom.r_CInfoApplicationList[index]).IntStatus = Status.ApplicationStatus.Is_Closed;
                            // SerialNum stays 0 when no entry matched or the stored serial is not
                            // a number, such as "ABC".
                            Int32.TryParse(((CInfoApplication)m_CIpRemoteCom.r_CInfoApplicationList[index]).SerialNum, out SerialNum);
                        }
                    }
                    CLog.Log.AddLog(m_LogType, "CAVSP - Send Event_ApplicationNoMoreAvailable on socket " + _MachineID + " - " + _ApplicationID);
                    int _Index = 0;
                    // The event is queued rather than fired here, so subscribers run on the
                    // SendEvent thread after the list lock has been released.
                    RaiseEvent_ApplicationNoMoreAvailable(this, new CEventData(_Index, _MachineID, _ApplicationID, _CInfoApplication, SerialNum));
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Passes null event data, so subscribers receive no details with this event.
        /// </summary>
        public void Receive_AVSPConnectionChanged(object sender, EventArgs e)
        {
            try
            {
                RaiseEvent_AVSPConnectionChanged(this, null);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Increment ticket when new Command is sent.
        /// </summary>
        public uint GetNextTicket()
        {
            try
            {
                // The ticket wraps from uint.MaxValue back to 1, so 0 is never handed out as a
                // normal ticket. Here 0 is only returned on an exception. The increment is
                // locked, so two callers at once cannot receive the same ticket.
                lock (s_TicketLock)
                {
                    // uint.MaxValue itself is never returned: once m_Ticket reaches it, the next
                    // call resets to 1, returns 1 and leaves 2.
                    if (m_Ticket >= uint.MaxValue)
                        m_Ticket = 1;
                    return (m_Ticket++);
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); return (0); }
        }

        /// <summary>
        /// Add command in the list of command sent waiting for the respond
        /// </summary>
        /// <param name="_InfoFieldSelectorCommandSend"></param>
        public void AddfieldSelectorCommandSend(CInfoFieldSelectorCommandSend _InfoFieldSelectorCommandSend)
        {
            // The time is read once, so every waiting entry is judged against the same moment
            // during the sweep.
            DateTime now = DateTime.Now;
            try
            {
                lock (aFieldSelectorCommandSend)
                {
                    bool toRemove = false;
                    // Each add also sweeps the list: entries older than 5000 ms are dropped as
                    // timed out, and an entry with the same machine, application, ticket and
                    // family as the new one is dropped as reused; for example an entry stamped
                    // 10:00:00.000 is dropped by an add at 10:00:05.001.
                    for (int i = 0; i < aFieldSelectorCommandSend.Count; i++)
                    {
                        if ((now - ((CInfoFieldSelectorCommandSend)aFieldSelectorCommandSend[i]).Now) > TimeSpan.FromMilliseconds(5000))
                        {
                            // RemoveAt moves the following entries down, so i is moved back and
                            // the entry that comes right after a removed one is still checked.
                            CInfoFieldSelectorCommandSend removed = (CInfoFieldSelectorCommandSend)aFieldSelectorCommandSend[i];
                            aFieldSelectorCommandSend.RemoveAt(i);
                            i--;
                            m_LostCommandByTimeOut++;
                            toRemove = true;
                            // This message prints the family and machine of the entry that timed
                            // out.
                            CLog.Log.AddError(m_LogType, "Remove Field Selector because of TimeOut command with  for Famille " + removed.FamilleNum + " On Machine " + removed.MachineID);
                        }
                        else if (((CInfoFieldSelectorCommandSend)aFieldSelectorCommandSend[i]).MachineID == _InfoFieldSelectorCommandSend.MachineID && ((CInfoFieldSelectorCommandSend)aFieldSelectorCommandSend[i]).ApplicationID == _InfoFieldSelectorCommandSend.ApplicationID &&
                        ((CInfoFieldSelectorCommandSend)aFieldSelectorCommandSend[i]).Ticket == _InfoFieldSelectorCommandSend.Ticket && ((CInfoFieldSelectorCommandSend)aFieldSelectorCommandSend[i]).FamilleNum == _InfoFieldSelectorCommandSend.FamilleNum)
                        {
                            aFieldSelectorCommandSend.RemoveAt(i);
                            i--;
                            m_LostCommandByReusing++;
                            toRemove = true;
                            CLog.Log.AddError(m_LogType, "Remove Field Selector because of ReUsing command with  for Famille " + _InfoFieldSelectorCommandSend.FamilleNum + " On Machine " + _InfoFieldSelectorCommandSend.MachineID);
                        }
                        // on supprime des elements dans le tableau
                        if (toRemove == true)
                            aFieldSelectorCommandSend.TrimToSize();
                    }
                    // The new entry goes at the end after the sweep, whether or not anything was
                    // removed.
                    aFieldSelectorCommandSend.Add(_InfoFieldSelectorCommandSend);
                }
            }

            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        /// <summary>
        /// Find command in the list of command sent waiting for the respond
        /// </summary>
        public CInfoFieldSelectorCommandSend FindfieldSelectorCommandSend(uint _MachineID, uint _ApplicationID, uint _Ticket)
        {
            // Returns and removes the first entry matching machine, application and ticket, so a
            // reply can claim its command only once; family is not compared here, unlike the reuse
            // check in AddfieldSelectorCommandSend. Returns null when nothing matches or an
            // exception was logged.
            CInfoFieldSelectorCommandSend temp = null;
            try
            {
                lock (aFieldSelectorCommandSend)
                {
                    for (int i = 0; i < aFieldSelectorCommandSend.Count; i++)
                        if (((CInfoFieldSelectorCommandSend)aFieldSelectorCommandSend[i]).MachineID == _MachineID && ((CInfoFieldSelectorCommandSend)aFieldSelectorCommandSend[i]).ApplicationID == _ApplicationID &&
                            ((CInfoFieldSelectorCommandSend)aFieldSelectorCommandSend[i]).Ticket == _Ticket)
                        {
                            temp = (CInfoFieldSelectorCommandSend)aFieldSelectorCommandSend[i];
                            aFieldSelectorCommandSend.RemoveAt(i);
                            break;
                        }
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
            return (temp);
        }

        /// <summary>
        /// Sends a ping request and returns without waiting: -1 once the request is sent, -2 if
        /// sending throws. The round trip is measured later, when the reply reaches ReceivePing
        /// through Receive_SystemCommand, and is stored on the matching application entry.
        /// </summary>
        public double Ping(uint _MachineID, byte _ApplicationID)
        {
            double ping = -1;
            uint ticket;

            try
            {
                // Clears the history first, so PingList shows only this exchange and whatever
                // arrives after it.
                lock (m_PingList) PingList.Clear();
                m_SystemCommand.PingAsk(_MachineID, _ApplicationID, out ticket);
                MonitoringManager.MonitorManager.Instance.SendMessage(this, "Send Ping on " + _MachineID + " - " + _ApplicationID + " with ticket " + ticket);
                CLog.Log.AddLog(m_LogType, "Send Ping from " + _MachineID + " - " + _ApplicationID + " on ticket " + ticket);
                lock (m_PingList) PingList.Add("Send Ping on " + _MachineID + " - " + _ApplicationID + " on ticket " + ticket + " at time " + DateTime.Now);
                return (ping);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return (ping = -2);
            }
        }

        /// <summary>
        /// Same flow as Ping with the LSM request; the reply arrives as system command 7 and is
        /// matched by the same ReceivePing.
        /// </summary>
        public double PingLSM(uint _MachineID, byte _ApplicationID)
        {
            double ping = -1;
            uint ticket;

            try
            {
                lock (m_PingList) PingList.Clear();
                m_SystemCommand.PingLSMAsk(_MachineID, _ApplicationID, out ticket);
                MonitoringManager.MonitorManager.Instance.SendMessage(this, "Sending Ping LSM on " + _MachineID + " - " + _ApplicationID + " with ticket " + ticket);
                CLog.Log.AddLog(m_LogType, "Send Ping LSM from " + _MachineID + " - " + _ApplicationID + " on ticket " + ticket);
                lock (m_PingList) PingList.Add("Send Ping LSM on " + _MachineID + " - " + _ApplicationID + " on ticket " + ticket);
                return (ping);
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
                return (ping = -2);
            }
        }
        #endregion

        #region Common Receive
        /// <summary>
        /// Handles decoded system-family messages. objParameters[0] is a CMsgInfo carrying the
        /// sender's machine, application and ticket, and intCommande picks the branch; any value
        /// other than 1, 2, 3, 4, 6 and 7 is ignored.
        /// </summary>
        private void Receive_SystemCommand(object sender, EventArgs e)
        {
            int Commande;
            uint _MachineID;
            byte _ApplicationID;
            uint _Ticket;
            CEventData _CEventData = (CEventData)e;
            try
            {
                Commande = _CEventData.intCommande;
                _MachineID = ((CMsgInfo)((object[])_CEventData.objParameters)[0]).MachineID;
                _ApplicationID = ((CMsgInfo)((object[])_CEventData.objParameters)[0]).ApplicationID;
                bool _HasTimeStamp = ((CMsgInfo)((object[])_CEventData.objParameters)[0]).HasTimeStamp;
                IpdDataObject.TimeStamp _TimeStamp = ((CMsgInfo)((object[])_CEventData.objParameters)[0]).TimeStamp;
                _Ticket = ((CMsgInfo)((object[])_CEventData.objParameters)[0]).Ticket;
                // Command 1 is a peer asking to open a port: the reply carries the first
                // instance's application name, the adapter address found at start-up and both
                // versions, and reuses the request's ticket.
                if (Commande == 1)
                {
                    m_SystemCommand.OpenPortReply(_MachineID, _ApplicationID, _Ticket, m_ApplicationName, m_MACAddress, m_CurrentVersionAVSP, m_CurrentVersionApp, 0, 0);
                    CLog.Log.AddLog(m_LogType, "Receive_SystemCommand - Reply to open port on socket" + _MachineID + " - " + _ApplicationID);
                }
                else if (Commande == 2)
                {
                    // Command 2 carries the peer's answer as a second object array of name,
                    // serial, two versions, media type and user number, each unboxed by exact
                    // type. The matching entry is updated and marked Is_Available_willbechecked
                    // and Event_ApplicationAvailable is queued; an answer from an application not
                    // in the list is logged and otherwise dropped.
                    object[] ResponseValue = (object[])((object[])_CEventData.objParameters)[1];
                    string ResponseName = (string)ResponseValue[0];
                    string ResponseSerialNum = (string)ResponseValue[1];
                    Version ResponseCurrentVersionAVSP = (Version)ResponseValue[2];
                    Version ResponseCurrentVersionApp = (Version)ResponseValue[3];
                    byte ResponseApplicationMediaType = (byte)ResponseValue[4];
                    byte ResponseApplicationNumUser = (byte)ResponseValue[5];
                    CLog.Log.AddLog(m_LogType, "Receive_SystemCommand - Receive the reply to open port on socket" + _MachineID + " - " + _ApplicationID);
                    CInfoApplication info = null;
                    lock (m_CIpRemoteCom.r_CInfoApplicationList)
                    {
                        int index = m_CIpRemoteCom.GetApplicationListId(_MachineID, _ApplicationID);
                        if (index >= 0)
                        {
                            info = (CInfoApplication)m_CIpRemoteCom.r_CInfoApplicationList[index];
                        }
                    }
                    if (info != null)
                    {
                        // The serial number may come zero-padded and is cut at the first NUL. A
                        // NUL at index 0 leaves an empty string.
                        int textsize = ResponseSerialNum.IndexOf('\0');
                        if (textsize >= 0)
                            ResponseSerialNum = ResponseSerialNum.Substring(0, textsize);
                        info.IntStatus = Status.ApplicationStatus.Is_Available_willbechecked;
                        info.Name = ResponseName;
                        info.SerialNum = ResponseSerialNum;
                        info.VersionAVSP = ResponseCurrentVersionAVSP;
                        info.VersionApplication = ResponseCurrentVersionApp;
                        info.NumUser = ResponseApplicationNumUser;

                        info.PingWasReceived = true;
                        CLog.Log.AddLog(m_LogType, "Receive_SystemCommand - Send Event_ApplicationAvailable on " + info.IdMachine + " - " + info.IdSocketStatic);
                        int _index = 0;
                        RaiseEvent_ApplicationAvailable(this, new CEventData(_index, info.IdMachine, info.IdSocketStatic, info));
                    }
                }
                else if (Commande == 3)
                {
                    // Command 3 is an incoming ping request, answered at once with the same
                    // ticket. ReceivePing also checks whether the ticket matches one this side
                    // sent, and the monitor is told only when it does not.
                    m_SystemCommand.PingReply(_MachineID, _ApplicationID, _Ticket);
                    if (!ReceivePing(_Ticket))
                        MonitoringManager.MonitorManager.Instance.SendMessage(this, "Ask Ping on " + _MachineID + " - " + _ApplicationID.ToString() + " with ticket " + _Ticket);
                    CLog.Log.AddLog(m_LogType, "Ask Ping from " + _MachineID + " - " + _ApplicationID + " on ticket " + _Ticket);
                    lock (m_PingList) PingList.Add("Ask Ping on " + _MachineID + " - " + _ApplicationID + " on ticket " + _Ticket + " at time " + DateTime.Now);
                }
                else if (Commande == 4)
                {
                    // Command 4 is a reply to a ping sent from here: a match in ReceivePing
                    // records the round trip, and a ticket with no match is reported to the
                    // monitor.
                    if (!ReceivePing(_Ticket))
                        MonitoringManager.MonitorManager.Instance.SendMessage(this, "Receive Ping on " + _MachineID + " - " + _ApplicationID.ToString() + " with ticket " + _Ticket);
                    CLog.Log.AddLog(m_LogType, "Receive Ping from " + _MachineID + " - " + _ApplicationID + " on ticket " + _Ticket);
                    lock (m_PingList) PingList.Add("Receive Ping from " + _MachineID + " - " + _ApplicationID + " on ticket " + _Ticket + " at time " + DateTime.Now);
                }
                else if (Commande == 6)
                {
                    // Commands 6 and 7 repeat the handling of 3 and 4 for the LSM variant, with
                    // PingLSMReply as the answer.
                    m_SystemCommand.PingLSMReply(_MachineID, _ApplicationID, _Ticket);
                    if (!ReceivePing(_Ticket))
                        MonitoringManager.MonitorManager.Instance.SendMessage(this, "Ask Ping LSM on " + _MachineID + " - " + _ApplicationID.ToString() + " with ticket " + _Ticket);
                    CLog.Log.AddLog(m_LogType, "Ask Ping LSM from " + _MachineID + " - " + _ApplicationID + " on ticket " + _Ticket);
                    lock (m_PingList) PingList.Add("Ask Ping LSM from " + _MachineID + " - " + _ApplicationID + " on ticket " + _Ticket + " at time " + DateTime.Now);
                }
                else if (Commande == 7)
                {
                    if (!ReceivePing(_Ticket))
                        MonitoringManager.MonitorManager.Instance.SendMessage(this, "Receive Ping LSM on " + _MachineID + " - " + _ApplicationID.ToString() + " with ticket " + _Ticket);
                    CLog.Log.AddLog(m_LogType, "Receive Ping LSM from " + _MachineID + " - " + _ApplicationID + " on ticket " + _Ticket);
                    lock (m_PingList) PingList.Add("Receive Ping LSM from " + _MachineID + " - " + _ApplicationID + " on ticket " + _Ticket + " at time " + DateTime.Now);
                }
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        #endregion
        #region Send event
        /// <summary>
        /// Send event to application from outside of dll
        /// event must be send in a different thread than dll in order to prevent thread deadlock.
        /// </summary>
        static protected void SendEvent()
        {
            // Thread body for m_ThreadLaunchEvent: waits up to 5000 ms for a signal, then fires
            // queued events one at a time. Each handler runs outside the queue lock, so a handler
            // may raise further events, which lock the queue, without blocking on this thread.
            try
            {
                CAVSPEventData _EventBuffer;
                while (true)
                {
                    try
                    {
                        if (m_QueueEvent.Count == 0)
                          m_ManualResetLaunchEvent.WaitOne(5000, true);
                        while (m_QueueEvent.Count != 0)
                        {
                            lock (m_QueueEvent)
                            {
                                _EventBuffer = m_QueueEvent.Dequeue();
                            }
                            // Null items and null handlers are skipped. A handler that throws is
                            // logged by the inner catch, and the remaining events are still
                            // delivered because the loop skips its wait while the queue holds
                            // items.
                            if (_EventBuffer != null)
                                if (_EventBuffer.evHandler != null)
                                    // Send Event to global application
                                    _EventBuffer.evHandler(_EventBuffer.CAVSP, _EventBuffer.evData);
                        }
                        // The 5000 ms timeout bounds how long an event queued just before this
                        // reset waits for delivery.
                        m_ManualResetLaunchEvent.Reset();
                    }
                    catch (ThreadAbortException)
                    {
                        // A ThreadAbortException ends the thread quietly.
                        return;
                    }
                    catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }

                }
            }
            catch (ThreadAbortException) { }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        /// <summary>
        /// The handler is read here, so SendEvent invokes the subscribers present at queue time;
        /// the enqueue is locked against the dequeue in SendEvent before the wake-up is signalled.
        /// </summary>
        protected void RaiseEvent_ApplicationAvailable(CAVSP _CAVSP, CEventData _evData)
        {
            try
            {
                lock (m_QueueEvent)
                    m_QueueEvent.Enqueue(new CAVSPEventData(_CAVSP, _evData, Event_ApplicationAvailable));

                m_ManualResetLaunchEvent.Set();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        /// <summary>
        /// Same queue-then-signal pattern, carrying Event_ApplicationNoMoreAvailable.
        /// </summary>
        protected void RaiseEvent_ApplicationNoMoreAvailable(CAVSP _CAVSP, CEventData _evData)
        {
            try
            {
                lock (m_QueueEvent)
                    m_QueueEvent.Enqueue(new CAVSPEventData(_CAVSP, _evData, Event_ApplicationNoMoreAvailable));

                m_ManualResetLaunchEvent.Set();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        /// <summary>
        /// Same pattern again, carrying Event_AVSPConnectionChanged.
        /// </summary>
        protected void RaiseEvent_AVSPConnectionChanged(CAVSP _CAVSP, CEventData _evData)
        {
            try
            {
                lock (m_QueueEvent)
                    m_QueueEvent.Enqueue(new CAVSPEventData(_CAVSP, _evData, Event_AVSPConnectionChanged));

                m_ManualResetLaunchEvent.Set();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }

        #endregion

        #region IMonitorable
        /// <summary>
        /// Runs commands sent from the monitor view built by GetData. Command-type requests with ID
        /// 0, the Configuration list, use NumCommand 0 for Ping and 1 for PingLSM; all other
        /// requests are the grid commands 0 to 3 that set the debug level.
        /// </summary>
        public void ExecuteCommand(int _IDSession, ICommand _Command)
        {
            try
            {
                if (_Command.Type == MonitoringManager.ValueType.Command)
                {
                    switch (_Command.ID)
                    {
                        case 0:
                            {
                                switch (_Command.NumCommand)
                                {
                                    case 0:
                                        {
                                            // RowData holds the row's strings in column order, so
                                            // index 0 is the decimal IdMachine and index 2 the
                                            // IdSocketStatic; a value outside byte range throws
                                            // OverflowException, which is logged.
                                            Ping(System.Convert.ToUInt32(_Command.RowData[0]), System.Convert.ToByte(_Command.RowData[2]));
                                            break;
                                        }
                                    case 1:
                                        {
                                            PingLSM(System.Convert.ToUInt32(_Command.RowData[0]), System.Convert.ToByte(_Command.RowData[2]));
                                            break;
                                        }

                                }
                                break;
                            }


                    }
                }
                else
                {
                    switch (_Command.NumCommand)
                    {
                        case 0:
                            {
                                // With the LogLevel values set in the dispatch switch, level 0
                                // records every family, while levels 1 and 2 record the same
                                // families: all except the two with LogLevel 0.
                                m_AvspDebugLevel = 0;
                                break;
                            }
                        case 1:
                            {
                                m_AvspDebugLevel = 1;
                                break;
                            }
                        case 2:
                            {
                                m_AvspDebugLevel = 2;
                                break;
                            }
                        case 3:
                            {
                                // Turning recording off also clears both histories under their
                                // locks; the per-family lists are dropped with the dictionary
                                // entries.
                                m_AvspDebugLevel = 99;
                                lock (AvspDebugMessage) AvspDebugMessage.Clear();
                                lock (AvspDebugMessageAllFamilly) AvspDebugMessageAllFamilly.Clear();
                                break;
                            }
                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }


        /// <summary>
        /// Fills the monitor grid with counters and thread states and the lists with the
        /// application table and debug histories. List ids are handed out in order, so
        /// Configuration is 0, All familly 1, and each family from 2 on in the order the dictionary
        /// enumerates them.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            List lDetail;
            List lTemp;

            Color color;

            const int mnCommandPing = 0;
            const int mnCommandPingLSM = 1;

            int nIdList = 0;
            try
            {
                // These properties read the shared connection; if it was never built, the
                // exception is caught at the end and the grid is left partly filled.
                _Grid.AddValue("MachineID", MachineID.ToString());
                _Grid.AddValue("Workgroup", Workgroup.ToString());
                _Grid.AddValue("SocketStatic", MyCurrentSocketStatic.ToString());

                _Grid.AddValue("Message Send", s_SendMessage.ToString());
                _Grid.AddValue("Message Received", s_ReceivedMessage.ToString());
                _Grid.AddValue("Error while decoding", s_ReceivedMessageWithError.ToString());
                _Grid.AddValue("Catch while decoding", s_ReceivedMessageWithCatch.ToString());

                _Grid.AddValue("ThreadDequeueBufferIn Status", ThreadDequeueBufferInStatus.ToString());
                _Grid.AddValue("DataBufferIn Queue", DataBufferInQueue.Count.ToString());
                _Grid.AddValue("ThreadDequeueBufferOut Status Queue", ThreadDequeueBufferOutStatusQueue.ToString());
                _Grid.AddValue("DataBufferOut Queue", DataBufferOutQueue.Count.ToString());
                _Grid.AddValue("ThreadDequeueBufferOut Status Array", ThreadDequeueBufferOutStatusArray.ToString());
                _Grid.AddValue("DataBufferOut Array", DataBufferOutArray.Count.ToString());
                _Grid.AddValue("CounterTimer Manage Communication", CounterTimerManageCommunication.ToString());
                _Grid.AddValue("CounterTimer Verify Machine", CounterTimerVerifyMachine.ToString());
                _Grid.AddValue("CounterTimer Verify Connection", CounterTimerVerifyConnection.ToString());
                _Grid.AddValue("Last Ticket Send", LastTicketSend.ToString());
                _Grid.AddValue("Last Ticket Receive", LastTicketReceive.ToString());
                _Grid.AddValue("Last Ticket Decode", LastTicketDecode.ToString());


                _Grid.AddValue("Field Selector CommandSend Lenght", FieldSelectorCommandSendLenght.ToString());

                _Grid.AddValue("Lost Command By TimeOut", LostCommandByTimeOut.ToString());
                _Grid.AddValue("Lost Command By Reusing", LostCommandByReusing.ToString());

                _Grid.AddValue("Nbr Instance", NbrInstance.ToString());


                _Grid.AddValue("PingTime", IpRemoteCom.PingTime.ToString());
                _Grid.AddValue("PingTimeMax", IpRemoteCom.PingTimeMax.ToString());

                // Grid command ids match the NumCommand values ExecuteCommand handles in its
                // non-Command branch.
                _Grid.AddCommand(0, "Set debug level to Debug verbose");
                _Grid.AddCommand(1, "Set debug level to Debug normal");
                _Grid.AddCommand(2, "Set debug level to Debug light");
                _Grid.AddCommand(3, "Set debug level to none");

                {
                    // Output Debug
                    List _listApp = new List(nIdList++, "Configuration");
                    _listApp.AddColumn("IdMachine Long");
                    _listApp.AddColumn("IdMachine short");
                    _listApp.AddColumn("Listener");
                    _listApp.AddColumn("Type");
                    _listApp.AddColumn("Initialize");
                    _listApp.AddColumn("Status");
                    _listApp.AddColumn("TimeStampLastStep");
                    _listApp.AddColumn("TimeStampNextStep");
                    _listApp.AddColumn("Counter");
                    _listApp.AddColumn("Name");
                    _listApp.AddColumn("SerialNum");
                    _listApp.AddColumn("NumUser");
                    _listApp.AddColumn("PingTicket");
                    _listApp.AddColumn("PingTimeSend");
                    _listApp.AddColumn("PingTimeReceive");
                    _listApp.AddColumn("PingTime");
                    _listApp.AddColumn("PingTimeMax");
                    _listApp.AddColumn("PingWasReceived");
                    // Each application row gets a colour from its status: red for closed, lost or
                    // an unlisted status, yellow for requested or asked listening, orange for
                    // listening, and green for the three available states.
                    foreach (CInfoApplication info in (System.Collections.ArrayList)IpRemoteCom.r_CInfoApplicationList)
                    {
                        string status;
                        switch (info.IntStatus)
                        {
                            case Status.ApplicationStatus.Listening_Asked:
                                {
                                    status = "Asked"; color = Color.Yellow; break;
                                }
                            case Status.ApplicationStatus.Is_Closed:
                                {
                                    status = "Closed"; color = Color.Red; break;
                                }
                            case Status.ApplicationStatus.NoMore_Available:
                                {
                                    status = "Lost"; color = Color.Red; break;
                                }
                            case Status.ApplicationStatus.Is_availabe_never_checked:
                                {
                                    status = "Never"; color = Color.Green; break;
                                }
                            case Status.ApplicationStatus.Is_Listening:
                                {
                                    status = "Opened"; color = Color.Orange; break;
                                }
                            case Status.ApplicationStatus.Listening_Requested:
                                {
                                    status = "Requested"; color = Color.Yellow; break;
                                }
                            case Status.ApplicationStatus.Is_Available_willbechecked:
                                {
                                    status = "Available"; color = Color.Green; break;
                                }
                            case Status.ApplicationStatus.Is_availabe_checked:
                                {
                                    status = "Loop"; color = Color.Green; break;
                                }

                            default:
                                {
                                    status = "Error"; color = Color.Red; break;
                                }
                        }
                        string type;
                        // Known socket type numbers become short labels; any other type is shown
                        // as UNKNW.
                        switch (this.GetSocketType(info.IdSocketStatic))
                        {
                            case 1:
                                {
                                    type = "XT";
                                    break;
                                }
                            case 4:
                                {
                                    type = "SDB";
                                    break;
                                }
                            case 6:
                                {
                                    type = "RI";
                                    break;
                                }
                            case 5:
                                {
                                    type = "ISCH";
                                    break;
                                }
                            case 3:
                                {
                                    type = "IPD";
                                    break;
                                }
                            default:
                                {
                                    type = "UNKNW";
                                    break;
                                }
                        }
                        string Initialize;
                        if (info.InitializeByMe)
                            Initialize = "Oui";
                        else
                            Initialize = "Non";

                        // The 18 values follow the 18 columns added above in the same order, so
                        // adding a column means adding a value at the same position; the second
                        // column shows IdMachine with its top bit cleared.
                        _listApp.AddRow(color, (info.IdMachine).ToString(), "0x" + (info.IdMachine & 0x7FFFFFFF).ToString(), info.IdSocketStatic.ToString(), type, Initialize, status, info.TimeStampLastStep.ToString("HH:mm:ss"),
                                                info.TimeStampNextStep.ToString("HH:mm:ss"), info.Counter.ToString(), info.Name.ToString(), info.SerialNum.ToString(), info.NumUser.ToString(),
                                                info.PingTicket.ToString(), info.PingTimeSend.ToString("HH:mm:ss:fff"), info.PingTimeReceive.ToString("HH:mm:ss:fff"), info.PingTime.ToString(), info.PingTimeMax.ToString(), info.PingWasReceived.ToString());
                    }
                    // ExecuteCommand receives these as NumCommand 0 and 1 under ID 0, the id this
                    // list was given, and reads the row's columns 0 and 2.
                    _listApp.AddCommand(mnCommandPing, "Ping");
                    _listApp.AddCommand(mnCommandPingLSM, "Ping LSM");
                    _List.AddList(_listApp);
                }

                // creation des listes pour faire la mise à jour de la commandeq
                lDetail = new List(nIdList++, "All familly");
                lDetail.AddColumn("Date");
                lDetail.AddColumn("MachineID");
                lDetail.AddColumn("ApplicationID");
                lDetail.AddColumn("Familly");
                lDetail.AddColumn("Command");

                // The histories are copied under the same locks the reader thread takes, so no row
                // is added while a list is being copied.
                lock (AvspDebugMessageAllFamilly)
                {
                    foreach (string[] stringCommand in AvspDebugMessageAllFamilly)
                    {
                        lDetail.AddRow(System.Drawing.Color.White, stringCommand[0], stringCommand[1], stringCommand[2],
                                                   stringCommand[3], stringCommand[4]);
                    }
                }

                _List.AddList(lDetail);

                // Holds the dictionary lock for the whole walk and each family list's lock while
                // copying that list.
                lock (AvspDebugMessage)
                {
                    foreach (KeyValuePair<string, List<string[]>> commandFamily in AvspDebugMessage)
                    {

                        lTemp = new List(nIdList++, commandFamily.Key);

                        lTemp.AddColumn("Date");
                        lTemp.AddColumn("MachineID");
                        lTemp.AddColumn("ApplicationID");
                        lTemp.AddColumn("Command");

                        lock (commandFamily.Value)
                        {
                            foreach (string[] stringCommand in commandFamily.Value)
                            {
                                lTemp.AddRow(System.Drawing.Color.White, stringCommand[0], stringCommand[1], stringCommand[2],
                                                           stringCommand[3]);
                            }
                        }
                        _List.AddList(lTemp);
                    }
                }
            }
            catch (Exception e) { CLog.Log.AddException(m_LogType, e); }
        }

        /// <summary>
        /// Name the monitor manager shows for this object.
        /// </summary>
        public string GetName()
        {
            return "CAVSP";
        }

        /// <summary>
        /// Opens a monitoring window for this object through the monitor manager, or focuses the
        /// one already open; a modeless form is disposed when closed, so the next call after
        /// closing creates a fresh window.
        /// </summary>
        public void ViewDebugWnd()
        {
            try
            {
                if ((m_Monitoring == null) || (m_Monitoring.IsDisposed))
                {
                    m_Monitoring = new MonitoringForm(MonitoringManager.MonitorManager.Instance.GetID(this), MonitoringManager.MonitorManager.Instance.GetLocalObject(this));
                    m_Monitoring.Show();
                }
                else
                    m_Monitoring.Focus();
            }
            catch (Exception ex) { CLog.Log.AddException(m_LogType, ex); }
        }
        #endregion
    }
}
