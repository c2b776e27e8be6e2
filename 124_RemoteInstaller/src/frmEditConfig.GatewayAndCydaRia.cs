/*
 * Builds and runs the gateway grid handlers and the CydaRia server grid of the configuration form.
 * The gateway handlers set m_GatewayChanged and turn the delete button on or off. The CydaRia side
 * works as follows: CydaRiaInitializeGrid binds columns by name, and LoadDataCydaRia reads
 * CydaRia-type Storage rows into a DataTable, its view m_DataViewCydaRia and a parallel
 * m_CydaRiaElementList, then attaches SourceItem rows to each element. Add and delete keep the
 * table and the list in step, AddPortToCydaRiaObject appends a generated source item, and
 * ValidateCydaRia checks names and addresses. Add and delete rely on the view and list that
 * LoadDataCydaRia creates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using RenlaNix;
using TorvoLinReturnCode.General;
using TORVOLINMessageBox;
using IpdDataObject;
using LorviDor;
using CIpRemoteDb;
using CIpDbParamManager;
using ScreenManager;

namespace Remote_Installer
{
    /// <summary>
    /// This form is used by the 'Local Station' only. It contains an advanced parametrization dialog box.
    /// </summary>
    public partial class frmEditConfig : System.Windows.Forms.Form
    {
        #region General Management Events

        #region Gateway
        /// <summary>
        /// Accepts every gateway cell value; no check runs at edit time.
        /// </summary>
        private void gridGateway_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
        }

        /// <summary>
        /// Reads the first four values of the bound row as int, string, IPAddress and int. It then
        /// makes columns 2, 3 and 4 editable in the same row index of gridNearLine. A failed cast
        /// or a missing row throws, and the exception is logged.
        /// </summary>
        private void gridGateway_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Set before the casts, so the changed flag holds even when a cast below throws.
                m_GatewayChanged = true;

                //Recupere la vue associé à la ligne en cours de changement
                DataRowView RowView = (DataRowView)gridGateway.Rows[e.RowIndex].DataBoundItem;

                int id = (int)RowView[0];
                string name = RowView[1].ToString();
                System.Net.IPAddress ipAddress = (IPAddress)RowView[2];
                int port = (int)RowView[3];

                ((DataGridViewComboBoxCell)gridNearLine[2, e.RowIndex]).ReadOnly = false;

                ((DataGridViewCheckBoxCell)gridNearLine[4, e.RowIndex]).ReadOnly = false;

                ((DataGridViewComboBoxCell)gridNearLine[3, e.RowIndex]).ReadOnly = false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void gridGateway_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        void gridGateway_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Entering any gateway cell marks the data as changed, even if nothing is then edited.
        /// </summary>
        private void gridGateway_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                m_GatewayChanged = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        private void gridGateway_SelectionChanged(object sender, System.EventArgs e)
        {
            try
            {
                //Vérification de la selection pour le cas de l'activation du bouton 'Supprimer'
                btnDeleteGateway.Enabled = (gridGateway.SelectedRows.Count == 1);
            }
            catch (Exception ex)
            {
                // Unlike the other gateway handlers, this one reports errors in a message box
                // rather than the log.
                ZensaRo.MessageBox.Show(this, "Error" + "\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
      
        #region CydaRia
        /// <summary>
        /// Creation et populate les colonnes de la grille
        /// </summary>
        private void CydaRiaInitializeGrid()
        {
            try
            {
                #region Remplissage de la grille CydaRia

                DataGridViewTextBoxColumn TextBoxNameColumn = new DataGridViewTextBoxColumn();
                TextBoxNameColumn.HeaderText = "Name";
                // Columns bind by name through CYDARIA_STRING, so display order (Name, Address,
                // ID) can differ from table order.
                TextBoxNameColumn.DataPropertyName = CYDARIA_STRING[1];
                // Matches the 64-character name limit in ValidateCydaRia for typed input; this
                // setting limits editing only, not values loaded from the database.
                TextBoxNameColumn.MaxInputLength = 64;
                TextBoxNameColumn.Width = 140;


                // The address column is bound by name to CYDARIA_STRING[2], the IpAddress column
                // of the table.
                IpdBrowseDateGridColumn IpAdressColumn = new IpdBrowseDateGridColumn();
                IpAdressColumn.HeaderText = "Address";
                IpAdressColumn.DataPropertyName = CYDARIA_STRING[2];
                IpAdressColumn.Width = 150;

                DataGridViewTextBoxColumn TextBoxIDColumn = new DataGridViewTextBoxColumn();
                TextBoxIDColumn.HeaderText = "ID";
                TextBoxIDColumn.DataPropertyName = CYDARIA_STRING[0];
                TextBoxIDColumn.MaxInputLength = 64;
                TextBoxIDColumn.Width = 140;
                // Kept bound but hidden, so each grid row still carries its storage ID.
                TextBoxIDColumn.Visible = false;

                
                // Clearing first lets the method run again without duplicating columns; the add
                // order sets the display order.
                gridCydaRia.Columns.Clear();
                gridCydaRia.Columns.Add(TextBoxNameColumn);
                gridCydaRia.Columns.Add(IpAdressColumn);
                gridCydaRia.Columns.Add(TextBoxIDColumn);
                #endregion
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// [TR] Lis les données dans la table cydaria
        /// </summary>
        private void LoadDataCydaRia()
        {
            // LoadDataCydaRia runs two queries: servers first, then their source items by storage
            // ID. It fills the table, view and element list, binds the grid, and loads the service
            // path text.
            string strCmd;				//Command text 
            SqlDataReader readerData = null;
            DataRow dataRow;
            DataTable dataTableCydaRia = null;
            int nbRows = 0;

            int Id = -1;
            string name = string.Empty;
            string ipAddress = string.Empty;
            string devType = string.Empty;
            string val = string.Empty;

            SourceItem source = null;

            try
            {
                #region Verify Connection State

                //If Connexion state is not ON then connect
                if (SqlConnectionOpened() == false)
                {
                    // With no open connection, the method returns here and leaves the grid, view
                    // and list as they were.
                    Log.CLog.Log.AddError(m_LogType, "Connexion to the database not open");
                    return;
                }

                #endregion

                try
                {
                    // The view is assigned as soon as the table exists. If building the columns
                    // fails, both are reset to null before the rethrow reaches the outer catch, so
                    // no half-built view remains.
                    dataTableCydaRia = new DataTable("CydaRia");
                    m_DataViewCydaRia = dataTableCydaRia.DefaultView;
                    DataColumn dataColumn;

                    // The column order ID, Name, IpAddress must match the indices used by
                    // dataRow[0..2] below and by dataView[rows][1] and [2] in ValidateCydaRia.
                    dataColumn = new DataColumn(CYDARIA_STRING[0], typeof(int));
                    // -1 is the ID both for rows added in the grid and for database rows whose ID
                    // is NULL.
                    dataColumn.DefaultValue = -1;
                    dataTableCydaRia.Columns.Add(dataColumn);                   
                 
                    dataColumn = new DataColumn(CYDARIA_STRING[1], typeof(string));
                    dataColumn.DefaultValue = string.Empty;
                    dataTableCydaRia.Columns.Add(dataColumn);

                    dataColumn = new DataColumn(CYDARIA_STRING[2], typeof(string));
                    dataColumn.DefaultValue = string.Empty;
                    dataTableCydaRia.Columns.Add(dataColumn);

                }
                catch(Exception)
                {
                    dataTableCydaRia = null;
                    m_DataViewCydaRia = null;
                    throw;
                }

                // Selects only Storage rows of the CydaRia type that are not flagged
                // DetectedByIpdDrive (NULL or 0). ORDER BY Name gives the table and the list the
                // same name order. The type value is handed to FreeSelect with the command.
                strCmd = "SELECT ID, Name, IpAddress FROM Storage" +
                                     " WHERE [Type]=@1" +
                                     " AND (DetectedByIpdDrive IS NULL OR DetectedByIpdDrive = 0)" +
                                     " ORDER BY Name";

                if (FreeSelect(ref readerData, strCmd, (int)CIPRemoteConstants.StorageType.CydaRia) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                {
                    nbRows = 0;
                    m_CydaRiaElementList = new List<CydaRiaElement>();
                    // Each record adds one list element and one table row in the same order.
                    // CydaRiaListIndex depends on that alignment.
                    while (readerData.Read())
                    {
                        // Reset for every record, so a NULL column gets its default and not the
                        // previous record's value; for example, a NULL Name becomes an empty
                        // string.
                        Id = -1;
                        name = string.Empty;
                        ipAddress = string.Empty;
                        // devType is not read from the query and stays empty for every element.
                        devType = string.Empty;

                        if(!readerData.IsDBNull(0))
                            Id = readerData.GetInt32(0);

                        if (!readerData.IsDBNull(1))
                            name = readerData.GetString(1);

                        if (!readerData.IsDBNull(2))
                            ipAddress = readerData.GetString(2);

                        m_CydaRiaElementList.Add(new CydaRiaElement(Id, name, ipAddress, devType));

                        // The title line
                        dataRow = dataTableCydaRia.NewRow();

                        dataRow[0] = Id;
                        dataRow[1] = name;
                        dataRow[2] = ipAddress;

                        dataTableCydaRia.Rows.Add(dataRow);

                        nbRows++;
                    }

                    // Closing frees the connection for the second query, because a SqlConnection
                    // without MARS allows one open reader at a time. Setting it to null keeps the
                    // finally block from closing it twice.
                    readerData.Close();
                    readerData = null;
                }

                string CydaRiaIdList = string.Empty;
                // Joins the storage IDs with commas: IDs 4, 7 and 9 give "4,7,9", so the query
                // becomes "StorageID IN (4,7,9)".
                if (m_CydaRiaElementList.Count > 0)
                {
                    CydaRiaIdList = m_CydaRiaElementList[0].OCStorage.ID.Value.ToString();
                }

                for (int i = 1; i < m_CydaRiaElementList.Count; i++)
                {
                    CydaRiaIdList += "," + m_CydaRiaElementList[i].OCStorage.ID.Value.ToString();
                }

                strCmd = "SELECT ID,StorageID,Name,Port,IpAddress,[Type] FROM SourceItem WHERE StorageID IN (" + CydaRiaIdList + ") ";

                // With no servers the list is empty and the query is skipped, since "IN ()" is not
                // valid SQL.
                if (CydaRiaIdList != "")
                {
                    // This reader stays open after the loop; the finally block closes it.
                    if (FreeSelect(ref readerData, strCmd, (int)CIPRemoteConstants.StorageType.CydaRia) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)Default.OK)
                    {
                        while (readerData.Read())
                        {
                            source = new SourceItem();
                            if (!readerData.IsDBNull(0))
                            {
                                source.ID.Value = readerData.GetInt32(0);
                            }

                            if(!readerData.IsDBNull(1))
                                source.StorageID.Value = readerData.GetInt32(1);

                            if (!readerData.IsDBNull(2))
                            {
                                source.Name.Value = readerData.GetString(2);
                            }

                            if (!readerData.IsDBNull(3))
                            {
                                source.Port.Value = readerData.GetInt32(3);
                            }

                            if (!readerData.IsDBNull(4))
                            {
                                source.IpAddress.Value = readerData.GetString(4);
                            }

                            if (!readerData.IsDBNull(5))
                            {
                                // GetByte needs a tinyint-compatible column; any other type throws
                                // InvalidCastException, and the whole load is logged as failed.
                                source.Type.Value = (CIPRemoteConstants.SourceItemType)readerData.GetByte(5);
                            }
                            
                            // Search if the library exist in the list
                            for (int i = 0; i < m_CydaRiaElementList.Count; i++)
                            {
                                if (m_CydaRiaElementList[i].OCStorage != null && m_CydaRiaElementList[i].OCStorage.ID.Value == source.StorageID.Value)
                                {
                                    m_CydaRiaElementList[i].SourceItemList.Add(source);
                                    break;
                                }
                            }
                        }
                    }
                }

                // The grid is bound only after both queries finish. The port buttons start
                // disabled, and the service path comes from the CydaRiaAPIPath parameter.
                gridCydaRia.DataSource = m_DataViewCydaRia;
                string str;
                GetParameter("CydaRiaAPIPath", out str);
                tb_CydaRia_ServicePath.Text = str;
                btn_CydaRia_AddPort.Enabled = false;
                btn_CydaRia_DelPort.Enabled = false;
            }
            catch (Exception ex)
            {
                // Any failure after the connection check is logged; the finally block still closes
                // an open reader.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (readerData != null)
                {
                    readerData.Close();
                    readerData = null;
                }
            }
        }

        /// <summary>
        /// [TR] Ajoute un cydaria
        /// </summary>
        private void btn_CydaRia_New_Click(object sender, System.EventArgs e)
        {
            AddCydaRiaRow();
        }


        /// <summary>
        /// [TR] Supprime un cydaria
        /// </summary>
        private void btn_CydaRia_Delete_Click(object sender, System.EventArgs e)
        {
            DelCydaRiaRow();
        }


        /// <summary>
        /// Needs m_DataViewCydaRia and m_CydaRiaElementList from LoadDataCydaRia; if either is
        /// null, the exception is logged and no row is added.
        /// </summary>
        private void AddCydaRiaRow()
        {
            try
            {
                //Ajoute une ligne info ds la liste
                DataTable dataTableCydaria = m_DataViewCydaRia.Table;
                // The new row takes the column defaults from LoadDataCydaRia: ID -1, with empty
                // Name and IpAddress. An empty name or address then fails ValidateCydaRia until
                // the user fills it in.
                DataRow dataRow = dataTableCydaria.NewRow();
                dataTableCydaria.Rows.Add(dataRow);

                //Actulaisation de la grille
                gridCydaRia.DataSource = m_DataViewCydaRia;
                
                //Creation d'un nouvel CydaRiaElement et ajoute a la liste
                CydaRiaElement elem = new CydaRiaElement();
                // The element is added in step with the DataRow so that grid row N and list entry
                // N describe the same server. DelCydaRiaRow and the port handlers map a grid row
                // back to its table position (CydaRiaListIndex) to find its list entry.
                m_CydaRiaElementList.Add(elem);

                //Rafraichir de la grille
                gridCydaRia.Refresh();

                //Focalise le curseur sur cette derniere ligne
                SetFocusOnLastLine(gridCydaRia, 0);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Creates a TBXDrive source item for _Port. Its name is the value in grid column 1 of row
        /// _Index plus "_REC" and the lowest free number from 1. Address and storage ID are copied
        /// from _Elem.OCStorage. The item is appended to _Elem's list in memory only. Returns true
        /// once added, false if anything threw.
        /// </summary>
        private bool AddPortToCydaRiaObject(int _Port, CydaRiaElement _Elem, int _Index)
        {
            bool ret = false;
            string Name = string.Empty;
            int num = 0;

            try
            {
                SourceItem SI = new SourceItem();
                SI.Type.Value = CIPRemoteConstants.SourceItemType.TBXDrive;

                SI.Port.Value = _Port;

                Name = gridCydaRia[1, _Index].Value + "_REC";

                bool tmpres = false;
                // Count+1 candidates for Count existing names means one is always free. With
                // X_REC1 and X_REC2 present, 1 and 2 are taken and X_REC3 (num 3) is chosen; with
                // only X_REC2 present, X_REC1 is chosen. Matching is exact and case-sensitive.
                for (int i = 0; i < _Elem.SourceItemList.Count + 1; i++)
                {
                    tmpres = false;
                    for (int j = 0; j < _Elem.SourceItemList.Count; j++)
                    {
                        if ((Name + (i + 1)) == _Elem.SourceItemList[j].Name.Value)
                        {
                            tmpres = true;
                            break;
                        }
                    }

                    if (!tmpres)
                    {
                        Name = Name + (i + 1);
                        num = i + 1;
                        break;
                    }
                }

                SI.Name.Value = Name;

                // A null OCStorage throws here; the catch logs it, returns false and adds nothing.
                SI.IpAddress.Value = _Elem.OCStorage.IpAddress.Value;

                SI.StorageID.Value = _Elem.OCStorage.ID.Value;

                //Choix du numero par defaut de la SI
                SI.Num.Value = (byte)num;

                _Elem.SourceItemList.Add(SI);
                ret = true;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

        /// <summary>
        /// Does nothing unless exactly one row is selected.
        /// </summary>
        private void DelCydaRiaRow()
        {
            try
            {
                if (gridCydaRia.SelectedRows.Count == 1)
                {
                    // The list entry is removed before the grid row because, once the row is gone,
                    // SelectedRows[0] no longer refers to it. The grid row is mapped back to its
                    // table position, which follows the order of m_CydaRiaElementList even when
                    // the grid is sorted.
                    m_CydaRiaElementList.RemoveAt(CydaRiaListIndex(gridCydaRia.SelectedRows[0]));

                    // Removing a bound row deletes its DataRow. A newly added row leaves the
                    // table, while a loaded row stays in it marked Deleted. That is why
                    // CydaRiaListIndex skips deleted rows.
                    gridCydaRia.Rows.Remove(gridCydaRia.SelectedRows[0]);
                    btn_CydaRia_Delete.Enabled = false;
                    btn_CydaRia_AddPort.Enabled = false;

                    m_CydaRiaChanged = true; //Force a save btn state to changed
                }
            }
            catch (Exception ex)
            {
                ZensaRo.MessageBox.Show(this, "Error" + "\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the row's position among non-deleted table rows, which equals its list index.
        /// For rows A, B (Deleted), C: A gives 0 and C gives 1. If the row is not found it returns
        /// -1, and RemoveAt(-1) then throws into DelCydaRiaRow's message box.
        /// </summary>
        private int CydaRiaListIndex(DataGridViewRow row)
        {
            DataRow dataRow = ((DataRowView)row.DataBoundItem).Row;
            int index = 0;
            foreach (DataRow r in m_DataViewCydaRia.Table.Rows)
            {
                if (r == dataRow)
                    return index;
                if (r.RowState != DataRowState.Deleted)
                    index++;
            }
            return -1;
        }

        /// <summary>
        /// [TR] Verifie la validite des donnees cydaria
        /// </summary>
        private bool ValidateCydaRia(bool Closing)
        {
            // ret starts true, so edit modes outside the four General modes skip every check and
            // pass.
            bool ret = true;
            DataView dataView = null;
            try
            {
                // Iterating the view follows display order, and a DataView leaves out deleted rows
                // by default, so removed servers are not checked.
                dataView = m_DataViewCydaRia;

                if ((m_EditMode == EditMode.General)
                    || (m_EditMode == EditMode.GeneralWithUseRunning)
                    || (m_EditMode == EditMode.GeneralWithIPDRunning)
                    || m_EditMode == EditMode.GeneralWithSynchroRunning)
                {
                    // Check Name lenght
                    ArrayList name = new ArrayList();
                    ArrayList address = new ArrayList();

                    // Stops at the first failing row. Closing only decides whether a message is
                    // shown; the returned result is the same either way.
                    for (int rows = 0; rows < dataView.Count; rows++)
                    {
                        //NAME
                        string tmpname = dataView[rows][1].ToString().Trim();

                        // Names are trimmed first, so " A " and "A" count as duplicates.
                        // ArrayList.Contains is case-sensitive, so "A" and "a" both pass.
                        if (tmpname.Length > 64)
                        {
                            if (Closing)
                                ZensaRo.MessageBox.Show(this, "Name parameter is limited to 64 char", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            ret = false;
                            break;
                        }

                        if (tmpname == string.Empty)
                        {
                            if (Closing)
                                ZensaRo.MessageBox.Show(this, "At least one of the 'CydaRia Servers' has no name. Please correct.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                            ret = false;
                            break;
                        }

                        if (!name.Contains(tmpname))
                            name.Add(tmpname);
                        else
                        {
                            if (Closing)
                                ZensaRo.MessageBox.Show(this, string.Format("The name: {0} in the 'CydaRia Server' is used more than once, it must be unique.", tmpname), "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                            ret = false;
                            break;
                        }

                        //ADDRESS
                        string tmpaddress = dataView[rows][2].ToString().Trim();

                        if (tmpaddress == string.Empty)
                        {
                            if (Closing)
                                ZensaRo.MessageBox.Show(this, "At least one of the 'CydaRia Servers' has no IpAddress. Please correct.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            ret = false;
                            break;
                        }

                        if (!address.Contains(tmpaddress))
                            address.Add(tmpaddress);
                        else
                        {
                            if (Closing)
                                ZensaRo.MessageBox.Show(this, string.Format("The IpAddress: {0} in the 'CydaRia Server' is used more than once, it must be unique.", tmpaddress), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            ret = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a null view, is shown and fails validation.
                ZensaRo.MessageBox.Show(this, "Error" + "\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = false;
            }

            return ret;
        }
        #endregion
        #endregion


    }
}
