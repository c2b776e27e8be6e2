/*
 * A user control that lists targets from the Target table in a grid with a checkbox per row, and
 * lets the caller read back the checked target IDs. The constructor loads rows through
 * frmEditConfig.FreeSelect, leaving out group targets; each row's Tag holds its Target so checks
 * map back to IDs. SetSelectedTargets ticks rows whose IDs match and stores the given array, and
 * Save rebuilds SelectedTargets from the ticked rows. SelectedTargets reflects the last
 * SetSelectedTargets or Save call, so Save must run before the user's changes can be read.
 */
using System;

using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using CLog = Log.CLog;
using RenlaNix;
using TORVOLINMessageBox;

using RemoteProtocol;

namespace Remote_Installer
{
    public class ucTargetSelection : System.Windows.Forms.UserControl
    {
        #region DataTable validation

        #region "Columns"
        /// <summary>
        /// These indexes must match the column order given to AddRange in InitializeComponent.
        /// </summary>
        private enum Columns
        {
            Selected = 0,
            Type,
            Name
        }

        /// <summary>The columns of the target query of GetTargetList: ID, Type, Name.</summary>
        private enum TargetColumns
        {
            ID = 0,
            Type,
            Name
        }
        #endregion

        #endregion

        #region "Private Members"
        private frmEditConfig m_editConf = null;
        private System.Windows.Forms.DataGridView dgvTargets;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SelectedCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn TargetTypeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn TargetNameCol;
        #endregion

        #region "Public Members"

        /// <summary>
        /// Null until SetSelectedTargets or Save assigns it.
        /// </summary>
        private int[] m_SelectedTargets;

        public int[] SelectedTargets
        {
            get { return m_SelectedTargets; }
        }

        #endregion

        #region "Life and Death"

        // Variable to Store the ID of the log type.
        int m_LogType = 55;

