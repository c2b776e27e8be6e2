/*
 * Sets up the targets grid for the target mode held in m_TargetMode. It first rebuilds the XML
 * unit combo list from the database, placing a placeholder entry at index 0 ahead of the queried
 * rows. A switch on the mode then refills the playlist backup type combo, sets each column's
 * visibility, read-only state, width, header and tooltip, and binds the grid to the DataView kept
 * for that mode in m_DataViewTargets. Column properties persist between calls, so each case sets
 * most columns explicitly rather than relying on defaults. Any exception is logged and swallowed,
 * leaving whatever changes were already applied.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using CIpRemoteDb;
using CLog = Log.CLog;
using IpdDataObject;
using NetConfiguration;

namespace Remote_Installer
{
	public partial class frmEditConfig : Form
	{
		/// <summary>
		/// Called whenever the grid has to show another target mode. It reads m_TargetMode,
		/// gridTargets, m_GridTargetsColumnPLBackupType and m_DataViewTargets, and changes only the
		/// grid and its combo columns. It returns nothing; a failure shows up only in the log.
		/// </summary>
		private void TargetsUpdateGrid()
		{
			// All work runs inside this try so that a database or grid exception reaches the catch
			// at the bottom instead of the caller. Column changes made before the exception are
			// not undone.
			try
			{
				// With no open SQL connection the method logs an error and leaves at once. The XML
				// unit list, the backup type list, the column layout and the data source then all
				// keep the state from the previous call.
				if (!SqlConnectionOpened())
				{
					CLog.Log.AddError(m_LogType, "Connexion to the database not open");
					return;
				}
				// FreeSelect fills this reader through its ref parameter. It stays null if nothing
				// is assigned, and it is only read when FreeSelect reports OK.
				SqlDataReader oDataReader = null;
                // Starts empty; one of the two branches below always assigns the full query before
                // it is used.
                string strSelect = string.Empty;
                // XT mode lists only units whose BackupUnitType equals
                // WorkFolderType.Type2_XTManifestFile. The enum is cast to byte so its numeric
                // value, not its name, is appended to the SQL text. Both queries drop units with
                // an empty BackupPath and sort by Name, so the combo shows units alphabetically
                // after the placeholder.
                if (m_TargetMode == TargetsMode.XT)
                {
                    strSelect = "SELECT ID, Name FROM XMLUnit WHERE BackupPath!='' AND BackupUnitType = " + (byte)(TorbetorXMLIO.WorkFolderType.Type2_XTManifestFile) + " ORDER BY Name";
                }
                else
                {
                    // Every mode other than XT gets every unit that has a backup path, with no
                    // filter on unit type.
                    strSelect = "SELECT ID, Name FROM XMLUnit WHERE BackupPath!='' ORDER BY Name";
                }

				((DataGridViewComboBoxColumn)gridTargets.Columns[(int)TargetsColumns.XMLUnitID]).Items.Clear();
				((DataGridViewComboBoxColumn)gridTargets.Columns[(int)TargetsColumns.XMLUnitID]).Items.Add(new ForeignKeyObject(-1, "N/A"));
                // The XML unit combo was just cleared and given the placeholder (-1, "N/A") at
                // index 0, so the queried units always start at index 1. If FreeSelect returns
                // anything other than OK, the list holds only that placeholder and the switch
                // below still runs.
                if (TorvoLinReturnCode.General.Default.OK == FreeSelect(ref oDataReader, strSelect))
                {
					// Column 0 is read as an Int32 ID and column 1 as a string Name, matching the
					// SELECT order. Each row becomes one ForeignKeyObject. For example, a row (7,
					// "Unit A") adds an entry with key 7 after the placeholder. A NULL Name would
					// make GetString throw, and the catch below would log it.
					while (oDataReader.Read())
						((DataGridViewComboBoxColumn)gridTargets.Columns[(int)TargetsColumns.XMLUnitID]).Items.Add(new ForeignKeyObject(oDataReader.GetInt32(0), oDataReader.GetString(1)));
					// The reader is closed only on the OK path; setting the field to null
					// afterwards keeps it from being reused.
					oDataReader.Close();
					oDataReader = null;
				}

				// There is no default branch, so a mode not listed here changes only the XML unit
				// list. Each case overwrites Items[0] of the XML unit combo when that column is
				// shown, and the Group case leaves the backup type list as the previous mode
				// filled it.
				switch (m_TargetMode)
				{
					#region All
					// All mode gives an overview of every target. Name, Type, DestinationPath,
					// XMLUnitID and GroupName are shown read-only, and most type-specific columns
					// are hidden.
					case TargetsMode.All:
						// The backup type list is cleared before refilling so repeated calls do
						// not pile up entries. Here it gets all four backup types, in the order
						// EDL and clips, EDL and flatten, EDL only, flatten only.
						m_GridTargetsColumnPLBackupType.Items.Clear();
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type3_EDLAndClips), "EDL and clips"));
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type2_EDLAndFlatten), "EDL and flatten files"));
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type4_EDLOnly), "EDL only"));
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type1_FlattenOnly), "Flatten file only"));

						// Name is made read-only in this mode only; every other case sets it back
						// to editable, so a later mode switch restores editing.
						gridTargets.Columns[(int)TargetsColumns.Name].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Name].ReadOnly = true;
						gridTargets.Columns[(int)TargetsColumns.Name].Width = 150;
						// Type is visible only in All mode; all other cases hide it.
						gridTargets.Columns[(int)TargetsColumns.Type].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Type].ReadOnly = true;
						gridTargets.Columns[(int)TargetsColumns.Type].Width = 90;
						// DestinationPath is read-only here and is made editable again only in CE
						// mode, the only other mode that shows it.
						gridTargets.Columns[(int)TargetsColumns.DestinationPath].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.DestinationPath].ReadOnly = true;
						// The same DestinationPath column carries either a path or an Braveren name
						// depending on the target kind. The header reflects that mixed content.
						gridTargets.Columns[(int)TargetsColumns.DestinationPath].HeaderText = "Destination path/Braveren Name";
						gridTargets.Columns[(int)TargetsColumns.DestinationPath].Width = 233;
						// The HiRes path, email and every server FQDN, port and timeout column are
						// hidden, because the overview covers targets of every kind.
						gridTargets.Columns[(int)TargetsColumns.DestinationHiResPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Email].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Mode].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.ProductId].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan1].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan2].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Timeout].Visible = false;
						// Index 0 is set back to (-1, "N/A"), the same placeholder added above.
						// Every other mode that shows this column puts (-2, DEFAULTXMLUNIT) there
						// instead, so in this mode a cell holding -1 displays "N/A".
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].Visible = true;
						((DataGridViewComboBoxColumn)gridTargets.Columns[(int)TargetsColumns.XMLUnitID]).Items[0] = new ForeignKeyObject(-1, "N/A");
						// The XML unit is only shown in this mode, never edited; the other visible
						// cases set ReadOnly back to false.
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].ReadOnly = true;
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].Width = 100;
						gridTargets.Columns[(int)TargetsColumns.XMLFilesPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFilesPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLFile].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFile].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].Visible = false;
						// LTECF, Locked and GroupTargets belong to specific target kinds and are
						// hidden in the overview.
						gridTargets.Columns[(int)TargetsColumns.LTECF].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Locked].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.GroupTargets].Visible = false;

						// GroupName is shown only in All mode, read-only, so each target row shows
						// the group it belongs to.
						gridTargets.Columns[(int)TargetsColumns.GroupName].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.GroupName].ReadOnly = true;
						gridTargets.Columns[(int)TargetsColumns.GroupName].Width = 150;
						gridTargets.Columns[(int)TargetsColumns.GroupDescription].Visible = false;
						// Enabled is visible in every mode with width 50; its ReadOnly state is
						// never changed here.
						gridTargets.Columns[(int)TargetsColumns.Enabled].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Enabled].Width = 50;

						// The playlist backup columns and LMDRestored are hidden in the overview.
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupType].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethod].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastUpdate].Visible = false;
            gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastOperationFailed].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.LMDRestored].Visible = false;

            // SystemType and BraverenWorkspace each belong to a single mode and are hidden here.
            gridTargets.Columns[(int)TargetsColumns.SystemType].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.BraverenWorkspace].Visible = false;

						// With AutoGenerateColumns off, binding a DataView does not add a column
						// for each table field; only the designed columns indexed by
						// TargetsColumns appear.
						gridTargets.AutoGenerateColumns = false;
						// Header height is recomputed after headers and widths change, so a longer
						// header text such as "Destination path/Braveren Name" is not cut off.
						gridTargets.AutoResizeColumnHeadersHeight();

						// The view is looked up by casting the mode to int, so m_DataViewTargets
						// has one slot per TargetsMode value. Assigning null between two
						// assignments of the same view makes the last one a real change of data
						// source, so the grid drops its binding and rebinds even if this view was
						// already bound.
						gridTargets.DataSource = m_DataViewTargets[(int)TargetsMode.All];
						gridTargets.DataSource = null;
						gridTargets.DataSource = m_DataViewTargets[(int)TargetsMode.All];
						break;
					#endregion
					#region Shared drive
					// SharedDrive targets are edited here: Name, the HiRes destination, email, XML
					// unit, XML file paths, LTECF, Locked and the playlist backup type are shown.
					case TargetsMode.SharedDrive:
						// Same four backup types as All mode. The list is rebuilt here because the
						// previous mode may have left three or one entries.
						m_GridTargetsColumnPLBackupType.Items.Clear();
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type3_EDLAndClips), "EDL and clips"));
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type2_EDLAndFlatten), "EDL and flatten files"));
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type4_EDLOnly), "EDL only"));
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type1_FlattenOnly), "Flatten file only"));

						// Name becomes editable again here, undoing the read-only state that All
						// mode sets.
						gridTargets.Columns[(int)TargetsColumns.Name].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Name].Width = 103;
						gridTargets.Columns[(int)TargetsColumns.Name].ReadOnly = false;
						gridTargets.Columns[(int)TargetsColumns.Type].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationPath].Visible = false;
						// DestinationHiResPath is shared by several modes with different headers.
						// SharedDrive labels it "HiRes Destination path", while Braveren and FCP
						// relabel it "Destination path", so each case sets its own text.
						gridTargets.Columns[(int)TargetsColumns.DestinationHiResPath].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.DestinationHiResPath].Width = 100;
						gridTargets.Columns[(int)TargetsColumns.DestinationHiResPath].HeaderText = "HiRes Destination path";
						
						// Email is shown only in SharedDrive and CE modes.
						gridTargets.Columns[(int)TargetsColumns.Email].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Email].Width = 100;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.ProductId].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Mode].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan1].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan2].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Timeout].Visible = false;
						// The placeholder at index 0 becomes (-2, DEFAULTXMLUNIT). A target whose
						// XMLUnitID is -2 then shows that label, and the column is editable so the
						// user can pick a queried unit instead.
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].Visible = true;
						((DataGridViewComboBoxColumn)gridTargets.Columns[(int)TargetsColumns.XMLUnitID]).Items[0] = new ForeignKeyObject(-2, DEFAULTXMLUNIT);
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].ReadOnly = false;
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].Width = 100;
						// XMLFilesPath is shown and editable with width 100. XMLHiResFilesPath is
						// hidden in this mode.
						gridTargets.Columns[(int)TargetsColumns.XMLFilesPath].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.XMLFilesPath].ReadOnly = false;
						gridTargets.Columns[(int)TargetsColumns.XMLFilesPath].Width = 100;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFilesPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFilesPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLFile].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFile].Visible = false;
						// LTECF and Locked are shown, widths 100 and 60.
						gridTargets.Columns[(int)TargetsColumns.LTECF].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.LTECF].Width = 100;
						gridTargets.Columns[(int)TargetsColumns.Locked].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Locked].Width = 60;
						// XT mode relabels XMLFilePath and gives it a tooltip, so this case resets
						// the header to "XML file path" and clears the tooltip.
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].HeaderText = "XML file path";
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].Width = 100;
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].ToolTipText = string.Empty;
						gridTargets.Columns[(int)TargetsColumns.GroupTargets].Visible = false;

						// GroupName is hidden outside All mode; GroupDescription appears only in
						// Group mode.
						gridTargets.Columns[(int)TargetsColumns.GroupName].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.GroupDescription].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Enabled].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Enabled].Width = 50;

						// The backup type combo is shown here with header "Playlist Backup Type";
						// Braveren mode uses "PL/TL Backup Type" for the same column.
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupType].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupType].HeaderText = "Playlist Backup Type";
						// The backup method columns stay hidden; they are shown only in FCP mode.
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethod].Visible = false;
            gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastUpdate].Visible = false;
            gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastOperationFailed].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.LMDRestored].Visible = false;

            gridTargets.Columns[(int)TargetsColumns.SystemType].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.BraverenWorkspace].Visible = false;

						gridTargets.AutoGenerateColumns = false;
						gridTargets.AutoResizeColumnHeadersHeight();

						// This case binds once and then calls Refresh to repaint the grid, instead
						// of the null-and-rebind sequence used in the All and Group cases.
						gridTargets.DataSource = m_DataViewTargets[(int)TargetsMode.SharedDrive];
						gridTargets.Refresh();
						break;
					#endregion
					#region Braveren Nexis ou Media File System
					// Braveren mode offers three backup types and leaves out "EDL and flatten files".
					// It is the only mode that shows Mode, ProductId, the two LAN destinations,
					// Timeout and BraverenWorkspace.
					case TargetsMode.Braveren:
						// The backup type list is rebuilt with three entries in this order: EDL
						// and clips, EDL only, flatten only.
						m_GridTargetsColumnPLBackupType.Items.Clear();
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type3_EDLAndClips), "EDL and clips"));
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type4_EDLOnly), "EDL only"));
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type1_FlattenOnly), "Flatten file only"));

						// Name is editable at width 150.
						gridTargets.Columns[(int)TargetsColumns.Name].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Name].ReadOnly = false;
						gridTargets.Columns[(int)TargetsColumns.Name].Width = 150;
						gridTargets.Columns[(int)TargetsColumns.Type].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationPath].Visible = false;
						// The HiRes path column holds the destination here, with a plain
						// "Destination path" header at width 120.
						gridTargets.Columns[(int)TargetsColumns.DestinationHiResPath].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.DestinationHiResPath].Width = 120;
						gridTargets.Columns[(int)TargetsColumns.DestinationHiResPath].HeaderText = "Destination path";
						
						// Email and all nine server FQDN, port and timeout columns are hidden.
						gridTargets.Columns[(int)TargetsColumns.Email].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_TimeOut].Visible = false;

						// Widths for the Braveren-only columns: Mode 130, ProductId 150,
						// DestinationLan1 150, DestinationLan2 70 and Timeout 70.
						gridTargets.Columns[(int)TargetsColumns.Mode].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Mode].Width = 130; ;
						gridTargets.Columns[(int)TargetsColumns.ProductId].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.ProductId].Width = 150;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan1].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan1].Width = 150;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan2].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan2].Width = 70;
						gridTargets.Columns[(int)TargetsColumns.Timeout].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Timeout].Width = 70;
						// XMLUnitID is visible with the (-2, DEFAULTXMLUNIT) placeholder at index
						// 0 set on the next line. It is editable and wider here (173) than in the
						// other modes.
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].Visible = true;
						((DataGridViewComboBoxColumn)gridTargets.Columns[(int)TargetsColumns.XMLUnitID]).Items[0] = new ForeignKeyObject(-2, DEFAULTXMLUNIT);
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].ReadOnly = false;
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].Width = 173;
						// The XML file columns, LTECF, Locked and XMLFilePath are hidden, so
						// Braveren targets carry no XML path settings in the grid.
						gridTargets.Columns[(int)TargetsColumns.XMLFilesPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFilesPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLFile].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFile].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.LTECF].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Locked].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.GroupTargets].Visible = false;

						gridTargets.Columns[(int)TargetsColumns.GroupName].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.GroupDescription].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Enabled].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Enabled].Width = 50;

						// The backup type combo keeps its column but gets the header "PL/TL Backup
						// Type", the only mode that uses it.
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupType].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupType].HeaderText = "PL/TL Backup Type";
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethod].Visible = false;
            gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastUpdate].Visible = false;
            gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastOperationFailed].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.LMDRestored].Visible = false;

            gridTargets.Columns[(int)TargetsColumns.SystemType].Visible = false;
						// BraverenWorkspace is visible only in this case; every other case hides
						// it.
						gridTargets.Columns[(int)TargetsColumns.BraverenWorkspace].Visible = true;

						gridTargets.AutoGenerateColumns = false;
						gridTargets.AutoResizeColumnHeadersHeight();

						// Binds the Braveren view with a single assignment, with no refresh or
						// rebind.
						gridTargets.DataSource = m_DataViewTargets[(int)TargetsMode.Braveren];
						break;
					#endregion
					#region FCP
					// FCP has the same three backup types as Braveren mode: EDL and clips, EDL
					// only, flatten only.
					case TargetsMode.FCP:
						m_GridTargetsColumnPLBackupType.Items.Clear();
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type3_EDLAndClips), "EDL and clips"));
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type4_EDLOnly), "EDL only"));
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type1_FlattenOnly), "Flatten file only"));

						// Name is editable at width 120.
						gridTargets.Columns[(int)TargetsColumns.Name].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Name].ReadOnly = false;
						gridTargets.Columns[(int)TargetsColumns.Name].Width = 120;
						gridTargets.Columns[(int)TargetsColumns.Type].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationPath].Visible = false;
						// As in Braveren mode, the HiRes path column serves as the destination,
						// here at width 175.
						gridTargets.Columns[(int)TargetsColumns.DestinationHiResPath].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.DestinationHiResPath].Width = 175;
						gridTargets.Columns[(int)TargetsColumns.DestinationHiResPath].HeaderText = "Destination path";
						
						gridTargets.Columns[(int)TargetsColumns.Email].Visible = false;
						// Of the nine server columns, only OptimisticServerHD_1_FQDN is shown, at
						// width 70; the others stay hidden.
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_FQDN].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_FQDN].Width = 70;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Mode].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.ProductId].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan1].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan2].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Timeout].Visible = false;
						// XMLUnitID is editable with the (-2, DEFAULTXMLUNIT) placeholder, width
						// 150.
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].Visible = true;
						((DataGridViewComboBoxColumn)gridTargets.Columns[(int)TargetsColumns.XMLUnitID]).Items[0] = new ForeignKeyObject(-2, DEFAULTXMLUNIT);
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].ReadOnly = false;
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].Width = 150;
						// All XML file columns, LTECF and XMLFilePath are hidden; only Locked is
						// shown, at width 60.
						gridTargets.Columns[(int)TargetsColumns.XMLFilesPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFilesPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLFile].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFile].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.LTECF].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Locked].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Locked].Width = 60;
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.GroupTargets].Visible = false;
						
						gridTargets.Columns[(int)TargetsColumns.GroupName].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.GroupDescription].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Enabled].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Enabled].Width = 50;

						// Playlist backup type is shown with the same header as SharedDrive and
						// CE.
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupType].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupType].HeaderText = "Playlist Backup Type";
						// FCP is the only mode that shows the backup method together with its last
						// update and last failed operation columns.
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethod].Visible = true;
            gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastUpdate].Visible = true;
            gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastOperationFailed].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.LMDRestored].Visible = false;

            // SystemType is visible only in FCP mode.
            gridTargets.Columns[(int)TargetsColumns.SystemType].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.BraverenWorkspace].Visible = false;

						gridTargets.AutoGenerateColumns = false;
						gridTargets.AutoResizeColumnHeadersHeight();

						// Binds the FCP view with a single assignment.
						gridTargets.DataSource = m_DataViewTargets[(int)TargetsMode.FCP];
						break;
					#endregion
					#region CE
					// CE shows the most XML-related columns of any mode. Its backup types match
					// Braveren and FCP: three entries without EDL and flatten.
					case TargetsMode.CE:
						m_GridTargetsColumnPLBackupType.Items.Clear();
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type3_EDLAndClips), "EDL and clips"));
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type4_EDLOnly), "EDL only"));
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type1_FlattenOnly), "Flatten file only"));

						// Name is editable at width 124.
						gridTargets.Columns[(int)TargetsColumns.Name].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Name].Width = 124;
						gridTargets.Columns[(int)TargetsColumns.Name].ReadOnly = false;
						gridTargets.Columns[(int)TargetsColumns.Type].Visible = false;
						// CE is the only mode besides All that shows DestinationPath. It replaces
						// the mixed header set in All mode with "Destination path" and makes the
						// column editable again.
						gridTargets.Columns[(int)TargetsColumns.DestinationPath].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.DestinationPath].Width = 174;
						gridTargets.Columns[(int)TargetsColumns.DestinationPath].HeaderText = "Destination path";
						gridTargets.Columns[(int)TargetsColumns.DestinationPath].ReadOnly = false;
						// The HiRes destination is hidden; CE uses DestinationPath instead.
						gridTargets.Columns[(int)TargetsColumns.DestinationHiResPath].Visible = false;
						
						// Email is shown at width 100, as in SharedDrive.
						gridTargets.Columns[(int)TargetsColumns.Email].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Email].Width = 100;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Mode].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.ProductId].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan1].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan2].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Timeout].Visible = false;
						// XMLUnitID is editable with the (-2, DEFAULTXMLUNIT) placeholder, width
						// 115.
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].Visible = true;
						((DataGridViewComboBoxColumn)gridTargets.Columns[(int)TargetsColumns.XMLUnitID]).Items[0] = new ForeignKeyObject(-2, DEFAULTXMLUNIT);
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].ReadOnly = false;
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].Width = 115;
						// XMLFilesPath is made visible and editable, but no width is set, so it
						// keeps whatever width an earlier mode gave it (100 after SharedDrive).
						gridTargets.Columns[(int)TargetsColumns.XMLFilesPath].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.XMLFilesPath].ReadOnly = false;
						// The HiRes files path and both XML file name columns are shown only in
						// this mode, each at width 75.
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFilesPath].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFilesPath].Width = 75;
						gridTargets.Columns[(int)TargetsColumns.XMLFile].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.XMLFile].Width = 75;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFile].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFile].Width = 75;
						// LTECF is widened to 174, against 100 in SharedDrive.
						gridTargets.Columns[(int)TargetsColumns.LTECF].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.LTECF].Width = 174;
						gridTargets.Columns[(int)TargetsColumns.Locked].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Locked].Width = 60;
						// Header and tooltip are reset after a possible XT layout, the same as in
						// SharedDrive.
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].HeaderText = "XML file path";
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].Width = 100;
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].ToolTipText = string.Empty;
						gridTargets.Columns[(int)TargetsColumns.GroupTargets].Visible = false;

						gridTargets.Columns[(int)TargetsColumns.GroupName].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.GroupDescription].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Enabled].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Enabled].Width = 50;

						// Playlist backup type is shown; the backup method columns stay hidden.
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupType].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupType].HeaderText = "Playlist Backup Type";
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethod].Visible = false;
            gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastUpdate].Visible = false;
            gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastOperationFailed].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.LMDRestored].Visible = false;

            gridTargets.Columns[(int)TargetsColumns.SystemType].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.BraverenWorkspace].Visible = false;

						gridTargets.AutoGenerateColumns = false;
						gridTargets.AutoResizeColumnHeadersHeight();

						// Binds the CE view with a single assignment.
						gridTargets.DataSource = m_DataViewTargets[(int)TargetsMode.CE];
						break;
					#endregion
					#region XT
					case TargetsMode.XT:
						// The backup type list gets only "Flatten file only", while the
						// PlaylistBackupType column itself is hidden further down in this case.
						m_GridTargetsColumnPLBackupType.Items.Clear();
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type1_FlattenOnly), "Flatten file only"));

						// Name is editable at width 90.
						gridTargets.Columns[(int)TargetsColumns.Name].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Name].ReadOnly = false;
						gridTargets.Columns[(int)TargetsColumns.Name].Width = 90;
						gridTargets.Columns[(int)TargetsColumns.Type].Visible = false;
						// Both destination path columns are hidden; in this mode the server FQDN,
						// port and timeout columns describe the target.
						gridTargets.Columns[(int)TargetsColumns.DestinationPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationHiResPath].Visible = false;

						gridTargets.Columns[(int)TargetsColumns.Email].Visible = false;
						// XT is the only mode that shows all nine server columns. Widths are set
						// for every column except HD_1_FQDN, which keeps the width from a previous
						// mode (70 after FCP).
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_FQDN].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_Port].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_Port].Width = 90;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_TimeOut].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_TimeOut].Width = 40;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_FQDN].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_FQDN].Width = 90;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_Port].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_Port].Width = 40;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_TimeOut].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_TimeOut].Width = 75;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_FQDN].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_FQDN].Width = 75;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_Port].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_Port].Width = 40;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_TimeOut].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_TimeOut].Width = 50;
						// The Braveren-only columns are hidden.
						gridTargets.Columns[(int)TargetsColumns.Mode].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.ProductId].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan1].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan2].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Timeout].Visible = false;
						// XMLUnitID is editable with the (-2, DEFAULTXMLUNIT) placeholder, width
						// 90. Its choices were already narrowed by the XT-only query at the top.
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].Visible = true;
						((DataGridViewComboBoxColumn)gridTargets.Columns[(int)TargetsColumns.XMLUnitID]).Items[0] = new ForeignKeyObject(-2, DEFAULTXMLUNIT);
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].ReadOnly = false;
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].Width = 90;
						// The XML file columns, LTECF and Locked are hidden.
						gridTargets.Columns[(int)TargetsColumns.XMLFilesPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFilesPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLFile].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFile].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.LTECF].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Locked].Visible = false;
						// XMLFilePath is reused with the header "Metadata referencing path" and a
						// tooltip. This is why SharedDrive, CE and XML reset both header and
						// tooltip.
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].HeaderText = "Metadata referencing path";
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].Width = 93;
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].ToolTipText = "Path for referencing metadata on the target IP Director Setup.";
						gridTargets.Columns[(int)TargetsColumns.GroupTargets].Visible = false;

						gridTargets.Columns[(int)TargetsColumns.GroupName].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.GroupDescription].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Enabled].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Enabled].Width = 50;

						// The playlist backup and backup method columns, LMDRestored, SystemType
						// and BraverenWorkspace are all hidden.
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupType].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethod].Visible = false;
            gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastUpdate].Visible = false;
            gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastOperationFailed].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.LMDRestored].Visible = false;

            gridTargets.Columns[(int)TargetsColumns.SystemType].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.BraverenWorkspace].Visible = false;

						gridTargets.AutoGenerateColumns = false;
						gridTargets.AutoResizeColumnHeadersHeight();

						// Binds the XT view with a single assignment.
						gridTargets.DataSource = m_DataViewTargets[(int)TargetsMode.XT];
						break;
					#endregion
					#region XML
					case TargetsMode.XML:
						// The backup type list holds one entry, "EDL only", and the
						// PlaylistBackupType column is hidden in this case.
						m_GridTargetsColumnPLBackupType.Items.Clear();
						m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject((int)(TorbetorPlayListBackupType.Type4_EDLOnly), "EDL only"));

						// XML mode shows only Name, XMLFilePath and Enabled, so Name and
						// XMLFilePath get wide columns (361 and 362).
						gridTargets.Columns[(int)TargetsColumns.Name].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Name].ReadOnly = false;
						gridTargets.Columns[(int)TargetsColumns.Name].Width = 361;
						gridTargets.Columns[(int)TargetsColumns.Type].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationHiResPath].Visible = false;
						
						gridTargets.Columns[(int)TargetsColumns.Email].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Mode].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.ProductId].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan1].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan2].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Timeout].Visible = false;
						// XMLUnitID is hidden, so its Items[0] is not rewritten here and keeps the
						// placeholder set by the previous visible mode.
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLFilesPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFilesPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLFile].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFile].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.LTECF].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Locked].Visible = false;
						// The header is reset to "XML file path" and the tooltip cleared, undoing
						// the XT labels.
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].HeaderText = "XML file path";
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].Width = 362;
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].ToolTipText = string.Empty;
						gridTargets.Columns[(int)TargetsColumns.GroupTargets].Visible = false;

						gridTargets.Columns[(int)TargetsColumns.GroupName].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.GroupDescription].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Enabled].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Enabled].Width = 50;

						// The playlist backup, method, LMDRestored, SystemType and
						// BraverenWorkspace columns are hidden.
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupType].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethod].Visible = false;
            gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastUpdate].Visible = false;
            gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastOperationFailed].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.LMDRestored].Visible = false;

            gridTargets.Columns[(int)TargetsColumns.SystemType].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.BraverenWorkspace].Visible = false;

						// Unlike the other cases, this one does not call
						// AutoResizeColumnHeadersHeight, so the header height from the previous
						// layout stays.
						gridTargets.AutoGenerateColumns = false;
						gridTargets.DataSource = m_DataViewTargets[(int)TargetsMode.XML];
						break;
					#endregion
					#region Group
					// The Group case does not touch the backup type list, which keeps the entries
					// from the last mode that filled it; the column is hidden here anyway.
					case TargetsMode.Group:
						// Name is editable at width 150 and is the group's name.
						gridTargets.Columns[(int)TargetsColumns.Name].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Name].ReadOnly = false;
						gridTargets.Columns[(int)TargetsColumns.Name].Width = 150;
						// All path, email, server, Braveren-only, XML unit and XML file columns
						// are hidden.
						gridTargets.Columns[(int)TargetsColumns.Type].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationHiResPath].Visible = false;

						gridTargets.Columns[(int)TargetsColumns.Email].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_1_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerHD_2_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_FQDN].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_Port].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.OptimisticServerMedia_TimeOut].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Mode].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.ProductId].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan1].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.DestinationLan2].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Timeout].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLUnitID].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLFilesPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFilesPath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLFile].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLHiResFile].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.XMLFilePath].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.LTECF].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.Locked].Visible = false;
						// GroupTargets and GroupDescription are shown only in this mode, alongside
						// Name and Enabled.
						gridTargets.Columns[(int)TargetsColumns.GroupTargets].Visible = true;
						
						gridTargets.Columns[(int)TargetsColumns.GroupName].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.GroupDescription].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Enabled].Visible = true;
						gridTargets.Columns[(int)TargetsColumns.Enabled].Width = 50;

						// The playlist backup and method columns, LMDRestored, SystemType and
						// BraverenWorkspace are hidden.
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupType].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethod].Visible = false;
            gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastUpdate].Visible = false;
            gridTargets.Columns[(int)TargetsColumns.PlaylistBackupMethodLastOperationFailed].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.LMDRestored].Visible = false;

            gridTargets.Columns[(int)TargetsColumns.SystemType].Visible = false;
						gridTargets.Columns[(int)TargetsColumns.BraverenWorkspace].Visible = false;

						gridTargets.AutoGenerateColumns = false;
						gridTargets.AutoResizeColumnHeadersHeight();

						// Same bind, clear and rebind sequence as All mode, so the Group view is
						// rebound even when it is already the grid's data source.
						gridTargets.DataSource = m_DataViewTargets[(int)TargetsMode.Group];
						gridTargets.DataSource = null;
						gridTargets.DataSource = m_DataViewTargets[(int)TargetsMode.Group];
						break;
					#endregion
				}
			}
			catch (Exception ex)
			{
				// The exception goes to the log under m_LogType and is not rethrown. The caller
				// carries on with whatever columns were already changed and the data source that
				// was bound before the failure.
				CLog.Log.AddException(m_LogType, ex);
			}
		}
	}
}
