using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Timers;
using System.Threading;

using CAVSP;
using CIpRemoteCom;
using TorvoLinReturnCode;
using RenlaNix;
using CIpRemoteDb;
using CLog = Log.CLog;
using MonitoringManager;

using System.Drawing;
using IpdDataObject;

using StatusPollingII;

using TorbetorCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

namespace JalreDor
{
    /// <summary>
    /// Implements IMonitorable and registers itself with MonitorManager in the constructor, which
    /// exposes GetData, GetName and ExecuteCommand to the monitoring side. All other work is driven
    /// by DoCheckNetwork and by the subscribed events.
    /// </summary>
    public class SdtiNetworkServer : IMonitorable
    {
        /// <summary>
        /// Log category passed to every CLog call made by this class.
        /// </summary>
        private int m_LogType = 114;

        private CAVSP.CAVSP m_Avsp;
        /// <summary>
        /// Queue of machines to query during the current scan, each with a MustBeChecked flag and a
        /// Retry count. It is locked on itself, and when it is nested with m_SdtiNetworkDatas it is
        /// always taken first.
        /// </summary>
        private List<machineMustBeChecked> m_MachineMustBeChecked;

        /// <summary>
        /// Assignments of machines to networks found so far. The list is emptied at every scan
        /// start, locked on itself for every read and write, and sent out only as a Clone().
        /// </summary>
        private SdtiNetworkDatas m_SdtiNetworkDatas;
        /// <summary>
        /// True from StartingCheckNetwork until an abort or DoStopingCheckNetwork. While it is
        /// true, data requests and the 30 s rebroadcast are skipped because the list is still being
        /// rebuilt.
        /// </summary>
        private bool m_CheckNetworkRunning;
        /// <summary>
        /// True while a getListMachine answer is awaited. It is cleared by a failed request, by
        /// NACK, ACK or error replies carrying m_CurrentTicket, or when getNextListMachine fails.
        /// </summary>
        private bool m_ListMachineRequested;
        /// <summary>
        /// Counts DoCheckNetwork calls spent waiting on one machine's answers; it goes back to 0
        /// when the scan moves on.
        /// </summary>
        private int m_ListMachineCounter;
        /// <summary>
        /// Pending scan request. It is set 10 s after SetNetworkMustBeChecked or at once by the
        /// monitor reset command, and it is consumed by StartingCheckNetwork.
        /// </summary>
        private bool m_NetworkMustBeChecked;

        /// <summary>
        /// Ticket of the outstanding request. Replies with any other ticket are ignored, so late
        /// answers meant for an earlier machine cannot change the current one.
        /// </summary>
        private uint m_CurrentTicket;
        /// <summary>
        /// Network number given to the queried machine and to every peer it reports. It is
        /// incremented once per queried machine, so the first machine of a scan gets 1. As a byte
        /// it wraps to 0 after 255.
        /// </summary>
        private byte m_CurrentNetworkId;
        /// <summary>
        /// Machine currently being queried; every answer makes getNextListMachine go back to this
        /// machine.
        /// </summary>
        private uint m_CurrentMachineID;

        /// <summary>
        /// Guards the Enabled check and start/stop of m_TimerMachineMustBeChecked so
        /// SetNetworkMustBeChecked and its Elapsed handler do not interleave.
        /// </summary>
        private object m_TimerMachineMustBeCheckedLock = new object();
        private System.Timers.Timer m_TimerMachineMustBeChecked;

        /// <summary>
        /// Guards m_TimerSendNetwork and is held through a whole DoStopingCheckNetwork run, so
        /// InterruptStoppingCheckNetwork waits until storing and broadcasting have finished.
        /// </summary>
        private object m_TimerSendNetworkLock = new object();
        private System.Timers.Timer m_TimerSendNetwork;

        private object m_TimerReceiveNewMachineLock = new object();
        private System.Timers.Timer m_TimerReceiveNewMachine;

