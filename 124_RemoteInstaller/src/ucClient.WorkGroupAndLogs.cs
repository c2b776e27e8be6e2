/*
 * Extends the ucClient control with the actions a user can take on one remote machine: changing
 * its workgroup, machine type, network, database and serial settings, fetching or clearing logs,
 * restarting it, and checking or installing a .NET Framework. Most actions end by building a
 * RemoteProtocol.Packet and handing it to EnQueueCommand, often after SetDoingOperation(true)
 * marks the control busy. The config object that is read, edited or sent depends on
 * m_RemoteInstallerInfos.ClientMode: Routage uses m_RoutageConfig, Storage uses m_IPDriveConfig,
 * APIProxy uses m_IpAPIConfig, and Other uses the installer infos themselves. The framework check
 * and install run on worker threads, launch psexec.exe from the Tools folder with credentials from
 * Client.RetriveUserPassword, and reach the UI thread through Invoke or BeginInvoke for dialogs
 * and colour changes. Nearly every method catches its own exceptions and passes them to
 * Log.CLog.Log.AddException with m_LogType.
 */
using System;
using System.Windows.Forms;
using LorviDor;

namespace Remote_Installer
{
    public partial class ucClient : UserControl, System.IComparable
    {
        /// <summary>
        /// Sends a new workgroup for the machine's current mode by editing a clone of that mode's
        /// config, so the local object is left unchanged. In Routage, Storage and APIProxy mode
        /// nothing is sent unless that config reports IsInstalled. In Other mode the whole
        /// RemoteInstallerInfos is sent instead. A mode that matches none of the four branches
        /// sends nothing.
        /// </summary>
        public void ChangeWorkGroup(string _NewWorkGroup)
        {
            try
            {
                if (m_RemoteInstallerInfos.ClientMode == RemoteProtocol.ClientModes.Routage)
                {
                    if (m_RoutageConfig.IsInstalled)
                    {
                        RemoteProtocol.RoutageConfig l_RoutageConfig;
                        // The clone is taken while holding a lock on m_RoutageConfig itself, so it
                        // cannot be copied halfway through a change made by other code that locks
                        // the same object.
                        lock (m_RoutageConfig)
                        {
                            l_RoutageConfig = m_RoutageConfig.Clone();
                        }
                        l_RoutageConfig.WorkGroup = _NewWorkGroup;
                        EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateRoutageConfig, l_RoutageConfig));
                    }
                }
                else if (m_RemoteInstallerInfos.ClientMode == RemoteProtocol.ClientModes.Storage)
                {
                    if (m_IPDriveConfig.IsInstalled)
                    {
                        RemoteProtocol.IPDriveConfig l_IPDriveConfig = m_IPDriveConfig.Clone();
                        l_IPDriveConfig.WorkGroup = _NewWorkGroup;
                        SetDoingOperation(true);
                        EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateIPDriveConfig, l_IPDriveConfig));
                    }
                }
                else if (m_RemoteInstallerInfos.ClientMode == RemoteProtocol.ClientModes.APIProxy)
                {
                    if (m_IpAPIConfig.IsInstalled)
                    {
                        RemoteProtocol.IpAPIConfig l_IpAPIConfig = m_IpAPIConfig.Clone();
                        l_IpAPIConfig.WorkGroup = _NewWorkGroup;
                        SetDoingOperation(true);
                        EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateIPAPIConfig, l_IpAPIConfig));
                    }
                }
                else if (m_RemoteInstallerInfos.ClientMode == RemoteProtocol.ClientModes.Other)
                {
                    RemoteProtocol.RemoteInstallerInfos l_RemoteInstallerInfos = m_RemoteInstallerInfos.Clone();
                    l_RemoteInstallerInfos.WorkGroup = _NewWorkGroup;
                    SetDoingOperation(true);
                    EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateRemoteInstallerConfig, l_RemoteInstallerInfos));
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The database editor opens as a modal dialog on the current m_DataBase. It is told the
        /// service is running whenever the client is not stopped. Only an OK result passes the
        /// edited database to UpdateDatabase.
        /// </summary>
        private void tsmiConfigureDatabase_Click(object sender, EventArgs e)
        {
            try
            {
                bool IsServiceRuning = !ClientStopped;

                frmEditConfig l_frmEditConfig = new frmEditConfig(frmEditConfig.EditMode.DataBase, "", MachineName, IsServiceRuning);
                l_frmEditConfig.DataBase = m_DataBase;
                l_frmEditConfig.ShowDialog();

                if (l_frmEditConfig.DialogResult == DialogResult.OK)
                {
                    UpdateDatabase(l_frmEditConfig.DataBase);
                }
                l_frmEditConfig.Dispose();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tsmiViewLogs_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the log share through its UNC path. If the path cannot be reached, it
                // first starts a net use with the service account and waits for it to finish
                // before the share is opened.
                string l_NetPath = "\\\\" + MachineIP + "\\" + Log.CLog.Log.DefaultTORBETORLogDirectoryShareName + "\\IP-Director";

                // Directory.Exists returns false both for a missing folder and for a share the
                // current user cannot reach, so either case triggers authentication. The share is
                // opened afterwards whether or not net use succeeded.
                if (!System.IO.Directory.Exists(l_NetPath))
                    AuthenticateNetUse(MachineIP);

                System.Diagnostics.Process.Start(l_NetPath);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Asks where to save the vendor log archive, proposing MachineName + " - VendorLogs.zip"
        /// in the default log directory. On OK it stores the chosen folder and full path, then
        /// queues ZipLogs. The request carries no path; the destination lives only in
        /// m_LogZipFilePath.
        /// </summary>
        private void tsmiGetTORBETORLogs_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.SaveFileDialog l_SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
                l_SaveFileDialog.InitialDirectory = Log.CLog.Log.DefaultTORBETORLogDirectory;
                l_SaveFileDialog.FileName = MachineName + " - VendorLogs.zip";
                l_SaveFileDialog.AddExtension = true;
                l_SaveFileDialog.Title = "Zip Path";
                if (l_SaveFileDialog.ShowDialog(ParentForm) == System.Windows.Forms.DialogResult.OK)
                {
                    // The folder the user chose is taken from the selected file path.
                    m_LastDirectory = System.IO.Path.GetDirectoryName(l_SaveFileDialog.FileName);
                    // The full path is kept in a field because the ZipLogs packet carries no
                    // arguments.
                    m_LogZipFilePath = l_SaveFileDialog.FileName;
                    EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.ZipLogs));
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tsmiClearLogs_Click(object sender, EventArgs e)
        {
            try
            {
                this.ClearLogs();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        private void tsmiRestartWindows_Click(object sender, EventArgs e)
        {
            try
            {
                RestartMachine();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Works like the vendor log handler but starts in the IP-Director subfolder, proposes " -
        /// IPDLogs.zip" and queues GetCriticalLogs. Both handlers share m_LogZipFilePath, so
        /// whichever runs last sets the destination.
        /// </summary>
        private void tsmiGetIPDirectorLogs_Click(object sender, EventArgs e)
        {

            try
            {
                System.Windows.Forms.SaveFileDialog l_SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
                l_SaveFileDialog.InitialDirectory = Log.CLog.Log.DefaultTORBETORLogDirectory + "\\IP-Director";
                l_SaveFileDialog.FileName = MachineName + " - IPDLogs.zip";
                l_SaveFileDialog.AddExtension = true;
                l_SaveFileDialog.Title = "Zip Path";
                if (l_SaveFileDialog.ShowDialog(ParentForm) == System.Windows.Forms.DialogResult.OK)
                {
                    m_LastDirectory = System.IO.Path.GetDirectoryName(l_SaveFileDialog.FileName);
                    m_LogZipFilePath = l_SaveFileDialog.FileName;
                    EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.GetCriticalLogs));
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void lSummarySynchro_Click(object sender, EventArgs e)
        {

        }

        private void lSummaryRoutage_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Starts a new thread with a maximum stack size of 1024 bytes, so the caller returns at
        /// once while that thread waits between the two requests.
        /// </summary>
        public void ReInstallAllServices()
        {
            try
            {
                new System.Threading.Thread(new System.Threading.ThreadStart(thReInstallAllServices), 1024).Start();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Queues UnInstallServices, sleeps a fixed 5000 ms, then queues InstallServices. The sleep
        /// only spaces the two requests in time; it does not wait for any reply about the
        /// uninstall.
        /// </summary>
        private void thReInstallAllServices()
        {
            try
            {
                EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UnInstallServices));
                System.Threading.Thread.Sleep(5000);
                EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.InstallServices));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Each auto-start menu item carries an IpdLabel in its Tag, and that label's Tag holds the
        /// SoftwareType, so the cast chain throws and is logged if either Tag holds something else.
        /// The matching AutoStart flag is set on m_IPDirectorConfig in place, not on a clone. The
        /// whole config is then queued, even when the type matches none of the four branches.
        /// </summary>
        private void MenuItemAutoStart_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.ToolStripMenuItem lMenuItem = (System.Windows.Forms.ToolStripMenuItem)sender;
                IpdLabel lLabel = (IpdLabel)lMenuItem.Tag;
                if ((RemoteProtocol.IPDirectorInfos.SoftwareType)lLabel.Tag == RemoteProtocol.IPDirectorInfos.SoftwareType.IPScheduler)
                    m_IPDirectorConfig.AutoStartIPScheduler = lMenuItem.Checked;
                else if ((RemoteProtocol.IPDirectorInfos.SoftwareType)lLabel.Tag == RemoteProtocol.IPDirectorInfos.SoftwareType.VtrEngine)
                    m_IPDirectorConfig.AutoStartVtrEngine = lMenuItem.Checked;
                else if ((RemoteProtocol.IPDirectorInfos.SoftwareType)lLabel.Tag == RemoteProtocol.IPDirectorInfos.SoftwareType.IPDrive)
                    m_IPDirectorConfig.AutoStartIPDrive = lMenuItem.Checked;
                else if ((RemoteProtocol.IPDirectorInfos.SoftwareType)lLabel.Tag == RemoteProtocol.IPDirectorInfos.SoftwareType.IpApi)
                    m_IPDirectorConfig.AutoStartIPApi = lMenuItem.Checked;

                EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateIpDirectorConfig, m_IPDirectorConfig));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void DoSendHostFile(RemoteProtocol.HostFileEntryList _HostFileEntries)
        {
            try
            {
                // The host file entries are passed to the packet unchanged; the list may be empty
                // or null and is not checked here.
                EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateHostFile, _HostFileEntries));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Runs "net use" against the target with credentials from the database parameters. It waits
        /// for the command to finish but does not check its result.
        /// </summary>
        public static void AuthenticateNetUse(string _machineName)
        {
            try
            {
                // Builds a command of the form net use "\\target" "password" /user:"login", with
                // both values read from the service parameters at call time. The using block
                // disposes the process handle. The null check covers Process.Start returning no
                // process object, in which case nothing is waited for.
                using (System.Diagnostics.Process l_NetUse = System.Diagnostics.Process.Start("net", " use \"\\\\" + _machineName + "\" \"" + CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.ServicePassword + "\" " + "/user:\"" + CIpDbParamManager.CIpDbParamManager.DbParamManager.IpDbParameter.ServiceLogin + "\""))
                {
                    if (l_NetUse != null)
                        l_NetUse.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Clears m_ReadyForPackageInstall and m_VersionReceived before queuing
        /// BeginSendFileWithMulticast, so these flags hold no values left over from an earlier
        /// transfer. The packet carries the install id bytes, the number of packets to expect, the
        /// file name and the send type.
        /// </summary>
        internal void PrepareForMulticastPackage(byte[] _InstallGuid, int _nbPacketToSend, string _Filename, RemoteProtocol.SendVersionTypes _SendVersionTypes)
        {
            try
            {
                m_ReadyForPackageInstall = false;
                m_VersionReceived = false;
                EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.BeginSendFileWithMulticast, _InstallGuid, _nbPacketToSend, _Filename, _SendVersionTypes));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Queues a Notify packet, not a Request, and changes no local state.
        /// </summary>
        internal void VersionSentAskForUnicastIfNotReceivedProperly()
        {
            try
            {
                EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Notify.Info.VersionSentAskForUnicastIfNotReceivedProperly));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        internal void VersionSentDoYouNeedSomePackets()
        {
            try
            {
                // The flag is cleared before the question is queued, so its value for this round
                // starts at false.
                m_NeededPacketSent = false;
                EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Notify.Info.VersionSentDoYouNeedSomePackets));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Shared by the context menu handler and outside callers; it only queues ClearLogs and
        /// keeps no local state.
        /// </summary>
        public void ClearLogs()
        {
            try
            {
                EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.ClearLogs));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Appends a backslash when missing, so "D:\Out" and "D:\Out\" both give "D:\Out\" +
        /// MachineName + " - IPDLogs.zip". A null directory throws at EndsWith, and the exception
        /// is logged. GetCriticalLogs is then queued without a path.
        /// </summary>
        public void GetIPDirectorLogs(string _DestinationDirectory)
        {
            try
            {
                if (!_DestinationDirectory.EndsWith("\\"))
                    _DestinationDirectory += "\\";

                m_LogZipFilePath = _DestinationDirectory + MachineName + " - IPDLogs.zip";
                EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.GetCriticalLogs));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same path rule as GetIPDirectorLogs. With "D:\Out" it stores "D:\Out\" + MachineName + "
        /// - VendorLogs.zip" and queues ZipLogs.
        /// </summary>
        public void GetTORBETORLogs(string _DestinationDirectory)
        {
            try
            {
                if (!_DestinationDirectory.EndsWith("\\"))
                    _DestinationDirectory += "\\";

                m_LogZipFilePath = _DestinationDirectory + MachineName + " - VendorLogs.zip";
                EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.ZipLogs));

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Used both by the menu handler and by outside callers; the restart is a request queued to
        /// the remote side, not a local action.
        /// </summary>
        public void RestartMachine()
        {
            try
            {
                EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.RestartMachine));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tsmiRemoteDesktop_Click(object sender, EventArgs e)
        {
            try
            {
                // Uri.CheckHostName returns Unknown for null, empty or malformed addresses, so the
                // remote desktop client starts only for a name or IP it can parse.
                if (Uri.CheckHostName(MachineIP) == UriHostNameType.Unknown)
                    return;

                // mstsc is launched through cmd /c with a hidden window style, so the console
                // window is not shown; the /v: switch names the machine to connect to.
                System.Diagnostics.ProcessStartInfo lProcess = new System.Diagnostics.ProcessStartInfo()
                {
                    FileName = "cmd",
                    Arguments = string.Format("/c mstsc /v:" + MachineIP),
                    WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden
                };
                System.Diagnostics.Process.Start(lProcess);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Copies the control's WorkGroup into m_IPDriveConfig in place, and its
        /// WorkstationDescription too unless the current mode is Other. It queues that config, then
        /// calls SetMachineType(Storage). SetMachineType sends a mode change only when the mode
        /// differs, so the config update is always queued first.
        /// </summary>
        private void toolStripMenuItemStorage_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_IPDriveConfig != null)
                {

                    m_IPDriveConfig.WorkGroup = WorkGroup;
                    if (ClientMode != RemoteProtocol.ClientModes.Other)
                    {
                        m_IPDriveConfig.WorkstationDescription = WorkstationDescription;
                    }

                    EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateIPDriveConfig, m_IPDriveConfig));
                }
                    

                
                SetMachineType(RemoteProtocol.ClientModes.Storage);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void toolStripMenuItemIpd_Click(object sender, EventArgs e)
        {
            try
            {
                // When the machine is an API proxy whose service starts in proxy mode, its
                // starting mode is switched to the normal start state and the config is sent,
                // before the machine is retyped.
                if (this.m_RemoteInstallerInfos.ClientMode == RemoteProtocol.ClientModes.APIProxy && this.m_IpAPIConfig != null && this.m_IpAPIConfig.StartingMode == RenlaNix.CIPRemoteConstants.IPWSState.IPaPI_Proxy)
                {
                    SetDoingOperation(true);
                    this.m_IpAPIConfig.StartingMode = RenlaNix.CIPRemoteConstants.IPWSState.enIPaPIState_Start;
                    EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateIPAPIConfig, this.m_IpAPIConfig));
                }
                // The routage config gets the same in-place workgroup and description update as
                // the storage handler. It is queued before the mode change, so the config update
                // goes out first.
                if (m_RoutageConfig != null)
                {
                    m_RoutageConfig.WorkGroup = WorkGroup;
                    if (ClientMode != RemoteProtocol.ClientModes.Other)
                    {
                        m_RoutageConfig.WorkstationDescription = WorkstationDescription;
                    }
                    EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateRoutageConfig, m_RoutageConfig));
                }
                
                SetMachineType(RemoteProtocol.ClientModes.IP_Director);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Does nothing if the machine is already an API proxy or no m_IpAPIConfig exists.
        /// Otherwise the mode change is queued before the config update. The config is set to start
        /// in proxy mode with the auto-complete indexer on, and takes the current workgroup and,
        /// except in Other mode, the description.
        /// </summary>
        private void toolStripMenuItemAPIProxy_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_RemoteInstallerInfos.ClientMode != RemoteProtocol.ClientModes.APIProxy)
                {
                    if (m_IpAPIConfig != null)
                    {
                        SetMachineType(RemoteProtocol.ClientModes.APIProxy);
                        SetDoingOperation(true);
                        m_IpAPIConfig.StartingMode = RenlaNix.CIPRemoteConstants.IPWSState.IPaPI_Proxy;
                        m_IpAPIConfig.StartAutoCompleteIndexer = true;
                        m_IpAPIConfig.WorkGroup = this.WorkGroup;
                        if (ClientMode != RemoteProtocol.ClientModes.Other)
                        {
                            m_IpAPIConfig.WorkstationDescription = this.WorkstationDescription;
                        }
                        EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateIPAPIConfig, m_IpAPIConfig));
                    }

                   

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Retypes the machine as Other only when it is not already Other and m_OtherConfig exists.
        /// No config packet is sent here, only the mode change from SetMachineType.
        /// </summary>
        private void toolStripMenuItemOther_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_RemoteInstallerInfos.ClientMode != RemoteProtocol.ClientModes.Other)
                {
                    if (m_OtherConfig != null)
                    {
                        SetMachineType(RemoteProtocol.ClientModes.Other);
                        SetDoingOperation(true);
                    }

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Permet de typé le client.
        /// </summary>
        /// <param name="_ClientMode">Le type correspondant au client.</param>
        public void SetMachineType(RemoteProtocol.ClientModes _ClientMode)
        {
            try
            {
                // Does nothing when the mode is unchanged, so the menu handlers can call it
                // without checking first. The mode and current WorkGroup go on a clone, leaving
                // m_RemoteInstallerInfos as it was until new infos arrive.
                if (m_RemoteInstallerInfos.ClientMode != _ClientMode)
                {
                    RemoteProtocol.RemoteInstallerInfos l_RemoteInstallerInfos = m_RemoteInstallerInfos.Clone();
                    l_RemoteInstallerInfos.ClientMode = _ClientMode;
                    l_RemoteInstallerInfos.WorkGroup = WorkGroup;
                    SetDoingOperation(true);
                    EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateRemoteInstallerConfig, l_RemoteInstallerInfos));
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void restartRemoteInstallerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses a Connection request rather than an Action, and does not set the busy
                // state.
                EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Connection.Restart));
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Fills the network dialog with the user count for this workgroup and the list of all
        /// workgroups from m_frmServer. It then hands over the config for the current mode. After
        /// OK, the config edited by the dialog is queued under the matching update action.
        /// </summary>
        private void tsmiConfigureViewNetworkInfo_Click(object sender, EventArgs e)
        {
            try
            {
                frmNetworkInformation l_frmNetworkInformation = new frmNetworkInformation();
                l_frmNetworkInformation.lNumUserAlreadyToken = m_frmServer.GetNumUserOnWorkGroup(WorkGroup);
                l_frmNetworkInformation.AllWorkGroups = m_frmServer.GetAllWorkGroups();

                if (m_RemoteInstallerInfos.ClientMode == RemoteProtocol.ClientModes.Routage)
                {
                    // A service that is not running still gets the dialog, but read-only. A
                    // service reported as NotInstalled ends the method before the dialog is shown,
                    // so nothing is sent.
                    if (m_RoutageConfig.Status != RemoteProtocol.EnumStatus.Running)
                    {
                        if (m_RoutageConfig.Status == RemoteProtocol.EnumStatus.NotInstalled)
                            return;
                        l_frmNetworkInformation.ReadOnly = true;
                    }

                    // In Routage, Storage and APIProxy mode the live config object is handed to
                    // the dialog, not a clone, so edits made in the dialog apply to it directly.
                    // Only Other mode passes a clone.
                    l_frmNetworkInformation.RoutageConfig = m_RoutageConfig;
                }
                else if (m_RemoteInstallerInfos.ClientMode == RemoteProtocol.ClientModes.Storage)
                {
                    if (m_IPDriveConfig.Status != RemoteProtocol.EnumStatus.Running)
                    {
                        if (m_IPDriveConfig.Status == RemoteProtocol.EnumStatus.NotInstalled)
                            return;
                        l_frmNetworkInformation.ReadOnly = true;
                    }
                    l_frmNetworkInformation.IPDriveConfig = m_IPDriveConfig;
                }
                else if (m_RemoteInstallerInfos.ClientMode == RemoteProtocol.ClientModes.APIProxy)
                {
                    if (m_IpAPIConfig.Status != RemoteProtocol.EnumStatus.Running)
                    {
                        if (m_IpAPIConfig.Status == RemoteProtocol.EnumStatus.NotInstalled)
                            return;
                        l_frmNetworkInformation.ReadOnly = true;
                    }
                    l_frmNetworkInformation.IPAPIConfig = m_IpAPIConfig;
                }
                else if (m_RemoteInstallerInfos.ClientMode == RemoteProtocol.ClientModes.Other)
                {
                    l_frmNetworkInformation.RemoteInstallerInfos = m_RemoteInstallerInfos.Clone();
                }

                // The update packet is chosen by re-reading the mode here. A mode matching no
                // branch shows the dialog but sends nothing.
                if (l_frmNetworkInformation.ShowDialog(this) == DialogResult.OK)
                {
                    if (m_RemoteInstallerInfos.ClientMode == RemoteProtocol.ClientModes.Routage)
                    {
                        SetDoingOperation(true);
                        EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateRoutageConfig, l_frmNetworkInformation.RoutageConfig));
                    }
                    else if (m_RemoteInstallerInfos.ClientMode == RemoteProtocol.ClientModes.Storage)
                    {
                        SetDoingOperation(true);
                        EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateIPDriveConfig, l_frmNetworkInformation.IPDriveConfig));
                    }
                    else if (m_RemoteInstallerInfos.ClientMode == RemoteProtocol.ClientModes.APIProxy)
                    {
                        SetDoingOperation(true);
                        EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateIPAPIConfig, l_frmNetworkInformation.IPAPIConfig));
                    }
                    else if (m_RemoteInstallerInfos.ClientMode == RemoteProtocol.ClientModes.Other)
                    {
                        SetDoingOperation(true);
                        EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateRemoteInstallerConfig, l_frmNetworkInformation.RemoteInstallerInfos));
                    }
                }
                l_frmNetworkInformation.Dispose();

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tsmiConfigureSerialCommunication_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is told the service is running only when the VTR, IP director and
                // routage services all run; if any one is stopped this is false.
                bool IsServiceRuning = IsVtrRunning && IsIpDirectorRunning && IsRoutageRunning;

                frmEditConfig l_frmEditConfig = new frmEditConfig(frmEditConfig.EditMode.SerialCommunication, "", MachineName, IsServiceRuning);
                // Clones are passed so that a cancelled dialog leaves the local configs untouched.
                l_frmEditConfig.RoutageConfig = m_RoutageConfig.Clone();
                l_frmEditConfig.DataBase = m_DataBase.Clone();
                l_frmEditConfig.VtrEngineConfig = m_VtrEngineConfig.Clone();
                l_frmEditConfig.IPDirectorConfig = m_IPDirectorConfig.Clone();
                l_frmEditConfig.IsVtrRunning = this.IsVtrRunning;
                l_frmEditConfig.IsIPDRunning = this.IsIpDirectorRunning;
                l_frmEditConfig.IsRoutageRunning = this.IsRoutageRunning;
                l_frmEditConfig.ShowDialog();

                // On OK three packets are queued in this order: routage, VTR, then IP director
                // config. The database clone given to the dialog is not sent.
                if (l_frmEditConfig.DialogResult == DialogResult.OK)
                {
                    SetDoingOperation(true);
                    EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateRoutageConfig, l_frmEditConfig.RoutageConfig));
                    EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateVtrConfig, l_frmEditConfig.VtrEngineConfig));
                    EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateIpDirectorConfig, l_frmEditConfig.IPDirectorConfig));
                }
                l_frmEditConfig.Dispose();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only records the package path in m_LastVersionSent; nothing is queued.
        /// </summary>
        public void ServerWillSendPackageByMulticast(string _PackagePath)
        {
            try
            {
                m_LastVersionSent = _PackagePath;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void CheckInstalledFramework()
        {
            try
            {
                // Starts the check at most once at a time, and only after the database and a
                // non-empty machine name are known. m_ThreadCheckInstalledFramework doubles as the
                // "running" marker and is cleared by the thread itself when it ends. The thread
                // gets a maximum stack size of 10240 bytes.
                if (!m_FrameworkHasBeenTested && m_DataBase != null && m_RemoteInstallerInfos.MachineName != null && m_RemoteInstallerInfos.MachineName != "" && m_ThreadCheckInstalledFramework == null)
                {
                    m_ThreadCheckInstalledFramework = new System.Threading.Thread(DoCheckInstalledFramework, 10240);
                    m_ThreadCheckInstalledFramework.Start();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs on the worker thread. The inner finally marks the framework as tested on every
        /// path, including early returns and exceptions, so CheckInstalledFramework starts no
        /// second check. The outer finally always clears the thread field.
        /// </summary>
        private void DoCheckInstalledFramework()
        {
            try
            {
                try
                {
                    // The remote installer's version string is parsed. A value such as "5.50" or
                    // "6.0" compares as at least 5.50 and counts as a good framework without
                    // running anything remote. A string Version cannot parse throws, and the
                    // exception is logged.
                    Version l_RIVersion = new Version(RemoteInstallerInfos.Version);
                    if (l_RIVersion >= new Version(5, 50))
                    {
                        m_GoodFrameworkIsInstalled = true;
                        return;
                    }


                    // An unparseable machine name ends the check with no remote call, and the
                    // framework stays not marked as good.
                    if (Uri.CheckHostName(m_MachineName) == UriHostNameType.Unknown)
                        return;

                    string l_Username, l_Password;
                    bool l_UseWorkgroup;
                    Client.RetriveUserPassword(m_DataBase, out l_Username, out l_Password, out l_UseWorkgroup);

                    System.Diagnostics.ProcessStartInfo l_ps = new System.Diagnostics.ProcessStartInfo();
                    l_ps.FileName = Application.StartupPath + "\\Tools\\psexec.exe";
                    l_ps.Arguments = " /accepteula \\\\" + m_MachineName + " -u " + QuoteArgument(m_MachineName + "\\" + l_Username) + " -p " + QuoteArgument(l_Password) + " -c -f \"" + Application.StartupPath + "\\Tools\\CheckIfFrameworkIsInstalled.exe\" " + s_FrameWork_3_5_FileToTest;
                    l_ps.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    l_ps.CreateNoWindow = true;
                    l_ps.UseShellExecute = false;
                    l_ps.WorkingDirectory = Application.StartupPath + "\\Tools";
                    System.Diagnostics.Process lProcess = System.Diagnostics.Process.Start(l_ps);
                    // The logged command line has the quoted password replaced by "****". The
                    // replacement is skipped when the password is null or empty, because Replace
                    // rejects an empty search string.
                    Log.CLog.Log.AddLog(50, l_ps.FileName + " " + (string.IsNullOrEmpty(l_Password) ? l_ps.Arguments : l_ps.Arguments.Replace(QuoteArgument(l_Password), "\"****\"")));
                    lProcess.WaitForExit();

                    int l_ExitCode = lProcess.ExitCode;
                    lProcess.Dispose();
                    Log.CLog.Log.AddLog(87, "CheckIfFrameworkIsInstalled result for machine " + m_MachineName + " : " + l_ExitCode);


                    // Exit code 1 is the only result treated as the good framework being
                    // installed. Any other code, including failures of psexec itself, counts as
                    // missing.
                    if (l_ExitCode == 1)
                    {
                        m_GoodFrameworkIsInstalled = true;
                        m_FrameworkHasBeenTested = true;
                        return;
                    }
                    else
                    {
                        m_FrameworkHasBeenTested = true;
                        m_GoodFrameworkIsInstalled = false;
                        // BeginInvoke needs a window handle, so the colour change is posted to the
                        // UI thread only once the handle exists. It runs later without the worker
                        // waiting for it.
                        if (this.IsHandleCreated)
                        {
                            this.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(ChangeBackColor));
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    m_FrameworkHasBeenTested = true;
                }
            }
            catch (Exception ex1)
            {
                Log.CLog.Log.AddException(m_LogType, ex1);
            }
            finally
            {
                m_ThreadCheckInstalledFramework = null;

            }
        }

        /// <summary>
        /// Quotes a value as one Windows command-line argument. Backslashes are counted and written
        /// only when the next character is known. Before a quote they are doubled and one more
        /// escapes the quote: a\"b becomes "a\\\"b". Before any other character they are kept as
        /// they are. Trailing ones are doubled so the closing quote stays a quote: C:\dir\ becomes
        /// "C:\dir\\". Null is treated as empty and gives "".
        /// </summary>
        private static string QuoteArgument(string _Value)
        {
            System.Text.StringBuilder l_Result = new System.Text.StringBuilder("\"");
            int l_Backslashes = 0;
            foreach (char c in _Value ?? "")
            {
                if (c == '\\')
                {
                    l_Backslashes++;
                    continue;
                }
                // Before a quote each pending backslash is doubled and one more escapes the quote
                // itself; before any other character the pending backslashes are written as they
                // are.
                l_Result.Append('\\', c == '"' ? l_Backslashes * 2 + 1 : l_Backslashes);
                l_Backslashes = 0;
                l_Result.Append(c);
            }
            // Backslashes at the very end are doubled because the closing quote appended next
            // would otherwise be read as escaped.
            l_Result.Append('\\', l_Backslashes * 2);
            l_Result.Append('"');
            return l_Result.ToString();
        }

        private void ps_ErrorDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
        }

        private void ps_OutputDataReceived(object sender, System.Diagnostics.DataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// m_SendingNewFramework is set before the thread starts, so later calls start nothing
        /// while the flag stays set. The thread gets a maximum stack size of 10240 bytes.
        /// </summary>
        private void SendNewFramework()
        {
            try
            {
                if (!m_SendingNewFramework)
                {
                    m_SendingNewFramework = true;
                    new System.Threading.Thread(DoSendNewFramework, 10240).Start();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void DoSendNewFramework()
        {
            try
            {
                try
                {
                    // The lock serialises the question and the file search on
                    // m_SendNewFrameworkLock. Invoke runs each dialog on the UI thread and blocks
                    // until it returns, so its answers are set before the next check reads them.
                    lock (m_SendNewFrameworkLock)
                    {
                        if (!m_AcceptFrameworkUpgradeHasBeenAsked)
                            this.Invoke(new RenlaNix.CCShowDelegate.DelegateDo(I_AskToUpgradeFramework));
                        if (m_AcceptFrameworkUpgrade)
                        {
                            // An empty install path defaults to the setup file name from frmStart
                            // in the root of c:\. If no file exists there, the user is asked to
                            // locate it.
                            if (m_FrameworkInstallPath == "")
                                m_FrameworkInstallPath = @"c:\" + frmStart.FrameworkSetup;
                            if (!RenlaNix.CPing.Ping.FileExist(m_FrameworkInstallPath))
                                this.Invoke(new RenlaNix.CCShowDelegate.DelegateDo(I_FindFrameworkSetup));
                        }
                    }
                    // The install runs only when the machine name parses as a host name and a
                    // setup file exists at m_FrameworkInstallPath.
                    if (Uri.CheckHostName(m_MachineName) != UriHostNameType.Unknown && RenlaNix.CPing.Ping.FileExist(m_FrameworkInstallPath))
                    {
                        string l_Username, l_Password;
                        bool l_UseWorkgroup;
                        Client.RetriveUserPassword(m_DataBase, out l_Username, out l_Password, out l_UseWorkgroup);

                        System.Diagnostics.ProcessStartInfo l_ps = new System.Diagnostics.ProcessStartInfo();
                        l_ps.FileName = Application.StartupPath + "\\Tools\\psexec.exe";
                        l_ps.Arguments = "/accepteula \\\\" + m_MachineName + " -u " + QuoteArgument(m_MachineName + "\\" + l_Username) + " -p  " + QuoteArgument(l_Password) + " -i -c \"" + m_FrameworkInstallPath + "\" ";
                        l_ps.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                        l_ps.CreateNoWindow = true;
                        l_ps.UseShellExecute = false;
                        l_ps.RedirectStandardOutput = true;
                        l_ps.RedirectStandardError = true;

                        // The message is set before the busy state so the control can show why it
                        // is busy. The finally block resets the busy state with
                        // SetDoingOperation(false, false) on every path, including when nothing
                        // was installed.
                        m_Message = "Installing .NET Framework";
                        SetDoingOperation(true, true);

                        System.Text.StringBuilder l_ErrorBuilder = new System.Text.StringBuilder();
                        System.Diagnostics.Process lProcess = System.Diagnostics.Process.Start(l_ps);
                        // The error stream is read asynchronously and the output synchronously while
                        // the child runs, so neither redirected pipe buffer can fill and block it.
                        lProcess.ErrorDataReceived += (s, a) => { if (a.Data != null) l_ErrorBuilder.AppendLine(a.Data); };
                        lProcess.BeginErrorReadLine();
                        string l_Output = lProcess.StandardOutput.ReadToEnd();
                        lProcess.WaitForExit();

                        string l_Error = l_ErrorBuilder.ToString();
                        lProcess.Dispose();
                        // Only the collected error text is logged, under the same log id as the
                        // framework check result; the standard output read above is not logged.
                        Log.CLog.Log.AddLog(87, "DoSendNewFramework result for machine " + m_MachineName + " : " + l_Error);

                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            finally
            {
                SetDoingOperation(false, false);
            }
        }

        /// <summary>
        /// Shown on the UI thread through Invoke. The filter lists only files with the setup name
        /// from frmStart. On OK the path is used only if the file exists; otherwise the path stays
        /// as it was. Cancelling sets m_AcceptFrameworkUpgrade to false, which ends the upgrade for
        /// this and later runs.
        /// </summary>
        private void I_FindFrameworkSetup()
        {
            try
            {
                OpenFileDialog l_OpenFileDialog = new OpenFileDialog();
                l_OpenFileDialog.CheckFileExists = true;
                l_OpenFileDialog.Filter = ".NET Framework Setup (" + frmStart.FrameworkSetup + ")|" + frmStart.FrameworkSetup;
                l_OpenFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                l_OpenFileDialog.Title = "Find the .NET Framework setup";
                if (l_OpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (RenlaNix.CPing.Ping.FileExist(l_OpenFileDialog.FileName))
                        m_FrameworkInstallPath = l_OpenFileDialog.FileName;
                }
                else
                {
                    m_AcceptFrameworkUpgrade = false;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// A Yes answer accepts the upgrade and any other answer refuses it. Either way the asked
        /// flag is set afterwards, so the question is not repeated. If showing the box throws, the
        /// flag stays false and the next run asks again.
        /// </summary>
        private void I_AskToUpgradeFramework()
        {
            try
            {
                if (MessageBox.Show("Some machine need to be upgraded with the .NET Framework " + frmStart.FrameworkNeeded + ". Would you like to do it now ?", "Upgrade .NET Framework", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    m_AcceptFrameworkUpgrade = true;
                }
                else
                {
                    m_AcceptFrameworkUpgrade = false;
                }
                m_AcceptFrameworkUpgradeHasBeenAsked = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void label_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Focus is passed to the control two levels up, so a label never keeps keyboard
                // focus. A missing parent throws, and the exception is logged.
                Parent.Parent.Select();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void contextMenuStripMachineType_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The machine-type menu stays closed while the server form is read-only or the
                // client is running. The type can only be changed on a stopped client.
                if (m_frmServer.ReadOnly || !ClientStopped)
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void tsmiConfigureSerialNumber_Click(object sender, EventArgs e)
        {
            try
            {
                // The serial number wizard runs on a new thread with a maximum stack size of 10240
                // bytes, so the click handler returns at once.
                new System.Threading.Thread(ConfigureSerialNumber, 10240).Start();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The wizard gets the machine name and the serial number parameters held in
        /// m_RemoteInstallerInfos. If it returns true, the new number is written into
        /// m_RemoteInstallerInfos in place, not on a clone. The whole infos object is then queued
        /// as UpdateSerialNumber. A false result changes and sends nothing, and l_SerialNumber is
        /// not used.
        /// </summary>
        public void ConfigureSerialNumber()
        {
            uint l_SerialNumber = 0;
            string l_SerialNumberParameters = "";
            try
            {
                l_SerialNumberParameters = this.m_RemoteInstallerInfos.TorbetorSerialNumberParameters;
                IpdTORBETORSerialNumber.TORBETORSerialNumber l_TORBETORSerialNumber = new IpdTORBETORSerialNumber.TORBETORSerialNumber();
                if (l_TORBETORSerialNumber.ShowWizard(ParentForm, MachineName, l_SerialNumberParameters, out l_SerialNumber))
                {
                    m_RemoteInstallerInfos.SerialNumber = l_SerialNumber;
                    SetDoingOperation(true);
                    EnQueueCommand(new RemoteProtocol.Packet(RemoteProtocol.Protocol.Request.Action.UpdateSerialNumber, this.m_RemoteInstallerInfos));
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }

}
