/*
 * Binds one recorder view to one recorder channel and passes its commands and status between them.
 * Each controller owns a RecordersXT, which handles linking, recording and clip marks. The view
 * learns of changes two ways: from the state machine's StateRecorderChanged event, and from one
 * static background thread. That thread walks all live controllers, sleeping 100 ms between
 * passes, and runs CheckInfos, which tells the view only the values that differ from the last ones
 * it told. The first controller built starts the thread and the last Destroy stops it, so every
 * controller must be destroyed. GetRecorderChannels is a separate static query listing online
 * recorder channels grouped by storage.
 */
using CLog = Log.CLog;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using TimeCodeGlobalInfo = IpdDataObject.TimeCodeGlobalInfo;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
using IpdDataObject;
using Log;
using MonitoringManager;
using RenlaNix;
using TorvoLinReturnCode;
using TorvoLinCode = TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode;

namespace RecorderControler
{
    /// <summary>
    /// Controller of one recorder channel for a view (IRecView): links the view to an XT recorder
    /// channel, sends the record, stop and clip-marking commands through RecordersXT and its
    /// XTStateMachine, and reports the recorder's state, timecodes, capacity and locks back to the
    /// view from one shared polling thread.
    /// </summary>
    public class CRecorderControler
    {
        /// <summary>
        /// Signature of RecorderControllerLinkChanged: the machine id and channel number of the
        /// channel just linked or unlinked.
        /// </summary>
        public delegate void RecorderControllerLinkChangedHandler(uint _machineId, int _Num);

        /// <summary>
        /// Raised for every link or unlink of any controller, with the recorder's machine and
        /// channel number.
        /// </summary>
        public static event RecorderControllerLinkChangedHandler RecorderControllerLinkChanged;

        /// <summary>
        /// Log category passed to every CLog call in this class, the static polling thread's
        /// included.
        /// </summary>
        private static int m_LogType = 123;
        /// <summary>
        /// Every controller constructed and not yet destroyed. The list is also the lock object
        /// guarding itself and s_ThreadCheckInfos, and it is read by IsOpenedRecControler and by
        /// the polling thread.
        /// </summary>
        private static readonly List<CRecorderControler> s_Instances = new List<CRecorderControler>();
        /// <summary>
        /// Polling thread shared by all controllers; null while no controller exists.
        /// </summary>
        private static Thread s_ThreadCheckInfos = null;

        /// <summary>
        /// The view told of every change, through CheckInfos, ReportState and ChangeDisplayTCType.
        /// </summary>
        private IRecView m_RecView;
        /// <summary>
        /// Owns the channel link and the command path; every property below reads through it.
        /// </summary>
        private RecordersXT m_RecordersXT;
        private CAVSP.CAVSP m_AVSP;
        /// <summary>
        /// False keeps this controller out of IsOpenedRecControler, so it never blocks another
        /// controller's checked link to the same channel.
        /// </summary>
        private bool m_CountAsOpened;
        /// <summary>
        /// Kept so ShowDebugScreen can focus the open window instead of opening a second one.
        /// </summary>
        private MonitoringForm m_Monitoring;

        // last values sent to the view
        private StateRecorder m_OldState = StateRecorder.REC_NOK;
        /// <summary>
        /// Null or the start value means nothing has been told yet, so the next CheckInfos tells
        /// the current value whatever it is.
        /// </summary>
        private TimeCodeGlobalInfo m_OldTc = null;
        private TimeCode m_OldTcIn = null;
        private TimeCode m_OldTcOut = null;
        private TimeCode m_OldCapacity = null;
        private LockState m_OldLockState = LockState.None;
        private bool m_OldHasControl = false;
        private bool m_OldReady = false;
        private CIPRemoteConstants.TC_PRIMARY m_DisplayTCType = CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_LTC;

        /// <summary>
        /// Polls with a calculated timecode and counts as opened.
        /// </summary>
        public CRecorderControler(IRecView _RecView)
            : this(_RecView, true, true)
        {
        }