        #region Constructor/Destructor
        /// <summary>
        /// Subscribes to static CAVSP and database events. Static events keep a reference to this
        /// instance until Dispose removes the handlers.
        /// </summary>
        public SdtiNetworkServer(CAVSP.CAVSP _Avsp)
        {
            try
            {
                m_Avsp = _Avsp;

                // Receive Command System
                CAVSP.SystemCommand.Event_DataReceived += new System.EventHandler(this.Event_SystemCommandRespond);

                // Receive Socket Command multicamNet
                CAVSP.MulticamNetRespond.Event_DataReceived += new System.EventHandler(this.MulticamNetRespondEventDataReceived);
                CAVSP.MulticamNetRespond.Event_DataReceivedError += new System.EventHandler(this.MulticamNetRespondEventDataReceivedError);

                // Receive Socket NACK command
                CAVSP.NACKRespond.Event_DataReceived += new System.EventHandler(this.NACKRespondEventDataReceived);

                // Receive Socket ACK command
                CAVSP.ACKRespond.Event_DataReceived += new System.EventHandler(this.ACKRespondEventDataReceived);

                // Receive Notify
                CAVSP.MulticamNetNotify.Event_DataReceived += new System.EventHandler(this.MulticamNetNotifyEventDataReceived);


                // New Application Available
                CAVSP.CAVSP.Event_ApplicationAvailable += new System.EventHandler(this.EventApplicationAvailable);

                // Application No More Available
                CAVSP.CAVSP.Event_ApplicationNoMoreAvailable += new System.EventHandler(this.EventApplicationNoMoreAvailable);

                // Manage SQL Server Connection
                CIpRemoteDb.CIpRemoteDb.EventTestConnectionStatusChanged += new CIpRemoteDb.CIpRemoteDb.TestConnectionStatusEventHandler(CIpRemoteDb_EventTestConnectionStatusChanged);
                
                // Definition List
                m_MachineMustBeChecked = new List<machineMustBeChecked>();
                m_SdtiNetworkDatas = new SdtiNetworkDatas();

                m_CheckNetworkRunning = false;
                m_NetworkMustBeChecked = true;

                MonitoringManager.MonitorManager.Instance.RegisterMe(this);


                // The timers are created stopped; the first one is started only by the
                // SetNetworkMustBeChecked call at the end or by an event.
                m_TimerMachineMustBeChecked = new System.Timers.Timer();
                // 10 s delay from the first change notice to raising m_NetworkMustBeChecked. Later
                // notices inside that window do not extend it, because the timer is started only
                // when it is not already running.
                m_TimerMachineMustBeChecked.Interval = 10000f;
                m_TimerMachineMustBeChecked.Elapsed += new System.Timers.ElapsedEventHandler(this.m_TimerMachineMustBeChecked_Elapsed);

                m_TimerSendNetwork = new System.Timers.Timer();
                // 10 s wait after the last queued machine has been handled, before the collected
                // list is stored and broadcast. A new check request cancels it.
                m_TimerSendNetwork.Interval = 10000f;
                m_TimerSendNetwork.Elapsed += new ElapsedEventHandler(this.m_TimerSendNetwork_Elapsed);

                m_TimerReceiveNewMachine = new System.Timers.Timer();
                // Restarted on every arrival of an application other than ID 1, so a burst of
                // arrivals leads to one broadcast, 30 s after the last of them.
                this.m_TimerReceiveNewMachine.Interval = 30000f; //30 secunde
                m_TimerReceiveNewMachine.Elapsed += new ElapsedEventHandler(this.m_TimerReceiveNewMachine_Elapsed);

                // Through BeginInvoke, SetNetworkMustBeChecked runs on a thread-pool thread, so
                // the notify handler returns without waiting on the timer locks.
                this.m_AsyncMustCheckMachine = new MustCheckMachine(this.SetNetworkMustBeChecked);

                // m_NetworkMustBeChecked is already true here, so the first DoCheckNetwork call
                // starts a scan at once. The timer started here raises the flag again 10 s later,
                // and if that scan is still running then, it is aborted and restarted.
                SetNetworkMustBeChecked();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }



        private void MustCheckMachineEvent(object sender, EventArgs e)
        {
            SetNetworkMustBeChecked();
        }





        private delegate void MustCheckMachine();
        private MustCheckMachine m_AsyncMustCheckMachine;
        private void AsyncSetNetworkMustBeChecked()
        {
            // The result is never collected; SetNetworkMustBeChecked catches and logs its own
            // exceptions.
            this.m_AsyncMustCheckMachine.BeginInvoke(null, null);
        }



        /// <summary>
        /// Stops the timers, removes every handler added in the constructor, empties both lists and
        /// unregisters from the monitor. Removing with a new delegate instance works because
        /// delegates compare equal by target and method. The disposing argument is not read.
        /// </summary>
        public void Dispose(bool disposing)
        {
            try
            {
                if (m_TimerMachineMustBeChecked.Enabled)
                {
                    m_TimerMachineMustBeChecked.Stop();
                }
                if (m_TimerSendNetwork.Enabled)
                {
                    m_TimerSendNetwork.Stop();
                }

                if (m_TimerReceiveNewMachine.Enabled)
                {
                    m_TimerReceiveNewMachine.Stop();
                }


                CIpRemoteDb.CIpRemoteDb.EventTestConnectionStatusChanged -= new CIpRemoteDb.CIpRemoteDb.TestConnectionStatusEventHandler(CIpRemoteDb_EventTestConnectionStatusChanged);


                CAVSP.SystemCommand.Event_DataReceived -= new System.EventHandler(this.Event_SystemCommandRespond);

                CAVSP.MulticamNetRespond.Event_DataReceived -= new System.EventHandler(this.MulticamNetRespondEventDataReceived);
                CAVSP.MulticamNetRespond.Event_DataReceivedError -= new System.EventHandler(this.MulticamNetRespondEventDataReceivedError);

                CAVSP.NACKRespond.Event_DataReceived -= new System.EventHandler(this.NACKRespondEventDataReceived);

                CAVSP.ACKRespond.Event_DataReceived -= new System.EventHandler(this.ACKRespondEventDataReceived);

                CAVSP.MulticamNetNotify.Event_DataReceived -= new System.EventHandler(this.MulticamNetNotifyEventDataReceived);

                CAVSP.CAVSP.Event_ApplicationAvailable -= new System.EventHandler(this.EventApplicationAvailable);

                CAVSP.CAVSP.Event_ApplicationNoMoreAvailable -= new System.EventHandler(this.EventApplicationNoMoreAvailable);

                m_TimerMachineMustBeChecked.Elapsed -= new System.Timers.ElapsedEventHandler(this.m_TimerMachineMustBeChecked_Elapsed);

                m_TimerSendNetwork.Elapsed -= new ElapsedEventHandler(this.m_TimerSendNetwork_Elapsed);

                m_TimerReceiveNewMachine.Elapsed -= new ElapsedEventHandler(this.m_TimerReceiveNewMachine_Elapsed);


                m_MachineMustBeChecked.Clear();

                m_SdtiNetworkDatas.SdtiNetworkDataList.Clear();

                MonitoringManager.MonitorManager.Instance.UnRegisterMe(this);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion


        #region Check Network
        /// <summary>
        /// Each call does at most one step. Not running with a request pending starts a scan.
        /// Running with a new request aborts the scan, and because the flag stays set the following
        /// call starts again from scratch. Running while an answer is awaited counts the wait.
        /// Running and idle queries the next machine, or ends the scan when none is left.
        /// </summary>
        public void DoCheckNetwork()
        {
            try
            {
                if (m_CheckNetworkRunning)
                {
                    if (m_NetworkMustBeChecked)
                    {
                        AbortingCheckNetwork();
                    }
                    else if (m_ListMachineRequested)
                    {
                        // Example: the 81st waiting call in a row exceeds 80, so the scan is
                        // aborted and a fresh one starts on the following call.
                        m_ListMachineCounter += 1;
                        if (m_ListMachineCounter > 80)
                        {
                            AbortingCheckNetwork();
                            // AbortingCheckNetwork leaves the request flag as it is; setting it
                            // here is what makes the next call restart.
                            m_NetworkMustBeChecked = true;
                        }
                    }
                    else
                    {
                        m_ListMachineCounter = 0;
                        RunningCheckNetwork();
                    }
                }
                else
                {
                    if (m_NetworkMustBeChecked)
                    {
                        StartingCheckNetwork();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }
        /// <summary>
        /// Cancels a pending finishing step first, so a store and broadcast left over from a
        /// previous scan cannot run against the list that is being rebuilt here.
        /// </summary>
        private void StartingCheckNetwork()
        {
            try
            {
                CLog.Log.AddLog(m_LogType, "StartingCheckNetwork");

                InterruptStoppingCheckNetwork();

                CLog.Log.AddLog(m_LogType, "StartingCheckNetwork2");

                // The request is cleared before the run, so a notice that arrives during the scan
                // sets it again and makes DoCheckNetwork abort and restart.
                m_NetworkMustBeChecked = false;
                m_CheckNetworkRunning = true;
                lock (m_MachineMustBeChecked)
                {
                    m_MachineMustBeChecked.Clear();
                    lock (m_SdtiNetworkDatas)
                    {
                        m_SdtiNetworkDatas.SdtiNetworkDataList.Clear();
                    }
                    // Only applications with IdSocketStatic equal to 1 are queued, and a machine
                    // listed by several such applications is queued once for each of them.
                    foreach (CInfoApplication InfoApp in m_Avsp.InfoApplicationList)
                    {
                        if (InfoApp.IdSocketStatic == 1)
                        {
                            m_MachineMustBeChecked.Add(new machineMustBeChecked(InfoApp.IdMachine));
                        }
                    }
                }
                // Reset so the first machine queried in this scan gets network id 1.
                m_CurrentNetworkId = 0;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }
        /// <summary>
        /// Handles only the first queued machine that still has MustBeChecked set, then stops
        /// searching. NumUser comes from the last InfoApplicationList entry for that machine, and
        /// stays 0 when none matches.
        /// </summary>
        private void RunningCheckNetwork()
        {
            byte NumUser = 0;
            try
            {
                bool AllMachineChecked = false;
                lock (m_MachineMustBeChecked)
                {
                    for (int i = 0; i < m_MachineMustBeChecked.Count; i++)
                    {
                        if (m_MachineMustBeChecked[i].MustBeChecked)
                        {
                            m_CurrentNetworkId += 1;

                            m_CurrentMachineID = m_MachineMustBeChecked[i].MachineID;

                            if (m_Avsp != null)
                            {
                                for (int j = 0; j < m_Avsp.InfoApplicationList.Count; j++)
                                {
                                    if (((CInfoApplication)m_Avsp.InfoApplicationList[j]).IdMachine == m_CurrentMachineID)
                                    {
                                        NumUser = ((CInfoApplication)m_Avsp.InfoApplicationList[j]).NumUser;
                                    }
                                }

                                TorbetorCode TorbetorCode;
                                if (NumUser != 0)
                                {
                                    // The ticket from getInfoNet is replaced by the one from
                                    // getListMachine on the next line, so only replies to
                                    // getListMachine match m_CurrentTicket.
                                    TorbetorCode = m_Avsp.MulticamNetCommand.getInfoNet(m_CurrentMachineID, StatusPollingII.IpuDataDefinitions.IpuApplicationDefinition.LSM_ID, 255, out m_CurrentTicket);
                                    TorbetorCode = m_Avsp.MulticamNetCommand.getListMachine(m_CurrentMachineID, StatusPollingII.IpuDataDefinitions.IpuApplicationDefinition.LSM_ID, out m_CurrentTicket);
                                    // When the request fails, the flag stays false and the next
                                    // DoCheckNetwork call goes straight on to the next machine.
                                    m_ListMachineRequested = TorbetorCode == (TorbetorCode)TorvoLinReturnCode.General.Default.OK;

                                    // The queried machine enters the list under the new network id
                                    // with placeholder details, which a later peer answer
                                    // describing it can fill in.
                                    AddInNetwork(m_CurrentMachineID, m_CurrentNetworkId, NumUser);

                                    // When NumUser is 0 this line is not reached, so the entry
                                    // keeps MustBeChecked and is chosen again on the next call.
                                    m_MachineMustBeChecked[i].MustBeChecked = false;
                                }

                                // True means a pending machine was found in this pass. It stays
                                // false only when no queued machine is pending or m_Avsp is null,
                                // and that starts the finishing step.
                                AllMachineChecked = true;
                                break;
                            }
                        }
                    }
                }

                if (!AllMachineChecked)
                {
                    // While the 10 s timer runs, later idle calls land here again and do nothing,
                    // because the timer is already enabled.
                    StoppingCheckNetwork();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }
        /// <summary>
        /// Clears only the run state. The queue and the collected list stay until the next
        /// StartingCheckNetwork empties them, and m_NetworkMustBeChecked is not touched.
        /// </summary>
        private void AbortingCheckNetwork()
        {
            try
            {
                m_CheckNetworkRunning = false;
                m_ListMachineRequested = false;
                m_ListMachineCounter = 0;
                m_CurrentTicket = 0;
                m_CurrentNetworkId = 0;
                m_CurrentMachineID = 0;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }

        #region StoppingCheckNetwork
        private void StoppingCheckNetwork()
        {
            try
            {
                lock (m_TimerSendNetworkLock)
                {
                    if (!m_TimerSendNetwork.Enabled)
                    {
                        m_TimerSendNetwork.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }
        /// <summary>
        /// Called when a new check is requested. Because it takes m_TimerSendNetworkLock, it waits
        /// while DoStopingCheckNetwork is running.
        /// </summary>
        private void InterruptStoppingCheckNetwork()
        {
            try
            {
                lock (m_TimerSendNetworkLock)
                {
                    if (m_TimerSendNetwork.Enabled)
                    {
                        m_TimerSendNetwork.Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }





        /// <summary>
        /// System.Timers.Timer repeats by default, so it is stopped here to make the finishing step
        /// run once per Start.
        /// </summary>
        private void m_TimerSendNetwork_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                lock (m_TimerSendNetworkLock)
                {
                    m_TimerSendNetwork.Stop();

                    DoStopingCheckNetwork();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }
        /// <summary>
        /// Ends the run, writes each collected machine to the Storage table, marks every other
        /// stored machine as not accessible, deletes duplicate rows, then broadcasts the list. The
        /// broadcast happens even when the database is unavailable or a step fails.
        /// </summary>
        private void DoStopingCheckNetwork()
        {
            CIpRemoteDb.CIpRemoteDb Db = null;
            SqlDataReader pReader = null;
            string strUpdateSql;
            string strIdList = "";

            try
            {
                try
                {
                    // Run state is reset first, so from here on a pending request lets
                    // DoCheckNetwork start a new scan.
                    m_CheckNetworkRunning = false;
                    m_ListMachineRequested = false;
                    m_ListMachineCounter = 0;
                    m_CurrentTicket = 0;
                    m_CurrentNetworkId = 0;
                    m_CurrentMachineID = 0;

                    CLog.Log.AddLog(m_LogType, "DoStopingCheckNetwork - Begin");

                    Db = new CIpRemoteDb.CIpRemoteDb("StopingCheckNetwork", m_LogType);

                    // Test if SQL Server is available
                    if (Db.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.Available)
                    {
                        int nNbUpdate;
                        // A single Storage object is reused and reset before each entry is filled.
                        Storage storage = new Storage();
                        Storage DBStorage;


                        lock (m_SdtiNetworkDatas)
                        {
                            foreach (SdtiNetworkData sdtiNetworkData in m_SdtiNetworkDatas.SdtiNetworkDataList)
                            {


                                // Builds a comma list of machine IDs for the NOT IN update below;
                                // for example, machines 3, 7 and 12 give "3,7,12".
                                if (strIdList == "")
                                {
                                    strIdList = sdtiNetworkData.MachineID.Value.ToString();
                                }
                                else
                                {
                                    strIdList += "," + sdtiNetworkData.MachineID.Value.ToString();
                                }



                                storage.Reset(false);
                                storage.SerialNumber.Value = (int)sdtiNetworkData.MachineID.Value;
                                storage.Type.Value = RenlaNix.CIPRemoteConstants.StorageType.XtStd;
                                storage.Accessible.Value = true;
                                storage.SdtiNetworkId.Value = (short)sdtiNetworkData.NetworkId.Value;


                                // NumUser is copied only when it is non-zero.
                                if (sdtiNetworkData.NumUser != 0)
                                {
                                    storage.NumUser.Value = sdtiNetworkData.NumUser.Value;
                                }
                                // Connection details are copied only for entries that have a name,
                                // meaning entries filled from a peer answer. Entries added for a
                                // queried machine itself have an empty name.
                                if (sdtiNetworkData.Name.IsNull == false && sdtiNetworkData.Name.Value != "")
                                {
                                    storage.IpAddress.Value = sdtiNetworkData.IpAddress.Value;
                                    storage.IpAddress2.Value = sdtiNetworkData.IpAddress2.Value;
                                    storage.Port.Value = sdtiNetworkData.Port.Value;
                                    storage.Port2.Value = sdtiNetworkData.Port2.Value;
                                    storage.User.Value = sdtiNetworkData.User.Value;
                                    storage.Pass.Value = sdtiNetworkData.Pass.Value;
                                    storage.Name.Value = sdtiNetworkData.Name.Value;
                                    storage.TypeMachine.Value = sdtiNetworkData.TypeMachine.Value;
                                    storage.TypeSDTI.Value = (byte)sdtiNetworkData.TypeSDTI.Value;
                                    storage.NumMachineSDTI.Value = (byte)sdtiNetworkData.NumSDTI.Value;
                                }
                                
                                
                                // DBStorage carries only serial number and type and serves as the
                                // lookup key for an existing row.
                                DBStorage = new Storage();
                                DBStorage.SerialNumber.Value = storage.SerialNumber.Value;
                                DBStorage.Type.Value = storage.Type.Value;

                                // Update first. When UpdateInDB returns false, look for a row with
                                // the same serial number and type: if one exists, copy its ID and
                                // update again, otherwise insert a new row.
                                if (storage.UpdateInDB(false) == false)
                                {
                                    if (DBStorage.ExistInDB(false) == true)
                                    {
                                        storage.ID.Value = DBStorage.ID.Value;
                                        storage.UpdateInDB(false);
                                    }
                                    else
                                    {
                                        storage.InsertInDB(false);
                                    }
                                }


                                try
                                {
                                    CLog.Log.AddLog(m_LogType, "DoStopingCheckNetwork : storage.IpAddress " + storage.IpAddress.Value + " - storage.IpAddress2.Value " + storage.IpAddress2.Value);
                                }
                                catch (Exception ex)
                                {
                                    CLog.Log.AddException(m_LogType, ex);
                                }


                            }
                        }
                        if (strIdList != "")
                        {
                            // Every row whose serial number was not found in this scan gets
                            // Accessible 0 and network id 0. If no machine was found the list is
                            // empty, this step is skipped and those rows stay as they were.
                            strUpdateSql = "UPDATE Storage SET Accessible = 0, SdtiNetworkId = 0 WHERE SerialNumber NOT IN (" + strIdList + ")";
                            if (Db.Update(out nNbUpdate, strUpdateSql) != (TorbetorCode)TorvoLinReturnCode.General.Default.OK)
                            {
                                CLog.Log.AddError(m_LogType, "Error to set XT not Accessible");
                            }
                        }


                        // Deletes duplicate rows of Type 1: for each serial number stored more
                        // than once, every row except the one with the lowest ID is removed.
                        // Example: serial 12 stored under IDs 5 and 9 loses row 9.
                        strUpdateSql = "DELETE FROM Storage WHERE ID IN( "
                            + "SELECT ID FROM Storage s1 "
                            + " WHERE ID!=(SELECT Min(ID) FROM Storage s2 WHERE s1.SerialNumber = s2.SerialNumber) "
                            + "and SerialNumber IN(select SerialNumber from storage group by SerialNumber having count(0)>1) AND Type = 1) ";
                        if (Db.Update(out nNbUpdate, strUpdateSql) != (TorbetorCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            CLog.Log.AddError(m_LogType, "Error to Delete double storage");
                        }
                        else
                        {
                            if (nNbUpdate > 0)
                            {
                                CLog.Log.AddError(m_LogType, "Some storage were twince in the database... This is now corrected...");
                            }
                        }
                        
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                
            }
            finally
            {
                // The finally block destroys Db even when one of the updates above throws.
                try
                {
                    if (pReader != null)
                    {
                        pReader.Close();
                        pReader = null;
                    }
                    if (Db != null)
                    {
                        Db.Destroy();
                        Db = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);  
                }
            }

            // The broadcast runs outside the database block, after Db has been destroyed, so it
            // does not depend on the database being reachable.
            try
            {
                if (m_SdtiNetworkDatas != null)
                {

                    lock (m_SdtiNetworkDatas)
                    {
                        int count = m_SdtiNetworkDatas.SdtiNetworkDataList.Count;

                        CLog.Log.AddLog(m_LogType, "--- NetworkDatasChanged (DoStoppingCheckNetwork) ---");
                        foreach (SdtiNetworkData _SdtiNetworkData in m_SdtiNetworkDatas.SdtiNetworkDataList)
                        {
                            CLog.Log.AddLog(m_LogType, string.Format("* {0} ({1}): {2} - {3}", _SdtiNetworkData.Name, _SdtiNetworkData.MachineID, _SdtiNetworkData.NetworkId, _SdtiNetworkData.NumUser));
                        }

                        CLog.Log.AddLog(m_LogType, "----------------------------------------------------");
                        // Sends the result of Clone() taken while the lock is held, rather than
                        // the shared instance itself.
                        m_Avsp.SystemCommand.BroadCastSdtiNetworkDatasChanged((SdtiNetworkDatas)m_SdtiNetworkDatas.Clone());

                    }

                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }

            CLog.Log.AddLog(m_LogType, "DoStopingCheckNetwork - End");
        }

        #endregion
        #region Multicam socket Event
        /// <summary>
        /// Only replies with command 2 that carry m_CurrentTicket are used; each such reply
        /// describes one peer reached by the queried machine. Every other reply is ignored.
        /// </summary>
        private void MulticamNetRespondEventDataReceived(object sender, EventArgs e)
        {
            uint Ticket =0;

            try
            {
                TorbetorCode TorbetorCode;
                CEventData Edata = (CEventData)e;

                uint MachineID = ((CMsgInfo)((object[])Edata.objParameters)[0]).MachineID;
                uint ApplicationID = ((CMsgInfo)((object[])Edata.objParameters)[0]).ApplicationID;
                Ticket = ((CMsgInfo)((object[])Edata.objParameters)[0]).Ticket;
                bool HasTimeStamp = ((CMsgInfo)((object[])Edata.objParameters)[0]).HasTimeStamp;
                IpdDataObject.TimeStamp TimeStamp = ((CMsgInfo)((object[])Edata.objParameters)[0]).TimeStamp;


                // list machine answer
                if (Edata.intCommande == 2 && Ticket == m_CurrentTicket)
                {
                    // The peer's description is the first element of the second parameter array.
                    NetInfoMachine netInfoMachine = (NetInfoMachine)((object[])((object[])Edata.objParameters)[1])[0];
                    // The peer joins the current network under the ID taken from its NumMulticam
                    // field.
                    AddInNetwork(netInfoMachine, (uint)netInfoMachine.NumMulticam.Value, m_CurrentNetworkId, (byte)netInfoMachine.NumUser.Value);

                    lock (m_MachineMustBeChecked)
                    {
                        for (int i = 0; i < m_MachineMustBeChecked.Count; i++)
                        {
                            // A reported peer may itself be queued. Each report while its Retry is
                            // below 2 only increments Retry; the first report after Retry reaches
                            // 2 removes it from the queue so it is not queried itself. Starting
                            // from 0, that is the third report.
                            if (m_MachineMustBeChecked[i].MachineID == (int)netInfoMachine.NumMulticam)
                            {
                                if (m_MachineMustBeChecked[i].Retry < 2)
                                {
                                    m_MachineMustBeChecked[i].Retry += 1;
                                    break;
                                }
                                else
                                {
                                    m_MachineMustBeChecked[i].MustBeChecked = false;
                                    break;
                                }
                            }
                        }
                    }

                    
                    // Each answer asks the same machine for its next entry under a new ticket. If
                    // this request fails, the wait ends and DoCheckNetwork moves on to the next
                    // machine.
                    TorbetorCode = m_Avsp.MulticamNetCommand.getNextListMachine(m_CurrentMachineID, StatusPollingII.IpuDataDefinitions.IpuApplicationDefinition.LSM_ID, out m_CurrentTicket);
                    if (TorbetorCode != (TorbetorCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        m_ListMachineRequested = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }
        /// <summary>
        /// Overload for a queried machine itself, added without peer details.
        /// </summary>
        private void AddInNetwork(uint _MachineID, byte _NetworkID, byte _NumUser)
        {
            AddInNetwork(null, _MachineID, _NetworkID, _NumUser);
        }
        /// <summary>
        /// A machine already listed gets its user count and details refreshed, and every entry
        /// sharing its old network id moves to the new one, which merges the two networks. Example:
        /// A and B were listed under id 1; querying C with id 3 reports A, so A and B both become
        /// 3. A machine not yet listed is appended.
        /// </summary>
        private void AddInNetwork(NetInfoMachine _netInfoMachine, uint _MachineID, byte _NetworkID, byte _NumUser)
        {
            byte OldId = 0;
            bool Find = false;

            try
            {
                lock (m_SdtiNetworkDatas)
                {
                    foreach (SdtiNetworkData sdtiNetworkData in m_SdtiNetworkDatas.SdtiNetworkDataList)
                    {
                        if (sdtiNetworkData.MachineID.Value == _MachineID)
                        {
                            OldId = (byte)sdtiNetworkData.NetworkId;
                            sdtiNetworkData.NumUser.Value = _NumUser;

                            if (_netInfoMachine != null)
                            {
                                CLog.Log.AddLog(m_LogType, string.Format("AddInNetwork Update MachineID:{0} NetworkID:{1} NumUser:{2} IP1:{3} IP2:{4}", _MachineID, _NetworkID, _NumUser, _netInfoMachine.IpAddress.Value, _netInfoMachine.IpAddress2.Value));

                                sdtiNetworkData.IpAddress.Value = _netInfoMachine.IpAddress.Value;
                                sdtiNetworkData.IpAddress2.Value = _netInfoMachine.IpAddress2.Value;
                                sdtiNetworkData.Port.Value = _netInfoMachine.Port.Value;
                                sdtiNetworkData.Port2.Value = _netInfoMachine.Port2.Value;
                                sdtiNetworkData.User.Value = _netInfoMachine.User.Value;
                                sdtiNetworkData.Pass.Value = _netInfoMachine.Pass.Value;
                                sdtiNetworkData.Name.Value = _netInfoMachine.Name.Value;
                                sdtiNetworkData.TypeMachine.Value = _netInfoMachine.TypeMachine.Value;
                                sdtiNetworkData.TypeSDTI.Value = _netInfoMachine.TypeSDTI.Value;
                                sdtiNetworkData.NumSDTI.Value = (int)_netInfoMachine.NumSDTI.Value;
                            }

                            Find = true;
                        }
                    }
                    if (Find)
                    {
                        for (int i = 0; i < m_SdtiNetworkDatas.SdtiNetworkDataList.Count; i++)
                        {
                            if (m_SdtiNetworkDatas.SdtiNetworkDataList[i].NetworkId.Value == OldId)
                            {
                                m_SdtiNetworkDatas.SdtiNetworkDataList[i].NetworkId.Value = _NetworkID;
                            }
                        }
                    }
                    else
                    {
                        CLog.Log.AddLog(m_LogType, string.Format("AddInNetwork Add MachineID:{0} NetworkID:{1} NumUser:{2}", _MachineID, _NetworkID, _NumUser));

                        if (_netInfoMachine != null)
                        {
                            m_SdtiNetworkDatas.SdtiNetworkDataList.Add(new SdtiNetworkData(_MachineID, _NetworkID, _NumUser, _netInfoMachine.IpAddress.Value, _netInfoMachine.Port.Value, _netInfoMachine.IpAddress2.Value, _netInfoMachine.Port2.Value, _netInfoMachine.User.Value, _netInfoMachine.Pass.Value, _netInfoMachine.Name.Value, _netInfoMachine.TypeMachine.Value, _netInfoMachine.TypeSDTI.Value, (int)_netInfoMachine.NumSDTI.Value));
                        }
                        else
                        {
                            // Placeholder values used for a machine that no peer answer has
                            // described yet.
                            m_SdtiNetworkDatas.SdtiNetworkDataList.Add(new SdtiNetworkData(_MachineID, _NetworkID, _NumUser, "", 0, "", 0, "", "", "", RenlaNix.CIPRemoteConstants.TypeMachine.Unknown, RenlaNix.CIPRemoteConstants.TypeSDTI.No, 0));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }
        /// <summary>
        /// An error reply to the outstanding request ends the wait, so the next DoCheckNetwork call
        /// moves on to the next machine.
        /// </summary>
        private void MulticamNetRespondEventDataReceivedError(object sender, EventArgs e)
        {
            uint Ticket = 0;

            try
            {
                CEventData Edata = (CEventData)e;

                uint MachineID = ((CMsgInfo)((object[])Edata.objParameters)[0]).MachineID;
                uint ApplicationID = ((CMsgInfo)((object[])Edata.objParameters)[0]).ApplicationID;
                Ticket = ((CMsgInfo)((object[])Edata.objParameters)[0]).Ticket;
                bool HasTimeStamp = ((CMsgInfo)((object[])Edata.objParameters)[0]).HasTimeStamp;
                IpdDataObject.TimeStamp TimeStamp = ((CMsgInfo)((object[])Edata.objParameters)[0]).TimeStamp;

                if (Ticket == m_CurrentTicket)
                {
                    m_ListMachineRequested = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }
        #endregion
        #region NACK Event
        /// <summary>
        /// A NACK for the outstanding request ends the wait in the same way.
        /// </summary>
        private void NACKRespondEventDataReceived(object sender, EventArgs e)
        {
            uint Ticket = 0;

            try
            {
                CEventData Edata = (CEventData)e;

                uint MachineID = ((CMsgInfo)((object[])Edata.objParameters)[0]).MachineID;
                uint ApplicationID = ((CMsgInfo)((object[])Edata.objParameters)[0]).ApplicationID;
                Ticket = ((CMsgInfo)((object[])Edata.objParameters)[0]).Ticket;

                if (Ticket == m_CurrentTicket)
                {
                    m_ListMachineRequested = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }
        #endregion
        #region ACK Event
        /// <summary>
        /// An ACK that carries the current ticket also ends the wait, exactly like a NACK.
        /// </summary>
        private void ACKRespondEventDataReceived(object sender, EventArgs e)
        {
            uint Ticket = 0;

            try
            {
                CEventData Edata = (CEventData)e;

                uint MachineID = ((CMsgInfo)((object[])Edata.objParameters)[0]).MachineID;
                uint ApplicationID = ((CMsgInfo)((object[])Edata.objParameters)[0]).ApplicationID;
                Ticket = ((CMsgInfo)((object[])Edata.objParameters)[0]).Ticket;

                if (Ticket == m_CurrentTicket)
                {
                    m_ListMachineRequested = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }

        #endregion
        #region Notify Event
        /// <summary>
        /// Each of notification codes 1 to 8 schedules a delayed recheck through the thread pool;
        /// any other code is ignored. The masked IDs are only written to the log.
        /// </summary>
        private void MulticamNetNotifyEventDataReceived(object sender, EventArgs e)
        {
            try
            {
                CEventData Edata = (CEventData)e;

                // Keeps the low 15 bits; for example, 0x8005 becomes 5.
                uint MachineID = Convert.ToUInt32(((CMsgInfo)((object[])Edata.objParameters)[0]).MachineID) & 0x7fff; // pour n'avoir que les 15 premiers bit false
                int ApplicationID = Convert.ToInt32(((CMsgInfo)((object[])Edata.objParameters)[0]).ApplicationID);

                CLog.Log.AddLog(m_LogType, String.Format("EventApplicationAvailable MachineID:{0} AppID:{1}", MachineID, ApplicationID));

                // Notification Code
                if (Edata.intCommande == 1)
                {
                    CLog.Log.AddLog(m_LogType, "MulticamNetNotifyEventDataReceived CMD_CONNECTED_TO_SDTI_V1 --> SetNetworkMustBeChecked");
                    this.AsyncSetNetworkMustBeChecked();
                }
                else if (Edata.intCommande == 2)
                {
                    CLog.Log.AddLog(m_LogType, "MulticamNetNotifyEventDataReceived CMD_DISCONNECTED_FROM_SDTI_V1 --> SetNetworkMustBeChecked");
                    this.AsyncSetNetworkMustBeChecked();
                }
                else if (Edata.intCommande == 3)
                {
                    CLog.Log.AddLog(m_LogType, "MulticamNetNotifyEventDataReceived CMD_RECEIVE_NOTIFY_NEW_MACHINE_V1 --> SetNetworkMustBeChecked");
                    this.AsyncSetNetworkMustBeChecked();
                }
                else if (Edata.intCommande == 4)
                {
                    CLog.Log.AddLog(m_LogType, "MulticamNetNotifyEventDataReceived CMD_RECEIVE_MACHINE_DISCONNECTED_V1 --> SetNetworkMustBeChecked");
                    this.AsyncSetNetworkMustBeChecked();
                }
                else if (Edata.intCommande == 5)
                {
                    CLog.Log.AddLog(m_LogType, "MulticamNetNotifyEventDataReceived CMD_SET_NOTIFY_ON_CLIP_OK_V1 --> SetNetworkMustBeChecked");
                    this.AsyncSetNetworkMustBeChecked();
                }
                else if (Edata.intCommande == 6)
                {
                    CLog.Log.AddLog(m_LogType, "MulticamNetNotifyEventDataReceived CMD_SET_NOTIFY_ON_CLIP_FAILED_V1 --> SetNetworkMustBeChecked");
                    this.AsyncSetNetworkMustBeChecked();
                }
                else if (Edata.intCommande == 7)
                {
                    CLog.Log.AddLog(m_LogType, "MulticamNetNotifyEventDataReceived CMD_SET_NOTIFY_OFF_CLIP_OK_V1 --> SetNetworkMustBeChecked");
                    this.AsyncSetNetworkMustBeChecked();
                }
                else if (Edata.intCommande == 8)
                {
                    CLog.Log.AddLog(m_LogType, "MulticamNetNotifyEventDataReceived CMD_SET_NOTIFY_OFF_CLIP_FAILED_V1 --> SetNetworkMustBeChecked");
                    this.AsyncSetNetworkMustBeChecked();
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }
        #endregion
        #endregion
        #region AVSP Event
        #region Application available
        /// <summary>
        /// Application ID 1 leads to a full recheck. Any other application restarts the 30 s timer,
        /// which leads only to a rebroadcast of the current list after the latest arrival.
        /// </summary>
        private void EventApplicationAvailable(object sender, EventArgs e)
        {
            CEventData eData = (CEventData)e;

            try
            {
                // MachineID is on ListObject(0)
                uint MachineID = Convert.ToUInt32(((object[])eData.objParameters)[0]) & 0x7fff; // pour n'avoir que les 15 premiers bit false
                int ApplicationID = Convert.ToInt32(((object[])eData.objParameters)[1]);

                CLog.Log.AddLog(m_LogType, String.Format("EventApplicationAvailable MachineID:{0} AppID:{1}", MachineID, ApplicationID));

                if (ApplicationID == 1)
                {
                    SetNetworkMustBeChecked();
                }
                else
                {
                    if (m_TimerReceiveNewMachine.Enabled)
                    {
                        m_TimerReceiveNewMachine.Stop();
                    }
                    m_TimerReceiveNewMachine.Start();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }

        /// <summary>
        /// Only the departure of application ID 1 schedules a recheck; departures of other
        /// applications are just logged.
        /// </summary>
        private void EventApplicationNoMoreAvailable(object sender, EventArgs e)
        {
            CEventData eData = (CEventData)e;

            try
            {
                // MachineID is on ListObject(0)
                uint MachineID = Convert.ToUInt32(((object[])eData.objParameters)[0]) & 0x7fff; // pour n'avoir que les 15 premiers bit false
                int ApplicationID = Convert.ToInt32(((object[])eData.objParameters)[1]);

                CLog.Log.AddLog(m_LogType, String.Format("EventApplicationNoMoreAvailable MachineID:{0} AppID:{1}", MachineID, ApplicationID));

                if (ApplicationID == 1)
                {
                    SetNetworkMustBeChecked();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }
        #endregion
        #endregion

        #region SetNetworkMustBeChecked
        /// <summary>
        /// Cancels a pending finishing step and starts the 10 s delay if it is not already running.
        /// The scan starts on the first DoCheckNetwork call after the delay has raised the flag.
        /// </summary>
        private void SetNetworkMustBeChecked()
        {
            try
            {
                InterruptStoppingCheckNetwork();

                lock (m_TimerMachineMustBeCheckedLock)
                {
                    if (!m_TimerMachineMustBeChecked.Enabled)
                    {
                        m_TimerMachineMustBeChecked.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }

        /// <summary>
        /// Stopping here makes the delay fire once per Start, so the next notice can start it
        /// again.
        /// </summary>
        private void m_TimerMachineMustBeChecked_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                lock (m_TimerMachineMustBeCheckedLock)
                {
                    this.m_TimerMachineMustBeChecked.Stop();
                    this.m_NetworkMustBeChecked = true;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);  
            }
        }
        #endregion

        #region Public Void Event...
        /// <summary>
        /// Command ID 0 is the "Reset" command that GetData attaches to its list. It sets the
        /// request flag at once, without the 10 s delay.
        /// </summary>
        public void ExecuteCommand(int _IDSession, MonitoringManager.ICommand _Command)
        {
            try
            {
                if (_Command.ID == 0)
                {
                    m_NetworkMustBeChecked = true;
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);  
            }
        }



        /// <summary>
        /// Builds the monitoring view: one row per entry, shaded white and light gray in turn, plus
        /// one grid line per network id giving how many machines it holds. Example: entries with
        /// ids 1, 1 and 2 give "Netork 1" = 2 and "Netork 2" = 1.
        /// </summary>
        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {
            bool White = false;
            Dictionary<int, int> NetworkList = new Dictionary<int, int>();

            try
            {
                List sdtiNetworkList = new List(0, "Sdti Network");
                sdtiNetworkList.AddCommand(0, "Reset");
                sdtiNetworkList.AddColumn("Num User");
                sdtiNetworkList.AddColumn("Machine Id");
                sdtiNetworkList.AddColumn("Network Id");
                sdtiNetworkList.AddColumn("Type Machine");
                sdtiNetworkList.AddColumn("Name");
                sdtiNetworkList.AddColumn("LTC");
                sdtiNetworkList.AddColumn("IpAddress 1");
                sdtiNetworkList.AddColumn("Port 1");
                sdtiNetworkList.AddColumn("IpAddress 2");
                sdtiNetworkList.AddColumn("Port 2 ");
                sdtiNetworkList.AddColumn("User");
                sdtiNetworkList.AddColumn("Pass");


                // The lock covers only the foreach. The block that fills _Grid and _List runs
                // after it is released and reads only the local dictionary and list.
                lock (m_SdtiNetworkDatas)
                foreach (SdtiNetworkData _SdtiNetworkData in m_SdtiNetworkDatas.SdtiNetworkDataList)
                {
                    White = !White;
                    if (White == true)
                    {
                        // The LTC column is fetched from StatusPollingClient for each machine
                        // while the lock is held.
                        sdtiNetworkList.AddRow(System.Drawing.Color.White, _SdtiNetworkData.NumUser.Value.ToString(), _SdtiNetworkData.MachineID.Value.ToString(), _SdtiNetworkData.NetworkId.Value.ToString(), _SdtiNetworkData.TypeMachine.Value.ToString(), _SdtiNetworkData.Name.Value.ToString(),
                                    StatusPollingClient.GetMasterLTCOfMachine(_SdtiNetworkData.MachineID.Value).ToStringWithDate(),
                            _SdtiNetworkData.IpAddress.ToString(), _SdtiNetworkData.Port.ToString(), _SdtiNetworkData.IpAddress2.ToString(), _SdtiNetworkData.Port2.ToString(), _SdtiNetworkData.User.ToString(), _SdtiNetworkData.Pass.ToString());
                    }
                    else
                    {
                        sdtiNetworkList.AddRow(System.Drawing.Color.LightGray, _SdtiNetworkData.NumUser.Value.ToString(), _SdtiNetworkData.MachineID.Value.ToString(), _SdtiNetworkData.NetworkId.Value.ToString(), _SdtiNetworkData.TypeMachine.Value.ToString(), _SdtiNetworkData.Name.Value.ToString(),
                                    StatusPollingClient.GetMasterLTCOfMachine(_SdtiNetworkData.MachineID.Value).ToStringWithDate(),
                            _SdtiNetworkData.IpAddress.ToString(), _SdtiNetworkData.Port.ToString(), _SdtiNetworkData.IpAddress2.ToString(), _SdtiNetworkData.Port2.ToString(), _SdtiNetworkData.User.ToString(), _SdtiNetworkData.Pass.ToString());
                    }
                    if (NetworkList.ContainsKey((int)_SdtiNetworkData.NetworkId.Value))
                    {
                        NetworkList[(int)_SdtiNetworkData.NetworkId.Value] = NetworkList[(int)_SdtiNetworkData.NetworkId.Value] + 1;
                    }
                    else
                    {
                        NetworkList.Add((int)_SdtiNetworkData.NetworkId.Value, 1);
                    }
                }
                {
                    foreach (KeyValuePair<int, int> valuePair in NetworkList)
                    {
                        _Grid.AddValue("Netork " + valuePair.Key.ToString(), valuePair.Value.ToString());
                    }
                    _List.AddList(sdtiNetworkList);
                }
            }
            catch (Exception Ex)
            {
                CLog.Log.AddException(m_LogType, Ex);
            }
        }

        public string GetName()
        {
            return ("SdtiNetworkServer");
        }
        #endregion

        /// <summary>
        /// When the database becomes reachable, a recheck is scheduled so that a fresh result can
        /// be stored.
        /// </summary>
        private void CIpRemoteDb_EventTestConnectionStatusChanged()
        {
            try
            {
                if (CIpRemoteDb.CIpRemoteDb.TestConnectionStatus == CIpRemoteDb.CIpRemoteDb.EnumStatus.Available)
                {
                    SetNetworkMustBeChecked();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Stops the timer before rebroadcasting, so each Start leads to exactly one
        /// DoReceiveNewMachine run.
        /// </summary>
        private void m_TimerReceiveNewMachine_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                lock (m_TimerReceiveNewMachineLock)
                {
                    m_TimerReceiveNewMachine.Stop();

                    DoReceiveNewMachine();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Command 12 asks for the current list. The reply goes only to the requesting machine and
        /// application, and is sent only when no scan is running; during a scan the request gets no
        /// answer.
        /// </summary>
        private void Event_SystemCommandRespond(object sender, EventArgs e)
        {
            try
            {
                CEventData Edata = (CEventData)e;

                // sdti network datas required
                if (Edata.intCommande == 12)
                {
                    uint MachineID = ((CAVSP.CMsgInfo)((object[])Edata.objParameters)[0]).MachineID;
                    byte ApplicationID = ((CAVSP.CMsgInfo)((object[])Edata.objParameters)[0]).ApplicationID;

                    try
                    {
                        CLog.Log.AddLog(m_LogType, "Event_SystemCommandRespond received :CAVSP.SystemCommand.CMD_SDTI_NETOWRK_DATAS_REQUIRED for MachineID " + MachineID.ToString());
                    }
                    catch (Exception ex)
                    {
                        CLog.Log.AddException(m_LogType, ex);
                    }

                    if (m_CheckNetworkRunning == false)
                    {
                        lock (m_SdtiNetworkDatas)
                        {
                            m_Avsp.SystemCommand.SdtiNetworkDatasChanged(MachineID, ApplicationID, (SdtiNetworkDatas)m_SdtiNetworkDatas.Clone());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Sends the current list to all after the 30 s delay. This is skipped while a scan is
        /// running, because the list is then empty or partly rebuilt.
        /// </summary>
        private void DoReceiveNewMachine()
        {   
            try
            {
                if (m_CheckNetworkRunning == false && m_SdtiNetworkDatas != null)
                {
                    //send message for sdtisender monitor
                    
                    lock (m_SdtiNetworkDatas)
                    {
                        int count = m_SdtiNetworkDatas.SdtiNetworkDataList.Count;

                        CLog.Log.AddLog(m_LogType, "--- NetworkDatasChanged ---");
                        foreach (SdtiNetworkData _SdtiNetworkData in m_SdtiNetworkDatas.SdtiNetworkDataList)
                        {
                            CLog.Log.AddLog(m_LogType, string.Format("* {0} ({1}): {2} - {3}", _SdtiNetworkData.Name, _SdtiNetworkData.MachineID, _SdtiNetworkData.NetworkId, _SdtiNetworkData.NumUser));
                        }
                        CLog.Log.AddLog(m_LogType, "---------------------------");
                        
                        m_Avsp.SystemCommand.BroadCastSdtiNetworkDatasChanged((SdtiNetworkDatas)m_SdtiNetworkDatas.Clone());
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
