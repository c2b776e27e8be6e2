/*
 * Keeps a control-layer copy of a logic VTR information object and raises a notification when one
 * of its values changes. From clones the incoming logic object into SourceVtrInfo and pushes each
 * value through the property setters, so only values that actually differ raise notifications. The
 * nested status and device objects are filled by their own From. To writes the current values back
 * into that same clone, or into a new logic object when From never ran, and returns it. Setting
 * the in or out preset recalculates the read-only duration preset.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    class VtrInfo : DataBase<ILogicVtrInfo>, ICtrlVtrInfoPrivate, ICtrlVtrInfoInternal, ICtrlVtrInfo, ICtrlDataBaseInternal<ILogicVtrInfo>
    {
        /// <summary>
        /// Set only from the logic data in From; unlike the other values, a change to it raises no
        /// notification.
        /// </summary>
        private CIPRemoteConstants.SourceControlerLockType m_LockState;

        private string m_AutoEditError;
        private CIPRemoteConstants.VtrAutoEditMode m_AutoEditMode;
        private int m_Delta;
        private bool m_IsAlive;
        private bool m_IsVitcLtcValid;
        private int m_JobItemID;
        private string m_LtcDelta;
        private uint m_PreRoll;
        private CIPRemoteConstants.VtrRunningMode m_RunningMode;
        private TimeCodeGlobalInfo m_Timecode;
        private string m_VitcDelta;
        private TimeCodeGlobalInfo m_InPreset;
        private TimeCodeGlobalInfo m_OutPreset;
        private ICtrlVtrStatus m_Status;
        private ICtrlVtrDevice m_VtrDevice;
        private TimeCodeGlobalInfo m_DurationPreset;

        /// <summary>
        /// Holds the clone made by From, never the caller's object, so To writes into the clone and
        /// returns it.
        /// </summary>
        public ILogicVtrInfo SourceVtrInfo { get; private set; }

        public string AutoEditError 
        { 
            get { return m_AutoEditError; }
            set
            {
                // Strings compare by value here, so assigning equal text raises no notification.
                if (m_AutoEditError != value)
                {
                    m_AutoEditError = value;
                    OnPropertyChanged("AutoEditError");
                }
            } 
        }

        public CIPRemoteConstants.VtrAutoEditMode AutoEditMode 
        { 
            get { return m_AutoEditMode; }
            set
            {
                if (m_AutoEditMode != value)
                {
                    m_AutoEditMode = value;
                    OnPropertyChanged("AutoEditMode");
                }
            } 
        }

        public int Delta 
        { 
            get { return m_Delta; }
            set
            {
                if (m_Delta != value)
                {
                    m_Delta = value;
                    OnPropertyChanged("Delta");
                }
            } 
        }

        public bool IsAlive 
        { 
            get { return m_IsAlive; }
            set
            {
                if (m_IsAlive != value)
                {
                    m_IsAlive = value;
                    OnPropertyChanged("IsAlive");
                }
            }
        }

        public bool IsVitcLtcValid 
        { 
            get { return m_IsVitcLtcValid; }
            set
            {
                if (m_IsVitcLtcValid != value)
                {
                    m_IsVitcLtcValid = value;
                    OnPropertyChanged("IsVitcLtcValid");
                }
            } 
        }

        public int JobItemID 
        { 
            get { return m_JobItemID; }
            set
            {
                if (m_JobItemID != value)
                {
                    m_JobItemID = value;
                    OnPropertyChanged("JobItemID");
                }
            } 
        }

        public CIPRemoteConstants.SourceControlerLockType LockState
        {
            get
            {
                return m_LockState;
            }
            private set
            {
                m_LockState = value;
            }
        }

        public string LtcDelta 
        { 
            get { return m_LtcDelta; }
            set
            {
                if (m_LtcDelta != value)
                {
                    m_LtcDelta = value;
                    OnPropertyChanged("LtcDelta");
                }
            } 
        }

        public uint PreRoll 
        {
            get { return m_PreRoll; }
            set
            {
                if (m_PreRoll != value)
                {
                    m_PreRoll = value;
                    OnPropertyChanged("PreRoll");
                }
            }
        }

        public CIPRemoteConstants.VtrRunningMode RunningMode 
        {
            get { return m_RunningMode; }
            set
            {
                if (m_RunningMode != value)
                {
                    m_RunningMode = value;
                    OnPropertyChanged("RunningMode");
                }
            }
        }

        public TimeCodeGlobalInfo Timecode 
        { 
            get { return m_Timecode; }
            set
            {
                // Compared by reference, so any new TimeCodeGlobalInfo instance counts as a change
                // and notifies, even with equal timecodes; From builds such a new instance on
                // every call.
                if ((object)m_Timecode != (object)value)
                {
                    m_Timecode = value;
                    OnPropertyChanged("Timecode");
                }
            } 
        }

        public string VitcDelta 
        {
            get { return m_VitcDelta; }
            set
            {
                if (m_VitcDelta != value)
                {
                    m_VitcDelta = value;
                    OnPropertyChanged("VitcDelta");
                }
            }
        }

        public TimeCodeGlobalInfo InPreset
        {
            get { return m_InPreset; }
            set
            {
                // Going from null to a value, or to a value that Equals rejects, counts as a
                // change. The duration is recalculated first, so the DurationPreset notification
                // comes before the InPreset one.
                if ((m_InPreset == null && value != null) || (m_InPreset != null && !m_InPreset.Equals(value)))
                {
                    m_InPreset = value;
                    UpdateDurationPreset();
                    OnPropertyChanged("InPreset");
                }
            }
        }

        public TimeCodeGlobalInfo OutPreset
        {
            get { return m_OutPreset; }
            set
            {
                // Same change test and ordering as InPreset: the duration is recalculated and
                // announced before OutPreset is.
                if ((m_OutPreset == null && value != null) || (m_OutPreset != null && !m_OutPreset.Equals(value)))
                {
                    m_OutPreset = value;
                    UpdateDurationPreset();
                    OnPropertyChanged("OutPreset");
                }
            }
        }

        public ICtrlVtrStatus Status
        {
            get { return m_Status; }
            set
            {
                // Uses the current status object's Equals, so a new object that compares equal is
                // not stored and raises nothing.
                if ((m_Status == null && value != null) || (m_Status != null && !m_Status.Equals(value)))
                {
                    m_Status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        public ICtrlVtrDevice VtrDevice
        {
            get { return m_VtrDevice; }
            set
            {
                if ((m_VtrDevice == null && value != null) || (m_VtrDevice != null && !m_VtrDevice.Equals(value)))
                {
                    m_VtrDevice = value;
                    OnPropertyChanged("VtrDevice");
                }
            }
        }

        /// <summary>
        /// Read-only from outside; only UpdateDurationPreset assigns it.
        /// </summary>
        public TimeCodeGlobalInfo DurationPreset
        {
            get { return m_DurationPreset; }
        }

        #region Methods

        /// <summary>
        /// Defaults go through the setters, so building the object already raises notifications.
        /// Setting InPreset and then OutPreset runs UpdateDurationPreset twice.
        /// </summary>
        public VtrInfo()
        {
            AutoEditMode = CIPRemoteConstants.VtrAutoEditMode.AUTO_EDIT_OFF;
            InPreset = new TimeCodeGlobalInfo();
            OutPreset = new TimeCodeGlobalInfo();
            RunningMode = CIPRemoteConstants.VtrRunningMode.VTR_RUNNING_MODE_REGULAR;
            Timecode = new TimeCodeGlobalInfo();
            // GetCurrentMethod().Name gives the constructor's name, which serves only as the
            // factory's label.
            Status = CtrlFactory.Instance.CreateICtrlVtrStatus(System.Reflection.MethodInfo.GetCurrentMethod().Name);
            VtrDevice = CtrlFactory.Instance.CreateICtrlVtrDevice(System.Reflection.MethodInfo.GetCurrentMethod().Name);
        }

        /// -------------------------------------------------------------
        /// <summary>
        /// Update the Duration preset from In and Out preset.
        /// </summary> 
        /// -------------------------------------------------------------
        private void UpdateDurationPreset()
        {
            try
            {                
                // A missing preset, or a null or IsNull primary timecode on either side, gives an
                // empty duration instead of a calculation.
                if (m_InPreset == null || m_InPreset.PrimaryTc == null || m_InPreset.PrimaryTc.IsNull ||
                    m_OutPreset == null || m_OutPreset.PrimaryTc == null || m_OutPreset.PrimaryTc.IsNull)
                {
                    m_DurationPreset = new TimeCodeGlobalInfo(TimeCode.Empty, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_VITC);
                }
                else
                {
                    // Only the primary timecodes take part. The result becomes the primary of a
                    // new value, with an empty secondary and VITC as the primary type.
                    m_DurationPreset = new TimeCodeGlobalInfo(TimeCode.GetDurationOverMidnight(m_InPreset.PrimaryTc, m_OutPreset.PrimaryTc), TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_VITC);
                }

                // Raised after every recalculation, even when the resulting duration equals the
                // previous one.
                OnPropertyChanged("DurationPreset");
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
        }

        #region ICtrlDataBaseInternal<ILogicVtrInfo> Members

        /// -------------------------------------------------------------
        /// <summary>
        /// Update the Ctrl with the Logic data.
        /// Called in MVC at receiving the logic data.
        /// </summary> 
        /// <param name="_obj"></param>
        /// -------------------------------------------------------------
        public override void From(ILogicVtrInfo _obj)
        {
            try
            {
                // Cloning keeps SourceVtrInfo separate from the caller's object. An argument that
                // does not implement ICloneable makes this cast throw, and the catch logs it
                // before any property changes.
                SourceVtrInfo = (ILogicVtrInfo)((ICloneable)_obj).Clone();
                AutoEditError = SourceVtrInfo.AutoEditError;
                AutoEditMode = SourceVtrInfo.AutoEditMode;
                Delta = SourceVtrInfo.Delta;
                // Each timecode becomes the primary of a new TimeCodeGlobalInfo with an empty
                // secondary and VITC as the primary type. For InPreset and OutPreset, Equals then
                // decides whether this counts as a change.
                InPreset = new TimeCodeGlobalInfo(SourceVtrInfo.InPreset, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_VITC);
                IsAlive = SourceVtrInfo.IsAlive;
                IsVitcLtcValid = SourceVtrInfo.IsVitcLtcValid;
                JobItemID = SourceVtrInfo.JobItemID;
                LockState = SourceVtrInfo.LockState;
                LtcDelta = SourceVtrInfo.LtcDelta;
                OutPreset = new TimeCodeGlobalInfo(SourceVtrInfo.OutPreset, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_VITC);
                PreRoll = SourceVtrInfo.PreRoll;
                RunningMode = SourceVtrInfo.RunningMode;
                Timecode = new TimeCodeGlobalInfo(SourceVtrInfo.Timecode, TimeCode.Empty, CIPRemoteConstants.TC_PRIMARY.TC_PRIMARY_VITC);
                VitcDelta = SourceVtrInfo.VitcDelta;
                // An existing control status is kept and only its contents are refreshed; a new
                // one is created only when none exists.
                if (SourceVtrInfo.Status != null)
                {
                    if (Status == null)
                    {
                        Status = CtrlFactory.Instance.CreateICtrlVtrStatus(System.Reflection.MethodInfo.GetCurrentMethod().Name);
                    }
                    ((ICtrlDataBaseInternal<ILogicVtrStatus>)(ICtrlVtrStatusInternal)Status).From(SourceVtrInfo.Status);
                }
                else
                {
                    // After this assignment Status stays null until a later From carries a
                    // non-null Status, which then gets a freshly created control object.
                    Status = null;
                }
                // Same pattern as Status: refresh in place, create when missing, and clear when
                // the logic side has no device.
                if (SourceVtrInfo.VtrDevice != null)
                {
                    if (VtrDevice == null)
                    {
                        VtrDevice = CtrlFactory.Instance.CreateICtrlVtrDevice(System.Reflection.MethodInfo.GetCurrentMethod().Name);
                    }
                    ((ICtrlDataBaseInternal<ILogicVtrDevice>)(ICtrlVtrDeviceInternal)VtrDevice).From(SourceVtrInfo.VtrDevice);
                }
                else
                {
                    VtrDevice = null;
                }
            }
            catch (Exception ex)
            {
                // An exception part-way through leaves the properties set before it already
                // updated.
                InfraStaticPublic.Instance.Log.AddException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }
        }

        /// -------------------------------------------------------------
        /// <summary>
        /// To the Logic data
        /// Called in MVC to update the logic data.
        /// </summary> 
        /// -------------------------------------------------------------
        public override ILogicVtrInfo To()
        {
            try
            {
                // Happens only when From never ran; the new logic object then receives this
                // object's values.
                if (SourceVtrInfo == null)
                {
                    SourceVtrInfo = LogicFactory.Instance.CreateILogicVtrInfo(System.Reflection.MethodInfo.GetCurrentMethod().Name);
                }

                // Values are written in order, so an exception part-way leaves later fields
                // unchanged. For example, LockState is set through the concrete logic VtrInfo
                // class, and an object of another class stops the copy at that point.
                SourceVtrInfo.AutoEditError = AutoEditError;
                SourceVtrInfo.AutoEditMode = AutoEditMode;
                SourceVtrInfo.Delta = Delta;
                // Only the primary timecodes are written back, each cloned so the logic object
                // does not share them. A null preset or primary timecode throws, and the catch
                // logs it.
                SourceVtrInfo.InPreset = (TimeCode)InPreset.PrimaryTc.Clone();
                SourceVtrInfo.IsAlive = IsAlive;
                SourceVtrInfo.IsVitcLtcValid = IsVitcLtcValid;
                SourceVtrInfo.JobItemID = JobItemID;
                ((Logic.LogicData.VtrInfo)SourceVtrInfo).LockState = LockState;
                SourceVtrInfo.LtcDelta = LtcDelta;
                SourceVtrInfo.OutPreset = (TimeCode)OutPreset.PrimaryTc.Clone();
                SourceVtrInfo.PreRoll = (uint)PreRoll;
                SourceVtrInfo.RunningMode = RunningMode;
                SourceVtrInfo.Timecode = (TimeCode)Timecode.PrimaryTc.Clone();
                SourceVtrInfo.VitcDelta = VitcDelta;
                if (Status != null)
                {
                    // The nested control object produces the logic status; a null control status
                    // clears the logic one.
                    SourceVtrInfo.Status = ((ICtrlDataBaseInternal<ILogicVtrStatus>)(ICtrlVtrStatusInternal)Status).To();
                }
                else
                {
                    SourceVtrInfo.Status = null;
                }
                if (VtrDevice != null)
                {
                    SourceVtrInfo.VtrDevice = ((ICtrlDataBaseInternal<ILogicVtrDevice>)(ICtrlVtrDeviceInternal)VtrDevice).To();
                }
                else
                {
                    SourceVtrInfo.VtrDevice = null;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(System.Reflection.MethodInfo.GetCurrentMethod(), ex);
            }

            // SourceVtrInfo is returned even after a logged exception, so the caller may get a
            // partly updated object, or null if creating it failed.
            return SourceVtrInfo;
        }
        #endregion
        #endregion
    }
}
