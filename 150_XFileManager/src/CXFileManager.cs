/*
 * Sets up a file manager that talks to a remote database and to an AVSP client, and runs three
 * worker threads: one sends XML documents and two handle archive and restore parameters. The
 * constructor builds the database and AVSP clients first and gives the AVSP client time to get a
 * socket number. If it gets one, the constructor names the application and subscribes to XML unit
 * notifications. It then creates the queues and reset events, starts the threads and registers for
 * monitoring and for job, asset item and user change events. XML unit notifications are unpacked
 * and passed to the warning recomputation methods.
 */
using CAVSP;
using static RenlaNix.CUtilities;
using CIpDbParamManager;
using CIpRemoteDb;
using CLog = Log.CLog;
using MonitoringManager;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using IpdDataObject;
using LorviDor;

namespace XFileManager
{
    public partial class CXFileManager : IMonitorable
    {
        #region declaration

        /// <summary>
        /// Log type passed to every CLog call in this class; it is the same value as
        /// EnumLog.Database.
        /// </summary>
        private int m_LogType = 35;

        /// <summary>Log type of the static database lookups (the XFileManager's own, 35).</summary>
        private enum EnumLog { Database = 35 }

        /// <summary>Bits of AssetItem.XFileStatus kept for the link between a clip and its archive.</summary>
        [Flags]
        private enum XFileLinkStatus : byte { ARCHIVE_DEFAULT = 0x01, EXTREMITY_UPDATED = 0x02 }

        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb = null;

        private CAVSP.CAVSP m_AVSP = null;

        private String m_ThumbnailsPath = String.Empty;
        private int m_SendToInterval = 15;

        /// <summary>
        /// Normal-priority queue of XML documents waiting to be sent; the high-priority queue below
        /// is kept apart from it.
        /// </summary>
        private PriorityQueue<QueueData> m_XMLDocQueue;

        private PriorityQueue<QueueData> m_XMLDocHiPriorityQueue;

        private Thread m_sendXMLDocThread;

        /// <summary>
        /// Reset event created unsignalled in the constructor, next to the XML document queues.
        /// </summary>
        private ManualResetEvent m_XMLDocEvent;

        /// <summary>
        /// Archive and restore requests wait in separate queues, each with its own reset event and
        /// thread.
        /// </summary>
        private Queue<ArchiveThreadParameters> m_ArchiveThreadParametersQueue;
        private Queue<ArchiveThreadParameters> m_RestoreThreadParametersQueue;

        private ManualResetEvent m_ArchiveThreadParametersManualResetEvent;
        private ManualResetEvent m_RestoreThreadParametersManualResetEvent;

        private Thread m_ArchiveThreadParametersThread;
        private Thread m_RestoreThreadParametersThread;

        private CBackupUnit[] m_BackupUnits;
        private object m_BackupUnitsLockObj = new object();

        private Dictionary<int, TargetHistoryJob> m_RunningJobsProgress = new Dictionary<int, TargetHistoryJob>();

        private DateTime m_LastestFileSend = DateTime.MinValue;
        private int m_LastestFileSendCounter = 0;

        private string m_XMLFileBackupPath = string.Empty;


        /// <summary>
        /// Counts only the normal-priority queue, so entries in m_XMLDocHiPriorityQueue are not
        /// included.
        /// </summary>
        public int QueueSize
        {
            get
            {
                return m_XMLDocQueue.Length;
            }
        }
        #endregion declaration

        #region constructor