        /// <param name="_CalculateInfo">the recorder's timecode is calculated between two polls</param>
        /// <param name="_CountAsOpened">a link of this controller counts in IsOpenedRecControler</param>
        public CRecorderControler(IRecView _RecView, bool _CalculateInfo, bool _CountAsOpened)
        {
            try
            {
                m_RecView = _RecView;
                m_CountAsOpened = _CountAsOpened;
                // AVSP instance owned by this controller, built with fixed arguments and disposed
                // in Destroy.
                m_AVSP = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1), false, 3, new int[] { 1, 4, 6 });
                m_RecordersXT = new RecordersXT(this, _CalculateInfo);
                // Subscribed before the controller is added to the polling list; Destroy removes
                // the handler before destroying RecordersXT.
                m_RecordersXT.StateRecorderChanged += m_RecordersXT_StateRecorderChanged;
                // The Add and the thread start happen under one lock. Two controllers built at
                // once cannot start two threads, and Destroy cannot null the thread between the
                // check and the start.
                lock (s_Instances)
                {
                    s_Instances.Add(this);
                    if (s_ThreadCheckInfos == null)
                    {
                        s_ThreadCheckInfos = new Thread(s_DoCheckInfos);
                        s_ThreadCheckInfos.Name = "Recorder ThreadCheckInfos";
                        // Background, so the polling thread does not keep the process alive on its
                        // own.
                        s_ThreadCheckInfos.IsBackground = true;
                        s_ThreadCheckInfos.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged. A controller whose construction threw may be partly
                // built, and if it threw before the Add it is never polled.
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Must be called once per controller. It removes the controller from polling, stops the
        /// shared thread when this was the last controller, unlinks, and releases RecordersXT and
        /// the AVSP.
        /// </summary>
        public void Destroy()
        {
            try
            {
                Thread toStop = null;
                lock (s_Instances)
                {
                    s_Instances.Remove(this);
                    if (s_Instances.Count == 0)
                    {
                        toStop = s_ThreadCheckInfos;
                        s_ThreadCheckInfos = null;
                    }
                }
                // The thread is taken out under the lock but stopped only after the lock is
                // released, since the polling loop takes the same lock on each pass.
                if (toStop != null)
                {
                    CUtilities.CUtil.StopThread(toStop);
                }
                // Unlinking here raises RecorderControllerLinkChanged, so listeners learn the
                // channel was left.
                if (IsLinkedToRec)
                {
                    UnLink();
                }
                m_RecordersXT.StateRecorderChanged -= m_RecordersXT_StateRecorderChanged;
                m_RecordersXT.Destroy();
                if (m_AVSP != null)
                {
                    m_AVSP.Dispose();
                    m_AVSP = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #region Properties

        public CAVSP.CAVSP Avsp { get { return m_AVSP; } }
        public bool IsLinkedToRec { get { return m_RecordersXT.IsLinkedToRec; } }
        public uint MachineID { get { return m_RecordersXT.RecorderMachineID; } }
        public byte ChannelNum { get { return m_RecordersXT.RecorderChannelNumber; } }
        public byte ChannelIndex { get { return m_RecordersXT.RecorderChannelNumberIndex; } }
        /// <summary>
        /// When not linked, a new empty CChannelInfos is returned instead of the RecordersXT value.
        /// </summary>
        public CChannelInfos ChannelInfo { get { return IsLinkedToRec ? m_RecordersXT.ChannelInfo : new CChannelInfos(); } }
        public StateRecorder RecState { get { return m_RecordersXT.StateRecorder; } }
        public TimeCode RecCapacity { get { return m_RecordersXT.Capacity; } }
        public TimeCodeGlobalInfo TC_Calculated { get { return m_RecordersXT.TimeCodeGlobalInfo; } }
        public TimeCode TcIn { get { return m_RecordersXT.TcIn; } }
        public TimeCode TcOut { get { return m_RecordersXT.TcOut; } }
        public bool Locked { get { return m_RecordersXT.Locked; } }
        public int LockUserID { get { return m_RecordersXT.LockUserID; } }
        public bool IsLockUserByMe { get { return m_RecordersXT.IsLockUserByMe; } }

        /// <summary>
        /// FullLock when a lock that is not this user's blocks the channel, PartialLock when this
        /// user holds the lock.
        /// </summary>
        public LockState LockState
        {
            get
            {
                // With no link or no active lock, the result is None whatever Locked says.
                if (!IsLinkedToRec || !m_RecordersXT.IsOneLockActive)
                {
                    return LockState.None;
                }
                return m_RecordersXT.Locked ? LockState.FullLock : LockState.PartialLock;
            }
        }

        /// <summary>
        /// The recorder answers and is idle or recording.
        /// </summary>
        public bool IsRecorderReady
        {
            get
            {
                // Read once, so both comparisons test the same state.
                StateRecorder state = RecState;
                return IsLinkedToRec && (state == StateRecorder.REC_IDLE || state == StateRecorder.RECORDING);
            }
        }

        public bool HasControlInMulticamConfig()
        {
            return m_RecordersXT.HasControlInMulticamConfig();
        }

        #endregion

        #region Link

        /// <summary>
        /// Casts the signed id to uint, so -1 becomes 4294967295; no already-opened check is done.
        /// </summary>
        public TorvoLinCode LinkToRec(int _MachineID, byte _Num)
        {
            return LinkToRec((uint)_MachineID, _Num, false);
        }

        public TorvoLinCode LinkToRec(uint _MachineID, byte _Num)
        {
            return LinkToRec(_MachineID, _Num, false);
        }

        /// <param name="_checkIfAlreadyOpenned">refuse the link when another controller has the channel opened</param>
        public TorvoLinCode LinkToRec(uint _MachineID, byte _Num, bool _checkIfAlreadyOpenned)
        {
            TorvoLinCode result = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // When the check is asked and any counted controller, this one included, is linked
                // to that channel, NOT_OK is returned and the current link is left as it is.
                if (_checkIfAlreadyOpenned && IsOpenedRecControler(_MachineID, _Num))
                {
                    return result;
                }
                result = m_RecordersXT.LinkToChannel(_Num, _MachineID);
                if (result == TorvoLinReturnCode.General.Default.OK)
                {
                    // Clearing the old values makes the next CheckInfos tell the view every value
                    // of the new channel, even those equal to the previous channel's.
                    ResetViewValues();
                    RaiseLinkChanged(_MachineID, _Num);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return result;
        }

        public TorvoLinCode UnLink()
        {
            TorvoLinCode result = TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // Read before unlinking, so the event names the channel just left.
                uint machineId = MachineID;
                byte channelNum = ChannelNum;
                result = m_RecordersXT.UnlinkToChannel();
                if (result == TorvoLinReturnCode.General.Default.OK)
                {
                    RaiseLinkChanged(machineId, channelNum);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return result;
        }

        private static void RaiseLinkChanged(uint _MachineID, int _Num)
        {
            // Local copy, so a handler removed on another thread after the null check cannot make
            // the call fail.
            RecorderControllerLinkChangedHandler handler = RecorderControllerLinkChanged;
            if (handler != null)
            {
                handler(_MachineID, _Num);
            }
        }

        /// <summary>
        /// True when a controller counted as opened is linked to this recorder channel.
        /// </summary>
        public static bool IsOpenedRecControler(uint _MachineID, int _Num)
        {
            lock (s_Instances)
            {
                foreach (CRecorderControler recCtrl in s_Instances)
                {
                    // Needs linked, counted and a match on both machine id and channel number;
                    // ChannelNum is a byte, so a _Num outside 0-255 never matches.
                    if (recCtrl.m_CountAsOpened && recCtrl.IsLinkedToRec && recCtrl.MachineID == _MachineID && recCtrl.ChannelNum == _Num)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Commands go straight to RecordersXT; this class adds no link check.
        /// </summary>
        public void StartRec() { m_RecordersXT.StartRec(); }
        public void StopRec() { m_RecordersXT.StopRec(); }
        public void MarkIn() { m_RecordersXT.MarkIn(); }
        public void MarkOut() { m_RecordersXT.MarkOut(); }
        public void SetIn(TimeCode _TcIn) { m_RecordersXT.SetIn(_TcIn); }
        public void SetOut(TimeCode _TcOut) { m_RecordersXT.SetOut(_TcOut); }
        public void ClearIn() { m_RecordersXT.ClearIn(); }
        public void ClearOut() { m_RecordersXT.ClearOut(); }

        public void ChangeDisplayTCType(CIPRemoteConstants.TC_PRIMARY _NewDisplayTCType)
        {
            m_DisplayTCType = _NewDisplayTCType;
            m_RecView.DisplayTCTypeChanged(_NewDisplayTCType);
        }

        /// <summary>
        /// Makes a clip of the recorder's current asset between its in and out points, through the
        /// clip manager's creation form.
        /// </summary>
        public void SaveClip()
        {
            try
            {
                // Returns without any report unless linked with both marks set.
                if (!IsLinkedToRec || TcIn.IsNull || TcOut.IsNull)
                {
                    return;
                }
                Clip clip = new Clip();
                clip.LsmSerialNum.Value = (int)MachineID;
                // The clip gets its own copies of the marks.
                clip.TCIn.Value = (TimeCode)TcIn.Clone();
                clip.TCOut.Value = (TimeCode)TcOut.Clone();
                // m_RecView as Control gives null when the view is not a Control.
                IPClipManager.CIPClipManager clipManager = new IPClipManager.CIPClipManager(m_RecView as Control, "Recorder", "");
                // The video format comes from the calculated timecode's primary value, cast to
                // byte.
                clipManager.makeClipWithForm(ChannelInfo.AssetItemID, new LsmSerialNum((int)MachineID), ChannelNum, 0,
                    (byte)TC_Calculated.PrimaryTc.Value.VideoFormat, clip, null);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Drags the recorder's current asset item to a playlist.
        /// </summary>
        public void DragDropAsked()
        {
            try
            {
                // Only a ready recorder whose view is a Control starts a drag; otherwise the call
                // does nothing.
                if (IsRecorderReady && m_RecView is Control)
                {
                    CExchangeObjects cObjs = new CExchangeObjects((Control)m_RecView);
                    CExchangeObject pExchangeObject = new CExchangeObject();
                    pExchangeObject.Type = ExchangeObjectType.AssetItem;
                    pExchangeObject.PrimaryKey = ChannelInfo.AssetItemID;
                    cObjs.Add(pExchangeObject);
                    DragDropManager.CDragDropManager.Instance.DoDragDrop((Control)m_RecView, DragDropComponent.PlaylistCtrl, cObjs, DragDropEffects.All);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Opens the monitoring window of the recorder channels.
        /// </summary>
        public void ShowDebugScreen()
        {
            try
            {
                // A closed window is disposed, so it is rebuilt; an open one is only brought to
                // focus.
                if (m_Monitoring == null || m_Monitoring.IsDisposed)
                {
                    m_Monitoring = new MonitoringForm(MonitorManager.Instance.GetID(RecordersXT.s_RecorderXTs), MonitorManager.Instance.GetLocalObject(RecordersXT.s_RecorderXTs));
                    m_Monitoring.Show();
                }
                else
                {
                    m_Monitoring.Focus();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region View updates

        private void m_RecordersXT_StateRecorderChanged(StateRecorder _OldState, StateRecorder _NewState)
        {
            // queued on the main window's thread, as 115's player controller queues its view's updates, so the state is
            // read when that thread tells it: a queued older state is not told after a newer one
            RenlaNix.StaticMatrixFunction.DoBeginInvoke(new Action(() => ReportState(RecState)));
        }

        /// <summary>
        /// Tells the view a state once, whether the state machine's event or the polling thread sees it first. The view
        /// clears its marks on each state it is told, so the recorder's marks are told again on the next pass.
        /// </summary>
        private void ReportState(StateRecorder _State)
        {
            // Locking RecordersXT makes the compare and the store one step; the view call itself
            // runs outside the lock.
            lock (m_RecordersXT)
            {
                if (_State == m_OldState)
                {
                    return;
                }
                m_OldState = _State;
            }
            m_RecView.StateChanged(_State);
            m_OldTcIn = null;
            m_OldTcOut = null;
        }

        /// <summary>
        /// Puts every old value back to its start value so the next pass tells them all. Because
        /// the start state is REC_NOK, a first state of REC_NOK is not told.
        /// </summary>
        private void ResetViewValues()
        {
            m_OldTc = null;
            m_OldTcIn = null;
            m_OldTcOut = null;
            m_OldCapacity = null;
            m_OldLockState = LockState.None;
            m_OldHasControl = false;
            m_OldReady = false;
            m_OldState = StateRecorder.REC_NOK;
        }

        /// <summary>
        /// Tells the view each value that changed since the last pass.
        /// </summary>
        internal void CheckInfos()
        {
            // An unlinked controller tells the view nothing; its old values stay as they were
            // until LinkToRec resets them.
            if (!IsLinkedToRec)
            {
                return;
            }
            // The state goes first: ReportState nulls the old marks, and this same pass then tells
            // them again.
            ReportState(RecState);
            bool ready = IsRecorderReady;
            if (ready != m_OldReady)
            {
                m_OldReady = ready;
                m_RecView.RecorderReadyStateChanged(ready);
            }
            TimeCodeGlobalInfo tc = TC_Calculated;
            // Null means never told; otherwise Equals decides. A clone is stored, not the returned
            // object.
            if (m_OldTc == null || !tc.Equals(m_OldTc))
            {
                m_OldTc = (TimeCodeGlobalInfo)tc.Clone();
                m_RecView.TimeCodeChanged(tc);
            }
            TimeCode tcIn = TcIn;
            if (m_OldTcIn == null || !tcIn.Equals(m_OldTcIn))
            {
                m_OldTcIn = (TimeCode)tcIn.Clone();
                m_RecView.TcInChanged(tcIn);
            }
            TimeCode tcOut = TcOut;
            if (m_OldTcOut == null || !tcOut.Equals(m_OldTcOut))
            {
                m_OldTcOut = (TimeCode)tcOut.Clone();
                m_RecView.TcOutChanged(tcOut);
            }
            TimeCode capacity = RecCapacity;
            if (m_OldCapacity == null || !capacity.Equals(m_OldCapacity))
            {
                m_OldCapacity = (TimeCode)capacity.Clone();
                m_RecView.CapacityChanged(capacity);
            }
            LockState lockState = LockState;
            if (lockState != m_OldLockState)
            {
                m_OldLockState = lockState;
                m_RecView.LockChanged(lockState);
            }
            bool hasControl = HasControlInMulticamConfig();
            if (hasControl != m_OldHasControl)
            {
                m_OldHasControl = hasControl;
                m_RecView.HasControlChanged(hasControl);
                // A change of control also makes the marks be told again on the next pass.
                m_OldTcIn = null;
                m_OldTcOut = null;
            }
        }

        /// <summary>
        /// Body of the shared polling thread; it runs until aborted.
        /// </summary>
        private static void s_DoCheckInfos()
        {
            while (true)
            {
                try
                {
                    CRecorderControler[] instances;
                    lock (s_Instances)
                    {
                        // The list is copied under the lock and the copy is walked. Controllers
                        // added or destroyed during a pass do not alter the loop, and the lock is
                        // not held while views update.
                        instances = s_Instances.ToArray();
                    }
                    foreach (CRecorderControler recCtrl in instances)
                    {
                        // Each CheckInfos is handed to DoInvoke instead of being called directly
                        // on this thread.
                        RenlaNix.StaticMatrixFunction.DoInvoke(new Action(recCtrl.CheckInfos));
                    }
                }
                catch (ThreadAbortException)
                {
                    // An abort ends the loop; any other exception is logged and the loop goes on.
                    return;
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
                // With 100 ms between passes, each linked view is checked at most about ten times
                // a second.
                Thread.Sleep(100);
            }
        }

        #endregion

        #region Statics

        public static byte sGetNumIndexBasedOnNum(byte _Num)
        {
            return CUtilities.GetNumIndexBasedOnNum(_Num);
        }

        public static int sGetNumUser(int _LsmSerialNum)
        {
            return Storage.GetNumUserFromSerialNum(_LsmSerialNum);
        }

        /// <summary>
        /// Defaults: rights checked, all recording modes.
        /// </summary>
        public static CLsmInfo[] GetRecorderChannels()
        {
            return GetRecorderChannels(true, false);
        }

        public static CLsmInfo[] GetRecorderChannels(bool _checkRight)
        {
            return GetRecorderChannels(_checkRight, false);
        }

        /// <summary>
        /// The online recorder channels, one CLsmInfo per XT; with _checkRight only those the user
        /// may see, with _onlyHiRec only the hi-res recorders.
        /// </summary>
        public static CLsmInfo[] GetRecorderChannels(bool _checkRight, bool _onlyHiRec)
        {
            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader reader = null;
            List<CLsmInfo> lsmInfos = new List<CLsmInfo>();
            List<CChannelSummaryInfos> channels = new List<CChannelSummaryInfos>();
            try
            {
                db = new CIpRemoteDb.CIpRemoteDb("RecorderControler - GetRecorderChannels", m_LogType);
                // @1 is used for both Online tests. Rows are kept for recorder source items that
                // are online, have an online media item and sit on a storage whose state is not
                // offline.
                string query = "SELECT SourceItem.LsmSerialNum, Storage.Name, SourceItem.Num, SourceItem.Name, Storage.SerialNumber, Source.MSListID, Storage.NumUser FROM Storage, SourceItem, Source, MediaItem WHERE SourceID=Source.ID AND Storage.SerialNumber=SourceItem.LsmSerialNum AND SourceItem.Online = @1 AND MediaItem.Online = @1 AND MediaItem.SourceItemID = SourceItem.ID AND SourceItem.Type = @2 AND Storage.State != @3";
                if (_checkRight)
                {
                    // The clause text comes from the user manager and is appended as it is.
                    query += " AND " + UserManager.CUserManager.UserManager.SourceItemClause;
                }
                if (_onlyHiRec)
                {
                    query += " AND SourceItem.Mode = @4";
                }
                // Ordering by storage fields keeps each storage's rows together, since NumUser and
                // Name come from the storage joined to each row; the grouping loop below depends
                // on that.
                query += " ORDER BY Storage.NumUser, Storage.Name, Storage.SerialNumber, Num";
                if (db.Select(ref reader, query, (byte)CIPRemoteConstants.OnlineStatus.Online, (byte)CIPRemoteConstants.SourceItemType.RECORDER, (byte)CIPRemoteConstants.StorageState.STORAGE_OFFLINE, (byte)CIPRemoteConstants.LsmRecordMode.TC_MEDIA_HI) == TorvoLinReturnCode.General.Default.OK)
                {
                    CLsmInfo current = null;
                    while (reader.Read())
                    {
                        // A new group starts each time the serial number changes: rows with
                        // serials 10, 10, 20 give two CLsmInfo, the first with two channels.
                        if (current == null || current.LsmSerialNum != reader.GetInt32(0))
                        {
                            if (current != null)
                            {
                                // The channels gathered so far go to the previous storage before
                                // the next one starts.
                                current.Channels = channels.ToArray();
                                channels.Clear();
                            }
                            current = new CLsmInfo();
                            current.LsmSerialNum = reader.GetInt32(0);
                            // The name is the two-digit user number, an underscore and the trimmed
                            // storage name: NumUser 3 and name 'Alpha ' give '03_Alpha'.
                            current.Name = reader.GetByte(6).ToString("D2") + "_" + reader.GetString(1).Trim();
                            // Column 4 is Storage.SerialNumber, equal to the row's serial number
                            // by the join.
                            current.RoutageMachineNum = (uint)reader.GetInt32(4);
                            lsmInfos.Add(current);
                        }
                        CChannelSummaryInfos channel = new CChannelSummaryInfos();
                        channel.LsmSerialNum = current.LsmSerialNum;
                        channel.Num = reader.GetByte(2);
                        channel.Type = CIPRemoteConstants.LsmChannelType.Recorder;
                        // MSListID keeps its default when the column is NULL.
                        if (!reader.IsDBNull(5))
                        {
                            channel.MSListID = reader.GetInt32(5);
                        }
                        channel.ChannelName = reader.GetString(3).Trim();
                        channels.Add(channel);
                    }
                    // The last storage gets its channels after the loop; with no rows, an empty
                    // array is returned.
                    if (current != null)
                    {
                        current.Channels = channels.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Reader and connection are released on every path; on failure the storages
                // gathered so far are returned.
                if (reader != null)
                {
                    reader.Close();
                }
                if (db != null)
                {
                    db.Destroy();
                }
            }
            return lsmInfos.ToArray();
        }

        #endregion
    }
}
