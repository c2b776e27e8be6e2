/*
 * Drives the server form's workgroup view: detecting conflicts and warnings for each client and
 * colouring the status labels, context menus for a workgroup's database and installs, painting
 * workgroup backgrounds and client highlights, a progress bar fed from running operations, and a
 * queued background sender of versions. The client list m_alUCClient is locked around every walk
 * over it in this file, and m_WorkgroupOp, keyed by lowercase workgroup name, blocks database and
 * deploy actions while an operation runs. Workgroup names travel through control Tag values: a
 * label click stores the name or the label on a menu, and the menu item handlers read it back, so
 * the menu must be opened first. Sends reach clients either through the index-aligned queue that
 * DoSendVersion drains or through a separate multicast thread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using LorviDor;
using RenlaNix;
using System.Threading;
using System.Drawing;
using System.Net.Sockets;
using System.Xml.Serialization;
using RemoteProtocol;
using UserManager;
using ErrorManager;

namespace Remote_Installer
{
    public partial class frmServer : Form
    {
        #region Method

        #region Conflict detection

        /// <summary>
        /// Recomputes for every client whether it is in conflict or only needs attention, and
        /// resets then repaints the three status labels. Two passes over the client list share
        /// per-workgroup dictionaries. The first pass gathers duplicate NumUsers and LSM ownership
        /// overlaps. The second compares each client against the reference versions of its
        /// workgroup, checks serial numbers and writes the Conflict and Warning flags. Both passes
        /// run under the client-list lock, so other code locking the same list waits for the whole
        /// check.
        /// </summary>
        private void I_CheckColors()
        {
            // Reference values for the workgroup the second pass is currently walking; an empty
            // string means no reference has been taken yet for that package.
            string sworkGroup = "";
            string sIPDirectorVersion = "";
            string sSynchroDBVersion = "";
            string sRoutageVersion = "";
            string sIPDriveVersion = "";
            string sIPSchedulerVersion = "";
            string sIpApi = "";
            // bRestart marks a mismatch that only earns a warning, and bConflict marks a hard
            // conflict; both are reset for each client in the second pass.
            bool bRestart = false;
            bool bConflict = false;

            List<int> l_lNumUser = new List<int>();
            List<int> l_lSerialNumber = new List<int>();


            // Every call starts the labels green with a 'No conflict' tooltip, and only what the
            // passes below find turns them red again, so a conflict resolved since the last call
            // stops showing.
            toolStripStatusLabelNumUser.BackColor = Color.YellowGreen;
            toolStripStatusLabelNumUser.AutoToolTip = true;
            toolStripStatusLabelNumUser.ToolTipText = "No conflict";

            toolStripStatusLabelSynchroDB.BackColor = Color.YellowGreen;
            toolStripStatusLabelSynchroDB.AutoToolTip = true;
            toolStripStatusLabelSynchroDB.ToolTipText = "No conflict";

            toolStripStatusLabelSerialNumber.BackColor = Color.YellowGreen;
            toolStripStatusLabelSerialNumber.AutoToolTip = true;
            toolStripStatusLabelSerialNumber.ToolTipText = "No conflict";
            

            try
            {
                // Per lowercase workgroup, the NumUsers that occur on two or more Client_only
                // clients; NumUsers 3, 5, 3 in one workgroup leave {3} here.
                Dictionary<string, List<int>> l_dicWorkgroupNumuser = new Dictionary<string, List<int>>();
                // Per workgroup, every Client_only NumUser seen so far in the first pass; a second
                // sighting copies the value into the duplicate list above.
                Dictionary<string, List<int>> l_dicConflictByWorkgroup = new Dictionary<string, List<int>>();
                // Per workgroup, NumUsers of clients that claim an LSM already claimed by an
                // earlier client in the list.
                Dictionary<string, List<int>> l_dicLsmConflictWorkGroup = new Dictionary<string, List<int>>();
                // Filled only in the second pass: serial numbers already seen per workgroup, so a
                // later holder of the same number is caught.
                Dictionary<string, List<uint>> l_dicSerialNumberByWorkGroup = new Dictionary<string, List<uint>>();
                Dictionary<string, List<int>> l_dicSoftVersionConflictWorkGroup = new Dictionary<string, List<int>>();

                // Per workgroup, every LSM claimed so far in the first pass.
                Dictionary<string, List<int>> l_dicAllLsmConflictWorkGroup = new Dictionary<string, List<int>>();
                // Software name to reference version for Client_SynchroDB clients of the current
                // workgroup, emptied whenever the workgroup changes.
                Dictionary<string, string> l_dicSoftwares = new Dictionary<string, string>();

                int i;
                string l_lColor;
                int iNumlsm;
                int j;
                string _Workgroup;
                Version l_torbeTor;

                lock (m_alUCClient)
                {
                    // First pass: every dictionary gets an entry for the client's workgroup before
                    // any lookup, so the second pass can index them by workgroup without a key
                    // check.
                    for (i = 0; i < m_alUCClient.Count; i++)
                    {
                        l_lColor = m_alUCClient[i].WorkGroup.ToLower();
                        if (!l_dicWorkgroupNumuser.ContainsKey(l_lColor))
                        {
                            l_dicWorkgroupNumuser.Add(l_lColor, new List<int>());
                        }

                        if (!l_dicSoftVersionConflictWorkGroup.ContainsKey(l_lColor))
                        {
                            l_dicSoftVersionConflictWorkGroup.Add(l_lColor, new List<int>());
                        }

                        if (!l_dicAllLsmConflictWorkGroup.ContainsKey(l_lColor))
                        {
                            l_dicAllLsmConflictWorkGroup.Add(l_lColor, new List<int>());
                        }

                        if (!l_dicConflictByWorkgroup.ContainsKey(l_lColor))
                        {
                            l_dicConflictByWorkgroup.Add(l_lColor, new List<int>());
                        }

                        if (!l_dicSerialNumberByWorkGroup.ContainsKey(l_lColor))
                        {
                            l_dicSerialNumberByWorkGroup.Add(l_lColor, new List<uint>());
                        }

                        if (!l_dicLsmConflictWorkGroup.ContainsKey(l_lColor))
                        {
                            l_dicLsmConflictWorkGroup.Add(l_lColor, new List<int>());
                        }


                        // Only Client_only clients enter the NumUser duplicate search; clients in
                        // other modes are not counted.
                        if (m_alUCClient[i].ClientMode == ClientModes.Client_only)
                        {
                            if (l_dicConflictByWorkgroup[l_lColor].Contains(m_alUCClient[i].NumUser))
                            {
                                if (!l_dicWorkgroupNumuser[l_lColor].Contains(m_alUCClient[i].NumUser))
                                { l_dicWorkgroupNumuser[l_lColor].Add(m_alUCClient[i].NumUser); }
                            }
                            else
                            {
                                l_dicConflictByWorkgroup[l_lColor].Add(m_alUCClient[i].NumUser);
                            }


                        }

                        // LSM overlap counts only for Client_only clients that manage an explicit,
                        // non-empty LSM list. Example: client 1 manages LSMs 10 and 11, then
                        // client 2 manages 11; the all-LSM list becomes {10, 11} and only NumUser
                        // 2 is recorded, because the first claimant is never added.
                        if (m_alUCClient[i].ClientMode == ClientModes.Client_only && m_alUCClient[i].ShareLsmConfig ==
                            RenlaNix.CIPRemoteConstants.RessourceShareConfig.OnlyDfinedLsms && m_alUCClient[i].LsmToManage.Count > 0)
                        {
                            for (iNumlsm = 0; iNumlsm < m_alUCClient[i].LsmToManage.Count; iNumlsm++)
                            {
                                if (l_dicAllLsmConflictWorkGroup[l_lColor].Contains(m_alUCClient[i].LsmToManage[iNumlsm]))
                                {
                                    l_dicLsmConflictWorkGroup[l_lColor].Add(m_alUCClient[i].NumUser);
                                }
                                else
                                {
                                    l_dicAllLsmConflictWorkGroup[l_lColor].Add(m_alUCClient[i].LsmToManage[iNumlsm]);
                                }


                            }


                        }
                    }


                    // Second pass: reference values carry from one client to the next while the
                    // workgroup stays the same, so the first client of a run sets each reference
                    // and later clients are measured against it.
                    for (j = 0; j < m_alUCClient.Count; j++)
                    {
                        _Workgroup = m_alUCClient[j].WorkGroup.ToLower();
                        bConflict = false;
                        bRestart = false;
                        // References are cleared only when this client's workgroup differs from
                        // the previous client's. If clients of one workgroup are not adjacent in
                        // the list, that workgroup starts over with fresh references each time it
                        // reappears.
                        if (sworkGroup != _Workgroup)
                        {
                            sworkGroup = _Workgroup;
                            sIPDirectorVersion = "";
                            sSynchroDBVersion = "";
                            sIpApi = "";
                            sIPSchedulerVersion = "";
                            sIPDriveVersion = "";
                            sRoutageVersion = "";
                            l_lNumUser.Clear();
                            l_lSerialNumber.Clear();
                            l_dicSoftwares.Clear();
                        }

                        if (m_alUCClient[j].ClientMode == ClientModes.Client_only)
                        {
                            // Same pattern for each package. With a reference set, any different
                            // version warns, including 'Not Installed'. Without one, an installed
                            // version becomes the reference and 'Not Installed' warns. Example:
                            // versions 2.1, 2.1, 2.3 warn on the third client only.
                            if (sIPDirectorVersion != "")
                            {
                                if (sIPDirectorVersion != m_alUCClient[j].IPDirectorVersion)
                                {
                                    bRestart = true;
                                }
                            }
                            else
                            {
                                if (m_alUCClient[j].IPDirectorVersion != "Not Installed")
                                {
                                    sIPDirectorVersion = m_alUCClient[j].IPDirectorVersion;
                                }
                                else
                                {
                                    bRestart = true;
                                }
                            }
                        }
                        if (m_alUCClient[j].ClientMode == ClientModes.Client_only)
                        {

                            if (sSynchroDBVersion != "")
                            {
                                if (sSynchroDBVersion != m_alUCClient[j].SynchroDBVersion)
                                {
                                    bRestart = true;
                                }
                            }
                            else
                            {
                                if (m_alUCClient[j].SynchroDBVersion != "Not Installed")
                                {
                                    sSynchroDBVersion = m_alUCClient[j].SynchroDBVersion;
                                }
                                else
                                {
                                    bRestart = true;
                                }
                            }
                        }

                        if (m_alUCClient[j].ClientMode == ClientModes.Client_only)
                        {
                            if (sIPSchedulerVersion != "")
                            {
                                if (sIPSchedulerVersion != m_alUCClient[j].IPSchedulerVersion)
                                {
                                    bRestart = true;
                                }
                            }
                            else
                            {
                                if (m_alUCClient[j].IPSchedulerVersion != "Not Installed")
                                {
                                    sIPSchedulerVersion = m_alUCClient[j].IPSchedulerVersion;
                                }
                                else
                                {
                                    bRestart = true;
                                }
                            }
                        }

                        if (m_alUCClient[j].ClientMode == ClientModes.Client_only)
                        {
                            if (sRoutageVersion != "")
                            {
                                if (sRoutageVersion != m_alUCClient[j].RoutageVersion)
                                {
                                    bRestart = true;
                                }
                            }
                            else
                            {
                                if (m_alUCClient[j].RoutageVersion != "Not Installed")
                                {
                                    sRoutageVersion = m_alUCClient[j].RoutageVersion;
                                }
                                else
                                {
                                    bRestart = true;
                                }
                            }
                        }

                        // IPDrive is compared for every mode except SynchroDB_only and
                        // Client_SynchroDB, so Client_only and Server_only clients share one
                        // IPDrive reference.
                        if (m_alUCClient[j].ClientMode != ClientModes.SynchroDB_only && m_alUCClient[j].ClientMode !=
                            ClientModes.Client_SynchroDB)
                        {
                            if (sIPDriveVersion != "")
                            {
                                if (sIPDriveVersion != m_alUCClient[j].IPDriveVersion)
                                {
                                    bRestart = true;
                                }
                            }
                            else
                            {
                                if (m_alUCClient[j].IPDriveVersion != "Not Installed")
                                {
                                    sIPDriveVersion = m_alUCClient[j].IPDriveVersion;
                                }
                                else
                                {
                                    bRestart = true;
                                }
                            }
                        }


                        // IpAPI is compared for every mode except Server_only and
                        // Client_SynchroDB. A missing IpAPI with no reference yet warns only when
                        // the workgroup has a SynchroDB reference.
                        if (m_alUCClient[j].ClientMode != ClientModes.Server_only && m_alUCClient[j].ClientMode != ClientModes.Client_SynchroDB)
                        {
                            if (sIpApi != "")
                            {
                                if (sIpApi != m_alUCClient[j].IpAPIVersion)
                                {
                                    bRestart = true;
                                }
                            }
                            else
                            {
                                if (m_alUCClient[j].IpAPIVersion != "Not Installed")
                                {
                                    sIpApi = m_alUCClient[j].IpAPIVersion;
                                }
                                else if (sSynchroDBVersion.Length > 0)
                                {
                                    // sSynchroDBVersion is set only by Client_only clients earlier
                                    // in the same workgroup run. A string Version cannot parse
                                    // throws here, and the catch at the end stops the pass.
                                    l_torbeTor = new Version(sSynchroDBVersion);
                                    // The reference is compared as a whole version: 5.70 or later
                                    // flags the missing IpAPI, while 5.69 does not.
                                    if (l_torbeTor >= new Version(5, 70))
                                        bRestart = true;
                                }


                            }
                        }

                        // Client_SynchroDB clients are compared per software name: the first value
                        // seen for a name in the workgroup becomes its reference, and any later
                        // different value warns.
                        if (m_alUCClient[j].ClientMode == ClientModes.Client_SynchroDB)
                        {
                            foreach (var item in m_alUCClient[j].OtherConfig.Softwares)
                            {
                                if (l_dicSoftwares.ContainsKey(item.Key))
                                {
                                    if (l_dicSoftwares[item.Key] != item.Value)
                                    { bRestart = true; }
                                }
                                else
                                {
                                    l_dicSoftwares.Add(item.Key, item.Value);
                                }
                            }
                        }


                        #region NumUser Conflict detection
                        // Runs only when both start-up options are on. Every Client_only client
                        // whose NumUser is in the duplicate list is marked, so all holders of a
                        // shared NumUser turn red, not just the later ones. Each hit rewrites the
                        // tooltip, which therefore names the last workgroup found.
                        if (frmStart.CheckRoutingConfig && frmStart.CheckNumUser && m_alUCClient[j].ClientMode == ClientModes.Client_only)
                        {
                            if (!l_lNumUser.Contains(m_alUCClient[j].NumUser))
                                l_lNumUser.Add(m_alUCClient[j].NumUser);

                            if (l_dicWorkgroupNumuser.ContainsKey(_Workgroup))
                            {
                                if (l_dicWorkgroupNumuser[_Workgroup].Contains(m_alUCClient[j].NumUser))
                                {
                                    bConflict = true;
                                    toolStripStatusLabelNumUser.BackColor = Color.Red;
                                    toolStripStatusLabelNumUser.ToolTipText = string.Format("NumUser conflict detected in workgroup '{0}'", sworkGroup);
                                }
                            }
                        }
                        #endregion



                        #region Synchro conflict

                        // The tooltip keeps the first workgroup found in conflict. Later clients
                        // with LSM overlap are still marked Conflict but do not rewrite the label.
                        if (m_alUCClient[j].ShareLsmConfig ==
                            RenlaNix.CIPRemoteConstants.RessourceShareConfig.OnlyDfinedLsms && m_alUCClient[j].LsmToManage.Count > 0 && l_dicLsmConflictWorkGroup[_Workgroup].Contains(m_alUCClient[j].NumUser))
                        {
                            if (toolStripStatusLabelSynchroDB.BackColor != Color.Red)
                            {
                                toolStripStatusLabelSynchroDB.BackColor = Color.Red; toolStripStatusLabelSynchroDB.ToolTipText = string.Format("Some servers are managed by more than one SynchroDB in workgroup '{0}'", sworkGroup);
                            }
                            // The lookup is by NumUser, so a client is flagged when its NumUser
                            // was recorded for an LSM overlap in the first pass.
                            bConflict = true;
                        }
                        #endregion
                        // uint.MaxValue skips the serial-number check for this client entirely; 0
                        // is treated as no serial number configured.
                        if (m_alUCClient[j].SerialNumber != uint.MaxValue)
                        {
                            if (m_alUCClient[j].SerialNumber > 0)
                            {

                                // The first client with a number records it and stays clean; each
                                // later client in the workgroup with the same number is a
                                // conflict. Unlike the NumUser check, this covers clients of every
                                // mode.
                                if (l_dicSerialNumberByWorkGroup[_Workgroup].Contains(m_alUCClient[j].SerialNumber))
                                {
                                    if (toolStripStatusLabelSerialNumber.BackColor != Color.Red)
                                    {
                                        toolStripStatusLabelSerialNumber.BackColor = Color.Red;
                                        toolStripStatusLabelSerialNumber.ToolTipText = string.Format("Serial number conflict detected in workgroup '{0}'", sworkGroup);
                                    }
                                    bConflict = true;
                                }
                                else
                                {
                                    l_dicSerialNumberByWorkGroup[_Workgroup].Add(m_alUCClient[j].SerialNumber);
                                }
                            }
                            else
                            {
                                // A zero serial number is a conflict of its own; as with the other
                                // label messages here, the first workgroup found keeps the
                                // tooltip.
                                if (toolStripStatusLabelSerialNumber.BackColor != Color.Red)
                                {
                                    toolStripStatusLabelSerialNumber.BackColor = Color.Red;
                                    toolStripStatusLabelSerialNumber.ToolTipText = string.Format("Some machines do not have any serial number configured in workgroup '{0}'", sworkGroup);
                                }
                                bConflict = true;
                            }
                        }


                        // A client reporting an uninstalled service gets a warning even when every
                        // compared version matches.
                        if (m_alUCClient[j].IsOneServiceNotInstalled)
                        { bRestart = true; }

                        // A conflict takes priority: Conflict is set and Warning is left as it
                        // was. A warning alone clears Conflict and sets Warning, and a clean
                        // client has both cleared.
                        if (bConflict || bRestart)
                        {
                            if (bConflict)
                                m_alUCClient[j].Conflict = true;
                            else
                            {
                                m_alUCClient[j].Conflict = false;
                                m_alUCClient[j].Warning = true;
                            }


                        }
                        else
                        {
                            m_alUCClient[j].Warning = false;
                            m_alUCClient[j].Conflict = false;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception, such as from an unparsable version, stops the pass. Clients not
                // yet reached keep their flags from the previous call, and the labels keep
                // whatever this call had set before the failure.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handles clicks on a workgroup's database label, whose Tag holds the workgroup name; a
        /// red BackGroundColorFrom is passed on as a database conflict. A left click opens the
        /// database editor directly. A right click opens the database context menu, but only while
        /// no operation runs on the workgroup.
        /// </summary>
        private void ldataBaseServer_MouseClick(object sender, MouseEventArgs e)
        {
            string sWorkgroup = "";
            IpdLabel lLabelSender = null;
            try
            {
                if (sender is IpdLabel)
                {
                    lLabelSender = (IpdLabel)sender;
                    sWorkgroup = (string)lLabelSender.Tag;



                }

                if (e.Button == MouseButtons.Left)
                {
                    ConfigureDataBaseForWorkGroup(sWorkgroup, lLabelSender.BackGroundColorFrom == Color.Red);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // m_WorkgroupOp is keyed by lowercase workgroup name; a missing key counts as
                    // no operation running.
                    if (!m_WorkgroupOp.ContainsKey(sWorkgroup.ToLower()) || !m_WorkgroupOp[sWorkgroup.ToLower()])
                    {
                        if (lLabelSender != null)
                        {
                            // Red disables every database action. Any other colour enables them
                            // all, with upgrade enabled only when the label is orange.
                            if (lLabelSender.BackGroundColorFrom != Color.Red)
                            {
                                toolStripMenuItemDBBackup.Enabled = true;
                                toolStripMenuItemDBRestore.Enabled = true;
                                toolStripMenuItemDBExcecScript.Enabled = true;
                                toolStripMenuItemDBClean.Enabled = true;
                                toolStripMenuItemDBUpgradeDatabase.Enabled = lLabelSender.BackGroundColorFrom == Color.Orange;
                            }
                            else
                            {
                                toolStripMenuItemDBBackup.Enabled = false;
                                toolStripMenuItemDBRestore.Enabled = false;
                                toolStripMenuItemDBExcecScript.Enabled = false;
                                toolStripMenuItemDBClean.Enabled = false;
                                toolStripMenuItemDBUpgradeDatabase.Enabled = false;
                            }

                            // The label is kept on the menu's Tag so that menu item handlers such
                            // as toolStripMenuItemDBConfigure_Click know which workgroup was
                            // clicked.
                            contextMenuStripDataBase.Tag = lLabelSender;
                            contextMenuStripDataBase.Show(Cursor.Position);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Toggles a workgroup's expanded state: label text '+' expands and any other text
        /// collapses. The key is the label's Tag exactly as stored, not lowercased, and
        /// Redraw(true) then lays the view out again.
        /// </summary>
        private void lPlus_Click(object sender, EventArgs e)
        {

            try
            {
                if (((Label)sender).Text == "+")
                {
                    m_IsWorkGroupVisible[(string)((Label)sender).Tag] = true;

                }
                else
                {
                    m_IsWorkGroupVisible[(string)((Label)sender).Tag] = false;

                }

                Redraw(true);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion


        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread and posts I_DoAddClient to the start form's UI thread about
        /// every 300 ms, without waiting for it to run. Other exceptions are logged and the loop
        /// goes on; only a thread abort ends it.
        /// </summary>
        private void doRefreshPB()
        {
            try
            {
                do
                {
                    try
                    {
                        frmStart.Instance.BeginInvoke(new CCShowDelegate.DelegateDo(I_DoAddClient));


                    }

                    catch (System.Threading.ThreadAbortException) { return; }
                    catch (Exception ex)
                    {
                        Log.CLog.Log.AddException(m_LogType, ex);
                    }
                    Thread.Sleep(300);
                }
                while (true);
            }
            catch (System.Threading.ThreadAbortException) { }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Refreshes the shared progress bar from the sums over all clients with a running
        /// operation. Example: clients at 30/100 and 50/200 give Maximum 300 and Value 80.
        /// </summary>
        private void I_DoAddClient()
        {
            try
            {
                int ivalue = 0;
                int iMax = 0;
                lock (m_alUCClient)
                {
                    for (int i = 0; i < m_alUCClient.Count; i++)
                    {
                        if (m_alUCClient[i].isDoingOperation)
                        {
                            ivalue += m_alUCClient[i].OperationValue;
                            iMax += m_alUCClient[i].OperationMaximum;
                        }
                    }
                }

                // With nothing running, a visible bar is first filled to Maximum and hidden on the
                // next tick, so the finished state stays on screen for one refresh interval.
                if (iMax == 0)
                {
                    if (toolStripProgress.Visible)
                    {
                        if (toolStripProgress.Value != toolStripProgress.Maximum)
                        {
                            toolStripProgress.Value = toolStripProgress.Maximum;
                        }
                        else
                        {
                            toolStripProgress.Visible = false;
                        }
                    }
                }

                else
                {
                    if (!toolStripProgress.Visible)
                        toolStripProgress.Visible = true;
                    // Maximum is set before Value so the new Value fits the range, since WinForms
                    // rejects a Value above Maximum.
                    toolStripProgress.Maximum = iMax;
                    toolStripProgress.Value = ivalue;
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Returns the NumUser of every client, of any mode, whose workgroup matches after
        /// lowercasing both names. Order follows the list and duplicates are kept. The list comes
        /// back empty when nothing matches or when an exception is logged before any match.
        /// </summary>
        public List<int> GetNumUserOnWorkGroup(string _WorkGroup)
        {
            List<int> l_lResult = new List<int>();

            try
            {
                lock (m_alUCClient)
                {
                    for (int i = 0; i < m_alUCClient.Count; i++)
                    {
                        if (m_alUCClient[i].WorkGroup.ToLower() == _WorkGroup.ToLower())
                        {
                            l_lResult.Add(m_alUCClient[i].NumUser);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return l_lResult;
        }

        #region "Database menu"
        /// <summary>
        /// Takes the label that the right-click handler stored on contextMenuStripDataBase.Tag, so
        /// this works only after that menu was opened from a database label.
        /// </summary>
        private void toolStripMenuItemDBConfigure_Click(object sender, EventArgs e)
        {
            try
            {
                IpdLabel l_Label = (IpdLabel)contextMenuStripDataBase.Tag;
                this.ConfigureDataBaseForWorkGroup((string)l_Label.Tag, l_Label.BackGroundColorFrom == Color.Red);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Opens the database editor for a workgroup and, on OK, pushes the edited database to
        /// every client of that workgroup. Nothing happens while an operation runs on the
        /// workgroup.
        /// </summary>
        private void ConfigureDataBaseForWorkGroup(string WorkGroup, bool HasConflict)
        {
            try
            {
                if (!m_WorkgroupOp.ContainsKey(WorkGroup.ToLower()) || !m_WorkgroupOp[WorkGroup.ToLower()])
                {
                    DataBase l_DataBase = null;
                    // Holds the negated result of AreClientStopped. It is passed to frmEditConfig,
                    // and in the conflict branch a true value ends the method before any dialog.
                    bool l_AreClientStopped = !this.AreClientStopped(WorkGroup.ToLower(), HasConflict);
                    if (!HasConflict) //Retrieve the unique database (no conflict)
                    {
                        // Without a conflict the loop does not stop at the first match, so the
                        // database of the last matching client is cloned. If no client has one,
                        // l_DataBase stays null and the editor starts without a database.
                        lock (m_alUCClient)
                        {
                            for (int i = 0; i < m_alUCClient.Count; i++)
                            {
                                if (WorkGroup.ToLower() == m_alUCClient[i].WorkGroup.ToLower() && m_alUCClient[i].DataBase != null)
                                {
                                    l_DataBase = m_alUCClient[i].DataBase.Clone();
                                }
                            }
                        }
                    }
                    else //Conflict: The user can choose an existing database
                    {
                        // In a conflict the user picks one of the workgroup's databases;
                        // cancelling the chooser or a true l_AreClientStopped ends the method
                        // without opening the editor.
                        if (!l_AreClientStopped)
                        {
                            // Distinct databases of the workgroup; Contains uses Equals, so equal
                            // databases from several clients appear once. Sort needs comparable
                            // entries and fixes the order shown in the chooser.
                            ArrayList l_alDataBase = new ArrayList();
                            lock (m_alUCClient)
                            {
                                for (int i = 0; i < m_alUCClient.Count; i++)
                                {
                                    if (WorkGroup.ToLower() == m_alUCClient[i].WorkGroup.ToLower() && m_alUCClient[i].DataBase != null && !l_alDataBase.Contains(m_alUCClient[i].DataBase))
                                    {
                                        l_alDataBase.Add(m_alUCClient[i].DataBase);
                                    }
                                }
                            }
                            l_alDataBase.Sort();
                            this.m_OpenedForm = new frmChooseDatabase(l_alDataBase);

                            if (m_OpenedForm.ShowDialog() == DialogResult.OK)
                            {
                                // The chooser received this same sorted list, so its SelectedIndex
                                // indexes it directly. The chosen object is passed as the client
                                // holds it, not through Clone.
                                l_DataBase = (DataBase)l_alDataBase[((frmChooseDatabase)m_OpenedForm).SelectedIndex];
                            }
                            else
                            { return; }
                        }
                        else
                        {
                            return;
                        }

                    }


                    // The editor gets the workgroup name in its given case and starts from
                    // l_DataBase.
                    m_OpenedForm = new frmEditConfig(frmEditConfig.EditMode.DataBase, "", WorkGroup, l_AreClientStopped);
                    ((frmEditConfig)m_OpenedForm).DataBase = l_DataBase;

                    m_OpenedForm.ShowDialog();

                    // On OK every client of the workgroup, matched by lowercase name, receives the
                    // editor's DataBase; any other result changes no client.
                    if (m_OpenedForm.DialogResult == DialogResult.OK)
                    {
                        lock (m_alUCClient)
                        {
                            for (int i = 0; i < m_alUCClient.Count; i++)
                            {
                                if (WorkGroup.ToLower() == m_alUCClient[i].WorkGroup.ToLower())
                                { m_alUCClient[i].UpdateDatabase(((frmEditConfig)m_OpenedForm).DataBase); }
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region UCClient drawing
        private void frmServer_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Paints the client panel background. A rounded fill goes under each workgroup panel
        /// first, then an outline or fill around each control in m_ControltoDraw, so highlights lie
        /// on top of the workgroup backgrounds. Both collections are locked while they are read.
        /// </summary>
        private void pUCControls_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                int i;
                Point pDraw;
                if (m_lWorkGroupPanels != null)
                {
                    lock (m_lWorkGroupPanels)
                    {
                        for (i = 0; i < m_lWorkGroupPanels.Count; i++)
                        {
                            if (m_lWorkGroupPanels[i] != null)
                            {
                                // The shape is 5 px smaller than the panel in width and height,
                                // leaving a gap between neighbouring panels. rr is a form field
                                // reused by both loops.
                                rr = new RoundedRectangle(m_lWorkGroupPanels[i].Location, new System.Drawing.Size((m_lWorkGroupPanels[i].Size.Width - 5), (m_lWorkGroupPanels[i].Size.Height - 5)), RoundedCorner.All, 16f);
                                e.Graphics.FillPath(CWorkGroupBrush, rr.ToGraphicsPath());
                            }
                        }
                    }
                }
                if (this.m_ControltoDraw != null)
                {
                    lock (m_ControltoDraw)
                    {
                        Dictionary<Control, Color>.Enumerator l_Enum = this.m_ControltoDraw.GetEnumerator();
                        while (l_Enum.MoveNext())
                        {
                            pDraw = l_Enum.Current.Key.Location;
                            if (l_Enum.Current.Key.Parent != null)
                            {
                                // The control's location is relative to its parent, so adding the
                                // parent's location shifts it outward by one level. The -2, -2
                                // offset and the +4 size then leave a 2 px margin on each side.
                                // Example: a 100x20 control at (10,5) in a parent at (50,40) gets
                                // a 104x24 shape at (58,43). Controls with no parent are not
                                // drawn.
                                pDraw.Offset(l_Enum.Current.Key.Parent.Location);
                                pDraw.Offset(new Point(-2, -2));



                                Color l_color = l_Enum.Current.Value;
                                rr = new RoundedRectangle(pDraw, new System.Drawing.Size(l_Enum.Current.Key.Size.Width + 4, l_Enum.Current.Key.Size.Height + 4), RoundedCorner.All, 2048f);


                                // Color.Transparent means outline only, drawn with a black pen;
                                // any other colour fills the shape.
                                if (l_color != Color.Transparent)
                                {

                                    using (SolidBrush l_brush = new SolidBrush(l_color))
                                    {
                                        e.Graphics.FillPath(l_brush, rr.ToGraphicsPath());
                                        l_brush.Dispose();
                                    }


                                }
                                else
                                {
                                    using (Pen pen = new Pen(Color.Black))
                                    {
                                        e.Graphics.DrawPath(pen, rr.ToGraphicsPath());
                                        pen.Dispose();
                                    }

                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Opens the install menu for the workgroup named in the label's Tag. Both menu items get
        /// the name in its original case for their own handlers. They are disabled if any client of
        /// that workgroup is running an operation.
        /// </summary>
        private void lVersions_Click(object sender, MouseEventArgs e)
        {
            try
            {

                if (sender is Label && ((Label)sender).Tag is string)
                {
                    string l_Workgroup = (string)((Label)sender).Tag;
                    this.ToolStripMenuItemInstallPackage.Tag = l_Workgroup;
                    this.ToolStripMenuIteminstallRemoteInstallerVersion.Tag = l_Workgroup;
                    l_Workgroup = l_Workgroup.ToLower();

                    this.ToolStripMenuItemInstallPackage.Enabled = true;
                    this.ToolStripMenuIteminstallRemoteInstallerVersion.Enabled = true;
                    lock (m_alUCClient)
                    {
                        for (int i = 0; i < m_alUCClient.Count; i++)
                        {
                            if (m_alUCClient[i].WorkGroup.ToLower() == l_Workgroup.ToLower() && m_alUCClient[i].isDoingOperation)
                            {
                                this.ToolStripMenuItemInstallPackage.Enabled = false;
                                this.ToolStripMenuIteminstallRemoteInstallerVersion.Enabled = false;
                                break;
                            }
                        }
                    }


                    this.contextMenuStripInstallVersion.Show(System.Windows.Forms.Cursor.Position, ToolStripDropDownDirection.BelowRight);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The Tag was set by lVersions_Click to the workgroup name; a missing or non-string Tag
        /// does nothing.
        /// </summary>
        private void ToolStripMenuItemInstallPackage_Click(object sender, EventArgs e)
        {
            try
            {

                if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag is string)
                {
                    string l_sWorkgroup = (string)((ToolStripMenuItem)sender).Tag;
                    this.SendPackageToWorkGroupWithMulticast(l_sWorkgroup);
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same Tag rule as the package item, but sends the installer version instead of a package.
        /// </summary>
        private void ToolStripMenuIteminstallRemoteInstallerVersion_Click(object sender, EventArgs e)
        {
            try
            {

                if (sender is ToolStripMenuItem && ((ToolStripMenuItem)sender).Tag is string)
                {
                    string l_sWorkgroup = (string)((ToolStripMenuItem)sender).Tag;
                    this.SendRIVersionToWorkGroup(l_sWorkgroup);
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Deploys a chosen .ipd package to a workgroup when no operation is running and
        /// AreClientStopped reports the workgroup stopped. A workgroup of exactly one client goes
        /// through the unicast send queue. Otherwise multicast-capable clients are prepared and a
        /// new thread sends to them together, while clients that disallow multicast get SendVersion
        /// directly.
        /// </summary>
        private void SendPackageToWorkGroupWithMulticast(string _Workgroup)
        {
            try
            {
                if (!m_WorkgroupOp.ContainsKey(_Workgroup.ToLower()) || !m_WorkgroupOp[_Workgroup.ToLower()])
                {
                    if (this.AreClientStopped(_Workgroup.ToLower()))
                    {
                        OpenFileDialog ofd = new OpenFileDialog();
                        ofd.Multiselect = false;
                        ofd.Title = string.Format("Select package to deploy on Workgroup '{0}'", _Workgroup);
                        // The dialog title keeps the given case; from here on the name is
                        // lowercased for comparisons.
                        _Workgroup = _Workgroup.ToLower();
                        ofd.Filter = "Package (*.ipd)|*.ipd";
                        // Continues only if the user confirmed and CPing.Ping.FileExist reports
                        // the file present.
                        if (ofd.ShowDialog() == DialogResult.OK && CPing.Ping.FileExist(ofd.FileName))
                        {
                            int iNumOfClientsInWorkGroup = 0;
                            lock (m_alUCClient)
                            for (int i = 0; i < m_alUCClient.Count; i++)
                            {
                                if (m_alUCClient[i].WorkGroup.ToLower() == _Workgroup.ToLower())
                                {
                                    iNumOfClientsInWorkGroup++;
                                }
                            }
                            // One client takes the queued unicast path. With zero clients the else
                            // branch runs and starts the multicast thread with an empty list.
                            if (iNumOfClientsInWorkGroup == 1)
                            {
                                ucClient l_ucClient = null;
                                lock (m_alUCClient)
                                {
                                    for (int i = 0; i < m_alUCClient.Count; i++)
                                    {
                                        if (m_alUCClient[i].WorkGroup.ToLower() == _Workgroup.ToLower())
                                        {
                                            l_ucClient = m_alUCClient[i];
                                            break;
                                        }
                                    }
                                }
                                // The send counter is reset before queueing;
                                // AddClientToSendVersion drops the request if the client is
                                // already updating or receiving.
                                l_ucClient.ResetSendCounter();
                                this.AddClientToSendVersion(l_ucClient, ofd.FileName);
                            }
                            else
                            {
                                List<ucClient> l_lClients = new List<ucClient>();
                                lock (m_alUCClient)
                                {
                                    for (int i = 0; i < m_alUCClient.Count; i++)
                                    {
                                        if (m_alUCClient[i].WorkGroup.ToLower() == _Workgroup.ToLower())
                                        {
                                            // Three outcomes per client. Multicast allowed and no
                                            // unicast update running joins the multicast group.
                                            // Multicast allowed during a unicast update is
                                            // skipped. Multicast not allowed gets SendVersion
                                            // here, on the calling thread while the lock is held.
                                            if (!m_alUCClient[i].MulticastIsNoAllowed)
                                            {
                                                if (!m_alUCClient[i].ISUpdatingRIUnicast)
                                                {
                                                    m_alUCClient[i].ISUpdatingRIMulticast = true;
                                                    m_alUCClient[i].ServerWillSendPackageByMulticast(ofd.FileName);
                                                    l_lClients.Add(m_alUCClient[i]);
                                                }
                                            }
                                            else
                                                m_alUCClient[i].SendVersion(ofd.FileName, 0);
                                        }
                                    }
                                }

                                // The multicast send runs on its own thread with the file, the
                                // prepared clients and the Package type.
                                new Thread(new ParameterizedThreadStart(DoSendVersionWithMulticast)).Start(new SendVersionParams(ofd.FileName,
                                   l_lClients, SendVersionTypes.Package));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Send version

        /// <summary>
        /// Queues a version send for one client. m_ListOfRemoteInstallerToSendVersion and
        /// m_ListOfRemoteInstallerToSendVersionVersion stay index-aligned: entry k of the second is
        /// the file for client k of the first. Both change only under the lock on the first.
        /// </summary>
        public void AddClientToSendVersion(ucClient _Client, string _Version)
        {
            Log.CLog.Log.AddLog(m_LogType, string.Format("AddClientToSendVersion : {0} version {1}", _Client.NumUser, _Version));
            try
            {
                lock (m_ListOfRemoteInstallerToSendVersion)
                {
                    // A client busy with a multicast or unicast update, or receiving a version, is
                    // ignored: nothing is queued and the worker is not signalled.
                    if (!_Client.ISUpdatingRIMulticast && !_Client.ISUpdatingRIUnicast && !_Client.ReceivingVersion)
                    {
                        if (!m_ListOfRemoteInstallerToSendVersion.Contains(_Client))
                        {
                            m_ListOfRemoteInstallerToSendVersion.Add(_Client);
                            m_ListOfRemoteInstallerToSendVersionVersion.Add(_Version);
                        }
                        else
                        {
                            // A client already queued keeps its place and only its file is
                            // replaced, so the newest request wins. Example: queue [A:v1, B:v2]
                            // plus A with v3 gives [A:v3, B:v2].
                            int Indx = m_ListOfRemoteInstallerToSendVersion.IndexOf(_Client);
                            if (Indx >= 0)
                            {
                                m_ListOfRemoteInstallerToSendVersionVersion[Indx] = _Version;
                            }
                        }

                        // Wakes DoSendVersion at once instead of at its next 5 s timeout.
                        m_AutoResetEventSendVersion.Set();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Worker loop for the send queue; the 5 s wait timeout means the queue is also checked
        /// when no signal comes.
        /// </summary>
        private void DoSendVersion()
        {
            try
            {
                do
                {
                    //Wait for signal
                    m_AutoResetEventSendVersion.WaitOne(5000);

                    // Count is read again inside the lock before the head is touched, because this
                    // first read is made without the lock.
                    while (m_ListOfRemoteInstallerToSendVersion.Count > 0)
                    {
                        lock (m_ListOfRemoteInstallerToSendVersion)
                        {
                            if (m_ListOfRemoteInstallerToSendVersion.Count > 0)
                            {
                                Log.CLog.Log.AddLog(m_LogType, string.Format("DoSendVersion : Send version to: {0}", m_ListOfRemoteInstallerToSendVersion[0].NumUser));
                                // SendVersion runs while the lock is held, so
                                // AddClientToSendVersion callers wait until it returns. Success
                                // removes the head from both lists.
                                if (m_ListOfRemoteInstallerToSendVersion[0].SendVersion(m_ListOfRemoteInstallerToSendVersionVersion[0], 0))
                                {
                                    m_ListOfRemoteInstallerToSendVersion.RemoveAt(0);
                                    m_ListOfRemoteInstallerToSendVersionVersion.RemoveAt(0);
                                }
                                else
                                {
                                    // Failure moves the head to the tail of both lists, keeping
                                    // them aligned and letting other clients try first. Example:
                                    // [A, B] with A failing becomes [B, A].
                                    ucClient l_ucClient = m_ListOfRemoteInstallerToSendVersion[0];
                                    string l_sVersion = m_ListOfRemoteInstallerToSendVersionVersion[0];
                                    m_ListOfRemoteInstallerToSendVersion.RemoveAt(0);
                                    m_ListOfRemoteInstallerToSendVersionVersion.RemoveAt(0);
                                    m_ListOfRemoteInstallerToSendVersion.Add(l_ucClient);
                                    m_ListOfRemoteInstallerToSendVersionVersion.Add(l_sVersion);
                                }

                            }
                        }

                        // The pause is outside the lock, so new requests can be queued between
                        // attempts; consecutive attempts are at least 5 s apart.
                        System.Threading.Thread.Sleep(5000);
                    }
                }
                while (true);
            }
            catch (System.Threading.ThreadAbortException) { }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Posts the message to I_SetLabelSendVersionMsg on the form's UI thread without waiting,
        /// so worker threads such as the send loops can call it. A failure to post, for example
        /// before the form has a handle, is logged.
        /// </summary>
        private void SetLabelSendVersionMsg(string _message)
        {
            try
            {
                this.BeginInvoke(new CCShowDelegate.DelegateDoWithString(I_SetLabelSendVersionMsg), new object[] { _message });
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #endregion
    }
}
