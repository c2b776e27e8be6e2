/*
 * Handles the network, export, low-resolution profile and near-line parts of the configuration
 * editor form. LAN range cells must be dotted IPv4 addresses and are kept in one /24 block, and
 * the end address is rewritten when focus leaves the start cell. VPN cells get only the address
 * check. Export rows take a UNC path and a timecode offset whose pattern depends on
 * gridExportColumnOffset.VideoFormat, and new rows get a default that passes that pattern. New and
 * edited profiles only change status flags in m_lLoResProfiles, while import and export read and
 * write the CdmProfile table directly through FreeSelect and FreeInsert. Nearly every handler
 * catches all exceptions and logs them or shows a message box, so in the validating handlers a
 * failure leaves the edit accepted.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Net;
using LorviDor;
using LorviDor.IpdMaskedColumn;
using System.Xml;

using IpdDataObject;

using TORVOLINMessageBox;
using static RenlaNix.CPing;
using ErrorManager;


namespace Remote_Installer
{
    public partial class frmEditConfig : Form
    {
        #region Event Handler
        /// <summary>
        /// Sets Cancel before closing so that a caller using ShowDialog sees the form as dismissed
        /// without accepting. A failure is logged and the form stays open.
        /// </summary>
        private void bClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// This method tries to connect to the sql server once.
        /// </summary>
        /// <returns>Whether the SQL Server is ready to use.</returns>
        private bool IsSqlServerReady(string _PrimaryServer, string _DataBaseName, string _UserName, string _Password)
        {
            // bReady starts false and turns true only after a successful Open, so every failure
            // path, including a timeout, returns false.
            bool bReady = false;
            try
            {
                try
                {
                    // Connecting to master tests only the server and the login. No particular
                    // database is opened.
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    builder.Password = _Password ?? string.Empty;
                    builder.PersistSecurityInfo = false;
                    builder.UserID = _UserName ?? string.Empty;
                    builder.InitialCatalog = "master";
                    builder.DataSource = _PrimaryServer ?? string.Empty;
                    // A two-second timeout keeps this single probe short for the caller waiting on
                    // it.
                    builder.ConnectTimeout = 2;
                    // With pooling off, Open makes a fresh connection on each call and disposing
                    // closes it. A pooled connection that outlived the server cannot make the
                    // check pass.
                    builder.Pooling = false;
                    builder.MaxPoolSize = 1;

                    using (SqlConnection conn = new SqlConnection(builder.ConnectionString))
                    {
                        conn.Open();

                        if (conn.State == ConnectionState.Open)
                        {
                            bReady = true;
                        }
                    }
                }
                catch (Exception)
                {
                    // The server could not be reached: it is not ready
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return bReady;
        }

        // Event force after a write in a cell
        private void dgvLanRanges_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only columns 0 (start) and 1 (end) with non-blank text are checked, so an empty cell
            // passes and a row may be left half filled. Setting e.Cancel keeps focus in the cell
            // until the value is corrected.
            try
            {
                // Test only for the address columns
                if (e.ColumnIndex < 2 && e.FormattedValue is string && ((string)e.FormattedValue).Trim().Length != 0)
                {
                    // Verify if it is an IP address
                    IPAddress ip;
                    // The dot count is tested first because IPAddress.TryParse also accepts
                    // shortened forms such as "10.1" and expands them to a full address. Requiring
                    // exactly four parts limits input to the full dotted form.
                    if (((string)e.FormattedValue).Split(new char[] { '.' }).Length != 4 || !IPAddress.TryParse((string)e.FormattedValue, out ip))
                    {
                        ZensaRo.MessageBox.Show(this, "Invalid IP Address", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                    else if (e.ColumnIndex == 0)
                    {
                        // Verify the range

                        // Test if end address already set
                        if (dgvLanRanges[1, e.RowIndex].Value != null && dgvLanRanges[1, e.RowIndex].Value is string)
                        {
                            // Here ip is the start address being typed and the column 1 value is
                            // the end address, whatever the variable names say. Only the last
                            // octet is compared, so this branch does not match the first three
                            // octets.
                            byte[] endip = ip.GetAddressBytes();
                            // If the stored end text is not a valid address, Parse throws and the
                            // catch below logs it. The edit is then accepted because e.Cancel
                            // stays false.
                            byte[] startip = IPAddress.Parse((string)dgvLanRanges[1, e.RowIndex].Value).GetAddressBytes();

                            // Verify that the first address is lower than the second one
                            if (endip[3] > startip[3])
                            {
                                ZensaRo.MessageBox.Show(this, "The start address must be lower than the end address", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Cancel = true;
                            }
                        }
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        // Verify the range

                        // Test if start address is set
                        if (dgvLanRanges[0, e.RowIndex].Value != null && dgvLanRanges[0, e.RowIndex].Value is string)
                        {
                            // In this branch ip is the end address being typed and the column 0
                            // value is the start, which matches the variable names.
                            byte[] endip = ip.GetAddressBytes();
                            byte[] startip = IPAddress.Parse((string)dgvLanRanges[0, e.RowIndex].Value).GetAddressBytes();

                            if (endip[0] != startip[0] || endip[1] != startip[1] || endip[2] != startip[2])
                            {
                                ZensaRo.MessageBox.Show(this, "The IP Address must be : " + startip[0] + "." + startip[1] + "." + startip[2] + ".xxx", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Cancel = true;
                            }
                            else if (endip[3] < startip[3])
                            {
                                ZensaRo.MessageBox.Show(this, "The end address must be greater than the start address", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Cancel = true;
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

        // Event force after a write in a cell
        private void dgvLanRanges_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Runs when focus leaves a start cell and rewrites the end cell to share the start's
            // first three octets. CellLeave fires before CellValidating, so it reads
            // EditedFormattedValue, whose text is not yet validated or committed to Value.
            try
            {
                // Test only for the first column
                if (e.ColumnIndex == 0)
                {
                    // If end address is not set yet, set it to your last IP
                    IPAddress ip = null;
                    // The end counts as unset when it is null or not a four-part address. The
                    // string cast throws if the cell holds a non-string value, and Parse throws on
                    // an empty or invalid start. Both exceptions are logged and leave the row
                    // unchanged.
                    if (dgvLanRanges[1, e.RowIndex].Value == null || (((string)dgvLanRanges[1, e.RowIndex].Value).Split(new char[] { '.' }).Length != 4 || !IPAddress.TryParse((string)dgvLanRanges[1, e.RowIndex].Value, out ip)))
                    {
                        byte[] endip = IPAddress.Parse((string)dgvLanRanges[0, e.RowIndex].EditedFormattedValue).GetAddressBytes();
                        dgvLanRanges[1, e.RowIndex].Value = endip[0] + "." + endip[1] + "." + endip[2] + ".255";
                    }
                    // If End addres already set, set it to the last 3 address of your start address
                    else
                    {
                        byte[] startip = IPAddress.Parse((string)dgvLanRanges[0, e.RowIndex].EditedFormattedValue).GetAddressBytes();
                        ip = IPAddress.Parse((string)dgvLanRanges[1, e.RowIndex].Value);
                        dgvLanRanges[1, e.RowIndex].Value = startip[0] + "." + startip[1] + "." + startip[2] + "." + ip.GetAddressBytes()[3];

                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void dgvVpnAddress_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // Only column 0 of the VPN grid is checked. It gets the same four-part dotted test
                // as the LAN grid, with no range rule, and blank text passes.
                if (e.ColumnIndex < 1 && e.FormattedValue is string && ((string)e.FormattedValue).Trim().Length != 0)
                {
                    IPAddress ip;
                    if (((string)e.FormattedValue).Split(new char[] { '.' }).Length != 4 || !IPAddress.TryParse((string)e.FormattedValue, out ip))
                    {
                        ZensaRo.MessageBox.Show(this, "Invalid IP Address", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void dgvVpnAddress_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Set a value to avoid null value
                if (dgvVpnAddress[0, e.RowIndex].Value == null)
                {
                    dgvVpnAddress[0, e.RowIndex].Value = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Handles the CurrentCellCloseDropDown of the gridControlCleanEdit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void gridControlCleanEdit_CurrentCellCloseDropDown(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataReader dr = null;
            try
            {
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                    dr = null;
                }
            }
        }

        /// <summary>
        /// Handles the CurrentCellCloseDropDown of the gridControlBraveren control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void gridControlBraveren_CurrentCellCloseDropDown(object sender, DataGridViewCellEventArgs e)
        {
            SqlDataReader dr = null;
            try
            {
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                    dr = null;
                }
            }
        }

        private void btnNewExportPath_Click(object sender, EventArgs e)
        {
            try
            {
                // Appends an export row with defaults: empty name and path, Tag -1 on the name
                // cell, a zero offset, and 2 in column 3.
                gridExport.Rows.Add();
                gridExport[0, gridExport.RowCount - 1].Value = string.Empty;
                gridExport[0, gridExport.RowCount - 1].Tag = -1;
                gridExport[1, gridExport.RowCount - 1].Value = string.Empty;

                // The zero offset must match the pattern that gridExport_CurrentCellValidating
                // uses for the same VideoFormat. Format 4 puts a semicolon before the last field
                // and all other formats use colons throughout, so a new row passes validation
                // unchanged.
                if (gridExportColumnOffset.VideoFormat == 4)
                {
                    gridExport[2, gridExport.RowCount - 1].Value = "+00:00:00;00";
                }
                else
                {
                    gridExport[2, gridExport.RowCount - 1].Value = "+00:00:00:00";
                }

                gridExport[3, gridExport.RowCount - 1].Value = 2;   // Std Definition

                // Focus moves to the newly added last row, with column 0 passed as the target
                // column.
                SetFocusOnLastLine(gridExport, 0);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnDeleteExportPath_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletion requires exactly one selected row. The button is disabled afterwards,
                // and gridExport_SelectionChanged enables it again once a single row is selected.
                if (gridExport.SelectedRows.Count == 1)
                {
                    gridExport.Rows.Remove(gridExport.SelectedRows[0]);
                    btnDeleteExportPath.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                // Failures here are shown to the user rather than logged, unlike the LAN and VPN
                // handlers above.
                ZensaRo.MessageBox.Show(this, "Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles the SelectionChanged event of all the export datagridviews.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void gridExport_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // m_ReadOnly keeps the delete button disabled whatever the selection, so a
                // read-only configuration cannot lose export rows through this button.
                if (gridExport.SelectedRows.Count == 1 && !m_ReadOnly)
                {
                    btnDeleteExportPath.Enabled = true;
                }
                else
                {
                    btnDeleteExportPath.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ZensaRo.MessageBox.Show(this, "Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles the CurrentCellValidating event of the gridExport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellValidatingEventArgs"/> instance containing the event data.</param>
        private void gridExport_CurrentCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                string val;
                // Column 1 holds a UNC path and column 2 a timecode offset. Other columns are not
                // validated here, and setting e.Cancel keeps the edit open.
                switch (e.ColumnIndex)
                {
                    case 1:
                        {
                            // ToString on a null FormattedValue throws. The catch then shows the
                            // error, and the edit is accepted because e.Cancel stays false.
                            val = e.FormattedValue.ToString().Trim();
                            if (val.Length > 0)
                            {
                                // Only the leading double backslash is checked; the rest of the
                                // path is not parsed.
                                if (!val.StartsWith(@"\\"))
                                {
                                    ZensaRo.MessageBox.Show(this, "You must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    e.Cancel = true;
                                }
                                else if (!Ping.DirectoryExist(val, false, false) && ZensaRo.MessageBox.Show(this, "This path is not recognised by this machine, do you want to change it?", "Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                                {
                                    // Ping.DirectoryExist runs first, and the question appears
                                    // only when it returns false. Yes keeps the cell in edit mode
                                    // so the path can be changed; No accepts the unrecognised path
                                    // as typed.
                                    e.Cancel = true;
                                }
                            }
                            break;
                        }
                    case 2:
                        {
                            val = e.FormattedValue.ToString().Trim();
                            Regex regexp = null;
                            // VideoFormat 4 expects a sign, hours, minutes, seconds, then a frame
                            // field after a semicolon, e.g. +00:00:02;14. Every other format
                            // expects four colon-separated pairs, e.g. -01:00:00:00. Only digit
                            // counts are checked, so +99:99:99:99 passes.
                            if (gridExportColumnOffset.VideoFormat == 4)
                            {
                                regexp = new Regex(@"^(\+|\-)[0-9]{2}(:[0-9]{2}){2}(;[0-9]{2})$");
                            }
                            else { regexp = new Regex(@"^(\+|\-)[0-9]{2}(:[0-9]{2}){3}$"); }
                            // A blank or unsigned value such as 00:00:02:14 fails the match, so
                            // column 2 can never be left empty.
                            if (!regexp.IsMatch(val))
                            {
                                string mess = "";
                                if (gridExportColumnOffset.VideoFormat == 4)
                                {
                                    mess = "You must enter a valid offset\n\nExample : +00:00:02;14";
                                }
                                else
                                {
                                    mess = "You must enter a valid offset\n\nExample : +00:00:02:14";
                                }
                                ZensaRo.MessageBox.Show(this, mess, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Cancel = true;
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                ZensaRo.MessageBox.Show(this, "Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            try
            {
                // The LAN grid's ReadOnly state is handed to frmPorts as its final argument.
                bool RouteurReadOnly = dgvLanRanges.ReadOnly;

                frmPorts dialog = new frmPorts(m_NewPortConfiguration, m_RoutageMultiCastAdr, m_RemoteInstallerMultiCastAdr, m_RemoteInstallerInstallMultiCastAdr, RouteurReadOnly);
                DialogResult retVal = dialog.ShowDialog();

                // Only OK copies the four values back into the form's fields. Any other result
                // keeps the previous port configuration and multicast addresses.
                if (retVal == DialogResult.OK)
                {
                    m_NewPortConfiguration = dialog.PortConfiguration;
                    m_RoutageMultiCastAdr = dialog.RoutingMultiCastAdr;
                    m_RemoteInstallerMultiCastAdr = dialog.RemoteInstallerMultiCastAdr;
                    m_RemoteInstallerInstallMultiCastAdr = dialog.RemoteInstallerInstallMultiCastAdr;
                }

            }
            catch (Exception ex)
            {
                ZensaRo.MessageBox.Show(this, "Error\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles the Click event of the bNewProfile control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void bNewProfile_Click(object sender, EventArgs e)
        {
            try
            {
                frmNewProfileEncoder dlg = new frmNewProfileEncoder(true);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // A new profile gets ID -1 and Inserted status. It is only added to
                    // m_lLoResProfiles, so this handler sends nothing to the database.
                    LoResProfile profile = new LoResProfile(-1, dlg.ProfileName, dlg.ProfileDescr, DateTime.Now, dlg.ProfileXml);
                    profile.Status = ObjectStatusInfo.ObjectStatus.Inserted;

                    m_lLoResProfiles.Add(profile);
                }

                // These lines run even when the dialog is cancelled. Delete and export stay
                // enabled only while the list holds more than one profile; a count of 1 disables
                // both.
                bDelProfile.Enabled = (m_lLoResProfiles.Count > 1);
                bExportProfile.Enabled = (m_lLoResProfiles.Count > 1);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the bEditProfile control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void bEditProfile_Click(object sender, EventArgs e)
        {
            try
            {
                if (cbProfiles.SelectedIndex != -1)
                {
                    // Editing needs a selected LoResProfile; the as cast makes the handler ignore
                    // any other item type.
                    LoResProfile profile = cbProfiles.SelectedItem as LoResProfile;
                    if (profile != null)
                    {
                        // The dialog opens with the profile's ID and is preloaded with its current
                        // name, description and XML.
                        frmNewProfileEncoder dlg = new frmNewProfileEncoder(true, profile.ID);
                        dlg.ProfileName = profile.Name;
                        dlg.ProfileDescr = profile.Description;
                        dlg.ProfileXml = profile.Profile;
                        if (dlg.ShowDialog(this) == DialogResult.OK)
                        {
                            profile.Name = dlg.ProfileName;
                            profile.Description = dlg.ProfileDescr;
                            profile.Profile = dlg.ProfileXml;
                            // Only an Original profile is marked Modified. A profile already
                            // marked Inserted keeps that status rather than switching to Modified.
                            if (profile.Status == ObjectStatusInfo.ObjectStatus.Original)
                            {
                                profile.Status = ObjectStatusInfo.ObjectStatus.Modified;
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
        /// Handles the Click event of the bExportProfile control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void bExportProfile_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog FolderBrws = new FolderBrowserDialog();
                // The folder is chosen before the profile list, so cancelling the folder dialog
                // means the selection dialog never appears.
                if (FolderBrws.ShowDialog() == DialogResult.OK)
                {
                    string Path = FolderBrws.SelectedPath;
                    // frmDelExpProfile opens in Export mode and returns the chosen IDs through
                    // ProfileIds. An ID of -1 is skipped.
                    frmDelExpProfile delExportDLG = new frmDelExpProfile(this, ActionMode.Export);
                    if (delExportDLG.ShowDialog(this) == DialogResult.OK)
                    {
                        SqlDataReader SqlDr = null;
                        string sqlstring = "";
                        if (delExportDLG.ProfileIds != null && delExportDLG.ProfileIds.Count > 0)
                        {
                            foreach (int profileID in delExportDLG.ProfileIds)
                            {
                                if (profileID != -1)
                                {
                                    string sProfileName = "";
                                    string sProfileXML = "";
                                    sqlstring = "Select Name, Profile " +
                                                " from CdmProfile where ID = @1";
                                    // Each profile is read from CdmProfile by ID, so the database
                                    // copy is written. Edits held only in m_lLoResProfiles are not
                                    // included.
                                    if (FreeSelect(ref SqlDr, sqlstring, profileID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                    {
                                        if (SqlDr.Read())
                                        {
                                            if (!SqlDr.IsDBNull(0))
                                            {
                                                sProfileName = SqlDr.GetString(0);
                                            }
                                            if (!SqlDr.IsDBNull(1))
                                            {
                                                sProfileXML = SqlDr.GetString(1);
                                            }
                                        }
                                        // The reader is closed right after the single row so the
                                        // next FreeSelect call can reuse SqlDr.
                                        SqlDr.Close(); SqlDr = null;
                                    }
                                    // The file name joins the profile name and ID: name Proxy with
                                    // ID 12 gives Proxy12.xml. If the query fails or finds no row,
                                    // name and XML stay empty and an empty 12.xml is written.
                                    // CreateText overwrites an existing file of that name.
                                    string filePath = Path + "\\" + sProfileName + profileID + ".xml";
                                    System.IO.FileInfo TheFile = new System.IO.FileInfo(filePath);
                                    // An exception on any file aborts the loop, so later IDs are
                                    // not exported, and the catch only logs it.
                                    System.IO.StreamWriter SW = TheFile.CreateText();
                                    SW.Write(sProfileXML);
                                    SW.Close();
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
        /// Handles the Click event of the bImportProfile control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void bImportProfile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog FileBrws = new OpenFileDialog();
                // Several files can be picked at once. They are processed in turn, and an
                // exception on one stops the remaining files.
                FileBrws.Multiselect = true;
                if (FileBrws.ShowDialog() == DialogResult.OK)
                {
                    string[] Path = FileBrws.FileNames;
                    foreach (string profileName in Path)
                    {
                        string xmlProfile = "";
                        System.Data.DataSet profileSet = new System.Data.DataSet();
                        System.IO.FileInfo TheFile = new System.IO.FileInfo(profileName);
                        System.IO.StreamReader SW = TheFile.OpenText();
                        xmlProfile = SW.ReadToEnd();
                        SW.Close();

                        XmlReaderSettings settings = new XmlReaderSettings();
                        // With DtdProcessing.Prohibit, a file containing a DTD makes reading
                        // throw. The exception reaches the outer catch and is logged.
                        settings.DtdProcessing = DtdProcessing.Prohibit;
                        settings.XmlResolver = null;
                        using (XmlReader reader = XmlReader.Create(profileName, settings))
                        {
                            profileSet.ReadXml(reader);
                        }

                        if (profileSet.Tables != null && profileSet.Tables.Count > 0)
                        {
                            foreach (DataTable profileTable in profileSet.Tables)
                            {
                                // Only non-empty TORBETOREncoderCfg tables are imported. Files without
                                // one are skipped without any message.
                                if (profileTable != null && profileTable.TableName == "TORBETOREncoderCfg" && profileTable.Rows != null && profileTable.Rows.Count > 0)
                                {
                                    // Profile are always in the format TORBETOREncoderCfg,
                                    // so we convert the datatable in string, to get the
                                    // corresponding Xml, and write this in the DB
                                    string tempPath = System.IO.Path.GetTempFileName();
                                    // The table is written to a temporary file and read back, so
                                    // the stored XML is that single table as the DataSet
                                    // serialises it, not the raw file text. The temporary file is
                                    // deleted right after reading.
                                    profileTable.WriteXml(tempPath);
                                    System.IO.FileInfo TempFile = new System.IO.FileInfo(tempPath);
                                    System.IO.StreamReader SRS = TempFile.OpenText();
                                    xmlProfile = SRS.ReadToEnd();
                                    SRS.Close();
                                    TempFile.Delete();

                                    // Only the first row supplies the name and description. A
                                    // table without ProfileName or ProfileDescription columns
                                    // throws here, which stops this file and every later one.
                                    DataRow MainRow = profileTable.Rows[0];
                                    int id2;
                                    // The profile goes straight into CdmProfile with the current
                                    // time, unlike bNewProfile_Click, which only queues an
                                    // Inserted entry, and m_lLoResProfiles is not updated here. A
                                    // failed insert is logged and the loop moves on to the next
                                    // table.
                                    if (FreeInsert(out id2, @"INSERT INTO CdmProfile (Name, Description,Date, Profile) VALUES(@1,@2,@3,@4)",
                                        MainRow["ProfileName"].ToString(),
                                        MainRow["ProfileDescription"].ToString(),
                                        DateTime.Now,
                                        xmlProfile) != (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                                    {
                                        Log.CLog.Log.AddError(m_LogType, "Error during Insert to CdmProfile");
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
        /// Gets all Used Profile Ids.
        /// LoRes Default is a SpecificInterface.
        /// LoRes Autogen is a device.
        /// </summary>
        public ArrayList GetUsedLoResProfiles()
        {
            //try to find profile used by interafce
            SqlDataReader cSqlDr = null;
            try
            {
                int profileId;
                ArrayList returnValue = new ArrayList();
                //Interface
                if (cbLoResDefaultProfile.SelectedIndex != -1 && int.TryParse(cbLoResDefaultProfile.SelectedValue.ToString(), out profileId))
                {
                    returnValue.Add(profileId);
                }
                //Device
                if (cbLoResAutoGenProfile.SelectedIndex != -1 && int.TryParse(cbLoResAutoGenProfile.SelectedValue.ToString(), out profileId))
                {
                    returnValue.Add(profileId);
                }
                //SpecificInterface
                string strSql = "SELECT DISTINCT CdmProfileID FROM Target WHERE CdmProfileID IS NOT NULL";
                // If this query fails, the result holds only the combo box IDs and no error is
                // raised.
                if( FreeSelect(ref cSqlDr, strSql) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    for (; cSqlDr.Read(); )
                    {
                        returnValue.Add(cSqlDr.GetInt32(0));
                    }
                    cSqlDr.Close();
                    cSqlDr = null;

                }
                return returnValue;
            }
            catch (Exception loEx)
            {
                Log.CLog.Log.AddException(m_LogType, loEx);
                // A failure returns null rather than an empty list, so callers see null whenever
                // any step throws, including a null SelectedValue.
                return null;
            }
            finally
            {
                // The reader is still open here only when an exception interrupted reading, since
                // the success path already closed it and set it to null.
                if (cSqlDr != null)
                {
                    cSqlDr.Close();
                    cSqlDr = null;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the bDelProfile control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void bDelProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // The in-use IDs from GetUsedLoResProfiles are given to the dialog, and null is
                // passed if that lookup failed.
                frmDelExpProfile delExportDLG = new frmDelExpProfile(this, ActionMode.Delete, GetUsedLoResProfiles());
                if (delExportDLG.ShowDialog(this) == DialogResult.OK)
                {
                    if (delExportDLG.ProfileIds != null && delExportDLG.ProfileIds.Count > 0)
                    {
                        foreach (int profileID in delExportDLG.ProfileIds)
                        {
                            if (profileID != -1)
                            {
                                // A LoResProfile built from the ID alone serves as the search key.
                                // IndexOf finds the listed entry only through the equality
                                // LoResProfile defines.
                                LoResProfile profile = new LoResProfile(profileID);

                                int iIndex = m_lLoResProfiles.IndexOf(profile);
                                if (iIndex != -1)
                                {
                                    // The entry is marked Deleted rather than removed from the
                                    // list here.
                                    m_lLoResProfiles[iIndex].Status = ObjectStatusInfo.ObjectStatus.Deleted;
                                }
                                else
                                {
                                    Log.CLog.Log.AddError(m_LogType, String.Format("Could not find the CdmProfile: {0} in the List.", profileID));
                                }
                            }
                        }

                        // Filter is called once after every selected ID has been marked, before
                        // the button states are recomputed from Count.
                        m_lLoResProfiles.Filter();

                        bDelProfile.Enabled = (m_lLoResProfiles.Count > 1);
                        bExportProfile.Enabled = (m_lLoResProfiles.Count > 1);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void bAddCDM_Click(object sender, EventArgs e)
        {
        }

        private void gridCDM_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void gridCDM_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        #region Export Datagridview drag'n Drop facilities

        private void gridCDM_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void gridCDM_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void gridCDM_DragOver(object sender, DragEventArgs e)
        {
        }

        private void gridCDM_DragDrop(object sender, DragEventArgs e)
        {
        }

        #endregion

        #endregion Event Handler

        #region Private Methods

        /// <summary>
        /// Initialize the grid for Near Line configuration
        /// </summary>
        private void NearLineInitializeGrid()
        {
            string str;
            SqlDataReader cSqlDr = null;
            try
            {
                // Reset the datasource : this remove all comboboxes items
                gridNearLine.DataSource = null;

                #region Cluster column
                // Cluster column
                DataGridViewButtonColumn clustersColumn = new DataGridViewButtonColumn();
                // Columns bind to data fields through DataPropertyName. They use indexes into
                // NEAR_LINE_STRING, and the name column uses CYDARIA_STRING.
                clustersColumn.DataPropertyName = NEAR_LINE_STRING[16];
                clustersColumn.HeaderText = "Cluster";
                clustersColumn.Width = 100;
                #endregion
                #region Access Rigths column
                // Access rights column
                DataGridViewButtonColumn rightsColumn = new DataGridViewButtonColumn();
                rightsColumn.DataPropertyName = NEAR_LINE_STRING[15];
                rightsColumn.HeaderText = "Access Rights";
                rightsColumn.Width = 100;
                #endregion

                #region Name column
                // Name column
                DataGridViewTextBoxColumn nameCol = new DataGridViewTextBoxColumn();
                nameCol.HeaderText = "Name";
                nameCol.DataPropertyName = CYDARIA_STRING[1];
                nameCol.MaxInputLength = 64;
                nameCol.Width = 140;
                #endregion

                #region Destination Path column
                // Destination Path
                IpdBrowseDateGridColumn pathColumn = new IpdBrowseDateGridColumn();
                pathColumn.HeaderText = "Destination Path";
                pathColumn.DataPropertyName = NEAR_LINE_STRING[3];
                pathColumn.Width = 223;
                #endregion

                #region Default HiRes File Format column
                // Files Format
                DataGridViewComboBoxColumn hiresFormatCol = new DataGridViewComboBoxColumn();
                hiresFormatCol.HeaderText = "Default HiRes File Format";
                hiresFormatCol.DataPropertyName = NEAR_LINE_STRING[5];
                // The -1 entry shows a blank choice. A bound value that matches no ID in Items
                // makes the grid raise DataError, so each stored format code needs an entry here.
                hiresFormatCol.Items.Add(new ForeignKeyObject(-1, " "));
                hiresFormatCol.Items.Add(new ForeignKeyObject(0, "TORBETOR MXF"));
                hiresFormatCol.Items.Add(new ForeignKeyObject(1, "OP1A MXF XDCAM"));
                hiresFormatCol.Items.Add(new ForeignKeyObject(3, "QT Mov" ));
                hiresFormatCol.Items.Add(new ForeignKeyObject(4, "QT Ref"));
                hiresFormatCol.Items.Add(new ForeignKeyObject(5, "Braveren MXF OPAtom"));
                hiresFormatCol.Items.Add(new ForeignKeyObject(7, "DV-DIFF"));
                hiresFormatCol.Items.Add(new ForeignKeyObject(8, "OP1A MXF SMPTE"));

                hiresFormatCol.DisplayMember = "Name";
                hiresFormatCol.ValueMember = "ID";
                hiresFormatCol.Width = 85;
                #endregion

                #region XML Encoding Unit column
                // XML Encoding Unit
                DataGridViewComboBoxColumn xmlCol = new DataGridViewComboBoxColumn();
                // The XML unit column is read-only. Its list starts with the -1 DEFAULTXMLUNIT
                // entry, followed by XMLUnit rows with a non-empty BackupPath, sorted by name.
                xmlCol.ReadOnly = true;
                xmlCol.HeaderText = "XML Unit";
                xmlCol.DataPropertyName = NEAR_LINE_STRING[6];
                xmlCol.Width = 125;
                xmlCol.DisplayMember = "Name";
                xmlCol.ValueMember = "ID";
                str = "SELECT ID, Name FROM XMLUnit WHERE BackupPath!='' ORDER BY Name";
                xmlCol.Items.Clear();
                xmlCol.Items.Add(new ForeignKeyObject(-1, DEFAULTXMLUNIT));

                    // If the query fails, only the default entry is offered. GetInt32 and
                    // GetString expect an integer ID and a non-null Name in each row.
                    if (FreeSelect(ref cSqlDr, str) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (cSqlDr.Read())
                        {
                            xmlCol.Items.Add(new ForeignKeyObject(cSqlDr.GetInt32(0), cSqlDr.GetString(1)));
                        }
                        cSqlDr.Close();
                        cSqlDr = null;
                    }
                #endregion

                #region Default column
                // default column
                DataGridViewCheckBoxColumn defaultCol = new DataGridViewCheckBoxColumn();
                defaultCol.DataPropertyName = NEAR_LINE_STRING[7];
                defaultCol.HeaderText = "Default";
                defaultCol.Width = 45;
                #endregion

                #region StorageType column
                // StorageType column
                DataGridViewComboBoxColumn storagetypeCol = new DataGridViewComboBoxColumn();
                storagetypeCol.HeaderText = "Storage system";
                storagetypeCol.DataPropertyName = NEAR_LINE_STRING[8];
                storagetypeCol.Items.Add(new ForeignKeyObject(0, "MS Windows"));
                storagetypeCol.Items.Add(new ForeignKeyObject(1, "Others"));
                storagetypeCol.DisplayMember = "Name";
                storagetypeCol.ValueMember = "ID";
                storagetypeCol.Width = 55;
                #endregion

                #region Authentication Method column
                // Authentication Method
                DataGridViewComboBoxColumn authentcol = new DataGridViewComboBoxColumn();
                authentcol.HeaderText = "Authentication Method";
                authentcol.DataPropertyName = NEAR_LINE_STRING[10];
                authentcol.Items.Add(new ForeignKeyObject(1, "Integrated"));
                authentcol.Items.Add(new ForeignKeyObject(2, "User/Pwd"));
                authentcol.DisplayMember = "Name";
                authentcol.ValueMember = "ID";
                authentcol.Width = 120;
                #endregion

                #region UserName and Password columns

                // User name
                DataGridViewTextBoxColumn usernamCol = new DataGridViewTextBoxColumn();
                usernamCol.HeaderText = "Username";
                usernamCol.DataPropertyName = NEAR_LINE_STRING[11];
                usernamCol.Width = 60;

                // Password 
                DataGridViewTextBoxColumn passwordCol = new DataGridViewTextBoxColumn();
                passwordCol.HeaderText = "Password";
                passwordCol.DataPropertyName = NEAR_LINE_STRING[12];
                passwordCol.Width = 60;
                #endregion

                #region Master column
                // Master column
                DataGridViewCheckBoxColumn masterCol = new DataGridViewCheckBoxColumn();
                masterCol.HeaderText = "Master";
                masterCol.DataPropertyName = NEAR_LINE_STRING[13];
                masterCol.Width = 60;
                #endregion

                #region CPS Backup Mode column
                DataGridViewComboBoxColumn CpsBackupModeCol = new DataGridViewComboBoxColumn();
                CpsBackupModeCol.HeaderText = "Playlist Backup Type";
                CpsBackupModeCol.Width = 100;
                CpsBackupModeCol.DataPropertyName = NEAR_LINE_STRING[14];
                CpsBackupModeCol.Items.Clear();
                // Items are listed in display order, not by ID, so the drop-down shows IDs 3, 2,
                // 4, 1.
                CpsBackupModeCol.Items.Add(new ForeignKeyObject(3, "EDL and clips"));
                CpsBackupModeCol.Items.Add(new ForeignKeyObject(2, "EDL and flatten files"));
                CpsBackupModeCol.Items.Add(new ForeignKeyObject(4, "EDL only"));
                CpsBackupModeCol.Items.Add(new ForeignKeyObject(1, "Flatten file only"));
                CpsBackupModeCol.DisplayMember = "Name";
                CpsBackupModeCol.ValueMember = "ID";
                #endregion

                #region Fill Grid

                // Columns are added in a different order than they are built: Name 0, Destination
                // Path 1, HiRes format 2, XML Unit 3, Default 4, Storage system 5, Authentication
                // 6, Username 7, Password 8, Master 9, Playlist Backup Type 10, Access Rights 11,
                // Cluster 12. Any index-based cell access must follow this order.
                gridNearLine.Columns.Clear();
                gridNearLine.Columns.Add(nameCol);
                gridNearLine.Columns.Add(pathColumn);
                gridNearLine.Columns.Add(hiresFormatCol);
                gridNearLine.Columns.Add(xmlCol);
                gridNearLine.Columns.Add(defaultCol);
                gridNearLine.Columns.Add(storagetypeCol);
                gridNearLine.Columns.Add(authentcol);
                gridNearLine.Columns.Add(usernamCol);
                gridNearLine.Columns.Add(passwordCol);
                gridNearLine.Columns.Add(masterCol);
                gridNearLine.Columns.Add(CpsBackupModeCol);
                gridNearLine.Columns.Add(rightsColumn);
                gridNearLine.Columns.Add(clustersColumn);
                // With AutoGenerateColumns off, a later DataSource assignment binds only these
                // columns instead of adding one column per field.
                gridNearLine.AutoGenerateColumns = false;
                // Users cannot add or delete rows directly in this grid.
                gridNearLine.AllowUserToAddRows = false;
                gridNearLine.AllowUserToDeleteRows = false;
                gridNearLine.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

                #endregion
            }
            catch (Exception ex)
            {
                // An exception here leaves the grid with whatever columns were already added, and
                // it is only logged.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion Private Mehtods
    }
}
