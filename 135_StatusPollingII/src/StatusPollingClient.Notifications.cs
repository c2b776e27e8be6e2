/*
 * Tears down StatusPollingClient instances that share static state, refreshes the shared list of
 * managed machines, and filters and routes incoming notifications. Dispose removes one instance
 * from the shared registries and counters. When the shared connection count reaches zero, it also
 * detaches every static notification filter and handler, stops the background threads and releases
 * the shared database and LTC objects. InitManagedMachineList brings the static s_ManagedMachine
 * list in line with the Storage table, and the asset handler calls it when a notification names a
 * machine that is not in the list. The accept filters return true or false for each machine or
 * source item, mostly by checking GetGlobalConfigForMachine or IsMachineFound.
 * Event_IpClientGetDataNotify sends each get-data response to a handler chosen by its command
 * code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Data.SqlTypes;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Data.SqlClient;

using RenlaNix;
using Log.CLog;

using CIpRemoteDb;

using MonitoringManager;
using CIpDbParamManager;
using IpdDataObject;

namespace StatusPollingII
{
    public partial class StatusPollingClient : IMonitorable
    {
        /// <summary>
        /// With disposing false, only the instance registry entry and the master flag are cleared.
        /// With disposing true, the method also releases reference counts and shared configuration
        /// entries, and for the last connection it removes all static subscriptions and threads.
        /// Every exception is caught and logged, so callers never see a failure.
        /// </summary>
        public void Dispose(bool disposing)
        {
            // This local connection is used only for the request-row delete below, and the finally
            // block releases it even when nothing is deleted.
            CIpRemoteDb.CIpRemoteDb IpRemoteDB = null;
            try
            {
                IpRemoteDB = new CIpRemoteDb.CIpRemoteDb("CConfigurationStatusPooling Constructor", s_LogType);
                // Membership in s_Instances guards against a repeated dispose: once this instance
                // is removed, any later call takes the else branch.
                if (s_Instances.Contains(this) == true)
                {
                    s_Instances.Remove(this);
                    // Only the instance holding the master role clears the shared activation flag,
                    // and the GPI and TC_IN filters below read that flag.
                    if (m_MasterStatusPooling == true && s_MasterStatusPoolingActiated == true)
                    {
                        s_MasterStatusPoolingActiated = false;
                    }
                    if (disposing == true)
                    {
                        // s_InstanceLooker counts live instances per calling class, and an entry
                        // is removed when its count reaches zero. For example, two instances from
                        // one class go 2, then 1, then the entry is removed.
                        if (s_InstanceLooker.ContainsKey(m_CallingClass))
                        {
                            s_InstanceLooker[m_CallingClass]--;
                            if (s_InstanceLooker[m_CallingClass] == 0)
                            {
                                s_InstanceLooker.Remove(m_CallingClass);
                            }
                        }
                        else
                        {
                            Log.CLog.Log.AddError(s_LogType, "Assembly " + m_CallingClass + "could not be found in the dictionnary !!! - Destroy has probably be called twice");
                        }
                        // This shared count is checked below, after the decrement; reaching zero
                        // marks this instance as the last client and triggers the global teardown.
                        s_intNbrConnection--;

                        // Removes this instance's configuration entries from the shared lists,
                        // while entries of the remaining instances stay.
                        s_XtConfiguration.Remove(m_MyXtConfigurationStatusPoolings);
                        s_CdmConfiguration.Remove(m_MyCdmConfigurationStatusPoolings);
                        s_OCConfiguration.Remove(m_MyOCConfigurationStatusPoolings);

                        if (s_intNbrConnection == 0)
                        {
                            // The detaching has its own try, so a failure here is logged and the
                            // remaining cleanup (polling clients, threads, shared database) still
                            // runs.
                            try
                            {
                                // These events are reached through type names and are shared by
                                // all instances, so they are detached only when no client remains.
                                CAVSP.IpClientGetDataNotify.Event_DataReceived -= new EventHandler(Event_IpClientGetDataNotify);
                                CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_CAPACITY_V1 -= new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_CAPACITY_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CAPACITY_V1);
                                CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 -= new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1);
                                CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1 -= new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1);
                                CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1 -= new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1);
                                CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1 -= new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1);
                                CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1 -= new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1);
                                CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1 -= new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1);
                                CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_INFO_REC_V1 -= new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_INFO_REC_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_REC_V1);
                                CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1 -= new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1);
                                CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1 -= new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1);
                                CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1 -= new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1);
                                CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_TC_IN_V1 -= new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_TC_IN_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_TC_IN_V1);
                                CAVSP.IpClientGetDataNotify.AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1 -= new CAVSP.IpClientGetDataNotify.Delegate_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1(IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1);

                                CAVSP.IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientAssetItemNotify);

                                CAVSP.IpClientVtrNotify.Event_DataReceived -= new EventHandler(Event_IpClientVtrGetDataNotify);
                                CAVSP.IpClientVtrNotify.AcceptMsg_CMD_NOTIFY_INFO_V1 -= new CAVSP.IpClientVtrNotify.Delegate_AcceptMsg_CMD_NOTIFY_INFO_V1(IpClientVtrNotify_AcceptMsg_CMD_NOTIFY_INFO_V1);

                                RenlaNix.CUtilities.CUtil.StopThread(s_VerifyDate);
                                s_VerifyDate = null;
                            }
                            catch (Exception ex)
                            {
                                Log.CLog.Log.AddException(s_LogType, ex);
                            }
                            // Each per-machine polling client is closed before the dictionary is
                            // cleared, so none is dropped while still open.
                            foreach (KeyValuePair<uint, XtInfoPollingClient> XtInfoPollingClient in s_XtInfoPolling)
                            {
                                XtInfoPollingClient.Value.Close();
                            }
                            s_XtInfoPolling.Clear();
                            s_OCInfoPolling.Clear();

                            // The event thread is stopped only if one exists, and the field is
                            // cleared afterwards.
                            if (s_ThreadEvent != null)
                            {
                                RenlaNix.CUtilities.CUtil.StopThread(s_ThreadEvent);
                                s_ThreadEvent = null;
                            }

                            // The LTC helper is static, so it is disposed and cleared only for the
                            // last client.
                            s_LTCCalculcated.Dispose(false);
                            s_LTCCalculcated = null;

                            // The shared database connection is destroyed only after the threads
                            // and polling clients that could use it have been stopped above.
                            s_IpRemoteDB.Destroy();

                            MonitorManager.Instance.UnRegisterMe(this);
                        }

                        // This teardown runs for the master instance even while other clients
                        // remain: it detaches the registration handler and stops the thread that
                        // sends master requests.
                        if (m_MasterStatusPooling == true)
                        {
                            MonitorManager.Instance.UnRegisterMe(this);
                            CAVSP.IpClientRegistrationNotify.Event_DataReceived -= new EventHandler(Event_IpClientRegistrationNotify);
                            RenlaNix.CUtilities.CUtil.StopThread(s_MasterStatusPoolingSendRequest);
                            s_MasterStatusPoolingSendRequest = null;
                            // The synchro object is disposed here and the field is cleared; the
                            // handlers below check only for null before using it.
                            s_MasterStatusPollingSynchroDBServer.Dispose(true);
                            s_MasterStatusPollingSynchroDBServer = null;
                        }

                        int RowCount = 0;
                        // The last client deletes every request row for this machine and
                        // application; the rows of the clients that remain stay.
                        string strCommand = "DELETE FROM StatusPollingRequest WHERE RequestByMachine = @1 AND RequestByApplication = @2";
                        // The && short-circuits, so the delete is issued only when the count has
                        // reached zero. For example, with one client still left the delete is
                        // never called. A non-OK return is logged, not thrown.
                        if (s_intNbrConnection == 0 && IpRemoteDB.Delete(out RowCount, strCommand,
                            CAVSP.CAVSP.MachineID, CAVSP.CAVSP.CurrentSocketStatic) !=
                            (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                        {
                            Log.CLog.Log.AddError(s_LogType, "Error to delete machine in StatusPollingRequest table");
                        }
                        // Listeners are told the registered channels changed, with an empty
                        // parameter array, after every teardown that has disposing set to true.
                        RaiseEvent_eRegisteredChannelsChanged(new CEventData(0, new object[0]));
                    }
                }
                else
                {
                    // A repeated dispose logs the calling class and sounds two beeps separated by
                    // a short sleep.
                    Log.CLog.Log.AddError(s_LogType, m_CallingClass + " try to dispose the status pooling twice");
                    StaticMatrixFunction.matrix.Beep(600, 250);
                    Thread.Sleep(10);
                    StaticMatrixFunction.matrix.Beep(600, 250);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
            finally
            {
                // Releasing the local connection has its own try, so an error here is logged
                // instead of escaping the finally block.
                try
                {
                    if (IpRemoteDB != null)
                    {
                        IpRemoteDB.Destroy();
                        IpRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(s_LogType, ex);
                }
            }
        }

        #region Managed Machine
        /// <summary>
        /// Rows that match the filter are added to the shared list, and entries missing from the
        /// query result are removed. If the connection status is not 1 or the select fails, the
        /// list is left unchanged.
        /// </summary>
        static private void InitManagedMachineList()
        {
            CIpRemoteDb.CIpRemoteDb IpRemoteDB = null;
            SqlDataReader dr = null;
            try
            {
                IpRemoteDB = new CIpRemoteDb.CIpRemoteDb("InitManagedMachineList", s_LogType);
                if (IpRemoteDB.Status == 1)
                {
                    string strCommand;

                    List<uint> CurrentManagedMachine = new List<uint>();
                    strCommand = "SELECT RoutageMachineNum FROM Storage WHERE STATE <> @1 AND Type=@2 AND TypeMachine<>@3"; //DVI4 is not selected 

                    if (IpRemoteDB.Select(ref dr, strCommand, CIPRemoteConstants.StorageState.OPERATIONNELLE,
                    CIPRemoteConstants.StorageType.VIDEO, CIPRemoteConstants.TypeMachine.DVI4) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                    {
                        while (dr.Read())
                        {
                            // NULL routage numbers and the value -1 are skipped, so neither ever
                            // enters the managed list.
                            if (!dr.IsDBNull(0))
                            {
                                int temp = dr.GetInt32(0);
                                if (temp != -1)
                                {
                                    CurrentManagedMachine.Add((uint)temp);
                                }
                            }
                        }
                    }
                    else
                    {
                        // This early return keeps the previous list, and the finally block still
                        // closes the reader and the connection.
                        return;
                    }

                    //with this we are sure to detect that a machine has been added BUT WITHOUT ROUTAGE currently
                    for (int i = 0; i < CurrentManagedMachine.Count; i++)
                    {
                        // The Contains check prevents duplicates, so a machine returned twice by
                        // the query is added once.
                        if (s_ManagedMachine.Contains(CurrentManagedMachine[i]) == false)
                        {
                            s_ManagedMachine.Add(CurrentManagedMachine[i]);
                        }
                    }
                    //Remove routage machine 
                    for (int i = 0; i < s_ManagedMachine.Count; i++)
                    {
                        // Example: with s_ManagedMachine holding [3,5,7] and the query returning
                        // [5,7,9], the add loop gives [3,5,7,9] and this loop removes 3, leaving
                        // [5,7,9].
                        bool bRemove = false;
                        if (CurrentManagedMachine.Contains(s_ManagedMachine[i]) == false)
                        {
                            bRemove = true;
                        }
                        if (bRemove == true)
                        {
                            s_ManagedMachine.RemoveAt(i);
                            // Stepping i back after RemoveAt makes the next pass look at the
                            // element that moved into slot i; without it, that element would be
                            // skipped.
                            i--;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
            finally
            {
                try
                {
                    // The reader is closed before the connection that produced it is destroyed.
                    if (dr != null)
                    {
                        dr.Close();
                        dr = null;
                    }
                    if (IpRemoteDB != null)
                    {
                        IpRemoteDB.Destroy();
                        IpRemoteDB = null;
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(s_LogType, ex);
                }
            }
        }
        #endregion Managed Machine

        #region CAVSP
        /// <summary>
        /// objParameters[1] is an object array holding machine ID, user, type and mode in that
        /// order. Any other shape makes a cast throw, and the exception is logged.
        /// </summary>
        void Event_IpClientRegistrationNotify(object sender, EventArgs e) // _MachineID, _user1, _Type, _Mode
        {
            try
            {
                CEventData objECIpEvent = (CEventData)e;
                uint _MachineID = (uint)((object[])((object[])objECIpEvent.objParameters)[1])[0];
                uint _user1 = (uint)((object[])((object[])objECIpEvent.objParameters)[1])[1];
                byte _Type = (byte)((object[])((object[])objECIpEvent.objParameters)[1])[2];
                byte _Mode = (byte)((object[])((object[])objECIpEvent.objParameters)[1])[3];

                // Nothing is recorded when no synchro object exists. The last argument to
                // AddMachine is true when the user differs from the machine ID; for example,
                // machine 4 registered by user 7 passes true.
                if (s_MasterStatusPollingSynchroDBServer != null)
                {
                    s_MasterStatusPollingSynchroDBServer.AddMachine(_MachineID, _Type, _Mode, _user1, _MachineID != _user1);
                    s_MasterStatusPollingSynchroDBServer.SetMode(_MachineID, true);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Handles asset ADDED and DELETED notifications; each carries a serial number that is
        /// mapped to a machine ID. An empty parameter array or any other command is ignored.
        /// </summary>
        void Event_IpClientAssetItemNotify(object sender, EventArgs e) // CMD_NOTIFY_SERVICE_V1 (ASSET), CMD_NOTIFY_SERVICE_ACTION_V1 (DESTOCKAGE);
        {
            try
            {
                CEventData objECIpEvent = (CEventData)e;
                if (((object[])((object[])objECIpEvent.objParameters)[1]).Length > 0)
                {
                    if (objECIpEvent.intCommande == Convert.ToInt32((byte)CIPRemoteConstants.Msg_AVSP_ASSET_V1.ADDED))
                    {
                        LsmSerialNum tmp = (LsmSerialNum)((object[])((object[])objECIpEvent.objParameters)[1])[0];
                        uint _MachineID = s_AVSP.GetMachineIDFromSerialNumber((int)tmp.SerialNum);
                        // The cache entry for the serial is removed before the machine ID check,
                        // so it is cleared even when no machine is mapped and the ID is 0.
                        Storage.RemoveXTFromCache((int)tmp.SerialNum); // Clean cache
                        if (_MachineID != 0)
                        {
                            // An unknown machine triggers a full reload of the list from the
                            // database rather than a plain add, which also drops entries no longer
                            // in the Storage table.
                            if (s_ManagedMachine.IndexOf(_MachineID) == -1)
                            {
                                InitManagedMachineList();
                            }

                            if (s_MasterStatusPollingSynchroDBServer != null)
                            {
                                s_MasterStatusPollingSynchroDBServer.RemoveMachine(_MachineID);
                            }
                            // The cleanup runs on a new thread with a maximum stack of 10 * 1024
                            // bytes, so this handler returns without waiting for it. The thread is
                            // neither tracked nor joined.
                            new Thread(new ParameterizedThreadStart(DoCleanTc2FieldDictionnary), 10 * 1024).Start(_MachineID);
                        }
                    }
                    else if (objECIpEvent.intCommande == Convert.ToInt32((byte)CIPRemoteConstants.Msg_AVSP_ASSET_V1.DELETED))
                    {
                        LsmSerialNum tmp = (LsmSerialNum)((object[])((object[])objECIpEvent.objParameters)[1])[0];
                        uint _MachineID = s_AVSP.GetMachineIDFromSerialNumber((int)tmp.SerialNum);
                        // A machine ID of 0 means the serial has no mapped machine, and nothing is
                        // changed.
                        if (_MachineID != 0)
                        {
                            //remove status 
                            if (s_ManagedMachine.Contains(_MachineID))
                            {
                                s_ManagedMachine.Remove(_MachineID);
                            }

                            if (s_MasterStatusPollingSynchroDBServer != null)
                            {
                                s_MasterStatusPollingSynchroDBServer.RemoveMachine(_MachineID);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Accepts a VTR info notification when the machine's configuration is found and the VTR
        /// mask shares a bit with Listening. For example, MaskVtr 0x06 and Listening 0x02 give
        /// 0x02, so the notification is accepted. An unknown machine or an exception returns false.
        /// </summary>
        private bool IpClientVtrNotify_AcceptMsg_CMD_NOTIFY_INFO_V1(UInt32 _MachineID, byte MaskVtr)
        {
            try
            {
                Byte MaskPlay;
                UInt16 MaskRec;
                Byte Listening;
                Byte AudioCopy;
                UInt16 MaskMulticam;
                if (GetGlobalConfigForMachine(_MachineID, out MaskPlay, out MaskRec, out Listening, out AudioCopy, out MaskMulticam,
                    StatusPollingClient.CommandType.IpClientVtrNotify_AcceptMsg_CMD_NOTIFY_INFO_V1) == true)
                {
                    if ((MaskVtr & Listening) != 0)
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// With master polling active, the first TC_IN notification for a machine creates its
        /// XtInfoPollingClient, and every machine is accepted. Otherwise, only the machine equal to
        /// s_LTCMachineID is accepted.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_TC_IN_V1(UInt32 _MachineID)
        {
            try
            {
                if (s_MasterStatusPoolingActiated == true)
                {
                    if (s_XtInfoPolling.ContainsKey(_MachineID) == false)
                    {
                        s_XtInfoPolling.Add(_MachineID, new XtInfoPollingClient(_MachineID, false));
                    }
                }
                return (s_MasterStatusPoolingActiated == true || s_LTCMachineID == _MachineID);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Accepts the notification when IsMachineFound reports the machine for this command type.
        /// Any exception is logged and rejects it.
        /// </summary>
        private Boolean IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1(uint _MachineID)
        {
            try
            {
                return IsMachineFound(_MachineID, CommandType.IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V1);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// This filter uses the same lookup as the multicam config filter, but with its own command
        /// type.
        /// </summary>
        private Boolean IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1(uint _MachineID)
        {
            try
            {
                return IsMachineFound(_MachineID, CommandType.IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// This filter uses the same IsMachineFound lookup, keyed by its own command type.
        /// </summary>
        private Boolean IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1(uint _MachineID)
        {
            try
            {
                return IsMachineFound(_MachineID, CommandType.IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Time-line notifications carry no mask, so any non-zero configured play mask accepts them
        /// for that machine.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1(UInt32 _MachineID)
        {
            try
            {
                Byte MaskPlay;
                UInt16 MaskRec;
                Byte Listening;
                Byte AudioCopy;
                UInt16 MaskMulticam;
                if (GetGlobalConfigForMachine(_MachineID, out MaskPlay, out MaskRec, out Listening, out AudioCopy, out MaskMulticam,
                    StatusPollingClient.CommandType.IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1) == true)
                {
                    if (MaskPlay != 0)
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Accepted when the message's record mask overlaps the configured one. For example, 0x0010
        /// &amp; 0x0030 gives 0x0010 and the message is accepted, while 0x0001 &amp; 0x0030 gives 0
        /// and it is rejected.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_REC_V1(UInt32 _MachineID, UInt16 MaskRec)
        {
            try
            {
                Byte MaskPlay;
                UInt16 Rec;
                Byte Listening;
                Byte AudioCopy;
                UInt16 MaskMulticam;
                if (GetGlobalConfigForMachine(_MachineID, out MaskPlay, out Rec, out Listening, out AudioCopy, out MaskMulticam,
                    StatusPollingClient.CommandType.IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_REC_V1) == true)
                {
                    if ((MaskRec & Rec) != 0)
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Accepted when the message's byte play mask overlaps the configured play mask. For
        /// example, 0x05 &amp; 0x04 gives 0x04 and the message is accepted, while 0x05 &amp; 0x02
        /// gives 0 and it is rejected.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1(UInt32 _MachineID, Byte MaskPlay)
        {
            try
            {
                Byte Play;
                UInt16 MaskRec;
                Byte Listening;
                Byte AudioCopy;
                UInt16 MaskMulticam;

                if (GetGlobalConfigForMachine(_MachineID, out Play, out MaskRec, out Listening, out AudioCopy, out MaskMulticam,
                    StatusPollingClient.CommandType.IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1) == true)
                {
                    if ((MaskPlay & Play) != 0)
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// GPI out notifications are accepted only for a found machine while master polling is
        /// inactive. While the master flag is set, this filter always returns false.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1(UInt32 _MachineID)
        {
            try
            {
                if (IsMachineFound(_MachineID, CommandType.IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1) == true)
                {
                    if (s_MasterStatusPoolingActiated == false)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// GPI in notifications follow the same rule as GPI out: the machine must be found and
        /// master polling must be inactive.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1(UInt32 _MachineID)
        {
            try
            {
                if (IsMachineFound(_MachineID, CommandType.IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1) == true)
                {
                    if (s_MasterStatusPoolingActiated == false)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Server status is filtered by source item ID rather than machine ID. It shares the
        /// IsSourceItemFound lookup with encoder status, while OC record status uses
        /// IsSourceItemFoundOC.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1(Int32 SourceItemID)
        {
            try
            {
                return IsSourceItemFound(SourceItemID);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1(Int32 SourceItemID)
        {
            try
            {
                return IsSourceItemFound(SourceItemID);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_OC_REC_STATUS_V1(Int32 SourceItemID)
        {
            try
            {
                return IsSourceItemFoundOC(SourceItemID);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
                return false;
            }
        }

        /// <summary>
        /// Capacity notifications are accepted when IsMachineFound reports the machine for this
        /// command type.
        /// </summary>
        private bool IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CAPACITY_V1(uint _MachineID)
        {
            try
            {
                return IsMachineFound(_MachineID, CommandType.IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CAPACITY_V1);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
                return false;
            }
        }
        #endregion CAVSP

        #region Event
        /// <summary>
        /// PLAY, REC, CFG, TIME_LINE, GPIO in and out, and the encoder, server and OC record
        /// statuses each have their own handler. DEST_AUDIO, APPEND, ENCODE_OPTION, QTAKE_PLAY,
        /// CAPACITY and MULTICAM_CONFIG all go to IpClientSystemRespond. Any other command reaches
        /// no handler.
        /// </summary>
        void Event_IpClientGetDataNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData objECIpEvent = (CEventData)e;

                if (objECIpEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_PLAY)
                {
                    IpClientPlayRespond(e);
                }
                else if (objECIpEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_REC)
                {
                    IpClientRecRespond(e);
                }
                else if (objECIpEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_DEST_AUDIO)
                {
                    IpClientSystemRespond(e);
                }
                else if (objECIpEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_APPEND)
                {
                    IpClientSystemRespond(e);
                }
                else if (objECIpEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_CFG)
                {
                    IpClientConfigRespond(e);
                }
                else if (objECIpEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_INFO_TIME_LINE)
                {
                    IpClientTimeLineRespond(e);
                }
                else if (objECIpEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_ENCODE_OPTION)
                {
                    IpClientSystemRespond(e);
                }
                else if (objECIpEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_GPIO_IN)
                {
                    IpClientGpiInRespond(e);
                }
                else if (objECIpEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_GPIO_OUT)
                {
                    IpClientGpiOutRespond(e);
                }
                else if (objECIpEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_ENCODER_STATUS)
                {
                    IpClientCdm2EncoderStatusRespond(e);
                }
                else if (objECIpEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_SERVER_STATUS)
                {
                    IpClientCdm2ServerStatusRespond(e);
                }
                else if (objECIpEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_OC_REC)
                {
                    IpClientOCRecStatusRespond(e);
                }
                else if (objECIpEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_QTAKE_PLAY)
                {
                    IpClientSystemRespond(e);
                }
                else if (objECIpEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_CAPACITY)
                {
                    IpClientSystemRespond(e);
                }
                else if (objECIpEvent.intCommande == (int)CIPRemoteConstants.Cmd_Operation_V1._EGET_MULTICAM_CONFIG)
                {
                    IpClientSystemRespond(e);
                }
                // Counts every received event, matched or not, and wraps to 0 at Int32.MaxValue
                // instead of overflowing. For example, at MaxValue - 1 it becomes MaxValue, and
                // the next event resets it to 0. If a handler throws, the exception skips the
                // increment.
                if (s_CounterTimerReceiveXT < Int32.MaxValue)
                {
                    s_CounterTimerReceiveXT++;
                }
                else
                {
                    s_CounterTimerReceiveXT = 0;
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(s_LogType, ex);
            }
        }
        #endregion Event
    }
}
