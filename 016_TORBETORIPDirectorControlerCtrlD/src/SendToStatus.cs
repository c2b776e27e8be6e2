/*
 * Non-bindable record of a send-to status: a target id, a storage id, a gigabit id and a
 * CtrlSendToStatus value, with -1 as the default for each id. Set copies from another control
 * record. From reads a logic record and To builds a new one, and both convert the status through
 * FilterEnumConversion. Exceptions during copying are logged rather than thrown.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
using TORBETOR.IPDirector.Logic.LogicData;
using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    class SendToStatus: ICtrlSendToStatusInternal
    {
        /// <summary>
        /// The parameterless constructor sets this to STORAGE_ID; the other constructors take it
        /// from their arguments.
        /// </summary>
        private CtrlSendToStatus m_ESendToStatus;
        private string m_LogType = "SendToStatus";

        #region Constructor
        public SendToStatus()
        {
            // These repeat the field initializers' -1, so a default instance has all three ids at
            // -1.
            m_TargetId = -1;
            m_StorageId=-1;
            m_ESendToStatus = CtrlSendToStatus.STORAGE_ID;
        }

        /// <summary>
        /// The storage id is reset to -1, and the gigabit id keeps its initializer value of -1.
        /// </summary>
        public SendToStatus(int _targetId, CtrlSendToStatus  _eSendToStatus)
        {
            m_TargetId = _targetId;
            m_StorageId = -1;
            m_ESendToStatus = _eSendToStatus;
        }

        public SendToStatus(int _targetId, CtrlSendToStatus _eSendToStatus, int _storageId,int _gigabitId)
        {	
			m_TargetId=_targetId;
			m_ESendToStatus=_eSendToStatus;
			m_StorageId=_storageId;
			m_GigabitId=_gigabitId;
		}
		#endregion 
     
       #region ICtrlSendToStatusInternal Members

        /// <summary>
        /// Field initializers run before any constructor body even though they are declared below
        /// the constructors, so the -1 defaults are in place before the bodies run.
        /// </summary>
        int m_TargetId = -1;
        public int TargetId
        {
            get
            {
                return m_TargetId;
            }
            set
            {
                m_TargetId = value;
            }
        }

        int m_StorageId = -1;
        public int StorageId
        {
           get
            {
                return m_StorageId;
            }
            set
            {
                m_StorageId = value;
            }
        }

        int m_GigabitId = -1;
        public int GigabitId
        {
            get
            {
                return m_GigabitId;
            }
            set
            {
                m_GigabitId = value;
            }
        }

        public CtrlSendToStatus ESendToStatus
        {
            get
            {
                return m_ESendToStatus;
            }
            set
            {
                m_ESendToStatus = value;
            }
        }
        #endregion

        #region Methodes ICtrlSendToStatusInternal

        /// <summary>
        /// Both sides use the control enum, so the status is copied without conversion. A null
        /// argument leaves the record unchanged.
        /// </summary>
        public void Set(ICtrlSendToStatusInternal _obj)
        {
            try
            {
                if (_obj != null)
                {
                    this.TargetId = _obj.TargetId;
                    this.StorageId = _obj.StorageId;
                    this.GigabitId = _obj.GigabitId;
                    this.ESendToStatus = _obj.ESendToStatus;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public void From(ILogicSendToStatus _obj)
        {
            try
            { 
                if (_obj != null)
                {
                    this.TargetId = _obj.TargetId;
                    this.StorageId = _obj.StorageID;
                    this.GigabitId = _obj.GigabitID;
                    // The logic record spells its properties StorageID and GigabitID, and its
                    // status passes through the shared conversion into the control enum.
                    this.ESendToStatus = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertCtrlSendToStatus( _obj.ESendToStatus );
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region ICtrlDataBaseInternal Members

        public ILogicSendToStatus To()
        {
            ILogicSendToStatus lSendToStatus = null;
            try
            {
                // The string is passed to the factory as its log type. If the factory throws, null
                // is returned after logging.
                lSendToStatus = LogicFactory.Instance.CreateFilterILogicSendToStatus("AssetItemResume");
                // This is the reverse of the conversion used in From, turning the control enum
                // back into the logic enum.
                lSendToStatus.ESendToStatus = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertLogicSendToStatus(this.ESendToStatus);
                lSendToStatus.GigabitID = GigabitId;
                lSendToStatus.StorageID = StorageId;
                lSendToStatus.TargetId = TargetId;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return lSendToStatus;
        }

        public bool Equals(ILogicSendToStatus other)
        {
            bool bResult = false;
            return bResult;

        }
        #endregion

    }
}
