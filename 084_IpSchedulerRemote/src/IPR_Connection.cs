/*
 * Opens an AVSP client and a remote "Recorder" database client, and keeps one connection flag for
 * each. The flags are set once in the constructor and then updated by two handlers that re-read
 * each client's current status when its change event fires. Dispose must be called to detach those
 * handlers, one of them from a static event, and to release both clients.
 */
using CLog = Log.CLog;
using System;
using System.Threading;
using Log;


namespace IpSchedulerRemote
{
    /// <summary>
    /// This class is used to store :
    ///   - database connection
    ///   - avsp connection
    ///   - version
    /// in the same object.
    /// </summary>
    [Serializable]
	public class IPR_Connection
	{
        private CAVSP.CAVSP m_AVSP;
        private CIpRemoteDb.CIpRemoteDb m_IpRemoteDb;
        private IpdDataObject.Version m_Version;
        private bool m_IsConnectedToDatabase;
        private bool m_IsConnectedToAVSP;
        /// <summary>
        /// Log category, passed both to the database client and to every exception log entry here.
        /// </summary>
        private Int32 m_LogType = 48;

        /// <summary>
        /// avsp connection
        /// </summary>
        public CAVSP.CAVSP pAVSP
        {
            get
            {
                return m_AVSP;
            }
        }

        /// <summary>
        /// database connection
        /// </summary>
        public CIpRemoteDb.CIpRemoteDb pIpRemoteDb
        {
            get
            {
                return m_IpRemoteDb;
            }
        }

        public bool IsConnectedToDatabase
        {
            get { return m_IsConnectedToDatabase; }
        }

        public bool IsConnectedToAVSP
        {
            get { return m_IsConnectedToAVSP; }
        }

		/// <summary>
		/// An exception aborts construction at the failing step and is only logged, so m_IpRemoteDb
		/// can remain null and both flags can stay false.
		/// </summary>
		public IPR_Connection()
		{
            try
            {
                Int32[] l_ArrayOfRecorders = new Int32[] {1,4,6};

                m_Version = new IpdDataObject.Version(1, 1, 1);

                m_AVSP = new CAVSP.CAVSP(m_Version, false, 5, l_ArrayOfRecorders);
                m_IsConnectedToAVSP = false;


                // The event is static, so this subscription keeps the instance referenced until
                // Dispose removes it.
                CAVSP.CAVSP.Event_AVSPConnectionChanged += new EventHandler(AVSPConnectionStatusChanged);

                // IsConnected is read only once, 250 ms after the client is created; later changes
                // reach the flag through AVSPConnectionStatusChanged.
                Thread.Sleep(250);

                if (m_AVSP.IsConnected == true)
                {
                    // For example, computer "PC1", product "App" and socket 5 give "PC1\\App (5)",
                    // with two literal backslashes.
                    m_AVSP.ApplicationName = System.Windows.Forms.SystemInformation.ComputerName + "\\\\" + System.Windows.Forms.Application.ProductName + " (" + m_AVSP.MyCurrentSocketStatic.ToString() + ")";
                    m_AVSP.StartAutoConnect();
                    m_IsConnectedToAVSP = true;
                }

                m_IpRemoteDb = new CIpRemoteDb.CIpRemoteDb("Recorder", m_LogType);

                if (m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    m_IsConnectedToDatabase = true;
                else
                    m_IsConnectedToDatabase = false;

                m_IpRemoteDb.StatusChanged += new EventHandler(DatabaseConnectionStatusChanged);
                // Re-reads the status right after subscribing, so a change that happens between
                // the check above and the subscription is not lost.
                DatabaseConnectionStatusChanged(null, null);
            }
            catch (Exception x)
            {
                CLog.Log.AddException(m_LogType, x);
            }

		}

        /// <summary>
        /// The two try blocks are separate so that a failed unsubscribe still lets both clients be
        /// released; every error is silently ignored.
        /// </summary>
        public void Dispose()
        {
            try
            {
                CAVSP.CAVSP.Event_AVSPConnectionChanged -= new EventHandler(AVSPConnectionStatusChanged);
                m_IpRemoteDb.StatusChanged -= new EventHandler(DatabaseConnectionStatusChanged);
            }
            catch
            {
            }

            try
            {
                m_AVSP.Dispose();
                m_IpRemoteDb.Destroy();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Uses neither argument, which is why the constructor can call it with nulls.
        /// </summary>
        private void DatabaseConnectionStatusChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_IpRemoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                {
                    m_IsConnectedToDatabase = true;
                }
                else
                {
                    m_IsConnectedToDatabase = false;
                }
            }
            catch
            {
            }
        }

        private void AVSPConnectionStatusChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_AVSP.IsConnected == true)
                    m_IsConnectedToAVSP = true;
                else
                    m_IsConnectedToAVSP = false;
            }
            catch
            {
            }
        }
	}
}
