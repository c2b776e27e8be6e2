/*
 * Queues property-change notifications from many sources on one static queue and manages
 * per-machine play and record channel registrations. Each RaiseEvent method stores the instance,
 * the event data and one handler delegate, then signals a shared manual reset event. The static
 * SendEvent loop waits on that signal, dequeues items in arrival order and calls each handler, so
 * handlers run on the loop's thread rather than the raiser's. The Register and Unregister methods
 * change the machine table in m_MyXtConfigurationStatusPoolings while holding a lock on
 * s_XtConfiguration. When the result is OK they raise eRegisteredChannelsChanged through the same
 * queue, so subscribers learn of the change asynchronously.
 */
using System;
using System.Threading;

using MonitoringManager;
using CIpRemoteCom;  
using JalreDor;
using CIpRemoteDb;
using CIpDbParamManager;   
using CAVSP;
using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;
using RenlaNix;
using CLog = Log.CLog;

namespace StatusPollingII
{
	public partial class StatusPollingClient : IMonitorable
    {
        /// <summary>OUT_SetByUserField_</summary>
        protected void RaiseEvent_playerPropertyChanged_OutSetByUserField(CEventData _evData)
        {
            // Every RaiseEvent method follows this pattern: enqueue under the queue lock, then
            // signal. Any exception is logged and swallowed, so the caller never learns that the
            // notification was not queued.
            try {
                // The queue is static and shared by all instances, and SendEvent dequeues from it
                // on another thread. Every Enqueue and Dequeue therefore goes through this same
                // lock.
                lock(s_QueueEvent) {
                    // The item carries this, the data and the delegate value as it is at this
                    // moment. Subscribers added after this call are not invoked for this item, and
                    // if the delegate is null now, SendEvent skips the item.
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_OutSetByUserField));
                }
                // The signal is set after the lock is released. It wakes SendEvent if it is
                // blocked in WaitOne, or lets its next wait return at once.
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                // Failures are logged under the class's static log type and are not rethrown.
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>RollPaylistNum_</summary>
        protected void RaiseEvent_playerPropertyChanged_RollPaylistNumChanged(CEventData _evData)
        {
            // This raiser queues the playerPropertyChanged handler for RollPaylistNum, which is
            // separate from the ipDirectorZalneVelChanged_RollPaylistNum handler queued further
            // down.
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_RollPaylistNumChanged));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>RollNextElemPlNum_</summary>
        protected void RaiseEvent_playerPropertyChanged_RollNextElemPlNumChanged(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    // This queues the player-side RollNextElemPlNum handler, which is distinct
                    // from the ipDirectorZalneVelChanged_RollNextElemPlNum one below.
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, playerPropertyChanged_RollNextElemPlNumChanged));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>ctrlPlay_</summary>
        protected void RaiseEvent_configPropertyChanged_CtrlPlay(CEventData _evData)
        {
            // The two configPropertyChanged raisers, CtrlPlay and CtrlRec, differ only in the
            // delegate they queue.
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, configPropertyChanged_CtrlPlay));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>ctrlRec_</summary>
        protected void RaiseEvent_configPropertyChanged_CtrlRec(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, configPropertyChanged_CtrlRec));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>LockUserID_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_LockUserID(CEventData _evData)
        {
            // From here, each ipDirectorZalneVelChanged raiser queues a different delegate with
            // the same instance and data. Ordering among them is kept only by the order in which
            // they reach the queue lock.
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_LockUserID));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>NumUser_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_NumUser(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_NumUser));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>DefaultTrain_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_DefaultTrain(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_DefaultTrain));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>ReturnTrain_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_ReturnTrain(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_ReturnTrain));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>ReturnTC_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_ReturnTC(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_ReturnTC));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>Lock_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_Lock(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_Lock));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>OnAir_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_OnAir(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_OnAir));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>IsPGM_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_IsPGM(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_IsPGM));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>IsPRV_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_IsPRV(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_IsPRV));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>LockTimeline_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_LockTimeline(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    // The delegate queued here is ipDirectorZalneVelChanged_lockTimeline, spelled
                    // with a lowercase l, while the method name uses LockTimeline.
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_lockTimeline));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>RollGroup_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_RollGroup(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_RollGroup));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>RollPlayerNum_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_RollPlayerNum(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_RollPlayerNum));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>RollPaylistNum_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_RollPaylistNum(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    // This is the ipDirector variant of RollPaylistNum. A change that reaches both
                    // raisers queues two separate items, each with its own handler.
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_RollPaylistNum));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>RollElemPlNum_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_RollElemPlNum(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_RollElemPlNum));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>RollNextElemPlNum_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_RollNextElemPlNum(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_RollNextElemPlNum));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>RollModeIsPlaying_</summary>
        protected void RaiseEvent_ipDirectorZalneVelChanged_RollModeIsPlaying(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, ipDirectorZalneVelChanged_RollModeIsPlaying));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>LockedUserID_</summary>
        protected void RaiseEvent_vtrPropertyChanged_LockedUserID(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    // The only vtrPropertyChanged raiser in this file queues the LockedUserID
                    // handler.
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, vtrPropertyChanged_LockedUserID));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>_eRegisteredChannelsChanged</summary>
        protected void RaiseEvent_eRegisteredChannelsChanged(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    // Every Register, Unregister and UnregisterAll method below uses this raiser
                    // on success, so channel-change subscribers run on SendEvent's thread after
                    // the table change has been made.
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, eRegisteredChannelsChanged));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>Cdm2EncoderEncStatus_</summary>
        protected void RaiseEvent_Cdm2EncoderPropertyChanged_EncStatus(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    // The Cdm2 encoder and server status raisers follow the same queue-then-signal
                    // pattern with their own delegates.
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, Cdm2EncoderPropertyChanged_EncStatus));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>Cdm2ServerSrvStatus_</summary>
        protected void RaiseEvent_Cdm2ServerPropertyChanged_SrvStatus(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, Cdm2ServerPropertyChanged_SrvStatus));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>OCRecStatusProgressChanged_</summary>
        protected void RaiseEvent_OCRecStatusProgressChanged(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    // Progress updates and status changes for OCRec go through separate raisers
                    // and delegates. Their relative order is the order in which they were
                    // enqueued.
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, OCRecStatusProgressChanged));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>OCRecStatusChanged_</summary>
        protected void RaiseEvent_OCRecStatusChanged(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, OCRecStatusChanged));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }

        /// <summary>MulticamWarningValueChanged_</summary>
        protected void RaiseEvent_MulticamWarningValueChanged(CEventData _evData)
        {
            try {
                lock(s_QueueEvent)
                {
                    // This is the last raiser: it queues the MulticamWarningValueChanged delegate.
                    s_QueueEvent.Enqueue(new CStatusPollingEventData(this, _evData, MulticamWarningValueChanged));
                }
                s_ManualResetEventEvent.Set();
            }
            catch(Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
            }
        }


        /// <summary>
        /// Drains the shared queue forever and calls each stored handler with the instance and data
        /// captured when it was raised. The loop leaves only when a ThreadAbortException reaches
        /// one of its catch blocks.
        /// </summary>
        protected static void SendEvent()
        {
            try {
                while (true)
                {
                    // The reference is reset on each pass, so a handler from a previous pass is
                    // never called again.
                    CStatusPollingEventData eventData = null ;
                    try
                    {
                    
                        // It waits only when the queue looks empty, so items raised while handlers
                        // were running are processed at once without waiting.
                        if( s_QueueEvent.Count == 0 )
                        {
                            // With the 5000 ms timeout, the loop re-checks the queue at least
                            // every five seconds even if no Set arrives. The true argument is
                            // WaitOne's exitContext flag.
                            s_ManualResetEventEvent.WaitOne(5000, true) ;
                        }
                        // It keeps dequeuing until the queue is empty, so one wake-up handles a
                        // burst. For example, three raises before the thread wakes lead to three
                        // handler calls in first-in, first-out order.
                        while (s_QueueEvent.Count > 0)
                        {
                            // Only the Dequeue is done under the lock. The handler runs outside
                            // it, so raisers on other threads are not blocked while a slow handler
                            // executes.
                            lock(s_QueueEvent) 
                            {
                                eventData = s_QueueEvent.Dequeue();
                            }
                            // Items whose delegate was null at raise time are dropped silently.
                            if( eventData != null && eventData.evHandler != null )
                            {
                                // A handler exception escapes to the catch below, which skips the
                                // Reset. On the next pass the queue is not empty, so the remaining
                                // items are handled without waiting.
                                eventData.evHandler(eventData.instance, eventData.evData);
                            }
                        }
                        // The signal is cleared after draining, so the next WaitOne blocks until a
                        // raiser calls Set again or the timeout expires.
                        s_ManualResetEventEvent.Reset();
                    }
                    catch(ThreadAbortException)
                    {
                        // An abort of the loop's thread ends processing. Items still queued are
                        // not handled.
                        break;
                    }
                    catch(Exception err)
                    {
                        // Other exceptions, including those thrown by handlers, are logged, and
                        // the loop starts its next pass.
                        CLog.Log.AddException(s_LogType, err);
                    }
                }
            }
            catch(ThreadAbortException)
            {
            }
            catch(Exception err)
            {
                // This outer catch logs anything thrown outside the inner try, which then ends the
                // method.
                CLog.Log.AddException(s_LogType, err);
            }        
        }


        // méthodes associées :
		//=============================================================
        /// <summary>
		/// Configure un canal de lecteur dans le monitoring manager
		/// </summary>
        /// <param name="PlayChannelNumber">numéro du canal lecteur</param>
        /// <param name="MachineID">numéro du routage</param>
        /// <remarks>580B, 569B, 482I, 426I, 380</remarks>
		//=============================================================
        public TorvoLinCode RegisterPlayChannel(byte PlayChannelNumber, uint MachineID)
        {
            // This overload always passes true for _Calculate.
            return RegisterPlayChannel(PlayChannelNumber, MachineID, true);
        }
        /// <summary>
        /// Finds or creates the machine entry for MachineID and registers the play channel on it.
        /// It returns that entry's result code, or NOT_OK when the channel is 0 or an exception
        /// occurs.
        /// </summary>
        public TorvoLinCode RegisterPlayChannel(byte PlayChannelNumber, uint MachineID, bool _Calculate)
        {
            // Stays NOT_OK when PlayChannelNumber is 0, because the registration block is skipped.
            TorvoLinCode myCode = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // The same lock guards every change to the machine table in this file, so
                // concurrent register and unregister calls do not interleave.
                lock (s_XtConfiguration)
                {
                    // Channel 0 is rejected without touching the table or raising an event.
                    if (PlayChannelNumber > 0)
                    {

                        bool bmachinenotfound = true;
                        // This is a linear search over aMachine by IdMachine; the first entry with
                        // a matching id is used.
                        for (int i = 0; i < m_MyXtConfigurationStatusPoolings.aMachine.Count; i++)
                        {
                            XtCConfigurationStatusPooling _MyMachines = ((XtCConfigurationStatusPooling)m_MyXtConfigurationStatusPoolings.aMachine[i]) ;
                            if (_MyMachines.IdMachine == MachineID)
                            {
                                // _Calculate is passed through unchanged. The machine entry
                                // decides the result code, so an OK here depends entirely on it.
                                myCode = _MyMachines.RegisterPlayChannel(PlayChannelNumber, _Calculate);
                                bmachinenotfound = false;
                                break;
                            }
                        }
                        if (bmachinenotfound)
                        {
                            // An unknown MachineID gets a new entry first. For example, with
                            // entries for machines 3 and 5, registering on machine 7 calls
                            // AddMachine(7), and the index it returns is used to fetch the new
                            // entry before registering.
                            int index = m_MyXtConfigurationStatusPoolings.AddMachine(MachineID);
                            XtCConfigurationStatusPooling _MyMachines = ((XtCConfigurationStatusPooling)m_MyXtConfigurationStatusPoolings.aMachine[index]);
                            myCode = _MyMachines.RegisterPlayChannel(PlayChannelNumber, _Calculate);
                        }
                    }
                }
                // The event is raised only on OK, after the table lock has been released, so the
                // handler runs later on SendEvent's thread.
                if (myCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // on notifie le changement
                    RenlaNix.DragDropChannel _data = new RenlaNix.DragDropChannel();
                    _data.RoutageMachineNum = MachineID;
                    // PlayChannelNumber is already a byte, so this conversion cannot overflow.
                    _data.ChannelNum = Convert.ToByte(PlayChannelNumber);
                    // Play channels are reported with ChannelType 1, and record channels use 0 in
                    // RegisterRecChannel.
                    _data.ChannelType = 1;

                    // The payload is a one-element object array holding the DragDropChannel. The
                    // first CEventData argument is 0.
                    RaiseEvent_eRegisteredChannelsChanged(new CEventData(0, new object[] { _data }));
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
                // Errors, including those thrown inside a machine entry, are reported as NOT_OK.
                // Any table change made before the exception stays in place.
                myCode = TorvoLinReturnCode.General.Default.NOT_OK;
            }
            return myCode;
        }

        //=============================================================
        /// <summary>
        /// DéConfigure un canal de lecteur dans le monitoring manager
        /// </summary>
        /// <param name="PlayChannelNumber">numéro du canal lecteur</param>
        /// <param name="MachineID">numéro du routage</param>
        /// <remarks>580B, 569B, 482I, 426I, 380</remarks>
        //=============================================================
        public TorvoLinCode UnregisterPlayChannel(byte PlayChannelNumber, uint MachineID)
        {
            // Returns NOT_OK when the channel is 0, when no machine matches MachineID, or when an
            // exception occurs. Otherwise it returns the machine entry's result.
            TorvoLinCode myCode = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // ménage si le canal existe
                lock (s_XtConfiguration)
                if (PlayChannelNumber > 0)
                {
                    bool bmachinefound = false;
                    for (int i = 0; i < m_MyXtConfigurationStatusPoolings.aMachine.Count; i++)
                    {
                        XtCConfigurationStatusPooling _MyMachines = ((XtCConfigurationStatusPooling)m_MyXtConfigurationStatusPoolings.aMachine[i]);

                        if (_MyMachines.IdMachine == MachineID)
                        {
                            // Only the first matching machine entry is asked to unregister the
                            // channel.
                            myCode = _MyMachines.UnregisterPlayChannel(PlayChannelNumber);
                            bmachinefound = true;
                            break;
                        }
                    }
                    if (bmachinefound)
                    {
                        // The table is cleaned only when a matching machine was found. The call
                        // receives s_XtConfiguration, the same object used for the lock.
                        m_MyXtConfigurationStatusPoolings.CleanMachineTable(s_XtConfiguration);
                    }
                }
                // As in registration, a successful removal is announced with the channel number
                // and ChannelType 1.
                if (myCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // on notifie le changement

                    RenlaNix.DragDropChannel _data = new RenlaNix.DragDropChannel();
                    _data.RoutageMachineNum = MachineID;
                    _data.ChannelNum = Convert.ToByte(PlayChannelNumber);
                    _data.ChannelType = 1;

                    RaiseEvent_eRegisteredChannelsChanged(new CEventData(0, new object[] { _data }));
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
                myCode = TorvoLinReturnCode.General.Default.NOT_OK;
            }
            return myCode;
        }

        //=============================================================
        /// <summary>
        /// DéConfigure tous les canaux de lecteur
        /// </summary>
        //=============================================================
        public TorvoLinCode UnregisterAllPlayChannel()
        {
            // Unregisters play channels on every known machine and then cleans the machine table.
            // Any exception is logged and reported as NOT_OK.
            try
            {
                // cleanup tous les canaux existants
                TorvoLinCode myCode = TorvoLinReturnCode.General.Default.NOT_OK;
                // myCode ends up holding the last machine's result, so bAnyOk separately records
                // whether any machine returned OK.
                bool bAnyOk = false;
                // myCode is OK when at least one machine returned OK. With no machines
                // at all it stays NOT_OK, and no event is raised.
                lock (s_XtConfiguration)
                {
                for (int i = 0; i < m_MyXtConfigurationStatusPoolings.aMachine.Count; i++)
                {
                    XtCConfigurationStatusPooling _MyMachines = ((XtCConfigurationStatusPooling)m_MyXtConfigurationStatusPoolings.aMachine[i]);
                    // Every entry receives 255 in place of a specific channel number.
                    myCode = _MyMachines.UnregisterPlayChannel(255);
                    if (myCode == TorvoLinReturnCode.General.Default.OK)
                        bAnyOk = true;
                }
                // One OK is enough for an overall OK. For example, with machines returning OK,
                // then NOT_OK, the final myCode would be NOT_OK, but bAnyOk turns it back to OK.
                if (bAnyOk)
                    myCode = TorvoLinReturnCode.General.Default.OK;
                // The cleanup runs even when no machine returned OK.
                m_MyXtConfigurationStatusPoolings.CleanMachineTable(s_XtConfiguration);
                }

                // This event carries no channel payload, only CEventData(0), so handlers cannot
                // tell which channels were removed.
                if (myCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // on notifie le changement
                    RaiseEvent_eRegisteredChannelsChanged(new CEventData(0));
                }
                // With an empty machine table the loop never runs, so NOT_OK is returned.
                return myCode;
            }
            catch (Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }


        //=============================================================
        /// <summary>
        /// Retourne l'état d'enregistrement d'un canal de lecteur dans le monitoring manager
        /// </summary>
        /// <param name="PlayChannelNumber">numéro du canal lecteur</param>
        /// <param name="MachineID">numéro du routage</param>
        //=============================================================
        public Boolean
        GetRegistrationPlayChannel(byte PlayChannelNumber, uint MachineID)
        {
            try
            {
                // The method returns false when the channel is 0, when no machine has the given
                // id, or when an exception occurs.
                bool Result = false;
                if (PlayChannelNumber > 0)
                {
                    // Unlike the register methods, this lookup does not take the s_XtConfiguration
                    // lock.
                    for (int i = 0; i < m_MyXtConfigurationStatusPoolings.aMachine.Count; i++)
                    {
                        XtCConfigurationStatusPooling _MyMachines = ((XtCConfigurationStatusPooling)m_MyXtConfigurationStatusPoolings.aMachine[i]);

                        if (_MyMachines.IdMachine == MachineID)
                        {
                            // The answer comes from the first machine entry whose IdMachine
                            // matches.
                            Result = _MyMachines.GetPlayChannel(PlayChannelNumber);
                            break;
                        }
                    }
                }
                return Result;
            }
            catch (Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
                return false;
            }
        }

		//=============================================================
        /// <summary>
		/// Configure un canal d'enregistrement dans le monitoring manager
		/// </summary>
        /// <param name="RecChannelNumber">numéro du canal d'enregistrement</param>
        /// <param name="MachineID">numéro du routage</param>
        /// <remarks>580B, 569B, 482I, 426I, 380</remarks>
		//=============================================================
        public TorvoLinCode RegisterRecChannel(ushort RecChannelNumber, uint MachineID)
        {
            // This overload always passes true for _Calculate.
            return RegisterRecChannel(RecChannelNumber, MachineID, true);
        }
        /// <summary>
        /// Follows the same find-or-create flow as RegisterPlayChannel, but for record channels.
        /// Its channel number is a ushort.
        /// </summary>
        public TorvoLinCode RegisterRecChannel(ushort RecChannelNumber, uint MachineID, bool _Calculate)
        {
            TorvoLinCode myCode = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                lock (s_XtConfiguration)
                {
                    // Record channel 0 is rejected, leaving the result NOT_OK and raising no
                    // event.
                    if (RecChannelNumber > 0)
                    {

                        bool bmachinenotfound = true;
                        for (int i = 0; i < m_MyXtConfigurationStatusPoolings.aMachine.Count; i++)
                        {
                            XtCConfigurationStatusPooling _MyMachines = ((XtCConfigurationStatusPooling)m_MyXtConfigurationStatusPoolings.aMachine[i]);
                            if (_MyMachines.IdMachine == MachineID)
                            {
                                myCode = _MyMachines.RegisterRecChannel(RecChannelNumber, _Calculate);
                                bmachinenotfound = false;
                                break;
                            }
                        }
                        if (bmachinenotfound)
                        {
                            // An unknown MachineID gets a new entry from AddMachine, and the
                            // returned index is used to fetch that entry.
                            int index = m_MyXtConfigurationStatusPoolings.AddMachine(MachineID);
                            XtCConfigurationStatusPooling _MyMachines = ((XtCConfigurationStatusPooling)m_MyXtConfigurationStatusPoolings.aMachine[index]);
                            myCode = _MyMachines.RegisterRecChannel(RecChannelNumber, _Calculate);
                        }
                    }
                }
                if (myCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // on notifie le changement
                    RenlaNix.DragDropChannel _data = new RenlaNix.DragDropChannel();
                    _data.RoutageMachineNum = MachineID;
                    // Convert.ToByte throws OverflowException for channel numbers above 255. The
                    // catch then logs it and returns NOT_OK, even though the registration above
                    // has already been made and no event is raised.
                    _data.ChannelNum = Convert.ToByte(RecChannelNumber);
                    // Record channels are reported with ChannelType 0.
                    _data.ChannelType = 0;

                    RaiseEvent_eRegisteredChannelsChanged(new CEventData(0, new object[] { _data }));
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
                myCode = TorvoLinReturnCode.General.Default.NOT_OK;
            }
            // Returns the machine entry's result, or NOT_OK when the channel is 0 or an exception
            // occurs.
            return (myCode);
        }


        //=============================================================
        /// <summary>
        /// DéConfigure un canal d'enregistrement dans le monitoring manager
        /// </summary>
        /// <param name="RecChannelNumber">numéro du canal d'enregistrement</param>
        /// <param name="MachineID">numéro du routage</param>
        /// <remarks>580B, 569B, 482I, 426I, 380</remarks>
        //=============================================================
        public TorvoLinCode UnregisterRecChannel(ushort RecChannelNumber, uint MachineID)
        {
            TorvoLinCode myCode = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // ménage si le canal existe
                lock (s_XtConfiguration)
                if (RecChannelNumber > 0)
                {
                    bool bmachinefound = false;
                    for (int i = 0; i < m_MyXtConfigurationStatusPoolings.aMachine.Count; i++)
                    {
                        XtCConfigurationStatusPooling _MyMachines = ((XtCConfigurationStatusPooling)m_MyXtConfigurationStatusPoolings.aMachine[i]);

                        if (_MyMachines.IdMachine == MachineID)
                        {
                            // Only the first entry whose id matches is asked to remove the record
                            // channel.
                            myCode = _MyMachines.UnregisterRecChannel(RecChannelNumber);
                            bmachinefound = true;
                            break;
                        }
                    }
                    if (bmachinefound)
                    {
                        // The machine table is cleaned only when a matching machine was found.
                        m_MyXtConfigurationStatusPoolings.CleanMachineTable(s_XtConfiguration);
                    }
                }
                if (myCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // on notifie le changement

                    RenlaNix.DragDropChannel _data = new RenlaNix.DragDropChannel();
                    _data.RoutageMachineNum = MachineID;
                    // Channel numbers above 255 make Convert.ToByte throw. The removal has already
                    // happened, but the method returns NOT_OK and no event is raised.
                    _data.ChannelNum = Convert.ToByte(RecChannelNumber);
                    _data.ChannelType = 0;

                    RaiseEvent_eRegisteredChannelsChanged(new CEventData(0, new object[] { _data }));
                }
            }
            catch (Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
                myCode = TorvoLinReturnCode.General.Default.NOT_OK;
            }
            return myCode;
        }

        //=============================================================
        /// <summary>
        /// DéConfigure tous les canaux d'enregistrement dans le monitoring manager
        /// </summary>
        //=============================================================
        public TorvoLinCode UnregisterAllRecChannel()
        {
            try
            {
                // cleanup tous les canaux
                TorvoLinCode myCode = TorvoLinReturnCode.General.Default.NOT_OK;
                bool bAnyOk = false;
                // The event is raised when at least one machine returned OK.
                lock (s_XtConfiguration)
                {
                // Each machine entry is asked to drop its record channels, in table order.
                for (int i = 0; i < m_MyXtConfigurationStatusPoolings.aMachine.Count; i++)
                {
                    XtCConfigurationStatusPooling _MyMachines = ((XtCConfigurationStatusPooling)m_MyXtConfigurationStatusPoolings.aMachine[i]);
                    // Every entry receives 255 in place of a specific record channel number.
                    myCode = _MyMachines.UnregisterRecChannel(255);
                    if (myCode == TorvoLinReturnCode.General.Default.OK)
                        bAnyOk = true;
                }
                // An overall OK requires only one machine to have returned OK. The last machine's
                // result does not decide it.
                if (bAnyOk)
                    myCode = TorvoLinReturnCode.General.Default.OK;
                // The table is cleaned inside the lock regardless of the results.
                m_MyXtConfigurationStatusPoolings.CleanMachineTable(s_XtConfiguration);
                }

                if (myCode == TorvoLinReturnCode.General.Default.OK)
                {
                    // on notifie le changement
                    RaiseEvent_eRegisteredChannelsChanged(new CEventData(0));
                }
                // NOT_OK is returned when the table was empty or no machine returned OK.
                return (myCode);
            }
            catch (Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
                return TorvoLinReturnCode.General.Default.NOT_OK;
            }
        }


        //=============================================================
        /// <summary>
        /// Retourne l'état d'enregistrement d'un canal d'enregistrement dans le monitoring manager
        /// </summary>
        /// <param name="RecChannelNumber">numéro du canal d'enregistrement</param>
        /// <param name="MachineID">numéro du routage</param>
        //=============================================================
        public Boolean
        GetRegistrationRecChannel(ushort RecChannelNumber, uint MachineID)
        {
            try
            {
                // This is false by default, so channel 0, an unknown MachineID or an exception all
                // yield false.
                bool Result = false;
                if (RecChannelNumber > 0)
                {
                    for (int i = 0; i < m_MyXtConfigurationStatusPoolings.aMachine.Count; i++)
                    {
                        XtCConfigurationStatusPooling _MyMachines = ((XtCConfigurationStatusPooling)m_MyXtConfigurationStatusPoolings.aMachine[i]);

                        if (_MyMachines.IdMachine == MachineID)
                        {
                            // The answer comes from the first matching machine entry's
                            // GetRecChannel, read without taking the table lock.
                            Result = _MyMachines.GetRecChannel(RecChannelNumber);
                            break;
                        }
                    }
                }
                return Result;
            }
            catch (Exception err)
            {
                CLog.Log.AddException(s_LogType, err);
                return false;
            }
        }


    }
}
