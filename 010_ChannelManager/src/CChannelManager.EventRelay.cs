/*
 * Relays notifications from the status-polling client, the CAVSP notify clients and the SDTI
 * network client onto CChannelManager's own events, and holds the channel broadcast, VTR lookup
 * and monitoring helpers. Each handler casts its EventArgs to CEventData and reads a positional
 * objParameters payload. Where a machine ID arrives, it resolves it to an LSM serial number
 * through m_AVSP. It then hands the subscribed event and a one-element argument array to
 * StaticMatrixFunction.DoBeginInvoke, usually only when the event has subscribers and
 * StaticMatrixFunction.matrix is set. Every handler catches and logs its own exceptions through
 * CLog, so a malformed payload drops that one notification. DestroyEvent detaches the same
 * handlers from their sources.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

using IpdConnection;
using IpdDataObject;
using CAVSP;
using CIpRemoteCom;
using CIpRemoteDb;
using RenlaNix;
using ScreenManager;
using UserManager;
using TorvoLinReturnCode;
using StatusPollingII;
using JalreDor;
using MonitoringManager;
using CLog = Log.CLog;

namespace ChannelManager
{
    public partial class CChannelManager : IMonitorable
    {

        //delegates
        public delegate void StartManagingLsmHandler(int _lsmSerialNum);
        /// <summary>
        /// Instance_StartManagingLsm and Instance_StopManagingLsm raise events of these two types
        /// with the LSM serial number received from SdtiNetworkClient.
        /// </summary>
        public delegate void StopManagingLsmHandler(int _lsmSerialNum);

        /// <summary>
        /// The DragDropChannel passed here is either the object taken from a status-polling payload
        /// or a new one filled with only serial number, channel number and sometimes ChannelType.
        /// </summary>
        public delegate void ChannelUpdatedHandler(DragDropChannel _Channel);
        public delegate void VTRUpdatedHandler(DragDropChannel _Channel);

        /// <summary>
        /// These receive the serial number parsed from CInfoApplication.SerialNum when another
        /// application with IdSocketStatic equal to 1 appears or disappears.
        /// </summary>
        public delegate void MachineAvailableHandler(int _lsmSerialNum);
        public delegate void MachineNoMoreAvailableHandler(int _lsmSerialNum);

        /// <summary>
        /// Event_IpClientVtrNotify raises these with an empty argument array, after registering or
        /// unregistering the VTR channels with m_StatusPolling.
        /// </summary>
        public delegate void StartManagingVtrHandler();
        public delegate void StopManagingVtrHandler();

        /// <summary>
        /// The storage ID comes from item 1 of the CydaRia notice's inner payload array.
        /// </summary>
        public delegate void StartManagingCydaRiaHandler(int _StorageID);
        public delegate void StopManagingCydaRiaHandler(int _StorageID);

        public delegate void RegisterPlayChangedHandler();
        //end delegates

        #region TorbetorUtil Events

        private void CStatusPolling_recorderPropertyChanged_Status(object sender, EventArgs e)
        {	
            // The payload's first entry is the DragDropChannel itself, so a fix-up made below
            // changes the object that travels with the event.
            try
            {
                CEventData evt = (CEventData)e;
                if (evt.objParameters.Length > 0)
                {
                    RenlaNix.DragDropChannel channel = (RenlaNix.DragDropChannel)evt.objParameters[0];
                    // A channel known only by routing machine number gets its serial looked up,
                    // for example SerialNumber 0 and RoutageMachineNum 7 becomes whatever serial
                    // m_AVSP maps machine 7 to.
                    if (channel.SerialNumber <= 0 && channel.RoutageMachineNum > 0)
                        channel.SerialNumber = m_AVSP.GetSerialNumberFromMachineID(channel.RoutageMachineNum);
                    // If the lookup also gives 0 or less, nothing is raised, so subscribers only
                    // ever see channels with a positive serial number.
                    if (channel.SerialNumber > 0 && eChannelUpdated != null && StaticMatrixFunction.matrix != null)
                        StaticMatrixFunction.DoBeginInvoke(eChannelUpdated, new Object[] { channel });
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Payload layout shared by the lock, PGM, PRV and roll-group handlers is entry 0 the
        /// zero-based channel number and entry 3 the machine ID. Entries 1 and 2 are not read.
        /// </summary>
        private void CStatusPolling_ipDirectorZalneVelChanged_LockUserID(object sender, EventArgs e)
        {
            try
            {
                CEventData evt = (CEventData)e;
                if (evt != null && evt.objParameters.Length > 0)
                {
                    // Unboxing needs the exact boxed type. A machine ID boxed as int instead of
                    // uint throws InvalidCastException, which is logged, and nothing is raised.
                    uint machineID = (uint)evt.objParameters[3];
                    int channumber = (int)evt.objParameters[0];
                    int lsmserialnum = m_AVSP.GetSerialNumberFromMachineID(machineID);
                    // A machine ID with no known serial maps to 0 or less here and the
                    // notification is dropped.
                    if (lsmserialnum > 0)
                    {
                        RenlaNix.DragDropChannel channel = new RenlaNix.DragDropChannel();
                        channel.SerialNumber = lsmserialnum;
                        // Converts to the one-based numbering used for the raised channel, for
                        // example entry 0 equal to 2 gives ChannelNum 3.
                        channel.ChannelNum = (byte)(channumber + 1);
                        // Only SerialNumber and ChannelNum are filled. Every other DragDropChannel
                        // field keeps its default, including ChannelType.
                        if (eChannelUpdated != null && (StaticMatrixFunction.matrix != null))
                            StaticMatrixFunction.DoBeginInvoke(eChannelUpdated, new Object[1] { channel });
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Same steps as the user-lock handler. Only the status-polling event it is attached to
        /// differs.
        /// </summary>
        private void CStatusPolling_ipDirectorZalneVelChanged_Lock(object sender, EventArgs e)
        {
            try
            {
                CEventData evt = (CEventData)e;
                if (evt != null && evt.objParameters.Length > 0)
                {
                    uint machineID = (uint)evt.objParameters[3];
                    int channumber = (int)evt.objParameters[0];
                    int lsmserialnum = m_AVSP.GetSerialNumberFromMachineID(machineID);
                    if (lsmserialnum > 0)
                    {
                        RenlaNix.DragDropChannel channel = new RenlaNix.DragDropChannel();
                        channel.SerialNumber = lsmserialnum;
                        channel.ChannelNum = (byte)(channumber + 1);
                        if (eChannelUpdated != null && (StaticMatrixFunction.matrix != null))
                            StaticMatrixFunction.DoBeginInvoke(eChannelUpdated, new Object[1] { channel });
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Same steps again, attached to the timeline-lock change.
        /// </summary>
        private void CStatusPolling_ipDirectorZalneVelChanged_LockTimeline(object sender, EventArgs e)
        {
            try
            {
                CEventData evt = (CEventData)e;
                if (evt != null && evt.objParameters.Length > 0)
                {
                    uint machineID = (uint)evt.objParameters[3];
                    int channumber = (int)evt.objParameters[0];
                    int lsmserialnum = m_AVSP.GetSerialNumberFromMachineID(machineID);
                    if (lsmserialnum > 0)
                    {
                        RenlaNix.DragDropChannel channel = new RenlaNix.DragDropChannel();
                        channel.SerialNumber = lsmserialnum;
                        channel.ChannelNum = (byte)(channumber + 1);
                        if (eChannelUpdated != null && (StaticMatrixFunction.matrix != null))
                            StaticMatrixFunction.DoBeginInvoke(eChannelUpdated, new Object[1] { channel });
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Differs from the lock handlers only by also setting ChannelType.
        /// </summary>
        private void CStatusPolling_ipDirectorZalneVelChanged_IsPRV(object sender, EventArgs e)
        {
            try
            {
                CEventData evt = (CEventData)e;
                if (evt != null && evt.objParameters.Length > 0)
                {
                    uint machineID = (uint)evt.objParameters[3];
                    int channumber = (int)evt.objParameters[0];
                    int lsmserialnum = m_AVSP.GetSerialNumberFromMachineID(machineID);
                    if (lsmserialnum > 0)
                    {
                        RenlaNix.DragDropChannel channel = new RenlaNix.DragDropChannel();
                        channel.SerialNumber = lsmserialnum;
                        channel.ChannelNum = (byte)(channumber + 1);
                        // 1 is the type value that Event_IpClientChannelNotify marks as PGM, and
                        // it is used here for the PRV change as well.
                        channel.ChannelType = 1;
                        if (eChannelUpdated != null && (StaticMatrixFunction.matrix != null))
                            StaticMatrixFunction.DoBeginInvoke(eChannelUpdated, new Object[1] { channel });
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Same body as the PRV handler, including ChannelType 1.
        /// </summary>
        private void CStatusPolling_ipDirectorZalneVelChanged_IsPGM(object sender, EventArgs e)
        {
            try
            {
                CEventData evt = (CEventData)e;
                if (evt != null && evt.objParameters.Length > 0)
                {
                    uint machineID = (uint)evt.objParameters[3];
                    int channumber = (int)evt.objParameters[0];
                    int lsmserialnum = m_AVSP.GetSerialNumberFromMachineID(machineID);
                    if (lsmserialnum > 0)
                    {
                        RenlaNix.DragDropChannel channel = new RenlaNix.DragDropChannel();
                        channel.SerialNumber = lsmserialnum;
                        channel.ChannelNum = (byte)(channumber + 1);
                        channel.ChannelType = 1;
                        if (eChannelUpdated != null && (StaticMatrixFunction.matrix != null))
                            StaticMatrixFunction.DoBeginInvoke(eChannelUpdated, new Object[1] { channel });
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Same shape as the PGM and PRV handlers, with ChannelType 1 and the one-based channel
        /// number.
        /// </summary>
        private void StatusPollingClient_ipDirectorZalneVelChanged_RollGroup(object sender, EventArgs e)
        {
            try
            {
                CEventData evt = (CEventData)e;
                if (evt != null && evt.objParameters.Length > 0)
                {
                    uint machineID = (uint)evt.objParameters[3];
                    int channumber = (int)evt.objParameters[0];
                    int lsmserialnum = m_AVSP.GetSerialNumberFromMachineID(machineID);
                    if (lsmserialnum > 0)
                    {
                        RenlaNix.DragDropChannel channel = new RenlaNix.DragDropChannel();
                        channel.SerialNumber = lsmserialnum;
                        channel.ChannelNum = (byte)(channumber + 1); // +1 pour le front
                        channel.ChannelType = 1;
                        if (eChannelUpdated != null && (StaticMatrixFunction.matrix != null))
                            StaticMatrixFunction.DoBeginInvoke(eChannelUpdated, new Object[1] { channel });
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
#endregion


        /// <summary>
        /// Each removal builds a new delegate. C# delegate removal matches on target object and
        /// method, so the new instance removes the one that was added.
        /// </summary>
        private void DestroyEvent()
        {
            try
            {
                CAVSP.CAVSP.Event_ApplicationAvailable -= new EventHandler(DoARefreshApplicationAvailable);
                CAVSP.CAVSP.Event_ApplicationNoMoreAvailable -= new EventHandler(DoARefreshApplicationNoMoreAvailable);
                CAVSP.IpClientAssetItemNotify.Event_DataReceived -= new EventHandler(Event_IpClientAssetItemNotify);
                CAVSP.IpClientChannelNotify.Event_DataReceived -= new EventHandler(Event_IpClientChannelNotify);
                CAVSP.IpClientVtrNotify.Event_DataReceived -= new EventHandler(Event_IpClientVtrNotify);
                // The five lock, PGM and PRV status-polling events are detached from their
                // matching handlers.
                StatusPollingClient.ipDirectorZalneVelChanged_IsPGM -= new EventHandler(CStatusPolling_ipDirectorZalneVelChanged_IsPGM);
                StatusPollingClient.ipDirectorZalneVelChanged_IsPRV -= new EventHandler(CStatusPolling_ipDirectorZalneVelChanged_IsPRV);
                StatusPollingClient.ipDirectorZalneVelChanged_lockTimeline -= new EventHandler(CStatusPolling_ipDirectorZalneVelChanged_LockTimeline);
                StatusPollingClient.ipDirectorZalneVelChanged_Lock -= new EventHandler(CStatusPolling_ipDirectorZalneVelChanged_Lock);
                StatusPollingClient.ipDirectorZalneVelChanged_LockUserID -= new EventHandler(CStatusPolling_ipDirectorZalneVelChanged_LockUserID);

                // The on-air change shares Event_IpClientChannelNotify with the CAVSP channel
                // notify. That handler filters on the command value, so both sources go through
                // the same check.
                StatusPollingClient.ipDirectorZalneVelChanged_OnAir -= new EventHandler(Event_IpClientChannelNotify);
                StatusPollingClient.vtrPropertyChanged_LockedUserID -= new EventHandler(CStatusPolling_vtrPropertyChanged_LockedUserID);
                StatusPollingClient.recorderPropertyChanged_Status-=new EventHandler(CStatusPolling_recorderPropertyChanged_Status);

                StatusPollingClient.eRegisteredChannelsChanged -= new EventHandler(CStatusPolling_eRegisteredChannelsChanged);
                StatusPollingClient.ipDirectorZalneVelChanged_RollGroup -= new EventHandler(StatusPollingClient_ipDirectorZalneVelChanged_RollGroup);

                CAVSP.IpClientCydaRiaNotify.Event_DataReceived -= new EventHandler(Event_IpClientCydaRiaNotify);

                // SdtiNetworkClient.Instance is reached through a static property, so its LSM
                // start and stop events are detached there rather than on a field of this class.
                SdtiNetworkClient.Instance.StartManagingLsm -= new SdtiNetworkClient.StartManagingLsmHandler(Instance_StartManagingLsm);
                SdtiNetworkClient.Instance.StopManagingLsm -= new SdtiNetworkClient.StopManagingLsmHandler(Instance_StopManagingLsm);

                CAVSP.IpClientVtrNotify.Event_DataReceived -= new EventHandler(Event_IpClientVtrNotify);
                // Both the matrix and its remote may be null here. The remote's channel-change
                // event is only touched when both exist.
                if (StaticMatrixFunction.matrix != null && StaticMatrixFunction.matrix.GetRemote() != null)
                    StaticMatrixFunction.matrix.GetRemote().EventChannelChange -= new EventHandler(CChannelManager_EventChannelChange);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void CChannelManager_EventChannelChange(object sender, EventArgs e) {

        }
        /// <summary>
        /// The serial number is boxed into a one-element array so DoBeginInvoke can pass it to
        /// eStopManagingLsm.
        /// </summary>
        private void Instance_StopManagingLsm(int _lsmSerialNum)
        {
            try
            {
                if (eStopManagingLsm != null && StaticMatrixFunction.matrix != null)
                    StaticMatrixFunction.DoBeginInvoke(eStopManagingLsm, new object[1] { _lsmSerialNum });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The same relay as the stop case, aimed at eStartManagingLsm.
        /// </summary>
        private void Instance_StartManagingLsm(int _lsmSerialNum)
        {
            try
            {
                if (eStartManagingLsm != null && StaticMatrixFunction.matrix != null)
                    StaticMatrixFunction.DoBeginInvoke(eStartManagingLsm, new object[1] { _lsmSerialNum });
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Payload entry 1 is itself an object array. Its first item is cast to LsmSerialNum for
        /// the frame-jump commands and to int for play/pause.
        /// </summary>
        private void Event_IpClientAssetItemNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData evt = (CEventData)e;
                // An empty inner array skips all command branches. A missing or non-array entry 1
                // throws and is logged.
                if (((object[])evt.objParameters[1]).Length > 0)
                {
                    if (evt.intCommande == Convert.ToInt32(IpdDataObject.CMD_ASSETITEM_V01.CMD_ASSETITEM_GOTOFIRSTFRAME_V01))
                    {
                        LsmSerialNum obj = (LsmSerialNum)((object[])evt.objParameters[1])[0];
                        int myMachineID = (int)m_AVSP.GetMachineIDFromSerialNumber((int)obj.SerialNum);
                        
                    }
                    else if (evt.intCommande == Convert.ToInt32(IpdDataObject.CMD_ASSETITEM_V01.CMD_ASSETITEM_GOTOLASTFRAME_V01))
                    {
                        LsmSerialNum obj = (LsmSerialNum)((object[])evt.objParameters[1])[0];
                        int myMachineID = (int)m_AVSP.GetMachineIDFromSerialNumber((int)obj.SerialNum);

                    }
                    else if (evt.intCommande == Convert.ToInt32(IpdDataObject.CMD_ASSETITEM_V01.CMD_ASSETITEM_PLAY_PAUSE_V01))
                    {
                        int channel = (int)((object[])evt.objParameters[1])[0];
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Payload entry 1 is an inner array laid out as serial number (int), channel type (byte)
        /// and channel number (byte).
        /// </summary>
        private void Event_IpClientChannelNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData evt = (CEventData)e;
                if (evt.intCommande == Convert.ToInt32(CAVSP.IpClientChannelNotify.CMD_CHANNEL_UPDATED_V1))
                {
                    if (evt != null && evt.objParameters.Length > 0)
                    {
                        // The three casts are unboxings, so each item must be boxed with exactly
                        // that type or the notification is logged and dropped.
                        int lsmserialnum = (int)((object[])evt.objParameters[1])[0];
                        byte type = (byte)((object[])evt.objParameters[1])[1];
                        byte channel = (byte)((object[])evt.objParameters[1])[2];

                        // Only PGM updates with a positive serial are relayed. The channel number
                        // is passed on unchanged, with no +1 as in the status-polling handlers.
                        if (type == 1 /* PGM */ && lsmserialnum > 0)
                        {
                            RenlaNix.DragDropChannel channelstruct = new RenlaNix.DragDropChannel();
                            channelstruct.SerialNumber = lsmserialnum;
                            channelstruct.ChannelNum = channel;
                            channelstruct.ChannelType = type;

                            if (eChannelUpdated != null && (StaticMatrixFunction.matrix != null))
                                StaticMatrixFunction.DoBeginInvoke(eChannelUpdated, new Object[1] { channelstruct });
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
        /// Handles the start and stop of a VTR engine. Item 0 of the inner payload array is the
        /// VTR's routing machine number as a uint.
        /// </summary>
        private void Event_IpClientVtrNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData evt = (CEventData)e;

                if (evt.intCommande == Convert.ToInt32(CAVSP.IpClientVtrNotify.CMD_START_MANAGING_VTRENGINE_V1))
                {
                    Log.CLog.Log.AddLog(m_LogType, "Event_IpClientVtrNotify -- CMD_START_MANAGING_VTRENGINE_V1");
                    uint vtrMachineID = (uint)((object[])evt.objParameters[1])[0];

                    // The VTR channel numbers come from the database, and each one is registered
                    // with m_StatusPolling before eStartManagingVtr is raised. An empty list still
                    // raises the event.
                    List<byte> nums = GetAllVtrNums(vtrMachineID);

                    for (int i = 0; i < nums.Count; i++)
                    {
                        m_StatusPolling.RegisterVTRChannel(nums[i], vtrMachineID);
                    }
                    StaticMatrixFunction.DoBeginInvoke(eStartManagingVtr, new object[0]);
                }
                else if (evt.intCommande == Convert.ToInt32(CAVSP.IpClientVtrNotify.CMD_STOP_MANAGING_VTRENGINE_V1))
                {
                    Log.CLog.Log.AddLog(m_LogType, "Event_IpClientVtrNotify -- CMD_STOP_MANAGING_VTRENGINE_V1");
                    uint vtrMachineID = (uint)((object[])evt.objParameters[1])[0];
                    // Stopping makes one unregister call with byte.MaxValue as the channel
                    // argument instead of looping over the numbers as the start branch does.
                    m_StatusPolling.UnregisterVtrChannel(byte.MaxValue, vtrMachineID);
                    StaticMatrixFunction.DoBeginInvoke(eStopManagingVtr, new object[0]);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void Event_IpClientCydaRiaNotify(object sender, EventArgs e)
        {
            try
            {
                CEventData evt = (CEventData)e;
                // The storage ID is read from payload entry 1 before the command is checked, so
                // every CydaRia notice must carry at least two entries.
                int iStorageId = (int)((object[])evt.objParameters[1])[1];

                // Any command other than these two reads the storage ID and then does nothing.
                if (evt.intCommande == Convert.ToInt32(CAVSP.IpClientCydaRiaNotify.CMD_CYDARIA_API_IS_MANAGED_V01))
                {
                    Log.CLog.Log.AddLog(m_LogType, "IpClientCydaRiaNotify -- CMD_CYDARIA_API_IS_MANAGED_V01");                    
                    StaticMatrixFunction.DoBeginInvoke(eStartManagingCydaRia, new object[1] { iStorageId });
                }
                else if (evt.intCommande == Convert.ToInt32(CAVSP.IpClientCydaRiaNotify.CMD_CYDARIA_API_ISNT_MANAGED_V01))
                {
                    Log.CLog.Log.AddLog(m_LogType, "IpClientCydaRiaNotify -- CMD_CYDARIA_API_ISNT_MANAGED_V01");
                    StaticMatrixFunction.DoBeginInvoke(eStopManagingCydaRia, new object[1] { iStorageId });
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region We received a notification ApplicationStatus
        /// <summary>
        /// Payload entry 0 is a uint compared with uint.MaxValue, and entry 2 is the
        /// CInfoApplication describing the application that went away.
        /// </summary>
        private void DoARefreshApplicationNoMoreAvailable(object sender, EventArgs e)
        {
            try
            {
                CEventData evt = (CEventData)e;
                if ((uint)evt.objParameters[0] != uint.MaxValue) // if not us
                {
                    CInfoApplication application = (CInfoApplication)evt.objParameters[2];
                    // Only applications with IdSocketStatic equal to 1 are relayed as machines.
                    if (application.IdSocketStatic == 1)
                    {
                        // The serial number arrives as text, for example "1234" becomes 1234. A
                        // non-numeric or null value throws, is logged, and nothing is raised.
                        int lsmSerialNum = int.Parse(application.SerialNum);

                        if (eMachineNoMoreAvailable!=null && StaticMatrixFunction.matrix != null)
                            StaticMatrixFunction.DoBeginInvoke(eMachineNoMoreAvailable, new object[1] { lsmSerialNum });
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Mirror of the no-more-available handler, raising eMachineAvailable instead.
        /// </summary>
        private void DoARefreshApplicationAvailable(object sender, EventArgs e)
        {
            try
            {
                CEventData evt = (CEventData)e;
                if ((uint)evt.objParameters[0] != uint.MaxValue) // if not us
                {
                    CInfoApplication application = (CInfoApplication)evt.objParameters[2];
                    if (application.IdSocketStatic == 1)
                    {
                        int lsmSerialNum = int.Parse(application.SerialNum);

                        if (eMachineAvailable != null && StaticMatrixFunction.matrix != null)
                            StaticMatrixFunction.DoBeginInvoke(eMachineAvailable, new object[1] { lsmSerialNum });
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion


        #region CHANNELS

        /// <summary>
        /// Forwards a channel change to other clients through m_AVSP.IpClientChannelNotify, with
        /// the serial, type and number passed unchanged.
        /// </summary>
        private void BroadCastChannelUpdated(int _lsmSerialNum, byte _type, byte _numChannel)
        {
            try
            {
                int iErr = TorvoLinReturnCode.General.Default.NOT_OK;
                m_AVSP.IpClientChannelNotify.BroadCastChannelUpdated(_lsmSerialNum, _type, _numChannel);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Same broadcast with the source ID and source item ID added.
        /// </summary>
        private void BroadCastChannelUpdated(int _lsmSerialNum, byte _type, byte _numChannel, int _SourceID, int _SourceItemID)
        {
            try
            {
                int iErr = TorvoLinReturnCode.General.Default.NOT_OK;
                m_AVSP.IpClientChannelNotify.BroadCastChannelUpdated(_lsmSerialNum, _type, _numChannel, _SourceID, _SourceItemID);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Tells other clients that the default record channels changed. No serial number is
        /// involved.
        /// </summary>
        private void EventChannelDfltRecUpdated()
        {
            try
            {
                int iErr = TorvoLinReturnCode.General.Default.NOT_OK;
                m_AVSP.IpClientChannelNotify.BroadCastChannelDfltRecUpdated(0); //entry 0 is a flag to distinguish from a real serial num equal 0 when delete
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion


        #region VTR

        /// <summary>
        /// Relays a VTR lock change only for channels with no serial but a positive routing machine
        /// number. Unlike the recorder handler, the serial is not looked up, and there is no
        /// subscriber or matrix check before the invoke.
        /// </summary>
        private void CStatusPolling_vtrPropertyChanged_LockedUserID(object sender, EventArgs e)
        {
            try
            {
                CEventData evt = (CEventData)e;
                if (evt.objParameters.Length > 0)
                {
                    RenlaNix.DragDropChannel channel = (RenlaNix.DragDropChannel)evt.objParameters[0];
                    if (channel.SerialNumber <= 0 && channel.RoutageMachineNum > 0)
                    {
                        StaticMatrixFunction.DoBeginInvoke(eVTRUpdated, new Object[] { channel });
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region INTERNAL METHODS

        /// <summary>
        /// Returns the VTR channel numbers stored for one routing machine, in ascending order. It
        /// returns an empty list when the database is not connected, the select fails or an
        /// exception occurs.
        /// </summary>
        private List<byte> GetAllVtrNums(uint _vtrRoutageMachineNum)
        {
            SqlDataReader reader = null;
            CIpRemoteDb.CIpRemoteDb ipremoteDb = null;
            List<byte> nums = new List<byte>();

            try
            {
                // A new database object is created for each call and destroyed in the outer
                // finally block, so no connection outlives the lookup.
                ipremoteDb = new CIpRemoteDb.CIpRemoteDb("GetAllVtrNums", m_LogType);
                try
                {
                    // The query uses @1 and @2 placeholders, filled in order with the VTR
                    // source-item type and the routing machine number.
                    string query = "SELECT Num from SourceItem " +
                        "WHERE Type = @1 and VtrRoutageMachineNum = @2 ORDER BY Num asc";

                    if (ipremoteDb.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED)
                    {
                        if (ipremoteDb.Select(ref reader, query,
                            CIPRemoteConstants.SourceItemType.DB_SOURCEITEM_TYPE_VTR, (int) _vtrRoutageMachineNum) ==TorvoLinReturnCode.General.Default.OK)
                        {
                            while (reader.Read())
                            {
                                byte bNum = 0;
                                // SqlDataReader.GetByte needs a one-byte column value. If any
                                // other type reaches it, the read stops, the error is logged, and
                                // the numbers read so far are still returned.
                                bNum = reader.GetByte(0);
                                nums.Add(bNum);
                            }                            
                            // The reader is set to null after closing so that the finally blocks
                            // do not close it a second time.
                            reader.Close();
                            reader = null;
                        }

                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                finally
                {
                    // This inner finally closes the reader when the loop threw part way through.
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                try
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader = null;
                    }
                    // Destroy runs even when opening or selecting failed, as long as the
                    // constructor returned an object.
                    if (ipremoteDb != null)
                    {
                        ipremoteDb.Destroy();
                        ipremoteDb = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            // The list is never null, so callers can loop over it without a check.
            return nums;
        }

        /// <summary>
        /// Builds one UNION query listing the active players and active source items of one LSM
        /// serial number, each filtered by the matching CUserManager clause. It returns an empty
        /// string if building the text throws.
        /// </summary>
        private string BuildLSMChannelsQuery(int _serialNumber)
        {
            string query = "";
            try
            {
                // Both halves select ten columns in the same order, as UNION requires. The player
                // half uses the constant 255 in the type position, while source items use their
                // own Type column.
                query = "SELECT LsmSerialNum, 255 AS Expr1, Num, Player.Name, Online, MSListID, MSListPos, MSListType, PlayerLiveTrainLsmSN, PlayerLiveTrainCamera " +
                "FROM Player, PlayerItem where Player.ID = PlayerItem.PlayerID and Online=" + Convert.ToByte(CIPRemoteConstants.OnlineStatus.ONLINE_STATUS_ACTIVE) +
                " and LsmSerialNum = " + _serialNumber.ToString() + " AND " + CUserManager.UserManager.PlayerClause +
                " UNION " +
                "SELECT LsmSerialNum, Type, Num, SourceItem.Name, Online, MSListID, MSListPos, MSListType, PlayerLiveTrainLsmSN, PlayerLiveTrainCamera " +
                "FROM Source, SourceItem " +
                "where SourceID=Source.ID AND Online=" + Convert.ToByte(CIPRemoteConstants.OnlineStatus.ONLINE_STATUS_ACTIVE) +
                " and LsmSerialNum = " + _serialNumber.ToString() + " AND " + CUserManager.UserManager.SourceItemClause;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return query;
        }

        #endregion

       

        #region IMonitorable Membre

        public void ExecuteCommand(int _IDSession, MonitoringManager.ICommand _Command)
        {
        }

        public void GetData(MonitoringType _Type, ref IGrid _Grid, ref ILists _List)
        {

        }

        /// <summary>
        /// Always returns the fixed name "ChannelManager" for the monitoring manager.
        /// </summary>
        public string GetName()
        {
            string strTemp = "";
            try
            {
                strTemp = "ChannelManager";
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return strTemp;
        }

        #endregion
    }

}
