/*
 * Runs one connection to an installer server on its own thread. It opens a TCP socket to the
 * endpoint in the thread parameters, splits each received buffer into Packet objects and
 * dispatches each packet by its command bits. Requests can close or restart the link, build a
 * status and version report of the installed services, rewrite their config files, manage services
 * and processes, or start worker threads for packages and logs; multicast notices produce a
 * missing-block report. Replies go through EnQueueCommand rather than straight to the socket.
 * Per-product config fields, receive-thread fields and two parallel lists of connected threads are
 * shared with the rest of the partial class.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using System.Diagnostics;
using RemoteProtocol;
using NetConfiguration;
using RenlaNix;
using System.Windows.Forms;
using static RenlaNix.CPing;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
using static RenlaNix.CUtilities;
using System.ServiceProcess;
using System.Management;
using IpdTORBETORSerialNumber;

namespace Remote_Installer
{
	partial class Client
	{
		/// <summary>
		/// Thread entry point. When _oParam is not a ThreadParametters, nothing is connected and
		/// only the finally cleanup runs. The receive loop ends on a Bye command, a reset or other
		/// non-timeout socket error, a timeout while the server fails to answer ping, 31
		/// consecutive empty reads, or a disposed socket. Whatever the exit, the finally block
		/// stops m_ThreadCheckIfReceiveOK and unregisters this connection, and it returns the
		/// client to Waiting mode when this was the last one.
		/// </summary>
		public void doClient(object _oParam)
		{
			// Receive buffer of 10000 + 240 = 10240 bytes. One ReceiveFrom returns at most that
			// many bytes, and the inner loop below may decode several packets from one such read.
			// The same buffer is reused for every receive.
			byte[] bData = new byte[10000 + 240];
			int iRecv = 0;
			// Offset of the next undecoded byte in bData for the current read. A ushort is wide
			// enough because the buffer holds 10240 bytes. It is reset to 0 before every receive.
			ushort iStolenData;
			EndPoint endpoint = null;
			ThreadParametters oParam = null;
            Packet oPacket;
            Socket sSock = null;
			bool bConnectionOk = true;
			// Counts consecutive receives that returned 0 bytes. Any read that brings data resets
			// it to 0.
			int iTryAgainIfThreadException = 0;
			try
			{
                // Every step that needs the parameters sits inside this test, so a wrong argument
                // type skips straight to the finally block, where oParam is still null.
                if (_oParam is ThreadParametters)
				{
                    // Mode is set to Connected before the connect attempt. If Connect then fails,
                    // the finally block switches it back to Waiting only when no connected thread
                    // remains in the list.
                    m_Mode = enumModeClient.Connected;
					oParam = (ThreadParametters)_oParam;
					endpoint = oParam.ServerEndPoint;
					// IPv4 TCP socket. It is also stored on the parameters object, which is the
					// same object the finally block later looks up in
					// m_ThreadsConnectedToServersParameters.
					sSock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
					oParam.Socket = sSock;

                    // Connect either completes the handshake or throws. A throw skips the loop and
                    // lands in the outer generic catch, which closes the socket and logs the
                    // error.
                    sSock.Connect(endpoint);
                    
                    // With a 10000 ms receive timeout on a blocking socket, a quiet server makes
                    // ReceiveFrom throw a SocketException with error 10060 about every ten
                    // seconds. The timeout branch below turns that into a ping check instead of
                    // ending the connection.
                    sSock.ReceiveTimeout = 10000;
                    sSock.Blocking = true;

                    // Called once the socket is connected and configured, before the first
                    // receive. The finally block stops m_ThreadCheckIfReceiveOK when this loop
                    // ends.
                    CheckIfReceiveOK();

			        // bConnectionOk is cleared by Bye and by the empty-read limit. The loop also
			        // stops once sSock.Connected reports false.
			        while (bConnectionOk && sSock.Connected)
					{
						try
						{
							// The decode offset must start at 0 for each read because every
							// receive writes from the start of bData.
							iStolenData = 0;
							bData.Initialize();
							// ReceiveFrom on a connected TCP socket reads the bytes that are
							// available, up to the buffer size. The endpoint is passed by ref and
							// then handed to FromBytes for each packet decoded from this read.
							iRecv = sSock.ReceiveFrom(bData, ref endpoint);
							AddDebugInfo("Received " + iRecv + " bytes");

                            // A 0-byte read decodes nothing, because the inner loop needs
                            // iStolenData below iRecv; only the counter moves. Example: 31 empty
                            // reads in a row raise the counter from 0 to 31, which is above the
                            // limit of 30 and ends the connection.
                            if (iRecv == 0)
                                ++iTryAgainIfThreadException;
                            else
                                iTryAgainIfThreadException = 0;

                            // connection was cut we cut the connection to the server
                            if (iTryAgainIfThreadException > 30)
                            {
                                // Clearing the flag and closing the socket stop the outer loop at
                                // its next test. The inner loop does not run because iRecv is 0.
                                bConnectionOk = false;
                                sSock.Close();
                            }

							// FromBytes parses one packet starting at iStolenData, and its result
							// is the start offset of the next packet. The loop repeats until that
							// offset reaches iRecv. Example: a 120-byte read holding packets of 40
							// and 80 bytes moves the offset 0 → 40 → 120, giving two iterations.
							// An exception while handling any packet abandons the rest of that
							// buffer.
							while (iStolenData < iRecv)
							{
								// Families are tested as bit masks: a command belongs to a family
								// when every bit of the family mask is set in it. Request commands
								// are matched by family first, Connection then Info then Action,
								// and then by exact value. A command whose bits cover more than
								// one family is handled by the first family that matches.
								oPacket = new Packet();
								iStolenData = oPacket.FromBytes(endpoint
									, bData, iStolenData, iRecv);
								// The command is logged as eight hex digits; for example, a value
								// of 0x1A prints as 0000001A.
								AddDebugInfo("Treatment Command 0x" + string.Format("{0:X8} ",oPacket.Command));

								// If the packet comes from a write request
								if ((oPacket.Command & Protocol.Request.Familly) == Protocol.Request.Familly)
								{
                                    // Connection
                                    if ((oPacket.Command & Protocol.Request.Connection.Familly) == Protocol.Request.Connection.Familly)
                                    {
                                        // ask to disconnect from server
                                        if (oPacket.Command == Protocol.Request.Connection.Bye)
                                        {
                                            // Bye closes the socket here, and break leaves the
                                            // packet loop, so any later packets in the same buffer
                                            // are dropped. The cleared flag then ends the receive
                                            // loop.
                                            bConnectionOk = false;
                                            sSock.Close();
                                            break;
                                        }
                                        // restart installer on request
                                        else if (oPacket.Command == Protocol.Request.Connection.Restart)
                                        {
                                            try
                                            {
                                                // Logging has its own try so that an exception while
                                                // building or writing the message is recorded and
                                                // the restart below still runs.
                                                Log.CLog.Log.AddLog(m_LogType, "RestartRemoteInstaller asked by machine : " + oPacket.RemoteEndPoint.ToString());
                                            }
                                            catch (Exception exc) { Log.CLog.Log.AddException(m_LogType, exc); }
                                            // RestartRemoteInstaller runs on this receive thread
                                            // before any later packet in the buffer is handled.
                                            RestartRemoteInstaller();
                                        }
                                        // if the connection is close by client
                                        else if (oPacket.Command == Protocol.Request.Connection.CloseConnectionToServer)
                                        {
                                            try
                                            {
                                                // Guarded the same way as the Restart log, so a
                                                // logging failure cannot block the disconnect below.
                                                Log.CLog.Log.AddLog(m_LogType, "CloseConnectionToServer asked by machine : " + oPacket.RemoteEndPoint.ToString());
                                            }
                                            catch (Exception exc) { Log.CLog.Log.AddException(m_LogType, exc); }
                                            // With no disconnect delegate registered, this command
                                            // does nothing beyond the log entry and the connection
                                            // stays open.
                                            if (m_SafeDelegateDisconnectFromServer != null)
                                            {
                                                // The server is notified through
                                                // SentDisconnectToServer before the local delegate
                                                // runs, so the notice goes out while the connection
                                                // still exists.
                                                SentDisconnectToServer();
                                                m_SafeDelegateDisconnectFromServer();
                                            }
                                        }
                                    }
                                    // Send Info ans Status
									else if ((oPacket.Command & Protocol.Request.Info.Familly) == Protocol.Request.Info.Familly)
									{
                                        // Refresh installed pc info and status
										if (oPacket.Command == Protocol.Request.Info.GetInfos)
										{
                                            // Holds the Routage CurrentVersion folder once it is
                                            // found below. The VtrEngine step reads
                                            // MatriceUsb.config from that folder, so the Routage
                                            // step must run before the VtrEngine step.
                                            DirectoryInfo oDirInfo = null;
                                            // a process that ends during the scan has no name any more (Mono reads it late, then keeps it)
                                            Process[] procs = Array.FindAll(Process.GetProcesses(), p => { try { return p.ProcessName != null; } catch (InvalidOperationException) { return false; } });

                                            // Every status starts at Installed for this report,
                                            // and the process scan and service checks below then
                                            // overwrite each one. All checks share the one
                                            // filtered process snapshot in procs, so every status
                                            // reflects the same moment.
                                            m_VtrEngineConfig.Status = EnumStatus.Installed;
                                            m_RoutageConfig.Status = EnumStatus.Installed;
                                            m_SynchroDBConfig.Status = EnumStatus.Installed;
                                            m_IPDirectorConfig.Status = EnumStatus.Installed;
                                            m_IPDriveConfig.Status = EnumStatus.Installed;
                                            m_IPSchedulerStatus = EnumStatus.Installed;
                                            m_IpAPIConfig.Status = EnumStatus.Installed;

                                            // check which software are running
                                            foreach (Process oItProc in procs)
                                            {
                                                // ignore the debugger host process
                                                if ((oItProc.ProcessName.Contains("IpDirector") && !oItProc.ProcessName.Contains("vshost")))
                                                {
                                                    // Responding reports whether the process's main
                                                    // window answers messages, so a hung IpDirector is
                                                    // reported as Ended. With several matching
                                                    // processes, the last one in the array decides.
                                                    if (oItProc.Responding)
                                                        m_IPDirectorConfig.Status = EnumStatus.Running;
                                                    else
                                                        m_IPDirectorConfig.Status = EnumStatus.Ended;
                                                }
                                            }

                                            // check service status
                                            // if acked, we don't want to check if it is running
                                            // so we do it only if not acked
                                            if (m_SynchroDBConfig.Status != EnumStatus.Acked)
                                            {
                                                // Each service follows the same rules. Installed and
                                                // running gives Running, installed but stopped gives
                                                // Installed, and not installed gives UnInstalled. In
                                                // the last two cases, a process whose name contains
                                                // the service executable's name and whose base
                                                // priority is not 4 overrides that status: Acked if
                                                // it responds, Ended if not. Example: with the
                                                // SynchroDB service missing but a responding
                                                // SynchroDBService process present, the status is
                                                // Acked.
                                                if (RenlaNix.ServiceInstaller.IsServiceInstalled(GetServiceName(IPDirectorInfos.SoftwareType.SynchroDB)))
                                                {
                                                    if (RenlaNix.ServiceInstaller.IsServiceRunning(GetServiceName(IPDirectorInfos.SoftwareType.SynchroDB)))
                                                        m_SynchroDBConfig.Status = EnumStatus.Running;
                                                    else
                                                    {
                                                        m_SynchroDBConfig.Status = EnumStatus.Installed;
                                                        foreach (Process oItProc in procs)
                                                        {
                                                            // Each matching process overwrites the status, so
                                                            // with several matches the last one in procs
                                                            // decides.
                                                            if (oItProc.ProcessName.Contains("SynchroDBService") && oItProc.BasePriority != 4)
                                                            {
                                                                if (oItProc.Responding)
                                                                    m_SynchroDBConfig.Status = EnumStatus.Acked;
                                                                else
                                                                    m_SynchroDBConfig.Status = EnumStatus.Ended;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A service that is not registered can still be
                                                    // reported as Acked or Ended when a matching process
                                                    // is running without it.
                                                    m_SynchroDBConfig.Status = EnumStatus.UnInstalled;
                                                    foreach (Process oItProc in procs)
                                                    {
                                                        if (oItProc.ProcessName.Contains("SynchroDBService") && oItProc.BasePriority != 4)
                                                        {
                                                            if (oItProc.Responding)
                                                                m_SynchroDBConfig.Status = EnumStatus.Acked;
                                                            else
                                                                m_SynchroDBConfig.Status = EnumStatus.Ended;
                                                        }
                                                    }
                                                }
                                            }

                                            // Same rules, matching processes whose name contains
                                            // IPSchedulerService. The result goes into the
                                            // separate m_IPSchedulerStatus field and is sent with
                                            // the version string in the IPSchedulerV2 reply.
                                            if (m_IPSchedulerStatus != EnumStatus.Acked)
                                            {
                                                if (RenlaNix.ServiceInstaller.IsServiceInstalled(GetServiceName(IPDirectorInfos.SoftwareType.IPScheduler)))
                                                {
                                                    if (RenlaNix.ServiceInstaller.IsServiceRunning(GetServiceName(IPDirectorInfos.SoftwareType.IPScheduler)))
                                                        m_IPSchedulerStatus = EnumStatus.Running;
                                                    else
                                                    {
                                                        m_IPSchedulerStatus = EnumStatus.Installed;
                                                        foreach (Process oItProc in procs)
                                                        {
                                                            if (oItProc.ProcessName.Contains("IPSchedulerService") && oItProc.BasePriority != 4)
                                                            {
                                                                if (oItProc.Responding)
                                                                    m_IPSchedulerStatus = EnumStatus.Acked;
                                                                else
                                                                    m_IPSchedulerStatus = EnumStatus.Ended;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    m_IPSchedulerStatus = EnumStatus.UnInstalled;
                                                    foreach (Process oItProc in procs)
                                                    {
                                                        if (oItProc.ProcessName.Contains("IPSchedulerService") && oItProc.BasePriority != 4)
                                                        {
                                                            if (oItProc.Responding)
                                                                m_IPSchedulerStatus = EnumStatus.Acked;
                                                            else
                                                                m_IPSchedulerStatus = EnumStatus.Ended;
                                                        }
                                                    }
                                                }
                                            }

                                            // Same rules for the Routage service, matching
                                            // processes whose name contains RoutingService.
                                            if (m_RoutageConfig.Status != EnumStatus.Acked)
                                            {
                                                if (RenlaNix.ServiceInstaller.IsServiceInstalled(GetServiceName(IPDirectorInfos.SoftwareType.Routage)))
                                                {
                                                    if (RenlaNix.ServiceInstaller.IsServiceRunning(GetServiceName(IPDirectorInfos.SoftwareType.Routage)))
                                                        m_RoutageConfig.Status = EnumStatus.Running;
                                                    else
                                                    {
                                                        m_RoutageConfig.Status = EnumStatus.Installed;
                                                        foreach (Process oItProc in procs)
                                                        {
                                                            if (oItProc.ProcessName.Contains("RoutingService") && oItProc.BasePriority != 4)
                                                            {
                                                                if (oItProc.Responding)
                                                                    m_RoutageConfig.Status = EnumStatus.Acked;
                                                                else
                                                                    m_RoutageConfig.Status = EnumStatus.Ended;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    m_RoutageConfig.Status = EnumStatus.UnInstalled;
                                                    foreach (Process oItProc in procs)
                                                    {
                                                        if (oItProc.ProcessName.Contains("RoutingService") && oItProc.BasePriority != 4)
                                                        {
                                                            if (oItProc.Responding)
                                                                m_RoutageConfig.Status = EnumStatus.Acked;
                                                            else
                                                                m_RoutageConfig.Status = EnumStatus.Ended;
                                                        }
                                                    }
                                                }
                                            }

                                            // Same rules for the VTRAS service type, matching
                                            // processes whose name contains VtrEngineService. The
                                            // result is stored in m_VtrEngineConfig.
                                            if (m_VtrEngineConfig.Status != EnumStatus.Acked)
                                            {
                                                if (RenlaNix.ServiceInstaller.IsServiceInstalled(GetServiceName(IPDirectorInfos.SoftwareType.VTRAS)))
                                                {
                                                    if (RenlaNix.ServiceInstaller.IsServiceRunning(GetServiceName(IPDirectorInfos.SoftwareType.VTRAS)))
                                                        m_VtrEngineConfig.Status = EnumStatus.Running;
                                                    else
                                                    {
                                                        m_VtrEngineConfig.Status = EnumStatus.Installed;
                                                        foreach (Process oItProc in procs)
                                                        {
                                                            if (oItProc.ProcessName.Contains("VtrEngineService") && oItProc.BasePriority != 4)
                                                            {
                                                                if (oItProc.Responding)
                                                                    m_VtrEngineConfig.Status = EnumStatus.Acked;
                                                                else
                                                                    m_VtrEngineConfig.Status = EnumStatus.Ended;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    m_VtrEngineConfig.Status = EnumStatus.UnInstalled;
                                                    foreach (Process oItProc in procs)
                                                    {
                                                        if (oItProc.ProcessName.Contains("VtrEngineService") && oItProc.BasePriority != 4)
                                                        {
                                                            if (oItProc.Responding)
                                                                m_VtrEngineConfig.Status = EnumStatus.Acked;
                                                            else
                                                                m_VtrEngineConfig.Status = EnumStatus.Ended;
                                                        }
                                                    }
                                                }
                                            }

                                            // Same rules for IPDrive, matching processes whose
                                            // name contains DriveDetectorService.
                                            if (m_IPDriveConfig.Status != EnumStatus.Acked)
                                            {
                                                if (RenlaNix.ServiceInstaller.IsServiceInstalled(GetServiceName(IPDirectorInfos.SoftwareType.IPDrive)))
                                                {
                                                    if (RenlaNix.ServiceInstaller.IsServiceRunning(GetServiceName(IPDirectorInfos.SoftwareType.IPDrive)))
                                                        m_IPDriveConfig.Status = EnumStatus.Running;
                                                    else
                                                    {
                                                        m_IPDriveConfig.Status = EnumStatus.Installed;
                                                        foreach (Process oItProc in procs)
                                                        {
                                                            if (oItProc.ProcessName.Contains("DriveDetectorService") && oItProc.BasePriority != 4)
                                                            {
                                                                if (oItProc.Responding)
                                                                    m_IPDriveConfig.Status = EnumStatus.Acked;
                                                                else
                                                                    m_IPDriveConfig.Status = EnumStatus.Ended;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    m_IPDriveConfig.Status = EnumStatus.UnInstalled;
                                                    foreach (Process oItProc in procs)
                                                    {
                                                        if (oItProc.ProcessName.Contains("DriveDetectorService") && oItProc.BasePriority != 4)
                                                        {
                                                            if (oItProc.Responding)
                                                                m_IPDriveConfig.Status = EnumStatus.Acked;
                                                            else
                                                                m_IPDriveConfig.Status = EnumStatus.Ended;
                                                        }
                                                    }
                                                }
                                            }

                                            // Same rules for IpAPI, matching processes whose name
                                            // contains IPWebService. The result is sent in the
                                            // IpAPIConfig reply.
                                            if (m_IpAPIConfig.Status != EnumStatus.Acked)
                                            {
                                                if (RenlaNix.ServiceInstaller.IsServiceInstalled(GetServiceName(IPDirectorInfos.SoftwareType.IpAPI)))
                                                {
                                                    if (RenlaNix.ServiceInstaller.IsServiceRunning(GetServiceName(IPDirectorInfos.SoftwareType.IpAPI)))
                                                        m_IpAPIConfig.Status = EnumStatus.Running;
                                                    else
                                                    {
                                                        m_IpAPIConfig.Status = EnumStatus.Installed;
                                                        foreach (Process oItProc in procs)
                                                        {
                                                            if (oItProc.ProcessName.Contains("IPWebService") && oItProc.BasePriority != 4)
                                                            {
                                                                if (oItProc.Responding)
                                                                    m_IpAPIConfig.Status = EnumStatus.Acked;
                                                                else
                                                                    m_IpAPIConfig.Status = EnumStatus.Ended;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    m_IpAPIConfig.Status = EnumStatus.UnInstalled;
                                                    foreach (Process oItProc in procs)
                                                    {
                                                        if (oItProc.ProcessName.Contains("IPWebService") && oItProc.BasePriority != 4)
                                                        {
                                                            if (oItProc.Responding)
                                                                m_IpAPIConfig.Status = EnumStatus.Acked;
                                                            else
                                                                m_IpAPIConfig.Status = EnumStatus.Ended;
                                                        }
                                                    }
                                                }
                                            }

                                            // read version & config file
                                            string sIPScheduler = "";
                                            // bFileExist and bConfigFileOK are shared by every
                                            // product block below. Each block sets them, and they
                                            // are reset to false before the next block starts, so
                                            // one product's result does not carry into the next.
                                            bool bFileExist = false;
                                            bool bConfigFileOK = false;

                                            // IPDirector
                                            if (Paths.IPDirectorDir != null)
                                            {
                                                // GetDirectories is given the literal name
                                                // CurrentVersion. The name test below keeps only
                                                // folders whose name is CurrentVersion in any letter
                                                // case.
                                                DirectoryInfo[] aCurrentVersions = Paths.IPDirectorDir.GetDirectories("CurrentVersion");
                                                foreach (DirectoryInfo oItCurrentVer in aCurrentVersions)
                                                {
                                                    if (oItCurrentVer.Name.ToUpper() == "CURRENTVERSION")
                                                    {
                                                        // sFile starts as the IpDirector executable. It may
                                                        // be replaced by a software player file or by a file
                                                        // named by the server, and whichever path ends up in
                                                        // sFile is the one whose version is reported.
                                                        string sFile = Path.Combine(oItCurrentVer.FullName, "IpDirector.exe");

                                                        // The four config files are read together only when
                                                        // IpDirector.exe.config exists. Without it,
                                                        // bConfigFileOK stays false, so a found executable
                                                        // is reported as Config file error.
                                                        if (File.Exists(Path.Combine(oItCurrentVer.FullName, "IpDirector.exe.config")))
                                                            bConfigFileOK = m_IPDirectorConfig.ReadConfigFile(Path.Combine(oItCurrentVer.FullName, "IpDirector.exe.config"),
                                                                                                              Path.Combine(oItCurrentVer.FullName, "ChannelManagement.config"),
                                                                                                              Path.Combine(oItCurrentVer.FullName, "MatriceUsb.config"),
                                                                                                              Path.Combine(oItCurrentVer.FullName, "Version.config"));
                                                        else
                                                        {
                                                            // is installed in drive mode
                                                            if (m_RemoteInstallerInfos.ClientMode == ClientModes.Drive)
                                                            {
                                                                // Without the IpDirector config file, Drive and Api
                                                                // modes only report their service's start mode, and
                                                                // only when that service is installed.
                                                                if (RenlaNix.ServiceInstaller.IsServiceInstalled(GetServiceName(IPDirectorInfos.SoftwareType.IPDrive)))
                                                                    m_IPDirectorConfig.AutoStartIPDrive = RenlaNix.ServiceInstaller.GetServiceStartMode(GetServiceName(IPDirectorInfos.SoftwareType.IPDrive));
                                                            }
                                                            // is installed in api mode
                                                            else if (m_RemoteInstallerInfos.ClientMode == ClientModes.Api)
                                                            {
                                                                if (RenlaNix.ServiceInstaller.IsServiceInstalled(GetServiceName(IPDirectorInfos.SoftwareType.IpAPI)))
                                                                    m_IPDirectorConfig.AutoStartIPApi = RenlaNix.ServiceInstaller.GetServiceStartMode(GetServiceName(IPDirectorInfos.SoftwareType.IpAPI));
                                                            }
                                                        }
                                                        // if asked, read version from the software player file
                                                        // or from the file given by the server
                                                        if (oPacket.Arg1 != null && oPacket.Arg1 is bool && (bool)oPacket.Arg1)
                                                        {
                                                            // Arg1 set to true asks for the version to come from
                                                            // another file. When the config was read, that file
                                                            // comes from SoftwarePlayerVersionFromFileMap, keyed
                                                            // by the configured SPVersionTouse. If that file is
                                                            // missing, or the config was not read, a file name
                                                            // in Arg2 is tried instead.
                                                            bool bFound = false;
                                                            if (bConfigFileOK)
                                                            {
                                                                // The map entry is joined to the CurrentVersion
                                                                // folder with a backslash. If the file is missing,
                                                                // Version becomes N/A and bFound stays false, so the
                                                                // Arg2 fallback below still runs.
                                                                sFile = oItCurrentVer.FullName + "\\" + SoftwarePlayerVersionFromFileMap[m_IPDirectorConfig.SPVersionTouse];
                                                                if (!File.Exists(sFile))
                                                                    m_IPDirectorConfig.Version = @"N/A";
                                                                else
                                                                    bFound = true;
                                                            }
                                                            if (!bFound)
                                                            {
                                                                if (oPacket.Arg2 != null && oPacket.Arg2 is string)
                                                                {
                                                                    // Arg2 comes from the server and is appended to the
                                                                    // CurrentVersion folder. IsPathInDirectory resolves
                                                                    // the result and rejects it when it lands outside
                                                                    // that folder, for example a name beginning with ..\
                                                                    // that climbs to the parent.
                                                                    string sRequestedFile = oItCurrentVer.FullName + "\\" + (string)oPacket.Arg2;
                                                                    // A rejected name leaves sFile as an empty string,
                                                                    // which File.Exists reports as absent, so no version
                                                                    // is read from outside the folder.
                                                                    if (IsPathInDirectory(sRequestedFile, oItCurrentVer.FullName))
                                                                        sFile = sRequestedFile;
                                                                    else
                                                                        sFile = string.Empty;
                                                                    // A rejected or missing file sets Version to N/A,
                                                                    // and bFileExist stays false for this pass.
                                                                    if (!File.Exists(sFile))
                                                                        m_IPDirectorConfig.Version = @"N/A";
                                                                }
                                                            }
                                                        }
                                                        // Whichever candidate survived is read here. If none
                                                        // exists, bFileExist stays false, and the check
                                                        // after the loop replaces N/A with Not Installed.
                                                        if (File.Exists(sFile))
                                                        {
                                                            FileVersionInfo oVersionInfo = FileVersionInfo.GetVersionInfo(sFile);
                                                            m_IPDirectorConfig.Version = oVersionInfo.FileMajorPart.ToString("00") + "."
                                                                                       + oVersionInfo.FileMinorPart.ToString("00") + "."
                                                                                       + oVersionInfo.FileBuildPart.ToString("00");
                                                            bFileExist = true;
                                                        }
                                                    }
                                                }
                                            }
                                            // A missing executable takes priority over a config
                                            // problem. Config file error appears only when the
                                            // executable was found but its config was absent or
                                            // unreadable.
                                            if (!bFileExist)
                                                m_IPDirectorConfig.Version = "Not Installed";
                                            else if (!bConfigFileOK)
                                                m_IPDirectorConfig.Version = "Config file error";
                                            bFileExist = false;
                                            bConfigFileOK = false;

                                            // SynchroDB
                                            if (Paths.SynchroDBDir != null)
                                            {
                                                DirectoryInfo[] aCurrentVersions = Paths.SynchroDBDir.GetDirectories("CurrentVersion");
                                                foreach (DirectoryInfo oItCurrentVer in aCurrentVersions)
                                                {
                                                    if (oItCurrentVer.Name.ToUpper() == "CURRENTVERSION")
                                                    {
                                                        // SynchroDB, and the Routage, VtrEngine, IPDrive and
                                                        // IpAPI blocks after it, follow one pattern. The
                                                        // executable's file version sets Version and
                                                        // bFileExist, and the matching .exe.config, if
                                                        // present, is read into the config object and sets
                                                        // bConfigFileOK.
                                                        if (File.Exists(Path.Combine(oItCurrentVer.FullName, "SynchroDBService.exe")))
                                                        {
                                                            FileVersionInfo oVersionInfo = FileVersionInfo.GetVersionInfo(Path.Combine(oItCurrentVer.FullName, "SynchroDBService.exe"));
                                                            m_SynchroDBConfig.Version = oVersionInfo.FileMajorPart.ToString("00") + "."
                                                                                       + oVersionInfo.FileMinorPart.ToString("00") + "."
                                                                                       + oVersionInfo.FileBuildPart.ToString("00");
                                                            bFileExist = true;
                                                        }
                                                        // The config is read only when the file exists.
                                                        // Otherwise bConfigFileOK stays false, and a found
                                                        // executable is reported as Config file error.
                                                        if (File.Exists(Path.Combine(oItCurrentVer.FullName, "SynchroDBService.exe.config")))
                                                            bConfigFileOK = m_SynchroDBConfig.ReadConfigFile(Path.Combine(oItCurrentVer.FullName, "SynchroDBService.exe.config"));
                                                    }
                                                }
                                            }
                                            if (!bFileExist)
                                                m_SynchroDBConfig.Version = "Not Installed";
                                            else if (!bConfigFileOK)
                                                m_SynchroDBConfig.Version = "Config file error";
                                            bFileExist = false;
                                            bConfigFileOK = false;

                                            // Routage
                                            if (Paths.RoutageDir != null)
                                            {
                                                DirectoryInfo[] aCurrentVersions = Paths.RoutageDir.GetDirectories("CurrentVersion");
                                                foreach (DirectoryInfo oItCurrentVer in aCurrentVersions)
                                                {
                                                    if (oItCurrentVer.Name.ToUpper() == "CURRENTVERSION")
                                                    {
                                                        // Remembered for the VtrEngine step below, which
                                                        // takes MatriceUsb.config from this Routage folder
                                                        // rather than from its own.
                                                        oDirInfo = oItCurrentVer;

                                                        if (File.Exists(Path.Combine(oItCurrentVer.FullName, "RoutingService.exe")))
                                                        {
                                                            FileVersionInfo oVersionInfo = FileVersionInfo.GetVersionInfo(Path.Combine(oItCurrentVer.FullName, "RoutingService.exe"));
                                                            m_RoutageConfig.Version = oVersionInfo.FileMajorPart.ToString("00") + "."
                                                                                       + oVersionInfo.FileMinorPart.ToString("00") + "."
                                                                                       + oVersionInfo.FileBuildPart.ToString("00");
                                                            bFileExist = true;
                                                        }
                                                        // Routage reads its service config together with
                                                        // DebugInfos.xml and MatriceUsb.config from the same
                                                        // folder. All three paths are passed once the
                                                        // service config exists.
                                                        if (File.Exists(Path.Combine(oItCurrentVer.FullName, "RoutingService.exe.config")))
                                                            bConfigFileOK = m_RoutageConfig.ReadConfigFile(Path.Combine(oItCurrentVer.FullName, "RoutingService.exe.config"),
                                                                                                           Path.Combine(oItCurrentVer.FullName, "DebugInfos.xml"),
                                                                                                           Path.Combine(oItCurrentVer.FullName, "MatriceUsb.config"));
                                                    }
                                                }
                                            }
                                            if (!bFileExist)
                                                m_RoutageConfig.Version = "Not Installed";
                                            else if (!bConfigFileOK)
                                                m_RoutageConfig.Version = "Config file error";
                                            bFileExist = false;
                                            bConfigFileOK = false;

                                            // IPScheduler
                                            if (Paths.IPSchedulerDir != null)
                                            {
                                                DirectoryInfo[] aCurrentVersions = Paths.IPSchedulerDir.GetDirectories("CurrentVersion");
                                                foreach (DirectoryInfo oItCurrentVer in aCurrentVersions)
                                                {
                                                    if (oItCurrentVer.Name.ToUpper() == "CURRENTVERSION")
                                                    {
                                                        if (File.Exists(Path.Combine(oItCurrentVer.FullName, "IPSchedulerService.exe")))
                                                        {
                                                            FileVersionInfo oVersionInfo = FileVersionInfo.GetVersionInfo(Path.Combine(oItCurrentVer.FullName, "IPSchedulerService.exe"));
                                                            // IPScheduler only reports a version string and no
                                                            // config file is read, so it shows either a version
                                                            // or Not Installed, never Config file error.
                                                            sIPScheduler = oVersionInfo.FileMajorPart.ToString("00") + "."
                                                                                       + oVersionInfo.FileMinorPart.ToString("00") + "."
                                                                                       + oVersionInfo.FileBuildPart.ToString("00");
                                                            bFileExist = true;
                                                        }
                                                    }
                                                }
                                            }
                                            if (!bFileExist)
                                                sIPScheduler = "Not Installed";
                                            bFileExist = false;
                                            bConfigFileOK = false;

                                            // VtrEngine
                                            if (Paths.VtrEngineDir != null)
                                            {
                                                DirectoryInfo[] aCurrentVersions = Paths.VtrEngineDir.GetDirectories("CurrentVersion");
                                                foreach (DirectoryInfo oItCurrentVer in aCurrentVersions)
                                                {
                                                    if (oItCurrentVer.Name.ToUpper() == "CURRENTVERSION")
                                                    {
                                                        if (File.Exists(Path.Combine(oItCurrentVer.FullName, "VtrEngineService.exe")))
                                                        {
                                                            FileVersionInfo oVersionInfo = FileVersionInfo.GetVersionInfo(Path.Combine(oItCurrentVer.FullName, "VtrEngineService.exe"));
                                                            m_VtrEngineConfig.Version = oVersionInfo.FileMajorPart.ToString("00") + "."
                                                                                       + oVersionInfo.FileMinorPart.ToString("00") + "."
                                                                                       + oVersionInfo.FileBuildPart.ToString("00");
                                                            bFileExist = true;
                                                        }
                                                        if (File.Exists(Path.Combine(oItCurrentVer.FullName, "VtrEngineService.exe.config")))
                                                        {
                                                            // When no Routage CurrentVersion folder was found,
                                                            // an empty string is passed in place of the
                                                            // MatriceUsb.config path.
                                                            if (oDirInfo != null)
                                                                bConfigFileOK = m_VtrEngineConfig.ReadConfigFile(Path.Combine(oItCurrentVer.FullName, "VtrEngineService.exe.config"),
                                                                                                                  Path.Combine(oDirInfo.FullName, "MatriceUsb.config"));
                                                            else
                                                                bConfigFileOK = m_VtrEngineConfig.ReadConfigFile(Path.Combine(oItCurrentVer.FullName, "VtrEngineService.exe.config"), "");
                                                        }
                                                    }
                                                }
                                            }
                                            if (!bFileExist)
                                                m_VtrEngineConfig.Version = "Not Installed";
                                            else if (!bConfigFileOK)
                                                m_VtrEngineConfig.Version = "Config file error";
                                            bFileExist = false;
                                            bConfigFileOK = false;

                                            // IPDrive
                                            if (Paths.IPDriveDir != null)
                                            {
                                                DirectoryInfo[] aCurrentVersions = Paths.IPDriveDir.GetDirectories("CurrentVersion");
                                                foreach (DirectoryInfo oItCurrentVer in aCurrentVersions)
                                                {
                                                    if (oItCurrentVer.Name.ToUpper() == "CURRENTVERSION")
                                                    {
                                                        if (File.Exists(Path.Combine(oItCurrentVer.FullName, "DriveDetectorService.exe")))
                                                        {
                                                            FileVersionInfo oVersionInfo = FileVersionInfo.GetVersionInfo(Path.Combine(oItCurrentVer.FullName, "DriveDetectorService.exe"));
                                                            m_IPDriveConfig.Version = oVersionInfo.FileMajorPart.ToString("00") + "."
                                                                                       + oVersionInfo.FileMinorPart.ToString("00") + "."
                                                                                       + oVersionInfo.FileBuildPart.ToString("00");
                                                            bFileExist = true;
                                                        }
                                                        if (File.Exists(Path.Combine(oItCurrentVer.FullName, "DriveDetectorService.exe.config")))
                                                            bConfigFileOK = m_IPDriveConfig.ReadConfigFile(Path.Combine(oItCurrentVer.FullName, "DriveDetectorService.exe.config"));
                                                    }
                                                }
                                            }
                                            if (!bFileExist)
                                                m_IPDriveConfig.Version = "Not Installed";
                                            else if (!bConfigFileOK)
                                                m_IPDriveConfig.Version = "Config file error";
                                            bFileExist = false;
                                            bConfigFileOK = false;

                                            // IPApi
                                            if (Paths.IpAPIDir != null)
                                            {
                                                DirectoryInfo[] aCurrentVersions = Paths.IpAPIDir.GetDirectories("CurrentVersion");
                                                foreach (DirectoryInfo oItCurrentVer in aCurrentVersions)
                                                {
                                                    if (oItCurrentVer.Name.ToUpper() == "CURRENTVERSION")
                                                    {
                                                        if (File.Exists(Path.Combine(oItCurrentVer.FullName, "IPWebService.exe")))
                                                        {
                                                            FileVersionInfo oVersionInfo = FileVersionInfo.GetVersionInfo(Path.Combine(oItCurrentVer.FullName, "IPWebService.exe"));
                                                            m_IpAPIConfig.Version = oVersionInfo.FileMajorPart.ToString("00") + "."
                                                                                       + oVersionInfo.FileMinorPart.ToString("00") + "."
                                                                                       + oVersionInfo.FileBuildPart.ToString("00");
                                                            bFileExist = true;
                                                        }
                                                        if (File.Exists(Path.Combine(oItCurrentVer.FullName, "IPWebService.exe.config")))
                                                            bConfigFileOK = m_IpAPIConfig.ReadConfigFile(Path.Combine(oItCurrentVer.FullName, "IPWebService.exe.config"));
                                                    }
                                                }
                                            }
                                            if (!bFileExist)
                                                m_IpAPIConfig.Version = "Not Installed";
                                            else if (!bConfigFileOK)
                                                m_IpAPIConfig.Version = "Config file error";

                                            // Install.xml is read from Paths.OtherDir, joined with
                                            // a backslash. Its result is not checked, and
                                            // m_OtherConfig is sent as it stands.
                                            m_OtherConfig.ReadConfigFile(Paths.OtherDir + "\\Install.xml");

                                            // send packets
                                            DataBase dbBaseVM = new DataBase();
                                            // Database connection settings are read fresh from
                                            // their config file for every report.
                                            dbBaseVM.ReadFromConfigFile();
                                            // A server name of localhost, in any case, is replaced
                                            // by this machine's name. The receiving side then gets
                                            // a name that points here rather than one that would
                                            // point to itself.
                                            if (dbBaseVM.Server.ToLower() == "localhost")
                                                dbBaseVM.Server = Environment.MachineName;

                                            // Replies are queued in a fixed order: DataBase,
                                            // IPDirector, SynchroDB, IPSchedulerV2, Routage, Vtr,
                                            // IPDriveConfig, RemoteInstallerInfo, IpAPIConfig,
                                            // OtherConfig.
                                            EnQueueCommand(new Packet(Protocol.Reply.Info.DataBase, dbBaseVM));


                                            EnQueueCommand(new Packet(Protocol.Reply.Info.IPDirector, m_IPDirectorConfig));
                                            EnQueueCommand(new Packet(Protocol.Reply.Info.SynchroDB, m_SynchroDBConfig));
                                            EnQueueCommand(new Packet(Protocol.Reply.Info.IPSchedulerV2, m_IPSchedulerStatus, sIPScheduler));
                                            EnQueueCommand(new Packet(Protocol.Reply.Info.Routage, m_RoutageConfig));
                                            EnQueueCommand(new Packet(Protocol.Reply.Info.Vtr, m_VtrEngineConfig));
                                            EnQueueCommand(new Packet(Protocol.Reply.Info.IPDriveConfig, m_IPDriveConfig));
                                            // ReadConfig runs first. The restart flag, serial
                                            // number and serial number parameters are assigned
                                            // after it, so the reply carries the values this
                                            // client holds in memory.
                                            m_RemoteInstallerInfos.ReadConfig();
                                            m_RemoteInstallerInfos.MachineNeedsToBeRestarted = m_MachineNeedsToBeRestarted;
                                            m_RemoteInstallerInfos.SerialNumber = m_SerialNumber;
                                            m_RemoteInstallerInfos.TorbetorSerialNumberParameters = m_TorbetorSerialNumberParameters;
                                            EnQueueCommand(new Packet(Protocol.Reply.Info.RemoteInstallerInfo, m_RemoteInstallerInfos));
                                            EnQueueCommand(new Packet(Protocol.Reply.Info.IpAPIConfig, m_IpAPIConfig));

                                            EnQueueCommand(new Packet(Protocol.Reply.Info.OtherConfig, m_OtherConfig));

										}
									}
                                    // Action
                                    else if ((oPacket.Command & Protocol.Request.Action.Familly) == Protocol.Request.Action.Familly)
                                    {
                                        // start a program
                                        if (oPacket.Command == Protocol.Request.Action.Start)
                                            StartApplication((IPDirectorInfos.SoftwareType)oPacket.Arg1);
                                        // stop  a program
                                        else if (oPacket.Command == Protocol.Request.Action.Stop)
                                            frmStart.Instance.BeginInvoke(new Action<IPDirectorInfos.SoftwareType>(StopApplication), (IPDirectorInfos.SoftwareType)oPacket.Arg1);
                                        // kill    a program
                                        else if (oPacket.Command == Protocol.Request.Action.Kill)
                                            KillApplication((IPDirectorInfos.SoftwareType)oPacket.Arg1);
                                        // uninstall all services
                                        else if (oPacket.Command == Protocol.Request.Action.UnInstallServices)
                                            UnInstallServices();
                                        // reinstall all services
                                        else if (oPacket.Command == Protocol.Request.Action.InstallServices)
                                        {
                                            // Start and Kill run on this thread. Stop is posted to
                                            // the form's thread with BeginInvoke, which returns at
                                            // once. For all three, Arg1 must hold a SoftwareType,
                                            // or the cast throws and the generic catch logs it.
                                            // InstallServices also runs here, and StopRunningOp is
                                            // queued only after it returns.
                                            InstallServices();
                                            EnQueueCommand(new Packet(Protocol.Reply.Info.StopRunningOp));
                                        }
                                        // send RoutageConfig from the server
                                        else if (oPacket.Command == Protocol.Request.Action.UpdateRoutageConfig)
                                        {
                                            // The server's RoutageConfig replaces the in-memory
                                            // one only inside an existing CurrentVersion folder.
                                            // It is written to disk only when
                                            // RoutingService.exe.config is already there, together
                                            // with MatriceUsb.config in the same folder.
                                            DirectoryInfo[] aCurrentVersions = Paths.RoutageDir.GetDirectories("CurrentVersion");
                                            foreach (DirectoryInfo oItCurrentVer in aCurrentVersions)
                                            {
                                                if (oItCurrentVer.Name.ToUpper() == "CURRENTVERSION")
                                                {
                                                    m_RoutageConfig = (RoutageConfig)oPacket.Arg1;
                                                    if (File.Exists(Path.Combine(oItCurrentVer.FullName, "RoutingService.exe.config")))
                                                        m_RoutageConfig.SaveConfigFile(Path.Combine(oItCurrentVer.FullName, "RoutingService.exe.config"),
                                                                                       Path.Combine(oItCurrentVer.FullName, "MatriceUsb.config"));
                                                }
                                            }
                                            // The acknowledgement is queued whether or not
                                            // anything was saved.
                                            EnQueueCommand(new Packet(Protocol.Reply.Action.UpdateRoutageConfig));
                                        }
                                        // send SynchroDBConfig from the server
                                        else if (oPacket.Command == Protocol.Request.Action.UpdateSynchroDBConfig)
                                        {
                                            // Same pattern for SynchroDB: replaced in memory
                                            // inside an existing CurrentVersion folder, saved only
                                            // over an existing SynchroDBService.exe.config, and
                                            // acknowledged in every case.
                                            DirectoryInfo[] aCurrentVersions = Paths.SynchroDBDir.GetDirectories("CurrentVersion");
                                            foreach (DirectoryInfo oItCurrentVer in aCurrentVersions)
                                            {
                                                if (oItCurrentVer.Name.ToUpper() == "CURRENTVERSION")
                                                {
                                                    m_SynchroDBConfig = (SynchroDBConfig)oPacket.Arg1;
                                                    if (File.Exists(Path.Combine(oItCurrentVer.FullName, "SynchroDBService.exe.config")))
                                                        m_SynchroDBConfig.SaveConfigFile(Path.Combine(oItCurrentVer.FullName, "SynchroDBService.exe.config"));
                                                }
                                            }
                                            EnQueueCommand(new Packet(Protocol.Reply.Action.UpdateSynchroDBConfig));
                                        }
                                        // send IPDriveConfig from the server
                                        else if (oPacket.Command == Protocol.Request.Action.UpdateIPDriveConfig)
                                        {
                                            // Same pattern for IPDrive, saved only over an
                                            // existing DriveDetectorService.exe.config.
                                            DirectoryInfo[] aCurrentVersions = Paths.IPDriveDir.GetDirectories("CurrentVersion");
                                            foreach (DirectoryInfo oItCurrentVer in aCurrentVersions)
                                            {
                                                if (oItCurrentVer.Name.ToUpper() == "CURRENTVERSION")
                                                {
                                                    m_IPDriveConfig = (IPDriveConfig)oPacket.Arg1;
                                                    if (File.Exists(Path.Combine(oItCurrentVer.FullName, "DriveDetectorService.exe.config")))
                                                        m_IPDriveConfig.SaveConfigFile(Path.Combine(oItCurrentVer.FullName, "DriveDetectorService.exe.config"));
                                                }
                                            }
                                            EnQueueCommand(new Packet(Protocol.Reply.Action.UpdateIPDriveConfig));
                                        }
                                        // send IpDirectorConfig from the server
                                        else if (oPacket.Command == Protocol.Request.Action.UpdateIpDirectorConfig)
                                        {
                                            // Records whether IpDirector.exe.config was present.
                                            // When it was not, the received settings are applied
                                            // to service start modes instead of files.
                                            bool bConfig = false;

                                            DirectoryInfo[] aCurrentVersions = Paths.IPDirectorDir.GetDirectories("CurrentVersion");
                                            foreach (DirectoryInfo oItCurrentVer in aCurrentVersions)
                                            {
                                                if (oItCurrentVer.Name.ToUpper() == "CURRENTVERSION")
                                                {
                                                    // The received object replaces m_IPDirectorConfig
                                                    // before the file test, so the service-mode branch
                                                    // below uses the server's AutoStart values.
                                                    m_IPDirectorConfig = (IPDirectorConfig)oPacket.Arg1;
                                                    if (File.Exists(Path.Combine(oItCurrentVer.FullName, "IpDirector.exe.config")))
                                                    {
                                                        bConfig = true;
                                                        m_IPDirectorConfig.SaveConfigFile
                                                        (Path.Combine(oItCurrentVer.FullName, "IpDirector.exe.config"),
                                                         Path.Combine(oItCurrentVer.FullName, "ChannelManagement.config"),
                                                         Path.Combine(oItCurrentVer.FullName, "MatriceUsb.config"));
                                                    }
                                                }
                                            }
                                            // In Drive or Api mode, the start mode is changed only
                                            // when it differs from the one the service manager
                                            // reports, so an unchanged setting leaves the service
                                            // alone. In any other mode nothing is applied.
                                            if (!bConfig)
                                            {
                                                if (m_RemoteInstallerInfos.ClientMode == ClientModes.Drive)
                                                {
                                                    if (m_IPDirectorConfig.AutoStartIPDrive != RenlaNix.ServiceInstaller.GetServiceStartMode(GetServiceName(IPDirectorInfos.SoftwareType.IPDrive)))
                                                        RenlaNix.ServiceInstaller.UpdateServiceStartMode(GetServiceName(IPDirectorInfos.SoftwareType.IPDrive), m_IPDirectorConfig.AutoStartIPDrive);
                                                }
                                                else if (m_RemoteInstallerInfos.ClientMode == ClientModes.Api)
                                                {
                                                    if (m_IPDirectorConfig.AutoStartIPApi != RenlaNix.ServiceInstaller.GetServiceStartMode(GetServiceName(IPDirectorInfos.SoftwareType.IpAPI)))
                                                        RenlaNix.ServiceInstaller.UpdateServiceStartMode(GetServiceName(IPDirectorInfos.SoftwareType.IpAPI), m_IPDirectorConfig.AutoStartIPApi);
                                                }
                                            }
                                            EnQueueCommand(new Packet(Protocol.Reply.Action.UpdateIpDirectorConfig));
                                        }
                                        // send VtrEngineConfig from the server
                                        else if (oPacket.Command == Protocol.Request.Action.UpdateVtrConfig)
                                        {
                                            // Same pattern for VtrEngine, saved only over an
                                            // existing VtrEngineService.exe.config.
                                            DirectoryInfo[] aCurrentVersions = Paths.VtrEngineDir.GetDirectories("CurrentVersion");
                                            foreach (DirectoryInfo oItCurrentVer in aCurrentVersions)
                                            {
                                                if (oItCurrentVer.Name.ToUpper() == "CURRENTVERSION")
                                                {
                                                    m_VtrEngineConfig = (VtrEngineConfig)oPacket.Arg1;
                                                    if (File.Exists(Path.Combine(oItCurrentVer.FullName, "VtrEngineService.exe.config")))
                                                        m_VtrEngineConfig.SaveConfigFile(Path.Combine(oItCurrentVer.FullName, "VtrEngineService.exe.config"));
                                                }
                                            }
                                            EnQueueCommand(new Packet(Protocol.Reply.Action.UpdateVtrConfig));
                                        }
                                        // send database from the server
                                        else if (oPacket.Command == Protocol.Request.Action.UpdateDatabase)
                                        {
                                            // Arg1 must be a DataBase. The cast sits outside the
                                            // try below, so a wrong type goes to the generic catch
                                            // and no UpdateDatabase reply is queued.
                                            DataBase dbInfos = (DataBase)oPacket.Arg1;
                                            try
                                            {
                                                bool bServiceManager = false;
                                                // first we want to be sure to kill IPDirector service manager because it uses local resources of configuration files
                                                try
                                                {
                                                    // Only the first process whose lowercased name
                                                    // equals ipdirector service manager is killed. The
                                                    // flag records that it was running so it can be
                                                    // relaunched afterwards. A failure here is logged,
                                                    // and the database settings are still saved.
                                                    Process[] procs = Process.GetProcesses();
                                                    foreach (Process oItProc in procs)
                                                    {
                                                        if (oItProc.ProcessName.ToLower() == "ipdirector service manager")
                                                        {
                                                            bServiceManager = true;
                                                            oItProc.Kill();
                                                            break;
                                                        }
                                                    }
                                                }
                                                catch (Exception exc) { Log.CLog.Log.AddException(m_LogType, exc); }

                                                // update database connection informations
                                                dbInfos.SaveConfigFile();

                                                // once done relaunch the service manager
                                                if (bServiceManager)
                                                {
                                                    try
                                                    {
                                                        string sFileName = "";
                                                        // The relaunch path is under CurrentVersion in the
                                                        // service manager folder. If that folder is not
                                                        // found, FileName stays empty and Process.Start
                                                        // throws, which is caught and logged.
                                                        DirectoryInfo oDir = Paths.GetDirectory(Paths.IPDirectorServiceManagerDir, "CurrentVersion");
                                                        if (oDir != null)
                                                            sFileName = oDir.FullName + @"\IPDirector Service Manager.exe";
                                                        Process.Start(new ProcessStartInfo() { FileName = sFileName });
                                                    }
                                                    catch (Exception exc)
                                                    {
                                                        Log.CLog.Log.AddException(m_LogType, exc);
                                                    }
                                                }
                                            }
                                            catch (Exception exc)
                                            {
                                                Log.CLog.Log.AddException(m_LogType, exc);
                                            }
                                            // Queued after the whole save and relaunch sequence,
                                            // including when part of it failed and was logged.
                                            EnQueueCommand(new Packet(Protocol.Reply.Action.UpdateDatabase));
                                        }
                                        // Receive a package-----------------------
                                        else if (oPacket.Command == Protocol.Request.Action.BeginSendPackage)
                                        {
                                            // stop previous threads if running
                                            if (m_ThreadReceiveRIVersion != null)
                                                CUtil.StopThread(m_ThreadReceiveRIVersion);
                                            // Each receive thread field that holds a thread (RI
                                            // version, package or multicast) is stopped before a
                                            // new package transfer starts.
                                            if (m_ThreadReceiveVersion != null)
                                                CUtil.StopThread(m_ThreadReceiveVersion);
                                            if (m_ThreadReceiveVersionMulticast != null)
                                                CUtil.StopThread(m_ThreadReceiveVersionMulticast);

                                            // The multicast timestamp and the verify flag are
                                            // reset before the worker starts, so the new transfer
                                            // does not inherit timing or verification state from
                                            // an earlier one.
                                            m_LastMulticastReceivedPackage = System.DateTime.Now;
                                            m_VerifyReception = false;

                                            // DoReceivePackage runs on its own thread with the
                                            // request packet as its argument. The field keeps the
                                            // thread so a later Begin command, or the finally
                                            // block, can stop it.
                                            m_ThreadReceiveVersion = new Thread(new ParameterizedThreadStart(DoReceivePackage));
                                            m_ThreadReceiveVersion.Start(oPacket);
                                        }
                                        // Receive a file---------------------------
                                        else if (oPacket.Command == Protocol.Request.Action.BeginSendFileWithMulticast)
                                        {
                                            // stop previous threads if running
                                            if (m_ThreadReceiveRIVersion != null)
                                                CUtil.StopThread(m_ThreadReceiveRIVersion);
                                            if (m_ThreadReceiveVersion != null)
                                                CUtil.StopThread(m_ThreadReceiveVersion);
                                            // StopThread receives the field values, so the fields
                                            // still hold their Thread objects afterwards. The
                                            // direct call below runs only when all three fields
                                            // are null. Otherwise
                                            // ThreadLaunchDoStartReceiveFileWithMulticast is
                                            // started on a new thread with the packet, so the
                                            // receive loop is not blocked by the wait.
                                            if (m_ThreadReceiveVersionMulticast != null)
                                                CUtil.StopThread(m_ThreadReceiveVersionMulticast);

                                            // no running thread let's launch directly
                                            if (m_ThreadReceiveRIVersion == null && m_ThreadReceiveVersionMulticast == null && m_ThreadReceiveVersion == null)
                                                DoStartReceiveFileWithMulticast(oPacket);
                                            // wait for running thread to terminate
                                            // then launch
                                            // it is done in another thread to free the thread in case of it is the SYNCHROPACKAGE thread that wants to
                                            // abort a running thread
                                            else
                                                new Thread(new ParameterizedThreadStart(ThreadLaunchDoStartReceiveFileWithMulticast)).Start(oPacket);
                                        }
                                        // Receive a new remote installer exe--------------
                                        else if (oPacket.Command == Protocol.Request.Action.BeginSendRIVersion)
                                        {
                                            // stop previous threads if running
                                            if (m_ThreadReceiveRIVersion != null)
                                                CUtil.StopThread(m_ThreadReceiveRIVersion);
                                            // Same stop sequence as for a package, before a new
                                            // remote installer executable is received.
                                            if (m_ThreadReceiveVersion != null)
                                                CUtil.StopThread(m_ThreadReceiveVersion);
                                            if (m_ThreadReceiveVersionMulticast != null)
                                                CUtil.StopThread(m_ThreadReceiveVersionMulticast);
                                            
                                            // Timestamp and verify flag are reset here too, before
                                            // DoReceiveRIVersion starts.
                                            m_LastMulticastReceivedPackage = System.DateTime.Now;
                                            m_VerifyReception = false;

                                            // DoReceiveRIVersion gets the request packet. It is
                                            // tracked in m_ThreadReceiveRIVersion, which the
                                            // finally block stops and clears when the last
                                            // connection ends.
                                            m_ThreadReceiveRIVersion = new Thread(new ParameterizedThreadStart(DoReceiveRIVersion));
                                            m_ThreadReceiveRIVersion.Start(oPacket);
                                        }
                                        else if (oPacket.Command == Protocol.Request.Action.UpdateHostFile)
                                        {
                                            // The host entries are written only when Arg1 really
                                            // is a HostFileEntryList. No reply is queued either
                                            // way.
                                            if (oPacket.Arg1 != null && oPacket.Arg1 is HostFileEntryList)
                                                ((HostFileEntryList)oPacket.Arg1).SaveToHostFile();
                                        }
                                        // get Logs on the server
                                        else if (oPacket.Command == Protocol.Request.Action.ZipLogs)
                                        {
                                            // Log zipping runs on a separate thread with the
                                            // packet as its argument, so compression does not
                                            // stall packet handling. The thread is not stored in
                                            // any field.
                                            Thread oZipThread = new Thread(new ParameterizedThreadStart(ZipTORBETORLogs));
                                            oZipThread.Start(oPacket);
                                        }
                                        else if (oPacket.Command == Protocol.Request.Action.ConfigureFolders)
                                        {
                                            // 10 * 1024 requests a maximum stack size of 10240
                                            // bytes for the worker, and the runtime may raise a
                                            // small value to its own minimum.
                                            Thread oConfigFolderThread = new Thread(new ThreadStart(ConfigureFolders), 10 * 1024);
                                            oConfigFolderThread.Start();
                                        }
                                        // get IPDIrector Logs on the server
                                        else if (oPacket.Command == Protocol.Request.Action.GetCriticalLogs)
                                        {
                                            // Same as ZipLogs, but ZipIPDirectorLogs collects the
                                            // IPDirector logs.
                                            Thread oZipThread = new Thread(new ParameterizedThreadStart(ZipIPDirectorLogs));
                                            oZipThread.Start(oPacket);
                                        }
                                        else if (oPacket.Command == Protocol.Request.Action.ClearLogs)
                                        {
                                            // Same 10240-byte stack request as ConfigureFolders.
                                            // ClearLogs takes no argument.
                                            Thread oClearLogThread = new Thread(new ThreadStart(ClearLogs), 10 * 1024);
                                            oClearLogThread.Start();
                                        }
                                        else if (oPacket.Command == Protocol.Request.Action.RestartMachine)
                                        {
                                            // The restart is posted to the form's thread with
                                            // BeginInvoke, which returns without waiting, so this
                                            // loop moves on to the next packet at once.
                                            frmStart.Instance.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(RestartMachine));
                                        }
                                        else if (oPacket.Command == Protocol.Request.Action.UpdateRemoteInstallerConfig)
                                        {
                                            // The mode is compared before SaveConfig, while
                                            // m_RemoteInstallerInfos still holds the old settings.
                                            bool bIsClientModeChanged = false;
                                            RemoteInstallerInfos oClientConfig = (RemoteInstallerInfos)oPacket.Arg1;
                                            if (m_RemoteInstallerInfos.ClientMode != oClientConfig.ClientMode)
                                                bIsClientModeChanged = true;
                                            // The config is saved and acknowledged first. If the
                                            // mode changed, it is reloaded so
                                            // m_RemoteInstallerInfos holds the new mode. Services
                                            // are then uninstalled and reinstalled in that order,
                                            // and StopRunningOp follows once both have returned.
                                            oClientConfig.SaveConfig();
                                            EnQueueCommand(new Packet(Protocol.Reply.Action.UpdateRemoteInstallerConfig));
                                            if (bIsClientModeChanged)
                                            {
                                                m_RemoteInstallerInfos.ReadConfig();
                                                UnInstallServices();
                                                InstallServices();
                                                EnQueueCommand(new Packet(Protocol.Reply.Info.StopRunningOp));
                                            }
                                        }
                                        else if (oPacket.Command == Protocol.Request.Action.UpdateSerialNumber)
                                        {
                                            // Only the SerialNumber field of the received
                                            // RemoteInstallerInfos is used. It is written through
                                            // TORBETORSerialNumber, and ReadSerialNumber then
                                            // refreshes the local value before the acknowledgement
                                            // is queued.
                                            RemoteInstallerInfos oClientConfig = (RemoteInstallerInfos)oPacket.Arg1;
                                            IpdTORBETORSerialNumber.TORBETORSerialNumber oTorbetorSN = new IpdTORBETORSerialNumber.TORBETORSerialNumber();
                                            oTorbetorSN.SetSerialNumber(oClientConfig.SerialNumber);
                                            ReadSerialNumber();
                                            EnQueueCommand(new Packet(Protocol.Reply.Action.UpdateSerialNumber));
                                        }
                                        else if (oPacket.Command == Protocol.Request.Action.UpdateIPAPIConfig)
                                        {
                                            // The received IpAPIConfig is saved to
                                            // IPWebService.exe.config when that file exists, but
                                            // it does not replace m_IpAPIConfig. The next GetInfos
                                            // reads the file again.
                                            IpAPIConfig oConfig = (IpAPIConfig)oPacket.Arg1;
                                            DirectoryInfo[] aCurrentVersions = Paths.IpAPIDir.GetDirectories("CurrentVersion");
                                            foreach (DirectoryInfo oItCurrentVer in aCurrentVersions)
                                            {
                                                if (oItCurrentVer.Name.ToUpper() == "CURRENTVERSION")
                                                {
                                                    if (File.Exists(Path.Combine(oItCurrentVer.FullName, "IPWebService.exe.config")))
                                                        oConfig.SaveConfigFile(Path.Combine(oItCurrentVer.FullName, "IPWebService.exe.config"));
                                                }
                                            }
                                            EnQueueCommand(new Packet(Protocol.Reply.Action.UpdateIPAPIConfig));
                                        }
                                    }
									else
									{
										// A Request command whose bits match no known family is
										// answered with BadCommand. Unknown values inside a known
										// family get no reply.
										AddDebugInfo("Send Bad Command");
										EnQueueCommand(new Packet(Protocol.Reply.Connection.BadCommand));
									}
								}
                                // Allow server to stop all applications locally on the vtr
                                else if (oPacket.Command == Protocol.Reply.Action.StopAllApplication)
                                    frmStart.Instance.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(StopAllApplication));
                                // report the multicast packets still missing
                                else if (oPacket.Command == Protocol.Notify.Info.VersionSentDoYouNeedSomePackets)
                                {
                                    // Ignored unless a multicast reception has set up the status
                                    // array. No reply is sent in that case.
                                    if (m_MulticastPacketReceiveStatus != null)
                                    {
                                        // Every index whose status is not yet Received is
                                        // collected as a block number. The array is read while a
                                        // receiving thread may be updating it.
                                        List<ushort> aBlockNeeded = new List<ushort>();
                                        for (int i = 0; i < m_MulticastPacketReceiveStatus.Length; i++)
                                        {
                                            // getter to prevent double status access as it is updated in a thread
                                            if (m_MulticastPacketReceiveStatus[i] != MulticastPacket.MulticastPacketReceiveStatus.Received)
                                            {
                                                Log.CLog.Log.AddLog(m_LogType, string.Format("DoClient : VersionSentDoYouNeedSomePackets need packet : {0} status:{1}", i, m_MulticastPacketReceiveStatus[i]));
                                                aBlockNeeded.Add((ushort)i);
                                            }
                                        }
                                        // The logged percentage is missing blocks over total
                                        // blocks times 100; 5 missing out of 40 logs 12.5. With an
                                        // empty array the division gives NaN.
                                        Log.CLog.Log.AddLog(m_LogType, string.Format("DoClient : VersionSentDoYouNeedSomePackets {0}/{1} -> {2}%", aBlockNeeded.Count, m_MulticastPacketReceiveStatus.Length, (float)aBlockNeeded.Count / m_MulticastPacketReceiveStatus.Length * 100.0f));
                                        // if more than some packets were lost -> we go back to unicast mode and we abort file receiving
                                        // if only a few packets were lost -> we keep the thread and ask for the missing packets with unicast protocol
                                        if (aBlockNeeded.Count >= m_MulticastPacketReceiveStatus.Length / 2)
                                        {
                                            // The threshold uses integer division. With 40 blocks,
                                            // 20 or more missing abandons multicast and 19 asks
                                            // for repairs. With 7 blocks, 7 / 2 = 3, so 3 missing
                                            // is already enough. An empty array gives 0 >= 0 and
                                            // also takes this branch.
                                            Log.CLog.Log.AddLog(m_LogType, string.Format("DoClient : VersionSentDoYouNeedSomePackets Multicast mode failed -> go in unicast"));

                                            // AbordReceivingThread is called with true, and no
                                            // block requests are queued in this branch.
                                            AbordReceivingThread(true);
                                        }
                                        else
                                        {
                                            Log.CLog.Log.AddLog(m_LogType, string.Format("DoClient : VersionSentDoYouNeedSomePackets Sending needed packet list"));

                                            // One AskForBlock packet is queued per missing index,
                                            // in ascending order.
                                            for (int i = 0; i < aBlockNeeded.Count; i++)
                                                EnQueueCommand(new Packet(Protocol.Notify.Info.AskForBlock, aBlockNeeded[i]));

                                            // NeededPacketsSent follows the last AskForBlock and
                                            // marks the end of the list.
                                            EnQueueCommand(new Packet(Protocol.Notify.Info.NeededPacketsSent));
                                        }
                                    }
                                }
                                // abort the multicast reception if not all packets were received
                                else if (oPacket.Command == Protocol.Notify.Info.VersionSentAskForUnicastIfNotReceivedProperly)
                                {
                                    // Ignored when no multicast reception has set up the status
                                    // array.
                                    if (m_MulticastPacketReceiveStatus != null)
                                    {
                                        Log.CLog.Log.AddLog(m_LogType, "DoClient : VersionSentAskForUnicastIfNotReceivedProperly");

                                        // The scan stops at the first block not yet Received,
                                        // since one missing block is enough to abort.
                                        bool bAllPacketAreReceived = true;
                                        for (int i = 0; i < m_MulticastPacketReceiveStatus.Length; i++)
                                        {
                                            // getter to prevent double status access as it is updated in a thread
                                            if (m_MulticastPacketReceiveStatus[i] != MulticastPacket.MulticastPacketReceiveStatus.Received)
                                            {
                                                bAllPacketAreReceived = false;
                                                break;
                                            }
                                        }
                                        // When every block was received, nothing is sent and
                                        // AbordReceivingThread is not called.
                                        if (!bAllPacketAreReceived)
                                        {
                                            Log.CLog.Log.AddLog(m_LogType, string.Format("DoClient : VersionSentAskForUnicastIfNotReceivedProperly -> abort (ask for retry)"));
                                            AbordReceivingThread(true);
                                        }
                                    }
                                }
                                else
                                {
                                    // Commands outside the Request family, other than
                                    // StopAllApplication and the two multicast notices, are
                                    // answered with BadCommand.
                                    AddDebugInfo("Send Bad Command");
                                    EnQueueCommand(new Packet(Protocol.Reply.Connection.BadCommand));
                                }
							}
						}
                        catch (ThreadAbortException)
						{
                            // The socket is closed and the method returns. The outer finally still
                            // runs because this try sits inside the outer one, so the connection
                            // is unregistered.
                            sSock.Close();
                            return;
                        }
                        catch (SocketException exc)
                        {
                            // 10054 : La connexion en cours a été fermée de force par l'hôte distant
                            // CAN HAPPENS WHEN SOMEONE CUT THE CONNECTION
                            if (exc.ErrorCode == 10054)
                            {
                                // After a reset by the remote host, the socket is shut down if
                                // still connected and then closed. The loop ends either at its
                                // Connected test or when the next receive on the closed socket
                                // raises ObjectDisposedException.
                                AddDebugInfo("Stop Thread");
                                if (sSock.Connected)
                                {
                                    sSock.Shutdown(SocketShutdown.Both);
                                }
                                sSock.Close();
                            }
                            // 10060 : Réponse incorrecte lors du temps imparti de la part de la personne l'ayant demandé, ou un échec de la connexion établie, parce que l'hôte associé n'a pas répondu.
                            // 10035 : Une opération sur un socket exécutée sur un objet non-bloquant ne peut pas s'achever immédiatement.
                            else if (exc.ErrorCode != 10060
                                  && exc.ErrorCode != 10035)
                            {
                                // Any other socket error except a timeout or would-block is logged
                                // and breaks out of the receive loop at once, skipping the 300 ms
                                // pause.
                                if (sSock.Connected)
                                {
                                    sSock.Shutdown(SocketShutdown.Both);
                                    sSock.Close();
                                }
                                Log.CLog.Log.AddException(m_LogType, exc);
                                break;
                            }
                            else
                            {
                                // An abort request is honoured here by closing and leaving the
                                // loop, since a timeout is otherwise retried.
                                if (Thread.CurrentThread.ThreadState == System.Threading.ThreadState.AbortRequested)
                                {
                                    sSock.Close();
                                    break;
                                }
                                // On a timeout the server is pinged. If it cannot be reached, the
                                // socket is shut down and closed; otherwise the connection is kept
                                // and the next receive waits up to another 10 seconds.
                                if (!Ping.IsHostAccessible(oParam.ServerIPAddress.ToString()))
                                {
                                    AddDebugInfo("Server not yet accessible - stop");
                                    if (sSock.Connected)
                                    {
                                        sSock.Shutdown(SocketShutdown.Both);
                                        sSock.Close();
                                    }
                                }
                            }
                            // Pauses 300 ms after a reset or a timeout before the next attempt, so
                            // repeated errors do not spin the loop.
                            System.Threading.Thread.Sleep(300); 															
						}
                        catch (ObjectDisposedException)
                        {
                            // The socket was already closed, by a branch above or elsewhere. The
                            // method returns, and the finally block unregisters the connection.
                            return;
                        }
						catch (Exception exc)
						{
							// Any other failure while handling a packet is logged and the loop
							// goes on with the next receive. The remaining packets in that buffer
							// are not processed.
							Log.CLog.Log.AddException(m_LogType, exc);
						}
					}
				}
			}
			catch (ThreadAbortException)
			{
                // An abort outside the inner try, such as during Connect, closes the socket only
                // if it had connected.
                if (sSock != null && sSock.Connected)
                    sSock.Close();
                return;
            }
			catch (Exception exc)
			{
                // Reached when Connect or the socket setup throws. The socket is closed if it was
                // created, and the error is logged.
                if (sSock != null)
                    sSock.Close();
				Log.CLog.Log.AddException(m_LogType, exc);
			}
			// We shut down the thread 
			finally 	
			{
				try
				{
					// The checking thread is stopped whenever this connection ends, whatever the
					// exit path.
					if (m_ThreadCheckIfReceiveOK != null)
                        CUtil.StopThread(m_ThreadCheckIfReceiveOK);

                    // The lock on m_ThreadsConnectedToServers guards both lists. They are
                    // parallel, with index i in the parameters list matching index i in the thread
                    // list, so both entries are removed at the same index.
                    lock (m_ThreadsConnectedToServers)
                    {
                        // The entry matching this thread's oParam is searched for, and only the
                        // first match is removed.
                        for (int i = 0; i < m_ThreadsConnectedToServersParameters.Count; i++)
                        {
                            if (m_ThreadsConnectedToServersParameters[i] == oParam)
                            {
                                m_ThreadsConnectedToServersParameters.RemoveAt(i);
                                m_ThreadsConnectedToServers.RemoveAt(i);
                                break;
                            }
                        }

                        // When the last connection is gone, the client returns to Waiting. The
                        // RI-version and package receive threads are stopped and their fields
                        // cleared, so a later Begin command finds them null.
                        if (m_ThreadsConnectedToServers.Count == 0)
                        {
                            m_Mode = enumModeClient.Waiting;
                            if (m_ThreadReceiveRIVersion != null)
                            {
                                CUtil.StopThread(m_ThreadReceiveRIVersion);
                                m_ThreadReceiveRIVersion = null;
                            }
                            if (m_ThreadReceiveVersion != null)
                            {
                                CUtil.StopThread(m_ThreadReceiveVersion);
                                m_ThreadReceiveVersion = null;
                            }
                        }
                    }
				}
                catch (Exception exc)
				{
					// Any failure during cleanup is logged and not rethrown, so the thread ends
					// without an unhandled exception from this block.
					Log.CLog.Log.AddException(m_LogType,exc);
				}
			}
		}

		/// <summary>
		/// Resolves both paths to absolute form with Path.GetFullPath, adds one trailing separator
		/// to the folder, and tests the file path as a case-insensitive prefix. The separator stops
		/// a sibling such as CurrentVersion2\x from matching CurrentVersion, and a name containing
		/// ..\ that resolves above the folder fails. Any exception while resolving, such as from
		/// invalid characters, yields false.
		/// </summary>
		private static bool IsPathInDirectory(string sPath, string sDirectory)
		{
			try
			{
				// TrimEnd followed by one separator gives exactly one trailing separator whether
				// or not the input already ended with one, so the prefix test behaves the same for
				// both forms.
				string sFullDir = Path.GetFullPath(sDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
				string sFullPath = Path.GetFullPath(sPath);
				// Ordinal ignore-case comparison treats paths that differ only in letter case as
				// the same. The folder path alone does not match, because it lacks the added
				// separator.
				return sFullPath.StartsWith(sFullDir, StringComparison.OrdinalIgnoreCase);
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