        /// <summary>
        /// Instanciation of the class ucTargetSelection
        /// </summary>
        public ucTargetSelection(frmEditConfig _editConf)
        {
            try
            {
                // Set before LoadDataGrid, which queries through it.
                this.m_editConf = _editConf;
                //Load the design of this object.
                this.InitializeComponent();

                //generate the datagrid and fillout the fields
                this.LoadDataGrid();
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        #endregion

        #region "Methods"

        public void SetSelectedTargets(int[] _selectedTargets)
        {
            try
            {
                m_SelectedTargets = _selectedTargets;
                // Checks every row for each ID; IDs with no row are ignored, and ticks already set
                // are never cleared. A null array is stored, then the loop throws and the
                // exception is logged.
                foreach (int id in _selectedTargets)
                {
                    for (int i = 0; i < this.dgvTargets.Rows.Count; i++)
                    {
                        // LoadDataGrid tags every row it adds; rows without a Tag are skipped.
                        if (this.dgvTargets.Rows[i].Tag != null)
                        {
                            ucTargetSelection.Target target = (ucTargetSelection.Target)this.dgvTargets.Rows[i].Tag;
                            if (target.ID == id)
                            {
                                this.dgvTargets[(int)Columns.Selected, i].Value = true;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        /// <summary>
        /// This method creates the graphical components of the target selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvTargets = new System.Windows.Forms.DataGridView();
            this.SelectedCol = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TargetTypeCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.TargetNameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargets)).BeginInit();
            // 
            // Column0  SelectedCol
            // 
            this.SelectedCol.HeaderText = "";
            this.SelectedCol.Name = "SelectedCol";
            this.SelectedCol.ReadOnly = false;
            this.SelectedCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SelectedCol.Width = 30;
            // 
            // Column1 TargetTypeCol
            // 
            this.TargetTypeCol.HeaderText = "Type";
            this.TargetTypeCol.Name = "TargetTypeCol";
            this.TargetTypeCol.ReadOnly = true;
            this.TargetTypeCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TargetTypeCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TargetTypeCol.Width = 100;

            this.TargetTypeCol.Items.Add(new frmEditConfig.ForeignKeyObject(-1, String.Empty));
            this.TargetTypeCol.Items.Add(new frmEditConfig.ForeignKeyObject(0, "File"));
            this.TargetTypeCol.Items.Add(new frmEditConfig.ForeignKeyObject(2, "Braveren"));
            this.TargetTypeCol.Items.Add(new frmEditConfig.ForeignKeyObject(3, "FCP"));
            this.TargetTypeCol.Items.Add(new frmEditConfig.ForeignKeyObject(1, "CE"));
            this.TargetTypeCol.Items.Add(new frmEditConfig.ForeignKeyObject(4, "XT"));
            this.TargetTypeCol.Items.Add(new frmEditConfig.ForeignKeyObject(5, "XML ref file"));
            this.TargetTypeCol.Items.Add(new frmEditConfig.ForeignKeyObject(6, "Group"));

            this.TargetTypeCol.DisplayMember = "Name";
            this.TargetTypeCol.ValueMember = "ID";

            this.TargetTypeCol.ReadOnly = true;

            this.TargetTypeCol.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            
            // 
            // Column2   TargetNameCol
            //
            this.TargetNameCol.HeaderText = "Name";
            this.TargetNameCol.Name = "TargetNameCol";
            this.TargetNameCol.ReadOnly = true;
            this.TargetNameCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TargetNameCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TargetNameCol.Width = 200;
            // 
            // dgvTargets
            //
            this.dgvTargets.AllowUserToAddRows = false;
            this.dgvTargets.AllowUserToDeleteRows = false;
            this.dgvTargets.AllowUserToResizeColumns = false;
            this.dgvTargets.AllowUserToResizeRows = false;
            this.dgvTargets.ScrollBars=System.Windows.Forms.ScrollBars.Vertical;
            this.dgvTargets.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTargets.Columns.AddRange(
                new System.Windows.Forms.DataGridViewColumn[] {
                    this.SelectedCol, this.TargetTypeCol, this.TargetNameCol});
            this.dgvTargets.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTargets.Location = new System.Drawing.Point(3, 16);
            this.dgvTargets.Name = "dgvTargets";
            this.dgvTargets.RowHeadersVisible = false;
            this.dgvTargets.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvTargets.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTargets.Size = new System.Drawing.Size(403, 316);
            this.dgvTargets.TabIndex = 0;
            this.dgvTargets.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRights_CellValueChanged);
            this.dgvTargets.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvRights_CurrentCellDirtyStateChanged);

            this.Controls.Add(this.dgvTargets);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargets)).EndInit();
        }

        /// <summary>
        /// Stores the IDs of the checked targets.
        /// </summary>
        public void Save()
        {
            try
            {
                //Save the modifications if there are some.
                List<int> targets = new List<int>();
                for (int i = 0; i < (int)this.dgvTargets.Rows.Count; i++)
                {
                    
                    // LoadDataGrid sets each row to false, so the cast holds. Value shows
                    // committed edits only; a checkbox still being edited keeps its previous value
                    // here.
                    if ((bool)dgvTargets[(int)Columns.Selected, i].Value == true)
                    {
                        targets.Add(((ucTargetSelection.Target)dgvTargets.Rows[i].Tag).ID);
                    }
                }
                // If an exception occurs, the previous array stays.
                m_SelectedTargets = targets.ToArray();
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        public void LoadDataGrid()
        {
            try
            {
                // A null list (query failure) makes the loop below throw after Rows.Clear, leaving
                // an empty grid.
                List<Target> listTargets = GetTargetList(m_editConf);

                this.dgvTargets.Rows.Clear();

                int idx;
                foreach (Target target in listTargets)
                {
                    idx = this.dgvTargets.Rows.Add();
                    this.dgvTargets.Rows[idx].Tag = target;

                    this.dgvTargets[(int)Columns.Selected, idx].Value = false;
                    // Stored as int so the combo cell matches the ID ValueMember of its items.
                    this.dgvTargets[(int)Columns.Type, idx].Value = (int)target.Type;
                    this.dgvTargets[(int)Columns.Name, idx].Value = target.Name;
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(m_LogType, err);
            }
        }

        private List<Target> GetTargetList(frmEditConfig _editConf)
        {
            List<Target> targets = null;
            // FreeSelect receives Group as the value for @1, so groups are left out; rows come
            // sorted by type, then name.
            String query = "SELECT ID, Type, Name FROM  Target WHERE Type != @1 ORDER BY Type, Name";
            SqlDataReader reader = null;
            try
            {
                targets = new List<Target>();
                // On any other return code the empty list is returned.
                if (_editConf.FreeSelect(ref reader, query, CIPRemoteConstants.XFileBackupType.Group) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                    {
                        Target temp = new Target();
                        temp.ID = reader.GetInt32((int)TargetColumns.ID);
                        // Type is read as a byte and ID as an int; other column types throw, and
                        // the list becomes null.
                        temp.Type = (CIPRemoteConstants.XFileBackupType)reader.GetByte((int)TargetColumns.Type);
                        temp.Name = reader.GetString((int)TargetColumns.Name);
                        targets.Add(temp);
                    }
                    reader.Close();
                    reader = null;
                }
            }
            catch (Exception e)
            {
                // Null tells LoadDataGrid the query failed.
                targets = null;
                CLog.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    // Only reached with a reader when an exception interrupted reading; the
                    // success path has already closed it and set it to null.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            return targets;
        }
        #endregion

        #region "Event Handlers"

        private void dgvRights_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
        }

        private void dgvRights_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dgvRights_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion

        #region reference to List<Target>
        /// <summary>
        /// Row payload stored in each grid row's Tag; Type comes from the byte column.
        /// </summary>
        private class Target
        {
            public int ID;
            public CIPRemoteConstants.XFileBackupType Type;
            public String Name;
        }
        #endregion
    }
}
