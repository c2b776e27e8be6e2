/*
 * Fills the monitoring form's routing, IP scheduler and VTR panels with data received for the
 * selected host, and handles host selection, the advanced context menu and the ping command for
 * routing applications. Each SetXData method matches grid items by name against enum member names
 * to fill text boxes and their colors. It also rebuilds DataGridViews from named lists, creating
 * columns only on the first fill. Changing host pings the machine, clears the form, switches
 * m_currentClient and refreshes only the services whose status is Running or LocalMode. A ping
 * click runs DoExecutePing on the UI thread; RefreshPingList then reads the answer on a worker
 * thread guarded by m_ThreadRefreshPingList and hands it back through BeginInvoke to SetPingText.
 * Exceptions are logged through CLog instead of being raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MonitoringConnection;
using RemotingManager;
using RemoteProtocol;
using RenlaNix;
using CIpRemoteCom;
using LorviDor;
using TORVOLINMessageBox;
using CLog = Log.CLog;
using SoftwareType = RemoteProtocol.IPDirectorInfos.SoftwareType;

namespace MonitoringManager.MonitoringGUI
{
	public partial class MonitoringGUI : System.Windows.Forms.Form
	{
		/// <summary>
		/// Writes each grid item whose Name equals a RoutageColumnType member name into its text
		/// box, with the item's color as background. It then rebuilds the PC link, XT link and
		/// application grids from the lists. Last, it fills the connections grid from
		/// m_currentClient.RoutageConfig, so that part runs even when both inputs are null or empty
		/// and needs the current client to be set.
		/// </summary>
		private void SetRoutingData(IGrid _grid, ILists _dataList)
		{
			try
			{
				// Receives the index returned by Columns.Add so the column just added can be given
				// its AutoSizeMode.
				int nbr = 0;
				if (_grid != null && _grid.ListValue.Count > 0)
				{
					// The name checks are separate ifs, not else-ifs; if two items carry the same
					// name, the later one overwrites the text box.
					foreach (IGridItem Item in _grid.ListValue)
					{
						#region Routage Data
						if (Item.Name == RoutageColumnType.RoutageID.ToString())
						{
							txtRoutingID.Text = Item.Value.ToString();
							txtRoutingID.BackColor = Item.Color;
						}
						if (Item.Name == RoutageColumnType.WorkGroup.ToString())
						{
							txtWorkgroup.Text = Item.Value.ToString();
							txtWorkgroup.BackColor = Item.Color;
						}
						if (Item.Name == RoutageColumnType.PCCount.ToString())
						{
							txtRoutingPCCount.Text = Item.Value.ToString();
							txtRoutingPCCount.BackColor = Item.Color;
						}
						if (Item.Name == RoutageColumnType.PCCountUp.ToString())
						{
							txtRoutingPCUP.Text = Item.Value.ToString();
							txtRoutingPCUP.BackColor = Item.Color;
						}
						if (Item.Name == RoutageColumnType.XTCount.ToString())
						{
							txtRoutingXTCount.Text = Item.Value.ToString();
							txtRoutingXTCount.BackColor = Item.Color;
						}
						if (Item.Name == RoutageColumnType.XTCountUp.ToString())
						{
							txtRoutingXTUP.Text = Item.Value.ToString();
							txtRoutingXTUP.BackColor = Item.Color;
						}
						if (Item.Name == RoutageColumnType.TCPLostLink.ToString())
						{
							txtRoutingTcpLostLink.Text = Item.Value.ToString();
							txtRoutingTcpLostLink.BackColor = Item.Color;
						}
						if (Item.Name == RoutageColumnType.SerialLostLink.ToString())
						{
							txtRoutingSerialLostLink.Text = Item.Value.ToString();
							txtRoutingSerialLostLink.BackColor = Item.Color;
						}
						#endregion
					}
				}
				#region Data List
				// Starts as an empty list so that, when no RoutageConnections list arrives, the
				// lookup below finds nothing and date, last task and error stay empty.
				List connectionList = new List(0, "connectionlist");
				if (_dataList != null && _dataList.List.Count > 0)
				{

					foreach (List dataList in _dataList.List)
					{
						// This list is not shown directly; it supplies date, last task and error
						// for the connections grid built from the client's AvailableConnections below.
						if (dataList.Name == ListType.RoutageConnections.ToString())
						{
							connectionList = dataList;
							continue;
						}

						#region Pc Links
						if (dataList.Name == ListType.RoutingPcLinks.ToString())
						{
							// Columns are built only once, from the first list's ColumnName; later
							// refreshes keep those headers and only replace the rows.
							if (dgvRoutingPcLink.Columns.Count == 0)
							{
								foreach (string Col in dataList.ColumnName)
								{
									nbr = dgvRoutingPcLink.Columns.Add(Col, Col);
									dgvRoutingPcLink.Columns[nbr].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
								}
							}
							// Clearing first makes the grid show only the latest list instead of
							// adding to earlier rows.
							dgvRoutingPcLink.Rows.Clear();
							foreach (IListItem Rows in dataList.ListValue)
							{

								// One text cell per item, so a row has as many cells as its item
								// list; each row is read-only.
								DataGridViewRow row = new DataGridViewRow();
								row.ReadOnly = true;
								foreach (IItemBase item in Rows.ListValue)
								{
									DataGridViewTextBoxCell Cell = new DataGridViewTextBoxCell();
									Cell.Value = item.Value;
									Cell.Style.BackColor = item.Color;
									Cell.Style.Font = new Font("Courier New", 8.25f);
									row.Cells.Add(Cell);
								}
								dgvRoutingPcLink.Rows.Add(row);
							}
							continue;
						}
						#endregion

						#region XT Links
						if (dataList.Name == ListType.RoutingXTLinks.ToString())
						{
							if (dgvRoutingXTLink.Columns.Count == 0)
							{
								foreach (string Col in dataList.ColumnName)
								{
									nbr = dgvRoutingXTLink.Columns.Add(Col, Col);
									dgvRoutingXTLink.Columns[nbr].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
								}
							}
							dgvRoutingXTLink.Rows.Clear();
							foreach (IListItem Rows in dataList.ListValue)
							{

								DataGridViewRow row = new DataGridViewRow();
								row.ReadOnly = true;
								foreach (IItemBase item in Rows.ListValue)
								{
									DataGridViewTextBoxCell Cell = new DataGridViewTextBoxCell();
									Cell.Value = item.Value;
									Cell.Style.BackColor = item.Color;
									Cell.Style.Font = new Font("Courier New", 8.25f);
									row.Cells.Add(Cell);
								}
								dgvRoutingXTLink.Rows.Add(row);
							}
							continue;
						}
						#endregion

						#region Routing Applications
						if (dataList.Name == ListType.RoutingApplication.ToString())
						{
							// The grid itself is made editable so the button cells can take
							// clicks, while each data row is marked read-only below.
							dgvRoutingApplications.ReadOnly = false;
							if (dgvRoutingApplications.Columns.Count == 0)
							{
								foreach (string Col in dataList.ColumnName)
								{
									nbr = dgvRoutingApplications.Columns.Add(Col, Col);
									dgvRoutingApplications.Columns[nbr].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
								}
								// The Ping column is added after all data columns, making it the
								// last one; dgvRoutingApplications_CellClick depends on this when
								// it treats the last column index as the ping button.
								DataGridViewDisableButtonColumn PingColumn = new DataGridViewDisableButtonColumn();
								PingColumn.Name = "Ping";
								PingColumn.ReadOnly = false;

								dgvRoutingApplications.Columns.Add(PingColumn);
							}
							dgvRoutingApplications.Rows.Clear();
							foreach (IListItem Rows in dataList.ListValue)
							{
								DataGridViewRow row = new DataGridViewRow();
								row.ReadOnly = true;
								foreach (IItemBase item in Rows.ListValue)
								{
									DataGridViewTextBoxCell Cell = new DataGridViewTextBoxCell();
									// Unlike the other grids, application cells get no back color
									// from the item.
									Cell.Value = item.Value;
									Cell.Style.Font = new Font("Courier New", 8.25f);
									row.Cells.Add(Cell);
								}
								// Each application row ends with an enabled "Ping" button cell
								// placed in that last column.
								DataGridViewDisableButtonCell disableButtonCell = new DataGridViewDisableButtonCell();
								disableButtonCell.Enabled = true;
								disableButtonCell.ReadOnly = false;
								disableButtonCell.Value = "Ping";
								row.Cells.Add(disableButtonCell);
								dgvRoutingApplications.Rows.Add(row);
							}
						}
						#endregion
					}
				}
				#endregion

				#region Available connections
				// This grid is rebuilt from the client's configured connections, not from a
				// received list; Rows.Add with five values expects five columns here.
				dgvRoutingConnections.Rows.Clear();
				foreach(Connection conn in m_currentClient.RoutageConfig.AvailableConnections)
				{
					string type = "";
					string status = "";
					string date = "";
					string lasttask = "";
					string error = "";
					int i = 0;

					// The lookup key joins the type text and the port number, e.g. a type printing
					// as "Tcp" with NumCom 2 gives "Tcp2".
					type = conn.Type.ToString() + conn.NumCom.ToString();
					status =  conn.ToString();
					
					if (connectionList != null)
					{
						// Column 1 of each connection row is compared with the key without regard
						// to case, so "tcp2" matches "Tcp2". Columns 2, 3 and 4 supply date, last
						// task and error. The first match ends the search.
						for (i=0; i<connectionList.ListValue.Count; i++)
						{
							if (connectionList.ListValue[i].ListValue[1].Value.ToLower() == type.ToLower())
							{
								date = connectionList.ListValue[i].ListValue[2].Value;
								lasttask = connectionList.ListValue[i].ListValue[3].Value;
								error = connectionList.ListValue[i].ListValue[4].Value;
								break;;
							}
						}
					}
					dgvRoutingConnections.Rows.Add(type,status,date,lasttask,error);
				}
				#endregion
			}
			catch (System.Exception exc)
			{
				CLog.Log.AddException(m_LogType,exc);
			}
		}
		/// <summary>
		/// Same pattern as SetRoutingData for the scheduler: grid items named after
		/// IpSchedulerColumnType members fill the scheduler text boxes, and two lists rebuild the
		/// existing-jobs and running-jobs grids. A null or empty grid or list set skips that part.
		/// </summary>
		private void SetIpSchedulerData(IGrid _grid, ILists _dataList)
		{
			try
			{
				int nbr = 0;
				if (_grid != null && _grid.ListValue.Count > 0)
				{
					foreach (IGridItem Item in _grid.ListValue)
					{
						#region SchedulerData
						if (Item.Name == IpSchedulerColumnType.SchedulerState.ToString())
						{
							txtSchedulerStatus.Text = Item.Value.ToString();
							txtSchedulerStatus.BackColor = Item.Color;
						}
						if (Item.Name == IpSchedulerColumnType.Role.ToString())
						{
							txtSchedulerRole.Text = Item.Value.ToString();
							txtSchedulerRole.BackColor = Item.Color;
						}
						if (Item.Name == IpSchedulerColumnType.MasterID.ToString())
						{
							txtSchedulerMasterId.Text = Item.Value.ToString();
							txtSchedulerMasterId.BackColor = Item.Color;
						}
						if (Item.Name == IpSchedulerColumnType.AVSPConnection.ToString())
						{
							txtSchedulerAvspCx.Text = Item.Value.ToString();
							txtSchedulerAvspCx.BackColor = Item.Color;
						}
						if (Item.Name == IpSchedulerColumnType.MachineID.ToString())
						{
							txtSchedulerMachineID.Text = Item.Value.ToString();
							txtSchedulerMachineID.BackColor = Item.Color;
						}
						if (Item.Name == IpSchedulerColumnType.StaticSocket.ToString())
						{
							txtSchedulerSocket.Text = Item.Value.ToString();
							txtSchedulerSocket.BackColor = Item.Color;
						}
						if (Item.Name == IpSchedulerColumnType.SynchroDBConnection.ToString())
						{
							txtSchedulerSynchroCx.Text = Item.Value.ToString();
							txtSchedulerSynchroCx.BackColor = Item.Color;
						}
						if (Item.Name == IpSchedulerColumnType.DatabaseConnection.ToString())
						{
							txtSchedulerDbCx.Text = Item.Value.ToString();
							txtSchedulerDbCx.BackColor = Item.Color;
						}
						if (Item.Name == IpSchedulerColumnType.Server.ToString())
						{
							txtSchedulerServer.Text = Item.Value.ToString();
							txtSchedulerServer.BackColor = Item.Color;
						}
						#endregion
					}
				}

				#region Data List
				// Lists whose names match neither job list type are ignored.
				if (_dataList != null && _dataList.List.Count > 0)
				{
					foreach (List dataList in _dataList.List)
					{
						#region IPD scheduler Existing jobs
						// Columns are created once from the first list received; each call then
						// replaces all rows with read-only, colored cells.
						if (dataList.Name == ListType.IpdShedulerExistingJobs.ToString())
						{
							if (dgvIpSchedulerExistintJob.Columns.Count == 0)
							{
								foreach (string Col in dataList.ColumnName)
								{
									nbr = dgvIpSchedulerExistintJob.Columns.Add(Col, Col);
									dgvIpSchedulerExistintJob.Columns[nbr].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
								}
							}
							dgvIpSchedulerExistintJob.Rows.Clear();
							foreach (IListItem Rows in dataList.ListValue)
							{

								DataGridViewRow row = new DataGridViewRow();
								row.ReadOnly = true;
								foreach (IItemBase item in Rows.ListValue)
								{
									DataGridViewTextBoxCell Cell = new DataGridViewTextBoxCell();
									Cell.Value = item.Value;
									Cell.Style.BackColor = item.Color;
									Cell.Style.Font = new Font("Courier New", 8.25f);
									row.Cells.Add(Cell);
								}
								dgvIpSchedulerExistintJob.Rows.Add(row);
							}
							continue;
						} 
						#endregion
						#region IPD scheduler Running jobs
						// Last branch, so no continue is needed after it.
						if (dataList.Name == ListType.IpSchedulerRunningJobs.ToString())
						{
							if (dgvIpdSchedulerRunningJobs.Columns.Count == 0)
							{
								foreach (string Col in dataList.ColumnName)
								{
									nbr = dgvIpdSchedulerRunningJobs.Columns.Add(Col, Col);
									dgvIpdSchedulerRunningJobs.Columns[nbr].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
								}
							}
							dgvIpdSchedulerRunningJobs.Rows.Clear();
							foreach (IListItem Rows in dataList.ListValue)
							{

								DataGridViewRow row = new DataGridViewRow();
								row.ReadOnly = true;
								foreach (IItemBase item in Rows.ListValue)
								{
									DataGridViewTextBoxCell Cell = new DataGridViewTextBoxCell();
									Cell.Value = item.Value;
									Cell.Style.BackColor = item.Color;
									Cell.Style.Font = new Font("Courier New", 8.25f);
									row.Cells.Add(Cell);
								}
								dgvIpdSchedulerRunningJobs.Rows.Add(row);
							}
						} 
						#endregion
					}
				}
				#endregion
			}
			catch (System.Exception exc)
			{
				CLog.Log.AddException(m_LogType,exc);
			}
		}
		/// <summary>
		/// Same pattern for the VTR engine: grid items named after VtrColumnType members fill the
		/// VTR text boxes, and the VtrList list rebuilds dgvVtrList.
		/// </summary>
		private void SetVtrData(IGrid _grid, ILists _dataList)
		{
			try
			{
				int nbr = 0;
				if (_grid != null && _grid.ListValue.Count > 0)
				{
					foreach (IGridItem Item in _grid.ListValue)
					{
						#region VTRData
						if (Item.Name == VtrColumnType.AVSPConnection.ToString())
						{
							tbVtrAVSPConnection.Text = Item.Value.ToString();
							tbVtrAVSPConnection.BackColor = Item.Color;
						}
						if (Item.Name == VtrColumnType.MachineID.ToString())
						{
							// The machine ID is shown without its last '-' and whatever follows,
							// e.g. "HOST-12" becomes "HOST". With no '-', LastIndexOf gives -1 and
							// Remove throws; the catch logs it and the remaining items and lists
							// of this call are skipped.
							string Id = Item.Value.ToString();
							tbVtrMachineID.Text = Id.Remove(Id.LastIndexOf('-'));
							tbVtrMachineID.BackColor = Item.Color;
						}
						if (Item.Name == VtrColumnType.StaticSocket.ToString())
						{
							tbVtrSocket.Text = Item.Value.ToString();
							tbVtrSocket.BackColor = Item.Color;
						}
						if (Item.Name == VtrColumnType.SynchroDBConnection.ToString())
						{
							tbVtrSynchroConnection.Text = Item.Value.ToString();
							tbVtrSynchroConnection.BackColor = Item.Color;
						}
						if (Item.Name == VtrColumnType.DatabaseConnection.ToString())
						{
							tbVtrDBConnection.Text = Item.Value.ToString();
							tbVtrDBConnection.BackColor = Item.Color;
						}
						if (Item.Name == VtrColumnType.Server.ToString())
						{
							tbVtrServer.Text = Item.Value.ToString();
							tbVtrServer.BackColor = Item.Color;
						}
						#endregion
					}
				}

				#region Data List
				if (_dataList != null && _dataList.List.Count > 0)
				{
					foreach (List dataList in _dataList.List)
					{
						#region VTR List
						// Columns come from the first list; rows are replaced on every call.
						if (dataList.Name == ListType.VtrList.ToString())
						{
							if (dgvVtrList.Columns.Count == 0)
							{
								foreach (string Col in dataList.ColumnName)
								{
									nbr = dgvVtrList.Columns.Add(Col, Col);
									dgvVtrList.Columns[nbr].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
								}
							}
							dgvVtrList.Rows.Clear();
							foreach (IListItem Rows in dataList.ListValue)
							{
								DataGridViewRow row = new DataGridViewRow();
								row.ReadOnly = true;
								foreach (IItemBase item in Rows.ListValue)
								{
									DataGridViewTextBoxCell Cell = new DataGridViewTextBoxCell();
									Cell.Value = item.Value;
									Cell.Style.BackColor = item.Color;
									Cell.Style.Font = new Font("Courier New", 8.25f);
									row.Cells.Add(Cell);
								}
								dgvVtrList.Rows.Add(row);
							}
						} 
						#endregion
					}
				}
				#endregion
			}
			catch (System.Exception exc)
			{
				CLog.Log.AddException(m_LogType,exc);
			}
		}
		#region "events"
		/// <summary>
		/// Disposes the monitoring server when the form closes; a failure there is only logged, so
		/// closing goes on.
		/// </summary>
		private void MonitoringGUI_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				m_MonitoringServer.Dispose();
			}
			catch(Exception errFormClosing)
			{
				CLog.Log.AddException(m_LogType,errFormClosing);
			}
		}

		/// <summary>
		/// Rebuilds the host list each time the drop-down opens, so the choices reflect the state
		/// at that moment.
		/// </summary>
		private void cbHost_DropDown(object sender, EventArgs e)
		{
			try
			{
				this.InitHostList();
			}
			catch (Exception errLstHost)
			{
				CLog.Log.AddException(m_LogType,errLstHost);
			}

		}

		private void cbHost_SelectedIndexChanged(object sender, EventArgs e)
		{

			try
			{
				// A null selection makes the MachineIP access below throw, which ends up in the
				// log.
				MonitoringClient CurClient = (MonitoringClient)cbHost.SelectedItem;

				// A nonzero result from PingHost is treated as an unreachable machine.
				if (CPing.Ping.PingHost(CurClient.MachineIP) != 0)
				{
					TORVOLINMessageBox.ZensaRo.MessageBox.Show("Machine " + CurClient.MachineIP +
						" is not responding",
						"Warning",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1);
					//reset the selected item
					cbHost.SelectedItem=m_currentClient;
					return;
				}

				// The form is cleared before the switch so values of the previous host don't stay
				// on screen.
				this.ClearInterface();

				m_currentClient = CurClient;

				// Each service panel is refreshed only when its status is Running or LocalMode;
				// null configs are skipped, while the scheduler status is read straight from the
				// client.
				if (m_currentClient.SynchroDBConfig != null && (m_currentClient.SynchroDBConfig.Status == EnumStatus.Running 
					|| m_currentClient.SynchroDBConfig.Status == EnumStatus.LocalMode))
				{
					this.RefreshSynchroData();
				}
				if (m_currentClient.RoutageConfig != null && (m_currentClient.RoutageConfig.Status == EnumStatus.Running 
					|| m_currentClient.RoutageConfig.Status == EnumStatus.LocalMode))
				{
					this.RefreshRoutingData();
				}

				if (m_currentClient.IPSchedulerStatus == EnumStatus.Running 
					|| m_currentClient.IPSchedulerStatus == EnumStatus.LocalMode)
				{
					this.RefreshIpSchedulerData();
				}

				if (m_currentClient.VtrEngineConfig != null && (m_currentClient.VtrEngineConfig.Status == EnumStatus.Running 
					|| m_currentClient.VtrEngineConfig.Status == EnumStatus.LocalMode))
				{
					this.RefreshVtrData();
				}
				this.InitGeneralInfo();
			}
			catch(Exception errHostChange)
			{
				CLog.Log.AddException(m_LogType,errHostChange);
			}
		}
		/// <summary>
		/// Opens a MonitoringForm for the software whose label was right-clicked. It first checks
		/// that the software is running and that the machine answers a ping, and shows a warning
		/// otherwise. If the source label matches none of the branches, bRun stays true and t stays
		/// SynchroDBManager, so the form opens for SynchroDBManager.
		/// </summary>
		private void ContextMenuAdvanced_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			bool bRun = true;
			SoftwareType t = SoftwareType.SynchroDBManager;

			try
			{
				ContextMenuStrip strip = (ContextMenuStrip)sender;
				// The menu's source control must be an IpdLabel; any other control makes the cast
				// throw, and the exception is logged with the strip left open.
				IpdLabel sourceLabel = (IpdLabel)strip.SourceControl;
				if (sourceLabel == lblScheduler)
				{
					t = SoftwareType.IpdScheduler;
					if (m_currentClient.IPSchedulerStatus != EnumStatus.Running)
					{
						bRun = false;
					}
				}
				else if (sourceLabel == lblSynchro)
				{
					t = SoftwareType.SynchroDBManager;
					if (m_currentClient.SynchroDBConfig.Status != EnumStatus.Running)
					{
						bRun = false;
					}
				}
				else if (sourceLabel == this.lRoutage)
				{
					t = SoftwareType.RoutingManager;
					if (m_currentClient.RoutageConfig.Status != EnumStatus.Running)
					{
						bRun = false;
					}
				}
				else if (sourceLabel == this.lblVTR)
				{
					t = SoftwareType.VTRManager;
					if (m_currentClient.VtrEngineConfig.Status != EnumStatus.Running)
					{
						bRun = false;
					}
				}
				else if (sourceLabel == this.lblIpDirector)
				{
					t = SoftwareType.IPDirector;
					if (m_currentClient.IPDirectorConfig.Status != EnumStatus.Running)
					{
						bRun = false;
					}
				}
				else if (sourceLabel == this.lblDriveDetection)
				{
					t = SoftwareType.IPDriveDetection;
					if (m_currentClient.IPDriveConfig.Status != EnumStatus.Running)
					{
						bRun = false;
					}
				}
				else if (sourceLabel == this.lblIPDirectorAPI)
				{
					t = SoftwareType.IPDirectorAPI;
					if (m_currentClient.IPDriveConfig.Status != EnumStatus.Running)
					{
						bRun = false;
					}
				}

				if (m_currentClient != null)
				{
					if (!bRun)
					{
						TORVOLINMessageBox.ZensaRo.MessageBox.Show(t.ToString() + " is not running",
							"Warning",
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning,
							MessageBoxDefaultButton.Button1);
					}
					else if (RenlaNix.CPing.Ping.PingHost(m_currentClient.MachineIP) != 0)
					{
						TORVOLINMessageBox.ZensaRo.MessageBox.Show("Machine " + m_currentClient.MachineIP + " is not responding",
							"Warning",
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning,
							MessageBoxDefaultButton.Button1);
					}
					else
					{
						// The port comes from GetMonitoringPort for the chosen software type and
						// the client's database.
						MonitoringForm Frm = new MonitoringForm(
							t.ToString(),
							m_currentClient.MachineIP,
							MonitoringServer.GetMonitoringPort(t,m_currentClient.DataBase)
							);

						Frm.Show();
					}
				}
				// Closes the menu on every path that doesn't throw, warnings included.
				strip.Close();
			}
			catch (System.Exception exc)
			{
				CLog.Log.AddException(m_LogType,exc);
			}
		}

		private void dgvRoutingApplications_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				//to avoid columns and row's header
				if (e.RowIndex == -1)
				{
					return;
				}
				//to know which column has been clicked
				//only ping is enabled
				if (e.ColumnIndex == dgvRoutingApplications.Columns.Count -1)
				{
					// Only the last column is acted on; SetRoutingData puts the Ping button there.
					DataGridViewRow curRow = dgvRoutingApplications.Rows[e.RowIndex];
					// Column 0 holds the machine text; the part after the last '-' is trimmed and
					// kept, e.g. "Room - 17" gives "17". With no '-', Remove(0, 0) keeps the whole
					// text.
					string machineInfo = curRow.Cells[0].Value.ToString();

					this.txtPingResponse.Clear();
					this.txtPingResponse.Text = "Ping request";
					// Refresh repaints at once, so "Ping request" is visible before the
					// synchronous call below blocks the UI thread.
					this.txtPingResponse.Refresh();
					PingParam parameter = new PingParam();
					parameter.machineId = machineInfo.Remove(0, machineInfo.LastIndexOf('-') + 1).Trim();
					// Column 1 holds the application name, which DoExecutePing converts with
					// ApplicationStringToByte.
					parameter.applicationId = curRow.Cells[1].Value.ToString();
					// DoExecutePing runs on the UI thread and includes a five-second sleep, so the
					// form stays unresponsive meanwhile. It catches its own exceptions, so the
					// cursor is always reset.
					this.Cursor = Cursors.WaitCursor;
					DoExecutePing(parameter);
					this.Cursor = Cursors.Default;
				}
			}
			catch (System.Exception exc)
			{
				// error managment
				CLog.Log.AddException(m_LogType,exc);
			}
		}

		/// <summary>
		/// Takes an object and casts it to PingParam. It connects to the client's monitoring
		/// endpoint on the SynchroDBManager port, sends the first command of each Command list with
		/// the machine ID and application code as row data, waits, then starts the response
		/// refresh.
		/// </summary>
		private void DoExecutePing(object _param)
		{
			try
			{
				PingParam pingParam = (PingParam)_param;

				int idCBAppliPing = 0;

				if (m_currentClient != null)
				{
					IMonitoringRemoteObject objCurrentMonitoring = (IMonitoringRemoteObject)RemotingManager.RemotingManager.Instance.GetObject(
						m_currentClient.MachineIP, 
						MonitoringServer.GetMonitoringPort(SoftwareType.SynchroDBManager, m_currentClient.DataBase), 
						"MonitorManager", 
						true, 
						typeof(IMonitoringRemoteObject));
					//get event cb id
					IMonitorableComponent[] lstMonitorableComponent = objCurrentMonitoring.GetComponentList();
					// The ID of the last component named SynchroDB is kept; with none, the ID
					// stays 0.
					if (lstMonitorableComponent != null)
					{
						foreach (IMonitorableComponent mComponnt in lstMonitorableComponent)
						{
							if (mComponnt.Name == ApplicationList.SynchroDB.ToString())
							{
								idCBAppliPing = mComponnt.ID;
							}
						}
					}
					IGrid grid = new Grid();
					ILists lists = new Lists();
					// GetData fills grid and lists through the ref parameters.
					objCurrentMonitoring.GetData(idCBAppliPing,MonitoringType.Client, ref grid, ref lists);
					if (lists != null && lists.List.Count > 0)
					{
						foreach (List list in lists.List)
						{
							if (list.Name == ListType.Command.ToString()
								&& list.ListCommand != null && list.ListCommand.Count>0)
							{
								ICommand curCommand = (ICommand)list.ListCommand[0];
								// The command's row data is the machine ID followed by the
								// application code as a decimal string.
								curCommand.RowData = new string[2] { pingParam.machineId,ApplicationStringToByte(pingParam.applicationId) };
								objCurrentMonitoring.ExecuteCommand(objCurrentMonitoring.GetIDSession(), idCBAppliPing, curCommand);
							}
						}
					}
					// Gives the remote side five seconds before the ping response is read back;
					// the calling thread is blocked the whole time.
					System.Threading.Thread.Sleep(5000);
					objCurrentMonitoring = null;
					this.RefreshPingList();
				}
			}
			catch (System.Exception exc)
			{
				// error managment
				CLog.Log.AddException(m_LogType,exc);
			}
		}


		/// <summary>
		/// Starts a worker thread with a 10 KB maximum stack, and only when none is active; a
		/// request made while one is running is dropped.
		/// </summary>
		private void RefreshPingList()
		{
			try
			{
				if (m_ThreadRefreshPingList == null)
				{
					m_ThreadRefreshPingList = new System.Threading.Thread(new System.Threading.ThreadStart(this.DoRefreshPingList),1024*10);
					m_ThreadRefreshPingList.Start();
				}
			}
			catch (Exception exc)
			{
				// error management
				CLog.Log.AddException(m_LogType,exc);
			}
		}

		/// <summary>
		/// Runs on the worker thread. It reads m_currentClient, fetches the SynchroDB component's
		/// data, and hands the grid to the UI thread.
		/// </summary>
		private void DoRefreshPingList()
		{
			int idCBPingList = 0;
			try
			{
				IMonitoringRemoteObject objCurrentMonitoring = (IMonitoringRemoteObject)RemotingManager.RemotingManager.Instance.GetObject(
					m_currentClient.MachineIP, 
					MonitoringServer.GetMonitoringPort(SoftwareType.SynchroDBManager, m_currentClient.DataBase), 
					"MonitorManager", 
					true, 
					typeof(IMonitoringRemoteObject));
				//get event cb id
				IMonitorableComponent[] lstMonitorableComponent = objCurrentMonitoring.GetComponentList();
				if (lstMonitorableComponent != null)
				{
					foreach (IMonitorableComponent mComponnt in lstMonitorableComponent)
					{
						if (mComponnt.Name == ApplicationList.SynchroDB.ToString())
						{
							idCBPingList = mComponnt.ID;
						}
					}
				}
				IGrid grid = new Grid();
				ILists lists = new Lists();
				objCurrentMonitoring.GetData(idCBPingList,MonitoringType.Client, ref grid, ref lists);
				objCurrentMonitoring = null;
				// Controls may only be touched on the thread that created them, so SetPingText is
				// queued to the UI thread through BeginInvoke, and the worker doesn't wait for it.
				SetPingTextdelegate sptd = new SetPingTextdelegate(SetPingText);
				object []paramObject = { grid };
				this.BeginInvoke(sptd, paramObject);
			}
			catch (System.Exception exc)
			{
				// error managment
				CLog.Log.AddException(m_LogType,exc);
			}
			finally
			{
				// Cleared in finally so a later RefreshPingList can start a new thread even after
				// a failure.
				m_ThreadRefreshPingList = null;
			}
		}
		/// <summary>
		/// Shows the value of the first item named PingResponse in the ping text box; the box is
		/// left as it was if no item has that name.
		/// </summary>
		private void SetPingText(IGrid _CurGrid)
		{
			try
			{
				foreach (IGridItem item in _CurGrid.ListValue)
				{
					if (item.Name == SynchroColumnType.PingResponse.ToString())
					{
						this.txtPingResponse.Text = item.Value;
						break;
					}
				}
			}
			catch (System.Exception exc)
			{
				CLog.Log.AddException(m_LogType,exc);
			}
		}

		#endregion


		/// <summary>
		/// convert string to SocketStaticType to get ApplicationType in a String
		/// </summary>
		/// <param name="_appliType"></param>
		/// <returns></returns>
		private string ApplicationStringToByte(string _appliType)
		{
			// Each known SocketStaticType name maps to its byte value, returned as decimal text,
			// e.g. a member whose byte is 5 gives "5". Names that match no branch keep the initial
			// 0 and return "0".
			byte appliType = 0; 
			try
			{
				if (_appliType == SocketStaticType.SynchroDB.ToString())
				{
					appliType = (byte)SocketStaticType.SynchroDB;
				}
				else if (_appliType == SocketStaticType.IPDirector.ToString())
				{
					appliType = (byte)SocketStaticType.IPDirector;
				}
				else if (_appliType == SocketStaticType.VTREngine.ToString())
				{
					appliType = (byte)SocketStaticType.VTREngine;
				}
				else if (_appliType == SocketStaticType.IpdScheduler.ToString())
				{
					appliType = (byte)SocketStaticType.IpdScheduler;
				}
				else if (_appliType == SocketStaticType.RoutingManager.ToString())
				{
					appliType = (byte)SocketStaticType.RoutingManager;
				}
				else if (_appliType == SocketStaticType.IPDriveDetection.ToString())
				{
					appliType = (byte)SocketStaticType.IPDriveDetection;
				}
				else if (_appliType == SocketStaticType.Unknown.ToString())
				{
					appliType = (byte)SocketStaticType.Unknown; 
				}
				else if (_appliType == SocketStaticType.IPDirectorAPI.ToString())
				{
					appliType = (byte)SocketStaticType.IPDirectorAPI;
				}
			}
			catch (System.Exception exc)
			{
				CLog.Log.AddException(m_LogType,exc);
			}
			return appliType.ToString();
		}
		#region "Constructor," "Destructor"
		/// <summary>
		/// When disposing is true, the designer's components container is disposed before the base
		/// form cleans up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}

}