        private CXFileManager()
        {
            try
            {

                // The remote database client is created first and logs under the same log type as
                // this class.
                m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("XFileManager", m_LogType);

                IpdDataObject.Version version = new IpdDataObject.Version((byte)1, (byte)1, (byte)1);
                m_AVSP = new CAVSP.CAVSP(version, false, (byte)3, new int[] { 4, 3 });

                // Wait 250 ms, to let the CAvsp object to connect with the server, and initialize it's current socket number.
                System.Threading.Thread.Sleep(250);
                // A negative socket number means the AVSP client has not connected yet. The
                // naming, auto-connect and XML unit subscription are then skipped, but the rest of
                // the constructor still runs.
                if (m_AVSP.MyCurrentSocketStatic >= 0)
                {
                    // The string literal gives two backslashes, so computer HOST, product App and
                    // socket 3 give "HOST\\App (3)".
                    m_AVSP.ApplicationName = SystemInformation.ComputerName + "\\\\" + Application.ProductName + " (" + m_AVSP.MyCurrentSocketStatic + ")";
                    
                    //We start the auto connect AFTER getting an MyCurrentSocket. It will increment this number to make sure it has an unique number
                    //In case of MultiDevice : MyCurrentSocket = 1 and MyCurrentSocket = 101 are unique.
                    m_AVSP.StartAutoConnect();

                    CAVSP.IpClientXMLUnitNotify.Event_DataReceived += new EventHandler(Event_IpClientXMLUnitNotify);
                }


                // Both XML queues and all three reset events are built here, before StartThread
                // starts the threads.
                m_XMLDocQueue = new PriorityQueue<QueueData>();
                m_XMLDocHiPriorityQueue = new PriorityQueue<QueueData>();
                m_XMLDocEvent = new ManualResetEvent(false);

                m_ArchiveThreadParametersManualResetEvent = new ManualResetEvent(false);
                m_ArchiveThreadParametersQueue = new Queue<ArchiveThreadParameters>();
                m_RestoreThreadParametersManualResetEvent = new ManualResetEvent(false);
                m_RestoreThreadParametersQueue = new Queue<ArchiveThreadParameters>();

                StartThread();

                // Registration with the monitor happens only after the threads are running.
                MonitorManager.Instance.RegisterMe(this);


                CAVSP.IpClientTargetHistoryJobNotify.Event_DataReceived += new EventHandler(Event_IpClientTargetHistoryJobNotify);

                CAVSP.IpClientAssetItemNotify.Event_DataReceived += new EventHandler(Event_IpClientAssetItemNotify);

                UserManager.CUserManager.UserManager.UserHasChanged += new UserManager.CUserManager.UserHasChangedHandler(UserManager_UserHasChanged);



            }
            catch (Exception exc)
            {
                // An exception at any step is only logged, and the steps after it are skipped.
                // Fields such as the queues can then stay null, and QueueSize would throw when
                // read.
                CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion constructor
        #region public methods

        public void StartThread()
        {
            try
            {
                // Locking on the instance keeps StartThread and StopThread from running at the
                // same time.
                lock (this)
                {
                    // Each thread is created only while its field is null, so repeated calls start
                    // no duplicates; every thread gets a 10240-byte stack.
                    if (m_ArchiveThreadParametersThread == null)
                    {
                        m_ArchiveThreadParametersThread = new Thread(new ThreadStart(DoArchiveThread), 10240);
                        m_ArchiveThreadParametersThread.Start();
                    }

                    if (m_RestoreThreadParametersThread == null)
                    {
                        m_RestoreThreadParametersThread = new Thread(new ThreadStart(DoRestoreThread), 10240);
                        m_RestoreThreadParametersThread.Start();
                    }

                    if (m_sendXMLDocThread == null)
                    {
                        CLog.Log.AddLog(m_LogType, "SendXMLFiles : starting");
                        m_sendXMLDocThread = new Thread(new ThreadStart(sendXMLFiles), 10240);
                        m_sendXMLDocThread.Start();
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        public void StopThread()
        {
            try
            {
                lock (this)
                {
                    // Each thread is stopped through CUtil.StopThread and logged by name; a null
                    // field is skipped.
                    if (m_ArchiveThreadParametersThread != null)
                    {
                        CLog.Log.AddLog(m_LogType, "ArchiveThreadParametersThread : stopping");
                        CUtil.StopThread(m_ArchiveThreadParametersThread);
                    }

                    if (m_RestoreThreadParametersThread != null)
                    {
                        CLog.Log.AddLog(m_LogType, "RestoreThreadParametersThread : stopping");
                        CUtil.StopThread(m_RestoreThreadParametersThread);
                    }
                    if (m_sendXMLDocThread != null)
                    {
                        CLog.Log.AddLog(m_LogType, "SendXMLFiles : stopping");
                        CUtil.StopThread(m_sendXMLDocThread);
                    }
                }


            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }
        #endregion public methods

        #region private methods





        void Event_IpClientXMLUnitNotify(object sender, EventArgs e)
        {
            try
            {
                // The event data carries an object array whose element 1 is itself an object array
                // holding the payload. A notification with an empty payload is ignored.
                RenlaNix.CEventData eventdata = (RenlaNix.CEventData)e;
                if (((object[])((object[])eventdata.objParameters)[1]).Length > 0)
                {
                    switch (eventdata.intCommande)
                    {
                        // Commands 1 and 2 carry a unit ID as Int32 at index 0 and a serial number
                        // as UInt32 at index 1. A payload of any other shape fails the cast and is
                        // logged by the catch below.
                        case 1:
                        case 2:
                            Int32 partialXMLUnitID = (Int32)((object[])((object[])eventdata.objParameters)[1])[0];
                            UInt32 partialXMLUnitSerialNumber = (UInt32)((object[])((object[])eventdata.objParameters)[1])[1];
                            RecomputeWarnings(partialXMLUnitID, partialXMLUnitSerialNumber);
                            break;
                        // Command 3 carries a whole XMLUnitWarnings object, and only its unit ID
                        // is used. Other command values fall through the switch and do nothing.
                        case 3:
                            IpdDataObject.XMLUnitWarnings xmlunitwarnings = (IpdDataObject.XMLUnitWarnings)((object[])((object[])eventdata.objParameters)[1])[0];
                            RecomputeWarnings(xmlunitwarnings.XmlUnitID.Value);
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Overload for callers that have only a unit ID; it forwards to the two-argument version
        /// with a serial number of 0.
        /// </summary>
        private void RecomputeWarnings(int _xmlUnitID)
        {
            RecomputeWarnings(_xmlUnitID, (UInt32)0);
        }

        private void RecomputeWarnings(int _xmlUnitID, UInt32 _serialNum)
        {
        }


        #endregion privatemethods
    }
}
