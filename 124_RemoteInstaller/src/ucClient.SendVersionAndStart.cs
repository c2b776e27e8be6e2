/*
 * Drives upgrades and application control for one remote client from the server side of the
 * installer. Package and installer transfers follow the same pattern: bind a TCP listener on the
 * configured local IPv4 address from port 5000 upward, queue a protocol command giving the client
 * that port and the byte count, poll for its connection, then stream the file in one-million-byte
 * blocks. The installer transfer first waits for the server form to grant this client its turn,
 * and builds or reuses a versioned zip of the installer folders under a lock. Start, stop and
 * folder commands are only queued through EnQueueCommand, and starting applications can also write
 * the client's workgroup to the SQL database.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;

using RemoteProtocol;


using NetConfiguration;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

using RenlaNix;

using CLog = Log.CLog;

using TORVOLINMessageBox;

using TORBETORSerialNumber;


namespace Remote_Installer
{
    public partial class ucClient : UserControl, IComparable
    {
        #region Upgrade expanded Version over unicast
        /// <summary>
        /// Thread body for a unicast package send; the parameter must be a SendVersionParam, or the
        /// cast throws and is logged by the outer catch. Nothing happens unless the file is
        /// reported present. Every exit, including errors, closes the listener and clears
        /// m_ThreadSendVersion.
        /// </summary>
        private void doSendVersion(object _SendVersionParam)
        {
            try
            {
                int nbClient = m_frmServer.NbClient;
                string fileName = ((SendVersionParam)_SendVersionParam).FileName;
                if (RenlaNix.CPing.Ping.FileExist(fileName))
                {
                    // Counts repeated attempts with the same file: a new name restarts the count
                    // at 0 and each repeat adds one, so a third send of one file logs "Try 2/…"
                    // against frmStart.SendVersionRetry.
                    if (m_LastVersionSent != fileName)
                    {
                        m_LastVersionSent = fileName;
                        m_SendCount =0;
                    }
                    else
                    {
                        m_SendCount++;
                    }
                    CLog.Log.AddLog(m_LogType, string.Format("doSendVersion : Try {0}/{1}", m_SendCount, frmStart.SendVersionRetry));
                    // Cleared at the start of every attempt, so a flag set by an earlier send is
                    // never read as a reply to this one.
                    m_VersionReceived = false;
                    #region start UNICAST
                
                    m_SendVersionListener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // A non-blocking listener makes Accept throw at once when no connection is
                    // pending, which is what lets the polling loop below retry every 10 ms instead
                    // of hanging.
                    m_SendVersionListener.Blocking=false;
                    m_SendVersionListener.ReceiveTimeout = 1000;

                    bool bBinding=true;
                    int port = 5000;
                    // The address must be four dot-separated numbers from 0 to 255; fewer parts or
                    // a bad number throws here and ends the attempt through the outer catch.
                    string [] ips = frmStart.IpToUse.Split('.');
                    byte[] bIps = new byte[4];
                    bIps[0]=byte.Parse(ips[0]);
                    bIps[1]=byte.Parse(ips[1]);
                    bIps[2]=byte.Parse(ips[2]);
                    bIps[3]=byte.Parse(ips[3]);

                    IPEndPoint serverSocket = new IPEndPoint(new IPAddress(bIps), port);	// port 5000 is specific to this application
                    // Bind is retried on the next port up, with a 250 ms pause, only for socket
                    // error code 10048; any other socket error is rethrown. If ports 5000 and 5001
                    // both hit that code, the listener ends up on 5002, and that number is what
                    // the client is told.
                    while(bBinding)
                    {
                        bBinding=false;
                        try
                        {
                            m_SendVersionListener.Bind(serverSocket);
                        }
                        catch(SocketException sEx)
                        {
                            if (sEx.ErrorCode == 10048)
                            {
                                bBinding = true;
                                port++;
                                serverSocket = new IPEndPoint(new IPAddress(bIps), port);
                                Thread.Sleep(250);
                            }
                            else
                                throw sEx;
                        }
                    }

                    FileInfo fi=new FileInfo(fileName);
                    string sFileName = fi.Name;
                    string sDir = fi.DirectoryName;
                    // The port that was actually bound is sent to the client inside the request.
                    // Listen is called before the command is queued, so the client can connect as
                    // soon as it reacts.
                    m_SendVersionListener.Listen(1); 					//max 1 clients at a time on server

                    // The request carries the bare file name, the bound port, the exact length in
                    // bytes and the source directory; the length is what the client has to count
                    // to, since the stream carries no other end marker.
                    EnQueueCommand(new Packet(Protocol.Request.Action.BeginSendPackage,sFileName,port,(UInt64)fi.Length, sDir));
                    CLog.Log.AddLog(m_LogType, "doSendVersion : begin sending packets");

                    // Each failed Accept is swallowed and followed by a 10 ms sleep, so 1500
                    // passes amount to about 15 seconds of sleeping plus the time of the calls
                    // themselves.
                    int AcceptTryCount = 0;
                    Socket acceptedSocket=null;
                    while(AcceptTryCount<1500 && acceptedSocket==null)       //timeout 16s  
                    {
                        try
                        {
                            acceptedSocket = m_SendVersionListener.Accept();
                        }
                        catch{}
                        
                        AcceptTryCount++;
                        Thread.Sleep(10);
                    }

                    if (acceptedSocket != null)
                    {
                        // The accepted socket is switched back to blocking so Write waits for the
                        // data to go out instead of failing when the send buffer is full. The
                        // NetworkStream is built with ownership, so disposing it also closes this
                        // socket.
                        acceptedSocket.Blocking = true;
                        using (NetworkStream netStream = new NetworkStream(acceptedSocket, true))
                        {
                            using (FileStream read = File.OpenRead(fileName))
                            {
                                ulong bytes_to_sent = (ulong)read.Length;
                                try
                                {
                                    // The wait on the server form's SendingData is matched by the
                                    // Release in the finally block, so it is given back even if a
                                    // read or write throws.
                                    m_frmServer.SendingData.WaitOne();
                                    byte[] buffer;
                                    int iSent = 0;
                                    int iSentStep = 1000*1000;
                                    int iSentCurrent = 0;
                                    // Full blocks are sent only while another full block still
                                    // fits strictly below the file length. For 2,500,000 bytes the
                                    // loop sends two blocks (0 to 2,000,000) and the remainder
                                    // block sends 500,000; for exactly 2,000,000 bytes it sends
                                    // one block and the remainder block sends the second million.
                                    while ((ulong)(iSent + iSentStep) < bytes_to_sent)
                                    {
                                        buffer = new byte[iSentStep];

                                        // Each read and its matching write happen together under
                                        // doSendVersionLock, and only the count actually read is
                                        // written.
                                        lock (doSendVersionLock)
                                        {
                                            iSentCurrent = read.Read(buffer, 0, iSentStep);
                                            netStream.Write(buffer, 0, iSentCurrent);
                                        }
                                        iSent += iSentCurrent;
                                    }
                                    if ((ulong)iSent < bytes_to_sent)
                                    {
                                        buffer = new byte[bytes_to_sent-(ulong)iSent];

                                        lock (doSendVersionLock)
                                        {
                                            iSentCurrent = read.Read(buffer, 0, (int)bytes_to_sent - iSent);
                                            netStream.Write(buffer, 0, iSentCurrent);
                                        }
                                        iSent += iSentCurrent;
                                    }
                                    netStream.Flush();
                                    CLog.Log.AddLog(m_LogType, "doSendVersion : finished sending packets");
                                }
                                finally
                                {
                                    m_frmServer.SendingData.Release();
                                }

                                // After the flush the connection stays open for five seconds
                                // before the stream and socket are closed.
                                Thread.Sleep(5000);
                                netStream.Close();
                                read.Close();
                            }
                        }
                    }
                    else
                        CLog.Log.AddLog(m_LogType, "Timeout on accepting connection from " + m_MachineName);

                    #endregion
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {

                    // Shutdown on the listener may raise a SocketException; it is ignored so that
                    // Close and the reset to null always run.
                    if (m_SendVersionListener != null)
                    {
                        try { m_SendVersionListener.Shutdown(SocketShutdown.Both); } catch (SocketException) { }
                        m_SendVersionListener.Close(); m_SendVersionListener=null;
                    }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }
            // Cleared whether the send succeeded, timed out or failed.
            m_ThreadSendVersion = null;
        }
        #endregion
        #region Misc Commands
        /// <summary>
        /// Only queues the request; any exception from queuing is logged, not passed to the caller.
        /// </summary>
        public void ConfigureFolders()
        {
            try
            {
                EnQueueCommand(new Packet(Protocol.Request.Action.ConfigureFolders));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region Software Manipulation
        public void StopAllApplication()
        {
            try
            {
                EnQueueCommand(new Packet(Protocol.Reply.Action.StopAllApplication));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        public void StopApplication(IPDirectorInfos.SoftwareType _App)
        {
            try
            {
                EnQueueCommand(new Packet(Protocol.Request.Action.Stop, _App));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Defaults to also writing the workgroup to the database.
        /// </summary>
        public void StartApplication(IPDirectorInfos.SoftwareType _App)
        {
            StartApplication(_App, true);
        }
        public void StartApplication(IPDirectorInfos.SoftwareType _App, bool UpdateWorkgroupInDB)
        {
            try
            {
                // The start command is queued before the database write, so a failed database
                // update does not stop the start request; UpdateParameterInDB reports failure only
                // through its return value, which is not checked here.
                EnQueueCommand(new Packet(Protocol.Request.Action.Start, _App));
                if (UpdateWorkgroupInDB)
                {
                    UpdateParameterInDB("Net_Workgroup", WorkGroup);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region Database Manipulation
        /// <summary>
        /// Writes one key/value pair through the TorbetorSp_SetParameter stored procedure. It
        /// returns true only when the procedure's return value is -1. Any connection or SQL error
        /// is logged and the method returns false.
        /// </summary>
        private bool UpdateParameterInDB(string _key, string _value)
        {
            bool bOk = false;
            try
            {
                // Create connection string
                string cnxStr = string.Format("Server={0};Database={1};User ID={2};Password={3};Connect Timeout=10", DataBase.Server, DataBase.DataBaseName, DataBase.UserName, DataBase.Password);

                CLog.Log.AddLog(m_LogType, string.Format("Machine: {0} setting paramater in (Server:{1} Database:{2}) Key:{3} value:{4}", MachineName, DataBase.Server, DataBase.DataBaseName, _key, _value));
                // Open connection
                using (SqlConnection cnx = new SqlConnection(cnxStr))
                {
                    cnx.Open();

                    // When Open returns without throwing but the state is not Open, the command is
                    // skipped and false is returned.
                    if (cnx.State == System.Data.ConnectionState.Open)
                    {
                        // Create command
                        using (SqlCommand cmd = cnx.CreateCommand())
                        {
                            cmd.CommandText = "TorbetorSp_SetParameter";
                            cmd.CommandType = System.Data.CommandType.StoredProcedure;

                            // Param key
                            cmd.Parameters.Add("@Key", System.Data.SqlDbType.NVarChar, 50);
                            cmd.Parameters["@Key"].Direction = System.Data.ParameterDirection.Input;
                            cmd.Parameters["@Key"].Value = _key;

                            // Param value
                            cmd.Parameters.Add("@Value", System.Data.SqlDbType.NVarChar, 1024);
                            cmd.Parameters["@Value"].Direction = System.Data.ParameterDirection.Input;
                            cmd.Parameters["@Value"].Value = _value;

                            // Returned Value of StoredProc
                            cmd.Parameters.Add("@RetVal", System.Data.SqlDbType.Int);
                            cmd.Parameters["@RetVal"].Direction = System.Data.ParameterDirection.ReturnValue;

                            // Execute command
                            cmd.ExecuteNonQuery();

                            // The stored procedure's return value, not a row count, decides
                            // success; only -1 counts as done, and the outcome is written to the
                            // log that follows.
                            bOk = ((int)cmd.Parameters["@RetVal"].Value == -1);
                        }
                    }
                }
                CLog.Log.AddLog(m_LogType, string.Format("Machine: {0} setting paramater in (Server:{1} Database:{2}) Key:{3} value:{4} --> done:{5}", MachineName, DataBase.Server, DataBase.DataBaseName, _key, _value, bOk));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return bOk;
        }
        #endregion


        /// <summary>
        /// Defaults to also writing the workgroup to the database.
        /// </summary>
        public void StartAllApplications(int _WaitingTime)
        {
            StartAllApplications(_WaitingTime, true);
        }

        public void StartAllApplications(int _WaitingTime, bool UpdateWorkgroupInDB)
        {
            try
            {
                // The delay and the start run on a new thread so the caller, such as a menu
                // handler, is not blocked by the sleep. The arguments travel as an object array of
                // wait time then flag, in the order the thread entry unpacks them.
                Thread t = new Thread(new ParameterizedThreadStart(StartAllApplications));
                t.Start(new object[] { _WaitingTime, UpdateWorkgroupInDB });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Thread entry: expects an object array of an int wait in milliseconds and a bool; a
        /// different shape throws an invalid-cast exception that is logged.
        /// </summary>
        public void StartAllApplications(object param) {
            try
            {
                object[] args=(object[])param;
                int _WaitingTime = (int)args[0];
                bool UpdateWorkgroupInDB = (bool)args[1];

                Thread.Sleep(_WaitingTime);
                // The client mode picks the one application to start: IPDirector always starts on
                // a client machine, the IPDrive panel only when AutoStartIPDrive is set, and the
                // config manager only when AutoStartIPApi is set. Any other mode starts nothing.
                if (m_RemoteInstallerInfos.ClientMode == ClientModes.ClientMachine)
                {
                    StartApplication(IPDirectorInfos.SoftwareType.IPDirector, UpdateWorkgroupInDB);
                }
                else if (m_RemoteInstallerInfos.ClientMode == ClientModes.IPDriveMachine)
                {
                    if (m_IPDirectorConfig.AutoStartIPDrive)
                        StartApplication(IPDirectorInfos.SoftwareType.IPDrivePannel, UpdateWorkgroupInDB);
                }
                else if (m_RemoteInstallerInfos.ClientMode == ClientModes.ConfigManager)
                {
                    if (m_IPDirectorConfig.AutoStartIPApi)
                        StartApplication(IPDirectorInfos.SoftwareType.ConfigManager, UpdateWorkgroupInDB);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        #region unicast Install RI on Target
        /// <summary>
        /// Starts the installer transfer thread only when none is recorded, so a second request
        /// while one is running is ignored. The thread gets a 10,240-byte maximum stack size.
        /// </summary>
        public void AutoInstall()
        {
            try
            {
                if (m_ThreadSendRIVersion == null)
                {
                    // Set before the thread starts, so the updating state is visible to callers as
                    // soon as this method returns.
                    m_ISUpdatingRIUnicast = true;
                    m_ThreadSendRIVersion = new Thread(doSendRIVersion, 10240);
                    m_ThreadSendRIVersion.Start();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        
        /// <summary>
        /// Waits for this client's turn on the server form, picks or builds the installer archive
        /// and streams it over a fresh listener. The outer finally always releases the turn event
        /// and clears the updating flag and the thread reference.
        /// </summary>
        private void doSendRIVersion()
        {
            int count=0;
            bool bTimeOut=false;
            try
            {
                // Each pass waits at most 250 ms on the shared event and then asks the server form
                // whether this client is next. When it is not, the event is set again so another
                // waiting client can take its turn. After 40 passes without a turn nothing is
                // sent.
                Thread.Sleep(5000);
                do
                {
                    AutoResetEventSendRIVersion.WaitOne(250,true);
                    if(m_frmServer.IsItMyTurnToBeUpdated(this))                                                                   
                    {
                        break;
                    }
                    else
                    {
                        AutoResetEventSendRIVersion.Set();
                        count++;
                    }
                } while (count != 40);                                                                                            // until timeout
                bTimeOut = (count == 40);

                if (!bTimeOut)
                {
                    string sFileName;
                    lock (AutoInstallLock)
                    {
                        #region start unicast
                        // The client's reported version must parse as a Version, or this throws
                        // and is logged by the outer catch. A client below 5.50 receives the
                        // prepared "05.50.00.zip" from the startup folder when that file exists;
                        // every other client receives the archive named after this build's product
                        // version, with any ".*" removed.
                        Version ClientVersion = new Version(m_RemoteInstallerInfos.Version);
                        if (ClientVersion < new Version(5, 50) && File.Exists(Path.Combine(Application.StartupPath, "05.50.00.zip")))
                        {
                            sFileName = Path.Combine(Application.StartupPath, "05.50.00.zip");
                        }
                        else
                        {
                            // CreateZipFile can end without an archive after three failed checks,
                            // in which case the File.Exists test below is false and nothing is
                            // sent.
                            CreateZipFile();
                            sFileName = Path.Combine(Application.StartupPath, "tmp", Application.ProductVersion.Replace(".*", "") + ".zip");
                        }
                        
                        try
                        {
                            if (File.Exists(sFileName))
                            {
                                // The file is checked twice: the first check decides whether to go
                                // on, and the second, made one second later, is what gates the
                                // socket work.
                                Thread.Sleep(1000);
                                if (RenlaNix.CPing.Ping.FileExist(sFileName))
                                {
                                    m_SendRIVersionListener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                                    m_SendRIVersionListener.Blocking = false;
                                    m_SendRIVersionListener.ReceiveTimeout = 1000;

                                    bool bBinding = true;
                                    int port = 5000;
                                    string[] ips = frmStart.IpToUse.Split('.');
                                    byte[] bIps = new byte[4];
                                    bIps[0]=byte.Parse(ips[0]);
                                    bIps[1]=byte.Parse(ips[1]);
                                    bIps[2]=byte.Parse(ips[2]);
                                    bIps[3]=byte.Parse(ips[3]);

                                    IPEndPoint serverSocket = new IPEndPoint(new IPAddress(bIps), port);	// port 5000 is specific to this application
                                    while (bBinding)
                                    {
                                        bBinding = false;
                                        try
                                        {
                                            m_SendRIVersionListener.Bind(serverSocket);
                                        }
                                        catch (SocketException sEx)
                                        {
                                            // Same rule as the package send: only error code 10048
                                            // moves to the next port after 250 ms; other socket
                                            // errors go to the catch below.
                                            if (sEx.ErrorCode == 10048)
                                            {
                                                bBinding = true;
                                                port++;
                                                serverSocket = new IPEndPoint(new IPAddress(bIps), port);
                                                Thread.Sleep(250);
                                            }
                                            else
                                                throw sEx;
                                        }
                                    }

                                    FileInfo fi = new FileInfo(sFileName);
                                    m_SendRIVersionListener.Listen(1); 					//max 1 clients at a time on server
                                    // Unlike the package request, this one carries no directory,
                                    // only the archive name, bound port and length in bytes.
                                    EnQueueCommand(new Packet(Protocol.Request.Action.BeginSendRIVersion, fi.Name, port, (UInt64)fi.Length));
                                    int AcceptTryCount = 0;
                                    Socket acceptedSocket = null;
                                    // 500 polls with 10 ms sleeps give the client about 5 seconds
                                    // of sleeping to connect, a third of the package send's wait.
                                    while (AcceptTryCount < 500 && acceptedSocket == null)
                                    {
                                        try
                                        {
                                            acceptedSocket = m_SendRIVersionListener.Accept();
                                        }
                                        catch { }
                                        AcceptTryCount++;
                                        Thread.Sleep(10);
                                    }
                                    if (acceptedSocket != null)
                                    {
                                        acceptedSocket.Blocking=true;               
                                        using (NetworkStream netStream = new NetworkStream(acceptedSocket, true))
                                        {
                                            using (FileStream read = File.OpenRead(sFileName))
                                            {
                                                ulong bytes_to_sent = (ulong)read.Length;
                                                int iSent = 0;
                                                int iSentStep = 1000 * 1000;
                                                // Same block split as the package send, one million
                                                // bytes per full block and one remainder block; here
                                                // the transfer does not wait on the server form's
                                                // SendingData and takes no lock.
                                                while ((ulong)(iSent + iSentStep) < bytes_to_sent)
                                                {
                                                    byte[] buffer = new byte[iSentStep];

                                                    read.Read(buffer, 0, iSentStep);
                                                    netStream.Write(buffer, 0, iSentStep);
                                                    iSent += iSentStep;
                                                }
                                                if ((ulong)iSent < bytes_to_sent)
                                                {
                                                    byte[] buffer = new byte[bytes_to_sent-(ulong)iSent];

                                                    read.Read(buffer, 0, (int)(bytes_to_sent - (ulong)iSent));
                                                    netStream.Write(buffer, 0, (int)(bytes_to_sent - (ulong)iSent));
                                                    iSent += iSentStep;
                                                }
                                                netStream.Flush();
                                                netStream.Close();
                                                read.Close();
                                            }
                                        }

                                    }
                                    else
                                        CLog.Log.AddLog(m_LogType, "Timeout on accepting connection from " + m_MachineName);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            CLog.Log.AddException(m_LogType, ex);
                        }
                        finally
                        {
                            // Cleared here, and again in the outer finally, so the updating state
                            // ends on both the normal and the error path.
                            m_ISUpdatingRIUnicast = false;
                            try
                            {
                                if (m_SendRIVersionListener != null)
                                {
                                    m_SendRIVersionListener.Close();
                                }
                            }
                            catch (Exception ex)
                            {
                                CLog.Log.AddException(m_LogType, ex);
                            }
                            try
                            {

                                if (m_SendRIVersionListener != null)
                                {
                                    m_SendRIVersionListener.Shutdown(SocketShutdown.Both);
                                    m_SendRIVersionListener.Close(); m_SendRIVersionListener = null;
                                }

                            }
                            catch (Exception ex)
                            {
                                CLog.Log.AddException(m_LogType, ex);
                            }
                        }
                        // Reached only after the send attempt, whatever its outcome; the outer
                        // finally clears the same field for the time-out and error paths.
                        m_ThreadSendRIVersion = null;
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                m_ISUpdatingRIUnicast = false;
                // Hands the turn event on after this client's attempt, whether it sent, timed out
                // or failed, so the next waiting client's WaitOne can return.
                AutoResetEventSendRIVersion.Set();
                m_ThreadSendRIVersion = null;
            }
        }
        #endregion
        /// <summary>
        /// Starts at 1450 and overwrites it for every IPv4 interface with IPv4 properties, so the
        /// result is the MTU of the last such interface in enumeration order. It stays 1450 when
        /// there is none or when the query throws.
        /// </summary>
        public int GetMtu()
        {
            int iMtu = 1450;
            try
            {
                NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
                IPGlobalProperties ipProp = IPGlobalProperties.GetIPGlobalProperties();
                foreach (System.Net.NetworkInformation.NetworkInterface adapter in nics)
                {
                    if (adapter.Supports(NetworkInterfaceComponent.IPv4))
                    {
                        IPInterfaceProperties iface = adapter.GetIPProperties();
                        IPv4InterfaceProperties ipv4prop = iface.GetIPv4Properties();
                        if (ipv4prop != null)
                        {
                            iMtu = ipv4prop.Mtu;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return iMtu;
        }
        #region Unicast CreateZipFile
        /// <summary>
        /// Under LockZipFile, makes sure tmp holds a valid archive named after this build's product
        /// version, making up to three attempts. An archive already on disk is reused but still
        /// tested on every call. A failed test deletes it so the next attempt rebuilds it; after
        /// three failures the method returns with no archive and throws nothing.
        /// </summary>
        void CreateZipFile()
        {
            bool bCheckFailed = false;
            ZipFile JustToCheckAfter = null;

            int currentTry = 0;

            try
            {
                lock (LockZipFile)
                {
                    do
                    {
                        bCheckFailed = false;
                        
                        #region "init tempory file"
                        // File.Copy without overwrite throws when the target exists, so each copy
                        // target is deleted first. The copies give the installer executable, the
                        // zip library and the config file new names.
                        if (!Directory.Exists(Path.Combine(Application.StartupPath, "tmp")))
                        {
                            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "tmp"));
                        }
                        if (File.Exists(Path.Combine(Application.StartupPath, "Auto Installer.new")))
                        {
                            File.Delete(Path.Combine(Application.StartupPath, "Auto Installer.new"));
                        }
                        File.Copy(Path.Combine(Application.StartupPath, "Auto Installer.exe"), Path.Combine(Application.StartupPath, "Auto Installer.new"));

                        if (File.Exists(Path.Combine(Application.StartupPath, "ICSharpCode.SharpZipLib.new")))
                        {
                            File.Delete(Path.Combine(Application.StartupPath, "ICSharpCode.SharpZipLib.new"));
                        }
                        File.Copy(Path.Combine(Application.StartupPath, "ICSharpCode.SharpZipLib.dll"), Path.Combine(Application.StartupPath, "ICSharpCode.SharpZipLib.new"));

                        if (File.Exists(Path.Combine(Application.StartupPath, "Remote Installer.INSTALL.config")))
                        {
                            File.Delete(Path.Combine(Application.StartupPath, "Remote Installer.INSTALL.config"));
                        }
                        File.Copy(Path.Combine(Application.StartupPath, "Remote Installer.exe.config"), Path.Combine(Application.StartupPath, "Remote Installer.INSTALL.config"));
                        #endregion
                        // The archive is only built when absent, so later clients reuse the one
                        // built for the first client until it fails a test or is removed.
                        if (!File.Exists(Path.Combine(Application.StartupPath, "tmp", Application.ProductVersion.Replace(".*", "") + ".zip")))
                        {
                            m_Message = "Preparing\r\nRemote Installer Version";
                            SetDoingOperation(true, true);
                            FileStream OutputCab = File.Create(Path.Combine(Application.StartupPath, "tmp", Application.ProductVersion.Replace(".*", "") + ".zip"));
                            ZipOutputStream zipOutStream = new ZipOutputStream(OutputCab);
                            // Level 1 is the fastest, least compressing setting. The archive holds
                            // two top-level folders, "Remote Installer" and "User Manager", each
                            // filled from the folder of the same name under Paths.BaseDir.
                            zipOutStream.SetLevel(1);
                            ZipEntry directoryZipEntry = new ZipEntry(ZipEntry.CleanName("Remote Installer" + "\\"));
                            zipOutStream.PutNextEntry(directoryZipEntry);
                            PutEntriesRecursively(directoryZipEntry.Name, Path.Combine(Paths.BaseDir.FullName, "Remote Installer") + Path.DirectorySeparatorChar, Path.Combine(Paths.BaseDir.FullName, "Remote Installer") + Path.DirectorySeparatorChar, zipOutStream);
                            directoryZipEntry = new ZipEntry(ZipEntry.CleanName("User Manager" + "\\"));
                            zipOutStream.PutNextEntry(directoryZipEntry);
                            PutEntriesRecursively(directoryZipEntry.Name, Path.Combine(Paths.BaseDir.FullName, "User Manager") + Path.DirectorySeparatorChar, Path.Combine(Paths.BaseDir.FullName, "User Manager") + Path.DirectorySeparatorChar, zipOutStream);

                            zipOutStream.Finish();
                            zipOutStream.Flush();
                            zipOutStream.Close();
                        }
                        // Of the three copies, only the config and executable copies are removed
                        // again; the zip library copy stays in the startup folder.
                        File.Delete(Path.Combine(Application.StartupPath, "Remote Installer.INSTALL.config"));

                        if (File.Exists(Path.Combine(Application.StartupPath, "Auto Installer.new")))
                        {
                            File.Delete(Path.Combine(Application.StartupPath, "Auto Installer.new"));
                        }

                        #region check zip file format
                        try
                        {
                            // TestArchive(true) reads and checks every entry, so a truncated or
                            // corrupt archive is caught here before any client is sent it.
                            JustToCheckAfter = new ZipFile(File.OpenRead(Path.Combine(Application.StartupPath, "tmp", Application.ProductVersion.Replace(".*", "") + ".zip")));
                            if (!JustToCheckAfter.TestArchive(true))
                            {
                                bCheckFailed = true;
                            }
                        }
                        catch (ZipException)
                        {
                            bCheckFailed = true;
                        }
                        try
                        {
                            if (JustToCheckAfter != null)
                            {
                                // The reader is closed before any delete so the archive file is no
                                // longer held open when it is removed or sent.
                                JustToCheckAfter.Close(); JustToCheckAfter = null;
                            }
                        }
                        catch { }

                        if (bCheckFailed)
                        {
                            // The attempt count rises only on failure, and the loop condition
                            // stops after three failed attempts.
                            currentTry++;
                            try
                            {
                                File.Delete(Path.Combine(Application.StartupPath, "tmp", Application.ProductVersion.Replace(".*", "") + ".zip"));
                            }
                            catch { }
                        }
                        #endregion
                    }
                    while (bCheckFailed && currentTry < 3);
                    SetDoingOperation(false);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // On an unexpected error the archive is deleted so the next call rebuilds it
                    // instead of reusing a half-written file, and the busy indicator is cleared.
                    if (File.Exists(Path.Combine(Application.StartupPath, "tmp", Application.ProductVersion.Replace(".*", "") + ".zip")))
                    {
                        File.Delete(Path.Combine(Application.StartupPath, "tmp", Application.ProductVersion.Replace(".*", "") + ".zip"));
                    }
                }
                catch { }
                CLog.Log.AddException(m_LogType, ex);
                SetDoingOperation(false);
            }
        }

        /// <summary>
        /// Writes every file of currentdir, then recurses into each subdirectory except any named
        /// "tmp", at any depth. Each file is read whole into memory before being written as one
        /// entry. An exception is logged and ends only the current directory's walk, and the caller
        /// goes on to finish the archive.
        /// </summary>
        void PutEntriesRecursively(string zipdir, string rootdir, string currentdir, ZipOutputStream zipOStream)
        {
            try
            {
                byte[] localbuffer;
                FileStream R;
                FileInfo[] files;
                DirectoryInfo[] dirs;
                DirectoryInfo currentdinfo = new DirectoryInfo(currentdir);

                files = currentdinfo.GetFiles();
                dirs = currentdinfo.GetDirectories();

                
                foreach (FileInfo fi in files)
                {
                    // These names are left out at every level of the walk.
                    if (fi.Name != "ICSharpCode.SharpZipLib.dll"
                        && fi.Name != "Auto Installer.exe"
                        && fi.Name != "Remote Installer.exe.config"
                        && fi.Name != "linkupdown.txt"
                        && fi.Name != "AutoInstall_Error.log")
                    {
                        R = File.OpenRead(fi.FullName);
                        localbuffer = new byte[R.Length];
                        R.Read(localbuffer, 0, localbuffer.Length);
                        R.Close();

                        // Entry names are zipdir plus the path relative to rootdir, normalised by
                        // ZipEntry.CleanName; a file "a.dll" directly in the root under zipdir
                        // "Remote Installer/" becomes "Remote Installer/a.dll".
                        ZipEntry localentry = new ZipEntry(ZipEntry.CleanName(zipdir + GetRelativeDirectory(rootdir, fi)));
                        zipOStream.PutNextEntry(localentry);
                        zipOStream.Write(localbuffer, 0, localbuffer.Length);
                    }

                }

                foreach (DirectoryInfo ldinfo in dirs)
                {
                    if (ldinfo.Name != "tmp")
                    {
                        // A trailing separator makes the entry a directory entry, and its
                        // normalised name becomes the zipdir passed to the recursive call.
                        ZipEntry localentry = new ZipEntry(ZipEntry.CleanName(zipdir + GetRelativeDirectory(rootdir, ldinfo) + "\\"));
                        zipOStream.PutNextEntry(localentry);

                        PutEntriesRecursively(localentry.Name, rootdir, ldinfo.FullName, zipOStream);
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Adds to count the number of files in path and in all its subdirectories: a folder with 2
        /// files and one subfolder of 3 files adds 5.
        /// </summary>
        void AddRecurs(ref int count, string path)
        {
            string[] paths = Directory.GetDirectories(path);
            count = count + new DirectoryInfo(path).GetFiles().Length;
            foreach (string pth in paths)
            {
                AddRecurs(ref count, pth);
            }
        }

        /// <summary>
        /// Returns the part of the full name after path, also skipping one separator when path has
        /// no trailing one. With path "C:\Base\RI\" and a file "C:\Base\RI\bin\a.dll" the result is
        /// "bin\a.dll". When path does not occur in the full name, only the bare name is returned.
        /// </summary>
        string GetRelativeDirectory(string path, FileSystemInfo fsinfo)
        {
            int pos;
            string result;
            bool trailing_sep = path.EndsWith(Path.DirectorySeparatorChar.ToString());

            pos = fsinfo.FullName.IndexOf(path);

            if (pos > -1)
            {
                result = fsinfo.FullName.Substring(pos + path.Length + (trailing_sep ? 0 : 1));
                return result;
            }

            return fsinfo.Name;
        }

        #endregion
        #region Multicast RI Update
        public void AutoInstallFromMulticast()
        {
            try
            {
                // When multicast is not allowed, the installer goes straight to the unicast
                // transfer for this client alone.
                if (m_MulticastIsNoAllowed)
                {
                    AutoInstall();  
                }
                else
                {
                    m_frmServer.AddClientToListOfRIToUpgrade(this);   //add Client to list => launch timer to do MultiCast Automatic upgrade.
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }        
        #endregion
        #region Unicast IPD upgrade
        private void tsmisendVersion_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a single ".ipd" package can be chosen, and the dialog title names this
                // client's workgroup.
                OpenFileDialog openZipFiledlg = new OpenFileDialog();
                openZipFiledlg.Multiselect = false;
                openZipFiledlg.Title = "Select package to deploy on Workgroup '" + WorkGroup + "'";
                openZipFiledlg.Filter = "Package (*.ipd)|*.ipd";
                if (openZipFiledlg.ShowDialog() == DialogResult.OK)
                {
                    // Resetting first makes the coming send count as a first attempt, logged as
                    // try 0.
                    ResetSendCounter();
                    // The send itself is scheduled by the server form, not started here.
                    m_frmServer.AddClientToSendVersion(this, openZipFiledlg.FileName);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Clears the remembered file name and the try count; the next doSendVersion then sees a
        /// different name and restarts counting at 0.
        /// </summary>
        public void ResetSendCounter()
        {
            try
            {
                m_LastVersionSent = "";
                m_SendCount = 0;
                
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion
        #region Context menu management
        
        private void ucClient_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Right click only, shown at the mouse cursor's screen position.
                    contextMenuucClien.Show(System.Windows.Forms.Cursor.Position);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Visibility is decided in layers, each later layer overriding the earlier ones: stopped
        /// state, then busy state, then the server's read-only mode, which hides every control
        /// action whatever came before.
        /// </summary>
        private void contextMenuucClient_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (ClientStopped)
                {
                    tsmiStopAll.Visible = false;
                    tsmisendVersion.Visible = true;
                }
                else
                {
                    tsmiStopAll.Visible = true;
                    tsmisendVersion.Visible = false;
                }

                // This block runs after the stopped-state check; when idle it keeps the Send
                // Version visibility chosen from the client state and shows Stop All whatever it is.
                if (isDoingOperation)
                {
                    tsmisendVersion.Visible = false;
                    tsmisendCurrentRemoteInstallerVersion.Visible = false;
                    tsmiStartAll.Visible = false;
                    tsmiStopAll.Visible = false;
                    tsmiConfigureDatabase.Visible = false;
                    toolStripSeparator1.Visible = false;
                    toolStripSeparator2.Visible = false;
                    toolStripSeparator3.Visible = false;
                    
                }
                else
                {
                    tsmisendVersion.Visible = ClientStopped;
                    tsmisendCurrentRemoteInstallerVersion.Visible = true;
                    tsmiStartAll.Visible = true;
                    tsmiStopAll.Visible = true;
                    tsmiConfigureDatabase.Visible = true;
                    toolStripSeparator1.Visible = true;
                    toolStripSeparator2.Visible = true;
                    toolStripSeparator3.Visible = true;
                }
                if (m_frmServer.ReadOnly)
                {
                    tsmiStartAll.Visible = false;
                    tsmiStopAll.Visible = false;
                    toolStripSeparator1.Visible = false;
                    tsmisendVersion.Visible = false;
                    tsmisendCurrentRemoteInstallerVersion.Visible = false;
                    toolStripSeparator2.Visible = false;
                    tsmiConfigureDatabase.Visible = false;
                    toolStripSeparator3.Visible = false;
                }
                // Serial communication setup is enabled only for client machines and only
                // disabled, never hidden, in other modes.
                if (ClientMode == ClientModes.ClientMachine)
                {
                    tsmiConfigureSerialCommunication.Enabled = true;
                }
                else
                {
                    tsmiConfigureSerialCommunication.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tsmisendCurrentRemoteInstallerVersion_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is sent unless the user confirms; AutoInstall still does nothing if a
                // transfer thread for this client is already running.
                if (ZensaRo.MessageBox.Show(this, "Are you sure you want to send your version of the Remote Installer to " + m_MachineName + " ?", "Send Remote Installer", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    AutoInstall();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tsmiStartAll_Click(object sender, EventArgs e)
        {
            try
            {
                // A zero wait makes the start immediate on the background thread, and the
                // workgroup is written to the database.
                StartAllApplications(0);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tsmiStopAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Queues the stop request; failures are logged there and here, never shown to the
                // user.
                StopAllApplication();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

    }
}
