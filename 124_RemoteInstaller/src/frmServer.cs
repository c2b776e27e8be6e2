/*
 * Rebuilds the server form's machine list: a timer tick marshals a redraw onto the UI thread and
 * skips the work if a redraw is already in progress. The redraw sorts the shared client list,
 * throws away the previous workgroup panels, and builds one panel per run of clients that share a
 * workgroup, compared case-insensitively. Each panel gets header labels, a database check for
 * conflicts or a wrong version, and the client controls laid out below. Status bar labels and the
 * summary text are reset and then recomputed, and the saved scroll position is restored. Separate
 * entry points queue a per-workgroup application version comparison and a colour check on
 * frmStart's UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CLog = Log.CLog;
using RenlaNix;
using NetConfiguration;
using System.Security.Principal;
using System.Management;
using RemoteProtocol;
using IpdDataObject;
using System.Runtime.Remoting;
using CIpDbParamManager;
using Evnetro;
using LorviDor;
using IpdTORBETORSerialNumber;
using System.Timers;

namespace Remote_Installer
{
    public partial class frmServer : Form
    {
        /// <summary>
        /// Each tick stops m_TimerDisplayTempo in the outer finally, so one Start gives at most one
        /// redraw from this handler. The timer is a System.Timers timer, so the tick may run on a
        /// worker thread and overlap a previous tick. Every exception is swallowed here.
        /// </summary>
        private void TimerDisplayTempo_Tick(object sender, ElapsedEventArgs e)
        {
            try
            {
                // iOkAction is set only inside the lock, so the check of TimerDisplayTempoRunning
                // and the claim on it happen as one step. If two ticks overlap, only one of them
                // does the redraw.
                bool iOkAction = false;
                lock (TimerDisplayTempoRunningLock)
                {
                    if (TimerDisplayTempoRunning)
                        return;
                    TimerDisplayTempoRunning = true;
                    iOkAction = true;
                }
                // The return inside the lock still runs the outer finally, so a tick that is
                // skipped because a redraw is running also stops the timer.
                if (iOkAction)
                {
                    try
                    {

                        // Invoke is synchronous, so the running flag is cleared only after
                        // I_Redraw has finished on the UI thread. InvokeRequired is read on this
                        // form, but the marshalling goes through frmStart.Instance.
                        if (this.InvokeRequired)
                            frmStart.Instance.Invoke(new CCShowDelegate.DelegateDo(I_Redraw));
                        else
                            I_Redraw();
                    }
                    catch { }
                    finally
                    {
                        // This sits in a finally so the flag is cleared even when Invoke or
                        // I_Redraw throws. Otherwise every later tick would return early and the
                        // list would never be redrawn again.
                        lock (TimerDisplayTempoRunningLock)
                        {
                            TimerDisplayTempoRunning = false;
                        }
                    }
                }
            }
            catch { }
            finally
            {
                m_TimerDisplayTempo.Stop();
            }
        }

        /// <summary>
        /// Rebuilds every workgroup panel from scratch, under locks on m_alUCClient and then
        /// m_lWorkGroupPanels. Only the ucClient controls survive from one redraw to the next, and
        /// they are re-parented into the new panels. The finally always resumes layout and sets
        /// m_mreWriteMachineList, also when the form is minimized or the rebuild throws.
        /// </summary>
        private void I_Redraw()
        {
            try
            {
                // While minimized nothing is rebuilt, but the finally still signals
                // m_mreWriteMachineList.
                if (WindowState != FormWindowState.Minimized)
                {
                    // A refresh from the menu jumps back to the top. Any other refresh keeps the
                    // current scroll offset and turns AutoScroll off while the panel contents are
                    // torn down and rebuilt.
                    if (m_RefreshFromMenu)
                        m_VerticalScrollPosition = 0;
                    else
                    {
                        m_VerticalScrollPosition = pUCControls.VerticalScroll.Value;
                        pUCControls.AutoScroll = false;
                        pUCControls.VerticalScroll.Visible = true;
                    }
                    int i;
                    lock (m_alUCClient)
                    {
                        // The grouping loop below opens a new panel whenever a client's workgroup
                        // differs from the previous client's. Clients of one workgroup share a
                        // panel only if this sort leaves them next to each other.
                        m_alUCClient.Sort();
                        lock (m_lWorkGroupPanels)
                        {
                            this.SuspendLayout();
                            // This first pass empties each old workgroup panel. It disposes the
                            // header labels and the fonts they were given, but not the ucClient
                            // controls, which belong to m_alUCClient and are added again below.
                            for (i = 0; i < pUCControls.Controls.Count; i++)
                            {
                                if (pUCControls.Controls[i] is Panel)
                                {
                                    Panel iOldPanel = (Panel)pUCControls.Controls[i];
                                    List<Control> iOldLabels = new List<Control>();
                                    List<Font> iOldFonts = new List<Font>();
                                    // The labels are collected into a list first and disposed
                                    // after Controls.Clear, because disposing a control while
                                    // enumerating its parent's Controls would change the
                                    // collection during the loop.
                                    foreach (Control iOld in iOldPanel.Controls)
                                    {
                                        if (iOld is ucClient)
                                            continue;
                                        iOldLabels.Add(iOld);
                                        // Every header label gets its own new Font further down,
                                        // so those fonts are disposed with it. A font that is the
                                        // same object as the panel's font is inherited, not owned,
                                        // and is skipped.
                                        if (!ReferenceEquals(iOld.Font, iOldPanel.Font))
                                            iOldFonts.Add(iOld.Font);
                                    }
                                    iOldPanel.Controls.Clear();
                                    foreach (Control iOld in iOldLabels)
                                        iOld.Dispose();
                                    foreach (Font iFont in iOldFonts)
                                        iFont.Dispose();
                                }
                            }
                            // m_ControltoDraw is refilled below with each new link label and its
                            // colour. Clearing it first drops entries for the labels that were
                            // just disposed.
                            m_ControltoDraw.Clear();
                            List<Control> iOldPanels = new List<Control>();
                            foreach (Control iOld in pUCControls.Controls)
                                if (iOld is Panel)
                                    iOldPanels.Add(iOld);
                            // With their labels gone, the old panels themselves are detached and
                            // disposed. The ucClient controls were already removed from them by
                            // the Clear above.
                            pUCControls.Controls.Clear();
                            foreach (Control iOld in iOldPanels)
                                iOld.Dispose();
                            // iPdGroup holds the workgroup of the panel currently being filled.
                            // This starting value is only compared, and no real workgroup is
                            // expected to equal it, so the first client opens the first panel.
                            string iPdGroup = "@#@#@#@#@#@#@#@#@#@#@#@#@#@#@##@#@#@#{@#@##@#@##@#@#@";

                            Panel iWorkGroupPanel = null;
                            // iY is the running top edge for the next panel, starting 5 pixels
                            // down and growing by each panel's height plus a 10 pixel gap.
                            int iY = 5;
                            bool iVisible = true;
                            int iiNumWorkGroup = 0;
                            string iDbServer = "";
                            string iDbServerName = "";
                            List<int> a_iRemovedKey = new List<int>();
                            List<int> a_iRemoved2Key = new List<int>();
                            // iOnlyOneDbServer makes sure that, within one workgroup, the database
                            // version check runs only for the first LocalServer client. It is
                            // reset whenever a new workgroup starts.
                            bool iOnlyOneDbServer = false;
                            // resize
                            pUCControls.Width = ucClient.DefaultWidth + 20;
                            // The status labels start each redraw as green with "No conflict". In
                            // the code below, only the database label can be turned red again,
                            // when a conflict is found.
                            this.toolStripStatusLabelDatabase.BackColor = Color.YellowGreen;
                            this.toolStripStatusLabelDatabase.AutoToolTip = true;
                            this.toolStripStatusLabelDatabase.ToolTipText = "No conflict";
                            this.toolStripStatusLabelNumUser.BackColor = Color.YellowGreen;
                            this.toolStripStatusLabelNumUser.AutoToolTip = true;
                            this.toolStripStatusLabelNumUser.ToolTipText = "No conflict";
                            this.toolStripStatusLabelSynchroDB.BackColor = Color.YellowGreen;
                            this.toolStripStatusLabelSynchroDB.AutoToolTip = true;
                            this.toolStripStatusLabelSynchroDB.ToolTipText = "No conflict";
                            this.toolStripStatusLabelSerialNumber.BackColor = Color.YellowGreen;
                            this.toolStripStatusLabelSerialNumber.AutoToolTip = true;
                            this.toolStripStatusLabelSerialNumber.ToolTipText = "No conflict";
                            // m_lWorkGroupPanels is refilled with the new panels, one per group,
                            // in the order they are created.
                            m_lWorkGroupPanels.Clear();
                            bool iMachineToRestart = false;

                            // All Conflict flags are cleared here before the rebuild. The restart
                            // indicator turns orange if at least one client reports
                            // MachineNeedsToBeRestarted, and green otherwise.
                            for (int ii = 0; ii < m_alUCClient.Count; ii++)
                            {
                                m_alUCClient[ii].Conflict = false;
                                if (m_alUCClient[ii].MachineNeedsToBeRestarted)
                                {
                                    iMachineToRestart = true;
                                }
                            }
                            // The colour is compared before it is assigned, so the label is
                            // written only when its state actually changes.
                            if (iMachineToRestart)
                            {
                                if (this.toolStripStatusLabelMachineNeedsToBeRestarted.BackColor != Color.Orange)
                                {
                                    this.toolStripStatusLabelMachineNeedsToBeRestarted.BackColor = Color.Orange;
                                }
                            }
                            else
                            {
                                if (this.toolStripStatusLabelMachineNeedsToBeRestarted.BackColor != Color.YellowGreen)
                                {
                                    this.toolStripStatusLabelMachineNeedsToBeRestarted.BackColor = Color.YellowGreen;
                                }
                            }

                            // The inner loop advances clientIndex through the whole group, and the
                            // decrement at the end makes it land on the next group's first client.
                            // Because that client's workgroup differs from iPdGroup, the test
                            // below opens a new panel on every outer pass.
                            for (int clientIndex = 0; clientIndex < m_alUCClient.Count; clientIndex++)
                            {
                                if (iPdGroup.ToLower() != m_alUCClient[clientIndex].WorkGroup.ToLower())
                                {
                                    iOnlyOneDbServer = false;
                                    a_iRemovedKey.Clear();
                                    a_iRemoved2Key.Clear();
                                    iPdGroup = m_alUCClient[clientIndex].WorkGroup;
                                    iiNumWorkGroup++;
                                    int iNumberOfClientOnWorkGroup = 0;
                                    iWorkGroupPanel = new Panel();

                                    iWorkGroupPanel.BorderStyle = BorderStyle.None;
                                    iWorkGroupPanel.Tag = iPdGroup;
                                    // The panel is 5 pixels narrower than pUCControls, which was
                                    // set to ucClient.DefaultWidth + 20. The header labels below
                                    // are placed at fixed offsets from this width.
                                    iWorkGroupPanel.Width = pUCControls.Width - 5;
                                    iWorkGroupPanel.BackColor = Color.Transparent;
                                    iWorkGroupPanel.Location = new Point(5, iY);
                                    m_lWorkGroupPanels.Add(iWorkGroupPanel);

                                    // Visibility is remembered per lower-cased workgroup name
                                    // across redraws. A workgroup seen for the first time is
                                    // expanded and recorded as visible.
                                    if (m_IsWorkGroupVisible.ContainsKey(iPdGroup.ToLower()))
                                    {
                                        iVisible = m_IsWorkGroupVisible[iPdGroup.ToLower()];
                                    }
                                    else
                                    {
                                        iVisible = true;
                                        m_IsWorkGroupVisible.Add(iPdGroup.ToLower(), true);
                                    }
                                    // Makes sure m_WorkgroupMasters has one entry per lower-cased
                                    // workgroup. The linear search runs under the list's lock, and
                                    // a missing workgroup is added once.
                                    lock (m_WorkgroupMasters)
                                    {
                                        bool iFound = false;
                                        foreach (WorkgroupMasters workgroupMaster in m_WorkgroupMasters)
                                        {
                                            if (workgroupMaster.Workgroup.ToLower() == iPdGroup.ToLower())
                                            {
                                                iFound = true;
                                                break;
                                            }
                                        }
                                        if (!iFound)
                                        {
                                            WorkgroupMasters m = new WorkgroupMasters(iPdGroup.ToLower());
                                            m_WorkgroupMasters.Add(m);
                                        }
                                    }

                                    // The database label starts green. The conflict and version
                                    // checks in the inner loop turn it red or orange, and they
                                    // only run while it is still green or orange.
                                    IpdLabel iIpdLabel = new IpdLabel();
                                    
                                    iIpdLabel.BackGroundColorFrom = Color.YellowGreen;
                                    iIpdLabel.LabelForeColor = Color.Black;
                                    iIpdLabel.TextAlign = IpdLabel.enumTextAlign.Center;
                                    iIpdLabel.Tag = iPdGroup.ToLower();
                                    iIpdLabel.Font = new System.Drawing.Font(iIpdLabel.Font.FontFamily, 9f);
                                    // In read-only mode the database label gets no click or hover
                                    // handlers, and the Version, Plugin, Stop all and Start all
                                    // links are not created as active links.
                                    if (!m_ReadOnly)
                                    {
                                        iIpdLabel.MouseClick += new MouseEventHandler(ldataBaseServer_MouseClick);
                                        iIpdLabel.MouseEnter += new EventHandler(label_MouseEnter);
                                        iIpdLabel.MouseLeave += new EventHandler(label_MouseLeave);
                                    }
                                    // iVersion is always created because the Configure label is
                                    // positioned from it. It is added to the panel and given
                                    // handlers only when the form is not read-only.
                                    Label iVersion = new Label();
                                    iVersion.Name = "lVersions";
                                    iVersion.AutoSize = true;
                                    // The right-hand links are placed at fixed offsets from the
                                    // panel's right edge: Version at width − 500, Plugin at width
                                    // − 300, and the database label at width − 200 with a width of
                                    // 190.
                                    iVersion.Location = new Point((iWorkGroupPanel.Width) - 500, 10);
                                    iVersion.Text = "Install Version";
                                    iVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                    if (!m_ReadOnly)
                                    {
                                        iVersion.BackColor = Color.Transparent;
                                        iVersion.Tag = iPdGroup.ToLower();
                                        iVersion.Font = new System.Drawing.Font(iVersion.Font.FontFamily, 9f);
                                        iVersion.MouseClick += new MouseEventHandler(lVersions_Click);
                                        iVersion.MouseEnter += new EventHandler(label_MouseEnter);
                                        iVersion.MouseLeave += new EventHandler(label_MouseLeave);
                                        iWorkGroupPanel.Controls.Add(iVersion);
                                        m_ControltoDraw.Add(iVersion, SystemColors.Control);

                                        Label iPlugin = new Label();
                                        iPlugin.Name = "lPlugin";
                                        iPlugin.AutoSize = true;
                                        iPlugin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                        iPlugin.BackColor = Color.Transparent;
                                        iPlugin.Tag = iPdGroup;
                                        iPlugin.MouseClick += new MouseEventHandler(lPlugin_Click);
                                        iPlugin.Text = "Launch Plugin";
                                        iPlugin.Font = new System.Drawing.Font(iVersion.Font.FontFamily, 9f);
                                        iPlugin.MouseEnter += new EventHandler(label_MouseEnter);
                                        iPlugin.MouseLeave += new EventHandler(label_MouseLeave);
                                        iPlugin.Location = new Point(iWorkGroupPanel.Width - 300, 10);
                                        iWorkGroupPanel.Controls.Add(iPlugin);
                                        m_ControltoDraw.Add(iPlugin, SystemColors.Control);

                                        Label iStopAll = new Label();
                                        iStopAll.Name = "lStopAll";
                                        iStopAll.AutoSize = true;
                                        iStopAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                        iStopAll.BackColor = Color.Transparent;
                                        iStopAll.Tag = iPdGroup;
                                        iStopAll.MouseClick += new MouseEventHandler(lStopAll_MouseClick);
                                        iStopAll.Text = "Stop all Running Programs";
                                        iStopAll.Font = new System.Drawing.Font(iStopAll.Font.FontFamily, 9f);
                                        iStopAll.MouseEnter += new EventHandler(label_MouseEnter);
                                        iStopAll.MouseLeave += new EventHandler(label_MouseLeave);
                                        // Stop all is placed to the left of Version with a 70
                                        // pixel gap, and Start all to the left of Stop all with a
                                        // 20 pixel gap. Both use the Width each label reports at
                                        // this point.
                                        iStopAll.Location = new Point(iVersion.Location.X - iStopAll.Width - 70, 10);
                                        iWorkGroupPanel.Controls.Add(iStopAll);
                                        m_ControltoDraw.Add(iStopAll, SystemColors.Control);

                                        Label iStartAll = new Label();
                                        iStartAll.Name = "lStopAll";
                                        iStartAll.AutoSize = true;
                                        iStartAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                        iStartAll.BackColor = Color.Transparent;
                                        iStartAll.Tag = iPdGroup;
                                        iStartAll.MouseClick += new MouseEventHandler(lStartAll_MouseClick);
                                        iStartAll.Text = "Start all Programs";
                                        iStartAll.Font = new System.Drawing.Font(iStartAll.Font.FontFamily, 9f);
                                        iStartAll.MouseEnter += new EventHandler(label_MouseEnter);
                                        iStartAll.MouseLeave += new EventHandler(label_MouseLeave);
                                        iStartAll.Location = new Point(iStopAll.Location.X - iStartAll.Width - 20, 10);
                                        iWorkGroupPanel.Controls.Add(iStartAll);
                                        m_ControltoDraw.Add(iStartAll, SystemColors.Control);
                                    }
                                    Label iConfigure = new Label();
                                    iConfigure.Name = "lConfigure";
                                    iConfigure.AutoSize = true;
                                    iConfigure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                    iConfigure.BackColor = Color.Transparent;
                                    iConfigure.Tag = iPdGroup;
                                    iConfigure.MouseClick += new MouseEventHandler(lConfigure_MouseClick);
                                    // Configure is added in both modes. Only its text changes, so
                                    // in read-only mode the same click handler serves as a viewer.
                                    if (m_ReadOnly)
                                        iConfigure.Text = "View Config";
                                    else
                                        iConfigure.Text = "Configure";
                                    iConfigure.Font = new System.Drawing.Font(iConfigure.Font.FontFamily, 9f);
                                    iConfigure.MouseEnter += new EventHandler(label_MouseEnter);
                                    iConfigure.MouseLeave += new EventHandler(label_MouseLeave);
                                    // Configure sits 20 pixels to the right of Version, even in
                                    // read-only mode when Version itself is not on the panel.
                                    iConfigure.Location = new Point(iVersion.Location.X + iVersion.Width + 20, 10);
                                    iWorkGroupPanel.Controls.Add(iConfigure);
                                    m_ControltoDraw.Add(iConfigure, SystemColors.Control);

                                    // The first client of the group sets the reference database
                                    // server and name. The inner loop compares every client of the
                                    // group against them, including this first client, which
                                    // always matches itself.
                                    iDbServer = m_alUCClient[clientIndex].DataBaseServer;
                                    iDbServerName = "";
                                    if (m_alUCClient[clientIndex].DataBase != null)
                                        iDbServerName = m_alUCClient[clientIndex].DataBase.DataBaseName;
                                    // With no database server on the first client, the database
                                    // label is never added, and the inner loop's conflict check is
                                    // skipped because iDbServer is empty.
                                    if (iDbServer != "")
                                    {
                                        m_DbConflict = false;
                                        m_DbWrongVersion = false;
                                        iIpdLabel.Text = "Database : " + iDbServer + " - " + iDbServerName;
                                        iIpdLabel.Location = new Point(iWorkGroupPanel.Width - 200, 10);
                                        iIpdLabel.Size = new Size(190, iIpdLabel.Height);
                                        iWorkGroupPanel.Controls.Add(iIpdLabel);
                                    }

                                    Label iPlus = new Label();
                                    {
                                        iPlus.Location = new Point(5, 10);
                                        iPlus.Tag = iPdGroup;
                                        iPlus.Font = new System.Drawing.Font(iPlus.Font.FontFamily, 15, FontStyle.Bold);
                                        iPlus.AutoSize = true;
                                        iPlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                                        // The expand/collapse marker shows "-" when the group is
                                        // expanded and "+" when it is collapsed. It carries the
                                        // workgroup in its Tag for the click handler.
                                        iPlus.Text = iVisible ? "-" : "+";
                                        iPlus.BackColor = Color.Transparent;
                                        iPlus.ForeColor = CWorkGroupForeColor;
                                        iPlus.Click += new EventHandler(lPlus_Click);
                                        iWorkGroupPanel.Controls.Add(iPlus);
                                    }
                                    Label iWorkGroup = new Label();
                                    {
                                        iWorkGroup.AutoSize = true;
                                        iWorkGroup.Text = "WorkGroup : " + iPdGroup;
                                        iWorkGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                        iWorkGroup.ForeColor = CWorkGroupForeColor;
                                        iWorkGroup.BackColor = Color.Transparent;
                                        iWorkGroup.Location = new Point(25, 10);
                                        iWorkGroup.Font = new System.Drawing.Font(iWorkGroup.Font.FontFamily, 15);
                                        if (!m_ReadOnly)
                                        {
                                            iWorkGroup.ContextMenuStrip = this.contextMenuStripWorkGroups;
                                        }
                                        iWorkGroup.Tag = iPdGroup;
                                        iWorkGroupPanel.Controls.Add(iWorkGroup);
                                    }
                                    pUCControls.Controls.Add(iWorkGroupPanel);
                                    // This inner loop uses up every following client of the same
                                    // workgroup, compared case-insensitively. When it exits, clientIndex
                                    // points at the first client of the next group, or at Count.
                                    for (; clientIndex < m_alUCClient.Count && iPdGroup.ToLower() == m_alUCClient[clientIndex].WorkGroup.ToLower(); clientIndex++)
                                    {
                                        // The database check needs both a server and a name from
                                        // the first client. A group whose first client has no
                                        // DataBase object skips all database checks.
                                        if (iDbServer != "" && iDbServerName != "")
                                        {
                                            // Once the label is red, later clients of the group
                                            // are no longer checked, so a conflict is logged only
                                            // once per group. An orange label can still turn red
                                            // if a later client conflicts.
                                            if (iIpdLabel.BackGroundColorFrom == Color.YellowGreen || iIpdLabel.BackGroundColorFrom == Color.Orange)
                                            {
                                                string iClientDbName = m_alUCClient[clientIndex].DataBase != null ? m_alUCClient[clientIndex].DataBase.DataBaseName : "";
                                                // Server names are compared case-insensitively. The
                                                // database name is compared only when the client has
                                                // a DataBase object, so a client without one
                                                // conflicts only if its server differs.
                                                if (iDbServer.ToLower() != m_alUCClient[clientIndex].DataBaseServer.ToLower() || (m_alUCClient[clientIndex].DataBase != null && iDbServerName.ToLower() != iClientDbName.ToLower()))
                                                {
                                                    iIpdLabel.BackGroundColorFrom = Color.Red;
                                                    iIpdLabel.LabelForeColor = Color.White;
                                                    iIpdLabel.Text = "Database conflict on this WorkGroup";
                                                    CLog.Log.AddLog(m_LogType, "-------Database conflict on workgroup '" + iPdGroup + "'----->>");
                                                    CLog.Log.AddLog(m_LogType, "Client is '" + m_alUCClient[clientIndex].MachineName + "' - IP=" + m_alUCClient[clientIndex].MachineIP);
                                                    CLog.Log.AddLog(m_LogType, "GroupDataBaseServer '" + iDbServer.ToLower() + "' != (m_alUCClient[i]).DataBaseServer '" + m_alUCClient[clientIndex].DataBaseServer.ToLower() + "'");
                                                    CLog.Log.AddLog(m_LogType, "-------  OU   --------");
                                                    CLog.Log.AddLog(m_LogType, "GroupDataBaseServerName '" + iDbServerName.ToLower() + "' != (m_alUCClient[i]).DataBase.DataBaseName '" + iClientDbName.ToLower() + "'");
                                                    CLog.Log.AddLog(m_LogType, "<<------------");
                                                    this.toolStripStatusLabelDatabase.BackColor = Color.Red;
                                                    this.toolStripStatusLabelDatabase.ToolTipText = "Database conflict on workgroup '" + iPdGroup + "'";
                                                }
                                                else if (m_alUCClient[clientIndex].ClientMode == ClientModes.LocalServer && !iOnlyOneDbServer)
                                                {
                                                    // The flag is set before the version test, so only
                                                    // the first LocalServer client that matches the
                                                    // group's server is checked, whether or not its
                                                    // versions match. The versions are compared
                                                    // case-insensitively with string.Compare and
                                                    // ignoreCase true.
                                                    iOnlyOneDbServer = true;
                                                    if (string.Compare(m_alUCClient[clientIndex].RealServerDataBaseVersion, m_alUCClient[clientIndex].IpDirectorConfigDatabaseVersion, true) != 0)
                                                    {
                                                        iIpdLabel.BackGroundColorFrom = Color.Orange;
                                                        iIpdLabel.LabelForeColor = Color.White;
                                                        iIpdLabel.Text = "Wrong DB version on " + m_alUCClient[clientIndex].DataBaseServer;
                                                        CLog.Log.AddLog(m_LogType, "------------>>");
                                                        CLog.Log.AddLog(m_LogType, iIpdLabel.Text);
                                                        CLog.Log.AddLog(m_LogType, "RealServerDataBaseVersion '" + m_alUCClient[clientIndex].RealServerDataBaseVersion + "' != IpDirectorConfigDatabaseVersion '" + m_alUCClient[clientIndex].IpDirectorConfigDatabaseVersion + "'");

                                                        CLog.Log.AddLog(m_LogType, "<<------------");
                                                    }
                                                }
                                            }
                                        }
                                        // A collapsed group still counts its clients but does not
                                        // add them to the panel.
                                        if (iVisible)
                                        {
                                            // Clients are stacked DefaultHeight + 1 apart,
                                            // starting 40 pixels below the panel top. For example,
                                            // with a DefaultHeight of 30, the third client (n = 2)
                                            // goes at y = 2 × 31 + 40 = 102.
                                            m_alUCClient[clientIndex].Location = new Point(10, (iNumberOfClientOnWorkGroup * (ucClient.DefaultHeight + 1)) + 40);
                                            m_alUCClient[clientIndex].BackColor = CUClientBackColor;
                                            iWorkGroupPanel.Controls.Add(m_alUCClient[clientIndex]);
                                        }
                                        iNumberOfClientOnWorkGroup++;
                                    }
                                    if (iVisible)
                                    {
                                        // The height works out to n × (DefaultHeight + 1) + 50,
                                        // which leaves 11 pixels below the last client. With n = 3
                                        // and DefaultHeight 30, the panel is 143 pixels high and
                                        // the last client ends at 132.
                                        iWorkGroupPanel.Height = (iNumberOfClientOnWorkGroup * ucClient.DefaultHeight) + 50 + iNumberOfClientOnWorkGroup;
                                    }
                                    else
                                    {
                                        // A collapsed panel keeps only its 50 pixel header strip.
                                        iWorkGroupPanel.Height = 50;
                                    }
                                    iY += iWorkGroupPanel.Height;

                                    Label iNumberMachine = new Label();
                                    // The inner loop runs at least once, for the client that
                                    // opened the group, so the count is at least 1. It shows as
                                    // "(1 Machine)" or, for example, "(3 Machines)".
                                    iNumberMachine.Text = "(" + iNumberOfClientOnWorkGroup + " Machine" + (iNumberOfClientOnWorkGroup > 1 ? "s)" : ")");
                                    iNumberMachine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                                    iNumberMachine.ForeColor = CWorkGroupForeColor;
                                    // The count label is placed 10 pixels to the right of the
                                    // workgroup title and centred on it vertically.
                                    iNumberMachine.Location = new Point(iWorkGroup.Location.X + iWorkGroup.Width + 10, iWorkGroup.Location.Y + ((iWorkGroup.Height / 2) - (iNumberMachine.Height / 2)));

                                    iWorkGroupPanel.Controls.Add(iNumberMachine);
                                    // When the last group ends at Count, the break skips the 10
                                    // pixel padding below, so the padding after the loop adds it
                                    // to that last panel instead.
                                    if (clientIndex == m_alUCClient.Count)
                                        break;
                                    // Step back one because the outer for statement increments
                                    // clientIndex. Without this, the first client of each following
                                    // workgroup would be skipped.
                                    clientIndex--;
                                }
                                // Each finished panel grows by 10 pixels, and iY moves by the same
                                // amount, so the next panel starts just below it.
                                iWorkGroupPanel.Height = iWorkGroupPanel.Height + 10;
                                iY += 10;
                            }
                            // iWorkGroupPanel is null only when m_alUCClient is empty. In that
                            // case no panel exists to pad.
                            if (iWorkGroupPanel != null)
                                iWorkGroupPanel.Height = iWorkGroupPanel.Height + 10;
                            // The plural is used only for counts above 1. An empty list therefore
                            // reads "0 Machine on 0 WorkGroup", and 5 clients in 2 groups read "5
                            // Machines on 2 WorkGroups".
                            this.toolStripStatusLabelSumary.Text = m_alUCClient.Count + " Machine" + (m_alUCClient.Count > 1 ? "s" : "")
                                    + " on " + iiNumWorkGroup + " WorkGroup" + (iiNumWorkGroup > 1 ? "s" : "");
                        }

                        // I_CheckColors runs after both locks are released and only when the form
                        // is not minimized.
                        I_CheckColors();

                        // The saved offset is restored only for non-menu refreshes. AutoScroll is
                        // turned back on afterwards, so the rebuild does not make the panel jump
                        // while the offset is being set.
                        if (!m_RefreshFromMenu)
                        {
                            pUCControls.VerticalScroll.Visible = true;
                            if (m_VerticalScrollPosition != pUCControls.VerticalScroll.Value)
                            {
                                pUCControls.VerticalScroll.Value = m_VerticalScrollPosition;
                            }
                            pUCControls.AutoScroll = true;
                        }
                        // The menu flag applies to one redraw only. The next redraw keeps the
                        // scroll position again, unless a menu action sets the flag before it.
                        m_RefreshFromMenu = false;
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
            finally
            {
                // This balances the SuspendLayout in the rebuild and runs even if the rebuild
                // failed part way.
                this.ResumeLayout(true);
                try
                {
                    // Set runs in its own try so that a failure here is logged and cannot hide the
                    // outcome of the redraw.
                    m_mreWriteMachineList.Set();
                }
                catch (Exception exc)
                {
                    Log.CLog.Log.AddException(m_LogType, exc);
                }
            }
        }

        /// <summary>
        /// Queues I_CheckAppsVersion on frmStart's UI thread with BeginInvoke and returns without
        /// waiting for it. Only an exception thrown by BeginInvoke itself is caught and logged
        /// here.
        /// </summary>
        public void CheckAppsVersion()
        {
            try
            {
                frmStart.Instance.BeginInvoke(new CCShowDelegate.DelegateDo(I_CheckAppsVersion));
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }
        
        /// <summary>
        /// For each workgroup, the first client with an installed version of a product becomes that
        /// product's reference. Later clients whose version differs are flagged. For example,
        /// versions 1.2, 1.2 and 1.3 flag only the third client, while a first client at 1.3
        /// followed by two at 1.2 flags the two later ones.
        /// </summary>
        public void I_CheckAppsVersion()
        {
            string iWorkGroup = "";
            string iIpDirectorVersion = "";
            string iIpDbSynchroVersion = "";
            string iIpSchedulerVersion = "";
            string iRoutageLnPSynchroVersion = "";
            bool iWarning = false;
            try
            {
                // It locks the same list as I_Redraw, so a version check never runs while the list
                // is being sorted and laid out.
                lock (m_alUCClient)
                {
                    for (int i = 0; i < m_alUCClient.Count; i++)
                    {
                        // Workgroups are compared case-sensitively here, unlike in I_Redraw. The
                        // references reset whenever the workgroup changes from the previous
                        // client, so a workgroup split into non-adjacent runs gets fresh
                        // references for each run.
                        if (iWorkGroup != m_alUCClient[i].WorkGroup)
                        {
                            iWorkGroup = m_alUCClient[i].WorkGroup;
                            iIpDirectorVersion = "";
                            iIpDbSynchroVersion = "";
                            iIpSchedulerVersion = "";
                            iRoutageLnPSynchroVersion = "";
                        }
                        // iWarning is recomputed for each client from all four products. A
                        // mismatch or a "Not Installed" on any one of them marks the client.
                        iWarning = false;
                        // An empty reference means no installed version has been seen yet in this
                        // group. A "Not Installed" client then warns without setting one, and once
                        // a reference exists, "Not Installed" differs from it and warns as well.
                        if (iIpDirectorVersion != "")
                        {
                            if (iIpDirectorVersion != m_alUCClient[i].IPDirectorVersion)
                            {
                                iWarning = true;
                            }
                        }
                        else if (m_alUCClient[i].IPDirectorVersion != "Not Installed")
                            iIpDirectorVersion = m_alUCClient[i].IPDirectorVersion;
                        else
                            iWarning = true;

                        if (iIpDbSynchroVersion != "")
                        {
                            if (iIpDbSynchroVersion != m_alUCClient[i].SynchroDBVersion)
                            {
                                iWarning = true;
                            }
                        }
                        else if (m_alUCClient[i].SynchroDBVersion != "Not Installed")
                            iIpDbSynchroVersion = m_alUCClient[i].SynchroDBVersion;
                        else
                            iWarning = true;

                        if (iIpSchedulerVersion != "")
                        {
                            if (iIpSchedulerVersion != m_alUCClient[i].IPSchedulerVersion)
                            {
                                iWarning = true;
                            }
                        }
                        else if (m_alUCClient[i].IPSchedulerVersion != "Not Installed")
                            iIpSchedulerVersion = m_alUCClient[i].IPSchedulerVersion;
                        else
                            iWarning = true;

                        if (iRoutageLnPSynchroVersion != "")
                        {
                            if (iRoutageLnPSynchroVersion != m_alUCClient[i].RoutageVersion)
                            {
                                iWarning = true;
                            }
                        }
                        else if (m_alUCClient[i].RoutageVersion != "Not Installed")
                            iRoutageLnPSynchroVersion = m_alUCClient[i].RoutageVersion;
                        else
                            iWarning = true;
                        // Every client in the list gets its Warning overwritten, so warnings from
                        // an earlier check are cleared when the versions now agree.
                        m_alUCClient[i].Warning = iWarning;
                    }
                }
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }
        /// <summary>
        /// Queues I_CheckColors on frmStart's UI thread with BeginInvoke and returns without
        /// waiting for it, logging only a failure of the queuing call.
        /// </summary>
        public void CheckColors()
        {
            try
            {
                frmStart.Instance.BeginInvoke(new CCShowDelegate.DelegateDo(I_CheckColors));
            }
            catch (Exception exc)
            {
                CLog.Log.AddException(m_LogType, exc);
            }
        }
    }
}
