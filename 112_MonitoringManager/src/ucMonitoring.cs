/*
 * A Windows Forms user control that shows monitoring data for one component, fetched through a
 * remoting object. It shows a name/value grid tab, one tab per named list, a message log and a
 * dropdown of commands to run. Each remote call runs on its own background thread, guarded by its
 * thread field, and the result comes back to the UI thread through BeginInvoke into SetData,
 * DoSetMessage, UpdatecbxComponent or SetFormText. On Load the control connects, which gets a
 * remote object and a session ID, then loads the component list and, in local mode, the grid and
 * messages. A one-second timer then drives auto refresh and, in remote mode, reloads the component
 * list every five ticks. An IOException from any remote call goes to ReleaseObject, which drops
 * the object and empties the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using RemotingManager;
using LorviDor;


namespace MonitoringManager
{
    public partial class ucMonitoring : UserControl
    {

        /// <summary>
        /// Counts timer ticks. In remote mode, when it reaches 5 the component list is reloaded and
        /// the counter is reset to 0 and then incremented to 1, so the next reload comes five ticks
        /// later.
        /// </summary>
        private int m_Counter = 0;
        /// <summary>
        /// Mirrors the message Auto Refresh checkbox; the timer tick reads it to decide whether to
        /// start a message fetch.
        /// </summary>
        private bool m_AutoRefreshMessage = false;
        /// <summary>
        /// Mirrors the grid Auto Refresh checkbox; the timer tick reads it to decide whether to
        /// start a grid fetch.
        /// </summary>
        private bool m_AutoRefreshGrid = false;

        /// <summary>
        /// Also hides the component selector panel on Load, makes the component-change handler
        /// ignore events and lets the refresh workers retitle the parent form.
        /// </summary>
        private bool m_IsLocal = false;                                // true : local process / false : XML remoting process

        /// <summary>
        /// Replaced by Connect and set to null by ReleaseObject and Dispose. The workers test it
        /// for null before their remote calls, so a null here means no fetch happens.
        /// </summary>
        private IMonitoringRemoteObject m_RemoteObject = null;         // remoting object (one by Host/Software/Port)               

        /// <summary>
        /// Last grid handed to SetData; the tab-change handler reloads the action dropdown from it
        /// when the Grid tab is selected.
        /// </summary>
        private IGrid m_CurrentGrid = null;
        /// <summary>
        /// Last lists handed to SetData; the tab-change handler looks up a list tab's commands here
        /// by the ID stored in the tab Tag.
        /// </summary>
        private ILists m_CurrentLists = null;

        // Host is "localhost" if m_IsLocal True
        internal bool IsLocal
        {
            // Setting this after Load has no effect on the selector panel, which Load shows or
            // hides once.
            get { return m_IsLocal; }
            set { m_IsLocal = value; }
        }
        private string m_Host = "";
        internal string Host
        {
            get { return m_Host; }
            set { m_Host = value; }
        }

        // Concatenation of Name_DirectorID_Title if m_IsLocal False (No Change)
        private string m_Software = "";
        internal string Software
        {
            get { return m_Software; }
            set { m_Software = value; }
        }

        /// <summary>
        /// Passed with m_Host to the remoting manager in Connect; only the remote constructor
        /// changes it.
        /// </summary>
        private int m_Port = 31013;

        // ID and Type of data to get
        private int m_ComponentID = -1;
        /// <summary>
        /// Sent with GetData, GetName and commands, and used by DoSetMessage to keep only this
        /// component's messages; it stays -1 until a constructor or the component dropdown sets it.
        /// </summary>
        internal int ComponentID
        {
            get { return m_ComponentID; }
            set { m_ComponentID = value; }
        }
        /// <summary>
        /// Passed to every GetData call; the Debug Mode checkbox switches it between Client and
        /// Debug.
        /// </summary>
        private MonitoringType m_MonitoringType = MonitoringType.Client;

        // Message waiting for client
        private int m_IDSession = -1;

        /// <summary>
        /// Log type handed to every exception log call in this control.
        /// </summary>
        private int m_LogType = 119;

        #region Thread handle

        /// <summary>
        /// Each thread field also works as a busy flag. A Refresh or Execute method starts a thread
        /// only while the field is null, and the worker sets it back to null in its finally block.
        /// At most one thread of each kind runs, and requests made meanwhile are dropped, not
        /// queued.
        /// </summary>
        private Thread m_ThreadGetData = null;                      // Data update    
        private Thread m_ThreadGetMessage = null;                   // Message update
        private Thread m_ThreadRefreshComponentList = null;             // Component list update 
        private Thread m_ThreadExecuteAction = null;                    // Execute Action

        #endregion

        #region Delegates

        /// <summary>
        /// These delegates carry worker results to UI-thread methods through BeginInvoke, because
        /// the controls may only be touched on the thread that created them.
        /// </summary>
        private delegate void delagateUpdatecbxComponent(bool _NewList, IMonitorableComponent[] list);
        private delegate void delegateDoSetMessage(object _Param);
        private delegate void delegateRename(string _Name);
        private delegate void delegateSetData(IGrid _Grid, ILists _Lists);

        #endregion

        // Modification in order to know the type of tab
        private enum ValueType
        {
            /// <summary>
            /// CreateNewTab stores the member name in the tab Tag and the tab-change handler
            /// compares against it, so renaming a member changes which tabs count as the grid tab.
            /// </summary>
            Grid = 1,
            List = 2
        }

        #region Constructor

        public ucMonitoring()
        {
            // Remote-style setup with the host set to localhost and the default port; no remote
            // object exists until Load calls Connect. The remoting manager is a shared instance,
            // so only the first control created initializes it in client mode.
            try
            {
                // Local LM
                
                // Host
                m_Host = "localhost";

                // Software IPDirector
                m_Software = "IpDirector";
                
                // Constructor
                InitializeComponent();

                // Start remoting manager in client mode
                if (!RemotingManager.RemotingManager.Instance.IsInitialized)
                {
                    RemotingManager.RemotingManager.Instance.Init(RemotingManager.RemotingManager.RemotingType.Client);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }   
        }

        /// <summary>
        /// Constructor use by local process
        /// </summary>
        /// <param name="_ID"></param>
        /// <param name="_Object"></param>
        public ucMonitoring(int _ID, IMonitoringRemoteObject _Object)
        {
            // Local mode fixes the component to _ID and stores the given object. Load still calls
            // Connect, which frees a session on this object and replaces it with one fetched from
            // the remoting manager using m_Host and m_Port.
            try
            {
                // Local LM
                m_IsLocal = true;

                // ID
                m_ComponentID = _ID;

                // Object remoting
                m_RemoteObject = _Object;

                // Constructor
                InitializeComponent();

                // Host object not used

                // Software object not used 

                // Start remoting manager in client mode
                if (!RemotingManager.RemotingManager.Instance.IsInitialized)
                {
                    RemotingManager.RemotingManager.Instance.Init(RemotingManager.RemotingManager.RemotingType.Client);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Constructor use by remote process (Admin GUI)
        /// </summary>
        /// <param name="_SoftwareName"></param>
        /// <param name="_Host"></param>
        /// <param name="_Port"></param>
        public ucMonitoring(string _SoftwareName, string _Host, int _Port)
        {
            // Remote mode: host and port decide where Connect looks for the remote object, and the
            // component is chosen later from the dropdown.
            try
            {
                // Port
                m_Port = _Port;

                // Host
                m_Host = _Host;

                // Software (name_Director_Title) ie : IpDirector_10.113.109.50_IP-Pro 2 : in order to identify the manger process (cf. CmDeviceID)
                m_Software = _SoftwareName;

                // Constructor
                InitializeComponent();

                // Start remoting manager in client mode
                if (!RemotingManager.RemotingManager.Instance.IsInitialized)
                {
                    RemotingManager.RemotingManager.Instance.Init(RemotingManager.RemotingManager.RemotingType.Client);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion


        /// <summary>
        /// Set the grid for the current component
        /// </summary>
        /// <param name="_Grid"></param>
        /// <param name="_Lists"></param>
        public void SetData(IGrid _Grid, ILists _Lists)
        {
            // Runs on the UI thread, posted by DoRefreshGrid. The current grid and lists are
            // stored before rendering, so the tab-change handler sees them even if rendering
            // throws. The grid is drawn first so it takes tab 0, then each list goes to the tab
            // that carries its name. Tabs for lists missing from the new data are left in place.
            try
            {
                m_CurrentGrid = _Grid;
                m_CurrentLists = _Lists;

                if (_Grid != null)
                {
                    SetDataGrid(_Grid);
                }
                // A null or empty Lists leaves the existing list tabs as they are.
                if (_Lists != null && _Lists.List.Count > 0)
                {
                    foreach (IList li in _Lists.List)
                    {
                        SetDataList(li);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Set the data grid
        /// </summary>
        /// <param name="_Grid"></param>
        private void SetDataGrid(IGrid _Grid)
        {
            // Decides between building the grid tab and refreshing it in place, by checking
            // whether tab 0 exists and is titled Grid.
            DataGridView dgv = null;

            try
            {
                // On the first call after the tabs were cleared, TabCount is 0, so a Grid tab is
                // added and, being the only tab, ends up at index 0, where later calls look for
                // it.
                if (_Grid != null)
                { 
                    // Check if it is the first action on the tab
                    if (tabControl1.TabCount == 0 || tabControl1.TabPages[0].Text != "Grid")
                    {
                        // Create the data grid
                        dgv = CreateNewDataGrid();

                        // Ajoute grid column
                        dgv.Columns.Add("Name", "Name");
                        // Two fixed columns: the Name column is sized to its displayed cells and
                        // the Value column fills the remaining width.
                        dgv.Columns.Add("Value", "Value");
                        dgv.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        dgv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        foreach (DataGridViewColumn dgvc in dgv.Columns)
                        {
                            // Sorting is off so row i always stays item i of ListValue, which the
                            // in-place refresh below relies on when it writes values by index.
                            dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
                        }

                        // Create a new tab
                        tabControl1.TabPages.Add(CreateNewTab(ValueType.Grid, -1, "Grid"));

                        // Add the datagrid on the tab
                        tabControl1.TabPages[0].Controls.Add(dgv);

                        // Add Action
                        SetActionList(_Grid);

                        // The action dropdown has just been loaded from the grid's commands; each
                        // item now becomes a read-only row with a centred value cell in the item's
                        // colour.
                        foreach (IGridItem item in _Grid.ListValue)
                        {
                            DataGridViewRow row = new DataGridViewRow();
                            row.ReadOnly = true;

                            // Create row
                            row.CreateCells(dgv, new object[] { item.Name, item.Value });
                            
                            row.Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            row.Cells[1].Style.BackColor = item.Color;

                            // The row's cells were created against this grid's columns, so the two
                            // values land in Name and Value by position.
                            dgv.Rows.Add(row);
                        }

                        // Bug 
                        if (dgv.Rows.Count > 0)
                            dgv.Rows[0].Selected = false;
                    }
                    else
                    {
                        // Get the dta grid
                        foreach (Control c in tabControl1.TabPages[0].Controls)
                        { 
                            // The grid is found by type among tab 0's controls.
                            if (c is DataGridView)
                            {
                                dgv = (DataGridView)c; break;
                            }
                        }

                        // If tab 0 holds no grid, the new data is dropped without an error.
                        if (dgv != null)
                        {
                            // Check if it the same grid
                            if (_Grid.ListValue.Count == dgv.Rows.Count)
                            {
                                // refresh values only
                                for (int i = 0; i < _Grid.ListValue.Count; i++)
                                {
                                    // Same row count is taken to mean the same rows in the same
                                    // order, so only value and colour are rewritten and names are
                                    // kept. Example: 4 items against 4 rows updates in place and
                                    // keeps scroll and selection; 5 items against 4 rows rebuilds.
                                    // The action list is not reloaded on this path.
                                    dgv.Rows[i].Cells[1].Value = _Grid.ListValue[i].Value;
                                    dgv.Rows[i].Cells[1].Style.BackColor = _Grid.ListValue[i].Color;
                                }
                            }
                            else                   // Change the data grid
                            {
                                // Rebuild path: all rows are replaced, so the scroll position and
                                // selection are lost.
                                dgv.Rows.Clear();

                                foreach (IGridItem item in _Grid.ListValue)
                                {
                                    DataGridViewRow row = new DataGridViewRow();
                                    row.ReadOnly = true;

                                    // Create row
                                    row.CreateCells(dgv, new object[] { item.Name, item.Value });

                                    row.Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    row.Cells[1].Style.BackColor = item.Color;

                                    dgv.Rows.Add(row);
                                }

                                // Bug
                                if (dgv.Rows.Count > 0)
                                    dgv.Rows[0].Selected = false;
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
        /// Set the list for the components
        /// </summary>
        /// <param name="_List"></param>
        private void SetDataList(IList _List)
        {

            // Receives the index returned by Columns.Add, used to set each new column's sizing.
            int iColumn;
            // Index of the selected row to restore after the rebuild; -1 means nothing to restore.
            int numRowSel = -1;
            // First visible row before the rebuild; -1 means keep the default scroll position.
            int numRowFisrtDisplayed = -1;

            TabPage tp = null;
            DataGridView dgv = null;

            try
            {
                #region Tab return

                // Search the tab for this component
                foreach (TabPage t in tabControl1.TabPages)
                {
                    // Tabs are matched by their text equal to the list name. There is no break, so
                    // if two tabs share the name, the last one is used.
                    if (t.Text == _List.Name)
                    {
                        tp = t;
                    }
                }

                #endregion

                #region create DataGrid / TabControl

                // not found : create tab and list
                if (tp == null)
                {
                    // Add tab
                    tabControl1.TabPages.Add(CreateNewTab(ValueType.List, _List.ID, _List.Name));
                    // Tabs are appended, so the new tab is the last page.
                    tp = tabControl1.TabPages[tabControl1.TabCount - 1];

                    // Create data grid
                    dgv = CreateNewDataGrid();

                    // Add columns in the data grid
                    foreach (string colName in _List.ColumnName)
                    {
                        // One column per name, sized to its displayed cells and not sortable; the
                        // last column is then set to fill the width.
                        iColumn = dgv.Columns.Add(colName, colName);
                        dgv.Columns[iColumn].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        dgv.Columns[iColumn].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    // Guard for a list with no column names; Count - 1 would otherwise be -1.
                    if (dgv.Columns.Count != 0)
                        dgv.Columns[dgv.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    // Add data grid on the tab
                    tp.Controls.Add(dgv);
                }
                else
                {
                    // found tab : clear list
                    // Get the DataGrid
                    foreach (Control c in tp.Controls)
                    {
                        // The scroll position and selection are read before Rows.Clear, because
                        // clearing discards both.
                        if (c is DataGridView)
                        {
                            dgv = (DataGridView)c;

                            #region Keep previous selection

                            if (dgv.Rows.Count > 0)
                            {
                                // Keep row selection
                                numRowFisrtDisplayed = dgv.FirstDisplayedScrollingRowIndex;

                                if (dgv.SelectedRows.Count > 0)
                                    numRowSel = dgv.SelectedRows[0].Index;
                            }

                            #endregion

                            // Clear the list
                            dgv.Rows.Clear();

                            // Only the first grid on the tab is used.
                            break;
                        }
                    }
                }
                #endregion

                #region Add the list

                // If the tab exists but holds no grid, dgv stays null and the list is not drawn.
                if (tp != null && dgv != null)
                {
                    // Each list item becomes one read-only row whose cells follow the order of its
                    // values, so they line up with the columns by position.
                    foreach (IListItem listItem in _List.ListValue)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        row.ReadOnly = true;

                        foreach (IItemBase item in listItem.ListValue)
                        {
                            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                            cell.Value = item.Value;
                            cell.Style.BackColor = item.Color;
                            // Every list cell uses a fixed-width font, so values of equal length
                            // line up in a column.
                            cell.Style.Font = new Font("Courier New", 8.25f, FontStyle.Regular);
                            row.Cells.Add(cell);
                        }

                        dgv.Rows.Add(row);
                    }

                    // Set row selection
                    if (numRowFisrtDisplayed != -1 && numRowFisrtDisplayed < dgv.Rows.Count)
                        dgv.FirstDisplayedScrollingRowIndex = numRowFisrtDisplayed;

                    // set sel
                    if (numRowSel != -1 && numRowSel < dgv.Rows.Count)
                    {
                        // bug select
                        dgv.Rows[0].Selected = false;
                        // The old selection is restored only if that index still exists. Example:
                        // row 7 was selected and the new list has 10 rows, so row 7 is selected
                        // again; with 5 rows nothing is restored.
                        dgv.Rows[numRowSel].Selected = true;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Fill the already created list
        /// </summary>
        /// <param name="_ListCommand"></param>
        private void SetActionList(IListCommand _ListCommand)
        {
            // Replaces the dropdown contents with the given commands and selects the first one, so
            // Execute has a command ready. An empty command list leaves the dropdown with nothing
            // selected.
            try
            {
                cbxAction.Items.Clear();
                foreach (ICommand command in _ListCommand.ListCommand)
                {
                    cbxAction.Items.Add(command);
                }
                if (cbxAction.Items.Count != 0)
                    cbxAction.SelectedItem = cbxAction.Items[0];     // bug si pas d'item
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Create and add tabPage on the tab control
        /// </summary>
        /// <param name="_Type">Grid or Ist Data</param>
        /// <param name="_ID">ID in case of list</param>
        /// <param name="_Name">Name in case of list</param>
        /// <returns></returns>
        private TabPage CreateNewTab(ValueType _Type, int _ID, string _Name)
        {
            // The Tag is built as type name, '#', then ID, e.g. List#12 for a list with ID 12 and
            // Grid#-1 for the grid; the tab-change handler splits it on '#'. If construction
            // throws, null is returned.
            TabPage tpOut = null;

            try
            {
                tpOut = new TabPage(_Name);                     // Create TabPage
                tpOut.Tag = _Type.ToString() + "#" + _ID;        // Set type
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return tpOut;
        }

        /// <summary>
        /// Create a Data grid with specific properties
        /// </summary>
        /// <returns></returns>
        private DataGridView CreateNewDataGrid()
        {
            // Single selection with full-row select means SelectedRows holds at most one row,
            // which ExecuteAction and SetDataList read as SelectedRows[0]. Users cannot add or
            // delete rows, so the row count always matches the data.
            DataGridView dgvOut = null;

            try
            {
                // Create data grid
                dgvOut = new DataGridView();
                dgvOut.Dock = DockStyle.Fill;
                dgvOut.AllowDrop = false;
                dgvOut.AllowUserToAddRows = false;
                dgvOut.AllowUserToDeleteRows = false;
                dgvOut.AllowUserToOrderColumns = false;
                dgvOut.AllowUserToResizeColumns = true;
                dgvOut.AllowUserToResizeRows = false;
                dgvOut.AutoSize = true;
                dgvOut.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                dgvOut.MultiSelect = false;
                dgvOut.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgvOut.RowHeadersVisible = false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return dgvOut;
        }

        #region Thread

        /// <summary>
        /// Execute the command
        /// </summary>
        private void ExecuteAction()
        {
            // The selected command is cloned so the worker thread gets its own object to fill in.
            // If nothing is selected, the cast of null makes Clone throw; that is logged and
            // nothing runs. If the current tab's grid has a selected row, its index and cell texts
            // are attached to the command.
            DataGridView dgv = null;
            try
            {
                // Check the current action
                ICommand iCmd = (ICommand)((ICommand)cbxAction.SelectedItem).Clone();
                if (tabControl1 != null && tabControl1.SelectedTab != null)
                {

                    // Get the selected datagrid
                    foreach (Control c in tabControl1.SelectedTab.Controls)
                    {
                        if (c is DataGridView)
                        {
                            dgv = (DataGridView)c; break;
                        }
                    }
                    // Update the selected Row Index
                    if (dgv != null && dgv.SelectedRows.Count > 0)
                    {
                        iCmd.NumRow = dgv.SelectedRows[0].Index;

                        // contect the row data
                        List<string> lData = new List<string>();
                        foreach (DataGridViewCell c in dgv.SelectedRows[0].Cells)
                        {
                            // Cell values are turned into strings in column order; a cell with a
                            // null value throws here, and the whole action is logged and skipped.
                            lData.Add(c.Value.ToString());
                        }

                        iCmd.RowData = lData.ToArray();
                    }
                }
                // Execute the action with the command
                if (m_ThreadExecuteAction == null)
                {
                    // The arguments travel as an object array of session ID, component ID and
                    // command, in the order DoExecuteAction unpacks them. A click while a previous
                    // command is still running is ignored.
                    m_ThreadExecuteAction = new Thread(DoExecuteAction, 1024 * 10);
                    m_ThreadExecuteAction.Start(new object[] { m_IDSession, m_ComponentID, iCmd});
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Worker for ExecuteAction: unpacks the array and runs the command remotely. An
        /// IOException is treated as a lost connection and goes to ReleaseObject; other errors are
        /// only logged.
        /// </summary>
        private void DoExecuteAction(object _Obj)
        {
            try
            {
                // check error remoting
                try
                {
                    m_RemoteObject.ExecuteCommand((int)((object[])_Obj)[0], (int)((object[])_Obj)[1], (ICommand)((object[])_Obj)[2]);
                }
                catch (System.IO.IOException)
                {
                    // release object remoting
                    ReleaseObject();
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            finally
            {
                // Clearing the field in finally lets the next Execute start a thread, even after a
                // failure.
                m_ThreadExecuteAction = null;
            }
        }

        /// <summary>
        /// Refresh the data grid
        /// </summary>
        private void RefreshGrid()
        {
            try
            {
                if (m_ThreadGetData == null)
                {
                    // Thread with a 10 KB stack, the same size every worker in this control uses.
                    m_ThreadGetData = new Thread(DoRefreshGrid, 1024 * 10);
                    m_ThreadGetData.Start();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Worker for RefreshGrid. Empty Grid and Lists objects are passed by ref so GetData can
        /// fill or replace them. The result is posted to SetData, so the controls are changed only
        /// on the UI thread. In local mode the component's remote name is also fetched to title the
        /// parent form.
        /// </summary>
        private void DoRefreshGrid()
        {
            try
            {
                // check error remoting
                try
                {
                    if (m_RemoteObject != null)
                    {
                        // Remoting method
                        IGrid iGrid = new MonitoringManager.Grid();
                        ILists iLists = new Lists();

                        // Uses the current component ID and monitoring type, so a Debug Mode
                        // toggle takes effect at the next fetch.
                        m_RemoteObject.GetData(m_ComponentID, m_MonitoringType, ref iGrid, ref iLists);

                        // invoke
                        this.BeginInvoke(new delegateSetData(SetData), new object[] { iGrid, iLists});

                        // Only in local mode, and only when the control sits on a form, is the
                        // form title kept in step with the component name.
                        if (m_IsLocal && this.ParentForm != null)
                        {
                            // Remoting method
                            string name = m_RemoteObject.GetName(m_ComponentID);

                            // invoke
                            this.BeginInvoke(new delegateRename(SetFormText), new object[] { name });
                        }
                    }
                }
                catch (System.IO.IOException)
                {
                    // release object remoting
                    ReleaseObject();
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            finally
            {
                // Resetting the field in finally lets the timer or the button start the next
                // fetch, even after an error.
                m_ThreadGetData = null;
            }
        }
        /// <summary>
        /// Assigns the title only when it differs, so repeated refreshes with an unchanged name do
        /// not rewrite the form text.
        /// </summary>
        private void SetFormText(string _Name)
        {
            try
            {
                if (this.ParentForm.Text != _Name)
                {
                    this.ParentForm.Text = _Name;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Refresh the message view (grid used by this component)
        /// </summary>
        private void RefreshMessage()
        {
            try
            {
                if (m_ThreadGetMessage == null)
                {
                    // Starts a message fetch only if none is running; otherwise the request is
                    // dropped.
                    m_ThreadGetMessage = new Thread(DoRefreshMessage, 1024 * 10);
                    m_ThreadGetMessage.Start();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Worker for RefreshMessage: asks whether messages wait for this session and only then
        /// fetches them. In local mode it also refreshes the form title, like the grid worker.
        /// </summary>
        private void DoRefreshMessage()
        {
            try
            {
                // check error remoting
                try
                {
                    if (m_RemoteObject != null)
                    {
                        IMessage[] iTab;

                        // Remoting method
                        if (m_RemoteObject.IsMessageWaiting(m_IDSession))
                        {
                            iTab = m_RemoteObject.GetMessageWaiting(m_IDSession);
                            if (iTab != null)
                            {
                                // The array is wrapped in an object array so BeginInvoke passes it
                                // as the single _Param argument, not as separate arguments.
                                this.BeginInvoke(new delegateDoSetMessage(DoSetMessage), new object[] { iTab });
                            }
                        }

                        if (m_IsLocal && this.ParentForm != null)
                        {
                            // Remoting method
                            string name = m_RemoteObject.GetName(m_ComponentID);

                            // invoke
                            this.BeginInvoke(new delegateRename(SetFormText), new object[] { name });
                        }
                    }
                }
                catch (System.IO.IOException)
                {
                    // Realease object
                    ReleaseObject();
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            finally
            {
                m_ThreadGetMessage = null;
            }
        }
        /// <summary>
        /// Set the message in the message grid view
        /// </summary>
        /// <param name="_Param"></param>
        private void DoSetMessage(object _Param)
        {
            // Keeps only messages whose component ID matches the current one; the others fetched
            // for the session are dropped. Each kept message is inserted at row 0, so within a
            // batch [A, B] the rows read B then A, above all older rows.
            try
            {
                IMessage[] iTab = (IMessage[])(_Param);

                foreach (IMessage mess in iTab)
                {
                    // Filter the concerned messages
                    if (mess.IDComponent == m_ComponentID)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        row.ReadOnly = true;

                        DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();

                        // ID
                        cell.Value = mess.ID;
                        cell.Style.BackColor = mess.Color;
                        row.Cells.Add(cell);

                        // Time
                        cell = new DataGridViewTextBoxCell();
                        // Day-month-year with hours to seconds and four fractional digits,
                        // separated by colons.
                        cell.Value = mess.Time.ToString("dd-MM-yyyy HH:mm:ss:ffff");
                        cell.Style.BackColor = mess.Color;
                        row.Cells.Add(cell);

                        // Value
                        cell = new DataGridViewTextBoxCell();
                        cell.Value = mess.Value;
                        cell.Style.BackColor = mess.Color;
                        row.Cells.Add(cell);

                        // Add row
                        dgvMessage.Rows.Insert(0, row);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Refresh the component list
        /// </summary>
        private void RefreshComponentList(bool _NewList)
        {
            try
            {
                // The flag tells the UI step whether to keep the current selection; it is passed
                // as the thread start argument.
                if (m_ThreadRefreshComponentList == null)
                {
                    m_ThreadRefreshComponentList = new Thread(DoRefreshComponentList, 1024 * 10);
                    m_ThreadRefreshComponentList.Start(_NewList);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Worker for RefreshComponentList: fetches the component list and posts it, with the flag,
        /// to UpdatecbxComponent. A null list leaves the dropdown untouched.
        /// </summary>
        private void DoRefreshComponentList(object param)
        {
            try
            {
                bool bNew = (bool)param;

                // check error remoting
                try
                {
                    if (m_RemoteObject != null)
                    {
                        // Get the name action
                        IMonitorableComponent[] list = m_RemoteObject.GetComponentList();
                        if (list != null)
                        {
                            this.BeginInvoke(new delagateUpdatecbxComponent(UpdatecbxComponent), new object[] { bNew,  list});
                        }
                    }
                }
                catch (System.IO.IOException)
                {
                    // release object remoting
                    ReleaseObject();
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
            finally
            {
                m_ThreadRefreshComponentList = null;
            }
        }
        /// <summary>
        /// The selection handler is detached during the refill, so clearing and reselecting do not
        /// clear the tabs and start new fetches. With _NewList true nothing is selected afterwards,
        /// so the user must pick a component. With false, the previous component is reselected by
        /// ID; if it is gone, nothing is selected.
        /// </summary>
        private void UpdatecbxComponent(bool _NewList, IMonitorableComponent[]list )
        {
            IMonitorableComponent iSelComponent = null;
            try
            {
                cbxComponent.SelectedIndexChanged -= new EventHandler(cbxComponent_SelectedIndexChanged);

                // Keep selected item
                if (!_NewList)
                {
                    iSelComponent = (IMonitorableComponent)cbxComponent.SelectedItem;
                }
                
                // clear
                cbxComponent.Items.Clear();
                foreach (IMonitorableComponent component in list)
                { cbxComponent.Items.Add(component); }

                // Set previous item selected
                if (!_NewList && iSelComponent != null)
                {
                    foreach (Object o in cbxComponent.Items)
                    {
                        // Matching by ID, because the refreshed list holds new objects that are
                        // not the ones selected before.
                        if (((IMonitorableComponent)o).ID == iSelComponent.ID)
                        {
                            cbxComponent.SelectedItem = o;
                        }
                    }
                }

                // Reattached on the success path only; if an exception is logged above, the
                // handler stays detached.
                cbxComponent.SelectedIndexChanged += new EventHandler(cbxComponent_SelectedIndexChanged);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion
        
        /// <summary>
        /// Connect
        /// </summary>
        internal void Connect()
        {
            // Clears messages, tabs and actions, frees the old session, then gets a remote object
            // for m_Host and m_Port under the name MonitorManager. It then asks that object for
            // the session ID used by message calls and commands. If no object is returned,
            // m_IDSession keeps its old value.
            try
            {
                // Clear
                dgvMessage.Rows.Clear();
                tabControl1.TabPages.Clear();
                cbxAction.Items.Clear();
                
               
                // free object
                if (m_RemoteObject != null)
                {
                    // Remoting method
                    m_RemoteObject.FreeIDSession(m_IDSession);
                    // Dropped before the new lookup, so if GetObject throws, the control is left
                    // with no remote object.
                    m_RemoteObject = null;
                }

                // Get remoting object
                m_RemoteObject = (IMonitoringRemoteObject)RemotingManager.RemotingManager.Instance.GetObject(m_Host, m_Port, "MonitorManager", true, typeof(IMonitoringRemoteObject));
                
                // Update name and get session ID
                if (m_RemoteObject != null)
                {
                    // Remoting method
                    m_IDSession = m_RemoteObject.GetIDSession();
                }
                   
            
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Release Object
        /// </summary>
        internal void ReleaseObject()
        {
            try
            {
                // Cleared at once on the calling thread, which may be a worker, so workers that
                // check the field next skip their remote calls. The method then posts itself to
                // the UI thread to empty the controls; on that second pass InvokeRequired is
                // false.
                m_RemoteObject = null;
                if (this.InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(ReleaseObject));
                    return;
                }
                cbxComponent.Items.Clear();
                while (tabControl1.TabPages.Count > 0)
                {
                    // Pages are removed one at a time from index 0 until none remain.
                    tabControl1.TabPages.RemoveAt(0);
                }
                cbxAction.Items.Clear();
                dgvMessage.Rows.Clear();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }
        #region Events

        private void ucMonitoring_Load(object sender, EventArgs e)
        {
            // Connect runs synchronously before any fetch thread starts, so the workers see the
            // new object and session. In remote mode the grid and messages wait for the user to
            // pick a component.
            try
            {
                // local : select panel invisible
                pnlSelect.Visible = !m_IsLocal;

                // Connect
                Connect();

                // Refresh list components
                RefreshComponentList(true);

                // local : update data 
                if (m_IsLocal)
                {
                    // Refresh the grid
                    RefreshGrid();
                
                    // Refresh message
                    RefreshMessage();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void cbxHost_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!m_IsLocal)
                {
                }
                
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void cbxSoftware_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reconnects and reloads the component list as a new list, so no component stays
                // selected.
                if (!m_IsLocal)
                {
                    // Connect
                    Connect();

                    // Refresh list components
                    RefreshComponentList(true);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void cbxComponent_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The tabs and messages of the previous component are cleared before the new ID is
                // set and fetched; SetDataGrid then rebuilds the Grid tab at index 0. If no item
                // is selected, reading its ID throws and the error is logged.
                if (!m_IsLocal)
                {
                    // Clear tabControl
                    tabControl1.TabPages.Clear();

                    // Refresh grid
                    m_ComponentID = ((IMonitorableComponent)cbxComponent.SelectedItem).ID;

                    // clear message
                    dgvMessage.Rows.Clear();
                    
                    // Refresh the grid
                    RefreshGrid();

                    // Refresh Message
                    RefreshMessage();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Runs once a second on the UI thread. Each refresh is skipped if its worker is still
        /// busy.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            try
            {
                // Refresh grid
                if (m_AutoRefreshGrid)
                {
                    RefreshGrid();
                }

                if (m_AutoRefreshMessage)
                {
                    RefreshMessage();
                }

                // Example: the counter reaches 5 on a tick, so the list is reloaded keeping the
                // current selection, and the counter ends that tick at 1.
                if (!m_IsLocal && m_Counter == 5)     // 5 s
                {
                    RefreshComponentList(false);
                    m_Counter = 0;
                }
                m_Counter++;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void tabControl1_TabIndexChanged(object sender, EventArgs e)
        {
            TabPage tp = null;

            try
            {
                // The dropdown is cleared first, so it shows no commands when the tab cannot be
                // matched to data.
                cbxAction.Items.Clear();
                if (tabControl1.SelectedIndex >= 0)
                {
                    tp = tabControl1.TabPages[tabControl1.SelectedIndex];
                }
                if (tp != null)
                {
                    // Parses the Tag written by CreateNewTab. Grid#-1 loads the grid's commands;
                    // List#12 loads the commands of the list with ID 12 in m_CurrentLists.
                    string mess = tp.Tag.ToString();
                    string[] tabMessage;

                    // create message
                    tabMessage = mess.Split(new char[] { '#' });
                    if (tabMessage[0] == ValueType.Grid.ToString())
                    {
                        SetActionList(m_CurrentGrid);
                    }
                    else
                    {
                        IList data = null;

                        foreach (IList li in m_CurrentLists.List)
                        {
                            // IDs are compared as text, because the Tag holds the ID as a string.
                            if (li.ID.ToString() == tabMessage[1])
                            {
                                data = li; break;
                            }
                        }
                        if (data != null)
                        { SetActionList(data); }

                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void btnExecute_Click(object sender, EventArgs e)
        {
            try
            {
                // execute action           
                ExecuteAction();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void btnClearMessage_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the message view is emptied; messages already fetched are not fetched
                // again.
                dgvMessage.Rows.Clear();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void btnRefreshMessage_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshMessage();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void btnRefreshGrid_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshGrid();
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void chkAutoRefreshMessage_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // While auto refresh is on, the timer fetches messages each second, so the manual
                // button is disabled.
                m_AutoRefreshMessage = chkAutoRefreshMessage.Checked;
                if (m_AutoRefreshMessage)
                {
                    btnRefreshMessage.Enabled = false;
                }
                else
                {
                    btnRefreshMessage.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        private void chkAutoRefreshGrid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // While auto refresh is on, the timer fetches the grid each second, so the manual
                // button is disabled.
                m_AutoRefreshGrid = chkAutoRefreshGrid.Checked;
                if (m_AutoRefreshGrid)
                {
                    btnRefreshGrid.Enabled = false;
                }
                else
                {
                    btnRefreshGrid.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void chkDebugModeGrid_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only changes the type sent with the next GetData; the grid is not fetched again
                // here.
                if (chkDebugModeGrid.Checked)
                {
                    m_MonitoringType = MonitoringType.Debug;
                }
                else
                {
                    m_MonitoringType = MonitoringType.Client;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion


        /// <summary>
        /// Override of Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The remote session is freed before base disposal. A failure of that remote call is
            // logged, so the designer components are still disposed.
            try
            {
                if (m_RemoteObject != null)
                {

                    // Remoting method
                    m_RemoteObject.FreeIDSession(m_IDSession);
                    m_RemoteObject = null;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
