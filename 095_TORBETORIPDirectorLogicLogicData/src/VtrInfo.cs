/*
 * Holds the logic-layer state of one VTR (timecodes, presets, run and edit modes, status, device
 * and lock state) and converts it to and from the data-access IDAVtrInfo record. From reads each
 * wrapped Value from a record and turns the record's lock user ID into a lock state relative to
 * the current user. To builds a new record through DAFactory and sets the values back. Clone makes
 * a new instance through LogicFactory and copies field by field, cloning the timecodes and status
 * but sharing the device reference. All three catch any exception and log it under the "VtrInfo"
 * log type, so a failure leaves the target partly filled rather than throwing.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Extends the public grid drag-and-drop interface with ICloneable and settable access to the
    /// item array and the grid ID.
    /// </summary>
    interface ILogicKeywordGridElemsDragDropPrivate : ILogicKeywordGridElemsDragDrop, ICloneable
    {
        ILogicKeywordGridElemDragDrop[] DDKeywordItems { get; set; }

        int GridId { get; set; }
    }

        /// <summary>
        /// Per-item counterpart of the interface above, adding ICloneable and settable PK,
        /// FromListView, Num, TabID and colour members.
        /// </summary>
        interface ILogicKeywordGridElemDragDropPrivate : ILogicKeywordGridElemDragDrop, ICloneable
        {
            int PK
            {
                get;
                set;
            }

            bool FromListView { get; set; }

            int Num { get; set; }

            int TabID { get; set; }

            System.Drawing.Color BackColor { get; set; }

            System.Drawing.Color ForeColor { get; set; }

        }

    

    /// <summary>
    /// Logic implementation of IDAVtrInfo
    /// </summary>
    internal class VtrInfo : ILogicInternalVtrInfo
    {
        #region attributes of ILogicInternalVtrInfo

        /// <summary>
        /// Only code in this assembly can set it, through From and Clone; other code can only read
        /// it.
        /// </summary>
        private CIPRemoteConstants.SourceControlerLockType m_LockState;
        public CIPRemoteConstants.SourceControlerLockType LockState
        {
            get { return m_LockState; }
            internal set { m_LockState = value; }
        }

        #endregion attributes of ILogicInternalVtrInfo


        #region attributes of ILogicVtrInfo

        private string m_AutoEditError;
        public string AutoEditError
        {
            get { return m_AutoEditError; }
            set { m_AutoEditError = value; }
        }

        private CIPRemoteConstants.VtrAutoEditMode m_AutoEditMode;
        public CIPRemoteConstants.VtrAutoEditMode AutoEditMode
        {
            get { return m_AutoEditMode; }
            set { m_AutoEditMode = value; }
        }

        private int m_Delta;
        public int Delta
        {
            get { return m_Delta; }
            set { m_Delta = value; }
        }

        /// <summary>
        /// Timecodes start as fresh instances, so the property is non-null before From or a setter
        /// runs; Clone and To call Clone on it without a null check.
        /// </summary>
        private TimeCode m_InPreset = new TimeCode();
        public TimeCode InPreset
        {
            get { return m_InPreset; }
            set { m_InPreset = value; }
        }

        private bool m_IsAlive;
        public bool IsAlive
        {
            get { return m_IsAlive; }
            set { m_IsAlive = value; }
        }

        private bool m_IsVitcLtcValid;
        public bool IsVitcLtcValid
        {
            get { return m_IsVitcLtcValid; }
            set { m_IsVitcLtcValid = value; }
        }

        private int m_JobItemID;
        public int JobItemID
        {
            get { return m_JobItemID; }
            set { m_JobItemID = value; }
        }

        private string m_LtcDelta;
        public string LtcDelta
        {
            get { return m_LtcDelta; }
            set { m_LtcDelta = value; }
        }

        private TimeCode m_OutPreset = new TimeCode();
        public TimeCode OutPreset
        {
            get { return m_OutPreset; }
            set { m_OutPreset = value; }
        }

        private UInt32 m_PreRoll;
        public UInt32 PreRoll
        {
            get { return m_PreRoll; }
            set { m_PreRoll = value; }
        }

        private CIPRemoteConstants.VtrRunningMode m_RunningMode;
        public CIPRemoteConstants.VtrRunningMode RunningMode
        {
            get { return m_RunningMode; }
            set { m_RunningMode = value; }
        }

        private ILogicVtrStatus m_Status;
        public ILogicVtrStatus Status
        {
            get { return m_Status; }
            set { m_Status = value; }
        }

        private TimeCode m_Timecode = new TimeCode();
        public TimeCode Timecode
        {
            get { return m_Timecode; }
            set { m_Timecode = value; }
        }

        private string m_VitcDelta;
        public string VitcDelta
        {
            get { return m_VitcDelta; }
            set { m_VitcDelta = value; }
        }
        
        private ILogicVtrDevice m_VtrDevice;
        public ILogicVtrDevice VtrDevice
        {
            get { return m_VtrDevice; }
            set { m_VtrDevice = value; }
        }

        private Byte m_VtrID;
        public Byte VtrID
        {
            get { return m_VtrID; }
            set { m_VtrID = value; }
        }

        #endregion


        #region Constructors

        /// <summary>
        /// Log type passed to both factories and to the exception log; as a field initialiser it is
        /// set before the constructor body uses it.
        /// </summary>
        protected string m_LogType = "VtrInfo";

        /// <summary>
        /// Creates the status and device through LogicFactory so Clone and To find them present;
        /// From later replaces the status but keeps this device.
        /// </summary>
        public VtrInfo()
        {
            m_Status = LogicFactory.Instance.CreateILogicVtrStatus(m_LogType);
            m_VtrDevice = LogicFactory.Instance.CreateILogicVtrDevice(m_LogType);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Implements the clone method
        /// </summary>
        /// <returns>The cloned object</returns>
        public Object Clone()
        {
            // Built through the factory rather than with new, so the result is whatever concrete
            // type the factory supplies. The LockState copy below casts it to VtrInfo because that
            // setter is internal; if the factory returned another type, the cast would throw, the
            // catch would log it, and every field after it would keep its default.
            ILogicVtrInfo _obj = LogicFactory.Instance.CreateILogicVtrInfo(m_LogType);

            try
            {
                _obj.AutoEditError = AutoEditError;

                _obj.AutoEditMode = AutoEditMode;

                _obj.Delta = Delta;

                _obj.InPreset = (TimeCode)InPreset.Clone();

                _obj.IsAlive = IsAlive;

                _obj.IsVitcLtcValid = IsVitcLtcValid;

                _obj.JobItemID = JobItemID;

                ((VtrInfo)_obj).LockState = LockState;

                _obj.LtcDelta = LtcDelta;

                _obj.OutPreset = (TimeCode)OutPreset.Clone();

                _obj.PreRoll = PreRoll;

                _obj.RunningMode = RunningMode;

                // Status is cloned so the copy's flags can change without touching this
                // instance's; a null Status throws here and leaves VtrDevice, VtrID, Timecode and
                // VitcDelta unset on the clone.
                _obj.Status = (ILogicVtrStatus)Status.Clone();

                // The clone refers to the same VTR device and ID as this instance.
                _obj.VtrDevice = VtrDevice;

                _obj.VtrID = VtrID;

                _obj.Timecode = (TimeCode)Timecode.Clone();

                _obj.VitcDelta = VitcDelta;

            }

            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller still gets the partly
                // filled object.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }

            return _obj;
        }

        /// <summary>
        /// Overwrites this instance from a data-access record, reading each field's Value;
        /// VitcDelta, VtrDevice and VtrID are not read here and keep their current values.
        /// </summary>
        public void From(TORBETOR.IPDirector.DataAccess.DADataObject.IDAVtrInfo _obj)
        {
            try
            {
                AutoEditError = _obj.AutoEditError.Value;
                AutoEditMode = _obj.AutoEditMode.Value;
                Delta = _obj.Delta.Value;
                InPreset = (TimeCode)_obj.InPreset.Value.Clone();
                IsAlive = _obj.IsAlive.Value;
                IsVitcLtcValid = _obj.IsVitcLtcValid.Value;
                JobItemID = _obj.JobItemID.Value;
                // A null or non-positive lock user means nobody holds the VTR; otherwise the ID is
                // compared with the logged-in user from DAStatic's user manager. For example,
                // LockUserID 7 with current user 7 gives LOCKED_BY_MYSELF, with current user 3
                // gives LOCKED_BY_OTHER_USER, and 0 gives UNLOCKED.
                if (_obj.LockUserID.IsNull || _obj.LockUserID.Value <= 0)
                    LockState = CIPRemoteConstants.SourceControlerLockType.UNLOCKED;
                else if (_obj.LockUserID.Value == DAStatic.Instance.UserManager.UserID)
                    LockState = CIPRemoteConstants.SourceControlerLockType.LOCKED_BY_MYSELF;
                else
                    LockState = CIPRemoteConstants.SourceControlerLockType.LOCKED_BY_OTHER_USER;
                LtcDelta = _obj.LtcDelta.Value;
                OutPreset = (TimeCode)_obj.OutPreset.Value.Clone();
                PreRoll = _obj.PreRoll.Value;
                RunningMode = _obj.RunningMode.Value;
                // A fresh status replaces the current one and is filled through the internal
                // interface. If the factory's object does not implement ILogicInternalVtrStatus,
                // the as-cast yields null, the call throws, and Timecode is not updated.
                Status = LogicFactory.Instance.CreateILogicVtrStatus(m_LogType);
                (Status as ILogicInternalVtrStatus).From(_obj.Status.Value);
                Timecode = (TimeCode)_obj.Timecode.Value.Clone();
            }
            catch (Exception ex)
            {
                // Any failure stops the copy at that field; the earlier fields are already
                // overwritten, so the instance can mix old and new values.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Builds a fresh record through DAFactory and sets each wrapped Value; lock state, device,
        /// VTR ID and VitcDelta are not written into it.
        /// </summary>
        public TORBETOR.IPDirector.DataAccess.DADataObject.IDAVtrInfo To()
        {
            IDAVtrInfo _obj = DAFactory.Instance.CreateIDAVtrInfo(m_LogType);

            try
            {
                _obj.AutoEditError.Value = AutoEditError;
                _obj.AutoEditMode.Value = AutoEditMode;
                _obj.Delta.Value = Delta;
                _obj.InPreset.Value = (TimeCode)InPreset.Clone();
                _obj.IsAlive.Value = IsAlive;
                _obj.IsVitcLtcValid.Value = IsVitcLtcValid;
                _obj.JobItemID.Value = JobItemID;
                _obj.LtcDelta.Value = LtcDelta;
                _obj.OutPreset.Value = (TimeCode)OutPreset.Clone();
                _obj.PreRoll.Value = PreRoll;
                _obj.RunningMode.Value = RunningMode;
                // The status converts itself through the internal interface, so the record's
                // status is built from the status bytes, as VtrStatus.To does.
                _obj.Status.Value = (Status as ILogicInternalVtrStatus).To();
                _obj.Timecode.Value = (TimeCode)Timecode.Clone();

            }

            catch (Exception ex)
            {
                // On failure the record is still returned, holding whatever was set before the
                // exception.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }

            return _obj;
        }

        #endregion Methods
    }
}
