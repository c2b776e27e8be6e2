using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Remote_Installer
{
    // The playlist live bit and XML history folders of the general page, and the grid of the XML units
    // (backup units: gridXFile, loaded by LoadDataXMLUnit and saved by SaveXMLUnit, frmEditConfig.ConnectionSerialNumbersAndXmlUnits.cs).
    public partial class frmEditConfig
    {
        /// <summary>The live bit folder is used only when the live bit is activated (as Initialize sets it).</summary>
        private void checkBoxActivateLiveBit_Click(object sender, EventArgs e)
        {
            textBoxLiveBitFolder.Enabled = checkBoxActivateLiveBit.Checked;
            buttonBrowseLiveBitFolder.Enabled = checkBoxActivateLiveBit.Checked;
        }

        private void textBoxLiveBitFolder_TextChanged(object sender, EventArgs e)
        {
            ShowPathValidity(textBoxLiveBitFolder);
        }

        private void txtXmlUnitHistoryFileFolder_TextChanged(object sender, EventArgs e)
        {
            ShowPathValidity(txtXmlUnitHistoryFileFolder);
        }

        /// <summary>A folder typed in is shown in red until it is a UNC path.</summary>
        private static void ShowPathValidity(TextBox _Folder)
        {
            _Folder.BackColor = _Folder.Text.Trim() == "" || IsUncPath(_Folder.Text) ? SystemColors.Window : Color.LightPink;
        }

        private static bool IsUncPath(string _Path)
        {
            return _Path.Trim().StartsWith(@"\\");
        }

        /// <summary>An activated live bit needs the UNC folder where the live bit files are written.</summary>
        private bool ValidateLiveBit()
        {
            if (checkBoxActivateLiveBit.Checked && !IsUncPath(textBoxLiveBitFolder.Text))
            {
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "The playlist LiveBit folder is not a valid directory.\n\nYou must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>The XML history folder, when one is given, is a UNC path.</summary>
        private bool ValidateXMLUnitHistoryFileFolder()
        {
            if (txtXmlUnitHistoryFileFolder.Text.Trim() != "" && !IsUncPath(txtXmlUnitHistoryFileFolder.Text))
            {
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "The XML history folder is not a valid directory.\n\nYou must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>Every XML unit has a name of its own and a UNC backup path; the message is shown only when closing.</summary>
        private bool ValidateGridXFile(bool Closing)
        {
            gridXFile.EndEdit();
            List<string> names = new List<string>();
            foreach (DataGridViewRow row in gridXFile.Rows)
            {
                string name = Convert.ToString(row.Cells[(int)XFileColumn.Name].Value).Trim();
                string error = null;
                if (name == "")
                    error = "At least one of the XML Units has no name. Please correct.";
                else if (names.Contains(name))
                    error = "The name: " + name + " of the XML Units is used more than once, it must be unique.";
                else if (!IsUncPath(Convert.ToString(row.Cells[(int)XFileColumn.XMLUnitPath].Value)))
                    error = "The path of the XML Unit " + name + " is not a valid directory.\n\nYou must enter a UNC Path\n\nExample : \\\\MachineName\\SharedFolder\\";
                if (error != null)
                {
                    if (Closing)
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                names.Add(name);
            }
            return true;
        }

        private void gridXFile_SelectionChanged(object sender, EventArgs e)
        {
            btnXMLUnitDelete.Enabled = !m_ReadOnly && gridXFile.SelectedRows.Count > 0;
        }

        private void gridXFile_Enter(object sender, EventArgs e)
        {
            gridXFile_SelectionChanged(sender, e);
        }

        private void gridXFile_CellsChanging(object sender, EventArgs e)
        {
            gridXFile_SelectionChanged(sender, e);
        }

        private void gridXFile_Leave(object sender, EventArgs e)
        {
            gridXFile.EndEdit();
        }

        /// <summary>Check boxes and lists take effect at once, not when the cell is left.</summary>
        private void gridXFile_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (gridXFile.IsCurrentCellDirty && !(gridXFile.CurrentCell is DataGridViewTextBoxCell))
                gridXFile.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>Only one XML unit is the default one.</summary>
        private void gridXFile_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != (int)XFileColumn.Default || !true.Equals(gridXFile[e.ColumnIndex, e.RowIndex].Value))
                return;
            for (int i = 0; i < gridXFile.RowCount; i++)
                if (i != e.RowIndex && true.Equals(gridXFile[e.ColumnIndex, i].Value))
                    gridXFile[e.ColumnIndex, i].Value = false;
        }

        /// <summary>A backup path typed in (not chosen in the folder dialog) must be a UNC path.</summary>
        private void gridXFile_CurrentCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex != (int)XFileColumn.XMLUnitPath || !(e.FormattedValue is string))
                return;
            string path = ((string)e.FormattedValue).Trim();
            gridXFile.Rows[e.RowIndex].ErrorText = path == "" || IsUncPath(path) ? "" : "You must enter a UNC Path";
        }

        private void gridXFile_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Log.CLog.Log.AddException(m_LogType, e.Exception);
            e.ThrowException = false;
        }

        /// <summary>The order of the storage types used for an EDL (gridPriority, saved by rows): the selected one moves up or down.</summary>
        private void btnStorageTypeUp_Click(object sender, EventArgs e)
        {
            MoveStorageType(-1);
        }

        private void btnStorageTypeDown_Click(object sender, EventArgs e)
        {
            MoveStorageType(1);
        }

        private void MoveStorageType(int _Step)
        {
            if (gridPriority.SelectedRows.Count != 1)
                return;
            int from = gridPriority.SelectedRows[0].Index;
            int to = from + _Step;
            if (to < 0 || to >= gridPriority.RowCount)
                return;
            object value = gridPriority[0, from].Value;
            gridPriority[0, from].Value = gridPriority[0, to].Value;
            gridPriority[0, to].Value = value;
            gridPriority.Rows[to].Selected = true;
        }

        private void gridPriority_SelectionChanged(object sender, EventArgs e)
        {
            int selected = gridPriority.SelectedRows.Count == 1 ? gridPriority.SelectedRows[0].Index : -1;
            btnStorageTypeUp.Enabled = !m_ReadOnly && selected > 0;
            btnStorageTypeDown.Enabled = !m_ReadOnly && selected != -1 && selected < gridPriority.RowCount - 1;
        }

        /// <summary>The directories of the list are managed only in restricted stand-alone mode (as rbRestrictedStandAlone does for the machines).</summary>
        private void rbDirectoryRestrictedStandAlone_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDirectoryRestrictedStandAlone.Enabled)
                groupBox23.Enabled = rbDirectoryRestrictedStandAlone.Checked;
        }

        private void rbDirectoryNetwork_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDirectoryNetwork.Checked)
                groupBox23.Enabled = false;
        }

        private void rbDirectoryNone_CheckedChanged(object sender, EventArgs e)
        {
            if (rbDirectoryNone.Checked)
                groupBox23.Enabled = false;
        }

        /// <summary>The drives selected among the available ones are excluded from IP Drive's scan.</summary>
        private void btnDriveExclude_Click(object sender, EventArgs e)
        {
            MoveSelectedItems(lbxAvailableDrives, lbxExcludedDrives);
        }

        /// <summary>The excluded drives selected are available again.</summary>
        private void btnAvailable_Click(object sender, EventArgs e)
        {
            MoveSelectedItems(lbxExcludedDrives, lbxAvailableDrives);
        }

        private static void MoveSelectedItems(ListBox _From, ListBox _To)
        {
            foreach (object item in new System.Collections.ArrayList(_From.SelectedItems))
            {
                _From.Items.Remove(item);
                _To.Items.Add(item);
            }
        }

        /// <summary>With the default parameters, the SynchroDB values follow the size of the network (UpdateLoadBalancingParameters).</summary>
        private void cbUseDefaultParameters_CheckedChanged(object sender, EventArgs e)
        {
            gbParameters.Enabled = !cbUseDefaultParameters.Checked;
            if (cbUseDefaultParameters.Checked)
                UpdateLoadBalancingParameters();
        }

        private void cbNbXT_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbUseDefaultParameters.Checked)
                UpdateLoadBalancingParameters();
        }

        private void cbnbClientIP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbUseDefaultParameters.Checked)
                UpdateLoadBalancingParameters();
        }

        /// <summary>The SynchroDB maximum and optimum values are positive numbers.</summary>
        private bool ValidateLoadBalancingValues()
        {
            foreach (TextBox value in new[] { tbMaxNonSDTI, tbMaxSDTI, tbOptiNonSDTI })
            {
                int number;
                if (!int.TryParse(value.Text.Trim(), out number) || number <= 0)
                {
                    TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "'" + value.Text.Trim() + "' is not a correct value for the SynchroDB network configuration. It must be a positive number.",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>A proxy address changed must be tested again before it is stored (Save keeps it only in green).</summary>
        private void tb_APIGlobalProxyAddress_TextChanged(object sender, EventArgs e)
        {
            tb_APIGlobalProxyAddress.BackColor = Color.Orange;
            lbProxy_Address_Info.Text = "Please validate your address";
        }

        /// <summary>Tests the proxy address as Initialize does: it is valid when the host answers a ping.</summary>
        private void btn_API_TEST_Click(object sender, EventArgs e)
        {
            string address = tb_APIGlobalProxyAddress.Text.Trim();
            lbProxy_Address_Info.Text = "Check if host is accessible ...";
            if (RenlaNix.CPing.Ping.IsHostAccessible(address))
            {
                tb_APIGlobalProxyAddress.BackColor = Color.YellowGreen;
                m_ProxyIPAddress = address;
                lbProxy_Address_Info.Text = "Valid address";
            }
            else
            {
                tb_APIGlobalProxyAddress.BackColor = Color.Orange;
                lbProxy_Address_Info.Text = "Please validate your address";
            }
        }

        private void chkStartAutoCompleteIndexer_CheckedChanged(object sender, EventArgs e)
        {
            if (m_IPApiConfig != null)
                m_IPApiConfig.StartAutoCompleteIndexer = chkStartAutoCompleteIndexer.Checked;
        }

        /// <summary>Browse of the XML history folder.</summary>
        private void button3_Click(object sender, EventArgs e)
        {
            txtXmlUnitHistoryFileFolder.Text = BrowseFolder(txtXmlUnitHistoryFileFolder.Text);
        }

        /// <summary>The auto log-off time is used only when the auto log-off is on.</summary>
        private void cbAutoDisconnect_CheckedChanged(object sender, EventArgs e)
        {
            textBoxAutoDisconnectTime.Enabled = cbAutoDisconnect.Checked;
        }

        /// <summary>The root of the as-will-run logs is kept without a final backslash (the files are under root\serial).</summary>
        private void tbRootAsWillRunLog_Leave(object sender, EventArgs e)
        {
            tbRootAsWillRunLog.Text = tbRootAsWillRunLog.Text.Trim().TrimEnd('\\');
        }

        /// <summary>A channel's row edited: its link and its video display go into the channel (Save reads them from the rows' Tag).</summary>
        private void dgvChannelManagement_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            RemoteProtocol.ChannelInformation channel = dgvChannelManagement.Rows[e.RowIndex].Tag as RemoteProtocol.ChannelInformation;
            if (channel == null)
                return;
            channel.Linked = true.Equals(dgvChannelManagement[0, e.RowIndex].Value);
            string display = Convert.ToString(dgvChannelManagement[2, e.RowIndex].Value);
            channel.VideoDisplayDevice = m_IPDirectorConfig.aVideoDisplayDevice.Find(d => d.Name == display) ?? new RemoteProtocol.VideoDisplayInformation(display);
        }
    }
}
