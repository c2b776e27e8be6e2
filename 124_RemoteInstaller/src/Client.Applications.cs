/*
 * Handles the installer client's side of server commands. It queues reply packets and sends them
 * to every connected server; starts, stops or kills the IPDirector programs and Windows services;
 * and downloads an installation package over TCP before importing it. EnQueueCommand and doSent
 * share m_CommandToSend and m_mreCommandToSend: any thread enqueues and signals, and the sending
 * loop drains the queue. Stop requests ask the user on the calling thread, then do the work on a
 * new thread. DoReceivePackage reports progress through EnQueueCommand, holds m_Mode at
 * Downloading while it runs, and empties the tmp folder at the end.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using RemoteProtocol;
using static RenlaNix.CUtilities;
using System.ServiceProcess;
using ServiceInstaller = RenlaNix.ServiceInstaller;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Diagnostics;
using RenlaNix;
using RemotingManager;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels;
using System.Configuration;


// Log
using CLog = Log.CLog;

namespace Remote_Installer 
{
    partial class Client
    {
        /// <summary>
        /// Thread entry that waits 2.5 seconds, then starts the multicast receive; the wait is
        /// spent on this thread, not the caller's.
        /// </summary>
        void ThreadLaunchDoStartReceiveFileWithMulticast(Object _Param)
        {
            try
            {
                Thread.Sleep(2500);
                // _Param must be a Packet; anything else throws InvalidCastException, which is
                // logged.
                DoStartReceiveFileWithMulticast((Packet)_Param);
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }

        }
        void DoStartReceiveFileWithMulticast(Packet _ReceivedPacket)
        {
            try
            {
                // Stamped before the receive thread starts; DoReceivePackage refreshes the same
                // field on each read.
                m_LastMulticastReceivedPackage = DateTime.Now;
                // A second call replaces the stored reference with a new thread.
                m_ThreadReceiveVersionMulticast = new Thread(new ParameterizedThreadStart(DoReceiveFileWithMultcast));
                m_ThreadReceiveVersionMulticast.Start(_ReceivedPacket);
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        /// <summary>
        /// Sending loop, run on its own thread. It wakes on the event or after 250 ms, then sends
        /// each queued packet, in enqueue order, to each server socket.
        /// </summary>
        public void doSent()
        {
            try
            {
                for (; ; )
                {
                    try
                    {
                        // With an empty queue, the loop waits up to 250 ms for EnQueueCommand's
                        // Set, and Reset then rearms the event. A packet queued between the wait
                        // and the Reset is still sent, since the queue is drained right after.
                        if (m_CommandToSend.Count == 0)
                        {
                            m_mreCommandToSend.WaitOne(250, true); ;
                            m_mreCommandToSend.Reset();
                        }
                        // The queue lock is held for the whole batch, so EnQueueCommand callers
                        // wait until every packet in it has gone to every server.
                        lock (m_CommandToSend)
                        {
                            while (m_CommandToSend.Count != 0)
                            {
                                // Dequeue
                                Packet _PacketToSend = m_CommandToSend.Dequeue();
                                // The lock on m_ThreadsConnectedToServers covers both lists; entry
                                // i of the parameters list goes with thread i.
                                lock (m_ThreadsConnectedToServers)
                                {
                                    for (int i = 0; i < m_ThreadsConnectedToServersParameters.Count; i++)
                                    {
                                        if (m_ThreadsConnectedToServersParameters[i].Socket != null)
                                        {
                                            try
                                            {
                                                if (m_ThreadsConnectedToServersParameters[i].Socket.RemoteEndPoint != null)
                                                {
                                                    // X8 writes the command as eight uppercase hex
                                                    // digits, e.g. 26 as 0000001A.
                                                    AddDebugInfo("Sending 0x" + String.Format("{0:X8} ", _PacketToSend.Command) + " to " + m_ThreadsConnectedToServersParameters[i].Socket.RemoteEndPoint.ToString());
                                                }
                                                // A socket no longer connected gets its thread
                                                // stopped instead of the send; the packet is not
                                                // retried for that server.
                                                if (m_ThreadsConnectedToServersParameters[i].Socket.Connected)
                                                {
                                                    m_ThreadsConnectedToServersParameters[i].Socket.DontFragment = true;
                                                    m_ThreadsConnectedToServersParameters[i].Socket.Send(_PacketToSend.ToBytes());
                                                }
                                                else
                                                    CUtil.StopThread(m_ThreadsConnectedToServers[i]);
                                            }
                                            catch (Exception _Ex)
                                            {
                                                // A failure on one server is logged, and the packet
                                                // still goes to the remaining servers.
                                                CLog.Log.AddException(m_LogType, _Ex);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (ThreadAbortException)
                    {
                        // An abort ends the loop; any other exception is logged and the next turn
                        // starts.
                        return;
                    }
                    catch (Exception _Ex)
                    {
                        CLog.Log.AddException(m_LogType, _Ex);
                    }
                }
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        /// <summary>
        /// Any thread may call this. The packet is added under the queue lock, then the event is
        /// set outside the lock so doSent wakes before its 250 ms timeout.
        /// </summary>
        public void EnQueueCommand(Packet _PacketToSend)
        {
            try
            {
                lock (m_CommandToSend)
                {
                    m_CommandToSend.Enqueue(_PacketToSend);
                }
                m_mreCommandToSend.Set();
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        /// <summary>
        /// Demande au client de demarrer une application
        /// </summary>
        /// <param name="_App">The _ app.</param>
        public void StartApplication(RemoteProtocol.IPDirectorInfos.SoftwareType _App)
        {
            try
            {
                string _Path = "";
                string _ProcessName = "";

                // Each type either opens a form, names an executable to launch, or starts
                // services; types with no case return at once.
                switch (_App)
                {
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPDirector:
                        // BeginInvoke queues OpenEditConfig on frmStart's thread and returns
                        // without waiting; _Path stays empty, so nothing is launched below.
                        frmStart.Instance.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(frmStart.Instance.OpenEditConfig));
                        break;

                        case RemoteProtocol.IPDirectorInfos.SoftwareType.UserManager:
                        // Compared with Process.ProcessName, which carries no .exe, to see whether
                        // the program already runs.
                        _ProcessName = "User Manager";
                        DirectoryInfo _DirUserManager = Paths.GetDirectory(Paths.BaseDir, "User Manager");
                        if (_DirUserManager != null)
                        {
                            // _Path stays empty when the folder is not found, which skips the
                            // launch.
                            _Path = _DirUserManager.FullName+"\\User Manager.exe";
                        }
                        break;
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPDFace:
                        _ProcessName = "IpDirector";
                        DirectoryInfo _DirIPDFace = Paths.GetDirectory(Paths.IPDirectorDir, "CurrentVersion");
                        if (_DirIPDFace != null)
                        {
                            _Path = _DirIPDFace.FullName+"\\IpDirector.exe";
                        }
                        break;
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPDServices:
                        // Starting IPDServices also starts, in this order, VtrEngine, Scheduler,
                        // API and DriveDetector, each only when its AutoStart flag is set in
                        // m_IPDirectorConfig.
                        ServiceInstaller.StartService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.IPDServices));
                        // check des parametres du serveur, pour vérifier si Vtr Engine et Scheduler doivent redémarrer ou pas
                        if (m_IPDirectorConfig.AutoStartVtrEngine)
                            ServiceInstaller.StartService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.VTREngine));
                        // check des parametres du serveur, pour vérifier si le Scheduler doivent redémarrer ou pas
                        if (m_IPDirectorConfig.AutoStartIPScheduler)
                            ServiceInstaller.StartService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.IPScheduler));
                        // check des parametres du serveur, pour vérifier si le API doivent redémarrer ou pas
                        if (m_IPDirectorConfig.AutoStartIPApi)
                            ServiceInstaller.StartService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.IPDAPIService));
                        // check des parametres du serveur, pour vérifier si le drive det doivent redémarrer ou pas
                        if (m_IPDirectorConfig.AutoStartIPDrive)
                            ServiceInstaller.StartService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.DriveDetector));
                        break;
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPDRouter:
                        ServiceInstaller.StartService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.IPDRouter));
                        break;
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPScheduler:
                        ServiceInstaller.StartService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.IPScheduler));
                        break;
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.VTREngine:
                        ServiceInstaller.StartService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.VTREngine));
                        break;
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.DriveDetector:
                        ServiceInstaller.StartService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.DriveDetector));
                        break;
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPDAPIService:
                        ServiceInstaller.StartService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.IPDAPIService));
                        break;
                    default:
                        return;
                }
                // An executable is started only when it exists and no process has exactly that
                // name, case included; a second request while it runs does nothing.
                if (_Path != "" && File.Exists(_Path))
                {
                    bool _IsRunning = false;
                    Process[] _LcAllProcess = Process.GetProcesses();
                    foreach (Process _CurrentProcess in _LcAllProcess)
                    {
                        if (_CurrentProcess.ProcessName == _ProcessName)
                        {
                            _IsRunning = true;
                            break;
                        }
                    }
                    if (!_IsRunning)
                    {
                        Process.Start(new ProcessStartInfo() { FileName = _Path });

                    }
                }

            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }

        }
        /// <summary>
        /// Demande au client d'arreter une application
        /// </summary>
        /// <param name="_App">The _ app.</param>
        public void StopApplication(RemoteProtocol.IPDirectorInfos.SoftwareType _App)
        {
            try
            {
                bool _CanStop = false;

                // Created before the test and disposed in finally, whether or not it is shown.
                frmQuestionClient _frmQuestionClient = new frmQuestionClient();
                try
                {
                    // With the server open, no question is asked; otherwise only a Yes answer
                    // allows the stop. An AccessViolationException from the dialog also allows it.
                    if (frmStart.Instance.IsServerOpened || (_frmQuestionClient.ShowDialog(frmStart.Instance) == DialogResult.Yes))
                    {
                        _CanStop = true;
                    }
                }
                catch (AccessViolationException)
                { _CanStop = true; }
                finally
                { _frmQuestionClient.Dispose(); }

                // The stop runs on a new thread with a 10 KB maximum stack, so the caller returns
                // right after the answer.
                if (_CanStop)
                    new Thread(new ParameterizedThreadStart(DoStopApplication), 10 * 1024)
                        .Start(_App);

                return;

            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }

        }
        /// <summary>
        /// Runs on the thread StopApplication starts; _oApp must be a boxed SoftwareType.
        /// </summary>
        void DoStopApplication(Object _oApp)
        {
            try
            {
                string _UserName = "";
                string _Password = "";
                bool _RemotingPerso = false;

                RemoteProtocol.IPDirectorInfos.SoftwareType _App = (RemoteProtocol.IPDirectorInfos.SoftwareType)_oApp;

                RemotingManager.ICloseApp _ICloseApp=null;

                switch (_App)
                {
                    // IPDFace is closed through remoting. Credentials come from the database
                    // configuration, remoting security is on only when EnableRemotingSecurity is
                    // exactly "true", and the CloseApp object is looked up on localhost at the
                    // IPDirector port.
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPDFace:
                        DataBase _DataBaseTemp = new DataBase();
                        _DataBaseTemp.ReadFromConfigFile();
                        RetriveUserPassword(_DataBaseTemp, out _UserName, out _Password, out _RemotingPerso);
                        if (System.Configuration.ConfigurationManager.AppSettings["EnableRemotingSecurity"] == "true")
                            RemotingManager.RemotingManager.Instance.Init(RemotingManager.RemotingManager.RemotingType.Client, _UserName, _Password, true);
                        else
                            RemotingManager.RemotingManager.Instance.Init(RemotingManager.RemotingManager.RemotingType.Client, _UserName, _Password, false);
                        _ICloseApp = (RemotingManager.ICloseApp)RemotingManager.RemotingManager.Instance.GetObject("localhost", frmStart.NetConfiguration.IPDirectorPort, "CloseApp", true, typeof(RemotingManager.CCloseApp));
                        if (_ICloseApp != null)
                        {
                            // A null object skips the close without error; after a close the
                            // thread pauses 250 ms.
                            _ICloseApp.CloseApp();
                            Thread.Sleep(250);
                            _ICloseApp = null;
                        }
                        break;
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPDServices:
                        ServiceInstaller.StopService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.IPDServices));
                        break;
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPDRouter:
                        ServiceInstaller.StopService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.IPDRouter));
                        break;
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPScheduler:
                        ServiceInstaller.StopService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.IPScheduler));
                        break;
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.VTREngine:
                        ServiceInstaller.StopService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.VTREngine));
                        break;
                    // IPDMonitoring can be stopped here, though StartApplication has no case for
                    // it.
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPDMonitoring:
                        ServiceInstaller.StopService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.IPDMonitoring));
                        break;


                    case RemoteProtocol.IPDirectorInfos.SoftwareType.DriveDetector:
                        ServiceInstaller.StopService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.DriveDetector));
                        break;
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPDAPIService:
                        ServiceInstaller.StopService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.IPDAPIService));
                        break;
                    // UserManager and IPDirector fall here and are not stopped.
                    default:
                            return;
                }
                if (_ICloseApp != null)
                    _ICloseApp.CloseApp();

            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }

        }
        /// <summary>
        /// Stops all application.
        /// </summary>
        public void StopAllApplication()
        {
            try
            {
                bool _CanStop = false;

                frmQuestionClient _frmQuestionClient = new frmQuestionClient();
                try
                {
                    // Same confirmation rule as StopApplication.
                    if (frmStart.Instance.IsServerOpened || (_frmQuestionClient.ShowDialog(frmStart.Instance) == DialogResult.Yes))
                    {
                        _CanStop = true;
                    }
                }
                catch (AccessViolationException)
                { _CanStop = true; }
                finally
                { _frmQuestionClient.Dispose(); }

                // DoStopAllApplication runs on a new thread with a 10 KB maximum stack.
                if (_CanStop)
                    new Thread(new ThreadStart(DoStopAllApplication), 10 * 1024).Start();


                return;


            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }

        }

        /// <summary>
        /// stops all application.
        /// </summary>
        void DoStopAllApplication()
        {
            // Stops everything in a fixed order, level by level, with 250 ms pauses after levels
            // 1, 2 and 3. Each stop has its own try, so a failure is logged by message and the
            // later stops still run.
            try
            {
            CLog.Log.AddLog (m_LogType,"");
            CLog.Log.AddLog(m_LogType, "--------------------------");
            CLog.Log.AddLog(m_LogType, "DoStopAllApplication begin");

#region LEVEL 0
            // LEVEL 0
            try
            {
                // The IPDirector program is closed only in IPDirector client mode, with the same
                // remoting steps as DoStopApplication's IPDFace case.
                if (m_RemoteInstallerInfos.ClientMode == ClientModes.IPDirector)
                {
                    CLog.Log.AddLog(m_LogType, "Stop Ipdirector");
                    RemotingManager.ICloseApp _ICloseApp = null;
                    string _UserName = "";
                    string _Password = "";
                    bool _RemotingPerso = false;

                    DataBase _DataBaseTemp = new DataBase();
                    CLog.Log.AddLog(m_LogType, "Stop Ipdirector - Before RetriveUserPassword");
                    _DataBaseTemp.ReadFromConfigFile();
                    RetriveUserPassword(_DataBaseTemp, out _UserName, out _Password, out _RemotingPerso);
                    CLog.Log.AddLog(m_LogType, "Stop Ipdirector - After RetriveUserPassword");

                    if (System.Configuration.ConfigurationManager.AppSettings["EnableRemotingSecurity"] == "true")
                    {
                        CLog.Log.AddLog(m_LogType, "Stop Ipdirector - Before RemotingManager.RemotingManager.Instance.Init #1");

                        RemotingManager.RemotingManager.Instance.Init(RemotingManager.RemotingManager.RemotingType.Client, _UserName, _Password, true);

                        CLog.Log.AddLog(m_LogType, "Stop Ipdirector - After RemotingManager.RemotingManager.Instance.Init #1");
                    }
                    else
                    {
                        CLog.Log.AddLog(m_LogType, "Stop Ipdirector - Before RemotingManager.RemotingManager.Instance.Init #2");
                        
                        RemotingManager.RemotingManager.Instance.Init(RemotingManager.RemotingManager.RemotingType.Client, _UserName, _Password, false);

                        CLog.Log.AddLog(m_LogType, "Stop Ipdirector - After RemotingManager.RemotingManager.Instance.Init #2");
                    }
                    CLog.Log.AddLog(m_LogType, "Stop Ipdirector - Before RemotingManager.RemotingManager.Instance.GetObject");

                    _ICloseApp = (RemotingManager.ICloseApp)RemotingManager.RemotingManager.Instance.GetObject("localhost", frmStart.NetConfiguration.IPDirectorPort, "CloseApp", true, typeof(RemotingManager.CCloseApp));

                    CLog.Log.AddLog(m_LogType, "Stop Ipdirector - After RemotingManager.RemotingManager.Instance.GetObject");

                    if (_ICloseApp != null)
                    {
                        CLog.Log.AddLog(m_LogType, "Stop Ipdirector - Before _ICloseApp.CloseApp");
                        _ICloseApp.CloseApp();
                        Thread.Sleep(250);
                        CLog.Log.AddLog(m_LogType, "Stop Ipdirector - After _ICloseApp.CloseApp");
                    }
                }
            }
            catch(Exception _Ex)
            {
                // Only the message is logged here, not the whole exception.
                CLog.Log.AddLog(m_LogType, "Stop Ipdirector - exception :" + _Ex.Message);
            }
#endregion

#region LEVEL 1
            // Level 1: DriveDetector, the API service and the Scheduler, each stopped on its own.
            try
            {
                CLog.Log.AddLog(m_LogType, "Before Stop IpDrive");
                ServiceInstaller.StopService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.DriveDetector));
                CLog.Log.AddLog(m_LogType, "After Stop IpDrive");
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddLog(m_LogType, "Stop IpDrive - exception :" + _Ex.Message);
            }

            try
            {
                CLog.Log.AddLog(m_LogType, "Before Stop IpAPI");
                ServiceInstaller.StopService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.IPDAPIService));
                CLog.Log.AddLog(m_LogType, "After Stop IpAPI");
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddLog(m_LogType, "Stop IpAPI - exception :" + _Ex.Message);
            }

            try
            {
                CLog.Log.AddLog(m_LogType, "Before Stop IPScheduler");
                ServiceInstaller.StopService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.IPScheduler));
                CLog.Log.AddLog(m_LogType, "After Stop IPScheduler");

            }
            catch (Exception _Ex)
            {
                CLog.Log.AddLog(m_LogType, "Stop IPScheduler - exception :" + _Ex.Message);
            }
#endregion
            // Pause between levels; the same 250 ms follows levels 2 and 3.
            Thread.Sleep(250);
#region LEVEL 2
            try
            {
                CLog.Log.AddLog(m_LogType, "Before Stop VTREngine");
                ServiceInstaller.StopService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.VTREngine));
                CLog.Log.AddLog(m_LogType, "After Stop VTREngine");

            }
            catch (Exception _Ex)
            {
                CLog.Log.AddLog(m_LogType, "Stop VTREngine - exception :" + _Ex.Message);
            }
#endregion
            Thread.Sleep(250);
#region LEVEL 3
            
            // Level 3 stops the IPDServices service, logged under the name SynchroDB.
            try
            {
                CLog.Log.AddLog(m_LogType, "Before Stop SynchroDB");
                ServiceInstaller.StopService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.IPDServices));
                CLog.Log.AddLog(m_LogType, "After Stop SynchroDB");

            }
            catch (Exception _Ex)
            {
                CLog.Log.AddLog(m_LogType, "Stop SynchroDB - exception :" + _Ex.Message);
            }

#endregion
            Thread.Sleep(250); 
#region LEVEL 4
            // Level 4, the last: the router service.
            try
            {
                CLog.Log.AddLog(m_LogType, "Before Stop IPDRouting");
                ServiceInstaller.StopService(GetServiceName(RemoteProtocol.IPDirectorInfos.SoftwareType.IPDRouter));
                CLog.Log.AddLog(m_LogType, "After Stop IPDRouting");

            }
            catch (Exception _Ex)
            {
                CLog.Log.AddLog(m_LogType, "Stop IPDRouting - exception :" + _Ex.Message);
            }
#endregion
            }
            catch (Exception _Ex)
            {
                // Reached only by an exception outside the per-service tries. The remaining stops
                // are skipped, but the end lines below are still logged.
                CLog.Log.AddLog(m_LogType, "DoStopAllApplication - exception :" + _Ex.Message);
                CLog.Log.AddException(m_LogType, _Ex);
            }

            CLog.Log.AddLog(m_LogType, "DoStopAllApplication end");
            CLog.Log.AddLog(m_LogType, "------------------------");
            CLog.Log.AddLog(m_LogType, "");

        }
        /// <summary>
        /// Demande au client de tuer l'application
        /// </summary>
        /// <param name="_App">The _ app.</param>
        public void KillApplication(RemoteProtocol.IPDirectorInfos.SoftwareType _App)
        {
            try
            {
                string _Name = "";

                // Maps the type to a process name; unlisted types, such as UserManager, return
                // without killing anything.
                switch (_App)
                {
                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPDFace:
                        _Name = "IpDirector";
                        break;

                        case RemoteProtocol.IPDirectorInfos.SoftwareType.IPDServices:
                        _Name = "SynchroDBService";
                        break;

                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPDRouter:
                        _Name = "RoutingService";
                        break;

                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPScheduler:
                        _Name = "IpSchedulerService";
                        break;

                    case RemoteProtocol.IPDirectorInfos.SoftwareType.VTREngine:
                        _Name = "VtrEngineService";
                        break;

                    case RemoteProtocol.IPDirectorInfos.SoftwareType.DriveDetector:
                        _Name = "DriveDetectorService";
                        break;

                    case RemoteProtocol.IPDirectorInfos.SoftwareType.IPDAPIService:
                        _Name = "IPWebService";
                        break;
                    default :
                        return;
                }
                Process[] _LcAllProcess = Process.GetProcesses();
                foreach (Process _CurrentProcess in _LcAllProcess)
                {
                    // The match ignores case, and only the first matching process is killed; other
                    // processes with the same name keep running.
                    if (_CurrentProcess.ProcessName.ToLower() == _Name.ToLower())
                    {
                        _CurrentProcess.Kill();
                        break;
                    }
                }

            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
        }
        void VerifyChannelIsRegistered()
        {

            try
            {
                // One TCP remoting client channel per Client; later calls return at once while
                // m_chan is set.
                if (m_chan != null)
                    return;

                IDictionary props = new Hashtable();
                // Remoting connections give up after 5000 ms.
                props["connectionTimeout"] = 5000;
                m_chan = new TcpClientChannel(props, null);
                ChannelServices.RegisterChannel(m_chan, true); // FreeV8 -secure = true
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }

        }
        /// <summary>
        /// Does the receive package.
        /// </summary>
        /// <param name="_arg">The received packet.</param>
        void DoReceivePackage(Object _arg)
        {
            // Arg1 is the file name, Arg2 the server port as a boxed int, Arg3 the length as a
            // boxed ulong, and Arg4 an optional setups folder string.
            Packet _ReceivedPacket;
            string _FileName= "";
            int _ServerPort =-1;
            long _FileLength = 0;
            string _SetupsFolder = String.Empty;
            Socket _sock = null;
            long m_TotalReceived = 0;
			// Size of each full read block: 1,000,000 bytes.
			int ByteNumberReceived = 1000000;
            int _NumberOfCycleBeforeNotification = 0;

            // The mode is Downloading from here until the finally sets it back to Connected, even
            // when _arg is not a Packet.
            m_Mode = enumModeClient.Downloading;
            try
            {
                if (_arg is Packet)
                {
                    _ReceivedPacket = (Packet)_arg;

                    _FileName = (string)_ReceivedPacket.Arg1;
                    _ServerPort = (int)_ReceivedPacket.Arg2;
                    // Arg3 arrives as a boxed ulong and must be unboxed as that exact type before
                    // the conversion; a direct (long) cast would throw InvalidCastException.
                    _FileLength = (long)(ulong)_ReceivedPacket.Arg3;
                    if (_ReceivedPacket.Arg4 != null && _ReceivedPacket.Arg4 is string)
                        _SetupsFolder = (string)_ReceivedPacket.Arg4;


                    CLog.Log.AddLog(m_LogType, String.Format("DoReceivePackage : start (FileName:{0} serverPort:{1} FileLenght{2} setupsFolder:{3}", _FileName, _ServerPort, _FileLength, _SetupsFolder));

                    string _TmpDirFullPath = Path.GetFullPath(Application.StartupPath + "\\tmp\\");
                    string _TargetFullPath = Path.GetFullPath(Application.StartupPath + "\\tmp\\" + _FileName);
                    // The combined path is normalised and must stay under tmp: a name such as
                    // ..\setup.zip resolves outside it and throws before any file is touched.
                    if (!_TargetFullPath.StartsWith(_TmpDirFullPath, StringComparison.OrdinalIgnoreCase))
                        throw new IOException("Package file name must stay inside the tmp folder: " + _FileName);

                    m_LastMulticastReceivedPackage = DateTime.Now;
                    // Arms the one-time Step 1 message, sent on the first bytes received.
                    m_VerifyReceptionWait = true;

                    // Step 0 is reported as 0 of the expected length, before connecting.
                    EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Step 0/" + InstallNumberOfStep + "\r\nWaiting for Package" , (ulong)0, (ulong)_FileLength));
                    // on crée le fichier 
                    if (Directory.Exists(Application.StartupPath + "\\tmp"))
                    {
                        // An older file of the same name is removed; the folder is created when
                        // missing.
                        if (File.Exists(Application.StartupPath + "\\tmp\\" + _FileName))
                            File.Delete((Application.StartupPath + "\\tmp\\" + _FileName));
                    }
                    else
                        Directory.CreateDirectory(Application.StartupPath + "\\tmp");
                
                FileInfo _FileToExport = new FileInfo(Application.StartupPath + "\\tmp\\" + _FileName);
                // FileMode.Create also truncates, so the file starts empty.
                System.IO.FileStream file = new System.IO.FileStream(_FileToExport.FullName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                try
                {
                    try
                    {

                        _sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        // Connects back to the address the request packet came from, on the port
                        // the packet named.
                        IPEndPoint hostEP = new IPEndPoint(((IPEndPoint)_ReceivedPacket.RemoteEndPoint).Address, _ServerPort);
                        _sock.Connect(hostEP);

                        CLog.Log.AddLog(m_LogType, String.Format("DoReceivePackage : will receive packets very soon", _FileName, _ServerPort, _FileLength, _SetupsFolder));


                        NetworkStream netstream = new NetworkStream(_sock);
                        try
                        {


                            byte[] receiveBuffer;
                            int AbsoluteRead=0;
                            int TempRead=0;
                            // Full 1,000,000-byte blocks are read while they fit, then the rest. A
                            // 2,500,000-byte file takes two blocks; if the remaining read then
                            // gets 300,000 bytes, the next pass reads up to the last 200,000.
                            while (m_TotalReceived < _FileLength)
                            {
                                if (m_TotalReceived + ByteNumberReceived <= _FileLength)
                                {

                                    receiveBuffer = new byte[ByteNumberReceived]; 
                                    TempRead = 0;
                                    AbsoluteRead = 0;
                                    // NetworkStream.Read may return fewer bytes than asked, so
                                    // each block is filled by repeated reads before it is written.
                                    while (AbsoluteRead < ByteNumberReceived)
                                    {
                                        TempRead = netstream.Read(receiveBuffer, AbsoluteRead, ByteNumberReceived - AbsoluteRead);
                                        // A zero read means the server closed the connection
                                        // early; the exception ends the download and skips the
                                        // import.
                                        if (TempRead == 0)
                                            throw new IOException("Connection closed before the package was fully received");
                                        AbsoluteRead += TempRead;
                                        m_LastMulticastReceivedPackage = DateTime.Now;
                                        if (m_VerifyReceptionWait)
                                        {
                                            m_VerifyReceptionWait = false;
                                            EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Step 1/" + InstallNumberOfStep + "\r\nDownloading Package", (ulong)0, (ulong)_FileLength));
                                        }
                                    }

                                    file.Write(receiveBuffer, 0, ByteNumberReceived);
                                    m_TotalReceived += ByteNumberReceived;
                                }
                                else
                                {
                                    receiveBuffer = new byte[_FileLength - m_TotalReceived]; // buffer

                                    // Only one read per pass here; the outer loop repeats until
                                    // the total reaches the length.
                                    int _Read = netstream.Read(receiveBuffer, 0, (int)(_FileLength - m_TotalReceived));
                                    if (_Read == 0)
                                        throw new IOException("Connection closed before the package was fully received");
                                    file.Write(receiveBuffer, 0, _Read);
                                    m_TotalReceived += _Read;
                                }
                                _NumberOfCycleBeforeNotification++;
                                file.Flush();
                                // A progress packet with bytes received and total length is queued
                                // after every block or partial read.
                                EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Step 1/" + InstallNumberOfStep + "\r\nDownloading Package", (ulong)m_TotalReceived, (ulong)_FileLength));
                                _NumberOfCycleBeforeNotification = 0;
                            }
                            netstream.Close();
                        }
                        finally { if (netstream != null) netstream.Dispose(); }
                        // On success the socket is shut down and nulled here, so the outer finally
                        // has nothing left to close.
                        if (_sock != null)
                        {
                            _sock.Shutdown(SocketShutdown.Both);
                            _sock.Close();
                            _sock = null;
                        }
                    }
                    finally 
                    {
                        // The file is flushed and closed on every path, a failed download
                        // included; a close error is only logged.
                        try
                        {
                            file.Flush();
                            file.Close();
                        }
                        catch(Exception _Ex)
                        {
                            CLog.Log.AddException(m_LogType, _Ex);
                        }
                    } // on ferme le fichier dans tous les cas
                }
                finally { if (file != null) file.Dispose(); }

                    // Maintenant on démarre l'instalation d'IpDirector, 
                CLog.Log.AddLog(m_LogType, String.Format("DoReceivePackage : version received -> ImportAndActivateVersion"));

                // Import and install run only when the whole download succeeded; StopRunningOp is
                // then queued as the operation's last packet.
                ImportAndActivateVersion(Paths.BaseDir.FullName, Application.StartupPath + "\\tmp\\" + _FileName, false);
                InstallOtherPackages(_SetupsFolder);
				EnQueueCommand(new Packet(Protocol.Reply.Info.StopRunningOp));
				
                }
            }
            catch (ThreadAbortException)
            {
                // The abort is logged; the finally still restores the mode, closes the socket and
                // deletes tmp.
                CLog.Log.AddLog(m_LogType, String.Format("DoReceivePackage : aborded"));
            }
            catch (Exception _Ex)
            {
                CLog.Log.AddException(m_LogType, _Ex);
            }
            finally
            {
                m_Mode = enumModeClient.Connected;


                try
                {
                     // A socket left open by a failure is shut down if still connected, then
                     // closed.
                     if (_sock != null)
                     {
                     	  if (_sock.Connected)
                     	      _sock.Shutdown(SocketShutdown.Both);
                            _sock.Close();
                            _sock = null;
                            
                     }
                 }
                 catch (Exception _Ex)
                 {
                      CLog.Log.AddException(m_LogType, _Ex);
                  }
                  
                 try
                 {
                      // The whole tmp folder is deleted recursively, the imported package
                      // included; a failure is only logged.
                      Directory.Delete (Application.StartupPath + "\\tmp\\",true);
                  }
                  catch (Exception _Ex)
                  {
                      CLog.Log.AddException(m_LogType, _Ex);
                  }
            }
            // After an abort, the runtime raises the abort again at the end of its catch block, so
            // this line is reached only on the other exits.
            m_ThreadReceiveVersion = null;
        }
    }
}
