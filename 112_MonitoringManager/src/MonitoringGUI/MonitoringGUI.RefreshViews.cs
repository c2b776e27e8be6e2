/*
 * Drives the monitoring form's per-application views. The button handlers call SetView, which
 * records the chosen application in m_SoftwareType and m_currentApplication, swaps the tab pages,
 * and starts a refresh when the current client reports a database connection. Each Refresh* method
 * starts at most one background thread per application, guarded by a thread field that the worker
 * clears in finally. The worker fetches a remote monitoring object for the client's IP and port,
 * finds a component ID by name, pulls a grid and lists with GetData, and BeginInvokes a Set*
 * method back onto the UI thread. For the synchro view, SetSynchroData routes each named list to a
 * method that fills one DataGridView, and SetSynchroDataGrid colours text boxes and labels from
 * name/value items.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Threading;

using CLog = Log.CLog;
using RemoteProtocol;
using MonitoringConnection;
using RemotingManager;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using LorviDor;

#endregion

namespace MonitoringManager.MonitoringGUI
{
    /// <summary>
    /// Monitoring GUI
    /// </summary>
    public partial class MonitoringGUI : Form
    {
        #region Private Method

        private string GetLocalIp()
        {
            string ipAdd = "";
            try
            {
                IPHostEntry _TorbetorHost = Dns.GetHostByName(Dns.GetHostName());
                System.Net.IPAddress[] _LocalIpAdrlList = _TorbetorHost.AddressList;

                //test ipaddress
                if (_LocalIpAdrlList.Length > 0)
                {
                    // Only index 0 is used, so on a host with several interfaces the result
                    // depends on the order in which the resolver lists them.
                    ipAdd = _LocalIpAdrlList[0].ToString();
                }
                else
                {
                    ipAdd = "127.0.0.1";
                    CLog.Log.AddError(m_LogType, "Error to get the interface");
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return ipAdd;
            
        }

        ///////////////////////////
        /// Get client with IP
        ///////////////////////////
        private MonitoringClient GetClient(string _machineIp)
        {
            // Linear search of m_MonitoringServer.MonitoringClientList for a client whose
            // MachineIP equals the given string with ordinal, case-sensitive equality. The result
            // stays null when nothing matches, when the list is empty, or when reading the list
            // throws; in the last case the exception is logged.
            MonitoringClient _client = null;

            try
            {
                for (int i = 0; i < m_MonitoringServer.MonitoringClientList.Count; i++)
                {
                    MonitoringClient _type = m_MonitoringServer.MonitoringClientList[i];
                    if (_type.MachineIP == _machineIp)
                    {
                        _client = _type;
                        // The break keeps the first match, so if two clients share an IP the later
                        // one is never returned.
                        break;
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }

            return _client;
        }

        #endregion

        #region Events Methods
        //////////////////////////////
        /// Click routing button to show routing data
        //////////////////////////////
        private void btnRouting_Click(object sender, EventArgs e)
        {
            try
            {
                // The button only selects the view. SetView decides whether data is fetched, and
                // it catches and logs its own exceptions.
                SetView(IPDirectorInfos.SoftwareType.ROUTING);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }

        }

        /// <summary>
        /// Switches the tab control to the pages of one application and records the choice in
        /// m_SoftwareType and m_currentApplication; btnRefresh_Click later reads the latter to pick
        /// its refresh method. Data is fetched automatically only when the current client's status
        /// for that application equals IPC_DATABASE_CONNECT. Otherwise the pages keep whatever they
        /// last displayed. Any software type not listed leaves the control with no pages.
        /// </summary>
        private void SetView(IPDirectorInfos.SoftwareType _appli)
        {
            try
            {
                switch (_appli)
                {
                    case IPDirectorInfos.SoftwareType.ROUTING:

                        m_SoftwareType = IPDirectorInfos.SoftwareType.ROUTING;
                        m_currentApplication = ApplicationList.Routing;
                        // Clearing before adding keeps the previous application's pages from
                        // staying next to the new ones, and makes the tab order the order of the
                        // Add calls.
                        tabMonitoring.TabPages.Clear();
                        tabMonitoring.TabPages.Add(pageRoutingGal);
                        tabMonitoring.TabPages.Add(pageRoutingPCLink);
                        tabMonitoring.TabPages.Add(pageRoutingXTLink);
                        tabMonitoring.TabPages.Add(PageRoutingAppli);
                        tabMonitoring.TabPages.Add(pageRoutingErrors);

                        // If m_currentClient is null, this line throws after the fields and tab
                        // pages have already been switched. The catch below logs the exception,
                        // and no refresh starts.
                        if (m_currentClient.RoutageConfig.Status == EnumStatus.IPC_DATABASE_CONNECT)
                            RefreshRoutingData();

                        break;

                    case IPDirectorInfos.SoftwareType.SYNCHRO_DB:

                        m_SoftwareType = IPDirectorInfos.SoftwareType.SYNCHRO_DB;
                        m_currentApplication = ApplicationList.SynchroDB;
                        tabMonitoring.TabPages.Clear();
                        tabMonitoring.TabPages.Add(pageSyncGeneral);
                        tabMonitoring.TabPages.Add(pageSyncShareLsm);
                        tabMonitoring.TabPages.Add(pageSyncDirEngine);
                        tabMonitoring.TabPages.Add(pageSyncSDTINetwork);
                        tabMonitoring.TabPages.Add(pageSyncXmlUnit);
                        // The synchro status comes from SynchroDBConfig.Status. The scheduler case
                        // below reads IPSchedulerStatus directly on the client instead of from a
                        // config object.
                        if (m_currentClient.SynchroDBConfig.Status == EnumStatus.IPC_DATABASE_CONNECT)
                            RefreshSynchroData();
                        break;


                    case IPDirectorInfos.SoftwareType.IPSCHEDULER:

                        m_SoftwareType = IPDirectorInfos.SoftwareType.IPSCHEDULER;
                        m_currentApplication = ApplicationList.Scheduler;
                        tabMonitoring.TabPages.Clear();
                        tabMonitoring.TabPages.Add(pageSchedulerGal);
                        tabMonitoring.TabPages.Add(pageSchedulerRunningJob);
                        tabMonitoring.TabPages.Add(pageSchedulerExistingJob);
                        if (m_currentClient.IPSchedulerStatus == EnumStatus.IPC_DATABASE_CONNECT)
                            RefreshIpSchedulerData();
                        break;


                    case IPDirectorInfos.SoftwareType.VTRENGINE:

                        m_SoftwareType = IPDirectorInfos.SoftwareType.VTRENGINE;
                        m_currentApplication = ApplicationList.VTREngine;
                        tabMonitoring.TabPages.Clear();
                        tabMonitoring.TabPages.Add(pageVtrEngineGeneral);
                        tabMonitoring.TabPages.Add(pageVTRList);
                        if (m_currentClient.VtrEngineConfig.Status == EnumStatus.IPC_DATABASE_CONNECT)
                            RefreshVtrData();
                        break;

                    default:
                        // Any other type ends with an empty tab control, and the recorded
                        // application fields keep their previous values.
                        tabMonitoring.TabPages.Clear();
                        break;
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        private void btnSynchro_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the routing button, selecting the synchro database pages.
                SetView(IPDirectorInfos.SoftwareType.SYNCHRO_DB);
                
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }


        private void btnScheduler_Click(object sender, EventArgs e)
        {
            try
            {
                // Selects the scheduler pages through SetView.
                SetView(IPDirectorInfos.SoftwareType.IPSCHEDULER);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }


        private void btnVTR_Click(object sender, EventArgs e)
        {
            try
            {
                // Selects the VTR engine pages through SetView.
                SetView(IPDirectorInfos.SoftwareType.VTRENGINE);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        private void btnDriveDetection_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the interface and then re-fetches data for whichever application SetView last
        /// selected, without the connection-status check that SetView applies. The Refresh* calls
        /// only start worker threads. As a result, InitGeneralInfo and RefreshPingList run before
        /// the new application data arrives, and the Set* methods fill the views later on the UI
        /// thread.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {

            try
            {
                // ClearInterface runs before the switch, so the views are emptied even when a
                // fetch for that application is already running and the Refresh* call below starts
                // nothing.
                ClearInterface();
                switch (m_currentApplication)
                {
                    case ApplicationList.SynchroDB:
                        RefreshSynchroData();
                        break;
                    case ApplicationList.Routing:
                        RefreshRoutingData();
                        break;
                    case ApplicationList.Scheduler:
                        RefreshIpSchedulerData();
                        break;
                    case ApplicationList.VTREngine:
                        RefreshVtrData();
                        break;
                    case ApplicationList.DriveDetection:
                        break;

                }

                // Runs right after the worker thread has been started, not after its data has
                // arrived.
                InitGeneralInfo();
                RefreshPingList();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Starts DoRefreshSynchroData on a new thread with a maximum stack size of 10240 bytes,
        /// but only when m_ThreadRefreshSyncho is null. The worker resets that field in its finally
        /// block. Clicking refresh while a fetch is in progress is therefore ignored rather than
        /// queued, and a new fetch is allowed once the previous one ends, whether it succeeded or
        /// failed.
        /// </summary>
        private void RefreshSynchroData()
        {
            try
            {
                if (m_ThreadRefreshSyncho == null)
                {
                    m_ThreadRefreshSyncho = new Thread(DoRefreshSynchroData, 10240);
                    m_ThreadRefreshSyncho.Start();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Runs on the worker thread. It connects to the remote IMonitoringRemoteObject published
        /// as "MonitorManager" at the current client's MachineIP, on the port
        /// MonitoringServer.GetMonitoringPort gives for SYNCHRO_DB and the client's DataBase. It
        /// then looks up the component ID, requests that component's grid and lists, and hands them
        /// to SetSynchroData on the UI thread. Any failure in the remote calls is logged, and
        /// nothing on screen changes.
        /// </summary>
        private void DoRefreshSynchroData()
        {
            try
            {
                int _Id = 0;
                // With no current client the method does nothing except clear the thread field in
                // finally.
                if (m_currentClient != null)
                {
                    IMonitoringRemoteObject monitoringClient = (IMonitoringRemoteObject)RemotingManager.RemotingManager.Instance.GetObject(m_currentClient.MachineIP, MonitoringServer.GetMonitoringPort(IPDirectorInfos.SoftwareType.SYNCHRO_DB, m_currentClient.DataBase), "MonitorManager", true, typeof(IMonitoringRemoteObject));
                    IMonitorableComponent[] _ListComponent = monitoringClient.GetComponentList();

                    if (_ListComponent != null)
                    {
                        // Every component is checked, and the last one whose Name equals the
                        // SynchroDB enum text wins. If none matches, _Id stays 0 and GetData is
                        // still called with ID 0.
                        foreach (IMonitorableComponent _component in _ListComponent)
                            if (_component.Name == ApplicationList.SynchroDB.ToString()) _Id = _component.ID;
                    }
                    // Fresh containers are passed by ref, so GetData may replace them. The
                    // BeginInvoke below receives whatever the two references hold after the call.
                    IGrid _dataGrid = new Grid();
                    ILists _dataList = new Lists();

                    monitoringClient.GetData(_Id, MonitoringType.Client, ref _dataGrid, ref _dataList);
                    SetSynchroDatadelegate _refreshDataDelegate = new SetSynchroDatadelegate(this.SetSynchroData);
                    // BeginInvoke queues SetSynchroData on the thread that owns the form and
                    // returns at once, so the worker finishes and clears its field without waiting
                    // for the grids to be filled. The array is passed to the delegate in element
                    // order, and SetSynchroData takes the lists first and the grid second.
                    this.BeginInvoke(_refreshDataDelegate, new object[] { _dataList, _dataGrid });
                    monitoringClient = null;

                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                // Cleared in finally so that the guard in RefreshSynchroData reopens after both
                // success and failure.
                m_ThreadRefreshSyncho = null;
            }
        }

        /// <summary>
        /// Same single-thread guard as RefreshSynchroData, using m_ThreadRefreshRouting and
        /// DoRefreshRoutingData.
        /// </summary>
        private void RefreshRoutingData()
        {
            try
            {
                if (m_ThreadRefreshRouting == null)
                {
                    m_ThreadRefreshRouting = new Thread(DoRefreshRoutingData, 10240);
                    m_ThreadRefreshRouting.Start();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Same fetch sequence as DoRefreshSynchroData, but on the ROUTING port. The component is
        /// looked up by the RoutingMonitoring name, not by Routing, which is the value SetView
        /// stores in m_currentApplication.
        /// </summary>
        private void DoRefreshRoutingData()
        {
            try
            {
                int _Id = 0;
                if (m_currentClient != null)
                {
                    IMonitoringRemoteObject monitoringClient = (IMonitoringRemoteObject)RemotingManager.RemotingManager.Instance.GetObject(m_currentClient.MachineIP, MonitoringServer.GetMonitoringPort(IPDirectorInfos.SoftwareType.ROUTING, m_currentClient.DataBase), "MonitorManager", true, typeof(IMonitoringRemoteObject));
                    IMonitorableComponent[] _ListComponent = monitoringClient.GetComponentList();


                    if (_ListComponent != null)
                    {
                        foreach (IMonitorableComponent _component in _ListComponent)
                            if (_component.Name == ApplicationList.RoutingMonitoring.ToString()) _Id = _component.ID;
                    }
                    IGrid _dataGrid = new Grid();
                    ILists _dataList = new Lists();

                    monitoringClient.GetData(_Id, MonitoringType.Client, ref _dataGrid, ref _dataList);
                    SetRoutingDatadelegate _refreshDataDelegate = new SetRoutingDatadelegate(this.SetRoutingData);
                    // This array holds the grid before the list, the reverse of the synchro
                    // worker. BeginInvoke hands the elements to SetRoutingData in that order.
                    this.BeginInvoke(_refreshDataDelegate, new object[] { _dataGrid, _dataList });
                    monitoringClient = null;

                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                // Reopens the RefreshRoutingData guard whatever the outcome of the fetch.
                m_ThreadRefreshRouting = null;
            }

        }

        /// <summary>
        /// Single-thread guard on m_ThreadRefreshScheduler, following the same rules as the other
        /// Refresh* methods.
        /// </summary>
        private void RefreshIpSchedulerData()
        {
            try
            {
                if (m_ThreadRefreshScheduler == null)
                {
                    m_ThreadRefreshScheduler = new Thread(DoRefreshIpSchedulerData, 10240);
                    m_ThreadRefreshScheduler.Start();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Fetches from the IPSCHEDULER port, matches the component named Scheduler (last match
        /// wins, 0 if none), and posts the grid and then the list to SetIpSchedulerData.
        /// </summary>
        private void DoRefreshIpSchedulerData()
        {
            try
            {
                int _Id = 0;
                if (m_currentClient != null)
                {
                    IMonitoringRemoteObject monitoringClient = (IMonitoringRemoteObject)RemotingManager.RemotingManager.Instance.GetObject(m_currentClient.MachineIP, MonitoringServer.GetMonitoringPort(IPDirectorInfos.SoftwareType.IPSCHEDULER, m_currentClient.DataBase), "MonitorManager", true, typeof(IMonitoringRemoteObject));
                    IMonitorableComponent[] _ListComponent = monitoringClient.GetComponentList();

                    if (_ListComponent != null)
                    {
                        foreach (IMonitorableComponent _component in _ListComponent)
                            if (_component.Name == ApplicationList.Scheduler.ToString()) _Id = _component.ID;
                    }
                    IGrid _dataGrid = new Grid();
                    ILists _dataList = new Lists();

                    monitoringClient.GetData(_Id, MonitoringType.Client, ref _dataGrid, ref _dataList);
                    SetIpSchedulerDatadelegate _refreshDataDelegate = new SetIpSchedulerDatadelegate(this.SetIpSchedulerData);
                        
                    this.BeginInvoke(_refreshDataDelegate, new object[] { _dataGrid, _dataList });
                    monitoringClient = null;

                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                // Reopens the RefreshIpSchedulerData guard after success or failure.
                m_ThreadRefreshScheduler = null;

            }

        }

        /// <summary>
        /// Single-thread guard on m_ThreadRefreshVtr. A click while the fetch runs starts nothing.
        /// </summary>
        private void RefreshVtrData()
        {
            try
            {
                if (m_ThreadRefreshVtr == null)
                {
                    m_ThreadRefreshVtr = new Thread(DoRefreshVtrData, 10240);
                    m_ThreadRefreshVtr.Start();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }

        }
        /// <summary>
        /// Fetches from the VTRENGINE port, matches the component named VTREngine, and posts the
        /// grid and then the list to SetVtrData on the UI thread.
        /// </summary>
        private void DoRefreshVtrData()
        {
            try
            {
                int _Id = 0;
                if (m_currentClient != null)
                {
                    IMonitoringRemoteObject monitoringClient = (IMonitoringRemoteObject)RemotingManager.RemotingManager.Instance.GetObject(m_currentClient.MachineIP, MonitoringServer.GetMonitoringPort(IPDirectorInfos.SoftwareType.VTRENGINE, m_currentClient.DataBase), "MonitorManager", true, typeof(IMonitoringRemoteObject));
                    IMonitorableComponent[] _ListComponent = monitoringClient.GetComponentList();

                    if (_ListComponent != null)
                    {
                        foreach (IMonitorableComponent _component in _ListComponent)
                            if (_component.Name == ApplicationList.VTREngine.ToString()) _Id = _component.ID;
                    }
                    IGrid _dataGrid = new Grid();
                    ILists _dataList = new Lists();

                    monitoringClient.GetData(_Id, MonitoringType.Client, ref _dataGrid, ref _dataList);
                    SetVtrDatadelegate _refreshDataDelegate = new SetVtrDatadelegate(this.SetVtrData);
                    this.BeginInvoke(_refreshDataDelegate, new object[] { _dataGrid, _dataList });

                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                // Reopens the RefreshVtrData guard after success or failure.
                m_ThreadRefreshVtr = null;

            }

        }

        #endregion
        #region Appli interface Manager methods
        /// <summary>
        /// Fills dgvSyncShareLsmList from one named list on the UI thread. Columns are created only
        /// on the first call, when the grid has none, from the list's ColumnName entries, which
        /// serve as both name and header. Later calls keep those columns even if the list sends
        /// different names. Rows are then rebuilt: each list item becomes one read-only row, and
        /// each of its values becomes one text cell in the item's colour, matched to columns by
        /// position.
        /// </summary>
        private void SetShareLsmList(IList _List)
        {
            try
            {
                if (dgvSyncShareLsmList.Columns.Count == 0) //first times
                {
                    foreach (string columnName in _List.ColumnName)
                    {
                        int index = dgvSyncShareLsmList.Columns.Add(columnName, columnName);
                        dgvSyncShareLsmList.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                     }
                }

                // Clearing first makes each call replace the rows rather than append. An empty
                // ListValue leaves the grid with its columns and no rows.
                dgvSyncShareLsmList.Rows.Clear();
                foreach (IListItem _items in _List.ListValue)
                {
                    DataGridViewRow cr = new DataGridViewRow();
                    cr.ReadOnly = true;
                    foreach (IItemBase _item in _items.ListValue)
                    {
                        DataGridViewTextBoxCell cel = new DataGridViewTextBoxCell();
                        cel.Value = _item.Value;
                        cel.Style.BackColor = _item.Color;
                        // Every cell gets its own Courier New 8.25-point font instance, the
                        // fixed-width style used in all the list grids here.
                        cel.Style.Font = new Font("Courier New", 8.25f);
                        cr.Cells.Add(cel);
                    }
                    dgvSyncShareLsmList.Rows.Add(cr);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        /// <summary>
        /// Same pattern for dgvSyncLsmMgt: columns built once from the first list received, rows
        /// cleared and rebuilt, and cell colours taken from each item.
        /// </summary>
        private void SetLsmManagementList(IList _List)
        {
            try
            {
                if (dgvSyncLsmMgt.Columns.Count == 0) //first times
                {
                    foreach (string columnName in _List.ColumnName)
                    {
                        int index = dgvSyncLsmMgt.Columns.Add(columnName, columnName);
                        dgvSyncLsmMgt.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }
                }

                dgvSyncLsmMgt.Rows.Clear();
                foreach (IListItem _items in _List.ListValue)
                {
                    DataGridViewRow cr = new DataGridViewRow();
                    cr.ReadOnly = true;
                    foreach (IItemBase _item in _items.ListValue)
                    {
                        DataGridViewTextBoxCell cel = new DataGridViewTextBoxCell();
                        cel.Value = _item.Value;
                        cel.Style.BackColor = _item.Color;
                        cel.Style.Font = new Font("Courier New", 8.25f);
                        cr.Cells.Add(cel);
                    }
                    dgvSyncLsmMgt.Rows.Add(cr);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        /// <summary>
        /// Same pattern for dgvSyncSDTINetwork, which receives the list SetSynchroData matches by
        /// the literal name "Sdti Network".
        /// </summary>
        private void SetSDTINetworkList(IList _List)
        {
            try
            {
                if (dgvSyncSDTINetwork.Columns.Count == 0) //first times
                {
                    foreach (string columnName in _List.ColumnName)
                    {
                        int index = dgvSyncSDTINetwork.Columns.Add(columnName, columnName);
                        dgvSyncSDTINetwork.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }
                }

                dgvSyncSDTINetwork.Rows.Clear();
                foreach (IListItem _items in _List.ListValue)
                {
                    DataGridViewRow cr = new DataGridViewRow();
                    cr.ReadOnly = true;
                    foreach (IItemBase _item in _items.ListValue)
                    {
                        DataGridViewTextBoxCell cel = new DataGridViewTextBoxCell();
                        cel.Value = _item.Value;
                        cel.Style.BackColor = _item.Color;
                        cel.Style.Font = new Font("Courier New", 8.25f);
                        cr.Cells.Add(cel);
                    }
                    dgvSyncSDTINetwork.Rows.Add(cr);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }

        }
        /// <summary>
        /// Builds columns and rows for dgvSyncDirEngineList like the other list methods, but
        /// colours whole rows by state instead of using each item's colour. A row is red when its
        /// value in the RessourceAccessible column reads "false" in any letter case, and green
        /// otherwise.
        /// </summary>
        private void SetDirectoryList(IList _List)
        {
            /* Build the columns */
            Color _color = Color.Green;
            try
            {
                if (dgvSyncDirEngineList.Columns.Count == 0) //first times
                {
                    foreach (string columnName in _List.ColumnName)
                    {
                        int index = dgvSyncDirEngineList.Columns.Add(columnName, columnName);
                        dgvSyncDirEngineList.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }
                }

                dgvSyncDirEngineList.Rows.Clear();
                //for state
                int _iIndexState = dgvSyncDirEngineList.Columns[MonitorManager.Instance.ColumnTypeToString(SynchroColumnType.RessourceAccessible)].Index;
                foreach (IListItem _items in _List.ListValue)
                {
                    DataGridViewRow cr = new DataGridViewRow();
                    cr.ReadOnly = true;
                    //select the state color for the line
                    if (_items.ListValue[_iIndexState].Value.ToLower() == "false")
                        _color = Color.Red;
                    else
                        _color = Color.Green;
                    // _color is fixed for this row before any cell is built and applies to every
                    // cell, ignoring _item.Color. For example, "FALSE" lowercases to "false" and
                    // paints the row red, while "True", "no" or "0" all give green.
                    foreach (IItemBase _item in _items.ListValue)
                    {
                        DataGridViewTextBoxCell cel = new DataGridViewTextBoxCell();
                        cel.Value = _item.Value;
                       
                        cel.Style.BackColor = _color;
                        // The white fore colour is set only in this grid; the other list grids
                        // keep the default text colour.
                        cel.Style.ForeColor = Color.White;
                        cel.Style.Font = new Font("Courier New", 8.25f);
                        cr.Cells.Add(cel);
                    }
                    dgvSyncDirEngineList.Rows.Add(cr);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
        /// <summary>
        /// Same column-once, rows-rebuilt pattern for dgvSyncDirMgt, with each cell coloured from
        /// its item.
        /// </summary>
        private void SetDirManagementList(IList _List)
        {
            try
            {
                if (dgvSyncDirMgt.Columns.Count == 0) //first times
                {
                    foreach (string columnName in _List.ColumnName)
                    {
                        int index = dgvSyncDirMgt.Columns.Add(columnName, columnName);
                        dgvSyncDirMgt.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }
                }

                dgvSyncDirMgt.Rows.Clear();
                foreach (IListItem _items in _List.ListValue)
                {
                    DataGridViewRow cr = new DataGridViewRow();
                    cr.ReadOnly = true;
                    foreach (IItemBase _item in _items.ListValue)
                    {
                        DataGridViewTextBoxCell cel = new DataGridViewTextBoxCell();
                        cel.Value = _item.Value;
                        cel.Style.BackColor = _item.Color;
                        cel.Style.Font = new Font("Courier New", 8.25f);
                        cr.Cells.Add(cel);
                    }
                    dgvSyncDirMgt.Rows.Add(cr);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Same pattern for dgvXmlUnits, the grid behind the XmlUnits list.
        /// </summary>
        private void SetXmlUnitsList(IList _List)
        {
            try
            {
                if (dgvXmlUnits.Columns.Count == 0) //first times
                {
                    foreach (string columnName in _List.ColumnName)
                    {
                        int index = dgvXmlUnits.Columns.Add(columnName, columnName);
                        dgvXmlUnits.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }
                }

                dgvXmlUnits.Rows.Clear();
                foreach (IListItem _items in _List.ListValue)
                {
                    DataGridViewRow cr = new DataGridViewRow();
                    cr.ReadOnly = true;
                    foreach (IItemBase _item in _items.ListValue)
                    {
                        DataGridViewTextBoxCell cel = new DataGridViewTextBoxCell();
                        cel.Value = _item.Value;
                        cel.Style.BackColor = _item.Color;
                        cel.Style.Font = new Font("Courier New", 8.25f);
                        cr.Cells.Add(cel);
                    }
                    dgvXmlUnits.Rows.Add(cr);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }


        #endregion

        /// <summary>
        /// UI-thread end of DoRefreshSynchroData. A non-null grid goes to SetSynchroDataGrid. Each
        /// list is then routed by its Name to the method that fills the matching DataGridView.
        /// Names are compared case-sensitively with the ListType enum text, and lists with any
        /// other name are ignored. A null grid or a null set of lists skips only that part.
        /// </summary>
        private void SetSynchroData(ILists _dataList, IGrid _dataGrid)
        {
            try
            {
                if (_dataGrid != null)
                {
                    SetSynchroDataGrid(_dataGrid);
                }
                if (_dataList != null)
                {                    
                    if (_dataList.List.Count > 0)
                    {                       
                        // Each element is cast to List by the foreach. If the same name appears
                        // twice, the later list replaces the rows written by the earlier one,
                        // because every fill method clears its rows first.
                        foreach (List _List in _dataList.List)
                        {
                            if (_List.Name == ListType.ShareLsmList.ToString())
                            {
                                SetShareLsmList(_List);
                            }
                            else if (_List.Name == ListType.LsmManagement.ToString())
                            {
                                SetLsmManagementList(_List);
                            }
                            else if (_List.Name == "Sdti Network")
                            {
                                // This branch matches a fixed string containing a space, not a
                                // ListType value, so the sender must use exactly "Sdti Network".
                                SetSDTINetworkList(_List);
                            }
                            else if (_List.Name == ListType.DirectoryEngine.ToString())
                            {
                                SetDirectoryList(_List);
                            }
                            else if (_List.Name == ListType.DirManagement.ToString())
                            {
                                SetDirManagementList(_List);
                            }
                            else if (_List.Name == ListType.XmlUnits.ToString())
                            {
                                SetXmlUnitsList(_List);
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Walks the grid's name/value items and writes each recognised name into its text box or
        /// label, comparing names with the SynchroColumnType enum text. Unknown names are skipped,
        /// and if a name appears twice the last value stays shown. Colours encode state: green for
        /// the expected value and red otherwise, except MasterRole, which has three levels.
        /// </summary>
        private void SetSynchroDataGrid(IGrid _dataGrid)
        {
            try
            {
                foreach (IGridItem _item in _dataGrid.ListValue)
                {
                    if (_item.Name == SynchroColumnType.DBServer.ToString())
                    {
                        txtDBServer.Text = _item.Value;
                    }
                    else if (_item.Name == SynchroColumnType.DBStatus.ToString())
                    {
                        txtSyncDBCxStatus.Text = _item.Value;
                        // Only the exact text "CONNECTED" counts as connected; "Connected" or
                        // "CONNECTED " shows red.
                        if (_item.Value == "CONNECTED")
                        {
                            txtSyncDBCxStatus.BackColor = Color.Green;
                        }
                        else
                        {
                            txtSyncDBCxStatus.BackColor = Color.Red;
                        }
                    }
                    else if (_item.Name == SynchroColumnType.MachineID.ToString())
                    {
                        txtSyncMachineID.Text = _item.Value;
                        // A machine ID of exactly "0" shows red. Any other text, including "" or
                        // "00", shows green. The master ID below follows the same rule.
                        if (_item.Value != "0")
                        {
                            txtSyncMachineID.BackColor = Color.Green;
                        }
                        else
                        {
                            txtSyncMachineID.BackColor = Color.Red;
                        }
                    }
                    else if (_item.Name == SynchroColumnType.MasterID.ToString())
                    {
                        txtSyncMasterID.Text = _item.Value;
                        if (_item.Value != "0")
                        {
                            txtSyncMasterID.BackColor = Color.Green;
                        }
                        else
                        {
                            txtSyncMasterID.BackColor = Color.Red;
                        }
                    }
                    else if (_item.Name == SynchroColumnType.MasterRole.ToString())
                    {
                        txtMasterRole.Text = _item.Value;
                        // Three levels: "Force master" gives green, "Master candidate" gives
                        // green-yellow, and any other text, such as "Slave" or "", gives gray.
                        if (_item.Value == "Force master")
                        {
                            txtMasterRole.BackColor = Color.Green;
                        }
                        else if (_item.Value == "Master candidate")
                        {
                            txtMasterRole.BackColor = Color.GreenYellow;
                        }
                        else
                        {
                            txtMasterRole.BackColor = Color.Gray;
                        }
                    }
                    else if (_item.Name == SynchroColumnType.ShareDirConfig.ToString())
                    {
                        txtDirSharing.Text = _item.Value;
                    }
                    else if (_item.Name == SynchroColumnType.ShareLsmConfig.ToString())
                    {
                        txtLsmSharing.Text = _item.Value;
                    }
                    else if (_item.Name == SynchroColumnType.Status.ToString())
                    {
                        txtStatus.Text = _item.Value;
                        // Only the exact text "Running" gives green.
                        if (_item.Value == "Running")
                        {
                            txtStatus.BackColor = Color.Green;
                        }
                        else
                        {
                            txtStatus.BackColor = Color.Red;
                        }
                    }
                    else if (_item.Name == SynchroColumnType.AutoAssoc.ToString())
                    {
                        // true.ToString() is "True", so only that exact spelling turns the label
                        // green; "true" or "1" gives red. The same test drives the four flag
                        // labels below and the AVSP status.
                        if (_item.Value == true.ToString())
                        {
                            // These flag labels show state through BackGroundColorFrom only; no
                            // text is written to them here.
                            lblSyncAutoAssoc.BackGroundColorFrom = Color.Green;
                        }
                        else
                        {
                            lblSyncAutoAssoc.BackGroundColorFrom = Color.Red;
                        }
                    }
                    else if (_item.Name == SynchroColumnType.AutoKwd.ToString())
                    {
                        if (_item.Value == true.ToString())
                        {
                            lblSyncKwd.BackGroundColorFrom = Color.Green;
                        }
                        else
                        {
                            lblSyncKwd.BackGroundColorFrom = Color.Red;
                        }
                    }
                    else if (_item.Name == SynchroColumnType.Level.ToString())
                    {
                        if (_item.Value == true.ToString())
                        {
                            lblSyncLevel.BackGroundColorFrom = Color.Green;
                        }
                        else
                        {
                            lblSyncLevel.BackGroundColorFrom = Color.Red;
                        }
                    }
                    else if (_item.Name == SynchroColumnType.NotifAssoc.ToString())
                    {
                        if (_item.Value == true.ToString())
                        {
                            lblSyncNotifAssoc.BackGroundColorFrom = Color.Green;
                        }
                        else
                        {
                            lblSyncNotifAssoc.BackGroundColorFrom = Color.Red;
                        }
                    }
                    else if (_item.Name == SynchroColumnType.Startup.ToString())
                    {
                        if (_item.Value == true.ToString())
                        {
                            lblSyncStartup.BackGroundColorFrom = Color.Green;
                        }
                        else
                        {
                            lblSyncStartup.BackGroundColorFrom = Color.Red;
                        }
                    }
                    else if (_item.Name == SynchroColumnType.SocketCx.ToString())
                    {
                        // The socket value is shown as received, with no colour change.
                        txtSyncStaticSocket.Text = _item.Value;
                    }
                    else if (_item.Name == SynchroColumnType.AvspCx.ToString())
                    {
                        if (_item.Value == true.ToString())
                        {
                            // For AvspCx the raw value is not displayed; it is replaced by "OK" or
                            // "NOK" together with the colour.
                            txtSyncAVSPCxStatus.Text = "OK";
                            txtSyncAVSPCxStatus.BackColor = Color.Green;
                        }
                        else
                        {
                            txtSyncAVSPCxStatus.Text = "NOK";
                            txtSyncAVSPCxStatus.BackColor = Color.Red;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
    }
}
