/*
 * Edits the Thumbnail table through a grid bound to an in-memory DataTable. LoadDataThumbnail
 * fills that table and must run before ThumbnailInitializeGrid, which binds the grid to the
 * resulting view. The add and delete buttons, along with cell edits, change row states in the
 * table. ValidateGridThumbnails and SaveThumbnail then read those states, so only added, modified
 * or deleted rows reach the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using RenlaNix;

namespace Remote_Installer
{
    // The thumbnails page: the folders where the thumbnails of each kind (grab type) are written, with the XML
    // unit of each (table Thumbnail: ID, XMLUnitID, GrabType, Path).
    public partial class frmEditConfig
    {
        /// <summary>
        /// Filled by LoadDataThumbnail and shared by the grid, validation and save code. Its
        /// table's row states decide what SaveThumbnail writes.
        /// </summary>
        private DataView m_DataViewThumbnails;

        private void LoadDataThumbnail()
        {
            DataTable table = new DataTable("Thumbnail");
            table.Columns.Add(THUMBNAIL_STRING[(int)ThumbnailColumn.ID], typeof(int)).DefaultValue = -1;
            table.Columns.Add(THUMBNAIL_STRING[(int)ThumbnailColumn.XMLUnitID], typeof(int)).DefaultValue = -1;
            // These defaults are what AddThumbnailRow's NewRow receives: ID -1 marks an unsaved
            // row, unit -1 matches the "N/A" combo item, and the grab type starts as GRAB.
            table.Columns.Add(THUMBNAIL_STRING[(int)ThumbnailColumn.GrabType], typeof(int)).DefaultValue = (int)CIPRemoteConstants.XFileThumbnailUnitType.GRAB;
            table.Columns.Add(THUMBNAIL_STRING[(int)ThumbnailColumn.ThumbnailPath], typeof(string)).DefaultValue = "";
            SqlDataReader reader = null;
            // If the select fails, the table stays empty and the page shows no rows instead of
            // raising an error.
            if (FreeSelect(ref reader, "SELECT ID, XMLUnitID, GrabType, Path FROM Thumbnail ORDER BY GrabType") == TorvoLinReturnCode.General.Default.OK)
            {
                // A NULL unit is read as -1 and a NULL path as "". GrabType is read as a byte and
                // widened to int so it matches the combo's integer IDs.
                while (reader.Read())
                    table.Rows.Add(reader.GetInt32(0), reader.IsDBNull(1) ? -1 : reader.GetInt32(1), (int)reader.GetByte(2), reader.IsDBNull(3) ? "" : reader.GetString(3));
                reader.Close();
            }
            // Marks the loaded rows Unchanged, so SaveThumbnail skips them until the user edits
            // them.
            table.AcceptChanges();
            m_DataViewThumbnails = table.DefaultView;
        }

        private void ThumbnailInitializeGrid()
        {
            gridThumbnails.AutoGenerateColumns = false;
            gridThumbnails.Columns.Clear();
            DataGridViewComboBoxColumn grabType = new DataGridViewComboBoxColumn { HeaderText = "Grab type", Width = 150,
                DataPropertyName = THUMBNAIL_STRING[(int)ThumbnailColumn.GrabType], DisplayMember = "Name", ValueMember = "ID" };
            foreach (CIPRemoteConstants.XFileThumbnailUnitType type in Enum.GetValues(typeof(CIPRemoteConstants.XFileThumbnailUnitType)))
                grabType.Items.Add(new ForeignKeyObject((int)type, type.ToString()));
            DataGridViewTextBoxColumn path = new DataGridViewTextBoxColumn { HeaderText = "Path", Width = 400, MaxInputLength = 256,
                DataPropertyName = THUMBNAIL_STRING[(int)ThumbnailColumn.ThumbnailPath] };
            DataGridViewComboBoxColumn unit = new DataGridViewComboBoxColumn { HeaderText = "XML unit", Width = 150,
                DataPropertyName = THUMBNAIL_STRING[(int)ThumbnailColumn.XMLUnitID], DisplayMember = "Name", ValueMember = "ID" };
            // The -1 entry lets the combo display rows with no unit, both loaded NULLs and new
            // rows.
            unit.Items.Add(new ForeignKeyObject(-1, "N/A"));
            SqlDataReader reader = null;
            if (FreeSelect(ref reader, "SELECT ID, Name FROM XMLUnit ORDER BY Name") == TorvoLinReturnCode.General.Default.OK)
            {
                while (reader.Read())
                    unit.Items.Add(new ForeignKeyObject(reader.GetInt32(0), reader.GetString(1)));
                reader.Close();
            }
            gridThumbnails.Columns.AddRange(new DataGridViewColumn[] { grabType, path, unit });
            // Binding happens after the columns are added so that AutoGenerateColumns=false keeps
            // only these three columns.
            gridThumbnails.DataSource = m_DataViewThumbnails;
        }

        private void AddThumbnailRow()
        {
            // The new row takes the column defaults, so its empty path fails
            // ValidateGridThumbnails until the user fills it in.
            m_DataViewThumbnails.Table.Rows.Add(m_DataViewThumbnails.Table.NewRow());
            SetFocusOnLastLine(gridThumbnails, (int)ThumbnailGridColumn.ThumbnailPath);
        }

        private void DelThumbnailRow()
        {
            // Removing a bound row deletes its DataRow. A loaded row is kept as Deleted for
            // SaveThumbnail, while a row added since the last save simply disappears.
            if (gridThumbnails.SelectedRows.Count == 1)
                gridThumbnails.Rows.Remove(gridThumbnails.SelectedRows[0]);
        }

        /// <summary>Every thumbnail folder is a UNC path; the message is shown only when closing.</summary>
        private bool ValidateGridThumbnails(bool Closing)
        {
            // Commits any cell still being edited, so the check sees the value the user typed.
            gridThumbnails.EndEdit();
            foreach (DataRowView row in m_DataViewThumbnails)
            {
                string path = Convert.ToString(row[(int)ThumbnailColumn.ThumbnailPath]).Trim();
                // An empty path fails here because "" does not start with two backslashes. The
                // grid's own cell check lets it through.
                if (!path.StartsWith(@"\\"))
                {
                    if (Closing)
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "You must enter a UNC Path for the thumbnails\n\nExample : \\\\MachineName\\SharedFolder\\",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>Writes the rows removed, changed and added back to table Thumbnail (inside the save's transaction).</summary>
        private bool SaveThumbnail()
        {
            int ret;
            DataTable table = m_DataViewThumbnails.Table;
            foreach (DataRow row in table.Rows)
            {
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode result = TorvoLinReturnCode.General.Default.OK;
                // A deleted row's Current version cannot be read, so its Original values are used.
                // Unit -1 is passed as null.
                object unit = (int)row[(int)ThumbnailColumn.XMLUnitID, row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current] == -1
                    ? null : row[(int)ThumbnailColumn.XMLUnitID, row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current];
                switch (row.RowState)
                {
                    case DataRowState.Deleted:
                        result = FreeDelete(out ret, "DELETE FROM Thumbnail WHERE ID=@1", row[(int)ThumbnailColumn.ID, DataRowVersion.Original]);
                        break;
                    case DataRowState.Modified:
                        // GrabType is cast back to byte to match the byte it was read as.
                        result = FreeUpdate(out ret, "UPDATE Thumbnail SET XMLUnitID=@2, GrabType=@3, Path=@4 WHERE ID=@1", row[(int)ThumbnailColumn.ID],
                            unit, (byte)(int)row[(int)ThumbnailColumn.GrabType], row[(int)ThumbnailColumn.ThumbnailPath]);
                        break;
                    case DataRowState.Added:
                        result = FreeInsert(out ret, "INSERT INTO Thumbnail (XMLUnitID, GrabType, Path) VALUES(@1,@2,@3)", unit,
                            (byte)(int)row[(int)ThumbnailColumn.GrabType], row[(int)ThumbnailColumn.ThumbnailPath]);
                        // Writing the new ID back means that if a later row fails, this row is
                        // updated on the next save, not inserted again.
                        if (result == TorvoLinReturnCode.General.Default.OK)
                            row[(int)ThumbnailColumn.ID] = ret;
                        break;
                }
                if (result != TorvoLinReturnCode.General.Default.OK)
                    return false;
            }
            // Runs only when every row succeeded. It drops the Deleted rows and resets the others
            // to Unchanged. After a failure the states are left as they are so the save can be
            // retried.
            table.AcceptChanges();
            return true;
        }

        private void gridThumbnails_SelectionChanged(object sender, EventArgs e)
        {
            // Deleting needs exactly one selected row and a form that is not read-only. Enter and
            // RowsAdded call this handler too, so the button stays in step.
            btnThumbnailsDelete.Enabled = !m_ReadOnly && gridThumbnails.SelectedRows.Count == 1;
        }

        private void gridThumbnails_Enter(object sender, EventArgs e)
        {
            gridThumbnails_SelectionChanged(sender, e);
        }

        private void gridThumbnails_Leave(object sender, EventArgs e)
        {
            // Pushes a pending edit into the DataView when focus leaves the grid.
            gridThumbnails.EndEdit();
        }

        private void gridThumbnails_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            gridThumbnails_SelectionChanged(sender, e);
        }

        /// <summary>A thumbnail folder typed in must be a UNC path.</summary>
        private void gridThumbnails_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // An empty path is accepted while typing. A non-empty path without two leading
            // backslashes is refused.
            if (e.ColumnIndex == (int)ThumbnailGridColumn.ThumbnailPath && e.FormattedValue is string
                && ((string)e.FormattedValue).Trim() != "" && !((string)e.FormattedValue).Trim().StartsWith(@"\\"))
            {
                gridThumbnails.Rows[e.RowIndex].ErrorText = "You must enter a UNC Path";
                // Cancelling keeps the user in the cell until the path is corrected or cleared.
                e.Cancel = true;
            }
        }

        private void gridThumbnails_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Clears the message once the cell validates.
            gridThumbnails.Rows[e.RowIndex].ErrorText = "";
        }
    }
}
