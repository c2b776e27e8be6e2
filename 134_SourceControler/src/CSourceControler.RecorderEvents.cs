/*
 * Keeps a controller's cached source items in step with events from its linked recorders and from
 * the status-polling client, then forwards each change to subscribers through doBeginInvoke.
 * Recorder events replace the matching cached item with the incoming object. Polling events find
 * the item by type and ID, store the new status and re-raise it. UnLink only queues DoUnLink on
 * the global command queue; DoUnLink later runs under a lock on m_CurrentSource, tears down every
 * linked recorder and detaches the polling handlers. Static handlers spawn short-lived threads
 * that walk every controller instance, taking the same lock before touching recorders.
 */
using Command = CommandQueuing.Command;
using CLog = Log.CLog;
using System;
using System.Threading;

using RenlaNix;
using MonitoringManager;
using Log.CLog;
using ErrorManager;
using CommandQueuing;

namespace SourceControler
{
    public partial class CSourceControler : IMonitorable
    {
        //
        //		CLinkedRecorder
        //
        private void linkedrec_RecorderReadyChanged(IpdDataObject.SourceCtrlSourceItem _SourceItem)
        {
            // Every handler in this file wraps its body in try/catch and logs through CLog, so an
            // exception is never thrown back into the recorder or polling code that raised the
            // event.
            try
            {
                // Only items of type Recorder are compared, so an item of another type that shares
                // the ID is left alone. The loop does not stop at the first hit, so every matching
                // recorder entry is replaced by the incoming object.
                for (int i = 0; i < m_CurrentSourceItems.Count; i++)
                {
                    IpdDataObject.SourceItem TempSourceItem = (IpdDataObject.SourceItem)m_CurrentSourceItems[i];
                    if (TempSourceItem.Type.Value == CIPRemoteConstants.SourceItemType.Recorder)
                    {
                        if (TempSourceItem.ID.Value == _SourceItem.ID.Value)
                        {
                            m_CurrentSourceItems[i] = _SourceItem;
                        }
                    }
                }

                // The event is raised even when no cached item matched. The connected flag is true
                // only when Online equals OnlineStatus.Online; any other status reports false.
                if (m_SourceItemConnectionChanged != null)
                {
                    bool blnIsConnected = false;
                    if (_SourceItem.Online.Value == CIPRemoteConstants.OnlineStatus.Online)
                        blnIsConnected = true;

                    // The object array order (item, connected flag) must match the parameter order
                    // of the subscriber's delegate.
                    doBeginInvoke(m_SourceItemConnectionChanged, new object[] { _SourceItem, blnIsConnected });
                }
            }
            catch (Exception _e)
            {
                // Logging without rethrowing means a failed update leaves the cached list partly
                // changed and skips the notification for this event.
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        private void linkedrec_RecorderOpeningChanged(IpdDataObject.SourceCtrlSourceItem _SourceItem)
        {
            try
            {
                // Nothing is cached here; the opening change is only passed on to subscribers.
                if (m_RecorderOpeningChanged != null)
                    doBeginInvoke(m_RecorderOpeningChanged, new object[] { _SourceItem });
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        private void linkedrec_ControlStateChanged(bool _HasControl, IpdDataObject.SourceCtrlSourceItem _SourceItem)
        {
            try
            {
                // Matching is on recorder type plus ID, as in the ready handler.
                for (int i = 0; i < m_CurrentSourceItems.Count; i++)
                {
                    IpdDataObject.SourceItem TempSourceItem = (IpdDataObject.SourceItem)m_CurrentSourceItems[i];
                    if (TempSourceItem.Type.Value == CIPRemoteConstants.SourceItemType.Recorder)
                    {
                        if (TempSourceItem.ID.Value == _SourceItem.ID.Value)
                        {
                            // After this assignment the slot holds the caller's object itself. The
                            // HasControl write that follows therefore changes the incoming
                            // _SourceItem, which is then the same object forwarded to subscribers.
                            m_CurrentSourceItems[i] = _SourceItem;
                            m_CurrentSourceItems[i].HasControl.Value = _HasControl;
                        }
                    }
                }

                // The event is raised even when no cached recorder matched the ID.
                if (m_ControlStateChanged != null)
                    doBeginInvoke(m_ControlStateChanged, new object[] { _HasControl, _SourceItem });
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        private void linkedrec_LockStateChanged(CIPRemoteConstants.SourceControlerLockType _LockType, IpdDataObject.SourceCtrlSourceItem _SourceItem)
        {
            try
            {
                for (int i = 0; i < m_CurrentSourceItems.Count; i++)
                {
                    IpdDataObject.SourceItem TempSourceItem = (IpdDataObject.SourceItem)m_CurrentSourceItems[i];
                    if (TempSourceItem.Type.Value == CIPRemoteConstants.SourceItemType.Recorder)
                    {
                        if (TempSourceItem.ID.Value == _SourceItem.ID.Value)
                        {
                            // The slot now refers to the incoming object, so the lock type below
                            // is stored on _SourceItem as well as in the cache.
                            m_CurrentSourceItems[i] = _SourceItem;
                            m_CurrentSourceItems[i].LockType.Value = _LockType;
                        }
                    }
                }
                // Arguments are packed as (lock type, item) to match the handler signature.
                if (m_LockStateChanged != null)
                    doBeginInvoke(m_LockStateChanged, new object[] { _LockType, _SourceItem });
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        private void linkedrec_RecorderStateChanged(RecorderControler.StateRecorder _State, IpdDataObject.SourceCtrlSourceItem _SourceItem)
        {
            try
            {
                // _State is not written into the item here. Only the object reference is swapped,
                // so the cache reflects whatever state the incoming object already carries.
                for (int i = 0; i < m_CurrentSourceItems.Count; i++)
                {
                    IpdDataObject.SourceItem TempSourceItem = (IpdDataObject.SourceItem)m_CurrentSourceItems[i];
                    if (TempSourceItem.Type.Value == CIPRemoteConstants.SourceItemType.Recorder)
                    {
                        if (TempSourceItem.ID.Value == _SourceItem.ID.Value)
                        {
                            m_CurrentSourceItems[i] = _SourceItem;
                        }
                    }
                }
                
                if (m_RecorderStateChanged != null)
                    doBeginInvoke(m_RecorderStateChanged, new object[] { _State, _SourceItem});
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        //
        //		StatusPolling - IpMonitoring
        //
        private void StatusPollingClient_Cdm2ServerPropertyChanged_SrvStatus(object sender, EventArgs e)
        {
            // The event data is expected to hold an object array: element 0 is compared with the
            // item ID, and element 2 carries the server status.
            CEventData _CEventData;

            try
            {
                // A non-CEventData argument throws InvalidCastException here and goes to the
                // catch. A null argument casts to null and is skipped by the check below.
                _CEventData = (CEventData)e;
                if (_CEventData != null)
                {
                    for (int i = 0; i < m_CurrentSourceItems.Count; i++)
                    {
                        IpdDataObject.SourceItem TempSourceItem = (IpdDataObject.SourceItem)m_CurrentSourceItems[i];
                        CIPRemoteConstants.SourceItemType TempType = TempSourceItem.Type.Value;
                        // Only CDM2 encoder items are considered; an ID match on any other type is
                        // ignored.
                        if (TempType == CIPRemoteConstants.SourceItemType.Cdm2Enc)
                        {
                            if ((int)((object[])_CEventData.objParameters)[0] == ((IpdDataObject.SourceItem)m_CurrentSourceItems[i]).ID.Value)
                            {
                                // The status is stored on the cached item before subscribers are
                                // told, so a handler that reads the cache sees the new value.
                                m_CurrentSourceItems[i].Cdm2SrvStatus.Value = (IpdDataObject.Cdm2SrvStatus)((object[])_CEventData.objParameters)[2];

                                if (m_CDM2ServerStatusChanged != null)
                                    doBeginInvoke(m_CDM2ServerStatusChanged, new object[] { ((IpdDataObject.SourceItem)m_CurrentSourceItems[i]).ID.Value, (IpdDataObject.Cdm2SrvStatus)((object[])_CEventData.objParameters)[2] });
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
        /// Same layout as the server-status handler: element 0 is the item ID and element 2 the
        /// encoder status.
        /// </summary>
        private void StatusPollingClient_Cdm2EncoderPropertyChanged_EncStatus(object sender, EventArgs e)
        {
            CEventData _CEventData;

            try
            {
                _CEventData = (CEventData)e;
                if (_CEventData != null)
                {
                    for (int i = 0; i < m_CurrentSourceItems.Count; i++)
                    {
                        IpdDataObject.SourceItem TempSourceItem = (IpdDataObject.SourceItem)m_CurrentSourceItems[i];
                        CIPRemoteConstants.SourceItemType TempType = TempSourceItem.Type.Value;
                        if (TempType == CIPRemoteConstants.SourceItemType.Cdm2Enc)
                        {
                            if ((int)((object[])_CEventData.objParameters)[0] == ((IpdDataObject.SourceItem)m_CurrentSourceItems[i]).ID.Value)
                            {
                                // The cached encoder status is updated first, then the same value
                                // is forwarded with the item ID.
                                m_CurrentSourceItems[i].Cdm2EncStatus.Value = (IpdDataObject.Cdm2EncStatus)((object[])_CEventData.objParameters)[2];

                                if (m_CDM2EncodageStatusChanged != null)
                                    doBeginInvoke(m_CDM2EncodageStatusChanged, new object[] { ((IpdDataObject.SourceItem)m_CurrentSourceItems[i]).ID.Value, (IpdDataObject.Cdm2EncStatus)((object[])_CEventData.objParameters)[2] });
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
        
        
        /*************************************************************************************************/
        /* Coupe le lien avec la source actuel                                                           */
        /*************************************************************************************************/

        public void UnLink()
        {
            // The caller returns as soon as the command is queued, before the source is actually
            // unlinked. The null callback means no completion is reported back.
            try
            {
                // The queue runs DoUnLink later on its own terms, so this call never blocks on
                // m_CurrentSource.
                CommandQueue.GlobalInstance.Enqueue(new Command("UnLink ", m_LogType, new Command.VoidDelegate(DoUnLink), (Command.CallbackDelegate)null));
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Does the teardown. It is internal so the queued command, or code in the same assembly,
        /// can run it directly.
        /// </summary>
        internal void DoUnLink()
        {
            try
            {
                // Waits 25 milliseconds before taking the lock.
                Thread.Sleep(25);

                // DoIpClientChannelNotify takes the same lock, so teardown and recorder refresh
                // never interleave for one controller.
                lock (m_CurrentSource)
                {
                    // Main storage is reset whether or not a source is linked. Everything below
                    // runs only while linked.
                    m_MainStorage.Reset(true);
                    if (m_IsLinkedToSource)
                    {
                        m_CurrentSource.Reset(true);
                        m_CurrentSourceItems.Clear();

                        if (m_LinkedRecorders != null)
                        {
                            // Each recorder is unlinked, detached from all six of this
                            // controller's handlers, then disposed. Removing a freshly built
                            // delegate works because delegates compare equal on target and method.
                            foreach (LinkedRecorder linkedrec in m_LinkedRecorders)
                            {
                                linkedrec.UnLink();
                                linkedrec.RecorderStateChanged -= new LinkedRecorder.RecorderStateChangedHandler(linkedrec_RecorderStateChanged);
                                linkedrec.LockStateChanged -= new LinkedRecorder.LockStateChangedHandler(linkedrec_LockStateChanged);
                                linkedrec.ControlStateChanged -= new LinkedRecorder.ControlStateChangedHandler(linkedrec_ControlStateChanged);
                                linkedrec.RecorderOpeningChanged -= new LinkedRecorder.RecorderOpeningChangedHandler(linkedrec_RecorderOpeningChanged);
                                linkedrec.RecorderReadyChanged -= new LinkedRecorder.RecorderReadyChangedHandler(linkedrec_RecorderReadyChanged);
                                linkedrec.CapacitySet -= new EventHandler<LinkedRecorder.CapacitySetEventArgs>(linkedrec_CapacitySet);
                                linkedrec.Dispose();
                            }
                            // The list object is kept but emptied. Later handlers that loop over
                            // it then do nothing.
                            m_LinkedRecorders.Clear();
                        }

                        // The flag is cleared inside the lock, so a notify thread that rechecks it
                        // after acquiring the lock skips this instance.
                        this.m_IsLinkedToSource = false;

                        // These unsubscriptions undo the polling subscriptions made when linking.
                        // Leaving one attached would keep calling this instance after unlink.
                        StatusPollingII.StatusPollingClient.ipDirectorZalneVelChanged_LockUserID -= new EventHandler(StatusPollingClient_ipDirectorZalneVelChanged_LockUserID);
                        StatusPollingII.StatusPollingClient.Cdm2EncoderPropertyChanged_EncStatus -= new EventHandler(StatusPollingClient_Cdm2EncoderPropertyChanged_EncStatus);
                        StatusPollingII.StatusPollingClient.Cdm2ServerPropertyChanged_SrvStatus -= new EventHandler(StatusPollingClient_Cdm2ServerPropertyChanged_SrvStatus);
                        StatusPollingII.StatusPollingClient.eRegisteredChannelsChanged -= new EventHandler(StatusPollingClient_eRegisteredChannelsChanged);
                        StatusPollingII.StatusPollingClient.OCRecStatusProgressChanged -= new EventHandler(this.StatusPollingClientCydaRiaRecStatusProgressChanged);
                        StatusPollingII.StatusPollingClient.OCRecStatusChanged -= new EventHandler(this.StatusPollingClientCydaRiaRecStatusChanged);

                        // Subscribers receive the controller itself once the teardown is complete.
                        if (m_LinkedSourceChanged != null)
                            doBeginInvoke(m_LinkedSourceChanged, new object[] { this });
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        private void StatusPollingClient_eRegisteredChannelsChanged(object sender, EventArgs e)
        {
            CEventData _CEventData;

            try
            {
                _CEventData = (CEventData)e;
                // Element 0 of the parameter array is expected to be a DragDropChannel. An empty
                // array is ignored.
                if (((object[])_CEventData.objParameters).Length > 0)
                {
                    DragDropChannel _DdCh;

                    _DdCh = (DragDropChannel)((object[])_CEventData.objParameters)[0];
                    // Only recorder channels are processed.
                    if (_DdCh.ChannelType == (byte)CIPRemoteConstants.DragDropChType.Recorder)
                    {
                        // When the serial number is missing but a routing machine number exists,
                        // the serial is looked up from the machine ID. For example, serial 0 with
                        // machine 5 resolves through s_AVSP. If s_AVSP is null the serial stays at
                        // or below zero, and the next check skips the event.
                        if (_DdCh.SerialNumber <= 0 && _DdCh.RoutageMachineNum > 0)
                        {
                            if (s_AVSP != null)
                            {
                                _DdCh.SerialNumber = s_AVSP.GetSerialNumberFromMachineID(_DdCh.RoutageMachineNum);
                            }
                        }
                        // Without a positive serial or any linked recorders there is nothing to
                        // match.
                        if (_DdCh.SerialNumber > 0 && m_LinkedRecorders != null)
                        {
                            for (int i = 0; i < m_LinkedRecorders.Count; i++)
                            {
                                LinkedRecorder _CurLinkedRec;
                                _CurLinkedRec = m_LinkedRecorders[i];
                                // A recorder matches only when both its LSM serial and its channel
                                // number equal the channel's. Each match rechecks its open state
                                // and its locks.
                                if (_CurLinkedRec.SourceItem.LsmSerialNum.Value == _DdCh.SerialNumber &&
                                     _CurLinkedRec.SourceItem.Num == _DdCh.ChannelNum)
                                {
                                    _CurLinkedRec.CheckIfRecorderOpen();
                                    _CurLinkedRec.CheckLocks();
                                }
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
        /// Static, so it serves every controller. It does no work on the raising thread.
        /// </summary>
        private static void Event_IpClientChannelNotify(object sender, EventArgs e)
        {
            try
            {
                // The work moves to a new thread with a 10 KB (10 * 1024 bytes) maximum stack, and
                // the event args are passed as the thread parameter. The raising thread returns at
                // once, and a failure inside the new thread is logged there.
                new Thread(DoIpClientChannelNotify, 10 * 1024).Start(e);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        private void StatusPollingClientCydaRiaRecStatusChanged(object sender, EventArgs e)
        {
            CEventData _CEventData;

            try
            {
                _CEventData = (CEventData)e;
                if (_CEventData != null)
                {
                    // Unlike the progress handler, this one does not write the status into the
                    // cached item. It only forwards the ID and status from element 2.
                    for (int i = 0; i < m_CurrentSourceItems.Count; i++)
                    {
                        IpdDataObject.SourceItem TempSourceItem = (IpdDataObject.SourceItem)m_CurrentSourceItems[i];
                        CIPRemoteConstants.SourceItemType TempType = TempSourceItem.Type.Value;
                        if (TempType == CIPRemoteConstants.SourceItemType.CydaRia)
                        {
                            if ((int)((object[])_CEventData.objParameters)[0] == ((IpdDataObject.SourceItem)m_CurrentSourceItems[i]).ID.Value)
                            {
                                // The status is cast from element 2 when the arguments are built.
                                // A different type there throws and is logged.
                                if (this.m_CydaRiaRecStatusChanged != null)
                                {
                                    this.doBeginInvoke(
                                        this.m_CydaRiaRecStatusChanged,
                                        new object[] { 
                                            ((IpdDataObject.SourceItem)m_CurrentSourceItems[i]).ID.Value,
                                            (IpdDataObject.Classes.CydaRiaRecStatus)((object[])_CEventData.objParameters)[2] 
                                        });
                                }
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
        private void StatusPollingClientCydaRiaRecStatusProgressChanged(object sender, EventArgs e)
        {
            CEventData _CEventData;

            try
            {
                _CEventData = (CEventData)e;
                if (_CEventData != null)
                {
                    // Same matching as above, by CydaRia type and the ID in element 0.
                    for (int i = 0; i < m_CurrentSourceItems.Count; i++)
                    {
                        IpdDataObject.SourceItem TempSourceItem = (IpdDataObject.SourceItem)m_CurrentSourceItems[i];
                        CIPRemoteConstants.SourceItemType TempType = TempSourceItem.Type.Value;
                        if (TempType == CIPRemoteConstants.SourceItemType.CydaRia)
                        {
                            if ((int)((object[])_CEventData.objParameters)[0] == ((IpdDataObject.SourceItem)m_CurrentSourceItems[i]).ID.Value)
                            {
                                // The progress status is stored on the item's OCRecStatus before
                                // being forwarded, so cache and notification agree.
                                m_CurrentSourceItems[i].OCRecStatus.Value = (IpdDataObject.Classes.CydaRiaRecStatus)((object[])_CEventData.objParameters)[2];

                                if (this.m_CydaRiaRecStatusProgressChanged != null)
                                    this.doBeginInvoke(
                                        this.m_CydaRiaRecStatusProgressChanged, 
                                        new object[] { 
                                            ((IpdDataObject.SourceItem)m_CurrentSourceItems[i]).ID.Value, 
                                            (IpdDataObject.Classes.CydaRiaRecStatus)((object[])_CEventData.objParameters)[2] 
                                        } 
                                     );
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
        /// Runs on the thread started by Event_IpClientChannelNotify and receives the original
        /// event args as an object.
        /// </summary>
        private static void DoIpClientChannelNotify(Object obj)
        {
            try
            {
                EventArgs e = (EventArgs)obj;
                
                CEventData _CEventData = (CEventData)e;
                // Only asset-item-info replies and subscriptions are handled; any other command
                // code is ignored.
                if (_CEventData.intCommande == Convert.ToInt32(CIPRecorderConnection.IPClientCommandCodes_AssetItemInfoMessage.AssetItemInfoReply) ||
                    _CEventData.intCommande == Convert.ToInt32(CIPRecorderConnection.IPClientCommandCodes_AssetItemInfoMessage.AssetItemInfoSubscription))
                {

                    if (((object[])_CEventData.objParameters).Length > 0)
                    {
                        // Element 1 is itself an object array, read by position: index 0 serial, 1
                        // type, 2 state, 3 source ID and 4 source-item ID.
                        int _GuiLSMSerialNumber = (int)((object[])((object[])_CEventData.objParameters)[1])[0];
                        Byte _AUType = (Byte)((object[])((object[])_CEventData.objParameters)[1])[1];
                        Byte _AUState = (Byte)((object[])((object[])_CEventData.objParameters)[1])[2];
                        int _GuiIDSource = (int)((object[])((object[])_CEventData.objParameters)[1])[3];
                        int _GuiIDSourceItem = (int)((object[])((object[])_CEventData.objParameters)[1])[4];

                        // Only items whose type is Source are acted on.
                        if (_AUType == Convert.ToByte(ContribDataType.Source))
                        {
                            // s_Instances holds every controller, so one notification can refresh
                            // several instances linked to the same source.
                            for (int i = 0; i < CSourceControler.s_Instances.Count; i++)
                            {
                                // This unlocked check filters quickly. The flag is read again
                                // inside the lock because DoUnLink may clear it in between.
                                if (CSourceControler.s_Instances[i].m_IsLinkedToSource &&
                                    CSourceControler.s_Instances[i].m_CurrentSource.ID.Value == _GuiIDSource)
                                {
                                    // This is the lock DoUnLink holds, so a recorder list being
                                    // torn down is never walked here.
                                    lock (CSourceControler.s_Instances[i].m_CurrentSource)
                                    {
                                    if (CSourceControler.s_Instances[i].m_IsLinkedToSource && CSourceControler.s_Instances[i].m_LinkedRecorders != null)
                                    foreach (LinkedRecorder _LinkedRec in CSourceControler.s_Instances[i].m_LinkedRecorders)
                                    {
                                        // Only the recorder whose item ID matches the notified
                                        // source item is refreshed.
                                        if (_LinkedRec.SourceItem.ID.Value == _GuiIDSourceItem)
                                        {
                                            // Order matters: the recorder's item info is reloaded,
                                            // then the whole source from the database. Only then
                                            // are the fresh item and source forwarded through
                                            // RecorderInfoUpdated, and the locks rechecked last.
                                            _LinkedRec.ReloadSourceItemInfo();
                                            CSourceControler.s_Instances[i].m_CurrentSource.LoadFromDB(false);
                                            if (CSourceControler.s_Instances[i].RecorderInfoUpdated != null)
                                            {
                                                CSourceControler.s_Instances[i].doBeginInvoke(
                                                    CSourceControler.s_Instances[i].RecorderInfoUpdated,
                                                    new object[] { _LinkedRec.SourceItem, CSourceControler.s_Instances[i].m_CurrentSource }
                                                    );
                                            }
                                            _LinkedRec.CheckLocks();
                                        }
                                    }
                                    }
                                }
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
        /// Parameter element 0 is a channel-manager index and element 3 a machine ID, which is
        /// converted to an LSM serial through s_AVSP.
        /// </summary>
        private void StatusPollingClient_ipDirectorZalneVelChanged_LockUserID(object sender, EventArgs e)
        {
            CEventData _CEventData;

            try
            {
                int iLSM = 0;
                UInt32 iMachId = 0;
                int iChannelMgrChIndex = 0;

                _CEventData = (CEventData)e;
                if (((object[])_CEventData.objParameters).Length > 0)
                {
                    iChannelMgrChIndex = (int)((object[])_CEventData.objParameters)[0];
                    iMachId = (UInt32)((object[])_CEventData.objParameters)[3];

                    iLSM = s_AVSP.GetSerialNumberFromMachineID(iMachId);

                    // Indexes 0 to 6 are ignored. Higher ones are shifted down by 7 before
                    // matching, so index 9 becomes 2, which is then compared with the recorder's
                    // channel number cast to byte.
                    if (iChannelMgrChIndex > 6)
                    {
                        iChannelMgrChIndex -= 7;

                        foreach (LinkedRecorder _LinkedRec in m_LinkedRecorders)
                        {
                            // Both the serial and the shifted channel must match before the
                            // recorder's locks are rechecked.
                            if (_LinkedRec.SourceItem.LsmSerialNum.Value == iLSM &&
                                (byte)_LinkedRec.SourceItem.Num == iChannelMgrChIndex)
                            {
                                _LinkedRec.CheckLocks();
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
        /// Like the channel notify, the event is handed to a new thread with a 10 KB maximum stack,
        /// which runs DoIpClientAssetItemNotify with the args, so the raising thread is not held
        /// up.
        /// </summary>
        private static void Event_IpClientAssetItemNotify(object sender, EventArgs e)
        {
            try
            {
                new Thread(DoIpClientAssetItemNotify, 10 * 1024).Start(e);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }
    }
}
