using System;
using TORBETOR.IPDirector.Logic.LogicPlayer;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Transfert Info Control
    /// </summary>
    internal class TransfertInfo : DataBase<ILogicTransfertInfo>, ICtrlTransfertInfoInternal, IEquatable<ILogicTransfertInfo>
    {
        #region Privates

        /// <summary>
        /// Logic TransfertInfo object
        /// </summary>
        private ILogicTransfertInfo m_ILogicTransfertInfo;

        /// <summary>
        /// Duration Propertie
        /// </summary>
        private TimeSpan m_Duration;

        /// <summary>
        /// EndTime Propertie
        /// </summary>
        private DateTime m_EndTime;

        /// <summary>
        /// ErrorMsg Propertie
        /// </summary>
        private string m_ErrorMsg;

        /// <summary>
        /// JobID Propertie
        /// </summary>
        private int m_JobID;

        /// <summary>
        /// StartTime Propertie
        /// </summary>
        private DateTime m_StartTime;

        /// <summary>
        /// Status Propertie
        /// </summary>
        private CIPRemoteConstants.XFileBackupStatus m_Status;

        /// <summary>
        /// TargetName Propertie
        /// </summary>
        private string m_TargetName;

        /// <summary>
        /// TargetType Propertie
        /// </summary>
        private CIPRemoteConstants.XFileBackupType m_TargetType;

        #endregion

        #region Public Properties

        /// <summary>
        /// Duration Property
        /// </summary>
        public TimeSpan Duration
        {
            // Every setter raises OnPropertyChanged only when the value really changes. Assigning
            // the same value again sends no notification to bindings.
            get { return m_Duration; }
            set
            {
                if (m_Duration != value)
                {
                    m_Duration = value;
                    OnPropertyChanged("Duration");
                }
            }
        }

        /// <summary>
        /// EndTime Property
        /// </summary>
        public DateTime EndTime
        {
            get { return m_EndTime; }
            set
            {
                if (m_EndTime != value)
                {
                    m_EndTime = value;
                    OnPropertyChanged("EndTime");
                }
            }
        }

        /// <summary>
        /// ErrorMsg Property
        /// </summary>
        public string ErrorMsg
        {
            get { return m_ErrorMsg; }
            set
            {
                if (m_ErrorMsg != value)
                {
                    m_ErrorMsg = value;
                    OnPropertyChanged("ErrorMsg");
                }
            }
        }

        /// <summary>
        /// JobID Property
        /// </summary>
        public int JobID
        {
            get { return m_JobID; }
            set
            {
                if (m_JobID != value)
                {
                    m_JobID = value;
                    OnPropertyChanged("JobID");
                }
            }
        }

        /// <summary>
        /// StartTime Property
        /// </summary>
        public DateTime StartTime
        {
            get { return m_StartTime; }
            set
            {
                if (m_StartTime != value)
                {
                    m_StartTime = value;
                    OnPropertyChanged("StartTime");
                }
            }
        }

        /// <summary>
        /// Status Property
        /// </summary>
        public CIPRemoteConstants.XFileBackupStatus Status
        {
            get { return m_Status; }
            set
            {
                if (m_Status != value)
                {
                    m_Status = value;
                    OnPropertyChanged("Status");
                }
            }
        }

        /// <summary>
        /// TargetName Property
        /// </summary>
        public string TargetName
        {
            get { return m_TargetName; }
            set
            {
                if (m_TargetName != value)
                {
                    m_TargetName = value;
                    OnPropertyChanged("TargetName");
                }
            }
        }

        /// <summary>
        /// TargetType Property
        /// </summary>
        public CIPRemoteConstants.XFileBackupType TargetType
        {
            get { return m_TargetType; }
            set
            {
                if (m_TargetType != value)
                {
                    m_TargetType = value;
                    OnPropertyChanged("TargetType");
                }
            }
        }
        #endregion

        #region ICtrlDataBase Methods

        /// <summary>
        /// Set <see cref="ICtrlTransfertInfo"/> from <see cref="ILogicTransfertInfo"/>.
        /// </summary>
        /// <param name="_obj">Logic TransfertInfo object</param>
        public override void From(ILogicTransfertInfo _obj)
        {
            // Create new object
            m_ILogicTransfertInfo = (ILogicTransfertInfo)_obj.Clone();

            // Fill properties
            Duration = _obj.Duration;
            // Each assignment goes through a property setter. Loading a record therefore raises a
            // notification for every field that differs from the current value.
            EndTime = _obj.EndTime;
            ErrorMsg = _obj.ErrorMsg;
            JobID = _obj.JobID;
            StartTime = _obj.StartTime;
            Status = _obj.Status;
            TargetName = _obj.TargetName;
            TargetType = _obj.TargetType;
        }

        /// <summary>
        /// Convert <see cref="ICtrlTransfertInfo"/> to <see cref="ILogicTransfertInfo"/>.
        /// </summary>
        /// <returns>Logic TransfertInfo object</returns>
        public override ILogicTransfertInfo To()
        {
            // Fill properties
            m_ILogicTransfertInfo.Duration = Duration;
            // Writes into the clone that From() kept. To() called before From() throws, because
            // that field is still null.
            m_ILogicTransfertInfo.EndTime = EndTime;
            m_ILogicTransfertInfo.ErrorMsg = ErrorMsg;
            m_ILogicTransfertInfo.JobID = JobID;
            m_ILogicTransfertInfo.StartTime = StartTime;
            m_ILogicTransfertInfo.Status = Status;
            m_ILogicTransfertInfo.TargetName = TargetName;
            m_ILogicTransfertInfo.TargetType = TargetType;

            // Returns the same kept instance on every call, not a fresh copy. A later To() call
            // overwrites what an earlier caller received.
            return m_ILogicTransfertInfo;
        }
        #endregion

        #region IEquatable<ILogicTransfertInfo> Members

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">Other object to compare</param>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        public bool Equals(ILogicTransfertInfo other)
        {
            // Compares all eight fields by value, with TimeSpan, DateTime and string equality. Two
            // jobs with the same JobID but, for example, a different Status are not equal. A null
            // other throws.
            var _out = (other.Duration == Duration) &&
                       (other.EndTime == EndTime) &&
                       (other.ErrorMsg == ErrorMsg) &&
                       (other.JobID == JobID) &&
                       (other.StartTime == StartTime) &&
                       (other.Status == Status) &&
                       (other.TargetName == TargetName) &&
                       (other.TargetType == TargetType);
            return _out;
        }
        #endregion

    }

}
