/*
 * Moves protocol packets between the server window and each remote machine's socket, and keeps the
 * per-machine state in step. doSent drains the outgoing command queue onto the socket. doReceive
 * decodes everything buffered, updates configuration fields, the shared s_ServerWorkgroup,
 * progress values and version-transfer flags, then asks m_frmServer to resort or recolour. Three
 * endless loops serve every entry of the shared s_ucClients list: one polls for incoming data, one
 * requests fresh information about every five seconds, and one refreshes the interface on the UI
 * thread every half second. Each loop copies the list under its lock before iterating.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;

using RemoteProtocol;

namespace Remote_Installer
{
    public partial class ucClient : System.Windows.Forms.UserControl ,IComparable
    {
        /// <summary>
        /// Sends every queued packet over this client's socket in queue order, and does nothing
        /// when no socket exists. The queue is drained while its own lock is held, so a thread
        /// queuing a command meanwhile waits until the whole drain finishes. If a send throws, the
        /// packet already dequeued is dropped, while later ones stay queued for the next call.
        /// </summary>
        public void doSent()
        {
            try
            {
                if (m_ClientSocket != null)
                {
                    // DontFragment is set again on each call, before any packet of this drain goes
                    // out.
                    m_ClientSocket.DontFragment = true;

                    Packet l_Packet = null;
                    
                    try
                    {
                        lock (m_CommandToSend)
                        {
                            while (m_CommandToSend.Count != 0)
                            {
                                l_Packet = m_CommandToSend.Dequeue();

                                // The debug line is written only when a server window exists and
                                // the remote end point is known; the send below happens either
                                // way.
                                if (l_Packet != null && m_frmServer != null && m_ClientSocket.RemoteEndPoint != null)
                                {
                                    // The command prints as eight hex digits followed by a space.
                                    // A command of 255, for example, appears as "Sending
                                    // 0x000000FF  to " and then the end point.
                                    m_frmServer.AddDebugInfo("Sending 0x" + String.Format("{0:X8} ", l_Packet.Command) + " to " + m_ClientSocket.RemoteEndPoint.ToString());
                                }

                                // Each packet goes out in one Send call, using the bytes that
                                // ToBytes produces for it.
                                m_ClientSocket.Send(l_Packet.ToBytes());
                            }
                        }
                    }
                    catch (System.Threading.ThreadAbortException)
                    {
                        // A thread abort ends the drain quietly, and packets not yet dequeued stay
                        // in the queue.
                        return;
                    }
                    catch (SocketException p_Ex)
                    {
                        // These three socket error codes are taken to mean the connection is gone:
                        // the server window is asked to drop this client and the drain stops.
                        if (p_Ex.ErrorCode == 10054 || p_Ex.ErrorCode == 10053 || p_Ex.ErrorCode == 10004)
                        {
                            if (m_frmServer != null)
                            {
                                m_frmServer.ClientAskDisconnect(this);
                            }

                            return;
                        }
                        else
                        {
                            // Any other socket error is logged with its code and message, and the
                            // method returns without retrying; packets still queued wait for the
                            // next call.
                            Log.CLog.Log.AddError(m_LogType, "Exception - Code = " + p_Ex.ErrorCode + " - Message = " + p_Ex.Message);
                            Log.CLog.Log.AddException(m_LogType, p_Ex);
                        }
                    }
                    catch (Exception p_Ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, p_Ex);
                    }
                }
            }
            catch (Exception p_Ex)
            {
                // Covers the DontFragment assignment and anything outside the inner handlers, so
                // no exception reaches the caller.
                Log.CLog.Log.AddException(m_LogType, p_Ex);
            }
        }

        /// <summary>
        /// Endless polling loop over all clients. It is called on one instance but works on a copy
        /// of the static s_ucClients list, using only this instance's m_LogType. It sleeps half a
        /// second only after a pass in which no client reported data, so while traffic flows the
        /// passes run back to back. A thread abort ends the loop.
        /// </summary>
        private void doReceiveForAllClients()
        {
            try
            {
                bool l_SomethingReceived = false;

                while (true)
                {
                    try
                    {
                        l_SomethingReceived = false;

                        List<ucClient> clients;
                        // The copy is taken under the list's lock, and the lock is released before
                        // any socket work. Clients added or removed meanwhile wait only for the
                        // copy and are seen on the next pass.
                        lock (s_ucClients)
                            clients = new List<ucClient>(s_ucClients);
                        for(int i = 0;i<clients.Count;i++)
                        {
                            try
                            {
                                // doReceive returns true whenever it gets past its empty-socket
                                // check, and that alone is enough to skip the sleep below.
                                if (clients[i].doReceive())
                                {
                                    l_SomethingReceived = true;
                                }
                            }
                            catch (System.Threading.ThreadAbortException)
                            {
                                return;
                            }
                            catch (Exception p_Ex)
                            {
                                // One client's failure is logged and the pass goes on with the
                                // next client.
                                Log.CLog.Log.AddException(m_LogType, p_Ex);
                            }
                        }
                    }
                    catch (Exception p_Ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, p_Ex);
                    }

                    // Example: with three clients of which none had bytes available, the loop
                    // waits 500 ms; if any one of them had data, the next pass starts at once.
                    if (!l_SomethingReceived)
                    {
                        System.Threading.Thread.Sleep(500);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception p_Ex)
            {
                Log.CLog.Log.AddException(m_LogType, p_Ex);
            }
        }

        /// <summary>
        /// Reads whatever this client's socket has buffered in one Receive call and handles each
        /// packet in it in order. It updates fields and tells m_frmServer to resort (SortItems) or
        /// recolour (CheckColors). It returns false only when there is no socket or nothing to
        /// read. After a read, a Bye, a disconnect or a caught error it returns true, so the
        /// polling loop treats the client as active.
        /// </summary>
        public bool doReceive()
        {
            try
            {
                try
                {
                    // Checking Available first means the Receive below is reached only when bytes
                    // are waiting.
                    if (m_ClientSocket == null || m_ClientSocket.Available == 0)
                    {
                        return false;
                    }

                    // A single read takes at most 10240 bytes; anything beyond that stays on the
                    // socket for the next call.
                    Byte[] l_ReceivedBytes = new byte[10240];
                    int l_BytesReceived = 0;

                    ushort l_Offset = 0;
                    l_ReceivedBytes.Initialize();
                    l_BytesReceived = m_ClientSocket.Receive(l_ReceivedBytes);
                    m_frmServer.AddDebugInfo("Received " + l_BytesReceived + " bytes");

                    // The value FromBytes returns becomes the start of the next packet, and
                    // decoding stops once it reaches the number of bytes read.
                    while (l_Offset < l_BytesReceived)
                    {
                        Packet l_Packet = new Packet();
                        l_Offset = l_Packet.FromBytes(m_ClientSocket.RemoteEndPoint, l_ReceivedBytes, l_Offset, l_BytesReceived);

                        m_frmServer.AddDebugInfo("Treatment Command 0x" + String.Format("{0:X8} ", l_Packet.Command));
                        // Bye makes the server window drop this client and returns at once, so any
                        // packets after it in the same read are not handled.
                        if (l_Packet.Command == Protocol.Request.Connection.Bye)
                        {
                            m_frmServer.ClientAskDisconnect(this);
                            return true;
                        }
                        else if (l_Packet.Command == Protocol.Request.Connection.CloseConnectionToServer)
                        {
                            // A request to close the server window is honoured only when the
                            // window is not ReadOnly. Close is posted through this control's
                            // BeginInvoke, so it runs on the UI thread without blocking the read.
                            if (!m_frmServer.ReadOnly)
                            {
                                BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(m_frmServer.Close));
                            }
                        }
                        else if (l_Packet.Command == Protocol.Reply.Info.IPDirector)
                        {
                            // Arg1 carries the new IPDirector configuration; a null Arg1 leaves
                            // the stored one unchanged.
                            if (l_Packet.Arg1 != null)
                            {
                                bool l_NeedToRefresh = false;
                                // Equality is tested against the old value before it is replaced,
                                // so the flag records whether anything differed.
                                if (!m_IPDirectorConfig.Equals(l_Packet.Arg1))
                                {
                                    l_NeedToRefresh = true;
                                }
                            
                                m_IPDirectorConfig = (IPDirectorConfig)l_Packet.Arg1;

                                // A changed database version resorts the whole list. Only when the
                                // version is unchanged does a plain difference lead to recolouring
                                // and repainting this control.
                                if (m_LastIpDirectorConfigDataBaseVersion != m_IPDirectorConfig.DatabaseVersion)
                                {
                                    m_LastIpDirectorConfigDataBaseVersion = m_IPDirectorConfig.DatabaseVersion;
                                    m_frmServer.SortItems();
                                }
                                else if (l_NeedToRefresh)
                                {
                                    m_frmServer.CheckColors();
                                    Invalidate();
                                }
                            }
                        }
                        else if (l_Packet.Command == Protocol.Reply.Info.SynchroDB)
                        {
                            if (l_Packet.Arg1 != null)
                            {
                                bool l_NeedToRefresh = false;
                                // Same pattern as the IPDirector reply without the version check:
                                // any difference recolours the list and repaints this control.
                                if (!m_SynchroDBConfig.Equals(l_Packet.Arg1))
                                {
                                    l_NeedToRefresh = true;
                                }

                                m_SynchroDBConfig = (SynchroDBConfig)l_Packet.Arg1;

                                if (l_NeedToRefresh)
                                {
                                    m_frmServer.CheckColors();
                                    Invalidate();
                                }
                            }
                        }
                        else if (l_Packet.Command == Protocol.Reply.Info.IPDriveConfig)
                        {
                            if (l_Packet.Arg1 != null)
                            {
                                // The IPDrive configuration is stored every time, but a workgroup
                                // change matters only in IpDrive mode.
                                m_IPDriveConfig = (IPDriveConfig)l_Packet.Arg1;

                                if (ClientMode == ClientModes.IpDrive && m_LastWorkGroup != m_IPDriveConfig.WorkGroup)
                                {
                                    // When the reporting machine is the one running this program,
                                    // its workgroup becomes the shared s_ServerWorkgroup that all
                                    // clients are compared against.
                                    if (m_RemoteInstallerInfos != null && m_RemoteInstallerInfos.MachineName == System.Environment.MachineName)
                                    {
                                        s_ServerWorkgroup = m_IPDriveConfig.WorkGroup;
                                    }
                                    // m_LastWorkGroup remembers the workgroup last sorted on, so
                                    // the same workgroup arriving again causes no further resort.
                                    m_LastWorkGroup = m_IPDriveConfig.WorkGroup;
                                    m_frmServer.SortItems();
                                }
                            }
                        }
                        else if (l_Packet.Command == Protocol.Reply.Info.IpAPIConfig)
                        {
                            if (l_Packet.Arg1 != null)
                            {
                                // Same handling as the IPDrive reply, applied in IpAPI mode.
                                m_IpAPIConfig = (IpAPIConfig)l_Packet.Arg1;

                                if (ClientMode == ClientModes.IpAPI && m_LastWorkGroup != m_IpAPIConfig.WorkGroup)
                                {
                                    if (m_RemoteInstallerInfos != null && m_RemoteInstallerInfos.MachineName == System.Environment.MachineName)
                                    {
                                        s_ServerWorkgroup = m_IpAPIConfig.WorkGroup;
                                    }
                                    m_LastWorkGroup = m_IpAPIConfig.WorkGroup;
                                    m_frmServer.SortItems();
                                }
                            }
                        }
                        else if (l_Packet.Command == Protocol.Reply.Info.IPScheduler)
                        {
                            // Arg2 holds the IP-Scheduler version text and Arg1 its status string;
                            // the whole reply is ignored when Arg2 is null.
                            if (l_Packet.Arg2 != null)
                            {
                                // A new version string is stored and triggers recolouring; an
                                // unchanged one does not.
                                if (m_IPSchedulerVersion != (String)l_Packet.Arg2)
                                {
                                    m_IPSchedulerVersion = (String)l_Packet.Arg2;
                                    m_frmServer.CheckColors();
                                }

                                // Label colour follows the status. "Running" gives dark green for
                                // the master and yellow-green otherwise, "Not Responding" gives
                                // red, "Service Not Installed" gives orange-red, and any other
                                // text gives white. Each update is posted through
                                // frmStart.Instance.BeginInvoke so that the label is changed on
                                // the UI thread, not on this reading thread.
                                if ((String)l_Packet.Arg1 == "Running")
                                {
                                    if (m_IsIPSchedulerMaster)
                                    {
                                        frmStart.Instance.BeginInvoke(new delegateUpateLabel(UpateLabel), lIPScheduler, "IP-Scheduler\r\n" + (String)l_Packet.Arg2, Color.DarkGreen);
                                    }
                                    else
                                    {
                                        frmStart.Instance.BeginInvoke(new delegateUpateLabel(UpateLabel), lIPScheduler, "IP-Scheduler\r\n" + (String)l_Packet.Arg2, Color.YellowGreen);
                                    }
                                }
                                else if ((String)l_Packet.Arg1 == "Not Responding")
                                {
                                    frmStart.Instance.BeginInvoke(new delegateUpateLabel(UpateLabel), lIPScheduler, "IP-Scheduler\r\n" + (String)l_Packet.Arg2, Color.Red);
                                }
                                else if ((String)l_Packet.Arg1 == "Service Not Installed")
                                {
                                    frmStart.Instance.BeginInvoke(new delegateUpateLabel(UpateLabel), lIPScheduler, "IP-Scheduler\r\n" + (String)l_Packet.Arg2, Color.OrangeRed);
                                }
                                else
                                {
                                    frmStart.Instance.BeginInvoke(new delegateUpateLabel(UpateLabel), lIPScheduler, "IP-Scheduler\r\n" + (String)l_Packet.Arg2, Color.White);
                                }
                            }
                        }
                        else if (l_Packet.Command == Protocol.Reply.Info.IPSchedulerV2)
                        {
                            if (l_Packet.Arg2 != null)
                            {
                                // Same as the IPScheduler reply, except that Arg1 is unboxed as an
                                // EnumStatus value. Started, NotResponding and ServiceNotInstalled
                                // map to the same colours as the strings, and any other value maps
                                // to white. An Arg1 of another type throws and is logged below.
                                EnumStatus l_Status = (EnumStatus)l_Packet.Arg1;

                                if (m_IPSchedulerVersion != (String)l_Packet.Arg2)
                                {
                                    m_IPSchedulerVersion = (String)l_Packet.Arg2;
                                    m_frmServer.CheckColors();
                                }

                                if (l_Status == EnumStatus.Started)
                                {
                                    if (m_IsIPSchedulerMaster)
                                    {
                                        frmStart.Instance.BeginInvoke(new delegateUpateLabel(UpateLabel), lIPScheduler, "IP-Scheduler\r\n" + (String)l_Packet.Arg2, Color.DarkGreen);
                                    }
                                    else
                                    {
                                        frmStart.Instance.BeginInvoke(new delegateUpateLabel(UpateLabel), lIPScheduler, "IP-Scheduler\r\n" + (String)l_Packet.Arg2, Color.YellowGreen);
                                    }
                                }
                                else if (l_Status == EnumStatus.NotResponding)
                                {
                                    frmStart.Instance.BeginInvoke(new delegateUpateLabel(UpateLabel), lIPScheduler, "IP-Scheduler\r\n" + (String)l_Packet.Arg2, Color.Red);
                                }
                                else if (l_Status == EnumStatus.ServiceNotInstalled)
                                {
                                    frmStart.Instance.BeginInvoke(new delegateUpateLabel(UpateLabel), lIPScheduler, "IP-Scheduler\r\n" + (String)l_Packet.Arg2, Color.OrangeRed);
                                }
                                else
                                {
                                    frmStart.Instance.BeginInvoke(new delegateUpateLabel(UpateLabel), lIPScheduler, "IP-Scheduler\r\n" + (String)l_Packet.Arg2, Color.White);
                                }
                            }
                        }
                        else if (l_Packet.Command == Protocol.Reply.Info.Routage)
                        {
                            if (l_Packet.Arg1 != null)
                            {
                                bool l_NeedToRefresh = false;
                                // Only a change of version counts as needing a refresh; other
                                // field differences do not. The versions are compared before the
                                // stored configuration is replaced.
                                if (m_RoutageConfig.Version != ((RoutageConfig)l_Packet.Arg1).Version)
                                {
                                    l_NeedToRefresh = true;
                                }
                                
                                lock (m_RoutageConfig)
                                {
                                    m_RoutageConfig = (RoutageConfig)l_Packet.Arg1;
                                }

                                bool l_WorkGroupChanged = false;
                                // A workgroup change (FwdServer mode only) leads to a resort. A
                                // user-count change also leads to a resort, but only when both
                                // frmStart.CheckRoutingConfig and frmStart.CheckNumUser are set.
                                // Without a resort, a version change only recolours.
                                if (m_RoutageConfig != null)
                                {
                                    if (ClientMode == ClientModes.FwdServer && m_LastWorkGroup != m_RoutageConfig.WorkGroup)
                                    {
                                        if (m_RemoteInstallerInfos != null && m_RemoteInstallerInfos.MachineName == System.Environment.MachineName)
                                        {
                                            // Here the shared workgroup takes the WorkGroup
                                            // property, not the routing configuration's own field.
                                            s_ServerWorkgroup = WorkGroup;
                                        }
                                        m_LastWorkGroup = m_RoutageConfig.WorkGroup;
                                        l_WorkGroupChanged = true;
                                    }

                                    if (m_LastNumUser != m_RoutageConfig.NumUser)
                                    {
                                        // The user count is always recorded, even when the two
                                        // checks are off and no resort follows.
                                        m_LastNumUser = m_RoutageConfig.NumUser;

                                        if (frmStart.CheckRoutingConfig && frmStart.CheckNumUser)
                                        {
                                            l_WorkGroupChanged = true;
                                        }
                                    }

                                    if (l_WorkGroupChanged)
                                    {
                                        m_frmServer.SortItems();
                                    }
                                    else if (l_NeedToRefresh)
                                    {
                                        m_frmServer.CheckColors();
                                    }
                                }
                            }
                        }
                        else if (l_Packet.Command == Protocol.Reply.Info.OtherConfig)
                        {
                            if (l_Packet.Arg1 != null)
                            {
                                bool l_NeedToRefresh = false;
                                // When Arg1 is of another type this gives null; no comparison is
                                // made and the stored OtherConfig becomes null.
                                OtherConfig l_NewRoutageConfig = l_Packet.Arg1 as OtherConfig;

                                if (l_NewRoutageConfig != null)
                                {
                                    // A software list of a different size counts as changed.
                                    // Otherwise each name must exist in the old list with the same
                                    // value. Example: old {A:1, B:2} against new {A:1, B:3} has
                                    // the same count, but B differs, so the list is recoloured.
                                    if (l_NewRoutageConfig.Softwares.Count != m_OtherConfig.Softwares.Count)
                                    {
                                        l_NeedToRefresh = true;
                                    }
                                    else
                                    {
                                        foreach (KeyValuePair<String, String> l_KeyValue in l_NewRoutageConfig.Softwares)
                                        {
                                            if (!m_OtherConfig.Softwares.ContainsKey(l_KeyValue.Key) || m_OtherConfig.Softwares[l_KeyValue.Key] != l_KeyValue.Value)
                                            {
                                                l_NeedToRefresh = true;
                                            }
                                        }
                                    }
                                }

                                lock (m_RoutageConfig)
                                {
                                    m_OtherConfig = l_NewRoutageConfig;
                                }

                                {
                                    if (l_NeedToRefresh)
                                    {
                                        m_frmServer.CheckColors();
                                    }
                                }
                            }
                        }
                        else if (l_Packet.Command == Protocol.Reply.Info.Vtr)
                        {
                            if (l_Packet.Arg1 != null)
                            {
                                bool l_NeedToRefresh = false;
                                // Same pattern for the VTR engine configuration: any difference
                                // recolours and repaints.
                                if (!m_VtrEngineConfig.Equals(l_Packet.Arg1))
                                {
                                    l_NeedToRefresh = true;
                                }
                                
                                m_VtrEngineConfig = (VtrEngineConfig)l_Packet.Arg1;

                                if (l_NeedToRefresh)
                                {
                                    m_frmServer.CheckColors();
                                    Invalidate();
                                }
                            }
                        }
                        else if (l_Packet.Command == Protocol.Reply.Info.DataBase)
                        {
                            if (l_Packet.Arg1 != null)
                            {
                                m_DataBase = (DataBase)l_Packet.Arg1;

                                // The list is resorted when the database server, its name or
                                // m_RealServerDataBaseVersion differs from the values recorded at
                                // the last resort. All three are then recorded together.
                                if (m_LastDataBaseServer != m_DataBase.Server ||
                                    m_LastDataBaseName != m_DataBase.DataBaseName ||
                                    m_LastDataBaseVersion != m_RealServerDataBaseVersion)
                                {
                                    m_LastDataBaseServer = m_DataBase.Server;
                                    m_LastDataBaseName = m_DataBase.DataBaseName;
                                    m_LastDataBaseVersion = m_RealServerDataBaseVersion;

                                    m_frmServer.SortItems();
                                }

                                // The installed framework is checked on every DataBase reply,
                                // whether or not anything changed.
                                CheckInstalledFramework();
                            }
                        }
                        else if (l_Packet.Command == Protocol.Reply.Info.RemoteInstallerInfo)
                        {
                            if (l_Packet.Arg1 != null)
                            {
                                bool l_NeedToRefresh = false;
                                bool l_WorkGroupChanged = false;

                                // Both comparisons read the old m_RemoteInstallerInfos before it
                                // is replaced. A change in the restart flag only recolours, while
                                // a change of client mode also resorts.
                                if (m_RemoteInstallerInfos.MachineNeedsToBeRestarted != ((RemoteInstallerInfos)l_Packet.Arg1).MachineNeedsToBeRestarted)
                                {
                                    l_NeedToRefresh = true;
                                }

                                if (m_RemoteInstallerInfos.ClientMode != ((RemoteInstallerInfos)l_Packet.Arg1).ClientMode)
                                {
                                    l_WorkGroupChanged = true;
                                    l_NeedToRefresh = true;
                                }

                                m_RemoteInstallerInfos = (RemoteInstallerInfos)l_Packet.Arg1;

                                // Without a reported machine name, the client is shown under its
                                // IP address.
                                if (m_RemoteInstallerInfos.MachineName != null)
                                {
                                    m_MachineName = m_RemoteInstallerInfos.MachineName;
                                }
                                else
                                {
                                    m_MachineName = m_MachineIP;
                                }

                                // A new serial number is stored and leads to a recolour.
                                if (m_SerialNumber != m_RemoteInstallerInfos.SerialNumber)
                                {
                                    m_SerialNumber = m_RemoteInstallerInfos.SerialNumber;
                                    l_NeedToRefresh = true;
                                }

                                if (l_NeedToRefresh)
                                {
                                    m_frmServer.CheckColors();
                                }

                                // The shared workgroup is filled here only while it is still
                                // empty. It is taken only from the local machine's own entry, and
                                // only when that entry has a routing config or runs in IpDrive
                                // mode; later replies do not overwrite it at this point.
                                if (s_ServerWorkgroup == "")
                                {
                                    if (m_RoutageConfig != null || m_RemoteInstallerInfos.ClientMode == ClientModes.IpDrive)
                                    {
                                        if (m_RemoteInstallerInfos.MachineName == System.Environment.MachineName)
                                        {
                                            s_ServerWorkgroup = WorkGroup;
                                        }
                                    }
                                }

                                // In Monitoring mode the workgroup comes from the installer info
                                // itself, with the same local-machine rule and resort as in the
                                // other modes.
                                if (ClientMode == ClientModes.Monitoring && m_LastWorkGroup != m_RemoteInstallerInfos.WorkGroup)
                                {
                                    if (m_RemoteInstallerInfos != null && m_RemoteInstallerInfos.MachineName == System.Environment.MachineName)
                                    {
                                        s_ServerWorkgroup = m_RemoteInstallerInfos.WorkGroup;
                                    }
                                    m_LastWorkGroup = m_RemoteInstallerInfos.WorkGroup;
                                    l_WorkGroupChanged = true;
                                }

                                if (l_WorkGroupChanged)
                                {
                                    m_frmServer.SortItems();
                                }

                                // To Have the Lastest Version of the RI, or AutoInstall
                                if (s_ServerWorkgroup.ToLower() == WorkGroup.ToLower() && System.Windows.Forms.Application.ProductVersion.Replace(".*", "") != m_RemoteInstallerInfos.Version)
                                {
                                    // Auto-install is considered only for a machine in the
                                    // server's workgroup, compared case-insensitively. Its
                                    // reported version must also differ from this program's
                                    // version with ".*" removed.
                                    bool l_NeedToInstall = false;

                                    string[] l_SConfig = System.Windows.Forms.Application.ProductVersion.Replace(".*", "").Split('.');
                                    string[] l_SVersion = m_RemoteInstallerInfos.Version.Split('.');

                                    // The versions are compared part by part, and only when both
                                    // have exactly three parts; the remote is updated only when
                                    // this program is newer. Example: local "5.62.3" against
                                    // remote "5.48.1" ties on 5, then 62 > 48, so l_NeedToInstall
                                    // becomes true; against "5.62.7" it stays false. A non-numeric
                                    // part makes int.Parse throw, which the outer handler logs,
                                    // and the rest of this read is skipped.
                                    if (l_SConfig.Length == 3 && l_SVersion.Length == 3)
                                    {
                                        if (int.Parse(l_SConfig[0]) > int.Parse(l_SVersion[0]))
                                        {
                                            l_NeedToInstall = true;
                                        }
                                        else if (int.Parse(l_SConfig[0]) == int.Parse(l_SVersion[0]))
                                        {
                                            if (int.Parse(l_SConfig[1]) > int.Parse(l_SVersion[1]))
                                            {
                                                l_NeedToInstall = true;
                                            }
                                            else if (int.Parse(l_SConfig[1]) == int.Parse(l_SVersion[1]))
                                            {
                                                if (int.Parse(l_SConfig[2]) > int.Parse(l_SVersion[2]))
                                                {
                                                    l_NeedToInstall = true;
                                                }
                                            }
                                        }

                                        // Nothing is sent while the server window is ReadOnly or
                                        // before the framework has been tested. A machine without
                                        // the right framework is sent the framework instead of the
                                        // installer.
                                        if (l_NeedToInstall && !m_frmServer.ReadOnly && m_FrameworkHasBeenTested)
                                        {
                                            if (m_GoodFrameworkIsInstalled)
                                            {
                                                // The install fires only once the counter is above
                                                // 1. From 0 it counts 0 to 1, then 1 to 2, and the
                                                // third qualifying reply sends the installer and
                                                // resets the counter to 0, so a single reply never
                                                // triggers an install.
                                                if (m_AutoInstallCount > 1)
                                                {
                                                    m_AutoInstallSent = true;

                                                    // < 5.50.0
                                                    if (int.Parse(l_SVersion[0]) < 5 || (int.Parse(l_SVersion[0]) == 5 && int.Parse(l_SVersion[1]) < 50))
                                                    {
                                                        // Remote versions below 5.50 (major under 5, or
                                                        // major 5 with minor under 50) get AutoInstall; 5.50
                                                        // and later get AutoInstallFromMulticast. Example:
                                                        // "5.48.1" goes to AutoInstall and "6.1.0" to the
                                                        // multicast path.
                                                        AutoInstall();
                                                    } 
                                                    else 
                                                    {
                                                        AutoInstallFromMulticast();
                                                    }

                                                    m_AutoInstallCount = 0;
                                                }
                                                else
                                                {
                                                    m_AutoInstallCount++;
                                                }
                                            }
                                            else
                                            {
                                                SendNewFramework();
                                            }
                                        }
                                    }
                                }

                                // Runs for every RemoteInstallerInfo reply, after the install
                                // decision.
                                CheckInstalledFramework();
                            }
                        }
                        else if (l_Packet.Command == Protocol.Reply.Info.RunningOp)
                        {
                            // A running-operation report marks the machine busy. Arg1 gives the
                            // message text, and Arg2 and Arg3 give the progress value and maximum.
                            SetDoingOperation(true, false);

                            if (l_Packet.Arg1 != null)
                            {
                                m_Message = (String)l_Packet.Arg1;
                            }


                            if (l_Packet.Arg2 != null && l_Packet.Arg3 != null)
                            {
                                // Both are unboxed as ulong, so they must arrive boxed as exactly
                                // that type; otherwise an InvalidCastException is logged below.
                                ulong l_NewpbValue = (ulong)l_Packet.Arg2;
                                ulong l_NewpbMaximum = (ulong)l_Packet.Arg3;
                                
                                int l_Value = 0;
                                int l_Maximum = 0;

                                // The maximum is divided by successive powers of two until it fits
                                // in an int, and the value uses the same divisor so their ratio
                                // holds. Example: a maximum of 5,000,000,000 overflows at divisors
                                // 1 and 2 and fits at 4 as 1,250,000,000; a value of 3,000,000,000
                                // then becomes 750,000,000.
                                ulong l_CoefVisusal = 1;
                                bool l_ItsOk = true;
                                while (l_ItsOk)
                                {
                                    try
                                    {
                                        l_ItsOk = false;
                                        // checked makes the narrowing throw OverflowException
                                        // instead of wrapping, and that exception is what moves
                                        // the loop to a larger divisor.
                                        l_Maximum = checked((int)(l_NewpbMaximum / l_CoefVisusal));
                                    }
                                    catch
                                    {
                                        l_ItsOk = true;
                                        l_CoefVisusal = l_CoefVisusal * 2;
                                    }
                                }
                                // The value is narrowed without a check; it stays in range as long
                                // as it does not exceed the maximum.
                                l_Value = (int)(l_NewpbValue / l_CoefVisusal);

                                m_pbValue = l_Value;
                                m_pbMaximum = l_Maximum;
                            }
                        }
                        else if (l_Packet.Command == Protocol.Reply.Info.StopRunningOp)
                        {
                            // StopRunningOp and each of the update replies below end the busy
                            // state that RunningOp set.
                            SetDoingOperation(false);
                        }
                        else if (l_Packet.Command == Protocol.Reply.Action.UpdateDatabase)
                        {
                            SetDoingOperation(false);
                        }
                        else if (l_Packet.Command == Protocol.Reply.Action.UpdateRoutageConfig)
                        {
                            SetDoingOperation(false);
                        }
                        else if (l_Packet.Command == Protocol.Reply.Action.UpdateRemoteInstallerConfig)
                        {
                            SetDoingOperation(false);
                        }
                        else if (l_Packet.Command == Protocol.Reply.Action.UpdateSerialNumber)
                        {
                            SetDoingOperation(false);
                        }
                        else if (l_Packet.Command == Protocol.Reply.Action.UpdateIPDriveConfig)
                        {
                            SetDoingOperation(false);
                        }
                        else if (l_Packet.Command == Protocol.Reply.Action.UpdateIPAPIConfig)
                        {
                            SetDoingOperation(false);
                        }
                        else if (l_Packet.Command == Protocol.Reply.Action.UpdateSynchroDBConfig)
                        {
                            SetDoingOperation(false);
                        }
                        else if (l_Packet.Command == Protocol.Reply.Action.UpdateVtrConfig)
                        {
                            SetDoingOperation(false);
                        }
                        else if (l_Packet.Command == Protocol.Reply.Action.UpdateIpDirectorConfig)
                        {
                            SetDoingOperation(false);
                        }
                        else if (l_Packet.Command == Protocol.Reply.Action.ResendVersion)
                        {
                            // On a resend request the previous transfer is torn down first: its
                            // thread is stopped and its listener shut down and closed. The client
                            // is then queued again on the server window with the last version
                            // sent. Nothing happens when no version has been sent yet.
                            Log.CLog.Log.AddError(m_LogType, m_MachineName + " asks to ResendVersion " + m_LastVersionSent);
                            if (m_LastVersionSent != "")
                            {
                                if (m_ThreadSendVersion != null)
                                {
                                    RenlaNix.CUtilities.CUtil.StopThread(m_ThreadSendVersion);

                                    try
                                    {
                                        if (m_SendVersionListener != null)
                                        {
                                            // Shutdown errors are ignored so that Close still runs
                                            // on a socket that is not connected.
                                            try { m_SendVersionListener.Shutdown(SocketShutdown.Both); } catch (SocketException) { }
                                            m_SendVersionListener.Close();
                                            m_SendVersionListener = null;
                                        }
                                    }
                                    catch (Exception p_Ex)
                                    {
                                        Log.CLog.Log.AddException(m_LogType, p_Ex);
                                    }
                                    m_ThreadSendVersion = null;
                                }

                                // The same flag is also set before the installer resend below.
                                m_MulticastIsNoAllowed = true;
                                m_frmServer.AddClientToSendVersion(this, m_LastVersionSent);
                            }
                        }
                        else if (l_Packet.Command == Protocol.Reply.Action.ResendRIVersion)
                        {
                            m_MulticastIsNoAllowed = true;
                            AutoInstall();
                        }
                        else if (l_Packet.Command == Protocol.Reply.Action.ZipLogs)
                        {
                            // Only an Arg2 of 1 is handled; Arg1 names the server machine and Arg3
                            // gives the zip path.
                            if ((int)l_Packet.Arg2 == 1)
                            {
                                string l_ServerMachineName = (string)l_Packet.Arg1;
                                string l_FilePath = (String)l_Packet.Arg3;

                                // When the file cannot be seen, AuthenticateNetUse is called with
                                // the server name and the file's existence is checked again.
                                if (!File.Exists(l_FilePath))
                                {
                                    AuthenticateNetUse(l_ServerMachineName);
                                }

                                // Only a file with a .zip extension, in any letter case, is copied
                                // over m_LogZipFilePath, replacing any existing file, and then
                                // deleted from its source.
                                if (File.Exists(l_FilePath) && Path.GetExtension(l_FilePath).ToUpper() == ".ZIP")
                                {
                                    File.Copy(l_FilePath, m_LogZipFilePath, true);
                                    File.Delete(l_FilePath);
                                }
                            }
                        }
                        else if (l_Packet.Command == Protocol.Reply.Action.OkForSendVersion)
                        {
                            // Permission to send a version clears the blocks still requested and
                            // marks the client ready for package install.
                            Log.CLog.Log.AddLog(m_LogWithMachineName, "OkForSendVersion : ClearWaitingForBlockList");
                            lock (m_WaintingForBlock)
                            {
                                m_WaintingForBlock.Clear();
                            }
                            m_ReadyForPackageInstall = true;
                        }
                        else if (l_Packet.Command == Protocol.Notify.Info.ReceivingVersion)
                        {
                            // These two notifications keep m_ReceivingVersion and
                            // m_VersionReceived opposite. Receiving starts with received set to
                            // false, and completion also ends any unicast or multicast installer
                            // update.
                            m_ReceivingVersion = true;
                            m_VersionReceived = false;
                        }
                        else if (l_Packet.Command == Protocol.Notify.Info.VersionReceived)
                        {
                            m_ISUpdatingRIUnicast = false;
                            m_ISUpdatingRIMulticast = false;
                            m_ReceivingVersion = false;
                            m_VersionReceived = true;
                        }
                        else if (l_Packet.Command == Protocol.Notify.Info.NeededPacketsSent)
                        {
                            // Marks that the remote machine has sent all the packets it needed;
                            // the log shows how many blocks it asked for.
                            Log.CLog.Log.AddLog(m_LogWithMachineName, "NeededPacketsSent : " + m_WaintingForBlock.Count + " blocks asked");
                            m_NeededPacketSent = true;
                        }
                        else if (l_Packet.Command == Protocol.Notify.Info.AskForBlock)
                        {
                            lock (m_WaintingForBlock)
                            {
                                Log.CLog.Log.AddLog(m_LogWithMachineName, "AskForBlock : " + (ushort)(int)l_Packet.Arg1);
                                // Each AskForBlock adds the block number from Arg1, a boxed int
                                // narrowed to ushort, under the same lock that OkForSendVersion
                                // uses to clear the list.
                                m_WaintingForBlock.Add((ushort)(int)l_Packet.Arg1);
                            }
                        }
                    }
                }
                catch (System.Threading.ThreadAbortException)
                {
                    // A thread abort returns true here, and the runtime raises the abort again at
                    // the end of this handler.
                    return true;
                }
                catch (SocketException p_Ex)
                {
                    // The same three codes that end doSent also end the connection here.
                    if (p_Ex.ErrorCode == 10054 || p_Ex.ErrorCode == 10053 || p_Ex.ErrorCode == 10004)
                    {
                        m_frmServer.ClientAskDisconnect(this);
                        return true;
                    }
                    else
                    {
                        // Two other codes are passed over and the client stays connected; every
                        // remaining socket error is logged and the client is dropped.
                        if (p_Ex.ErrorCode != 10060 && p_Ex.ErrorCode != 10035)
                        {
                            Log.CLog.Log.AddException(m_LogType, p_Ex);
                            m_frmServer.ClientAskDisconnect(this);
                            return true;
                        }
                    }
                }
                catch (Exception p_Ex)
                {
                    // Other errors, such as a failed cast of a packet argument, are logged, and
                    // the packets after the failing one in this read are not handled.
                    Log.CLog.Log.AddException(m_LogType, p_Ex);
                }
            }
            catch (Exception p_Ex)
            {
                Log.CLog.Log.AddException(m_LogType, p_Ex);
            }

            // Reached after a full read or after a caught error.
            return true;
        }

        /// <summary>
        /// Endless loop that sends an information request to every client in a copy of s_ucClients
        /// about every five seconds. The ShowSPVersion setting is read from this instance's server
        /// window and used for all clients. Unlike the receive loop, it always sleeps, even after a
        /// pass with nothing to do.
        /// </summary>
        private void doGetInfoForAllClients()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        List<ucClient> clients;
                        lock (s_ucClients)
                            clients = new List<ucClient>(s_ucClients);
                        for (int i = 0; i < clients.Count; i++)
                        {
                            try
                            {
                                clients[i].doGetInfo(m_frmServer.ShowSPVersion);
                            }
                            catch (System.Threading.ThreadAbortException)
                            {
                                return;
                            }
                            catch (Exception p_Ex)
                            {
                                Log.CLog.Log.AddException(m_LogType, p_Ex);
                            }
                        }
                    }
                    catch (Exception p_Ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, p_Ex);
                    }
                    System.Threading.Thread.Sleep(5000);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception p_Ex)
            {
                Log.CLog.Log.AddException(m_LogType, p_Ex);
            }
        }

        /// <summary>
        /// Builds a GetInfos request carrying the given flag and
        /// frmStart.SoftwarePlayerVersionFromFile, and passes it to EnQueueCommand. Nothing is
        /// written to the socket in this method itself.
        /// </summary>
        public void doGetInfo(bool _ShowSPVersion)
        {
            try
            {
                try
                {
                    EnQueueCommand(new Packet(Protocol.Request.Info.GetInfos, _ShowSPVersion, frmStart.SoftwarePlayerVersionFromFile));
                }
                catch (System.Threading.ThreadAbortException)
                {
                    return;
                }
                catch (Exception p_Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, p_Ex);
                }
            }
            catch (Exception p_Ex)
            {
                Log.CLog.Log.AddException(m_LogType, p_Ex);
            }
        }

        /// <summary>
        /// Every half second, runs DoRefreshInterface on the thread that owns frmStart.Instance.
        /// Invoke waits for it to finish, so passes never overlap and a slow refresh stretches the
        /// interval. Errors from one pass are logged and the loop goes on; a thread abort ends it.
        /// </summary>
        private void doRefreshInterfaceForAllClients()
        {
            try
            {
                while (true)
                {
                    try
                    {
                        frmStart.Instance.Invoke(new RenlaNix.CCShowDelegate.DelegateDo(DoRefreshInterface));
                    }
                    catch (Exception p_Ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, p_Ex);
                    }

                    System.Threading.Thread.Sleep(500);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception p_Ex)
            {
                Log.CLog.Log.AddException(m_LogType, p_Ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke and asks each client in a copy of s_ucClients to
        /// refresh its display with I_DoRefreshInterface. A failure in one client is logged, and
        /// the others are still refreshed.
        /// </summary>
        private void DoRefreshInterface()
        {
            try
            {
                try
                {
                    List<ucClient> clients;
                    lock (s_ucClients)
                        clients = new List<ucClient>(s_ucClients);
                    for (int i = 0; i < clients.Count; i++)
                    {
                        try
                        {
                            clients[i].I_DoRefreshInterface();
                        }
                        catch (System.Threading.ThreadAbortException)
                        {
                            return;
                        }
                        catch (Exception p_Ex)
                        {
                            Log.CLog.Log.AddException(m_LogType, p_Ex);
                        }
                    }
                }
                catch (System.Threading.ThreadAbortException)
                {
                    return;
                }
                catch (Exception p_Ex)
                {
                    Log.CLog.Log.AddException(m_LogType, p_Ex);
                }
            }
            catch (Exception p_Ex)
            {
                Log.CLog.Log.AddException(m_LogType, p_Ex);
            }
        }
    }
}
