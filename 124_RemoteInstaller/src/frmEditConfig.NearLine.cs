/*
 * Loads near line storage records from the database into a DataTable whose default view feeds
 * gridNearLine, lets the user add and delete rows in that grid, and checks the rows before they
 * are accepted. LoadDataNearLine builds the table schema first. It then reads the active group
 * users into m_GroupsOfVisibility, then reads the near line Storage rows, and finally gives each
 * row an access rights object and a web service cluster object, running one extra query per row
 * for each. AddNearLineRow reads m_DataViewNearLine and m_GroupsOfVisibility, so it depends on a
 * load having set them, and ValidateNearLine checks the same view. GetDataTableCellValue is the
 * typed cell reader used in the cluster pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;




namespace Remote_Installer
{
    public partial class frmEditConfig : System.Windows.Forms.Form
    {
        #region private methods : Data Access Layer
        /// <summary>
        /// Rebuilds the whole near line table on each call and binds its view to the grid only at
        /// the end. Any exception, including one from the schema step, is logged rather than
        /// thrown. The finally block closes whichever reader a step left open when it threw inside
        /// a read loop.
        /// </summary>
        private void LoadDataNearLine()
        {
            string mySQLRequest;
            // A single reader is reused by every query. Each successful FreeSelect is followed by
            // Close and a reset to null, so the finally block only closes a reader that was left
            // mid-loop.
            System.Data.SqlClient.SqlDataReader Reader = null;
            System.Data.DataTable dtNearline = null;
            try
            {
                int intCount = 0;

                // Returning here happens before any schema is built, so m_DataViewNearLine and the
                // grid keep whatever they held from an earlier load.
                if (!SqlConnectionOpened())
                {
                    Log.CLog.Log.AddError(m_LogType, "Connexion to the database not open");
                    return;
                }

                try
                {
                    // Rows below are written by column position, as (int)NearlineFields, while
                    // columns are named through NEAR_LINE_STRING. The position at which each
                    // column is added here must therefore equal its enum value, or later values
                    // land in the wrong column.
                    dtNearline = new DataTable("NearLine");
                    // The view is taken before any column is added. A DataView follows its table,
                    // so it still sees the columns and rows added afterwards.
                    this.m_DataViewNearLine = dtNearline.DefaultView;

                    System.Data.DataColumn dc;
                    // -1 is the StorageID every new grid row gets, and it matches the -1 given to
                    // the access rights and cluster objects built in AddNearLineRow.
                    dc = new System.Data.DataColumn(NEAR_LINE_STRING[(int)NearlineFields.StorageID], typeof(System.Int32));
                    dc.DefaultValue = -1;
                    dtNearline.Columns.Add(dc);

                    dc = new System.Data.DataColumn(NEAR_LINE_STRING[(int)NearlineFields.ShortName], typeof(System.String));
                    dc.DefaultValue = string.Empty;
                    dtNearline.Columns.Add(dc);

                    dc = new System.Data.DataColumn(NEAR_LINE_STRING[(int)NearlineFields.Name], typeof(System.String));
                    dc.DefaultValue = string.Empty;
                    dtNearline.Columns.Add(dc);

                    dc = new System.Data.DataColumn(NEAR_LINE_STRING[(int)NearlineFields.HiResPath], typeof(System.String));
                    dc.DefaultValue = string.Empty;
                    dtNearline.Columns.Add(dc);

                    dc = new System.Data.DataColumn(NEAR_LINE_STRING[(int)NearlineFields.LowResPath], typeof(System.String));
                    dc.DefaultValue = string.Empty;
                    dtNearline.Columns.Add(dc);

                    dc = new System.Data.DataColumn(NEAR_LINE_STRING[(int)NearlineFields.WrappingFormat], typeof(System.Int32));
                    dc.DefaultValue = -1;
                    dtNearline.Columns.Add(dc);

                    dc = new System.Data.DataColumn(NEAR_LINE_STRING[(int)NearlineFields.XMLUnitID], typeof(System.Int32));
                    dc.DefaultValue = -1;

                    dtNearline.Columns.Add(dc);
                    dc = new System.Data.DataColumn(NEAR_LINE_STRING[(int)NearlineFields.Default], typeof(System.Boolean));
                    dc.DefaultValue = false;
                    dtNearline.Columns.Add(dc);

                    // the default value is the first value in the ForeignKeyObject list. 
                    dc = new System.Data.DataColumn(NEAR_LINE_STRING[(int)NearlineFields.DirectoryID], typeof(System.Int32));
                    // The default comes from the first item of the combo box column at grid
                    // position 5. If that column is not a DataGridViewComboBoxColumn or has no
                    // items, this throws, and the catch below clears the view before the outer
                    // catch logs the error.
                    dc.DefaultValue = ((ForeignKeyObject)((DataGridViewComboBoxColumn)gridNearLine.Columns[5]).Items[0]).ID;
                    dtNearline.Columns.Add(dc);

                    dc = new System.Data.DataColumn(NEAR_LINE_STRING[(int)NearlineFields.Timestamp], typeof(System.Int32));
                    // Timestamp starts as DBNull, so a new row has no value here until one is
                    // assigned.
                    dc.DefaultValue = System.DBNull.Value;
                    dtNearline.Columns.Add(dc);

                    dc = new System.Data.DataColumn(NEAR_LINE_STRING[(int)NearlineFields.StorageSystem], typeof(System.Int32));
                    // Should be RenlaNix.CIPRemoteConstants.StorageSystem.FTP but we don't know if the EVF are linked in the near line 
                    // -> SAN if not -> Directory
                    dc.DefaultValue = ((ForeignKeyObject)((DataGridViewComboBoxColumn)gridNearLine.Columns[6]).Items[0]).ID;
                    dtNearline.Columns.Add(dc);

                    dc = new System.Data.DataColumn(NEAR_LINE_STRING[(int)NearlineFields.Username], typeof(System.String));
                    dc.DefaultValue = string.Empty;
                    dtNearline.Columns.Add(dc);

                    dc = new System.Data.DataColumn(NEAR_LINE_STRING[(int)NearlineFields.Password], typeof(System.String));
                    dc.DefaultValue = string.Empty;
                    dtNearline.Columns.Add(dc);

                    dc = new DataColumn(NEAR_LINE_STRING[(int)NearlineFields.ManagingMode], typeof(System.Boolean));
                    dc.DefaultValue = true;
                    dtNearline.Columns.Add(dc);

                    dc = new DataColumn(NEAR_LINE_STRING[(int)NearlineFields.PLExportType], typeof(System.Int32));
                    dc.DefaultValue = 1;
                    dtNearline.Columns.Add(dc);

                    // AccessRights and WebServicesMirroring hold whole objects, not scalars. A row
                    // added to the table without going through AddNearLineRow or the load passes
                    // has neither object.
                    dc = new DataColumn(NEAR_LINE_STRING[(int)NearlineFields.AccessRights], typeof(RemoteProtocol.NearLineAccessRights));
                    dc.DefaultValue = null;
                    dtNearline.Columns.Add(dc);

                    dc = new DataColumn(NEAR_LINE_STRING[(int)NearlineFields.WebServicesMirroring], typeof(NearlineCluster));
                    dc.DefaultValue = null;
                    dtNearline.Columns.Add(dc);

                    dc = new DataColumn(NEAR_LINE_STRING[(int)NearlineFields.SANPostfix], typeof(System.String));
                    dc.DefaultValue = string.Empty;
                    dtNearline.Columns.Add(dc);
                }
                catch (Exception)
                {
                    // Both references are cleared so the form does not keep a view over a
                    // half-built table. The rethrow reaches the outer catch, which logs the
                    // exception.
                    dtNearline = null;
                    this.m_DataViewNearLine = null;
                    throw;
                }

                // The group list is cleared and rebuilt on every load. Key -1 is the stand-alone
                // users entry, which NearLineGroupAccess rows with a NULL UserID map onto further
                // down.
                this.m_GroupsOfVisibility.Clear();
                mySQLRequest = "SELECT ID, Name FROM Users WHERE Type=@1 AND Status =@2 ORDER BY Name";

                this.m_GroupsOfVisibility.Add(-1, "Stand-Alone Users");
                //extract the groups list
                if (FreeSelect(ref Reader, mySQLRequest, new object[] { (int)RenlaNix.CIPRemoteConstants.IPConnectionTypes.eIPConTypDbGroupMember, (int)RenlaNix.CIPRemoteConstants.IPUserStatus.eIPActStsActive }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    // Loop if some rows found
                    while (Reader.Read())
                    {
                        // extract the one available
                        this.m_GroupsOfVisibility.Add(Reader.GetInt32(0), Reader.GetString(1));
                    }
                    // Groups are read only when the query returns OK. Otherwise the list holds
                    // just the -1 entry, and every access rights object gets that single entry.
                    Reader.Close();
                    Reader = null;
                }

                // The reader ordinals used below follow this column order, 0 for ID through 13 for
                // SanNearlinePostfix. Only near line storage is read whose DetectedByIpdDrive is
                // NULL or 0.
                mySQLRequest = "SELECT ID, Name, UncPath, WrappingFormat, [Default], DirectoryID, XMLUnitID, AuthenticationMethod, [User], Pass, StorageSystem, ManagingMode, PLExportType," +
                               "SanNearlinePostfix FROM Storage WHERE [Type]=@1 AND (DetectedByIpdDrive IS NULL OR DetectedByIpdDrive=0) ORDER BY Name";

                // If this query does not return OK, the access rights and cluster passes are
                // skipped as well, and the grid is bound to an empty table.
                if (FreeSelect(ref Reader, mySQLRequest, new object[] { ((int)RenlaNix.CIPRemoteConstants.DBStorageTypes.eIPStrTypNearLine) }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    intCount = 0;
                    // Loop if some rows found
                    while (Reader.Read())
                    {
                        // Any column not set from a non-NULL database value keeps its schema
                        // default, for example -1 for WrappingFormat or an empty string for the
                        // paths.
                        System.Data.DataRow dr = dtNearline.NewRow();

                        dr[(int)NearlineFields.StorageID] = (int)Reader.GetInt32(0);
                        dr[(int)NearlineFields.ShortName] = Reader.GetString(1);
                        // ShortName and Name both take the same database Name value.
                        dr[(int)NearlineFields.Name] = Reader.GetString(1);


                        // By default the Url=UncPath  
                        if (!Reader.IsDBNull(2))
                        {
                            // The single UncPath value fills both the HiRes and the LowRes path.
                            dr[(int)NearlineFields.HiResPath] = Reader.GetString(2);
                            dr[(int)NearlineFields.LowResPath] = Reader.GetString(2);
                        }

                        if (!Reader.IsDBNull(3))
                        {
                            // Enum.IsDefined is called with a byte, which requires the enum's
                            // underlying type to be byte; otherwise it throws. An undefined value
                            // is only logged, and the cell keeps its default of -1.
                            byte wrappingFormat = Reader.GetByte(3);
                            if (Enum.IsDefined(typeof(RenlaNix.CIPRemoteConstants.XFileWrappingFormat), wrappingFormat))
                            {
                                dr[(int)NearlineFields.WrappingFormat] = wrappingFormat;
                            }
                            else
                            {
                                Log.CLog.Log.AddError(m_LogType, string.Format("Unknown XFileWrappingFormat:{0} for storage id={1}", wrappingFormat, Reader.GetInt32(0)));
                            }
                        }

                        // A NULL XMLUnitID is written as -1 explicitly, which equals the column
                        // default.
                        if (!Reader.IsDBNull(6))
                            dr[(int)NearlineFields.XMLUnitID] = (int)Reader.GetInt32(6);
                        else
                            dr[(int)NearlineFields.XMLUnitID] = -1;

                        if (!Reader.IsDBNull(4))
                            dr[(int)NearlineFields.Default] = (bool)Reader.GetBoolean(4);

                        if (!Reader.IsDBNull(5))
                            dr[(int)NearlineFields.Timestamp] = (int)Reader.GetInt32(5);

                        if (!Reader.IsDBNull(7))
                        {
                            // Like the other enum checks, an undefined authentication value is
                            // logged and leaves the target cell at its schema default.
                            byte authenticationMethod = Reader.GetByte(7);
                            if (Enum.IsDefined(typeof(RenlaNix.CIPRemoteConstants.AuthenticationMethod), authenticationMethod))
                            {
                                dr[(int)NearlineFields.StorageSystem] = authenticationMethod;
                            }
                            else
                            {
                                Log.CLog.Log.AddError(m_LogType, string.Format("Unknown AuthenticationMethod:{0} for storage id={1}", authenticationMethod, Reader.GetInt32(0)));
                            }
                        }

                        if (!Reader.IsDBNull(8))
                            dr[(int)NearlineFields.Username] = Reader.GetString(8);

                        if (!Reader.IsDBNull(9))
                            dr[(int)NearlineFields.Password] = Reader.GetString(9);

                        if (!Reader.IsDBNull(10))
                        {
                            byte storageSystem = Reader.GetByte(10);
                            if (Enum.IsDefined(typeof(RenlaNix.CIPRemoteConstants.StorageSystem), storageSystem))
                            {
                                dr[(int)NearlineFields.DirectoryID] = storageSystem;
                            }
                            else
                            {
                                Log.CLog.Log.AddError(m_LogType, string.Format("Unknown StorageSystem:{0} for storage id={1}", storageSystem, Reader.GetInt32(0)));
                            }
                        }

                        // Both-managed maps to true and Ipd-managed maps to false. Any other
                        // defined mode leaves the default true, and an undefined byte is logged.
                        if (!Reader.IsDBNull(11))
                        {
                            byte mode = Reader.GetByte(11);
                            if (Enum.IsDefined(typeof(RenlaNix.CIPRemoteConstants.NearlineManagingMode), mode))
                            {
                                switch ((RenlaNix.CIPRemoteConstants.NearlineManagingMode)mode)
                                {
                                    case RenlaNix.CIPRemoteConstants.NearlineManagingMode.eIPNearlineManagedByBoth:
                                        dr[(int)NearlineFields.ManagingMode] = true;
                                        break;

                                    case RenlaNix.CIPRemoteConstants.NearlineManagingMode.eIPNearlineManagedByIpd:
                                        dr[(int)NearlineFields.ManagingMode] = false;
                                        break;
                                }
                            }
                            else
                            {
                                Log.CLog.Log.AddError(m_LogType, string.Format("Unknown ManagingMode:{0} for storage id={1}", mode, Reader.GetInt32(0)));
                            }
                        }

                        // A NULL PLExportType leaves the default of 1.
                        if (!Reader.IsDBNull(12))
                            dr[(int)NearlineFields.PLExportType] = Reader.GetByte(12);

                        if (!Reader.IsDBNull(13))
                            dr[(int)NearlineFields.SANPostfix] = Reader.GetString(13);

                        dtNearline.Rows.Add(dr);
                        // intCount only counts rows in this loop. It is reset to 0 below and
                        // reused as the row index of the next two passes.
                        intCount++;
                    }
                    Reader.Close();
                    Reader = null;

                    intCount = 0;

                    //extract the 'allowed to see - near line' information.
                    for (; intCount < dtNearline.Rows.Count; intCount++)
                    {
                        // The cast needs an int in the StorageID cell, which every loaded row has
                        // because each one got Reader.GetInt32(0).
                        RemoteProtocol.NearLineAccessRights nell = new RemoteProtocol.NearLineAccessRights((int)dtNearline.Rows[intCount][(int)NearlineFields.StorageID]);
                        //init the groups avaibles
                        foreach (KeyValuePair<int, string> n in this.m_GroupsOfVisibility)
                        {
                            // Every known group starts with its own entry. Only database rows
                            // whose key is already in the list then overwrite Read and Write. For
                            // example, with groups {-1, 5} and access rows (NULL, true, false) and
                            // (12, true, true), entry -1 gets Read true and Write false, key 12 is
                            // skipped, and entry 5 keeps its initial values.
                            nell.Entries.Add(n.Key, new RemoteProtocol.NearLineAccessRights.NearLineAccessRightsEntry(n.Value));
                        }

                        mySQLRequest = "SELECT UserID, [Read], Write FROM NearLineGroupAccess WHERE StorageID=@1";
                        int entry = -1;
                        // This query runs once for each storage row, with that row's StorageID as
                        // the only parameter.
                        if (FreeSelect(ref Reader, mySQLRequest, new object[] { nell.StorageID }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            // Loop if some rows found
                            while (Reader.Read())
                            {
                                // A NULL UserID maps to -1, the stand-alone users key added before
                                // the group query.
                                if (Reader.IsDBNull(0))
                                    entry = -1; // stand Alone user
                                else
                                    entry = Reader.GetInt32(0);

                                if (nell.Entries.ContainsKey(entry))
                                {
                                    nell.Entries[entry].Read = Reader.GetBoolean(1);
                                    nell.Entries[entry].Write = Reader.GetBoolean(2);
                                }
                            }
                            Reader.Close();
                            Reader = null;
                        }

                        // The object is stored even when the access query fails, in which case it
                        // holds only the initial group entries.
                        dtNearline.Rows[intCount][(int)NearlineFields.AccessRights] = nell;
                    }



                    //Extract the WS informations.

                    intCount = 0;
                    int nlID;
                    string sPostfix;
                    string sIPAddress;
                    System.Net.IPAddress checkValidIP;
                    for (; intCount < dtNearline.Rows.Count; intCount++)
                    {
                        // GetDataTableCellValue returns false when the cell is null, DBNull or of
                        // another type. Here that gives -1 for the id and an empty postfix.
                        if (!GetDataTableCellValue(dtNearline, intCount, (int)NearlineFields.StorageID, out nlID))
                            nlID = -1;
                        if (!GetDataTableCellValue(dtNearline, intCount, (int)NearlineFields.SANPostfix, out sPostfix))
                            sPostfix = string.Empty;

                        NearlineCluster c = new NearlineCluster(nlID, sPostfix);
                        // Each cluster gets its own fresh entry list before its addresses are
                        // read.
                        c.Entries = new List<NearlineClusterEntry>();

                        mySQLRequest = "SELECT [IPAddress] FROM StorageCluster WHERE StorageID=@1";
                        if (FreeSelect(ref Reader, mySQLRequest, new object[] { c.StorageID }) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            // Loop if some rows found
                            while (Reader.Read())
                            {
                                sIPAddress = Reader.GetString(0);
                                if (System.Net.IPAddress.TryParse(sIPAddress, out checkValidIP))
                                    c.Entries.Add(new NearlineClusterEntry(checkValidIP));
                            }
                            Reader.Close();
                            Reader = null;
                        }
                        // This column is addressed by name, while the other writes in this method
                        // use position.
                        dtNearline.Rows[intCount][NEAR_LINE_STRING[(int)NearlineFields.WebServicesMirroring]] = c;
                    }
                }


                //bind to the DataGrids
                gridNearLine.DataSource = this.m_DataViewNearLine;
            }
            catch (Exception _e)
            {
                // The grid assignment above is skipped when an exception is thrown, so after a
                // failed load the grid keeps its previous data source.
                Log.CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                if (Reader != null)
                {
                    Reader.Close();
                    Reader = null;
                }
            }
        }

        /// <summary>
        /// Returns true and the cast value only when the cell is non-null, is not DBNull and passes
        /// an "is T" test. A boxed int therefore fails for T as long. An out-of-range row or column
        /// throws inside the try, is logged, and the method returns false with default(T).
        /// </summary>
        private bool GetDataTableCellValue<T>(DataTable _dt, int _row, int _col, out T _value)
        {
            _value = default(T);
            bool success = false;
            try
            {
                object val = _dt.Rows[_row][_col];
                if (val != null && val != System.DBNull.Value && val is T)
                {
                    _value = (T)val;
                    success = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return success;
        }

        #endregion

        #region buttons
        private void btnNearLineAdd_Click(object sender, EventArgs e)
        {
            // The button only delegates, so the row building and its error handling stay in
            // AddNearLineRow.
            AddNearLineRow();
        }

        private void btnNearLineDel_Click(object sender, EventArgs e)
        {
            // Removal rules, such as needing exactly one selected row, live in DelNearLineRow.
            DelNearLineRow();
        }
        #endregion // buttons

        #region private method
        /// <summary>
        /// Appends a row that takes the schema defaults, gives it access rights holding every known
        /// group and an empty cluster, then rebinds the grid and moves focus to the last line. When
        /// m_DataViewNearLine is null, the Table access throws and the exception is logged.
        /// </summary>
        private void AddNearLineRow()
        {
            try
            {
                System.Data.DataTable dt = this.m_DataViewNearLine.Table;

                System.Data.DataRow dr = dt.NewRow();
                // Both objects use StorageID -1, matching the column default of a new row.
                RemoteProtocol.NearLineAccessRights nlar = new RemoteProtocol.NearLineAccessRights(-1);
                foreach (KeyValuePair<int, string> row in this.m_GroupsOfVisibility)
                {
                    // Groups are added exactly as the load does, so a new row offers the same
                    // visibility entries as the loaded rows.
                    nlar.Entries.Add(row.Key, new RemoteProtocol.NearLineAccessRights.NearLineAccessRightsEntry(row.Value));
                }
                Remote_Installer.NearlineCluster nlc = new Remote_Installer.NearlineCluster(-1, string.Empty);
                dr[(int)NearlineFields.AccessRights] = nlar;
                dr[(int)NearlineFields.WebServicesMirroring] = nlc;

                dt.Rows.Add(dr);

                // The same view is reassigned and the grid refreshed, so the added row shows
                // before focus moves to it.
                gridNearLine.DataSource = this.m_DataViewNearLine;
                gridNearLine.Refresh();

                SetFocusOnLastLine(gridNearLine, (int)NearlineFields.StorageID);
            }
            catch (System.Exception _e)
            {
                Log.CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Acts only when exactly one row is selected; zero or several selected rows do nothing.
        /// Removing the grid row removes it from the bound view. Errors are shown to the user
        /// instead of logged.
        /// </summary>
        private void DelNearLineRow()
        {
            try
            {
                if (gridNearLine.SelectedRows.Count == 1)
                {
                    gridNearLine.Rows.Remove(gridNearLine.SelectedRows[0]);
                    // The delete button is turned off after each removal.
                    this.btnNearLineDelete.Enabled = false;
                }
            }
            catch (System.Exception _e)
            {
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Error\n\n" + _e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Checks the near line rows only in the four listed edit modes; any other mode returns
        /// true without looking at the rows. Messages appear only when Closing is true, so a call
        /// with false checks silently.
        /// </summary>
        private bool ValidateNearLine(bool Closing)
        {
            bool isValid = true;
            System.Data.DataView dv = null;
            try
            {
                dv = this.m_DataViewNearLine;
                // Inside the checked modes, the name, path and profile checks stop at the first
                // failing row.
                if (m_EditMode == EditMode.General || m_EditMode == EditMode.UnKnown || m_EditMode == EditMode.GeneralWithIPDRunning || m_EditMode == EditMode.GeneralWithSynchroRunning)
                {
                    System.Collections.ArrayList listFarLineName = new System.Collections.ArrayList();

                    for (int nbrow = 0; nbrow < dv.Count; nbrow++)
                    {
                        // Names are compared after Trim and by exact string equality. For example,
                        // "NL1" and "NL1 " count as duplicates, while "nl1" and "NL1" do not.
                        string farlinename = dv[nbrow][(int)NearlineFields.ShortName].ToString().Trim();

                        if (farlinename == string.Empty)
                        {
                            if (Closing)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "At least one of the 'Near Line Directory' has no name. Please correct.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            isValid = false;
                            break;
                        }
                        else
                        {
                            if (!listFarLineName.Contains(farlinename))
                            {
                                listFarLineName.Add(farlinename);
                            }
                            else
                            {
                                if (Closing)
                                {
                                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "The name: " + farlinename + " in the 'Near Line Directory' is used more than once, it must be unique.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                isValid = false;
                                break;
                            }
                        }

                        // This is the column at position 3, the HiRes path in the schema order. It
                        // must start with two backslashes, so \\srv\share passes and C:\data
                        // fails.
                        if (!dv[nbrow][3].ToString().Trim().StartsWith(@"\\"))
                        {
                            if (Closing)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "The destination path for the 'Near Line Directories' " + (string)dv[nbrow][1] + ": " + (string)dv[nbrow][3] + " is not a valid directory.\n\nYou must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            isValid = false;
                            break;
                        }

                        // This is the column at position 5, whose schema default is -1. A row
                        // still holding -1 fails this check.
                        if (System.Convert.ToInt32(dv[nbrow][5]) == -1)
                        {
                            if (Closing)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Please choose an HiRes profile for the 'Near Line Directories': " + (string)dv[nbrow][1], "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            isValid = false;
                            break;
                        }
                        // When the storage system cell equals the FTP authentication value, an
                        // empty username fails the row. This check does not break out of the loop.
                        if (System.Convert.ToByte(dv[nbrow][(int)NearlineFields.StorageSystem]) == (byte)RenlaNix.CIPRemoteConstants.AuthenticationMethod.eIPStorageSystemFTP && (string)dv[nbrow][(int)NearlineFields.Username] == string.Empty)
                        {
                            if (Closing)
                            {
                                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Please enter an username", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            isValid = false;
                        }
                    }
                }
            }
            catch (System.Exception _e)
            {
                // After an exception the method returns the isValid value reached so far, which
                // stays true if no row had failed before the throw.
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Error\n\n" + _e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return isValid;
        }

        #endregion
    }

}
