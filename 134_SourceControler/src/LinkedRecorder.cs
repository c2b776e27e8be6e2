/*
 * Adapts one recorder controller to one source item: it acts as the controller's view, receives
 * its callbacks and re-raises them as events that carry the source item. LinkToSourceItem links
 * the controller to the item's number on a machine. A successful link sets IsLinked, which lets
 * the ready and control callbacks reload the item from the database before notifying. Every
 * instance is kept in a static registry together with the stack trace of its creation. Dispose
 * reverses the constructor: it detaches the static link-changed handler, destroys the controller
 * and drops the registry entries, and the getters then fall back to default values.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;

namespace SourceControler
{
    /// <summary>
    /// Passes itself to its controller as the view, so the controller's callbacks (state, lock,
    /// capacity, ready, control) arrive on the interface members at the end of the class.
    /// </summary>
    public class LinkedRecorder : RecorderControler.IRecView
    {
        #region DeclareEventHandler

        /// <summary>
        /// Raised from HasControlChanged, after the item has been reloaded, with the new control
        /// flag.
        /// </summary>
        public delegate void ControlStateChangedHandler(bool _HasControl, IpdDataObject.SourceCtrlSourceItem _SourceItem);

        /// <summary>
        /// Raised from StateChanged, which the controller calls and LinkToSourceItem also calls
        /// once right after a successful link.
        /// </summary>
        public delegate void RecorderStateChangedHandler(RecorderControler.StateRecorder _State, IpdDataObject.SourceCtrlSourceItem _SourceItem);

        /// <summary>
        /// Raised from LockChanged with the lock type derived there: none, by me, or by other.
        /// </summary>
        public delegate void LockStateChangedHandler(RenlaNix.CIPRemoteConstants.SourceControlerLockType _LockType, IpdDataObject.SourceCtrlSourceItem _SourceItem);

        /// <summary>
        /// Raised only when CheckIfRecorderOpen sees the open flag flip; subscribers get the item,
        /// not the new flag.
        /// </summary>
        public delegate void RecorderOpeningChangedHandler(IpdDataObject.SourceCtrlSourceItem _SourceItem);

        /// <summary>
        /// Raised from RecorderReadyStateChanged while linked; the ready flag itself is not passed
        /// on.
        /// </summary>
        public delegate void RecorderReadyChangedHandler(IpdDataObject.SourceCtrlSourceItem _SourceItem);

        #endregion DeclareEventHandler

        #region declaration Variable

        /// <summary>
        /// Created in the constructor and set to null in Dispose, which is why the getters check it
        /// before use.
        /// </summary>
        private RecorderControler.CRecorderControler m_RecorderControler;

        private IpdDataObject.SourceCtrlSourceItem m_sourceItem;

        /// <summary>
        /// Stack trace captured at construction; Dispose removes it from the static trace list by
        /// value.
        /// </summary>
        private string m_CallingClass;
        /// <summary>
        /// Registry of live instances, added in the constructor and removed in Dispose; this list
        /// also serves as the lock guarding both static lists.
        /// </summary>
        internal static List<LinkedRecorder> s_Instances = new List<LinkedRecorder>();
        internal static List<string> s_InstancesLooker = new List<string>();
        /// <summary>
        /// Each constructor takes the current value and then increments it, so the first instance
        /// gets 0, the second 1, and so on.
        /// </summary>
        private static int s_Counter;
        private int m_Counter;

        /// <summary>
        /// Last value passed to CapacityChanged; it starts null, so the first defined capacity
        /// raises CapacitySet.
        /// </summary>
        private TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode m_previousCapacity;
        /// <summary>
        /// Starts false, so the first CheckIfRecorderOpen that finds the recorder registered raises
        /// RecorderOpeningChanged.
        /// </summary>
        private bool m_IsRecorderOpen;
        /// <summary>
        /// Machine passed to LinkToRec along with the item's number.
        /// </summary>
        private uint m_MachineID;
        /// <summary>
        /// Set by LinkToSourceItem on success and cleared by UnLink; the ready and control
        /// callbacks do nothing while it is false.
        /// </summary>
        private bool m_IsLinked;

        #endregion declaration Variable

        #region public property

        /// <summary>
        /// Counts instances constructed and not yet disposed.
        /// </summary>
        public static int NumberOfInstance
        {
            get { return s_Instances.Count; }
        }

        public RecorderControler.CRecorderControler RecorderControler { get { return m_RecorderControler; } }

        public IpdDataObject.SourceCtrlSourceItem SourceItem
        {
            get { return m_sourceItem; }
            set { m_sourceItem = value; }
        }

        public bool IsLinked
        {
            get { return m_IsLinked; }
            set { m_IsLinked = value; }
        }

        #endregion public property

        #region constructor

        /// <summary>
        /// Registers the instance before creating the controller. The static link-changed event
        /// holds a reference to this instance until Dispose unsubscribes it.
        /// </summary>
        public LinkedRecorder(IpdDataObject.SourceCtrlSourceItem _sourceItem, uint _machineID, bool _CheckInfo)
        {
            m_Counter = s_Counter++;
            lock (s_Instances)
            {
                s_Instances.Add(this);
                m_CallingClass = RenlaNix.CUtilities.CUtil.GetStackTrace();
                s_InstancesLooker.Add(m_CallingClass);
            }
            // The global:: prefix is needed because, inside this class, the property named
            // RecorderControler hides the namespace of the same name.
            m_RecorderControler = new global::RecorderControler.CRecorderControler(this, _CheckInfo, false);
            global::RecorderControler.CRecorderControler.RecorderControllerLinkChanged += new global::RecorderControler.CRecorderControler.RecorderControllerLinkChangedHandler(CRecorderControler_RecorderControllerLinkChanged);

            m_sourceItem = _sourceItem;

            m_MachineID = _machineID;
        }

        #endregion constructor

        #region Public Method

        /// <summary>
        /// Links the controller to the item's number on the stored machine. Only an OK return sets
        /// IsLinked; any other code leaves the flag unchanged. A null Num or a throwing call is
        /// logged and leaves the instance unlinked.
        /// </summary>
        public void LinkToSourceItem()
        {
            try
            {
                // The general OK code is cast to the link return-code type so it can be compared
                // with LinkToRec's result.
                if (m_RecorderControler.LinkToRec(m_MachineID, m_sourceItem.Num.Value, true) ==
                    (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
                {
                    m_IsLinked = true;
                    // Pushes the controller's current state at once, so subscribers learn the
                    // state right after linking without waiting for a change.
                    this.StateChanged(m_RecorderControler.RecState);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
        }

        /// <summary>
        /// IsLinked is cleared here, so the reload callbacks stop after unlinking.
        /// </summary>
        public void UnLink()
        {
            try
            {
                // The flag is cleared before the controller is unlinked, so it is off even if
                // UnLink throws.
                m_IsLinked = false;
                m_RecorderControler.UnLink();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
        }

        /// <summary>
        /// Forwards to the controller; failures are only logged, and the caller gets no result.
        /// </summary>
        public void StopRecorder()
        {
            try
            {
                m_RecorderControler.StopRec();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
        }

        /// <summary>
        /// Forwards to the controller; failures are only logged, and the caller gets no result.
        /// </summary>
        public void StartRecorder()
        {
            try
            {
                m_RecorderControler.StartRec();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
        }

        /// <summary>
        /// Asks the controller class whether a controller for this machine and channel is open;
        /// returns false after Dispose or when the check throws.
        /// </summary>
        public bool IsRegisteredRec()
        {
            bool result = false;
            try
            {
                if (m_RecorderControler != null)
                    result = global::RecorderControler.CRecorderControler.IsOpenedRecControler(m_RecorderControler.MachineID, (int)m_RecorderControler.ChannelNum);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
            return result;
        }

        /// <summary>
        /// Returns None once Dispose has cleared the controller or when reading the state throws.
        /// </summary>
        public global::RecorderControler.StateRecorder GetRecorderStatus()
        {
            try
            {
                if (m_RecorderControler != null)
                    return m_RecorderControler.RecState;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
            return global::RecorderControler.StateRecorder.None;
        }

        /// <summary>
        /// Returns a clone of the controller's capacity, not the controller's own object, or a
        /// default-constructed TimeCode when no controller exists or reading fails.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode GetCapacity()
        {
            TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tc = new TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode();
            try
            {
                if (m_RecorderControler != null)
                    tc = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)m_RecorderControler.RecCapacity.Clone();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
            return tc;
        }

        /// <summary>
        /// Reads the video format of the primary calculated timecode as a byte. It returns 0 when
        /// any step throws, for example after Dispose or when the primary timecode has no value.
        /// </summary>
        public byte GetVideoFormat()
        {
            byte vf = 0;

            try
            {
                vf = (byte)m_RecorderControler.TC_Calculated.PrimaryTc.Value.VideoFormat;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }

            return vf;
        }

        /// <summary>
        /// Returns a clone of the calculated timecode; after Dispose the null access throws, is
        /// logged and Empty is returned.
        /// </summary>
        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode GetTimeCode()
        {
            TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode tc = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty;
            try
            {
                tc = (TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode)m_RecorderControler.TC_Calculated.Clone();
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
            return tc;
        }

        #endregion Public Method

        #region Private Method

        /// <summary>
        /// Raises every event except CapacitySet through the shared begin-invoke helper instead of
        /// calling it directly. The parameters must match the delegate's signature in order.
        /// </summary>
        private void doBeginInvoke(Delegate _Delegate, params object[] _Parameters)
        {
            try
            {
                RenlaNix.StaticMatrixFunction.DoBeginInvoke(_Delegate, _Parameters);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
        }

        #endregion Private Method

        #region Évèvenement

        /// <summary>
        /// Wraps the private event so that a failed add or remove is logged rather than thrown.
        /// Because add refuses duplicates, a single remove detaches a handler completely.
        /// </summary>
        public event ControlStateChangedHandler ControlStateChanged
        {
            add
            {
                try
                {
                    // The handler is added only when it is not already in the invocation list,
                    // so it never runs twice per event.
                    if (eControlStateChanged == null || Array.IndexOf(eControlStateChanged.GetInvocationList(), value) < 0)
                        eControlStateChanged += value;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    eControlStateChanged -= value;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
                }
            }
        }

        /// <summary>
        /// Backing field read by HasControlChanged.
        /// </summary>
        private event ControlStateChangedHandler eControlStateChanged;

        /// <summary>
        /// Same duplicate-refusing wrapper as ControlStateChanged, over the recorder state event.
        /// </summary>
        public event RecorderStateChangedHandler RecorderStateChanged
        {
            add
            {
                try
                {
                    if (eRecorderStateChanged == null || Array.IndexOf(eRecorderStateChanged.GetInvocationList(), value) < 0)
                        eRecorderStateChanged += value;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    eRecorderStateChanged -= value;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
                }
            }
        }

        private event RecorderStateChangedHandler eRecorderStateChanged;

        /// <summary>
        /// Same duplicate-refusing wrapper, over the lock event raised from LockChanged.
        /// </summary>
        public event LockStateChangedHandler LockStateChanged
        {
            add
            {
                try
                {
                    if (eLockStateChanged == null || Array.IndexOf(eLockStateChanged.GetInvocationList(), value) < 0)
                        eLockStateChanged += value;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    eLockStateChanged -= value;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
                }
            }
        }

        private event LockStateChangedHandler eLockStateChanged;

        /// <summary>
        /// Same duplicate-refusing wrapper, over the opening event raised from CheckIfRecorderOpen.
        /// </summary>
        public event RecorderOpeningChangedHandler RecorderOpeningChanged
        {
            add
            {
                try
                {
                    if (eRecorderOpeningChanged == null || Array.IndexOf(eRecorderOpeningChanged.GetInvocationList(), value) < 0)
                        eRecorderOpeningChanged += value;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    eRecorderOpeningChanged -= value;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
                }
            }
        }

        private event RecorderOpeningChangedHandler eRecorderOpeningChanged;

        /// <summary>
        /// Same duplicate-refusing wrapper, over the ready event raised from
        /// RecorderReadyStateChanged.
        /// </summary>
        public event RecorderReadyChangedHandler RecorderReadyChanged
        {
            add
            {
                try
                {
                    if (eRecorderReadyChanged == null || Array.IndexOf(eRecorderReadyChanged.GetInvocationList(), value) < 0)
                        eRecorderReadyChanged += value;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
                }
            }
            remove
            {
                try
                {
                    eRecorderReadyChanged -= value;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
                }
            }
        }

        private event RecorderReadyChangedHandler eRecorderReadyChanged;

        #region Capacity Set Event Impl

        /// <summary>
        /// Carries the capacity that CapacityChanged received, as the same object reference.
        /// </summary>
        public class CapacitySetEventArgs : EventArgs
        {
            public CapacitySetEventArgs(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _capacity)
            {
                Capacity = _capacity;
            }

            public TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode Capacity { get; private set; }
        }

        private event EventHandler<CapacitySetEventArgs> eCapacitySet;

        /// <summary>
        /// Combine and Remove are done under a lock on this instance. Unlike the other events, a
        /// handler added twice is kept twice and runs twice.
        /// </summary>
        public event EventHandler<CapacitySetEventArgs> CapacitySet
        {
            add
            {
                lock (this)
                    eCapacitySet = (EventHandler<CapacitySetEventArgs>)System.Delegate.Combine(eCapacitySet, value);
            }
            remove
            {
                lock (this)
                    eCapacitySet = (EventHandler<CapacitySetEventArgs>)System.Delegate.Remove(eCapacitySet, value);
            }
        }

        /// <summary>
        /// Invokes the handlers directly on the calling thread, not through doBeginInvoke. A
        /// handler that throws is logged, and the handlers after it do not run.
        /// </summary>
        protected virtual void OnCapacitySet(CapacitySetEventArgs _e)
        {
            try
            {
                if (eCapacitySet != null)
                    eCapacitySet(this, _e);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
        }

        #endregion Capacity Set Event Impl

        /// <summary>
        /// Every instance receives this static event, so it reacts only when the machine and
        /// channel match its own controller.
        /// </summary>
        private void CRecorderControler_RecorderControllerLinkChanged(uint _machineId, int _Num)
        {
            try
            {
                if (m_RecorderControler != null && m_RecorderControler.MachineID == _machineId
                    && m_RecorderControler.ChannelNum == _Num)
                {
                    // Alias du recorder modifié. On recheck pour l'ouverture du recorder
                    this.CheckIfRecorderOpen();
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
        }

        #endregion Évèvenement

        #region IRecView

        /// <summary>
        /// Does nothing; lock changes reach subscribers only through LockChanged.
        /// </summary>
        public void CheckLocks()
        {
        }

        /// <summary>
        /// Compares the registry state with the cached flag and raises the event only on a change.
        /// Starting from false, a check that finds the recorder open sets true and fires; a second
        /// true check is silent; a later false fires again.
        /// </summary>
        public void CheckIfRecorderOpen()
        {
            try
            {
                // The initial true is always overwritten by IsRegisteredRec on the next line.
                Boolean bNewState = true;

                bNewState = this.IsRegisteredRec();

                // Si l'état de l'enregistreur à changer
                if (m_IsRecorderOpen != bNewState)
                {
                    m_IsRecorderOpen = bNewState;
                    if (eRecorderOpeningChanged != null)
                        doBeginInvoke(eRecorderOpeningChanged, m_sourceItem);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
        }

        /// <summary>
        /// Method Refresh SourceItem in case of change
        /// </summary>
        public void ReloadSourceItemInfo()
        {
            try
            {
                // Loads with false and touches no change flags, unlike the ready and control
                // callbacks, which reset the flags, mark ID and load with true.
                m_sourceItem.LoadFromDB(false);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
        }

        #region IDispose Members

        /// <summary>
        /// Method de Dispose
        /// </summary>
        public void Dispose()
        {
            // Unsubscribes first, so no link-changed callback runs while the controller is being
            // destroyed. Nulling the controller makes the getters return their default values
            // afterwards.
            try
            {
                // A new delegate detaches the handler added in the constructor, because delegates
                // compare equal by target and method.
                global::RecorderControler.CRecorderControler.RecorderControllerLinkChanged -= new global::RecorderControler.CRecorderControler.RecorderControllerLinkChangedHandler(CRecorderControler_RecorderControllerLinkChanged);

                if (m_RecorderControler != null)
                {
                    m_RecorderControler.Destroy();
                    m_RecorderControler = null;
                }

                try
                {
                    // The same lock as in the constructor keeps both static lists in step.
                    lock (s_Instances)
                    {
                        s_Instances.Remove(this);
                        s_InstancesLooker.Remove(m_CallingClass);
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
        }

        #endregion IDispose Members

        /// <summary>
        /// Raises CapacitySet only when the capacity goes from undefined (null or Empty) to
        /// defined. For example: null then Empty raises nothing; Empty then a value raises; that
        /// value then another raises nothing; Empty then a value raises again.
        /// </summary>
        public void CapacityChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCode)
        {
            try
            {
                //Si la capacité n'était pas définie
                if (m_previousCapacity == null || m_previousCapacity == TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty)
                {
                    //Et qu'elle est maintenant définie (->temps d'enregistrement disponible)
                    if (_TimeCode != null && _TimeCode != TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode.Empty)
                    {
                        OnCapacitySet(new CapacitySetEventArgs(_TimeCode));
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }

            // Stored on every call, so the next call compares against this value.
            m_previousCapacity = _TimeCode;
        }

        /// <summary>
        /// Maps the lock state to a lock type and records the lock owner on the item: the
        /// controller's lock user when locked, 0 when unlocked. Unlike the reload callbacks, it
        /// runs whether or not the instance is linked.
        /// </summary>
        public void LockChanged(global::RecorderControler.LockState _LockState)
        {
            try
            {
                RenlaNix.CIPRemoteConstants.SourceControlerLockType lockType = RenlaNix.CIPRemoteConstants.SourceControlerLockType.None;
                if (_LockState != global::RecorderControler.LockState.None)
                {
                    if (m_RecorderControler.IsLockUserByMe)
                    {
                        lockType = RenlaNix.CIPRemoteConstants.SourceControlerLockType.LockByMe;
                    }
                    else
                    {
                        lockType = RenlaNix.CIPRemoteConstants.SourceControlerLockType.LockByOther;
                    }
                    m_sourceItem.LockUserID.Value = m_RecorderControler.LockUserID;
                }
                else
                {
                    m_sourceItem.LockUserID.Value = 0;
                }
                // The event is raised for both locking and unlocking, with the item already
                // updated.
                doBeginInvoke(eLockStateChanged, lockType, m_sourceItem);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
        }

        /// <summary>
        /// Forwards the new state with the current item; LinkToSourceItem also calls it to publish
        /// the initial state.
        /// </summary>
        public void StateChanged(global::RecorderControler.StateRecorder _State)
        {
            try
            {
                doBeginInvoke(eRecorderStateChanged, _State, SourceItem);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
        }

        /// <summary>
        /// The timecode and display callbacks are ignored here; callers read the current timecode
        /// through GetTimeCode.
        /// </summary>
        public void TcInChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCode)
        {
        }

        public void TcOutChanged(TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode _TimeCode)
        {
        }

        public void TimeCodeChanged(IpdDataObject.TimeCodeGlobalInfo _TimeCode)
        {
        }

        public void DisplayTCTypeChanged(RenlaNix.CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        {
        }

        /// <summary>
        /// Does nothing while unlinked, so callbacks arriving after UnLink leave the item
        /// untouched.
        /// </summary>
        public void RecorderReadyStateChanged(bool _RecReady)
        {
            try
            {
                if (this.IsLinked)
                {
                    // Clearing all change flags first leaves ID as the only field flagged when
                    // LoadFromDB(true) runs.
                    m_sourceItem.ResetAllWasChanged();
                    m_sourceItem.ID.WasChanged = true;
                    m_sourceItem.LoadFromDB(true);
                    // Subscribers get the freshly reloaded item, not the ready flag.
                    doBeginInvoke(eRecorderReadyChanged, SourceItem);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
        }

        /// <summary>
        /// Refreshes the item in the same way as RecorderReadyStateChanged, then forwards the
        /// control flag with it, only while linked.
        /// </summary>
        public void HasControlChanged(bool _HasControl)
        {
            try
            {
                if (this.IsLinked)
                {
                    m_sourceItem.ResetAllWasChanged();
                    // As in the ready callback, ID is the only field flagged before the reload.
                    m_sourceItem.ID.WasChanged = true;
                    m_sourceItem.LoadFromDB(true);
                    if (eControlStateChanged != null)
                    {
                        doBeginInvoke(eControlStateChanged, _HasControl, m_sourceItem);
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(CSourceControler.m_LogType, e);
            }
        }

        #endregion IRecView
    }
}
