/*
 * Tracks status-polling clients in shared static state, counting their registrations. Register
 * records each caller's master flag, calling class and its own Xt and Cdm configuration objects
 * under s_Lock. The first registration starts the event and date-verification threads, subscribes
 * the notify handlers and registers with monitoring. A master registration also creates a synchro
 * DB server and a request thread, and listens for registration notifications, which
 * Event_IpClientRegistrationNotify passes to that server. UnRegister undoes these steps, and the
 * shared teardown runs only when the connection count returns to zero. Dispose forwards to
 * UnRegister, and InitManagedMachineList keeps s_ManagedMachine in step with the storage table.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraMonitoring;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicIpdp;
using TORBETOR.IPDirector.Logic.LogicStatusPollingServer;

using static TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPDebug;
using static RenlaNix.CIPRemoteConstants;
using static TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.Xt;
using static TORBETOR.IPDirector.DataAccess.DAStatic;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    #region Class StatusPollingClient
    internal partial class StatusPollingClient : IInfraMonitorable, ILogicStatusPollingClientInternal, ILogicStatusPollingClient
    {
        /// <summary>
        /// Win32 Beep, used by UnRegister to make a sound when an instance is unregistered while
        /// not listed in s_Instances.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern bool Beep(uint _frequency, uint _duration);

        /// <summary>
        /// Each _appSource must be registered only once. s_MasterStatusPooling.Add is the first
        /// step and throws on a repeated key; the catch logs it, so the connection count and the
        /// other dictionaries are left untouched.
        /// </summary>
        public void Register(Guid _appSource, bool _CalculateInfo, bool _MasterStatusPooling = false)
        {
            string[] lStack;
            string lCallingClass;
            int lIndex;

            // Used by events
            try
            { 
                // s_Lock serialises Register and UnRegister, so the connection count, s_Instances
                // and the per-caller dictionaries change together.
                lock (s_Lock)
                {
                s_MasterStatusPooling.Add(_appSource, _MasterStatusPooling);
                // The master flag is raised by the first master registration. Only UnRegister
                // lowers it.
                if (_MasterStatusPooling && !s_MasterStatusPoolingActivated)
                {
                    s_MasterStatusPoolingActivated = true;
                }
                // Counts live registrations. When the increment brings it to 1, the one-time setup
                // block below runs.
                s_intNbrConnection++;

                s_Instances.Add(this);
                // Finds the caller by walking the stack trace. Frames from System.Environment (the
                // trace capture) and frames of Register itself are skipped, and the first
                // remaining frame gives the calling class. Example: for frames
                // [Environment.get_StackTrace, StatusPollingClient.Register(, Caller.Init], index
                // 2 is used. If no frame qualifies, the class stays empty.
                lStack = GetStackTraceList();
                lCallingClass = string.Empty;
                for (lIndex = 0; lIndex < lStack.Length; lIndex++)
                {
                    if (!(lStack[lIndex].Contains("System.Environment")) && !(lStack[lIndex].Contains("LogicStatusPollingClient.StatusPollingClient.Register(")))
                    {
                        lCallingClass = GetCallingClassFromStackTraceEntry(lStack[lIndex]);
                        break;
                    }
                }
                s_guidToCallingClass.Add(_appSource, lCallingClass);
                // Counts registrations per calling class. Two Register calls from the same class
                // give 2; UnRegister decrements the count and removes the key when it reaches 0.
                if (s_InstanceLooker.ContainsKey(lCallingClass))
                    s_InstanceLooker[lCallingClass]++;
                else
                    s_InstanceLooker.Add(lCallingClass, 1);
                // Each caller gets its own configuration object built over the shared
                // s_XtInfoPolling. It is keyed by _appSource, and UnRegister removes it under the
                // same key.
                ILogicXtCConfigurationStatusPoolings lLogicXtCConfigurationStatusPoolings = new XtCConfigurationStatusPoolings(s_XtInfoPolling, true);
                // The dictionary is also locked on itself, in addition to s_Lock, so code that
                // synchronises on s_XtConfiguration alone sees a complete add.
                lock (s_XtConfiguration)
                {
                    s_XtConfiguration.Add(_appSource, lLogicXtCConfigurationStatusPoolings);
                }
                CdmCConfigurationStatusPoolings lLogicCdmCConfigurationStatusPoolings = new CdmCConfigurationStatusPoolings(s_CdmInfoPolling);     
                lock (s_CdmConfiguration)
                {
                    s_CdmConfiguration.Add(_appSource, lLogicCdmCConfigurationStatusPoolings);
                }
                // Only the first registration of a cycle gets here. s_CalculateInfo therefore
                // comes from that caller, and the _CalculateInfo values of later callers are not
                // used.
                if (s_intNbrConnection == 1)
                {

                    s_CalculateInfo = _CalculateInfo;
                    // The event is reset before the SendEvent thread starts, so the thread does
                    // not see a signal left over from an earlier cycle.
                    s_ManualResetEventEvent.Reset();
                    // UnRegister stops this thread and sets it to null when the count reaches
                    // zero, so a later first registration builds a new thread here.
                    if (s_ThreadEvent == null)
                    {
                        s_ThreadEvent = new IPThread(SendEvent);
                        s_ThreadEvent.Name = ("ILogicStatusPollingClient - SendEvent");
                    }
                    // The LTC recorder and time code are recreated each time the count goes back
                    // to 1. UnRegister disposes the recorder at zero.
                    s_LTCCalculcated = new InfoRecorderCalculcated("LTC Calculated");
                    s_LTC = new TimeCode();
                    s_ThreadEvent.Start();
                    // The handlers are attached once per cycle, at count 1, and the zero-count
                    // branch of UnRegister detaches them, so they do not fire twice.
                    LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.Event_DataReceived += Event_IpClientGetDataNotify;
                    LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_CAPACITY_V1 += IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CAPACITY_V1;
                    LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 += IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1;
                    LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1 += IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1;
                    LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1 += IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1;
                    LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1 += IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1;
                    LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_INFO_PLAY_V1 += IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1;
                    LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_INFO_REC_V1 += IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_REC_V1;
                   LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1 += IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1;
                    LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1 += IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1;
                    LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2 += IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2;
                    LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_TC_IN_V1 += IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_TC_IN_V1;
                    LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1 += IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1;
                    LogicStaticInternal.Instance.IpClientAssetItemNotifyStatic.Event_DataReceived += Event_IpClientAssetItemNotify;
                    LogicStaticInternal.Instance.IpClientVtrNotifyStatic.Event_DataReceived += Event_IpClientVtrGetDataNotify;
                    LogicStaticInternal.Instance.IpClientVtrNotifyStatic.eAcceptMsg_CMD_NOTIFY_INFO_V1 += IpClientVtrNotify_AcceptMsg_CMD_NOTIFY_INFO_V1;
                    // The date-verification thread has the same lifetime as the event thread.
                    // UnRegister stops it and sets it to null in its zero-count teardown.
                    s_VerifyDate = new IPThread(DoVerifyDate);
                    s_VerifyDate.Name = ("ILogicStatusPollingClient - DoVerifyDate");
                    s_VerifyDate.Start();
                    InfraStaticPublic.Instance.Monitoring.RegisterMe(this);
                }
                // This runs for every master registration, including when another master is
                // already active. Each one replaces m_LogicStatusPollingSynchroDBServer and
                // s_MasterStatusPoolingSendRequest.
                if (_MasterStatusPooling)
                {
                    InfraStaticPublic.Instance.Monitoring.RegisterMe(this);
                    m_LogicStatusPollingSynchroDBServer = LogicFactoryInternal.Instance.CreateILogicStatusPollingSynchroDBServer("Register");
                    m_LogicStatusPollingSynchroDBServer.Init(false, 0, false);
                    s_MasterStatusPoolingSendRequest = new IPThread(DoSendMasterRequest);
                    s_MasterStatusPoolingSendRequest.Start();
                    // Registration notifications are sent to Event_IpClientRegistrationNotify,
                    // which passes each machine to the synchro server created above.
                    LogicStaticInternal.Instance.IpClientRegistrationNotifyStatic.Event_DataReceived += Event_IpClientRegistrationNotify;
                }
            }
            }
            catch (Exception e)
            {
                // Failures are only logged and are not rethrown, so the caller cannot tell that
                // registration was incomplete.
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// With disposing false, only the calling-class mapping, the s_Instances entry and the
        /// master-flag entry are removed. Counts, configurations and threads are left as they are.
        /// </summary>
        public void UnRegister(Guid _appSource, bool disposing)
        {
            string lCallingClass;
            string[] lStack;
           
            // Used by events
            try
            {
                lock (s_Lock)
                {
                // An empty class name means _appSource was not found. The else branch below uses
                // this to choose its log output.
                lCallingClass = "";
                // Look for a callingClass in case of the _appSource is not found
                if (s_guidToCallingClass.ContainsKey(_appSource))
                {
                    lCallingClass = s_guidToCallingClass[_appSource];
                    s_guidToCallingClass.Remove(_appSource);
                }
                // Membership in s_Instances detects a repeated unregister. A second call for the
                // same instance goes to the else branch.
                if (s_Instances.Contains(this))
                {
                    s_Instances.Remove(this);
                    if (disposing)
                    {
                        // When _appSource was unknown, lCallingClass is empty and usually not a
                        // key here. The error is logged, but the count is still decremented.
                        if (s_InstanceLooker.ContainsKey(lCallingClass))
                        {
                            s_InstanceLooker[lCallingClass]--;
                            if (s_InstanceLooker[lCallingClass] == 0)
                                s_InstanceLooker.Remove(lCallingClass);
                        }
                        else
                        {
                            InfraStaticPublic.Instance.Log.AddError(s_LogType, "Assembly " + lCallingClass + "could not be found in the dictionnary !!! - Destroy has probably be called twice");
                        }

                        // Drops this caller's configuration objects together with its share of the
                        // connection count.
                        s_intNbrConnection--;
                        s_XtConfiguration.Remove(_appSource);
                        s_CdmConfiguration.Remove(_appSource);

                        // The last registration is leaving, so this block mirrors the
                        // first-registration block in Register. The inner try lets the pollers,
                        // the event thread and the recorder be released even if detaching a
                        // handler fails.
                        if (s_intNbrConnection == 0)
                        {
                            try
                            {
                                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.Event_DataReceived -= Event_IpClientGetDataNotify;
                                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_CAPACITY_V1 -= IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CAPACITY_V1;
                                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1 -= IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_ENCODER_STATUS_V1;
                                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1 -= IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_CDM_2_SERVER_STATUS_V1;
                                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1 -= IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_IN_INFO_V1;
                                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1 -= IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_GPI_OUT_INFO_V1;
                                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_INFO_PLAY_V1 -= IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_PLAY_V1;
                                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_INFO_REC_V1 -= IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_REC_V1;
                                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1 -= IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_INFO_TIME_LINE_V1;
                                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1 -= IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_IPDIRECTOR_ZALNEVEL_V1;
                                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2 -= IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_CONFIG_V2;
                                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_TC_IN_V1 -= IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_TC_IN_V1;
                                LogicStaticInternal.Instance.IpClientGetDataNotifyStatic.eAcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1 -= IpClientGetDataNotify_AcceptMsg_CMD_NOTIFY_MULTICAM_INFORMATION_STATUS_V1;
                                LogicStaticInternal.Instance.IpClientAssetItemNotifyStatic.Event_DataReceived -= Event_IpClientAssetItemNotify;
                                LogicStaticInternal.Instance.IpClientVtrNotifyStatic.Event_DataReceived -= Event_IpClientVtrGetDataNotify;
                                LogicStaticInternal.Instance.IpClientVtrNotifyStatic.eAcceptMsg_CMD_NOTIFY_INFO_V1 -= IpClientVtrNotify_AcceptMsg_CMD_NOTIFY_INFO_V1;
                                s_VerifyDate.Stop();
                                s_VerifyDate = null;
                            }
                            catch (Exception e)
                            {
                                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
                            }
                            // Closes every shared Xt poller, then empties the dictionary so the
                            // next cycle starts with none. The explicit enumerator is disposed
                            // after the loop.
                            Dictionary<uint, ILogicXtInfoPollingClient>.Enumerator lEnumerator;
                            lEnumerator = s_XtInfoPolling.GetEnumerator();
                            while (lEnumerator.MoveNext())
                            {
                                lEnumerator.Current.Value.Close();
                            }
                            lEnumerator.Dispose();
                            s_XtInfoPolling.Clear();
                            // Setting the field to null lets the next first registration create a
                            // new event thread.
                            if (s_ThreadEvent != null)
                            {
                                s_ThreadEvent.Stop();
                                s_ThreadEvent = null;
                            }
                            s_LTCCalculcated.Dispose(false);
                            s_LTCCalculcated = null;
                            InfraStaticPublic.Instance.Monitoring.UnRegisterMe(this);
                        }

                        // This teardown runs only if this caller registered as master. It stops
                        // the request thread that Register started for the master.
                        if (s_MasterStatusPooling.ContainsKey(_appSource) && s_MasterStatusPooling[_appSource])
                        {
                            InfraStaticPublic.Instance.Monitoring.UnRegisterMe(this);
                            LogicStaticInternal.Instance.IpClientRegistrationNotifyStatic.Event_DataReceived -= Event_IpClientRegistrationNotify;
                            s_MasterStatusPoolingSendRequest.Stop();
                            s_MasterStatusPoolingSendRequest = null;
                        }
                        // Runs on every disposing unregister, not only the last one. It deletes
                        // the StatusPollingRequest rows for this machine and the current socket,
                        // and logs a failure without stopping the steps after it.
                        if (DAStatic.Instance.StatusPollingRequestStatic.DeleteForMachineAndApplication(LogicStaticInternal.Instance.IpdpStatic.MachineID, (byte) LogicStaticInternal.Instance.IpdpStatic.CurrentSocketStatic) != ReturnCode.OK)
                        {
                            InfraStaticPublic.Instance.Log.AddError(s_LogType, "Error to delete machine in StatusPollingRequest table");
                        }
                        RaiseEvent_eRegisteredChannelsChanged(null);

                    }
                    // Runs whether or not disposing is set and drops this caller's entry; for a
                    // caller that registered as master while the master flag is still raised, this
                    // clears the flag even if other master registrations remain.
                    if (s_MasterStatusPooling.ContainsKey(_appSource))
                    {
                        if (s_MasterStatusPooling[_appSource] && s_MasterStatusPoolingActivated)
                            s_MasterStatusPoolingActivated = false;
                        s_MasterStatusPooling.Remove(_appSource);
                    }
                }
                else
                {
                    // A known class name means this caller has already been unregistered. With no
                    // name, the whole stack trace is written to the log to identify the caller.
                    if (lCallingClass != "")
                    {
                        InfraStaticPublic.Instance.Log.AddError(s_LogType, lCallingClass + " try to dispose the status pooling twice");
                    }
                    else
                    {
                        lStack = GetStackTraceList();
                        foreach (string t in lStack)
                        {
                            InfraStaticPublic.Instance.Log.AddError(s_LogType, t);
                        }
                    }
                    // Two 600 Hz tones of 250 ms each, 10 ms apart. Beep waits until each tone
                    // ends, so s_Lock is held for about half a second.
                    Beep(600, 250);
                    Thread.Sleep(10);
                    Beep(600, 250);
                }
            }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Unregisters the entry keyed by the s_guid field rather than a guid from the caller.
        /// </summary>
        public void Dispose(bool disposing)
        {
            UnRegister(s_guid, disposing);
        }

        /// <summary>
        /// Brings s_ManagedMachine in line with the online, cached XT2 machines returned by
        /// storage. It adds new ones, removes missing ones and keeps the order of the entries that
        /// stay. On a non-OK return the list is left unchanged.
        /// </summary>
        void InitManagedMachineList()
        {
            int i;
            List<uint> lNewManagedMachineList = new List<uint>();

            try
            {
                ReturnCodeGeneric<List<uint>> lReturnCode = DAStatic.Instance.StorageStatic.GetRoutageMachineNumList(CIPRemoteConstants.StorageState.eONLINE, CIPRemoteConstants.StorageType.eCACHED, CIPRemoteConstants.TypeMachine.eXT2);
                if (lReturnCode == ReturnCode.OK)
                {

                    lNewManagedMachineList = lReturnCode.ReturnValue;

                    // Example: with s_ManagedMachine [1,2,3] and a new list [2,4], this loop gives
                    // [1,2,3,4] and the next loop gives [2,4].
                    for (i = 0; i < lNewManagedMachineList.Count; i++)
                    {
                        if (!s_ManagedMachine.Contains(lNewManagedMachineList[i]))
                            s_ManagedMachine.Add(lNewManagedMachineList[i]);
                    }

                    for (i = 0; i < s_ManagedMachine.Count; i++)
                    {
                        if (!lNewManagedMachineList.Contains(s_ManagedMachine[i]))
                        {
                            s_ManagedMachine.RemoveAt(i);
                            // RemoveAt moves the next element into index i, so i is stepped back
                            // so that element is checked too.
                            i--;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Parameters must be an object[] whose element 1 is an object[] of machine id, parent id,
        /// primary byte and domain byte. Any other layout makes a cast throw, and the catch logs
        /// it.
        /// </summary>
        void Event_IpClientRegistrationNotify(object sender, TORBETOR.IPDirector.Logic.LogicIpdp.ILogicEventData e)
        {
            try
            {
                ILogicEventData lLogicEventData = (e as ILogicEventData);
                uint lMacID = (uint)((object[])((object[])lLogicEventData.Parameters)[1])[0];
                uint lMacIDParent = (uint)((object[])((object[])lLogicEventData.Parameters)[1])[1];
                byte lIsPrimary = (byte)((object[])((object[])lLogicEventData.Parameters)[1])[2];
                byte lDomain = (byte)((object[])((object[])lLogicEventData.Parameters)[1])[3];

                // The server exists only after a master registration. Before that, notifications
                // are ignored.
                if (m_LogicStatusPollingSynchroDBServer != null)
                {
                    // The last argument is true when the machine's parent differs from itself.
                    // Example: machine 5 with parent 2 gives true, and machine 5 with parent 5
                    // gives false.
                    m_LogicStatusPollingSynchroDBServer.AddMachine(lMacID, lIsPrimary, lDomain, lMacIDParent, lMacID != lMacIDParent);
                    m_LogicStatusPollingSynchroDBServer.SetMode(lMacID, true);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(s_LogType, ex);
            }
        }
    }

    #endregion
}
