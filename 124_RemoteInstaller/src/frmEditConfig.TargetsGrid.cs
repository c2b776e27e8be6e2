/*
 * Builds and drives the targets grid of the config form. TargetsInitializeGrid creates columns for
 * the different target kinds, fills its combo lists from fixed ID/name pairs and from database
 * queries (XML units and known directories), adds every column to gridTargets in one fixed order,
 * and then sizes two dropdowns through SetDropDownWidth. Each column binds through
 * DataPropertyName to a name taken from a TARGETS_*_STRING array, so whatever data source is
 * attached later must expose those names. TargetsModeChange records the selected target mode,
 * shows or hides the panels and highlights the matching button, then asks TargetsUpdateGrid to
 * refresh. Both methods log exceptions through m_LogType instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using RenlaNix;
using IpdDataObject;
using TORVOLINMessageBox;
using CIpRemoteDb;
using CIpDbParamManager;
using MonitoringManager;
using RessourceManager;
using UserManager;


namespace Remote_Installer
{
    public partial class frmEditConfig : Form
    {
        #region Targets gestion
        #region Init
        private void TargetsInitializeGrid()
        {
            // Holds the SQL text of whichever query is about to run; it is reassigned before each
            // FreeSelect call.
            string strSQLCommand;
            // One reader is reused for every query below: FreeSelect fills it through ref, and
            // after each successful read loop it is closed and set back to null before the next
            // query.
            SqlDataReader sqlReader = null;
            try
            {
                // Detaches any bound source before the columns are rebuilt. Because Columns.Clear
                // only runs near the end, an exception before that point leaves the old columns in
                // place but with no data source.
                gridTargets.DataSource = null;
                DataGridViewTextBoxColumn gridColumnName = new DataGridViewTextBoxColumn();
                gridColumnName.HeaderText = "Name";
                // Bound to the name at index 1 of TARGETS_ALL_STRING; if the attached source has
                // no member of that name, the column stays unbound.
                gridColumnName.DataPropertyName = this.TARGETS_ALL_STRING[1];
                gridColumnName.MaxInputLength = 50;
                gridColumnName.ReadOnly = true;

                DataGridViewComboBoxColumn gridColumnType = new DataGridViewComboBoxColumn();
                gridColumnType.HeaderText = "Type";
                gridColumnType.DataPropertyName = this.TARGETS_ALL_STRING[2];
                // The -1 entry with an empty name lets a row whose type value is -1 show a blank
                // cell. Items appear in the order added, not in ID order, so CE (ID 1) is listed
                // after FCP (ID 3).
                gridColumnType.Items.Add(new ForeignKeyObject(-1, string.Empty));
                gridColumnType.Items.Add(new ForeignKeyObject(0, "File"));
                gridColumnType.Items.Add(new ForeignKeyObject(2, "Braveren"));
                gridColumnType.Items.Add(new ForeignKeyObject(3, "FCP"));
                gridColumnType.Items.Add(new ForeignKeyObject(1, "CE"));
                gridColumnType.Items.Add(new ForeignKeyObject(4, "XT"));
                gridColumnType.Items.Add(new ForeignKeyObject(5, "XML ref file"));
                gridColumnType.Items.Add(new ForeignKeyObject(6, "Group"));
                // The combo reads these two members by property name, so each ForeignKeyObject
                // item must expose public Name and ID properties. The cell stores the ID and shows
                // the Name; for example, a row with type 2 shows "Braveren".
                gridColumnType.DisplayMember = "Name";
                gridColumnType.ValueMember = "ID";
                gridColumnType.ReadOnly = true;
                gridColumnType.Width = 75;

                LorviDor.IpdBrowseDateGridColumn bdCellDirectory = new LorviDor.IpdBrowseDateGridColumn();
                bdCellDirectory.HeaderText = "Destination path/Braveren Name";
                // Read-only, so this path is shown in the grid but cannot be typed there.
                bdCellDirectory.DataPropertyName = this.TARGETS_ALL_STRING[3];
                bdCellDirectory.ReadOnly = true;

                // specific to Shared Drive
                LorviDor.DataGridViewComboEditBoxColumn comboCellDirectory = new LorviDor.DataGridViewComboEditBoxColumn();
                comboCellDirectory.HeaderText = "HiRes Destination Path";
                comboCellDirectory.DataPropertyName = this.TARGETS_SHARED_DRIVE_STRING[2];
                // The empty string and "Browse..." are the first two items. The sorted directory
                // list gathered further down is appended after them, so those two always stay at
                // the top.
                comboCellDirectory.Items.AddRange(new object[] { String.Empty, "Browse..." });
                comboCellDirectory.MaxInputLength = 128;
                comboCellDirectory.Width = 150;
                // This 400 only lasts until SetDropDownWidth runs at the end of initialisation and
                // replaces it with the measured width of the items.
                comboCellDirectory.DropDownWidth = 400;

                LorviDor.DataGridViewComboEditBoxColumn comboCell3 = new LorviDor.DataGridViewComboEditBoxColumn();
                comboCell3.HeaderText = "LoRes Path";
                comboCell3.DataPropertyName = this.TARGETS_SHARED_DRIVE_STRING[5];
                comboCell3.Items.AddRange(new object[] { String.Empty, "Browse..." });
                comboCell3.MaxInputLength = 128;
                comboCell3.Width = 50;

                DataGridViewComboBoxColumn compressionCell = new DataGridViewComboBoxColumn();
                compressionCell.HeaderText = "HiRes File Format";
                compressionCell.DataPropertyName = this.TARGETS_SHARED_DRIVE_STRING[3];
                // The stored value is the numeric ID. The IDs are not contiguous (for example 2
                // and 6 are absent), so only the values listed here have a display name in this
                // column.
                compressionCell.Items.Add(new ForeignKeyObject(0, "TORBETOR MXF"));
                compressionCell.Items.Add(new ForeignKeyObject(1, "OP1A MXF XDCAM"));
                compressionCell.Items.Add(new ForeignKeyObject(3, "QT Mov"));
                compressionCell.Items.Add(new ForeignKeyObject(4, "QT Ref"));
                compressionCell.Items.Add(new ForeignKeyObject(5, "Braveren MXF OPAtom"));
                compressionCell.Items.Add(new ForeignKeyObject(7, "DV-DIF"));
                compressionCell.Items.Add(new ForeignKeyObject(8, "OP1A MXF SMPTE"));
                compressionCell.Items.Add(new ForeignKeyObject(16, "Wave (audio only)"));
                compressionCell.DisplayMember = "Name";
                compressionCell.ValueMember = "ID";
                compressionCell.Width = 75;

                //specific to FCP
                DataGridViewComboBoxColumn compressionCell2 = new DataGridViewComboBoxColumn();
                compressionCell2.HeaderText = "File Format";
                compressionCell2.DataPropertyName = this.TARGETS_FCP_STRING[3];
                // Same kind of ID/name list as the HiRes format column, restricted to IDs 3, 4, 1,
                // 8 and 5. Each of these IDs names the same format in both columns.
                compressionCell2.Items.Add(new ForeignKeyObject(3, "QT Mov"));
                compressionCell2.Items.Add(new ForeignKeyObject(4, "QT Ref"));
                compressionCell2.Items.Add(new ForeignKeyObject(1, "OP1A MXF XDCAM"));
                compressionCell2.Items.Add(new ForeignKeyObject(8, "OPA1 MXF SMPTE"));
                compressionCell2.Items.Add(new ForeignKeyObject(5, "Braveren MXF OPAtom"));
                compressionCell2.DisplayMember = "Name";
                compressionCell2.ValueMember = "ID";
                compressionCell2.Width = 100;

                //specific XT
                LorviDor.IpdMaskedColumn.IpdIpAddressColumn ipCell1 = new LorviDor.IpdMaskedColumn.IpdIpAddressColumn();
                ipCell1.HeaderText = "IP Address 1";
                ipCell1.DataPropertyName = TARGETS_XT_STRING[2];
                ipCell1.Width = 75;

                DataGridViewTextBoxColumn portCell1 = new DataGridViewTextBoxColumn();
                portCell1.HeaderText = "Port 1";
                // Five characters covers every TCP port number up to 65535; the grid only limits
                // the length of the typed text.
                portCell1.MaxInputLength = 5;
                portCell1.DataPropertyName = TARGETS_XT_STRING[3];
                portCell1.Width = 75;

                LorviDor.IpdMaskedColumn.IpdIpAddressColumn ipCell2 = new LorviDor.IpdMaskedColumn.IpdIpAddressColumn();
                ipCell2.HeaderText = "IP Address 2";
                ipCell2.DataPropertyName = TARGETS_XT_STRING[4];
                ipCell2.Width = 75;

                DataGridViewTextBoxColumn portCell2 = new DataGridViewTextBoxColumn();
                portCell2.HeaderText = "Port 2";
                portCell2.MaxInputLength = 5;
                portCell2.DataPropertyName = TARGETS_XT_STRING[5];
                portCell2.Width = 75;

                DataGridViewTextBoxColumn loginCell = new DataGridViewTextBoxColumn();
                loginCell.HeaderText = "Login";
                loginCell.MaxInputLength = 64;
                loginCell.DataPropertyName = TARGETS_XT_STRING[6];
                loginCell.Width = 75;

                DataGridViewTextBoxColumn passwordCell = new DataGridViewTextBoxColumn();
                passwordCell.HeaderText = "Password";
                passwordCell.MaxInputLength = 64;
                passwordCell.DataPropertyName = TARGETS_XT_STRING[7];
                passwordCell.Width = 75;

                DataGridViewTextBoxColumn destPageCell = new DataGridViewTextBoxColumn();
                destPageCell.HeaderText = "Dest. Page";
                // Only a single character can be typed for the destination page.
                destPageCell.MaxInputLength = 1;
                destPageCell.DataPropertyName = TARGETS_XT_STRING[8];
                destPageCell.Width = 75;

                DataGridViewCheckBoxColumn keepCell = new DataGridViewCheckBoxColumn();
                keepCell.DataPropertyName = this.TARGETS_XT_STRING[11];
                keepCell.HeaderText = "Keep IDs";

                //specific to FCP
                DataGridViewCheckBoxColumn fcpCell = new DataGridViewCheckBoxColumn();
                fcpCell.DataPropertyName = this.TARGETS_FCP_STRING[6];
                fcpCell.HeaderText = "FCP xml";
                fcpCell.Width = 30;

                DataGridViewTextBoxColumn qtCell = new DataGridViewTextBoxColumn();
                qtCell.HeaderText = "QT Movie Local Path";
                qtCell.DataPropertyName = this.TARGETS_FCP_STRING[7];
                qtCell.MaxInputLength = 2048;
                // Read-only, so the QT movie path is shown but not edited in the cell.
                qtCell.ReadOnly = true;
                qtCell.Width = 120;

                LorviDor.DataGridViewComboEditBoxColumn dirCell = new LorviDor.DataGridViewComboEditBoxColumn();
                dirCell.HeaderText = "EDL Path";
                dirCell.DataPropertyName = this.TARGETS_FCP_STRING[8];
                dirCell.Items.AddRange(new object[] { String.Empty, "Browse..." });
                dirCell.MaxInputLength = 128;
                dirCell.Width = 110;

                DataGridViewTextBoxColumn tbCell0 = new DataGridViewTextBoxColumn();
                tbCell0.HeaderText = "Advanced parameters";
                tbCell0.DataPropertyName = this.TARGETS_FCP_STRING[12];
                // The advanced parameters text is read-only here; it sits next to the button
                // column bound to index 13 of the same FCP name array.
                tbCell0.ReadOnly = true;
                tbCell0.Width = 120;

                LorviDor.DataGridViewDisableButtonColumn diCell = new LorviDor.DataGridViewDisableButtonColumn();
                diCell.HeaderText = "Advanced...";
                diCell.DataPropertyName = this.TARGETS_FCP_STRING[13];
                diCell.Width = 70;

                DataGridViewTextBoxColumn tbCell2 = new DataGridViewTextBoxColumn();
                // One column serves two Braveren sub-types, which is why the header names two
                // meanings (ingest device or web services host). The next column follows the same
                // pattern.
                tbCell2.HeaderText = "Braveren Ingest Device / Web services Host";
                tbCell2.MaxInputLength = 64;
                tbCell2.DataPropertyName = this.TARGETS_BRAVEREN_STRING[3];
                tbCell2.Width = 150;

                DataGridViewTextBoxColumn tbCell3 = new DataGridViewTextBoxColumn();
                tbCell3.HeaderText = "Workspace Name / Interplay URI";
                tbCell3.MaxInputLength = 2048;
                tbCell3.DataPropertyName = this.TARGETS_BRAVEREN_STRING[4];
                tbCell3.Width = 150;

                DataGridViewTextBoxColumn tbCell4 = new DataGridViewTextBoxColumn();
                tbCell4.HeaderText = "Interplay User";
                tbCell4.MaxInputLength = 64;
                tbCell4.DataPropertyName = this.TARGETS_BRAVEREN_STRING[5];
                tbCell4.Width = 70;

                DataGridViewTextBoxColumn tbCell5 = new DataGridViewTextBoxColumn();
                tbCell5.HeaderText = "Password";
                tbCell5.MaxInputLength = 64;
                tbCell5.DataPropertyName = this.TARGETS_BRAVEREN_STRING[6];
                tbCell5.Width = 70;

                // Read-only and bound to a TARGETS_ALL_STRING name, so every target kind shows its
                // XML unit here. Its items are filled below from fixed entries plus the XMLUnit
                // table.
                DataGridViewComboBoxColumn dgCbUnit = new DataGridViewComboBoxColumn();
                dgCbUnit.HeaderText = "XML Unit";
                dgCbUnit.DataPropertyName = this.TARGETS_ALL_STRING[4];
                dgCbUnit.ReadOnly = true;
                dgCbUnit.Width = 75;
                dgCbUnit.DisplayMember = "Name";
                dgCbUnit.ValueMember = "ID";

                DataGridViewComboBoxColumn dgCbUnit2 = new DataGridViewComboBoxColumn();
                dgCbUnit2.HeaderText = "XML Unit LoRes";
                dgCbUnit2.DataPropertyName = this.TARGETS_SHARED_DRIVE_STRING[6];
                dgCbUnit2.ReadOnly = true;
                dgCbUnit2.Width = 75;
                dgCbUnit2.DisplayMember = "Name";
                dgCbUnit2.ValueMember = "ID";

                // Only units with a non-empty BackupPath are listed. Under SQL comparison rules a
                // NULL BackupPath also fails the test, so those units are left out as well. The
                // text is stored now but only executed further down, after the AAF column is
                // built.
                strSQLCommand = "SELECT ID, Name FROM XMLUnit WHERE BackupPath!='' ORDER BY Name";
                dgCbUnit.Items.Clear();
                dgCbUnit2.Items.Clear();
                // Both unit columns get the same list: the default entry (-2) and "N/A" (-1)
                // first, then one entry per database row in name order.
                dgCbUnit.Items.Add(new ForeignKeyObject(-2, DEFAULTXMLUNIT));
                dgCbUnit.Items.Add(new ForeignKeyObject(-1, "N/A"));
                dgCbUnit2.Items.Add(new ForeignKeyObject(-2, DEFAULTXMLUNIT));
                dgCbUnit2.Items.Add(new ForeignKeyObject(-1, "N/A"));

                LorviDor.IpdBrowseDateGridColumn tbCell6 = new LorviDor.IpdBrowseDateGridColumn();
                tbCell6.HeaderText = "AAF file path";
                tbCell6.DataPropertyName = this.TARGETS_BRAVEREN_STRING[8];
                tbCell6.Width = 110;

                // The empty object array means this query has no parameters. If FreeSelect does
                // not return OK, the reader is not used, and both unit columns keep only their two
                // fixed entries.
                if (FreeSelect(ref sqlReader, strSQLCommand, new object[0]) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (sqlReader.Read())
                    {
                        // GetInt32 and GetString read column 0 as ID and column 1 as Name. A NULL
                        // Name makes GetString throw; the outer catch then logs it and stops
                        // initialisation before the columns are added to the grid.
                        dgCbUnit.Items.Add(new ForeignKeyObject(sqlReader.GetInt32(0), sqlReader.GetString(1)));
                        dgCbUnit2.Items.Add(new ForeignKeyObject(sqlReader.GetInt32(0), sqlReader.GetString(1)));
                    }

                    // Closing and nulling the reader frees it for the next FreeSelect call, which
                    // receives the same variable by ref.
                    sqlReader.Close();
                    sqlReader = null;
                }

                //Shared Drive 
                DataGridViewCheckBoxColumn dgCheckboxCell = new DataGridViewCheckBoxColumn();
                dgCheckboxCell.DataPropertyName = this.TARGETS_SHARED_DRIVE_STRING[7];
                dgCheckboxCell.HeaderText = "XML Metadata file";

                LorviDor.IpdBrowseDateGridColumn bdCellDirectoryXML = new LorviDor.IpdBrowseDateGridColumn();
                bdCellDirectoryXML.HeaderText = "Dest. XML path";
                bdCellDirectoryXML.DataPropertyName = this.TARGETS_XT_STRING[10];
                bdCellDirectoryXML.Width = 50;

                //specific CE
                DataGridViewTextBoxColumn tbCell8 = new DataGridViewTextBoxColumn();
                tbCell8.HeaderText = "DSN Name";
                tbCell8.MaxInputLength = 64;
                tbCell8.DataPropertyName = this.TARGETS_CE_STRING[7];
                tbCell8.Width = 75;

                DataGridViewTextBoxColumn tbCell9 = new DataGridViewTextBoxColumn();
                tbCell9.HeaderText = "DB Login";
                tbCell9.MaxInputLength = 64;
                tbCell9.DataPropertyName = this.TARGETS_CE_STRING[8];
                tbCell9.Width = 75;

                DataGridViewTextBoxColumn tbCell10 = new DataGridViewTextBoxColumn();
                tbCell10.HeaderText = "DB Password";
                tbCell10.MaxInputLength = 64;
                tbCell10.DataPropertyName = this.TARGETS_CE_STRING[9];
                tbCell10.Width = 75;

                DataGridViewTextBoxColumn tbCell11 = new DataGridViewTextBoxColumn();
                tbCell11.HeaderText = "Currently published to";
                tbCell11.DataPropertyName = this.TARGETS_ALL_STRING[5];
                tbCell11.ReadOnly = true;
                tbCell11.Width = 120;

                //Default button cell
                LorviDor.DataGridViewDisableButtonColumn buttonCell = new LorviDor.DataGridViewDisableButtonColumn();
                buttonCell.HeaderText = "Publish";
                buttonCell.DataPropertyName = this.TARGETS_ALL_STRING[6];
                buttonCell.Width = 50;

                // Kept in a field rather than a local, unlike the other columns, so the form can
                // still reach this column after initialisation. Its four entries are listed in the
                // order 3, 2, 4, 1.
                this.m_GridTargetsColumnPLBackupType = new DataGridViewComboBoxColumn();
                this.m_GridTargetsColumnPLBackupType.HeaderText = "Playlist Backup Type";
                this.m_GridTargetsColumnPLBackupType.Width = 100;
                this.m_GridTargetsColumnPLBackupType.DataPropertyName = this.TARGETS_SHARED_DRIVE_STRING[9];
                this.m_GridTargetsColumnPLBackupType.Items.Clear();
                this.m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject(3, "EDL and clips"));
                this.m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject(2, "EDL and flatten files"));
                this.m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject(4, "EDL only"));
                this.m_GridTargetsColumnPLBackupType.Items.Add(new ForeignKeyObject(1, "Flatten file only"));
                this.m_GridTargetsColumnPLBackupType.DisplayMember = "Name";
                this.m_GridTargetsColumnPLBackupType.ValueMember = "ID";

                // Braveren type
                DataGridViewComboBoxColumn cellTypeBraveren = new DataGridViewComboBoxColumn();
                cellTypeBraveren.HeaderText = "Target Type";
                cellTypeBraveren.DataPropertyName = this.TARGETS_BRAVEREN_STRING[2];
                // The Braveren sub-type IDs come from eJobType. They must match the job types the rest
                // of the program uses.
                cellTypeBraveren.Items.Add(new ForeignKeyObject((int)Remote_Common.Const.eJobType.BraverenTM, "Transfer Manager"));
                cellTypeBraveren.Items.Add(new ForeignKeyObject((int)Remote_Common.Const.eJobType.BraverenWS, "Web services"));
                cellTypeBraveren.Items.Add(new ForeignKeyObject((int)Remote_Common.Const.eJobType.BraverenSA, "Stand Alone"));
                cellTypeBraveren.Width = 110;
                cellTypeBraveren.DisplayMember = "Name";
                cellTypeBraveren.ValueMember = "ID";

                //Group Activation Tracking Type
                DataGridViewTextBoxColumn tbCell12 = new DataGridViewTextBoxColumn();
                tbCell12.HeaderText = "Target list";
                tbCell12.DataPropertyName = this.TARGETS_GROUP_STRING[2];
                tbCell12.ReadOnly = true;
                // Width 523 is fixed, and the column is read-only: the target list text is not
                // typed in the cell and sits next to the "Choose" button column.
                tbCell12.Width = 523;

                LorviDor.DataGridViewDisableButtonColumn buttonTracking = new LorviDor.DataGridViewDisableButtonColumn();
                buttonTracking.HeaderText = "Choose";
                buttonTracking.DataPropertyName = this.TARGETS_GROUP_STRING[3];
                buttonTracking.Width = 50;

                // Collects the directory suggestions for the three editable path combos. Entries
                // are trimmed, and empty or already-present values are skipped, so " \\srv\a " and
                // "\\srv\a" become a single entry. Contains is case-sensitive, so "\\SRV\a" would
                // be kept as a separate entry.
                List<string> directoryList = new List<string>();
                string strDir = "";

                // Storage rows are filtered on Type equal to 3, passed as parameter @1. NULL
                // UncPath values are skipped by the IsDBNull check below.
                strSQLCommand = "SELECT UncPath FROM Storage WHERE Type=@1 ORDER BY UncPath ";
                if (FreeSelect(ref sqlReader, strSQLCommand, 3) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (sqlReader.Read())
                    {
                        if (!sqlReader.IsDBNull(0))
                        {
                            strDir = sqlReader.GetString(0).Trim();
                            if (strDir.Length > 0 && (!directoryList.Contains(strDir)))
                            {
                                directoryList.Add(strDir);
                            }
                        }
                    }
                    sqlReader.Close();
                    sqlReader = null;
                }

                // Adds the Directory values of Local_File targets, applying the same trim and
                // duplicate rules as the storage paths.
                strSQLCommand = "SELECT Directory FROM Target WHERE Type=@1 ORDER BY Directory";
                if (FreeSelect(ref sqlReader, strSQLCommand, (int)UserManager.Target.eType.Local_File) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (sqlReader.Read())
                    {
                        if (!sqlReader.IsDBNull(0))
                        {
                            strDir = sqlReader.GetString(0).Trim();
                            if (strDir.Length > 0 && (!directoryList.Contains(strDir)))
                            {
                                directoryList.Add(strDir);
                            }
                        }
                    }
                    sqlReader.Close();
                    sqlReader = null;
                }

                // Adds the LoRes paths of Local_File targets to the same list, so HiRes and LoRes
                // paths are offered together in every path combo.
                strSQLCommand = "SELECT LoResPath FROM Target WHERE Type=@1 ORDER BY LoResPath";
                if (FreeSelect(ref sqlReader, strSQLCommand, (int)UserManager.Target.eType.Local_File) == TorvoLinReturnCode.General.Default.OK)
                {
                    while (sqlReader.Read())
                    {
                        if (!sqlReader.IsDBNull(0))
                        {
                            strDir = sqlReader.GetString(0).Trim();
                            if (strDir.Length > 0 && (!directoryList.Contains(strDir)))
                            {
                                directoryList.Add(strDir);
                            }
                        }
                    }
                    sqlReader.Close();
                    sqlReader = null;
                }

                // Re-sorts the merged list, because each ORDER BY only ordered its own query.
                // string.CompareTo uses the current culture's comparison.
                directoryList.Sort(delegate(string s1, string s2) { return s1.CompareTo(s2); });
                // The same sorted list goes to the HiRes, LoRes and EDL path combos, after their
                // empty and "Browse..." items.
                for (int i = 0; i < directoryList.Count; i++)
                {
                    comboCellDirectory.Items.Add(directoryList[i]);
                    comboCell3.Items.Add(directoryList[i]);
                    dirCell.Items.Add(directoryList[i]);
                }

                // The order of the Add calls sets each column's Index and its left-to-right
                // position in the grid. Reordering these lines changes both.
                gridTargets.Columns.Clear();
                gridTargets.Columns.Add(gridColumnName);
                gridTargets.Columns.Add(gridColumnType);
                gridTargets.Columns.Add(cellTypeBraveren);
                gridTargets.Columns.Add(tbCell2);
                gridTargets.Columns.Add(tbCell3);
                gridTargets.Columns.Add(tbCell4);
                gridTargets.Columns.Add(tbCell5);
                gridTargets.Columns.Add(bdCellDirectory);
                gridTargets.Columns.Add(comboCellDirectory);
                gridTargets.Columns.Add(tbCell6);
                gridTargets.Columns.Add(dgCbUnit);
                gridTargets.Columns.Add(compressionCell);
                gridTargets.Columns.Add(compressionCell2);
                gridTargets.Columns.Add(ipCell1);
                gridTargets.Columns.Add(portCell1);
                gridTargets.Columns.Add(ipCell2);
                gridTargets.Columns.Add(portCell2);
                gridTargets.Columns.Add(loginCell);
                gridTargets.Columns.Add(passwordCell);
                gridTargets.Columns.Add(destPageCell);
                gridTargets.Columns.Add(comboCell3);
                gridTargets.Columns.Add(dgCbUnit2);
                gridTargets.Columns.Add(tbCell8);
                gridTargets.Columns.Add(tbCell9);
                gridTargets.Columns.Add(tbCell10);
                gridTargets.Columns.Add(dgCheckboxCell);
                gridTargets.Columns.Add(bdCellDirectoryXML);
                gridTargets.Columns.Add(keepCell);
                gridTargets.Columns.Add(fcpCell);
                gridTargets.Columns.Add(qtCell);
                gridTargets.Columns.Add(dirCell);
                gridTargets.Columns.Add(tbCell12);
                gridTargets.Columns.Add(this.m_GridTargetsColumnPLBackupType);
                gridTargets.Columns.Add(tbCell11);
                gridTargets.Columns.Add(buttonTracking);
                gridTargets.Columns.Add(buttonCell);
                gridTargets.Columns.Add(tbCell0);
                gridTargets.Columns.Add(diCell);


                // This runs only after the columns are added, because SetDropDownWidth measures
                // items only when the column already belongs to a grid. The EDL path combo is not
                // resized and keeps its default dropdown width.
                this.SetDropDownWidth(comboCellDirectory);
                this.SetDropDownWidth(comboCell3);
            }
            catch (Exception e)
            {
                // Any failure is logged, not rethrown. The grid then keeps whatever state it
                // reached: old columns if the failure came before Columns.Clear, or a partial
                // column set if it came during the Add calls.
                Log.CLog.Log.AddException(this.m_LogType, e);
            }
        }
        /// <summary>
        /// Sets a combo column's dropdown to the width of its widest item. Each item's ToString
        /// text is measured in the grid's font, the widest width is truncated to an integer, and 5
        /// pixels are added. For example, a widest item measuring 212.6 px gives 212 + 5 = 217.
        /// </summary>
        private void SetDropDownWidth(DataGridViewComboBoxColumn c)
        {
            try
            {
                // Starting at 1 keeps the result at least 1. That is the smallest value
                // DropDownWidth accepts, and it is the result when the column is in no grid or has
                // no items.
                int maxWidth = 1;
                if (c.DataGridView != null)
                {
                    // The form's Graphics is used for measuring, with the grid's font, and is
                    // disposed by the using block after the loop.
                    using (Graphics graphics = this.CreateGraphics())
                    {
                        for (int i = 0; i < c.Items.Count; i++)
                        {
                            SizeF sizeOfItem = graphics.MeasureString(c.Items[i].ToString(),
                            c.DataGridView.Font);

                            if (maxWidth < (int)sizeOfItem.Width)
                            {
                                maxWidth = (int)sizeOfItem.Width;
                            }
                        }
                    }
                }
                // Add margin.
                if (maxWidth > 1)
                {
                    maxWidth += 5;
                }

                c.DropDownWidth = maxWidth;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(this.m_LogType, e);
            }
        }
        #endregion Init
        /// <summary>
        /// Switches the targets view to a new mode and updates the panels, the button highlights
        /// and the Add button to match it.
        /// </summary>
        private void TargetsModeChange(TargetsMode _mode)
        {
            try
            {
                // This tests the mode being left, not the new one. The search text is cleared
                // whenever the previous mode was All, including a switch from All to All.
                if (m_TargetMode == TargetsMode.All)
                {
                    txtSearch.Text = String.Empty;
                }

                m_TargetMode = _mode;

                // FTP paths are accepted only in SharedDrive mode; every other mode resets the
                // flag to false.
                if (m_TargetMode == TargetsMode.SharedDrive)
                {
                    m_AcceptFtpPath = true;
                }
                else
                {
                    m_AcceptFtpPath = false;
                }

                // The add/remove buttons panel is hidden in All mode and always hidden when the
                // form is read-only. The filter panel shows only in All mode, and the Braveren
                // comment only in Braveren mode.
                pTargetsButtons.Visible = (m_TargetMode != TargetsMode.All && !m_ReadOnly);
                pTargetsFilter.Visible = (m_TargetMode == TargetsMode.All);
                pTargetBraverenComment.Visible = (m_TargetMode == TargetsMode.Braveren);

                // The button matching the new mode is painted Tan and the other seven
                // ControlLight. A mode value matching none of the eight leaves every button
                // unhighlighted.
                btnShowAllTargets.BackColor = m_TargetMode == TargetsMode.All ? System.Drawing.Color.Tan : System.Drawing.SystemColors.ControlLight;
                btnSendToSharedDrive.BackColor = m_TargetMode == TargetsMode.SharedDrive ? System.Drawing.Color.Tan : System.Drawing.SystemColors.ControlLight;
                btnSendToBraveren.BackColor = m_TargetMode == TargetsMode.Braveren ? System.Drawing.Color.Tan : System.Drawing.SystemColors.ControlLight;
                btnSendToFinalCut.BackColor = m_TargetMode == TargetsMode.FCP ? System.Drawing.Color.Tan : System.Drawing.SystemColors.ControlLight;
                btnSendToCleanEdit.BackColor = m_TargetMode == TargetsMode.CE ? System.Drawing.Color.Tan : System.Drawing.SystemColors.ControlLight;
                btnSendToAnotherXT.BackColor = m_TargetMode == TargetsMode.XT ? System.Drawing.Color.Tan : System.Drawing.SystemColors.ControlLight;
                btnSendToXMLFile.BackColor = m_TargetMode == TargetsMode.XML ? System.Drawing.Color.Tan : System.Drawing.SystemColors.ControlLight;
                btnSendToGroup.BackColor = m_TargetMode == TargetsMode.Group ? System.Drawing.Color.Tan : System.Drawing.SystemColors.ControlLight;
                // Called only after m_TargetMode and the panels have been updated.
                this.TargetsUpdateGrid();

                // Evaluated after the grid refresh. Add is enabled when gridXFile has at least one
                // row, or in XML mode even with no rows. For example, an empty gridXFile disables
                // Add in FCP mode but not in XML mode.
                this.btnTargetsAdd.Enabled = this.gridXFile.RowCount > 0 || m_TargetMode == TargetsMode.XML;
            }
            catch (Exception e)
            {
                // Failures during the mode switch are logged. The mode may already have changed
                // even if the later UI updates did not all complete.
                Log.CLog.Log.AddException(this.m_LogType, e);
            }
        }
        #endregion //Targets gestion
    }
}
