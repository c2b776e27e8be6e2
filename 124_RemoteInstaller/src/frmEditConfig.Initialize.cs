/*
 * Fills the configuration editor's controls from the config objects held by the form and from the
 * SQL Server database. Which sections load depends on m_EditMode and on which config objects are
 * non-null. Initialize runs top to bottom. The serial-port grid and the routing list are built
 * first from the routing, IPDirector and VTR configs. Each database-backed section then opens or
 * replaces the shared m_Connection, reads key/value settings through GetParameter and table rows
 * through FreeSelect, and hands large tabs to the LoadData and InitializeGrid helpers.
 * m_IsInitializing is raised before controls are set and cleared in the finally block, where any
 * entries in m_InvalidIPs are reported.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Remoting;
using System.Windows.Forms;
using System.Xml.XPath;
using System.IO;
using System.Data.SqlClient;
using System.Data;
using System.Text;
using CLog = Log.CLog;
using ErrorManager;
using TORVOLINMessageBox;
using System.Management;
using System.Runtime.Versioning;
using NetConfiguration;
using IpdTORBETORSerialNumber;
using IpdDataObject;
using System.Security.Principal;
using System.Drawing;
using RemoteProtocol;
using System.Linq;
using RenlaNix;
using static RenlaNix.CPing;

using PlayerItem = Remote_Installer.Channels.PlayerItem;
namespace Remote_Installer
{
	/// <summary>
	/// Summary description for frmEditConfig.
	/// </summary>
    public partial class frmEditConfig : System.Windows.Forms.Form
    {
        #region Methods
        /// <summary>
        /// Initializes all the fields base on the parameters that were passed to the constructor
        /// </summary>
        private void Initialize()
        {
            // Declared outside the try so that the cleanup after the finally block can still reach
            // a reader an exception left open. Each query below fills it through FreeSelect's ref
            // argument, then closes it and sets it back to null so the next query can reuse the
            // variable.
            SqlDataReader FreeReader = null;
            // Holds the SQL text for each FreeSelect call in this method. It is reassigned before
            // every query, so its value only matters to the call that follows the assignment.
            string relativePath;
            try
            {
                // The wait cursor stays until the finally block sets Cursor.Current back to
                // Default. That also happens when a section closes the form and returns early, or
                // when the outer catch handles an exception.
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Called before m_IsInitializing is set, so change events it raises on controls
                // are not covered by that flag.
                LoadSynchroStatusPollingDefaultValueSmallSetup();

                // Set the initializing flag so the value changed events are not taken into account while we are loading the information
                int i;
                // While this flag is set, the value-changed handlers ignore the changes made
                // below, so loading does not look like user edits.
                m_IsInitializing = true;

                // Verify if we have loaded all the data requiered to configure the RemoteInstaller
                m_InvalidIPs.Clear();
                // bApply starts hidden. It is only made visible again in the general modes, and
                // then only when the form is not read-only.
                bApply.Visible = false;
                // The three delete buttons start disabled. Nothing in this method enables them
                // again, so they stay disabled until other code does.
                btnXMLUnitDelete.Enabled = false;
                btnThumbnailsDelete.Enabled = false;
                btnDeleteExportPath.Enabled = false;
                // The serial grid needs the routing config, the database and the VTR config all
                // loaded. Any missing one leaves the serial tab empty.
                if (m_RoutageConfig != null && m_DataBase != null && m_VtrEngineConfig != null &&
                    (m_EditMode == EditMode.All || m_EditMode == EditMode.SerialCommunication))
                {
                    // Add all the possible port and connections
                    SCSGrid.RowCount = 0;

                    // AVH ports 1 to 4 are only offered when AVH hardware is present. COM ports 1
                    // to 6 are always checked.
                    if (m_RoutageConfig.IsAvhPresent)
                    {
                        // AVH
                        for (byte port = 1; port < 5; port++)
                        {
                            // A new Connection is built for each port number. The Contains checks
                            // below must therefore find an equal object in the routing lists, not
                            // this same instance.
                            Connection connection = new Connection(ConnectionType.AVH, port);
                            // Only connections the routing config reports as available get a row,
                            // so the row count varies per machine.
                            if (m_RoutageConfig.AvailableConnections.Contains(connection))
                            {
                                // Raising RowCount by one appends an empty row. Its cells are then
                                // filled by index RowCount - 1, which is the row just added.
                                SCSGrid.RowCount++;
                                // Column 0 shows the connection text, and the IPDirector and VTR
                                // loops later compare their ComPort strings against it. The cell's
                                // Tag keeps the Connection object itself so the row can be traced
                                // back to its port.
                                SCSGrid[0, SCSGrid.RowCount - 1].Value = connection.ToString();
                                SCSGrid[0, SCSGrid.RowCount - 1].Tag = connection;
                                // A port already used by routing gets value 4 in the column 1
                                // combo. The IPDirector and VTR loops run after this one and
                                // overwrite the value on the same row. So when several configs
                                // claim one port, the VTR value 3 wins, then the IPDirector value
                                // 1 or 2, then routing's 4.
                                if (m_RoutageConfig.Connections.Contains(connection))
                                {
                                    ((DataGridViewComboBoxCell)SCSGrid[1, SCSGrid.RowCount - 1]).Value = 4;
                                    // IsRoutageRunning is read for each routed port. When it is
                                    // false the cell stays editable and the user can move the port
                                    // to another use.
                                    if (this.IsRoutageRunning)
                                    {
                                        // A running routing service locks its port so it cannot be
                                        // reassigned while in use.
                                        SCSGrid[1, SCSGrid.RowCount - 1].ReadOnly = true;
                                    }
                                }
                            }
                        }
                        // The advanced-connection button follows IsAvhPresent here. It is set the
                        // same way again in the routing section below, so in All mode both
                        // sections agree.
                        btnAdvanceConnection.Enabled = true;
                    }
                    else
                    {
                        // Without AVH hardware no AVH rows are added, and the advanced-connection
                        // button is turned off.
                        btnAdvanceConnection.Enabled = false;
                    }
                    // COM
                    for (byte port = 1; port < 7; port++)
                    {
                        // COM ports go through the same availability and routing checks as the AVH
                        // ports, and their rows come after the AVH rows. For example, with AVH
                        // present and every port available, rows 0 to 3 are AVH 1 to 4 and rows 4
                        // to 9 are COM 1 to 6.
                        Connection connection = new Connection(ConnectionType.COM, port);
                        if (m_RoutageConfig.AvailableConnections.Contains(connection))
                        {
                            // As in the AVH loop, a new row is appended and then addressed as
                            // RowCount - 1.
                            SCSGrid.RowCount++;
                            SCSGrid[0, SCSGrid.RowCount - 1].Value = connection.ToString();
                            SCSGrid[0, SCSGrid.RowCount - 1].Tag = connection;
                            if (m_RoutageConfig.Connections.Contains(connection))
                            {
                                ((DataGridViewComboBoxCell)SCSGrid[1, SCSGrid.RowCount - 1]).Value = 4;
                                // Same rule as for AVH ports: while the routing service runs, its
                                // COM ports cannot be reassigned from the grid.
                                if (this.IsRoutageRunning)
                                {
                                    SCSGrid[1, SCSGrid.RowCount - 1].ReadOnly = true;
                                }
                            }
                        }
                    }

                    ((DataGridViewButtonColumn)SCSGrid.Columns[2]).Text = "Settings";
                    ((DataGridViewButtonColumn)SCSGrid.Columns[2]).UseColumnTextForButtonValue = true;

                    // These handlers are attached on every call, so running Initialize twice would
                    // fire them twice.
                    SCSGrid.CellContentClick += SCSGrid_CellContentClick;
                    SCSGrid.CellEnter += SCSGrid_EditingControlShowing;

                    // Now checked the ipdirector connection
                    foreach (RemoteConfig remoteConfig in m_IPDirectorConfig.RemoteConfigList)
                    {
                        // The outer loop visits every RemoteConfig. For each one, this inner loop
                        // scans the grid rows in order until the first match. The shared counter i
                        // is reused, so after the loop it holds either the matched row or
                        // RowCount.
                        for (i = 0; i < SCSGrid.RowCount; i++)
                        {
                            // Ports are matched by the display text in column 0, so
                            // RemoteConfig.ComPort must use the same spelling as
                            // Connection.ToString().
                            if (remoteConfig.ComPort == SCSGrid[0, i].Value.ToString())
                            {
                                // The IPDirector entry is stored on the column 1 cell, so the row
                                // keeps a reference to the config that claimed it. The VTR loop
                                // below may replace this Tag when the same port also appears in a
                                // VTR entry.
                                SCSGrid[1, i].Tag = remoteConfig;

                                // Types other than "P" or "B" keep the tag but leave the combo
                                // value unchanged.
                                switch (remoteConfig.Type)
                                {
                                    // Type "P" selects value 1 and type "B" selects value 2 in the
                                    // column 1 combo, alongside 3 for VTR and 4 for routing.
                                    case "P":
                                        SCSGrid[1, i].Value = 1;
                                        break;
                                    case "B":
                                        SCSGrid[1, i].Value = 2;
                                        break;
                                }
                                // Checked for each matched row. A running IPDirector locks its own
                                // ports even when routing left them editable.
                                if (this.IsIPDRunning)
                                {
                                    SCSGrid[1, i].ReadOnly = true;
                                }
                                // Each config claims at most the first matching row.
                                break;
                            }
                        }
                    }

                    // Now checked the Vtr connection
                    foreach (VtrEntryConfig vtrEntryConfig in m_VtrEngineConfig.VtrEntries)
                    {
                        // Same scan as the IPDirector loop, now once for each VTR entry. Because
                        // it runs last, its Tag and value replace any set earlier on the same row.
                        for (i = 0; i < SCSGrid.RowCount; i++)
                        {
                            if (vtrEntryConfig.ComPort == SCSGrid[0, i].Value.ToString())
                            {
                                SCSGrid[1, i].Tag = vtrEntryConfig;
                                // Every matched VTR port gets value 3, whatever the entry's other
                                // settings are.
                                SCSGrid[1, i].Value = 3;
                                if (this.IsVtrRunning)
                                {
                                    // A running VTR engine locks the rows it uses, just as routing
                                    // and IPDirector do for theirs.
                                    SCSGrid[1, i].ReadOnly = true;
                                }
                                break;
                            }
                        }
                    }

                    // Load the channel information
                    List<ChannelInformation> ChannelInformationReadDBList;
                    ChannelInformation ChannelInformationReadDB;
                    ChannelInformationReadDBList = new List<ChannelInformation>();
                    // This opens a new connection and replaces m_Connection. Any earlier
                    // connection object is simply dropped here.
                    m_Connection = new SqlConnection("Server=" + m_DataBase.Server + ";Database=" + m_DataBase.DataBaseName + ";User ID=" + m_DataBase.UserName + ";Password=" + m_DataBase.Password);
                    // If Open throws here, control goes straight to the outer catch. That catch
                    // only logs the exception, so none of the later sections of Initialize load.
                    m_Connection.Open();

                    // SqlConnectionOpened is checked after Open. When it reports false, the
                    // channel query is skipped and loading moves on to the routing section.
                    if (SqlConnectionOpened())
                    {
                        // The query joins Storage and SourceItem on the storage serial number. The
                        // single argument passed to FreeSelect is the AVHSerial source item type,
                        // converted to a byte.
                        relativePath = "SELECT SourceItem.Name, LsmSerialNum, Num FROM Storage,SourceItem WHERE Storage.SerialNumber=SourceItem.LsmSerialNum AND SourceItem.HasAlreadyBeenOnline = 1 AND SourceItem.Type = @1 ORDER BY Storage.NumUser ASC";
                        // Only AVH serial source items that have been online at least once are
                        // listed, ordered by storage user number.
                        if (FreeSelect(ref FreeReader, relativePath, Convert.ToByte(CIPRemoteConstants.SourceItemType.AVHSerial)) == (int)TorvoLinReturnCode.General.Default.OK)
                        {
                            // Each row holds a channel name, its storage serial number and its
                            // channel number, read by position 0, 1 and 2 in the SELECT order.
                            while (FreeReader.Read())
                            {
                                ChannelInformationReadDB = new ChannelInformation();

                                // The name is trimmed, so padding stored in the database does not
                                // carry trailing spaces into the channel list.
                                ChannelInformationReadDB.Name = FreeReader.GetString(0).Trim();
                                // GetInt32 and GetByte do not convert types. LsmSerialNum must be
                                // an int column and Num a tinyint, or the reader throws
                                // InvalidCastException, which ends loading through the outer
                                // catch.
                                ChannelInformationReadDB.SerialNum = FreeReader.GetInt32(1);
                                ChannelInformationReadDB.Num = FreeReader.GetByte(2);

                                ChannelInformationReadDBList.Add(ChannelInformationReadDB);
                            }
                            // The reader is closed and cleared right away so the next FreeSelect
                            // can reuse the same variable.
                            FreeReader.Close();
                            FreeReader = null;
                        }
                    }
                }

                // The routing checklist is filled whenever a routing config exists and the mode is
                // All or Routage. It does not depend on the database and VTR checks that guard the
                // serial grid.
                if (m_RoutageConfig != null && (m_EditMode == EditMode.All || m_EditMode == EditMode.Routage))
                {
                    // Add all the possible port and connections
                    bool addToList;
                    if (m_RoutageConfig.IsAvhPresent)
                    {
                        // AVH
                        for (byte port = 1; port < 5; port++)
                        {
                            // Same AVH port range, 1 to 4, as the serial grid. Only connections
                            // reported as available are listed.
                            Connection connection = new Connection(ConnectionType.AVH, port);
                            if (m_RoutageConfig.AvailableConnections.Contains(connection))
                            {
                                // Connections already in use start out checked in the list.
                                addToList = m_RoutageConfig.Connections.Contains(connection);
                                // CheckedListBox.Items.Add with a bool adds the item already
                                // checked or unchecked. The Connection object itself is the item,
                                // so its ToString text is what the list shows.
                                this.clbConnexion.Items.Add(connection, addToList);
                            }
                        }
                        // Set again here so the button reflects AVH presence in Routage mode too,
                        // where the serial grid section does not run.
                        btnAdvanceConnection.Enabled = true;
                    }
                    else
                    {
                        btnAdvanceConnection.Enabled = false;
                    }
                    // COM
                    for (byte port = 1; port < 7; port++)
                    {
                        // COM ports 1 to 6 follow the AVH entries in the checklist and use the
                        // same rule for their starting check state.
                        Connection connection = new Connection(ConnectionType.COM, port);
                        if (m_RoutageConfig.AvailableConnections.Contains(connection))
                        {
                            addToList = m_RoutageConfig.Connections.Contains(connection);
                            this.clbConnexion.Items.Add(connection, addToList);
                        }
                    }
                }

                // INIT ALL DATABASE AREA
                if (m_DataBase != null && m_EditMode == EditMode.DataBase)
                {
                    // The connection text boxes are filled only in DataBase mode itself, not in
                    // All mode. In every other mode they stay as the designer left them.
                    tbServer.Text = m_DataBase.Server;
                    tbDataBase.Text = m_DataBase.DataBaseName;
                    tbUsername.Text = m_DataBase.UserName;
                    tbPassword.Text = m_DataBase.Password;
                }

                // INIT ALL SYNCHRODB AREA
                if (m_SynchroDBConfig != null &&
                    (m_EditMode == EditMode.All || m_EditMode == EditMode.SynchroDB))
                {
                    // Stop Deleting the Config
                    bRemoveSerialNum.Enabled = false;

                    // XT
                    switch (m_SynchroDBConfig.ShareLsmConfig)
                    {
                        // Each share setting maps to one radio button in the XT group: NoShare to
                        // none, ExclusivSmall to restricted stand-alone and ExclusiveBig to
                        // network.
                        case CIPRemoteConstants.RessourceShareConfig.NoShare:
                            rbXTNone.Checked = true;
                            break;
                        case CIPRemoteConstants.RessourceShareConfig.ExclusivSmall:
                            rbXTRestrictedStandAlone.Checked = true;
                            break;
                        case CIPRemoteConstants.RessourceShareConfig.ExclusiveBig:
                            rbXTNetwork.Checked = true;
                            break;
                        // Default and any unknown value both fall back to the restricted
                        // stand-alone choice.
                        case CIPRemoteConstants.RessourceShareConfig.Default:
                        default:
                            rbXTRestrictedStandAlone.Checked = true;
                            break;
                    }

                    // ListView.Clear removes both items and columns. The list is therefore rebuilt
                    // from LsmToManage on each call instead of being appended to.
                    lvSerialNum.Clear();
                    for (i = 0; i < m_SynchroDBConfig.LsmToManage.Count; i++)
                    {
                        // Each managed serial number is shown as its ToString text, as a single
                        // item with no sub-items.
                        lvSerialNum.Items.Add(new ListViewItem((m_SynchroDBConfig.LsmToManage[i]).ToString()));
                    }
                    // Sort all the item every time we recreate the list
                    lvSerialNum.Sort();

                    // Directory
                    switch (m_SynchroDBConfig.ShareDirectoryConfig)
                    {
                        // The directory radio buttons use the same mapping as the XT group above,
                        // with the same fallback for Default and unknown values.
                        case CIPRemoteConstants.RessourceShareConfig.NoShare:
                            rbDirectoryNone.Checked = true;
                            break;
                        case CIPRemoteConstants.RessourceShareConfig.ExclusivSmall:
                            rbDirectoryRestrictedStandAlone.Checked = true;
                            break;
                        case CIPRemoteConstants.RessourceShareConfig.ExclusiveBig:
                            rbDirectoryNetwork.Checked = true;
                            break;
                        case CIPRemoteConstants.RessourceShareConfig.Default:
                        default:
                            rbDirectoryRestrictedStandAlone.Checked = true;
                            break;
                    }

                    // Attempt to connect to the database
                    if (!Ping.IsHostAccessible(m_DataBase.MachineName))
                    {
                        // When the database machine does not answer a ping, the user is told and
                        // the form closes before any connection attempt.
                        ZensaRo.MessageBox.Show(this, "Error while connecting to " + m_DataBase.Server, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Close and return still pass through the finally block, which restores
                        // the cursor and clears m_IsInitializing. The reader cleanup after the
                        // finally block is not reached on this path.
                        Close();
                        return;
                    }
                    // Any connection left by the serial section is closed before m_Connection is
                    // replaced, so this section works on its own new connection.
                    if (m_Connection != null) m_Connection.Close();
                    m_Connection = new SqlConnection("Server=" + m_DataBase.Server + ";Database=" + m_DataBase.DataBaseName + ";User ID=" + m_DataBase.UserName + ";Password=" + m_DataBase.Password);
                    try
                    {
                        // Here a failed Open is caught locally. It is logged, the user sees an
                        // error, and the form closes instead of continuing.
                        m_Connection.Open();
                    }
                    catch (Exception Exc)
                    {
                        CLog.Log.AddException(m_LogType, Exc);
                        ZensaRo.MessageBox.Show(this, "Error while connecting to the database", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Close();
                        return;
                    }

                    // The directory query runs only when the new connection reports open.
                    // Otherwise cblDirectory keeps whatever it held before.
                    if (SqlConnectionOpened())
                    {
                        // Parameters are positional: @1 = 3 is the storage type and @2 = 0 keeps
                        // only rows not detected by IPDrive.
                        relativePath = " SELECT ID, Name, UncPath FROM Storage WHERE Type=@1 AND DetectedByIpdDrive=@2 ORDER BY Name";
                        // The list is cleared only after the connection is confirmed. A closed
                        // connection therefore leaves the earlier entries in place.
                        cblDirectory.Items.Clear();
                        DirectoryRow directoryRow;
                        if (FreeSelect(ref FreeReader, relativePath, 3, 0) == (int)TorvoLinReturnCode.General.Default.OK)
                        {
                            while (FreeReader.Read())
                            {
                                // Each DirectoryRow carries the storage ID, name and UNC path from
                                // columns 0, 1 and 2. These are read without a NULL check, so a
                                // NULL in any of them makes the reader throw.
                                directoryRow = new DirectoryRow(FreeReader.GetInt32(0), FreeReader.GetString(1), FreeReader.GetString(2));
                                // A directory starts checked when its UNC path is already in
                                // DirectoriesToManage. The match is an exact string comparison.
                                cblDirectory.Items.Add(directoryRow, m_SynchroDBConfig.DirectoriesToManage.Contains(directoryRow.Path));
                            }
                            // Closing the reader and setting it to null lets the later sections
                            // reuse FreeReader for their own queries.
                            FreeReader.Close();
                            FreeReader = null;
                        }
                    }
                    // MasterCandidate is applied after the directory list, so it is set even when
                    // the connection check or the directory query did not succeed.
                    cbMasterCandidate.Checked = m_SynchroDBConfig.MasterCandidate;
                }

                if (m_IPApiConfig != null && (m_EditMode == EditMode.All || m_EditMode == EditMode.IPApi))
                {
                    // The global API panel is disabled while this section runs. panel_API_MACHINE
                    // is disabled the same way at the end of the general section.
                    this.panel_API_GLOBAL.Enabled = false;
                    // The API panel starts disabled. When ForceProxy is set, the starting mode
                    // cannot be changed even if the form is editable.
                    this.cb_API_StartingMode.SelectedText = m_IPApiConfig.StartingMode.ToString();

                    // ForceProxy takes priority over the read-only flag: when it is set, the combo
                    // is disabled. When ForceProxy is off but the form is read-only, the combo
                    // keeps its current enabled state.
                    if (m_IPApiConfig.ForceProxy)
                        this.cb_API_StartingMode.Enabled = false;
                    else if (!m_ReadOnly)
                        this.cb_API_StartingMode.Enabled = true;

                    // The auto-complete indexer check box mirrors the stored flag directly, with
                    // no default applied here.
                    this.chkStartAutoCompleteIndexer.Checked = m_IPApiConfig.StartAutoCompleteIndexer;
                }

                // INIT ALL OTHER TAB FEATURES
                if (m_DataBase != null &&
                    (m_EditMode == EditMode.All || m_EditMode == EditMode.General || m_EditMode == EditMode.IPDirector || m_EditMode == EditMode.IPScheduler || m_EditMode == EditMode.GeneralWithIPDRunning || m_EditMode == EditMode.GeneralWithRoutageRunning || m_EditMode == EditMode.GeneralWithSynchroRunning || m_EditMode == EditMode.IPDrive))
                {
                    // Attempt to connect to the database
                    if (!Ping.IsHostAccessible(m_DataBase.MachineName))
                    {
                        // In All mode both this section and the SynchroDB section run, so the
                        // database host is pinged and the connection reopened a second time.
                        ZensaRo.MessageBox.Show(this, "Error while connecting to " + m_DataBase.Server, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Close();
                        return;
                    }

                    // Any connection from an earlier section is closed and replaced, so every
                    // database read from here to the end of this branch uses this new connection.
                    if (m_Connection != null) m_Connection.Close();
                    m_Connection = new SqlConnection("Server=" + m_DataBase.Server + ";Database=" + m_DataBase.DataBaseName + ";User ID=" + m_DataBase.UserName + ";Password=" + m_DataBase.Password);
                    try
                    {
                        m_Connection.Open();
                    }
                    catch (Exception Exc)
                    {
                        // As in the SynchroDB section, the failure is logged, the user is warned,
                        // and the form closes before any general setting is read.
                        CLog.Log.AddException(m_LogType, Exc);
                        ZensaRo.MessageBox.Show(this, "Error while connecting to the database", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Close();
                        return;
                    }

                    // Every database-backed part of the general, IPDirector, IPScheduler and
                    // IPDrive tabs, along with the custom fields, sits inside this check. A
                    // connection that is not open leaves all of them unloaded.
                    if (SqlConnectionOpened())
                    {
                        // General parameters load in the general modes only, not in the
                        // IPDirector, IPScheduler or IPDrive modes.
                        if (m_EditMode == EditMode.All || m_EditMode == EditMode.General || m_EditMode == EditMode.GeneralWithRoutageRunning || m_EditMode == EditMode.GeneralWithSynchroRunning || m_EditMode == EditMode.GeneralWithIPDRunning)
                        {
                            // In read-only mode the Apply button stays hidden, even in the general
                            // modes.
                            if (!m_ReadOnly)
                            {
                                bApply.Visible = true;
                            }
                            // The Keyword64 warning starts hidden and is shown only when the
                            // stored kw64 value parses as true.
                            lWarning.Visible = false;
                            // These locals receive GetParameter results. Each starting value is
                            // overwritten by the out argument, so none of them survives as a
                            // default.
                            string strTmpBool = "";
                            string strTmpInt2 = "";
                            string strTmpBool2 = "";
                            string strTmpBool3 = "";
                            string strTmpBool4 = "";
                            string strTmpBool5 = "";
                            string strTmpBool6 = "";
                            string strTmpBool7 = string.Empty;
                            string strDisconnectTime = "";
                            string strAutoRefreshFilter = "";
                            string strAutoRefreshTree = "";
                            string strCSVSeparator = "";
                            string strAutoExportLog = "";
                            string strConnectTimeOut = "";
                            string strMaxPlayer = "";
                            // This value is replaced by the out argument below. The 7 used when
                            // the parameter is missing comes from the else branch.
                            string PlaylistItemDeleteRetationDays = "7";
                            string strActivateLiveBit = "";
                            string PlaylistLiveBitFolder = "";
                            string XMLFileHistoryFolder = string.Empty;
                            string strActivateIpEditChecksum = "";
                            string HourHistory = string.Empty;
                            //Flag to activate or not the Exclusion of Growing files from transfers
                            string excludeGrowingFromTransfer = string.Empty;
                            string strPingParameter = string.Empty;
                            // These starting values do not survive: int.TryParse writes 0 to its
                            // out argument when parsing fails. The explicit fallbacks further down
                            // are what restore 200 and 3.
                            int pingTimeout = 200;
                            int nbOfPingBeforeFailure = 3;

                            //Restore Default Page
                            string sClipRestoreDefaultPage = string.Empty;

                            string sendToIntervalStr = string.Empty;
                            // Same as for the ping values: TryParse overwrites 15 even on failure,
                            // so the fallback branch sets it again.
                            int sendToInterval = 15;
                            // Keyword64 cannot be turned off once enabled: the box is disabled and
                            // a warning is shown.
                            GetParameter("kw64", out strTmpBool);
                            // An empty result means the key is not stored. In that case
                            // cbKeyword64 keeps its designer state and stays enabled.
                            if (strTmpBool != "")
                            {
                                // bool.Parse throws on anything other than "True" or "False". That
                                // exception ends loading through the outer catch.
                                this.cbKeyword64.Checked = bool.Parse(strTmpBool);

                                if (this.cbKeyword64.Checked)
                                {
                                    lWarning.Visible = true;
                                    cbKeyword64.Enabled = false;
                                }
                            }
                            // Ajouter pour pouvoir limiter la taille de la recherche et ne pas planter le serveur
                            GetParameter("MaxNumberItems", out strTmpInt2);
                            // The stored MaxNumberItems text is copied as is, without any numeric
                            // check. When the key is not stored, 1000 is shown.
                            if (strTmpInt2 != "")
                            {
                                this.textBoxMaxFound.Text = strTmpInt2;
                            }
                            else
                            {
                                this.textBoxMaxFound.Text = "1000";
                            }

                            GetParameter("AutoCompleteRetentionDaysInterval", out PlaylistItemDeleteRetationDays);
                            if (PlaylistItemDeleteRetationDays != "")
                            {
                                // int.Parse throws on non-numeric text, and NumericUpDown.Value
                                // throws when the number is outside the control's Minimum and
                                // Maximum. Either exception ends loading through the outer catch,
                                // leaving every later setting unloaded.
                                this.numericUpDownSearchrRetentionDays.Value = int.Parse(PlaylistItemDeleteRetationDays);
                            }
                            else
                            {
                                this.numericUpDownSearchrRetentionDays.Value = 7;
                            }

                            // The six clip-related switches from here to AutoArchiveProtectMedia
                            // all default to checked when their key is not stored. AutoDisconnect
                            // and the export, live-bit and checksum switches further down default
                            // to unchecked instead.
                            GetParameter("AutoClipToLog", out strTmpBool2);
                            if (strTmpBool2 != "")
                            {
                                this.checkBoxAutoCliptoLog.Checked = bool.Parse(strTmpBool2);
                            }
                            else
                            {
                                this.checkBoxAutoCliptoLog.Checked = true;
                            }

                            // Same rule as AutoClipToLog: a stored value is parsed with
                            // bool.Parse, and an empty result gives checked.
                            GetParameter("AutoLevelToClip", out strTmpBool3);
                            if (strTmpBool3 != "")
                            {
                                this.checkBoxAutoLeveltoClip.Checked = bool.Parse(strTmpBool3);
                            }
                            else
                            {
                                this.checkBoxAutoLeveltoClip.Checked = true;
                            }

                            GetParameter("AutoKeywordsToClip", out strTmpBool4);
                            if (strTmpBool4 != "")
                            {
                                this.checkBoxAutoKeywordstoClip.Checked = bool.Parse(strTmpBool4);
                            }
                            else
                            {
                                this.checkBoxAutoKeywordstoClip.Checked = true;
                            }

                            // NotifyAssociation follows the same empty-means-not-stored rule, with
                            // checked as the default.
                            GetParameter("NotifyAssociation", out strTmpBool5);
                            if (strTmpBool5 != "")
                            {
                                this.checkBoxNotifyAssociation.Checked = bool.Parse(strTmpBool5);
                            }
                            else
                            {
                                this.checkBoxNotifyAssociation.Checked = true;
                            }

                            // Associating clips at start-up also defaults to checked.
                            GetParameter("AutoAssociatedClipAtStartUp", out strTmpBool6);
                            if (strTmpBool6 != "")
                            {
                                this.cbAutoAssociatedClipAtStartUp.Checked = bool.Parse(strTmpBool6);
                            }
                            else
                            {
                                this.cbAutoAssociatedClipAtStartUp.Checked = true;
                            }

                            GetParameter("AutoArchiveProtectMedia", out strTmpBool7);
                            if (strTmpBool7 != "")
                            {
                                // bool.Parse ignores case and surrounding white space, so "true",
                                // "TRUE" and " False " all parse. Any other text throws.
                                this.checkBoxAutoArchiveProtectMedia.Checked = bool.Parse(strTmpBool7);
                            }
                            else
                            {
                                this.checkBoxAutoArchiveProtectMedia.Checked = true;
                            }
                            // Calling the handler directly keeps the dependent check boxes
                            // consistent with the loaded values.
                            checkBoxAutoCliptoLog_CheckedChanged(null, null);

                            // strTmpBool is reused from the kw64 read. GetParameter writes it
                            // again, so the kw64 text does not carry over into this value.
                            GetParameter("AutoDisconnect", out strTmpBool);
                            if (strTmpBool != "")
                            {
                                this.cbAutoDisconnect.Checked = bool.Parse(strTmpBool);
                            }
                            else
                            {
                                this.cbAutoDisconnect.Checked = false;
                            }
                            // The timeout box is only editable when auto-disconnect is on. The
                            // stored time is still shown even when it is off.
                            this.textBoxAutoDisconnectTime.Enabled = this.cbAutoDisconnect.Checked;

                            // When AutoDisconnectTime is not stored, 180 is shown. Stored text is
                            // displayed without parsing.
                            GetParameter("AutoDisconnectTime", out strDisconnectTime);
                            if (strDisconnectTime != "")
                            {
                                this.textBoxAutoDisconnectTime.Text = strDisconnectTime;
                            }
                            else
                            {
                                this.textBoxAutoDisconnectTime.Text = "180";
                            }

                            // The database connection timeout text defaults to 5 and is not parsed
                            // here.
                            GetParameter("ConnectDBTimeOut", out strConnectTimeOut);
                            if (strConnectTimeOut != "")
                                this.txtDBConnectionTimeout.Text = strConnectTimeOut;
                            else
                                this.txtDBConnectionTimeout.Text = "5";

                            // MaxClientDB and MaxLogger are read into the same local. Each
                            // GetParameter call replaces it before it is used. The defaults are 4
                            // and 2.
                            GetParameter("MaxClientDB", out strMaxPlayer);
                            if (strMaxPlayer != "")
                                this.tbMaxNumberOfDBExplorer.Text = strMaxPlayer;
                            else
                                this.tbMaxNumberOfDBExplorer.Text = "4";

                            GetParameter("MaxLogger", out strMaxPlayer);
                            if (strMaxPlayer != "")
                                this.tbMaxNumberOfLogger.Text = strMaxPlayer;
                            else
                                this.tbMaxNumberOfLogger.Text = "2";

                            // Both auto-refresh switches, filter and tree, default to checked.
                            GetParameter("AutoRefreshFilter", out strAutoRefreshFilter);
                            if (strAutoRefreshFilter != "")
                            {
                                this.cbAutoRefreshFilter.Checked = bool.Parse(strAutoRefreshFilter);
                            }
                            else
                            {
                                this.cbAutoRefreshFilter.Checked = true;
                            }

                            GetParameter("AutoRefreshTree", out strAutoRefreshTree);
                            if (strAutoRefreshTree != "")
                            {
                                this.cbAutoRefreshTree.Checked = bool.Parse(strAutoRefreshTree);
                            }
                            else
                            {
                                this.cbAutoRefreshTree.Checked = true;
                            }

                            GetParameter("CSVDelimiter", out strCSVSeparator);
                            if (strCSVSeparator != "")
                            {
                                //This should be changed since at a point, we probably want to set more separators.
                                bool addDelimiter = false;
                                // Each combo item's text is compared with the trimmed stored name.
                                // For example, a stored name with trailing spaces still matches
                                // the item of the same name, and the loop stops at the first
                                // match.
                                for (int j = 0; j < this.cboCSVDelimiter.Items.Count; j++)
                                {
                                    // The stored delimiter is trimmed and compared by name with
                                    // the combo items. An unknown name falls back to SEMICOLON,
                                    // just like a missing one.
                                    if (this.cboCSVDelimiter.Items[j].ToString() == strCSVSeparator.Trim())
                                    {
                                        this.cboCSVDelimiter.Text = this.cboCSVDelimiter.Items[j].ToString();
                                        addDelimiter = true;
                                        break;
                                    }
                                }
                                if (!addDelimiter)
                                {
                                    this.cboCSVDelimiter.Text = "SEMICOLON";
                                }
                            }
                            else
                            {
                                this.cboCSVDelimiter.Text = "SEMICOLON";
                            }

                            // Automatic log export defaults to off when the key is not stored.
                            GetParameter("AutomaticExportLog", out strAutoExportLog);
                            if (strAutoExportLog != "")
                            {
                                this.chbAutomaticExportLog.Checked = bool.Parse(strAutoExportLog);
                            }
                            else
                            {
                                this.chbAutomaticExportLog.Checked = false;
                            }

                            // The live bit defaults to off, which also disables its folder
                            // controls when the form is editable.
                            GetParameter("ActivatePlaylistLiveBit", out strActivateLiveBit);
                            if (strActivateLiveBit != "")
                            {
                                this.checkBoxActivateLiveBit.Checked = bool.Parse(strActivateLiveBit);
                            }
                            else
                            {
                                this.checkBoxActivateLiveBit.Checked = false;
                            }
                            // The live-bit folder controls follow the check box only when the form
                            // is editable and the check box itself is enabled.
                            if (!m_ReadOnly && checkBoxActivateLiveBit.Enabled)
                            {
                                // The folder box and browse button are enabled exactly when the
                                // live bit is on. In read-only mode, or when the check box is
                                // disabled, they keep their current state.
                                this.textBoxLiveBitFolder.Enabled = checkBoxActivateLiveBit.Checked;
                                this.buttonBrowseLiveBitFolder.Enabled = checkBoxActivateLiveBit.Checked;
                            }
                            GetParameter("PlaylistLiveBitFolder", out PlaylistLiveBitFolder);
                            // Trim relies on GetParameter returning a non-null string even when
                            // the key is missing.
                            PlaylistLiveBitFolder = PlaylistLiveBitFolder.Trim();
                            this.textBoxLiveBitFolder.Text = PlaylistLiveBitFolder;

                            // Trimmed in the same way as the live-bit folder. When the key is not
                            // stored, the text box shows an empty path.
                            GetParameter("XMLFileHistoryFolder", out XMLFileHistoryFolder);
                            XMLFileHistoryFolder = XMLFileHistoryFolder.Trim();
                            this.txtXmlUnitHistoryFileFolder.Text = XMLFileHistoryFolder;

                            // When the purge history is not stored, 48 is shown. A stored value is
                            // displayed without parsing.
                            GetParameter("HourHistory", out HourHistory);
                            if (HourHistory != "")
                            {
                                this.txtPurgeHistory.Text = HourHistory;
                            }
                            else
                            {
                                this.txtPurgeHistory.Text = "48";
                            }

                            GetParameter("PingTimeout", out strPingParameter);
                            // A timeout outside 50..5000 ms, or one that does not parse, becomes
                            // 200. For example, 20 or "abc" both give 200.
                            if (int.TryParse(strPingParameter, out pingTimeout))
                            {
                                if (pingTimeout < 50 || pingTimeout > 5000)
                                {
                                    pingTimeout = 200;
                                }
                            }
                            else
                            {
                                pingTimeout = 200;
                            }
                            // The text box always shows the value after clamping. A stored
                            // out-of-range timeout is therefore shown, and later saved from this
                            // box, as 200.
                            this.txtPingTimeout.Text = pingTimeout.ToString();

                            GetParameter("NbOfPingBeforeFailure", out strPingParameter);
                            // For example, "0" or "11" gives 3, "10" is kept as 10, and a
                            // non-numeric value also gives 3.
                            if (int.TryParse(strPingParameter, out nbOfPingBeforeFailure))
                            {
                                // A count outside 1..10, or one that does not parse, becomes 3.
                                if (nbOfPingBeforeFailure < 1 || nbOfPingBeforeFailure > 10)
                                {
                                    nbOfPingBeforeFailure = 3;
                                }
                            }
                            else
                            {
                                nbOfPingBeforeFailure = 3;
                            }
                            this.txtNbPingBeforeFailure.Text = nbOfPingBeforeFailure.ToString();

                            // The IP edit checksum defaults to off when the key is not stored.
                            GetParameter("ActivateIpEditChecksum", out strActivateIpEditChecksum);
                            if (strActivateIpEditChecksum != "")
                            {
                                this.checkBoxActivateIPEditChecksum.Checked = bool.Parse(strActivateIpEditChecksum);
                            }
                            else
                            {
                                this.checkBoxActivateIPEditChecksum.Checked = false;
                            }

                            // Called here, between the checksum and growing-file settings. Like
                            // everything in this branch, it runs only in the general modes and
                            // only with an open connection.
                            InitStoragePriorityData();

                            GetParameter("ExcludeGrowingFilesFromTransfers", out excludeGrowingFromTransfer);
                            // This check uses IsNullOrEmpty instead of comparing with "", so a
                            // null result also falls back to unchecked.
                            if (!string.IsNullOrEmpty(excludeGrowingFromTransfer))
                            {
                                this.chkExcludeGrowingFromTransfer.Checked = bool.Parse(excludeGrowingFromTransfer);
                            }
                            else
                            {
                                this.chkExcludeGrowingFromTransfer.Checked = false;
                            }
                            #region service user
                            // sAC, sSL and sSPw receive the AutoCreateUser, ServiceLogin and
                            // ServicePassword values read below.
                            string sAC = "", sSL = "", sSPw = "";
                            GetParameter("ServiceLogin", out sSL);
                            if (sSL != "")
                            {
                                this.txtServiceLogin.Text = sSL;
                                // The login is kept in m_ServiceLogin as well as the text box.
                                // When nothing is stored, the default "dvb" goes to both.
                                m_ServiceLogin = sSL;
                            }
                            else
                            {
                                this.txtServiceLogin.Text = "dvb";
                                m_ServiceLogin = "dvb";
                            }



                            // When no password is stored, m_ServicePassword is set to empty, so a
                            // value left from an earlier call does not remain.
                            GetParameter("ServicePassword", out sSPw);
                            if (sSPw != "")
                            {
                                // The real password is kept only in m_ServicePassword. The text
                                // box below always shows the same fixed text, whatever password is
                                // stored.
                                m_ServicePassword = sSPw;
                            }
                            else
                            {
                                m_ServicePassword = "";
                            }
                            this.txtServicePassword.Text = "&é(";
                            // Automatic user creation defaults to checked when the key is not
                            // stored.
                            GetParameter("AutoCreateUser", out sAC);
                            if (sAC != "")
                            {
                                this.cbAutoCreateUser.Checked = bool.Parse(sAC);
                            }
                            else
                            {
                                this.cbAutoCreateUser.Checked = true;
                            }
                            #endregion

                            GetParameter("DefaultPageForClipRestore", out sClipRestoreDefaultPage);
                            // For example, a stored "3" selects page 3, while "0", "11" or "x" all
                            // select page 6.
                            if (sClipRestoreDefaultPage != "")
                            {
                                int sClipRestoreDefaultPageInt;
                                // A page outside 1..10, or a value that does not parse, falls back
                                // to page 6.
                                if (int.TryParse(sClipRestoreDefaultPage, out sClipRestoreDefaultPageInt) && (sClipRestoreDefaultPageInt >= 1) && (sClipRestoreDefaultPageInt <= 10))
                                {
                                    this.upDefaultPageForClipRestore.Value = sClipRestoreDefaultPageInt;
                                }
                                else
                                {
                                    this.upDefaultPageForClipRestore.Value = 6;
                                }
                            }
                            else
                            {
                                this.upDefaultPageForClipRestore.Value = 6;
                            }



                            // An empty value counts as not stored and gives 15. A numeric value is
                            // used exactly as stored.
                            GetParameter("SendToInterval", out sendToIntervalStr);
                            if (sendToIntervalStr != string.Empty)
                            {
                                // A non-numeric value falls back to 15. No range check is applied
                                // here, so any out-of-range value is left to the up-down control.
                                if (!int.TryParse(sendToIntervalStr, out sendToInterval))
                                {
                                    sendToInterval = 15;
                                }
                            }
                            else
                            {
                                sendToInterval = 15;
                            }

                            // NumericUpDown.Value throws ArgumentOutOfRangeException for a number
                            // outside its Minimum and Maximum. That sends control to the outer
                            // catch and skips every later load in this method.
                            this.updSendToInterval.Value = sendToInterval;


                            // The XML unit data, the thumbnail data and the thumbnail grid setup
                            // run here, in this order, before the client-count and XT combos are
                            // read.
                            LoadDataXMLUnit();
                            LoadDataThumbnail();
                            ThumbnailInitializeGrid();

                            string nbClientIP, NbXT, UseDefault;

                            GetParameter("nbClientIP", out nbClientIP);
                            if (nbClientIP != "")
                            {
                                // The stored value is used directly as a combo index, so it must
                                // be an integer within the item count, or an exception ends
                                // loading.
                                this.cbnbClientIP.SelectedIndex = int.Parse(nbClientIP);
                            }
                            else
                            {
                                // With no stored value, the first item, index 0, is selected.
                                this.cbnbClientIP.SelectedIndex = 0;
                            }

                            GetParameter("nbXT", out NbXT);
                            if (NbXT != "")
                            {
                                // nbXT follows the same rule as nbClientIP: the stored text is an
                                // item index, and 0 is used when the key is not stored.
                                this.cbNbXT.SelectedIndex = int.Parse(NbXT);
                            }
                            else
                            {
                                this.cbNbXT.SelectedIndex = 0;
                            }


                            GetParameter("UseDefault", out UseDefault);
                            if (UseDefault != "")
                            {
                                // Use-default-parameters defaults to checked, which makes the
                                // load-balancing values computed instead of read.
                                this.cbUseDefaultParameters.Checked = bool.Parse(UseDefault);
                            }
                            else
                            {
                                this.cbUseDefaultParameters.Checked = true;
                            }

                            // With defaults on, the load-balancing values are always computed.
                            // With defaults off, they are computed when any one of the three
                            // stored values is missing.
                            if (!cbUseDefaultParameters.Checked)
                            {
                                string maxNonSDTI, maxSDTI, optiSDTI;
                                // Each stored value replaces its text box only when present. A
                                // value that is not stored leaves the box as it was until the
                                // recalculation below.
                                GetParameter("SynchroMaximumNonSDTI", out maxNonSDTI);
                                if (maxNonSDTI != "")
                                {
                                    tbMaxNonSDTI.Text = maxNonSDTI;
                                }
                                GetParameter("SynchroMaximumSDTI", out maxSDTI);
                                if (maxSDTI != "")
                                {
                                    tbMaxSDTI.Text = maxSDTI;
                                }
                                GetParameter("SynchroOptimumNonSDTI", out optiSDTI);
                                if (optiSDTI != "")
                                {
                                    tbOptiNonSDTI.Text = optiSDTI;
                                }
                                // For example, when only SynchroMaximumSDTI is not stored, the
                                // other two values are shown first and
                                // UpdateLoadBalancingParameters then runs after them.
                                if (maxNonSDTI == "" || maxSDTI == "" || optiSDTI == "")
                                {
                                    UpdateLoadBalancingParameters();
                                }
                            }
                            else
                            {
                                UpdateLoadBalancingParameters();
                            }

                            //Getting Multiplicator, Tempo and TimePeriod

                            string nbMultiplicatorConfigStr;
                            string nbMultiplicatorGpiOutStr;
                            string nbMultiplicatorPlayStr;
                            string nbMultiplicatorRecStr;
                            string nbMultiplicatorCapacityStr;
                            string nbMultiplicatorTimeLineStr;
                            string nbMultiplicatorTcInStr;
                            string nbMultiplicatorGpiInStr;
                            string nbMultiplicatorIPDzalneVelsStr;
                            string nbMultiplicatorMulticamInformationStr;
                            string tempoRefreshDB;
                            string tempoBinRules;
                            // The synchro time period is always reset to 125 and is never read
                            // from the database.
                            tbTimePeriodSynchro.Text = "125";

                            // Each multiplier or tempo field is only overwritten when a value is
                            // stored. Otherwise the box keeps whatever it already holds.
                            GetParameter("MultiplicatorConfig", out nbMultiplicatorConfigStr);
                            if (nbMultiplicatorConfigStr != "")
                            {
                                tbMultiplicatorConfigSynchro.Text = nbMultiplicatorConfigStr;
                            }

                            GetParameter("MultiplicatorGpiOut", out nbMultiplicatorGpiOutStr);
                            if (nbMultiplicatorGpiOutStr != "")
                            {
                                tbMultiplicatorGpiOutSynchro.Text = nbMultiplicatorGpiOutStr;
                            }

                            GetParameter("MultiplicatorRec", out nbMultiplicatorRecStr);
                            if (nbMultiplicatorRecStr != "")
                            {
                                tbMultiplicatorRecSynchro.Text = nbMultiplicatorRecStr;
                            }

                            GetParameter("MultiplicatorPlay", out nbMultiplicatorPlayStr);
                            if (nbMultiplicatorPlayStr != "")
                            {
                                tbMultiplicatorPlaySynchro.Text = nbMultiplicatorPlayStr;
                            }

                            GetParameter("MultiplicatorCapacity", out nbMultiplicatorCapacityStr);
                            if (nbMultiplicatorCapacityStr != "")
                            {
                                tbMultiplicatorCapacitySynchro.Text = nbMultiplicatorCapacityStr;
                            }

                            GetParameter("MultiplicatorTimeLine", out nbMultiplicatorTimeLineStr);
                            if (nbMultiplicatorTimeLineStr != "")
                            {
                                tbMultiplicatorTimeLineSynchro.Text = nbMultiplicatorTimeLineStr;
                            }

                            GetParameter("MultiplicatorTcIn", out nbMultiplicatorTcInStr);
                            if (nbMultiplicatorTcInStr != "")
                            {
                                tbMultiplicatorTcInSynchro.Text = nbMultiplicatorTcInStr;
                            }

                            GetParameter("MultiplicatorGpiIn", out nbMultiplicatorGpiInStr);
                            if (nbMultiplicatorGpiInStr != "")
                            {
                                tbMultiplicatorGpiInSynchro.Text = nbMultiplicatorGpiInStr;
                            }

                            // The key and the text box names differ here:
                            // MultiplicatorIpDirectorZalneVels fills
                            // tbMultiplicatorChannelInfoSynchro.
                            GetParameter("MultiplicatorIpDirectorZalneVels", out nbMultiplicatorIPDzalneVelsStr);
                            if (nbMultiplicatorIPDzalneVelsStr != "")
                            {
                                tbMultiplicatorChannelInfoSynchro.Text = nbMultiplicatorIPDzalneVelsStr;
                            }

                            // MultiplicatorMulticamInformation likewise fills
                            // tbMultiplicatorXtMonitoringSynchro.
                            GetParameter("MultiplicatorMulticamInformation", out nbMultiplicatorMulticamInformationStr);
                            if (nbMultiplicatorMulticamInformationStr != "")
                            {
                                tbMultiplicatorXtMonitoringSynchro.Text = nbMultiplicatorMulticamInformationStr;
                            }

                            // The two tempo values follow the same rule as the multipliers: they
                            // are written only when a value is stored.
                            GetParameter("Tempo_RefreshDB", out tempoRefreshDB);
                            if (tempoRefreshDB != "")
                            {
                                tbTempoRefreshDB.Text = tempoRefreshDB;
                            }

                            GetParameter("Tempo_BinRules", out tempoBinRules);
                            if (tempoBinRules != "")
                            {
                                tbTempoBinRules.Text = tempoBinRules;
                            }


                            // Each InitializeGrid call comes directly before the load for the same
                            // grid: near-line first, then gateways, then CydaRia, then targets.
                            NearLineInitializeGrid();
                            LoadDataNearLine();
                            GatewayInitializeGrid();
                            LoadGateways();
                            CydaRiaInitializeGrid();
                            LoadDataCydaRia();
                            TargetsInitializeGrid();
                            // The targets are loaded by kind, all targets first and then each
                            // target type. TargetsModeChange applies m_TargetMode only once every
                            // kind is loaded.
                            LoadDataTargetsAll();
                            LoadDataTargetsSharedDrive();
                            LoadDataTargetsBraveren();
                            LoadDataTargetsFCP();
                            LoadDataTargetsCE();
                            LoadDataTargetsXT();
                            LoadDataTargetsXML();
                            LoadDataTargetsGroup();
                            TargetsModeChange(m_TargetMode);
                            // VarID and ElemID stuffs
                            SqlDataReader FreeReader2 = null;
                            // The query takes no parameters, so FreeSelect is called with the SQL
                            // text alone.
                            string sSelect = "Select ID, Name from GroupVarID";
                            // Old group VarIDs are kept in m_OldGroupVarIDList, so later changes
                            // can be compared against what the database held at load time.
                            if (FreeSelect(ref FreeReader2, sSelect) == (int)TorvoLinReturnCode.General.Default.OK)
                            {
                                while (FreeReader2.Read())
                                {
                                    // Each group name is trimmed before it is stored, as the
                                    // channel names are above.
                                    m_OldGroupVarIDList.Add(new GroupVarID(FreeReader2.GetInt32(0), FreeReader2.GetString(1).Trim()));
                                }
                                FreeReader2.Close();
                                FreeReader2 = null;

                            }
                            // 255 is only a starting value, because byte.TryParse overwrites it
                            // whether or not parsing succeeds.
                            string sAssClip = "";
                            byte oAssClip = 255;
                            GetParameter("AssociationClipElem", out sAssClip);
                            // If parsing fails, oAssClip becomes 0. Only a stored "1" selects
                            // VarID priority, and every other value, missing or not, selects
                            // ElemID.
                            byte.TryParse(sAssClip, out oAssClip);
                            // For example, "1" selects VarID, while "0", "2", "" or "abc" select
                            // ElemID.
                            if (sAssClip != "" && oAssClip == 1)
                            {
                                // VarID
                                rbPriorityVarID.Checked = true;
                            }
                            else
                            {
                                // Default, ElemID
                                rbPriorityElemID.Checked = true;
                            }

                            // The storage, source and player loads come first. The three tree
                            // builders and LoadGroupVarIDTree are called last in this group.
                            LoadDataNetworkStorage();
                            LoadDataStorage();
                            LoadDataSource();
                            LoadDataPlayer();
                            LoadDataSourceItem();
                            LoadDataPlayerItem();
                            BuildNetworkSDTITree();
                            BuildLoResTree();
                            LoadGroupVarIDTree();
                            // Port numbers come from CNetConfiguration, not from GetParameter.
                            // They are copied as strings into the editable port config.
                            m_netConfiguration = new CNetConfiguration(m_DataBase.Server, m_DataBase.DataBaseName, m_DataBase.UserName, m_DataBase.Password);

                            // A new CPortConfig replaces any earlier one on each call. Every port
                            // property below is then set from m_netConfiguration as text.
                            m_NewPortConfiguration = new CPortConfig();

                            // Each port value is converted with ToString, so the editable copy
                            // holds strings even for numeric ports.
                            m_NewPortConfiguration.IpdCommPort = m_netConfiguration.IpdCommPort.ToString();
                            m_NewPortConfiguration.RoutageRemotePort = m_netConfiguration.RoutageRemotePort.ToString();
                            m_NewPortConfiguration.VtrEngineRemotePort = m_netConfiguration.VtrEngineRemotePort.ToString();
                            m_NewPortConfiguration.IpSchedulerRemotePort = m_netConfiguration.IpSchedulerRemotePort.ToString();
                            m_NewPortConfiguration.SynchroDBRemotePort = m_netConfiguration.SynchroDBRemotePort.ToString();
                            m_NewPortConfiguration.DBActiveXRemotePort = m_netConfiguration.DBActiveXRemotePort.ToString();
                            m_NewPortConfiguration.IpDirctorCloseAppPort = m_netConfiguration.IpDirctorCloseAppPort.ToString();
                            m_NewPortConfiguration.RemoteInstallerClientPort = m_netConfiguration.RemoteInstallerClientPort.ToString();
                            m_NewPortConfiguration.RemoteInstallerClientInstallPort = m_netConfiguration.RemoteInstallerClientInstallPort.ToString();
                            m_NewPortConfiguration.RoutageUdpServerPort = m_netConfiguration.RoutageUdpServerPort.ToString();
                            m_NewPortConfiguration.RoutagePort = m_netConfiguration.RoutagePort.ToString();
                            m_NewPortConfiguration.DriveDetectorPort = m_netConfiguration.DriveDetectorPort.ToString();
                            m_NewPortConfiguration.IPWSServicePort = m_netConfiguration.IPWSServicePort.ToString();
                            m_NewPortConfiguration.IPWSServicePortClient = m_netConfiguration.IPWSServicePortClient.ToString();
                            // The port ranges are kept as separate start and end strings, copied
                            // unchanged.
                            m_NewPortConfiguration.RemoteInstallerServerPortStart = m_netConfiguration.RemoteInstallerServerPortStart.ToString();
                            m_NewPortConfiguration.RemoteInstallerServerPortEnd = m_netConfiguration.RemoteInstallerServerPortEnd.ToString();
                            m_NewPortConfiguration.MonitoringServerPortStart = m_netConfiguration.MonitoringServerPortStart.ToString();
                            m_NewPortConfiguration.MonitoringServerPortEnd = m_netConfiguration.MonitoringServerPortEnd.ToString();
                            m_NewPortConfiguration.SoftwarePlayerPort = m_netConfiguration.SoftwarePlayerPort.ToString();
                            // Index 0 of SoftwarePlayerPortRange is the minimum and index 1 is the
                            // maximum.
                            m_NewPortConfiguration.SoftwarePlayerPortRangeMin = m_netConfiguration.SoftwarePlayerPortRange[0].ToString();
                            m_NewPortConfiguration.SoftwarePlayerPortRangeMax = m_netConfiguration.SoftwarePlayerPortRange[1].ToString();

                            // The address bytes are indexed 0 to 3, so these multicast addresses
                            // must be IPv4. An IPv6 address would give 16 bytes and the octets
                            // shown would be wrong.
                            byte[] MultiCast = m_netConfiguration.RemoteInstallerMulticastAddress.GetAddressBytes();
                            // The three address holders are created fresh, then each one is filled
                            // octet by octet from its own IPAddress.
                            m_RemoteInstallerMultiCastAdr = new CMultiCastAdr();
                            m_RemoteInstallerInstallMultiCastAdr = new CMultiCastAdr();
                            m_RoutageMultiCastAdr = new CMultiCastAdr();

                            m_RemoteInstallerMultiCastAdr.MultiCastAdr0 = MultiCast[0].ToString();
                            m_RemoteInstallerMultiCastAdr.MultiCastAdr1 = MultiCast[1].ToString();
                            m_RemoteInstallerMultiCastAdr.MultiCastAdr2 = MultiCast[2].ToString();
                            m_RemoteInstallerMultiCastAdr.MultiCastAdr3 = MultiCast[3].ToString();

                            // The MultiCast array variable is reused for the install address, so
                            // the bytes of the first address are no longer needed here.
                            MultiCast = m_netConfiguration.RemoteInstallerInstallMulticastAddress.GetAddressBytes();
                            m_RemoteInstallerInstallMultiCastAdr.MultiCastAdr0 = MultiCast[0].ToString();
                            m_RemoteInstallerInstallMultiCastAdr.MultiCastAdr1 = MultiCast[1].ToString();
                            m_RemoteInstallerInstallMultiCastAdr.MultiCastAdr2 = MultiCast[2].ToString();
                            m_RemoteInstallerInstallMultiCastAdr.MultiCastAdr3 = MultiCast[3].ToString();

                            MultiCast = m_netConfiguration.RoutageMulticastAddress.GetAddressBytes();
                            m_RoutageMultiCastAdr.MultiCastAdr0 = MultiCast[0].ToString();
                            m_RoutageMultiCastAdr.MultiCastAdr1 = MultiCast[1].ToString();
                            m_RoutageMultiCastAdr.MultiCastAdr2 = MultiCast[2].ToString();
                            m_RoutageMultiCastAdr.MultiCastAdr3 = MultiCast[3].ToString();

                            // Both VPN grids are cleared before the query, so a failed query
                            // leaves them empty rather than holding old rows.
                            dgvLanRanges.Rows.Clear();
                            dgvVpnAddress.Rows.Clear();

                            // Pour la liste
                            relativePath = "SELECT Type, [From], [To], [Comment] FROM VpnConfiguration";
                            // VpnConfiguration rows are added in the order the database returns
                            // them, since the query has no ORDER BY.
                            if (FreeSelect(ref FreeReader, relativePath) == (int)TorvoLinReturnCode.General.Default.OK)
                            {
                                while (FreeReader.Read())
                                {
                                    // Rows of type 1 are LAN ranges (From, To, Comment). Any other
                                    // type is a single VPN address (From, Comment).
                                    if (FreeReader.GetByte(0) == 1)
                                    {
                                        // Column 2 holds the To value. From in column 1 and
                                        // Comment in column 3 are read with GetString and no NULL
                                        // check, so neither may be NULL.
                                        if (!FreeReader.IsDBNull(2))
                                        {
                                            // A LAN range row fills grid columns 0, 1 and 2 with
                                            // From, To and Comment.
                                            dgvLanRanges.Rows.Add(new object[] { FreeReader.GetString(1), FreeReader.GetString(2), FreeReader.GetString(3) });
                                        }
                                        else
                                        {
                                            // A range with no To value is shown as a one-address
                                            // range, with From repeated in both columns.
                                            dgvLanRanges.Rows.Add(new object[] { FreeReader.GetString(1), FreeReader.GetString(1), FreeReader.GetString(3) });
                                        }

                                    }
                                    else
                                    {
                                        // A VPN row holds only From and Comment. Any To value
                                        // stored in the database is not shown.
                                        dgvVpnAddress.Rows.Add(new object[] { FreeReader.GetString(1), FreeReader.GetString(3) });

                                    }
                                }
                                FreeReader.Close();
                                FreeReader = null;

                            }

                            // The XT address grid is cleared before the connection check, so it
                            // stays empty when the connection is closed.
                            gridXTIPAdr.Rows.Clear();
                            if (SqlConnectionOpened())
                            {
                                // With Storage
                                relativePath = "SELECT SerialNumber,NumUser,Name,IPAddress, Port, IPAddress2, Port2,[User], Pass FROM Storage WHERE State >" + (byte)CIPRemoteConstants.DBState.Invalid + " and TypeMachine = " + (byte)CIPRemoteConstants.TypeMachine.XtNetwork;
                                // The state and machine-type filters are written into the SQL text
                                // from enum values cast to byte, so FreeSelect is called with no
                                // parameters.
                                if (FreeSelect(ref FreeReader, relativePath) == (int)TorvoLinReturnCode.General.Default.OK)
                                {
                                    while (FreeReader.Read())
                                    {
                                        // Rows.Add() with no arguments appends an empty row, which
                                        // is then filled by column index through RowCount - 1.
                                        gridXTIPAdr.Rows.Add();
                                        // Serial number, user number and name are read without a
                                        // NULL check, so they must be present for each listed
                                        // storage.
                                        gridXTIPAdr[0, gridXTIPAdr.RowCount - 1].Value = FreeReader.GetInt32(0);
                                        gridXTIPAdr[1, gridXTIPAdr.RowCount - 1].Value = FreeReader.GetByte(1);
                                        gridXTIPAdr[2, gridXTIPAdr.RowCount - 1].Value = FreeReader.GetString(2);

                                        // The address, port, second address, second port, user and
                                        // password columns can be NULL. A NULL one leaves its cell
                                        // empty instead of throwing.
                                        if (!FreeReader.IsDBNull(3))
                                            gridXTIPAdr[3, gridXTIPAdr.RowCount - 1].Value = FreeReader.GetString(3);

                                        if (!FreeReader.IsDBNull(4))
                                            gridXTIPAdr[4, gridXTIPAdr.RowCount - 1].Value = FreeReader.GetInt32(4);

                                        if (!FreeReader.IsDBNull(5))
                                            gridXTIPAdr[5, gridXTIPAdr.RowCount - 1].Value = FreeReader.GetString(5);

                                        if (!FreeReader.IsDBNull(6))
                                            gridXTIPAdr[6, gridXTIPAdr.RowCount - 1].Value = FreeReader.GetInt32(6);

                                        if (!FreeReader.IsDBNull(7))
                                            gridXTIPAdr[7, gridXTIPAdr.RowCount - 1].Value = FreeReader.GetString(7);

                                        if (!FreeReader.IsDBNull(8))
                                            gridXTIPAdr[8, gridXTIPAdr.RowCount - 1].Value = FreeReader.GetString(8);
                                    }
                                    FreeReader.Close();
                                    FreeReader = null;
                                }
                            }


                            byte VideoFormatTORBETOR = (byte)1;
                            // The video format comes from the newest AssetItem row. If the table
                            // is empty, the default of 1 is kept.
                            relativePath = "SELECT TOP 1 VideoFormat FROM AssetItem ORDER BY ID DESC";
                            if (FreeSelect(ref FreeReader, relativePath) == (int)TorvoLinReturnCode.General.Default.OK)
                            {
                                // Only one row is read. TOP 1 with ORDER BY ID DESC picks the
                                // AssetItem with the highest ID.
                                if (FreeReader.Read())
                                {
                                    VideoFormatTORBETOR = FreeReader.GetByte(0);

                                    // Only the low three bits hold the format code. For example,
                                    // 0x0C & 0x07 = 4.
                                    VideoFormatTORBETOR = unchecked((byte)(VideoFormatTORBETOR & 0x07));
                                }
                                FreeReader.Close();
                                FreeReader = null;
                            }

                            // The video format is applied to both the grid column and
                            // maskedTextBoxColumn1 so that they use the same timecode layout.
                            gridExportColumnOffset.VideoFormat = VideoFormatTORBETOR;
                            maskedTextBoxColumn1.VideoFormat = VideoFormatTORBETOR;
                            // Format 4 uses ';' before the frame field of the timecode mask. All
                            // other formats keep the column's existing mask.
                            if (VideoFormatTORBETOR == (byte)4)
                            {
                                gridExportColumnOffset.Mask = "#00:00:00;00";
                                maskedTextBoxColumn1.Mask = "#00:00:00;00";
                            }


                            // The version combo is rebuilt from scratch. Its items are
                            // ForeignKeyObject entries, shown through Name and matched through ID.
                            gridExportColumnVersion.Items.Clear();
                            gridExportColumnVersion.DisplayMember = "Name";
                            gridExportColumnVersion.ValueMember = "ID";
                            // Version IDs are 2 for Current and 1 for Legacy. Stored versions
                            // outside these two, or NULL, are shown as Current.
                            gridExportColumnVersion.Items.Add(new ForeignKeyObject(2, "Current"));
                            gridExportColumnVersion.Items.Add(new ForeignKeyObject(1, "Legacy"));


                            // The export grid is cleared before LogExportPaths is read, so rows
                            // are not doubled on a repeat load.
                            gridExport.Rows.Clear();


                            relativePath = "SELECT ID, Name, DirectoryExport, TCOffset, Version FROM LogExportPaths";
                            if (FreeSelect(ref FreeReader, relativePath) == (int)TorvoLinReturnCode.General.Default.OK)
                            {
                                while (FreeReader.Read())
                                {

                                    gridExport.Rows.Add();
                                    // The row's database ID is kept in the first cell's Tag, while
                                    // the cell itself shows the export name.
                                    gridExport[0, gridExport.RowCount - 1].Tag = FreeReader.GetInt32(0);
                                    gridExport[0, gridExport.RowCount - 1].Value = FreeReader.GetString(1);
                                    // Name and DirectoryExport are read with GetString and no NULL
                                    // check.
                                    gridExport[1, gridExport.RowCount - 1].Value = FreeReader.GetString(2);
                                    //pour etre sur d'avoir le + au bon endroit
                                    if (gridExportColumnOffset.VideoFormat == (byte)4)
                                    {
                                        // The offset is a signed frame-style number formatted as a
                                        // timecode. For example, 1234567 gives "+01:23:45;67" and
                                        // -1234567 gives "-01:23:45;67". The ';' is escaped
                                        // because an unescaped one would start a new format
                                        // section.
                                        gridExport[2, gridExport.RowCount - 1].Value = string.Format("{0:+00:00:00\\;00;-00:00:00\\;00}", FreeReader.GetInt64(3));
                                    }
                                    else
                                    {
                                        // With the ':' separator, 1234567 gives "+01:23:45:67".
                                        gridExport[2, gridExport.RowCount - 1].Value = string.Format("{0:+00:00:00:00;-00:00:00:00}", FreeReader.GetInt64(3));
                                    }

                                    // The version cell uses integer values that match the
                                    // ForeignKeyObject IDs above. For example, a stored 1 shows
                                    // Legacy, 2 shows Current, and 5 or NULL show Current.
                                    if (!FreeReader.IsDBNull(4))
                                    {
                                        byte sVersion = FreeReader.GetByte(4);
                                        if (sVersion == 1 || sVersion == 2)
                                        {
                                            // The byte is cast to int so the cell value has the
                                            // same type as the int literals used for the combo
                                            // items.
                                            gridExport[3, gridExport.RowCount - 1].Value = (int)sVersion;
                                        }
                                        else
                                        {
                                            gridExport[3, gridExport.RowCount - 1].Value = 2;
                                        }
                                    }
                                    else
                                    {
                                        gridExport[3, gridExport.RowCount - 1].Value = 2;
                                    }
                                }

                                FreeReader.Close();
                                FreeReader = null;
                            }
                            // The CDM grid is refreshed after the export grid and before the LoRes
                            // settings are read.
                            RefreshCDMDataGrid();
                            // LowRes Initialization
                            LoadDataLoResProfile();
                            // LoadDataLoResProfile runs before the two profile lookups below,
                            // which search m_lLoResProfiles.
                            string sLoResDefaultPath = string.Empty;
                            int cbLoResProfileSelectedValue = -1;
                            // This starting value does not survive: int.TryParse writes 0 on
                            // failure, and the fallback below resets it.
                            int loResAutoGenMode = (int)mode.DisableAutoLoResGeneration;
                            // Load LoResDefaultPath
                            string sValue = string.Empty;
                            int cbLoResProfileSelectedValueAutoGen = -1;
                            string sLoResAutoGenPath = string.Empty;
                            GetParameter("LoResDefaultPath", out sLoResDefaultPath);
                            // The default LoRes path is shown as stored, with no trimming and no
                            // check that it exists.
                            tbLoResDefaultPath.Text = sLoResDefaultPath;
                            // Load LoResDefaultProfile
                            GetParameter("LoResDefaultProfile", out sValue);
                            // A stored profile ID is only kept if it exists in m_lLoResProfiles.
                            // Otherwise -1 leaves the combo with no selection.
                            if (int.TryParse(sValue, out cbLoResProfileSelectedValue))
                            {
                                // The loop checks every profile and does not stop at the first
                                // match. Any match keeps the ID. For example, with profiles 3 and
                                // 5, a stored "5" stays 5 and "7" becomes -1.
                                bool found = false;
                                foreach (LoResProfile loResProfile in m_lLoResProfiles)
                                {
                                    if (loResProfile.ID == cbLoResProfileSelectedValue)
                                    {
                                        found = true;
                                    }
                                }
                                if (!found)
                                    cbLoResProfileSelectedValue = -1;
                            }
                            else
                            {
                                cbLoResProfileSelectedValue = -1;
                            }
                            this.cbLoResDefaultProfile.SelectedValue = cbLoResProfileSelectedValue;

                            // Load LoResAutoGenMode
                            GetParameter("LoResAutoGenMode", out sValue);
                            // A mode that is missing, does not parse or is unknown selects "no
                            // automatic generation".
                            if (!int.TryParse(sValue, out loResAutoGenMode))
                                loResAutoGenMode = (int)mode.DisableAutoLoResGeneration;
                            // A number that matches none of the three modes falls to the default
                            // branch and selects none.
                            switch (loResAutoGenMode)
                            {
                                case (int)mode.DisableAutoLoResGeneration:
                                    rbLoResAutoGenNone.Checked = true;
                                    break;
                                case (int)mode.ExactDefault:
                                    rbLoResAutoGenDefault.Checked = true;
                                    break;
                                case (int)mode.SpecifiedPathNProfile:
                                    rbLoResAutoGenUsingPathNProfile.Checked = true;
                                    break;
                                default:
                                    rbLoResAutoGenNone.Checked = true;
                                    break;
                            }

                            // Load LoResAutoGenPath
                            GetParameter("LoResAutoGenPath", out sLoResAutoGenPath);
                            // The auto-generation path is also shown exactly as stored.
                            tbLoResAutoGenPath.Text = sLoResAutoGenPath;

                            // Load LoResAutoGenProfile
                            GetParameter("LoResAutoGenProfile", out sValue);
                            // Same lookup as for the default profile, against the same profile
                            // list.
                            if (int.TryParse(sValue, out cbLoResProfileSelectedValueAutoGen))
                            {
                                bool found = false;
                                foreach (LoResProfile loResProfile in m_lLoResProfiles)
                                {
                                    if (loResProfile.ID == cbLoResProfileSelectedValueAutoGen)
                                    {
                                        found = true;
                                    }
                                }
                                if (!found)
                                    cbLoResProfileSelectedValueAutoGen = -1;
                            }
                            else
                            {
                                cbLoResProfileSelectedValueAutoGen = -1;
                            }
                            this.cbLoResAutoGenProfile.SelectedValue = cbLoResProfileSelectedValueAutoGen;


                            //List all PlayerItem in As Will Run Log parameters
                            dgvAsWillRunLogChannel.Rows.Clear();

                            // The grid was cleared just before this check, so with a closed
                            // connection it stays empty.
                            if (SqlConnectionOpened())
                            {
                                // With Storage
                                relativePath = "SELECT PlayerItem.Name, AsWillRunLog,LsmSerialNum,Num from PlayerItem " +
                                    " inner join Storage s on s.SerialNumber = PlayerItem.LsmSerialNum " +
                                    "where PlayerItem.HasAlreadyBeenOnline = 1 ORDER BY NumUser, Num";

                                // Only player items that have already been online are listed,
                                // ordered by storage user number and then by channel number.
                                if (FreeSelect(ref FreeReader, relativePath) == (int)TorvoLinReturnCode.General.Default.OK)
                                {
                                    while (FreeReader.Read())
                                    {
                                        // Each row keeps a PlayerItem in its Tag holding just the
                                        // serial number and channel number. The name only goes
                                        // into the cell.
                                        PlayerItem newItem = new PlayerItem();
                                        newItem.LSMSerialNumber = FreeReader.GetInt32(2);
                                        newItem.Num = FreeReader.GetByte(3);
                                        dgvAsWillRunLogChannel.Rows.Add();
                                        dgvAsWillRunLogChannel[0, dgvAsWillRunLogChannel.RowCount - 1].Value = FreeReader.GetString(0);
                                        dgvAsWillRunLogChannel.Rows[dgvAsWillRunLogChannel.RowCount - 1].Tag = newItem;
                                        // The tooltip shows the file name built from serial and
                                        // channel. For example, serial 12345 and channel 2 give
                                        // "12345_PGM2".
                                        dgvAsWillRunLogChannel.Rows[dgvAsWillRunLogChannel.RowCount - 1].Cells[0].ToolTipText = "File name : " + newItem.LSMSerialNumber.ToString() + "_PGM" + newItem.Num.ToString();

                                        // A NULL AsWillRunLog counts as off.
                                        if (FreeReader.IsDBNull(1) || !FreeReader.GetBoolean(1))
                                        {
                                            dgvAsWillRunLogChannel[1, dgvAsWillRunLogChannel.RowCount - 1].Value = false;
                                        }
                                        else
                                        {
                                            dgvAsWillRunLogChannel[1, dgvAsWillRunLogChannel.RowCount - 1].Value = true;
                                        }

                                    }
                                    FreeReader.Close();
                                    FreeReader = null;
                                }

                                // Now load the parameters other values
                                relativePath = "SELECT MaxNbElemInFile, RefeshInterval, RootFolder from AsWillRunLogParameters";

                                // The parameter table is read with the same reader variable, after
                                // the channel reader has been closed and cleared.
                                if (FreeSelect(ref FreeReader, relativePath) == (int)TorvoLinReturnCode.General.Default.OK)
                                {
                                    // Only the first parameters row is read. With no row, the
                                    // controls keep their designer values.
                                    if (FreeReader.Read())
                                    {
                                        cbMaxElemInFile.Value = FreeReader.GetInt32(0);
                                        tbFileRefreshInterval.Value = FreeReader.GetInt32(1);
                                        // A NULL root folder clears the text box but leaves
                                        // m_OldAsWillRunLogDirectory as it was.
                                        if (FreeReader.IsDBNull(2))
                                        {
                                            tbRootAsWillRunLog.Text = "";
                                        }
                                        else
                                        {
                                            tbRootAsWillRunLog.Text = FreeReader.GetString(2);
                                            // The original root folder is remembered only when one
                                            // is stored, so a later change can be detected.
                                            m_OldAsWillRunLogDirectory = FreeReader.GetString(2);
                                        }
                                    }
                                    FreeReader.Close();
                                    FreeReader = null;
                                }
                            }


                            //Loading Redundancy
                            gridRedundancy.Rows.Clear();
                            // These handlers are added on every call, like the serial grid
                            // handlers above.
                            gridRedundancy.CellValueChanged += new DataGridViewCellEventHandler(gridRedundancy_CellValueChanged);
                            gridRedundancy.CurrentCellDirtyStateChanged += new EventHandler(gridRedundancy_CurrentCellDirtyStateChanged);
                            gridRedundancy.DataError += new DataGridViewDataErrorEventHandler(gridRedundancy_DataError);
                            // Each redundancy row gets its own Storage object, kept both in the
                            // row's Tag and in m_lstRedundancyStorage.
                            Storage reservedStorage;
                            if (SqlConnectionOpened())
                            {
                                // The query lists master-type storages with at least 3 online
                                // players and at least 1 online source of the given type, plus
                                // storages in state @2 that already have a slave server.
                                relativePath = "SELECT Storage.ID, Storage.Name, E2aSlaveServerSN, E2aSlaveRec1, E2aSlaveRec2, SerialNumber FROM Storage ";
                                // In the query text, @1 is Type, @3 is TypeMachine, @2 is State,
                                // @4 is the Online flag used in both subqueries, and @5 is the
                                // SourceItem type.
                                relativePath += "WHERE Type=@1 AND TypeMachine = @3 AND (State > @2 AND ";
                                // The inner COUNT counts a player's online items on this storage
                                // that have been seen before. The outer COUNT counts the players
                                // with at least one such item, and that number must reach 3.
                                relativePath += "((SELECT COUNT(*) FROM Player WHERE (SELECT COUNT(*) FROM PlayerItem ";
                                relativePath += "WHERE PlayerID=Player.ID AND PlayerItem.HasAlreadyBeenOnline = 'true' AND LsmSerialNum=Storage.SerialNumber AND Online=@4)>0)>=3)";
                                relativePath += " AND ";
                                // The same two-level count is applied to sources, with the
                                // SourceItem type filter added, and at least 1 qualifying source
                                // is required.
                                relativePath += "((SELECT COUNT(*) FROM Source WHERE (SELECT COUNT(*) FROM SourceItem ";
                                relativePath += "WHERE SourceID=Source.ID AND SourceItem.HasAlreadyBeenOnline = 'true' AND LsmSerialNum=Storage.SerialNumber AND Online=@4 AND SourceItem.Type=@5) >0)>=1))";
                                // Because AND binds tighter than OR, this second branch is not
                                // limited by Type or TypeMachine. It lists any storage in state @2
                                // with a nonzero slave serial number.
                                relativePath += "OR (State = @2 AND E2aSlaveServerSN <> 0)";
                                relativePath += " ORDER BY NumUser";
                                // The arguments fill @1..@5 in order: type 1, state 0, machine
                                // type 1, online 1 and source item type 2.
                                if (FreeSelect(ref FreeReader, relativePath, (byte)1, (byte)0, (byte)1, (byte)1, (byte)2) == (int)TorvoLinReturnCode.General.Default.OK)
                                {
                                    while (FreeReader.Read())
                                    {
                                        reservedStorage = new Storage();
                                        reservedStorage.ID.Value = FreeReader.GetInt32(0);
                                        reservedStorage.Name.Value = FreeReader.GetString(1).Trim();
                                        // A NULL slave serial number leaves E2aSlaveServerSN at
                                        // whatever a new Storage starts with.
                                        if (!FreeReader.IsDBNull(2))
                                        {
                                            reservedStorage.E2aSlaveServerSN.Value = FreeReader.GetInt32(2);
                                        }
                                        // A NULL Rec1 counts as enabled, but a NULL Rec2 counts as
                                        // disabled.
                                        if (FreeReader.IsDBNull(3) || (!FreeReader.IsDBNull(3) && FreeReader.GetBoolean(3)))
                                        {
                                            // For example, NULL or 1 in E2aSlaveRec1 gives true
                                            // and 0 gives false. For E2aSlaveRec2, only a stored 1
                                            // gives true.
                                            reservedStorage.E2aSlaveRec1.Value = true;
                                        }
                                        else
                                        {
                                            reservedStorage.E2aSlaveRec1.Value = false;
                                        }
                                        if (!FreeReader.IsDBNull(4) && FreeReader.GetBoolean(4))
                                        {
                                            reservedStorage.E2aSlaveRec2.Value = true;
                                        }
                                        else
                                        {
                                            reservedStorage.E2aSlaveRec2.Value = false;
                                        }

                                        reservedStorage.SerialNumber.Value = FreeReader.GetInt32(5);

                                        // Column 1 is left unset in this loop. Columns 2 and 3 get
                                        // the two record flags.
                                        gridRedundancy.Rows.Add();
                                        gridRedundancy[0, gridRedundancy.RowCount - 1].Value = reservedStorage.Name.Value;
                                        gridRedundancy[2, gridRedundancy.RowCount - 1].Value = reservedStorage.E2aSlaveRec1.Value;
                                        gridRedundancy[3, gridRedundancy.RowCount - 1].Value = reservedStorage.E2aSlaveRec2.Value;
                                        gridRedundancy.Rows[gridRedundancy.RowCount - 1].Tag = reservedStorage;
                                        m_lstRedundancyStorage.Add(reservedStorage);
                                    }
                                    FreeReader.Close();
                                    FreeReader = null;
                                }
                                // The slave combos are filled only after every redundancy storage
                                // is in m_lstRedundancyStorage, because they are built from that
                                // list.
                                FillSlaveComboData(-1);
                            }


                            string ipAddress = string.Empty;

                            // A blank proxy address falls back to the database server name. The
                            // value is trimmed first, so an address of spaces alone also counts as
                            // blank.
                            GetParameter("APIProxyAddress", out ipAddress);
                            ipAddress = ipAddress.Trim();
                            // With no proxy stored, the database server is offered as the proxy
                            // address.
                            if (ipAddress == string.Empty)
                            {
                                ipAddress = m_DataBase.Server;
                            }
                            this.tb_APIGlobalProxyAddress.Text = ipAddress;

                            try
                            {
                                this.lbProxy_Address_Info.Text = "Check if host is accessible ...";

                                // m_ProxyIPAddress is only set when the host answers a ping. An
                                // unreachable address stays in the box in orange and is not
                                // stored.
                                if (Ping.IsHostAccessible(ipAddress))
                                {
                                    // The info label and the box colour report the ping result
                                    // together: green with "Valid address", or orange with a
                                    // request to validate.
                                    this.tb_APIGlobalProxyAddress.BackColor = Color.YellowGreen;
                                    m_ProxyIPAddress = ipAddress;
                                    this.lbProxy_Address_Info.Text = "Valid address";
                                }
                                else
                                {
                                    this.tb_APIGlobalProxyAddress.BackColor = Color.Orange;
                                    this.lbProxy_Address_Info.Text = "Please validate your address";
                                }
                            }
                            catch (Exception error)
                            {
                                // A ping that throws is logged and coloured like an unreachable
                                // host. The label keeps its "Check if host is accessible" text in
                                // that case.
                                CLog.Log.AddException(m_LogType, error);
                                this.tb_APIGlobalProxyAddress.BackColor = Color.Orange;
                            }
                            // The machine API panel is disabled at the end of the general section,
                            // as the global one is in the API section.
                            this.panel_API_MACHINE.Enabled = false;

                        }
                        //IPDIRECTOR TAB
                        if (m_IPDirectorConfig != null && (m_EditMode == EditMode.All || m_EditMode == EditMode.IPDirector))
                        {
                            // Every known display device name is offered in the ColVideoDisplay
                            // combo, followed by one empty-string item.
                            for (i = 0; i < IPDirectorConfig.aVideoDisplayDevice.Count; ++i)
                            {
                                ((DataGridViewComboBoxColumn)dgvChannelManagement.Columns["ColVideoDisplay"]).Items.Add(IPDirectorConfig.aVideoDisplayDevice[i].Name);
                            }
                            ((DataGridViewComboBoxColumn)dgvChannelManagement.Columns["ColVideoDisplay"]).Items.Add(string.Empty);
                            // Unlike the serial query, this one lists player items, filtered by
                            // storage state and by the online flag instead of
                            // HasAlreadyBeenOnline.
                            relativePath = "SELECT PlayerItem.Name, LsmSerialNum, Num " +
                                        "FROM Storage,PlayerItem " +
                                        "WHERE Storage.SerialNumber=PlayerItem.LsmSerialNum " +
                                        "AND Storage.State!=@1 " +
                                        " AND Online = @2 " +
                                        "ORDER BY Storage.NumUser ASC";
                            // Arguments fill @1 = 0, the excluded storage state, and @2 = 1,
                            // online.
                            if (FreeSelect(ref FreeReader, relativePath, (int)0, (byte)1) == (int)TorvoLinReturnCode.General.Default.OK)
                            {
                                // The channel grid is cleared only after the query succeeds, so a
                                // failed query keeps the earlier rows.
                                dgvChannelManagement.Rows.Clear();
                                int index;
                                while (FreeReader.Read())
                                {
                                    ChannelInformation channelInformationReadDB = new ChannelInformation();

                                    channelInformationReadDB.Name = FreeReader.GetString(0).Trim();
                                    channelInformationReadDB.SerialNum = FreeReader.GetInt32(1);
                                    channelInformationReadDB.Num = FreeReader.GetByte(2);
                                    // index stays -1 when no IPDirector entry matches. The shared
                                    // counter i is reused for this search and then for the new row
                                    // index.
                                    index = -1;
                                    // Channels are matched on both serial number and channel
                                    // number. Channels unknown to the IPDirector config keep the
                                    // defaults of a new ChannelInformation.
                                    for (i = 0; i < IPDirectorConfig.aChannelInformation.Count; ++i)
                                    {
                                        if (IPDirectorConfig.aChannelInformation[i].SerialNum == channelInformationReadDB.SerialNum && IPDirectorConfig.aChannelInformation[i].Num == channelInformationReadDB.Num)
                                        {
                                            index = i;
                                            break;
                                        }
                                    }
                                    if (index >= 0)
                                    {
                                        // Only Linked and the display device are taken from the
                                        // stored entry. The name and numbers come from the
                                        // database row.
                                        channelInformationReadDB.Linked = IPDirectorConfig.aChannelInformation[index].Linked;
                                        foreach (VideoDisplayInformation videoDisplay in IPDirectorConfig.aVideoDisplayDevice)
                                        {
                                            // Display devices are matched by name, so the row
                                            // points at the instance from aVideoDisplayDevice
                                            // rather than at the stored copy.
                                            if (videoDisplay.Name == IPDirectorConfig.aChannelInformation[index].VideoDisplayDevice.Name)
                                            {
                                                channelInformationReadDB.VideoDisplayDevice = videoDisplay;
                                                break;
                                            }
                                        }
                                    }
                                    // Rows.Add returns the new row's index, which attaches the
                                    // ChannelInformation as the row's Tag. The third cell shows
                                    // the device name, which must be non-null for ToString to
                                    // succeed.
                                    i = dgvChannelManagement.Rows.Add(new object[] { channelInformationReadDB.Linked, channelInformationReadDB.Name, channelInformationReadDB.VideoDisplayDevice.Name.ToString() });
                                    dgvChannelManagement.Rows[i].Tag = channelInformationReadDB;
                                }
                                FreeReader.Close();
                                FreeReader = null;
                            }
                        }
                        //IPSCHEDULER TAB
                        if (m_DataBase != null && m_EditMode == EditMode.IPScheduler)
                        {
                            string sql;
                            // nbOfRowUpdated receives the affected row count from each FreeUpdate
                            // and FreeInsert call, and a count of 0 triggers the insert.
                            int nbOfRowUpdated = 0;
                            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode Error;

                            // Cool hack but function to do that are temorarly not existing in the database
                            sql = "UPDATE JobType SET Name = 'TORBETOR_TO_DB', Description = 'TORBETOR Logging System' WHERE ID = 1";
                            // Each row is written as an update first. If the update fails or
                            // touches no row, the row is inserted.
                            if (FreeUpdate(out nbOfRowUpdated, sql) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                // The insert sets the ID explicitly to the same value as the
                                // UPDATE's WHERE clause, so job type 1 ends up with ID 1 whichever
                                // path runs.
                                sql = "INSERT INTO JobType(ID,Name,Description) VALUES (1,'TORBETOR_TO_DB','TORBETOR Logging System')";
                                Error = FreeInsert(out nbOfRowUpdated, sql);
                                // Duplicate-key and duplicate-index errors count as success, since
                                // they mean the row already exists. Only other errors are logged,
                                // and loading goes on either way.
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed to add TORBETOR_TO_DB Job type");
                                }
                            }
                            // Job type 2 goes through the same update-then-insert sequence with
                            // its own ID.
                            sql = "UPDATE JobType SET Name = 'IDF_TO_TORBETOR', Description = 'Convert Start List to Keyword Grid' WHERE ID = 2";
                            if (FreeUpdate(out nbOfRowUpdated, sql) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobType(ID,Name,Description) VALUES (2,'IDF_TO_TORBETOR','Convert Start List to Keyword Grid')";
                                Error = FreeInsert(out nbOfRowUpdated, sql);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed to add IDF_TO_TORBETOR Job type");
                                }
                            }
                            // Only job type IDs 1, 2, 5, 6 and 7 are written. IDs 3 and 4 are not
                            // touched here.
                            sql = "UPDATE JobType SET Name = 'Evnetro', Description = 'Handles communication with the XML engine service' WHERE ID = 5";
                            if (FreeUpdate(out nbOfRowUpdated, sql) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobType(ID,Name,Description) VALUES (5,'Evnetro','Handles communication with the XML engine service')";
                                Error = FreeInsert(out nbOfRowUpdated, sql);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed to add Evnetro Job type");
                                }
                            }
                            // Job type 6 follows the same pattern.
                            sql = "UPDATE JobType SET Name = 'GetCleanEditEDL', Description = 'Receives the CleanEdit edit timelines' WHERE ID = 6";
                            if (FreeUpdate(out nbOfRowUpdated, sql) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobType(ID,Name,Description) VALUES (6,'GetCleanEditEDL','Receives the CleanEdit edit timelines')";
                                Error = FreeInsert(out nbOfRowUpdated, sql);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed to add GetCleanEditEDL Job type");
                                }
                            }
                            // Job type 7 is the last of the five job types written.
                            sql = "UPDATE JobType SET Name = 'MoveFileTo', Description = 'Move every files to another directory' WHERE ID = 7";
                            if (FreeUpdate(out nbOfRowUpdated, sql) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobType(ID,Name,Description) VALUES (7,'MoveFileTo','Move every files to another directory')";
                                Error = FreeInsert(out nbOfRowUpdated, sql);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed to add MoveFileTo Job type");
                                }
                            }
                            // Adding all the required Job characteristic
                            sql = "UPDATE JobTypeCaract SET TypeID = 1, [Key] = 'TORBETOR_TO_TODO', isDirectory = 1  WHERE ID = 1";
                            // The characteristics are written after all five job types. Each
                            // TypeID used below (1, 2, 5, 6 and 7) has therefore already had its
                            // JobType row updated or inserted.
                            if (FreeUpdate(out nbOfRowUpdated, sql) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (1,1,'TORBETOR_TO_TODO',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    // A failure here logs a generic message and, as with the job
                                    // types, loading carries on.
                                    CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                                }
                            }
                            sql = "UPDATE JobTypeCaract SET TypeID = 1, [Key] = 'TORBETOR_TO_TREATED', isDirectory = 1  WHERE ID = 2";
                            if (FreeUpdate(out nbOfRowUpdated, sql) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (2,1,'TORBETOR_TO_TREATED',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                                }
                            }
                            // Characteristic IDs 1 to 4 all belong to type 1, and IDs 5 to 7 to
                            // type 2.
                            sql = "UPDATE JobTypeCaract SET TypeID = 1, [Key] = 'TORBETOR_FROM_TODO', isDirectory = 1  WHERE ID = 3";
                            if (FreeUpdate(out nbOfRowUpdated, sql) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (3,1,'TORBETOR_FROM_TODO',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                                }
                            }
                            sql = "UPDATE JobTypeCaract SET TypeID = 1, [Key] = 'TORBETOR_FROM_TREATED', isDirectory = 1  WHERE ID = 4";
                            if (FreeUpdate(out nbOfRowUpdated, sql) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (4,1,'TORBETOR_FROM_TREATED',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                                }
                            }
                            sql = "UPDATE JobTypeCaract SET TypeID = 2, [Key] = 'TORBETOR_IDF_TODO', isDirectory = 1  WHERE ID = 5";
                            if (FreeUpdate(out nbOfRowUpdated, sql) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (5,2,'TORBETOR_IDF_TODO',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                                }
                            }
                            sql = "UPDATE JobTypeCaract SET TypeID = 2, [Key] = 'TORBETOR_IDF_TREATED', isDirectory = 1  WHERE ID = 6";
                            if (FreeUpdate(out nbOfRowUpdated, sql) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (6,2,'TORBETOR_IDF_TREATED',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                                }
                            }
                            // ID 7 reuses the key TORBETOR_TO_TODO, but under TypeID 2, so the
                            // same key appears once under each of the two types.
                            sql = "UPDATE JobTypeCaract SET TypeID = 2, [Key] = 'TORBETOR_TO_TODO', isDirectory = 1  WHERE ID = 7";
                            if (FreeUpdate(out nbOfRowUpdated, sql) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (7,2,'TORBETOR_TO_TODO',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                                }
                            }
                            // IDs for the Evnetro characteristics come from Evnetro.JobCaract
                            // constants and are passed as @1, while the other rows use literal
                            // IDs.
                            sql = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'IP.IN', isDirectory = 1  WHERE ID = @1";
                            // FreeUpdate and FreeInsert take the ID as an extra argument that
                            // fills @1, in the same way FreeSelect takes its parameters.
                            if (FreeUpdate(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_IN) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'IP.IN',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_IN);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                                }
                            }
                            sql = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'IP.OUT', isDirectory = 1  WHERE ID = @1";
                            if (FreeUpdate(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_OUT) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'IP.OUT',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_OUT);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                                }
                            }
                            sql = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'ARCHIVE', isDirectory = 1  WHERE ID = @1";
                            if (FreeUpdate(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_ARCHIVE) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'ARCHIVE',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_ARCHIVE);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                                }
                            }
                            sql = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'ARCHIVE.ERROR', isDirectory = 1  WHERE ID = @1";
                            if (FreeUpdate(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_ARCHIVE_ERROR) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'ARCHIVE.ERROR',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_ARCHIVE_ERROR);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                                }
                            }
                            sql = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'IP.MON.IN', isDirectory = 1  WHERE ID = @1";
                            if (FreeUpdate(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_MON_IN) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'IP.MON.IN',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_MON_IN);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                                }
                            }
                            sql = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'IP.MON.OUT', isDirectory = 1  WHERE ID = @1";
                            if (FreeUpdate(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_MON_OUT) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'IP.MON.OUT',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_MON_OUT);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                                }
                            }
                            // PurgeInDays, StudioID and StudioMembers are the only type 5
                            // characteristics written with isDirectory 0. The other type 5 keys
                            // are written with 1.
                            sql = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'PurgeInDays', isDirectory = 0  WHERE ID = @1";
                            if (FreeUpdate(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_PURGE_IN_DAYS) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'PurgeInDays',0)";
                                Error = FreeInsert(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_PURGE_IN_DAYS);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                                }
                            }
                            sql = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'StudioID', isDirectory = 0  WHERE ID = @1";
                            if (FreeUpdate(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_STUDIOID) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'StudioID',0)";
                                Error = FreeInsert(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_STUDIOID);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                                }
                            }
                            sql = "UPDATE JobTypeCaract SET TypeID = 5, [Key] = 'StudioMembers', isDirectory = 0  WHERE ID = @1";
                            if (FreeUpdate(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_STUDIOMEMBERS) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,5,'StudioMembers',0)";
                                Error = FreeInsert(out nbOfRowUpdated, sql, Evnetro.JobCaract.EVNETRO_STUDIOMEMBERS);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                                }
                            }
                            // The two type 6 characteristics also take their IDs from
                            // Evnetro.JobCaract constants.
                            sql = "UPDATE JobTypeCaract SET TypeID = 6, [Key] = 'GET_CE_EDL_TODO', isDirectory = 1  WHERE ID = @1";
                            if (FreeUpdate(out nbOfRowUpdated, sql, Evnetro.JobCaract.GET_CE_EDL_TODO) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,6,'GET_CE_EDL_TODO',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql, Evnetro.JobCaract.GET_CE_EDL_TODO);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                                }
                            }
                            sql = "UPDATE JobTypeCaract SET TypeID = 6, [Key] = 'GET_CE_EDL_TREATED', isDirectory = 1  WHERE ID = @1";
                            if (FreeUpdate(out nbOfRowUpdated, sql, Evnetro.JobCaract.GET_CE_EDL_TREATED) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (@1,6,'GET_CE_EDL_TREATED',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql, Evnetro.JobCaract.GET_CE_EDL_TREATED);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while UPDATE JobTypeCaract");
                                }
                            }
                            // The last two rows go back to literal IDs, 8 and 9, both for type 7.
                            sql = "UPDATE JobTypeCaract SET TypeID = 7, [Key] = 'SOURCE_DIRECTORY', isDirectory = 1  WHERE ID = 8";
                            if (FreeUpdate(out nbOfRowUpdated, sql) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (8,7,'SOURCE_DIRECTORY',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                                }
                            }
                            sql = "UPDATE JobTypeCaract SET TypeID = 7, [Key] = 'TARGET_DIRECTORY', isDirectory = 1  WHERE ID = 9";
                            if (FreeUpdate(out nbOfRowUpdated, sql) != (int)TorvoLinReturnCode.General.Default.OK || nbOfRowUpdated == 0)
                            {
                                sql = "INSERT INTO JobTypeCaract(ID,TypeID,[Key],isDirectory) VALUES (9,7,'TARGET_DIRECTORY',1)";
                                Error = FreeInsert(out nbOfRowUpdated, sql);
                                if (Error != (int)TorvoLinReturnCode.General.Default.OK && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_KEY
                                    && Error != TorvoLinReturnCode.AdoDatabase.Database.ERROR_INSERT_DUPLICATE_UNIQUE_INDEX)
                                {
                                    CLog.Log.AddError(m_LogType, "Failed while chekingDB");
                                }
                            }

                            // Load the data into the tree
                            LoadDataIPSchedulerJobType();
                            // Job types load before their characteristics, and the job grid is set
                            // up before the jobs and their characteristics load. All of this
                            // happens after the rows above are written.
                            LoadDataIPSchedulerJobTypeCaract();
                            IPSchedulerJobInitializeGrid();
                            LoadDataIPSchedulerJob();
                            LoadDataIPSchedulerJobCaract();
                            LoadDataIPSchedulerEvnetroStudio();
                        }
                        // IPDrive loading needs both IPDrive mode and a non-null m_IPDriveConfig.
                        // The rest is left to LoadDataIPDrive.
                        if (m_IPDriveConfig != null && m_EditMode == EditMode.IPDrive)
                        {
                            // Load all attributes
                            LoadDataIPDrive();
                        }
                        // These last settings sit outside the general-mode check. They load in
                        // every mode that reached this open connection, IPDirector, IPScheduler
                        // and IPDrive included.
                        string abRollRecueMode = "";
                        // GetParameter returns -1 when the key is missing. Any other result is
                        // parsed with bool.Parse, which throws on a value that is not a boolean.
                        if (GetParameter("ABRollRecueMode", out abRollRecueMode) == -1)
                        {
                            cbAbRollRecueMode.Checked = false;
                        }
                        else
                        {
                            // For example, "true" or "False" parse, while "1" throws and ends
                            // loading through the outer catch.
                            cbAbRollRecueMode.Checked = bool.Parse(abRollRecueMode);
                        }
                        string customField = "";
                        // A missing custom field shows its own key name as the label.
                        if (GetParameter("CustomField1", out customField) == -1)
                        {
                            // Any result other than -1 is shown as returned. The key name is used
                            // only when the result is -1.
                            tbCustomField1.Text = "CustomField1";
                        }
                        else
                        {
                            tbCustomField1.Text = customField;
                        }
                        // Custom fields 2 to 6 follow the same rule, each with its own key name as
                        // the fallback text.
                        if (GetParameter("CustomField2", out customField) == -1)
                        {
                            tbCustomField2.Text = "CustomField2";
                        }
                        else
                        {
                            tbCustomField2.Text = customField;
                        }
                        if (GetParameter("CustomField3", out customField) == -1)
                        {
                            tbCustomField3.Text = "CustomField3";
                        }
                        else
                        {
                            tbCustomField3.Text = customField;
                        }
                        if (GetParameter("CustomField4", out customField) == -1)
                        {
                            tbCustomField4.Text = "CustomField4";
                        }
                        else
                        {
                            tbCustomField4.Text = customField;
                        }
                        if (GetParameter("CustomField5", out customField) == -1)
                        {
                            tbCustomField5.Text = "CustomField5";
                        }
                        else
                        {
                            tbCustomField5.Text = customField;
                        }
                        if (GetParameter("CustomField6", out customField) == -1)
                        {
                            tbCustomField6.Text = "CustomField6";
                        }
                        else
                        {
                            tbCustomField6.Text = customField;
                        }
                    }
                }
                // VTR engine mode is handled on its own. It needs the database, the VTR config and
                // exactly the VtrEngine mode.
                if (m_DataBase != null && m_EditMode == EditMode.VtrEngine && m_VtrEngineConfig != null)
                {
                    //Init ComAlreadyTaken
                    ucVtrTab.ComAlreadyTaken.Clear();
                    // These keys must match the port names used by the VTR tabs. Adding them to a
                    // dictionary that already holds a key would throw, which is why it is cleared
                    // first.
                    ucVtrTab.ComAlreadyTaken.Add("AVH-RS422-1", false);
                    ucVtrTab.ComAlreadyTaken.Add("AVH-RS422-2", false);
                    ucVtrTab.ComAlreadyTaken.Add("AVH-RS422-3", false);
                    ucVtrTab.ComAlreadyTaken.Add("AVH-RS422-4", false);
                    // The AVH keys have the form AVH-RS422-n and the COM keys the form COMn. Each
                    // starts as not taken.
                    ucVtrTab.ComAlreadyTaken.Add("COM1", false);
                    ucVtrTab.ComAlreadyTaken.Add("COM2", false);
                    ucVtrTab.ComAlreadyTaken.Add("COM3", false);
                    ucVtrTab.ComAlreadyTaken.Add("COM4", false);
                    ucVtrTab.ComAlreadyTaken.Add("COM5", false);
                    ucVtrTab.ComAlreadyTaken.Add("COM6", false);

                    // Unlike in the serial grid section, the channel list built here is passed on
                    // to each VTR tab.
                    List<ChannelInformation> ChannelInformationReadDBList;
                    ChannelInformation ChannelInformationReadDB;
                    ChannelInformationReadDBList = new List<ChannelInformation>();
                    // In VtrEngine mode none of the earlier connection-opening sections run, so
                    // this is the first connection opened by this call. A failed Open goes to the
                    // outer catch.
                    m_Connection = new SqlConnection("Server=" + m_DataBase.Server + ";Database=" + m_DataBase.DataBaseName + ";User ID=" + m_DataBase.UserName + ";Password=" + m_DataBase.Password);
                    m_Connection.Open();

                    if (SqlConnectionOpened())
                    {
                        relativePath = "SELECT SourceItem.Name, LsmSerialNum, Num FROM Storage,SourceItem WHERE Storage.SerialNumber=SourceItem.LsmSerialNum AND SourceItem.HasAlreadyBeenOnline = 1 AND SourceItem.Type = @1 ORDER BY Storage.NumUser ASC";
                        // Same AVH serial source query as in the serial grid section, filtered by
                        // the AVHSerial type.
                        if (FreeSelect(ref FreeReader, relativePath, Convert.ToByte(CIPRemoteConstants.SourceItemType.AVHSerial)) == (int)TorvoLinReturnCode.General.Default.OK)
                        {
                            while (FreeReader.Read())
                            {
                                ChannelInformationReadDB = new ChannelInformation();

                                ChannelInformationReadDB.Name = FreeReader.GetString(0).Trim();
                                ChannelInformationReadDB.SerialNum = FreeReader.GetInt32(1);
                                ChannelInformationReadDB.Num = FreeReader.GetByte(2);
                                ChannelInformationReadDBList.Add(ChannelInformationReadDB);
                            }
                            FreeReader.Close();
                            FreeReader = null;
                        }

                        //Affect channelinformation to the combobox and checked vtrentryconfig
                        bool VTR1isNotNew, VTR2isNotNew, VTR3isNotNew, VTR4isNotNew;
                        // Each flag records whether a stored entry initialized the VTR tab with
                        // the same number.
                        VTR1isNotNew = VTR2isNotNew = VTR3isNotNew = VTR4isNotNew = false;

                        // Entry IDs 1 to 4 map to the four VTR tabs. Other IDs are ignored.
                        for (i = 0; i < m_VtrEngineConfig.VtrEntries.Count; i++)
                        {
                            // For example, stored entries with IDs 2 and 4 initialize tabs 2 and 4
                            // from the config, and tabs 1 and 3 get new entries below.
                            switch (m_VtrEngineConfig.VtrEntries[i].ID)
                            {
                                case 1:
                                    // Each tab gets its own array of the channels through ToArray,
                                    // along with the config's AVH flag.
                                    this.ucVtrTabVTR1.Initialize(m_VtrEngineConfig.VtrEntries[i], ChannelInformationReadDBList.ToArray(), m_VtrEngineConfig.IsAvhPresent);
                                    VTR1isNotNew = true;
                                    break;
                                case 2:
                                    this.ucVtrTabVTR2.Initialize(m_VtrEngineConfig.VtrEntries[i], ChannelInformationReadDBList.ToArray(), m_VtrEngineConfig.IsAvhPresent);
                                    VTR2isNotNew = true;
                                    break;
                                case 3:
                                    this.ucVtrTabVTR3.Initialize(m_VtrEngineConfig.VtrEntries[i], ChannelInformationReadDBList.ToArray(), m_VtrEngineConfig.IsAvhPresent);
                                    VTR3isNotNew = true;
                                    break;
                                case 4:
                                    this.ucVtrTabVTR4.Initialize(m_VtrEngineConfig.VtrEntries[i], ChannelInformationReadDBList.ToArray(), m_VtrEngineConfig.IsAvhPresent);
                                    VTR4isNotNew = true;
                                    break;
                            }
                        }
                        // A tab with no stored entry gets a new config carrying its own ID, so all
                        // four tabs are always initialized.
                        if (!VTR1isNotNew)
                            this.ucVtrTabVTR1.Initialize(new VtrEntryConfig(1), ChannelInformationReadDBList.ToArray(), m_VtrEngineConfig.IsAvhPresent);
                        if (!VTR2isNotNew)
                            this.ucVtrTabVTR2.Initialize(new VtrEntryConfig(2), ChannelInformationReadDBList.ToArray(), m_VtrEngineConfig.IsAvhPresent);
                        if (!VTR3isNotNew)
                            this.ucVtrTabVTR3.Initialize(new VtrEntryConfig(3), ChannelInformationReadDBList.ToArray(), m_VtrEngineConfig.IsAvhPresent);
                        if (!VTR4isNotNew)
                            this.ucVtrTabVTR4.Initialize(new VtrEntryConfig(4), ChannelInformationReadDBList.ToArray(), m_VtrEngineConfig.IsAvhPresent);
                    }
                }
                // This is only reached when nothing above threw or returned early.
                m_NearLineChanged = false;
            }
            catch (Exception Exc)
            {
                // The exception is only logged. Controls loaded before it keep their values, the
                // sections after it do not load, and m_NearLineChanged is not reset.
                CLog.Log.AddException(m_LogType, Exc);
            }
            finally
            {
                // If there where some ip incorrectly defined, warn the user about the fact
                try
                {
                    // The cursor is reset at the start of this try. Any exception here or in the
                    // warning is swallowed by the empty catch, so the finally block never throws
                    // out of Initialize.
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                    // The invalid-directory warning is only shown during initialization, and only
                    // when at least one directory was recorded.
                    if (m_IsInitializing && m_InvalidIPs.Count > 0)
                    {
                        // The message text is built by putting a newline before each entry. For
                        // example, entries "A" and "B" give "\nA\nB".
                        string DirectoryInvalid = "";
                        int i;
                        for (i = 0; i < m_InvalidIPs.Count; ++i)
                        {
                            DirectoryInvalid += "\n" + m_InvalidIPs[i];
                        }

                        // The plural message lists every directory, one per line.
                        if (m_InvalidIPs.Count > 1)
                        {
                            // With two or more entries the plural message is shown. With exactly
                            // one, the singular message below is shown.
                            ZensaRo.MessageBox.Show(this, "The following directories : " + DirectoryInvalid + "\ndon't exist", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else //Only 1 IP invalid
                        {
                            ZensaRo.MessageBox.Show(this, "Directory : " + DirectoryInvalid + " doesn't exist", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        m_IsInitializing = false;
                        m_InvalidIPs.Clear();
                    }
                    // m_IsInitializing is cleared here in every case, after any warning, so
                    // value-changed handlers treat later changes as user edits.
                    m_IsInitializing = false;
                }
                catch { }
            }

            // This closes a reader left open when an exception skipped its normal Close. On an
            // early return this line is not reached.
            if (FreeReader != null)
            {
                FreeReader.Close();
                FreeReader = null;
            }
        }
        #endregion
    }
}
