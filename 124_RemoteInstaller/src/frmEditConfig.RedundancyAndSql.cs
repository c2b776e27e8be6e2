/*
 * Backs the form's redundancy grid, its serial-port application grid (SCSGrid), the CDM grid and
 * the low-resolution profile list, and supplies the database helpers they use. Each gridRedundancy
 * row carries a Storage in its Tag. Picking a slave by name writes that storage's serial number
 * into the master's E2aSlaveServerSN, and then the slave lists of the other rows are rebuilt. Each
 * SCSGrid row keeps its application's config object in the Tag of column 1, and
 * m_VtrEngineConfig.VtrEntries and m_IPDirectorConfig.RemoteConfigList are cleared and refilled
 * from those Tags after a change. The Free* helpers and the parameter methods share m_Connection
 * and m_Command, so each call replaces the previous command, and a reader from FreeSelect has to
 * be closed before the next query on that connection.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using RenlaNix;
using static RenlaNix.CIPRemoteConstants;
using RemoteProtocol;
using CLog = Log.CLog;

using IpdDataObject;

using CommandType = System.Data.CommandType;
namespace Remote_Installer
{
    public partial class frmEditConfig : Form
    {
        /// <summary>
        /// Rebuilds the slave drop-down of every Storage-tagged row except _exceptRowIndex. The row
        /// whose value the user just changed is skipped, so its cell is not rewritten while its own
        /// change is still being handled. Each list holds "NONE" plus the names of the other
        /// storages in m_lstRedundancyStorage that no other row already uses as its slave. The cell
        /// shows the storage whose serial matches E2aSlaveServerSN, or "NONE" when no slave is set.
        /// </summary>
        private void FillSlaveComboData(int _exceptRowIndex)
        {
            // Raised so that the Value assignments below, which fire CellValueChanged, are ignored
            // by gridRedundancy_CellValueChanged instead of being treated as user choices.
            m_FillSlaveComboDataInProgress = true;
            try
            {
                foreach (DataGridViewRow row in gridRedundancy.Rows)
                {
                    if (row.Index != _exceptRowIndex && row.Tag != null && row.Tag is Storage)
                    {
                        DataGridViewComboBoxCell slaveCell = (DataGridViewComboBoxCell)row.Cells[1];
                        Storage storage = (Storage)row.Tag;

                        // "NONE" goes back in first, so the "NONE" value set just below is one of
                        // the cell's items.
                        slaveCell.Items.Clear();
                        slaveCell.Items.Add("NONE");
                        if (storage.E2aSlaveServerSN.IsNull || storage.E2aSlaveServerSN.Value == 0)
                        {
                            slaveCell.Value = "NONE";
                        }

                        foreach(Storage redundancyStorage in m_lstRedundancyStorage)
                        {        
                            // Example: rows A (serial 10), B (20) and C (30), where A's slave is
                            // 20. For row C, B is left out because row A already points to 20, and
                            // C is left out by its own ID. For row A, the check skips A's own row,
                            // so B stays listed and is selected.
                            if (redundancyStorage.ID.Value != storage.ID.Value && !IsStorageAlreadySlave(row.Index, redundancyStorage))
                            {
                                slaveCell.Items.Add(redundancyStorage.Name.Value);
                                if (!storage.E2aSlaveServerSN.IsNull && storage.E2aSlaveServerSN.Value == redundancyStorage.SerialNumber.Value)
                                {
                                    slaveCell.Value = redundancyStorage.Name.Value;
                                }
                            }
                        }

                        // A storage that another row uses as its slave cannot be a master itself.
                        // Its column 2 box is cleared, and the row is locked and greyed until it
                        // is released.
                        if (IsStorageAlreadySlave(row.Index, storage))
                        {
                            gridRedundancy[2, row.Index].Value = false;
                            gridRedundancy.Rows[row.Index].ReadOnly = true;
                            gridRedundancy.Rows[row.Index].DefaultCellStyle.ForeColor = Color.Gray;
                        }
                        else
                        {
                            gridRedundancy.Rows[row.Index].ReadOnly = false;
                            gridRedundancy.Rows[row.Index].DefaultCellStyle.ForeColor = Color.Black;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            m_FillSlaveComboDataInProgress = false;
        }

        /// <summary>
        /// Returns true when some Storage row other than _rowIndex has a non-zero E2aSlaveServerSN
        /// equal to _storage.SerialNumber. The zero test means a row with no slave never matches a
        /// storage whose serial is 0. Passing the row's own index leaves out that row's own choice.
        /// On an exception the method logs it and returns false.
        /// </summary>
        private bool IsStorageAlreadySlave(int _rowIndex, Storage _storage)
        {
            bool result = false;
            try
            {
                foreach (DataGridViewRow row in gridRedundancy.Rows)
                {
                    if (row.Tag != null && row.Tag is Storage)
                    {
                        Storage storage = (Storage)row.Tag;
                        if (row.Index != _rowIndex && storage.E2aSlaveServerSN.Value != 0 && storage.E2aSlaveServerSN.Value == _storage.SerialNumber.Value)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return result;
        }

        /// <summary>
        /// Logs grid data errors together with the cell position. Because a handler is attached,
        /// the DataGridView does not show its default error dialog for these errors.
        /// </summary>
        private void gridRedundancy_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                CLog.Log.AddException(m_LogType, e.Exception, string.Format("Row:{0} Col:{1}", e.RowIndex, e.ColumnIndex));
            }
            catch (Exception ex)
            { 
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Turns a slave choice into storage data. "NONE" sets the master's slave serial to 0. A
        /// name is looked up in m_lstRedundancyStorage, its serial is stored with E2aSlaveRec1 set
        /// and the column 2 box ticked, and the chosen storage's own slave setting is cleared
        /// because a slave cannot have a slave. Example: row A picks "B" (serial 20). A gets slave
        /// 20, B's row gets 0 and false, and the refill then greys B's row.
        /// </summary>
        private void gridRedundancy_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Ticking column 2 below raises this event again, but only the slave column is
                // handled, so that nested call does nothing.
                if (!m_FillSlaveComboDataInProgress && gridRedundancy.Columns[e.ColumnIndex].Name == "gridRedundancyColumnSlave")
                {
                    DataGridViewRow row = gridRedundancy.Rows[e.RowIndex];
                    if (row.Tag != null && row.Tag is Storage)
                    {
                        Storage storage = (Storage)row.Tag;


                        // The slave column's values are storage names or "NONE", so the value is
                        // read as a string.
                        string slaveState = (string)gridRedundancy[e.ColumnIndex, e.RowIndex].Value;
                        if (slaveState == "NONE")
                        {
                            storage.E2aSlaveServerSN.Value = 0;
                        }
                        else
                        {
                            foreach (Storage redundancyStorage in m_lstRedundancyStorage)
                            {
                                if (redundancyStorage.Name.Value == slaveState)
                                {
                                    storage.E2aSlaveServerSN.Value = redundancyStorage.SerialNumber.Value;
                                    storage.E2aSlaveRec1.Value = true;
                                    gridRedundancy[2, e.RowIndex].Value = true;

                                    foreach (DataGridViewRow rowBis in gridRedundancy.Rows)
                                    {
                                        if (rowBis.Tag != null && rowBis.Tag is Storage)
                                        {
                                            Storage storageBis = (Storage)rowBis.Tag;
                                            if (storageBis.SerialNumber.Value == redundancyStorage.SerialNumber.Value)
                                            {
                                                storageBis.E2aSlaveServerSN.Value = 0;
                                                storageBis.E2aSlaveRec1.Value = false;
                                                rowBis.Tag = storageBis;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Refills every other row's list, so the newly chosen slave disappears
                        // from them and the row it was taken from is greyed.
                        row.Tag = storage;
                        FillSlaveComboData(e.RowIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Commits a combo or check box change as soon as the cell becomes dirty. CellValueChanged
        /// then fires at the moment of the choice rather than when the cell loses focus.
        /// </summary>
        private void gridRedundancy_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (gridRedundancy.IsCurrentCellDirty)
                {
                    gridRedundancy.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// When the first selected cell is in ApplicationColumn, opens that cell's combo box in
        /// edit mode with its list dropped down. It also attaches the handlers that filter the list
        /// and build the row's config.
        /// </summary>
        private void SCSGrid_EditingControlShowing(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The column is taken from the first selected cell rather than from the event
                // arguments. If nothing is selected, the exception is logged.
                int i = SCSGrid.SelectedCells[0].ColumnIndex;
                if (this.SCSGrid.Columns[i].Name.Equals("ApplicationColumn"))
                {
                    SCSGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;

                    // BeginEdit creates the editing control, so EditingControl can then be cast to
                    // the combo-box editing control.
                    SCSGrid.BeginEdit(true);

                    DataGridViewComboBoxEditingControl cb = (DataGridViewComboBoxEditingControl)SCSGrid.EditingControl;

                    try
                    {
                        // The DataGridView reuses one editing control for a column. Removing the
                        // handlers first keeps each one attached only once, however many times the
                        // cell is edited.
                        cb.SelectedValueChanged -= new EventHandler(comboBoxCell_SelectedValueChanged);
                        cb.DropDown -= new EventHandler(referenceOfComboBoxCell_DropDown);
                    }
                    catch
                    {
                    }

                    cb.SelectedValueChanged += new EventHandler(comboBoxCell_SelectedValueChanged);
                    cb.DropDown += new EventHandler(referenceOfComboBoxCell_DropDown);
                    cb.DroppedDown = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Removes choices from the application list just before it opens. VtrEngine goes when
        /// IsVtrRunning is set or 4 other rows already use it. Routing goes when IsRoutageRunning
        /// is set. RemoteP and RemoteB both go while IsIPDRunning is set; otherwise RemoteB goes if
        /// any other row already has it. Example: rows 0–3 are VtrEngine and row 4 is being edited,
        /// so NbVtr is 4 and VtrEngine is hidden; editing row 2 counts 3 and keeps it.
        /// </summary>
        private void referenceOfComboBoxCell_DropDown(object sender, EventArgs e)
        {
            try
            {
                DataGridViewComboBoxEditingControl cb = sender as DataGridViewComboBoxEditingControl;

                int countIPDirector = 0;
                int NbVtr = 0;

                for (int i = 0; i < SCSGrid.RowCount; i++)
                {
                    // Column 1 holds the application as an int. The editing row is left out so
                    // that its current value does not count against itself.
                    if ((SCSGrid[1, i].Value != null) && ((int)SCSGrid[1, i].Value == (int)Remote_Installer.frmEditConfig.Application.RemoteB)
                        && (cb.EditingControlRowIndex != i))
                        countIPDirector++;

                    if ((SCSGrid[1, i].Value != null) && ((int)SCSGrid[1, i].Value == (int)Remote_Installer.frmEditConfig.Application.VtrEngine) && (cb.EditingControlRowIndex != i))
                        NbVtr++;
                }

                // Items.Remove matches through ForeignKeyObject equality, so this freshly built
                // object only removes an entry that compares equal to it.
                if (IsVtrRunning || NbVtr == 4)
                    cb.Items.Remove(new ForeignKeyObject((byte)Remote_Installer.frmEditConfig.Application.VtrEngine,
                        GetApplicationName(Remote_Installer.frmEditConfig.Application.VtrEngine)));

                if (IsRoutageRunning)
                    cb.Items.Remove(new ForeignKeyObject((byte)Remote_Installer.frmEditConfig.Application.Routing,
                        GetApplicationName(Remote_Installer.frmEditConfig.Application.Routing)));

                if (IsIPDRunning)
                {
                    cb.Items.Remove(new ForeignKeyObject((byte)Remote_Installer.frmEditConfig.Application.RemoteP,
                        GetApplicationName(Remote_Installer.frmEditConfig.Application.RemoteP)));

                    cb.Items.Remove(new ForeignKeyObject((byte)Remote_Installer.frmEditConfig.Application.RemoteB,
                        GetApplicationName(Remote_Installer.frmEditConfig.Application.RemoteB)));
                }
                else if (countIPDirector > 0)
                {
                    cb.Items.Remove(new ForeignKeyObject((byte)Remote_Installer.frmEditConfig.Application.RemoteB,
                        GetApplicationName(Remote_Installer.frmEditConfig.Application.RemoteB)));
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Runs on each change of the application combo. Both config lists are first rebuilt from
        /// the Tags of all other rows. A new config for the chosen application is then created,
        /// stored in the Tag of the edited row's column 1, and added to its list. Because the
        /// editing row is left out of the rebuild, its old config never stays next to the new one.
        /// </summary>
        void comboBoxCell_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                DataGridViewComboBoxEditingControl cb = sender as DataGridViewComboBoxEditingControl;

                // Both lists are cleared on every call, so they only ever hold what the grid holds
                // at this moment.
                m_VtrEngineConfig.VtrEntries.Clear();
                m_IPDirectorConfig.RemoteConfigList.Clear();

                for (int i = 0; i < SCSGrid.RowCount; i++)
                {
                    if ((SCSGrid[1, i].Value != null) && ((int)SCSGrid[1, i].Value == (int)Remote_Installer.frmEditConfig.Application.VtrEngine) && (cb.EditingControlRowIndex != i))
                        m_VtrEngineConfig.VtrEntries.Add((VtrEntryConfig)SCSGrid[1, i].Tag);

                    if (((SCSGrid[1, i].Value != null) && ((int)SCSGrid[1, i].Value == (int)Remote_Installer.frmEditConfig.Application.RemoteB))
                        || ((SCSGrid[1, i].Value != null) && ((int)SCSGrid[1, i].Value == (int)Remote_Installer.frmEditConfig.Application.RemoteP)))
                    {
                        if (cb.EditingControlRowIndex != i)
                            m_IPDirectorConfig.RemoteConfigList.Add((RemoteConfig)SCSGrid[1, i].Tag);
                    }
                }

                // The editing control's text is mapped back to an Application value, and that
                // value chooses the kind of config built below.
                Application application = GetApplicationByName(cb.Text);
                switch ((byte)application)
                {
                    case (byte)Remote_Installer.frmEditConfig.Application.RemoteP:
                        RemoteConfig remoteP = new RemoteConfig();
                        remoteP.Type = "P";
                        // The COM port comes from column 0 of the row being edited. RemoteP keeps
                        // RemoteConfig's defaults for the other serial settings.
                        remoteP.ComPort = SCSGrid[0, cb.EditingControlRowIndex].Value.ToString();
                        SCSGrid[1, cb.EditingControlRowIndex].Tag = remoteP;
                        m_IPDirectorConfig.RemoteConfigList.Add(remoteP);
                        break;

                    case (byte)Remote_Installer.frmEditConfig.Application.RemoteB:
                        RemoteConfig remoteB = new RemoteConfig();
                        remoteB.Type = "B";
                        // RemoteB is always created at 19200 baud with no parity.
                        remoteB.BaudRate = "19200";
                        remoteB.Parity = Parity.None.ToString();
                        remoteB.ComPort = SCSGrid[0, cb.EditingControlRowIndex].Value.ToString();
                        SCSGrid[1, cb.EditingControlRowIndex].Tag = remoteB;
                        m_IPDirectorConfig.RemoteConfigList.Add(remoteB);
                        break;

                    // Gives the new VTR entry the smallest ID from 1 to 5 that no other row uses;
                    // notFind becomes true when ID i is taken. Example: existing IDs 1, 2 and 4
                    // make IDs 1 and 2 count as taken, so 3 is chosen. If all five are taken, id
                    // stays 0.
                    case (byte)Remote_Installer.frmEditConfig.Application.VtrEngine:
                        int id = 0;
                        for (int i = 1; i < 6; i++)
                        {
                            bool notFind = false;
                            foreach (VtrEntryConfig entry in m_VtrEngineConfig.VtrEntries)
                                if (entry.ID == i)
                                {
                                    notFind = true;
                                    break;
                                }
                            if (!notFind)
                            {
                                id = i;
                                break;
                            }
                        }
                        VtrEntryConfig vtrEntry = new VtrEntryConfig(id);
                        vtrEntry.ComPort = SCSGrid[0, cb.EditingControlRowIndex].Value.ToString();
                        SCSGrid[1, cb.EditingControlRowIndex].Tag = vtrEntry;
                        m_VtrEngineConfig.VtrEntries.Add(vtrEntry);
                        break;

                    // For any other application, only the editing control's Tag is cleared, and
                    // the cell's Tag is left as it was.
                    default:
                        cb.Tag = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Opens the serial settings dialog for a row whose application is set and is not Routing,
        /// choosing the dialog's constructor by application. Afterwards the returned config is
        /// stored in the row's Tag, unless the matching application is running. Both config lists
        /// are then rebuilt from every row, this one included.
        /// </summary>
        private void SCSGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.SCSGrid.Columns[SCSGrid.SelectedCells[0].ColumnIndex].Name.Equals("SettingsColumn")
                    && SCSGrid[1, e.RowIndex].Value != null && (int)SCSGrid[1, e.RowIndex].Value != (int)frmEditConfig.Application.Routing)
                {
                    frmSerialCOMSettings ConfigWindow = null;

                    switch ((int)SCSGrid[1, e.RowIndex].Value)
                    {
                        case (int)frmEditConfig.Application.RemoteP:
                        case (int)frmEditConfig.Application.RemoteB:
                            ConfigWindow = new frmSerialCOMSettings((RemoteConfig)SCSGrid[1, e.RowIndex].Tag);
                            break;

                        case (int)frmEditConfig.Application.VtrEngine:
                            SqlDataReader rReader = null;
                            List<ChannelInformation> listChannels = new List<ChannelInformation>();
                            // The shared connection is replaced with a fresh one built from
                            // m_DataBase, and every later Free* call uses it. If Open fails, the
                            // outer catch logs the error and no dialog is shown.
                            if (m_Connection != null)
                                m_Connection.Dispose();
                            m_Connection = new SqlConnection(
                            "Server=" + m_DataBase.Server +
                            ";Database=" + m_DataBase.DataBaseName +
                            ";User ID=" + m_DataBase.UserName +
                            ";Password=" + m_DataBase.Password);
                            m_Connection.Open();

                            if (this.SqlConnectionOpened())
                            {
                                String strSQL = "SELECT SourceItem.Name, LsmSerialNum, Num FROM Storage,SourceItem WHERE Storage.SerialNumber=SourceItem.LsmSerialNum AND SourceItem.HasAlreadyBeenOnline = 1 AND SourceItem.Type = @1 ORDER BY Storage.NumUser ASC, SourceItem.Num ASC";
                                // @1 is bound to the VTR source item type. The rows are ordered by
                                // storage NumUser and then by channel number, so the dialog lists
                                // channels grouped by storage.
                                if (FreeSelect(ref rReader, strSQL, (Byte)RenlaNix.CIPRemoteConstants.SourceItemType.VTR) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                {
                                    while (rReader.Read())
                                    {
                                        ChannelInformation objChannelInformation = new ChannelInformation();
                                        objChannelInformation.Name = rReader.GetString(0).Trim();
                                        objChannelInformation.SerialNum = rReader.GetInt32(1);
                                        objChannelInformation.Num = rReader.GetByte(2);
                                        listChannels.Add(objChannelInformation);
                                    }
                                    // The reader is closed so that later queries on the shared
                                    // connection can open their own.
                                    rReader.Close();
                                    rReader = null;
                                }
                            }

                            ConfigWindow = new frmSerialCOMSettings((VtrEntryConfig)SCSGrid[1, e.RowIndex].Tag, listChannels.ToArray(), IsVtrRunning);
                            break;

                        default:
                            ConfigWindow = new frmSerialCOMSettings();
                            break;
                    }

                    // For anything other than VtrEngine, the basic settings group is hidden, the
                    // advanced group and the button are moved up, and the window is narrowed to
                    // 235 pixels.
                    if ((int)SCSGrid[1, e.RowIndex].Value != (int)frmEditConfig.Application.VtrEngine)
                    {
                        ConfigWindow.gbBasicSettings.Visible = false;
                        ConfigWindow.dbAdvancedSettings.Location = new Point(12, 6);
                        ConfigWindow.button1.Location = new Point(80, 147);
                        ConfigWindow.Width = 235;
                    }

                    ConfigWindow.ShowDialog();
                    // While the VTR engine is running, the dialog's result is not stored, so the
                    // row keeps its previous VTR config.
                    if (((int)SCSGrid[1, e.RowIndex].Value == (int)frmEditConfig.Application.VtrEngine) && !IsVtrRunning)
                    {
                        SCSGrid[1, e.RowIndex].Tag = ConfigWindow.GetVTRConfig;
                    }

                    if (((int)SCSGrid[1, e.RowIndex].Value == (int)frmEditConfig.Application.RemoteB)
                        || ((int)SCSGrid[1, e.RowIndex].Value == (int)frmEditConfig.Application.RemoteP))
                    {
                        if (!IsIPDRunning)
                        {
                            SCSGrid[1, e.RowIndex].Tag = ConfigWindow.GetRemoteConfig;
                        }
                    }

                    // Unlike the rebuild in comboBoxCell_SelectedValueChanged, this one includes
                    // every row, so the config just returned by the dialog is part of the lists.
                    m_VtrEngineConfig.VtrEntries.Clear();
                    m_IPDirectorConfig.RemoteConfigList.Clear();

                    for (int i = 0; i < SCSGrid.RowCount; i++)
                    {
                        if (((SCSGrid[1, i].Value != null) && ((int)SCSGrid[1, i].Value == (int)Remote_Installer.frmEditConfig.Application.VtrEngine)))
                            m_VtrEngineConfig.VtrEntries.Add((VtrEntryConfig)SCSGrid[1, i].Tag);

                        if ((SCSGrid[1, i].Value != null) && (((int)SCSGrid[1, i].Value == (int)Remote_Installer.frmEditConfig.Application.RemoteP)
                            || ((int)SCSGrid[1, i].Value == (int)Remote_Installer.frmEditConfig.Application.RemoteB)))
                        {
                            m_IPDirectorConfig.RemoteConfigList.Add((RemoteConfig)SCSGrid[1, i].Tag);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reloads gridCDM from the CDM source items. The ID goes into column 0's Tag, the name
        /// into column 0, the IP address into 1, the UNC path into 2, the SourceID into 6 and the
        /// XmlConfig into 7; NULL columns leave the cell empty. For each row with a SourceID, a
        /// second query finds another source item with the same SourceID and puts its ID and name
        /// into column 3.
        /// </summary>
        private void RefreshCDMDataGrid()
        {
            try
            {
                string strSQL = "";
                SqlDataReader rReader = null;

                this.gridCDM.Rows.Clear();

                // The CDM type is written into the text as an integer, so this query has no
                // parameters.
                strSQL = "SELECT ID, Name, IPAddress, UncPath, SourceID, XmlConfig FROM SourceItem where Type=" + Convert.ToInt32(RenlaNix.CIPRemoteConstants.SourceItemType.CDM);
                // If this select fails, the grid stays empty and the lookup loop below has no rows
                // to visit.
                if (FreeSelect(ref rReader, strSQL) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (rReader.Read())
                    {
                        gridCDM.Rows.Add();
                        if (!rReader.IsDBNull(0)) gridCDM[0, gridCDM.RowCount - 1].Tag = rReader.GetInt32(0);
                        if (!rReader.IsDBNull(1)) gridCDM[0, gridCDM.RowCount - 1].Value = rReader.GetString(1);
                        if (!rReader.IsDBNull(2)) gridCDM[1, gridCDM.RowCount - 1].Value = rReader.GetString(2);
                        if (!rReader.IsDBNull(3)) gridCDM[2, gridCDM.RowCount - 1].Value = rReader.GetString(3);
                        if (!rReader.IsDBNull(4)) gridCDM[6, gridCDM.RowCount - 1].Value = rReader.GetInt32(4);
                        if (!rReader.IsDBNull(5)) gridCDM[7, gridCDM.RowCount - 1].Value = rReader.GetString(5);
                    }
                    rReader.Close();
                    rReader = null;
                }

                for (int i = 0; i < gridCDM.RowCount; i++)
                {
                    // Recherche de la channel associée
                    if (gridCDM[6, i].Value == null)
                        continue;
                    // @1 is the row's SourceID and @2 its own ID, so the row cannot match itself.
                    // Only the first row returned is used.
                    strSQL = "SELECT ID, Name FROM SourceItem WHERE ((SourceID=@1) AND (ID<>@2))";
                    if (FreeSelect(ref rReader, strSQL, (int)gridCDM[6, i].Value, (int)gridCDM[0, i].Tag) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        if (rReader.Read())
                        {
                            gridCDM[3, i].Tag = rReader.GetInt32(0);
                            gridCDM[3, i].Value = rReader.GetString(1);
                        }
                        // Closed inside the loop, because each row's lookup opens a new reader on
                        // the same connection.
                        rReader.Close();
                        rReader = null;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Reloads the low-resolution profiles into a new FilterBindingList, hides deleted ones,
        /// and binds the list to three combo boxes and the description label. NULL name,
        /// description and profile columns become empty strings, and a NULL date becomes the
        /// current time.
        /// </summary>
        private void LoadDataLoResProfile()
        {
            SqlDataReader rReader = null;
            try
            {
                // The combo is detached from the old list before that list is replaced.
                cbProfiles.DataSource = null;
                cbProfiles.Tag = null;
                m_lLoResProfiles = new FilterBindingList<LoResProfile>();
                if (FreeSelect(ref rReader, "SELECT ID, Name, Description, Date, Profile FROM CdmProfile") == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (rReader.Read())
                    {
                        m_lLoResProfiles.Add(new LoResProfile(rReader.GetInt32(0), rReader.IsDBNull(1) ? "" : rReader.GetString(1), rReader.IsDBNull(2) ? "" : rReader.GetString(2),
                            rReader.IsDBNull(3) ? DateTime.Now : rReader.GetDateTime(3), rReader.IsDBNull(4) ? "" : rReader.GetString(4)));
                    }
                }
                m_lLoResProfiles.Filter(LoResProfile.IsNotDeleted);
                cbProfiles.DataSource = m_lLoResProfiles;

                this.lblLoResProfileDescription.DataBindings.Clear();
                // The label shares the form's binding context with cbProfiles, so it shows the
                // description of whichever profile cbProfiles has selected.
                this.lblLoResProfileDescription.DataBindings.Add(new Binding("Text", m_lLoResProfiles, "Description"));

                // Giving these two combos their own BindingContext gives each one its own position
                // in the shared list, so selecting in one does not move the others.
                this.cbLoResAutoGenProfile.BindingContext = new BindingContext();
                this.cbLoResDefaultProfile.BindingContext = new BindingContext();

                this.cbProfiles.DataSource = m_lLoResProfiles;
                this.cbLoResDefaultProfile.DataSource = m_lLoResProfiles;
                this.cbLoResAutoGenProfile.DataSource = m_lLoResProfiles;

                // Delete and export are enabled only when Count is above 1, so with a single
                // profile both stay disabled.
                this.bDelProfile.Enabled = (m_lLoResProfiles.Count > 1);
                this.bExportProfile.Enabled = (m_lLoResProfiles.Count > 1);

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Closes the reader even when reading or binding threw partway through.
                if (rReader != null)
                {
                    rReader.Close();
                    rReader = null;
                }
            }
        }
        /// <summary>
        /// Writes the pending profile changes in one transaction and returns true when everything
        /// is committed. The filter is removed first, so the loop also sees profiles marked
        /// Deleted. Inserted, Modified and Deleted entries are written with INSERT, UPDATE and
        /// DELETE in turn. The first failure rolls back, logs and returns false, and any exception
        /// does the same.
        /// </summary>
        private bool SaveLoResProfile()
        {
            try
            {
                LoResProfile objLoResProfile = null;
                string strSQL = string.Empty;

                int intRow = -1;
                m_lLoResProfiles.Filter(null);
                FreeBeginTransaction(System.Data.IsolationLevel.ReadCommitted);
                // Count is read on every pass, because deletions shrink the list inside the loop.
                for (int i = 0; i < m_lLoResProfiles.Count; i++)
                {
                    objLoResProfile = m_lLoResProfiles[i];

                    switch (objLoResProfile.Status)
                    {
                        case ObjectStatusInfo.ObjectStatus.Inserted:
                            intRow = -1;
                            strSQL = "INSERT INTO CdmProfile (Name, Description,Date, Profile) VALUES(@1,@2,@3,@4)";
                            if (FreeInsert(out intRow, strSQL, objLoResProfile.Name, objLoResProfile.Description, objLoResProfile.Date, objLoResProfile.Profile) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                // The new identity from FreeInsert becomes the profile's ID. The
                                // status stays Inserted until the commit below has run.
                                objLoResProfile.ID = intRow;

                            }
                            else
                            {
                                this.FreeRollBackTransaction();
                                CLog.Log.AddError(m_LogType, "Error during Inserting to CdmProfile");
                                return false;
                            }
                            break;

                        case ObjectStatusInfo.ObjectStatus.Modified:
                            intRow = -1;
                            // The UPDATE leaves the Date column untouched; only the INSERT writes
                            // it.
                            strSQL = "UPDATE CdmProfile SET Name=@1, Description=@2, Profile=@3 WHERE ID=@4";
                            if (FreeUpdate(out intRow, strSQL, objLoResProfile.Name, objLoResProfile.Description, objLoResProfile.Profile, objLoResProfile.ID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                objLoResProfile.Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                            }
                            else
                            {
                                FreeRollBackTransaction();
                                CLog.Log.AddError(m_LogType, "Error during updating the CdmProfile " + objLoResProfile.ID);
                                return false;
                            }
                            break;

                        case ObjectStatusInfo.ObjectStatus.Deleted:
                            strSQL = "DELETE FROM CdmProfile WHERE ID = @1";
                            if (FreeDelete(out intRow, strSQL, objLoResProfile.ID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                // The deleted profile is dropped from the list, and i is stepped
                                // back so the entry that moved into slot i is not skipped.
                                // Example: with [A(Deleted), B] at i = 0, removing A moves B to 0;
                                // i becomes -1, and the loop's increment brings it back to 0 for
                                // B.
                                m_lLoResProfiles.Remove(objLoResProfile);
                                i--;
                            }
                            else
                            {
                                FreeRollBackTransaction();
                                CLog.Log.AddError(m_LogType, "Error during delete the CdmProfile " + objLoResProfile.ID);
                                return false;
                            }
                            break;
                        default:
                            // Unmodified profiles send nothing to the database.
                            continue;
                    }
                }
                FreeCommitTransaction();
                // Inserted entries are marked Unmodified only once the commit has run, so a later
                // save does not insert them again.
                for (int j = 0; j < m_lLoResProfiles.Count; j++)
                {
                    if (m_lLoResProfiles[j].Status == ObjectStatusInfo.ObjectStatus.Inserted)
                        m_lLoResProfiles[j].Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                }
            }
            catch (Exception ex)
            {
                // Any exception inside the transaction is rolled back before false is returned.
                FreeRollBackTransaction();
                CLog.Log.AddException(m_LogType, ex);
                return false;
            }
            finally
            {
                // Hiding of deleted profiles comes back once the save is done or has failed.
                m_lLoResProfiles.Filter(LoResProfile.IsNotDeleted);
            }
            return true;
        }
        
        #region Database
        /// <summary>
        /// Returns true only when m_Connection exists and is open. Every helper below checks this
        /// before building a command.
        /// </summary>
        private bool SqlConnectionOpened()
        {
            try
            {
                if ((m_Connection != null) && (m_Connection.State == ConnectionState.Open))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return false;
        }

        /// <summary>
        /// Reads a key through TorbetorSp_GetParameter. Returns -1 with an empty value when there is no
        /// open connection, on error, or when the stored value is NULL. Otherwise it returns the
        /// procedure's return code.
        /// </summary>
        public int GetParameter(String strKey, out String strValue)
        {
            strValue = "";
            int intResult = -1;
            try
            {
                if (this.SqlConnectionOpened())
                {
                    // Each call replaces the shared m_Command with a new command on the current
                    // connection.
                    m_Command = m_Connection.CreateCommand();
                    m_Command.CommandText = "TorbetorSp_GetParameter";
                    m_Command.CommandType = CommandType.StoredProcedure;

                    m_Command.Parameters.Add("@Key", SqlDbType.NVarChar, 50);
                    m_Command.Parameters["@Key"].Direction = ParameterDirection.Input;
                    m_Command.Parameters["@Key"].Value = strKey;


                    // A variable-length output parameter needs a size; 1024 characters is the
                    // longest value this call can return.
                    m_Command.Parameters.Add("@Value", SqlDbType.NVarChar, 1024);
                    m_Command.Parameters["@Value"].Direction = ParameterDirection.Output;

                    m_Command.Parameters.Add("@RetVal", SqlDbType.Int);
                    m_Command.Parameters["@RetVal"].Direction = ParameterDirection.ReturnValue;

                    m_Command.ExecuteNonQuery();

                    // A NULL output comes back as DBNull. In that case both strValue and the
                    // return code keep their defaults.
                    if (m_Command.Parameters["@Value"].Value.GetType() != typeof(DBNull))
                    {
                        strValue = (String)m_Command.Parameters["@Value"].Value;
                        intResult = (int)m_Command.Parameters["@RetVal"].Value;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return intResult;
        }

        /// <summary>
        /// Writes a key through TorbetorSp_SetParameter and returns the procedure's return code, or -1
        /// when there is no open connection or on error.
        /// </summary>
        public int SetParameter(String strKey, String strValue)
        {
            try
            {
                if (this.SqlConnectionOpened())
                {
                    m_Command = m_Connection.CreateCommand();
                    m_Command.CommandText = "TorbetorSp_SetParameter";
                    m_Command.CommandType = CommandType.StoredProcedure;

                    m_Command.Parameters.Add("@Key", SqlDbType.NVarChar, 50);
                    m_Command.Parameters["@Key"].Direction = ParameterDirection.Input;
                    m_Command.Parameters["@Key"].Value = strKey;


                    m_Command.Parameters.Add("@Value", SqlDbType.NVarChar, 1024);
                    m_Command.Parameters["@Value"].Direction = ParameterDirection.Input;
                    m_Command.Parameters["@Value"].Value = strValue;

                    m_Command.Parameters.Add("@RetVal", SqlDbType.Int);
                    m_Command.Parameters["@RetVal"].Direction = ParameterDirection.ReturnValue;

                    m_Command.ExecuteNonQuery();

                    // The return value is read from the ReturnValue parameter after the procedure
                    // has run.
                    return (int)m_Command.Parameters["@RetVal"].Value;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return -1;
        }

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode FreeUpdate(out int intRow, String strSQL, params object[] objParameters)
        {
            intRow = -1;

            int i = 0;

            try
            {
                if (this.SqlConnectionOpened())
                {
                    intRow = -1;

                    m_Command = m_Connection.CreateCommand();
                    m_Command.CommandText = strSQL;
                    m_Command.CommandType = CommandType.Text;
                    // Attaches the open transaction so that the statement takes part in the
                    // current FreeBeginTransaction work.
                    if (m_blnTransactionOpen)
                    {
                        m_Command.Transaction = m_rTransaction;
                    }

                    // Parameters are named @1, @2 and so on by their position in objParameters. A
                    // null is sent as DBNull.Value, because a parameter whose value is null is
                    // treated as not supplied.
                    for (i = 0; i < objParameters.Length; i++)
                    {
                        if (objParameters[i] != null)
                        {
                            m_Command.Parameters.AddWithValue("@" + (i + 1), objParameters[i]);
                        }
                        else
                        {
                            m_Command.Parameters.AddWithValue("@" + (i + 1), DBNull.Value);
                        }
                    }

                    intRow = m_Command.ExecuteNonQuery();

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /// <summary>
        /// Runs a query and hands the open reader back through refDataReader. The caller owns the
        /// reader and has to close it before the connection can run another query. On any result
        /// other than OK, refDataReader is left as it was passed in.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode FreeSelect(ref SqlDataReader refDataReader, String strSQL, params object[] objParameters)
        {
            int i = 0;
            try
            {
                if (this.SqlConnectionOpened())
                {
                    m_Command = m_Connection.CreateCommand();
                    m_Command.CommandText = strSQL;
                    m_Command.CommandType = CommandType.Text;
                    if (m_blnTransactionOpen)
                    {
                        m_Command.Transaction = m_rTransaction;
                    }

                    for (i = 0; i < objParameters.Length; i++)
                    {
                        if (objParameters[i] != null)
                        {
                            m_Command.Parameters.AddWithValue("@" + (i + 1), objParameters[i]);
                        }
                        else
                        {
                            m_Command.Parameters.AddWithValue("@" + (i + 1), DBNull.Value);
                        }
                    }

                    refDataReader = m_Command.ExecuteReader();

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode FreeDelete(out int intRow, String strSQL, params object[] objParameters)
        {
            intRow = -1;

            int i = 0;

            try
            {
                if (this.SqlConnectionOpened())
                {
                    intRow = -1;

                    m_Command = m_Connection.CreateCommand();
                    m_Command.CommandText = strSQL;
                    m_Command.CommandType = CommandType.Text;
                    if (m_blnTransactionOpen)
                    {
                        m_Command.Transaction = m_rTransaction;
                    }

                    for (i = 0; i < objParameters.Length; i++)
                    {
                        if (objParameters[i] != null)
                        {
                            m_Command.Parameters.AddWithValue("@" + (i + 1), objParameters[i]);
                        }
                        else
                        {
                            m_Command.Parameters.AddWithValue("@" + (i + 1), DBNull.Value);
                        }
                    }

                    intRow = m_Command.ExecuteNonQuery();

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }

        /// <summary>
        /// Runs an INSERT with a trailing identity select in the same batch, so one call both
        /// inserts and returns the new row's ID in intIdentity. The ID is -1 if nothing came back
        /// or it could not be read.
        /// </summary>
        public TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode FreeInsert(out int intIdentity, String strSQL, params object[] objParameters)
        {
            intIdentity = -1;

            int i = 0;
            SqlDataReader rReader = null;

            try
            {
                if (this.SqlConnectionOpened())
                {
                    m_Command = m_Connection.CreateCommand();

                    //Regarde si c'est un sql 2000 ou supérieur
                    string serverversion = m_Connection.ServerVersion;
                    // ServerVersion is a dotted string, so only its first two characters are
                    // compared. Any prefix other than "07" takes SCOPE_IDENTITY().
                    if (serverversion.Substring(0, 2).ToString() == "07")
                    {
                        m_Command.CommandText = strSQL + "; " + "SELECT @@IDENTITY;";
                    }
                    else
                    {
                        m_Command.CommandText = strSQL + "; " + "SELECT SCOPE_IDENTITY();";
                    }
                    m_Command.CommandType = CommandType.Text;
                    if (m_blnTransactionOpen)
                    {
                        m_Command.Transaction = m_rTransaction;
                    }

                    for (i = 0; i < objParameters.Length; i++)
                    {
                        if (objParameters[i] != null)
                        {
                            m_Command.Parameters.AddWithValue("@" + (i + 1), objParameters[i]);
                        }
                        else
                        {
                            m_Command.Parameters.AddWithValue("@" + (i + 1), DBNull.Value);
                        }
                    }

                    rReader = m_Command.ExecuteReader();

                    try
                    {
                        // The identity functions return a numeric value, so it is read as
                        // SqlDecimal and then cast to int. Example: a new row ID of 42 arrives as
                        // 42 and becomes the int 42.
                        if (rReader.Read() && rReader.GetValue(0) != DBNull.Value)
                        {
                            intIdentity = (int)rReader.GetSqlDecimal(0);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // A failure while reading the identity is swallowed, so OK is still returned
                    // with intIdentity left at -1.
                    rReader.Close();
                    rReader = null;

                    return TorvoLinReturnCode.General.Default.OK;
                }
                else
                {
                    return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Closes the reader when an exception occurred after ExecuteReader, so that later
                // queries on the shared connection are not blocked.
                if (rReader != null)
                {
                    rReader.Close();
                    rReader = null;
                }
            }
            return TorvoLinReturnCode.General.Default.NOT_OK;
        }
        #endregion


    }
}
