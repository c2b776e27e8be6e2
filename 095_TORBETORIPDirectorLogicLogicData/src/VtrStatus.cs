/*
 * Holds a VTR's transport and error flags, the raw status bytes and the tape direction, and moves
 * them between the logic layer and the data-access IDAVtrStatus record. From copies every flag,
 * the direction and each status byte's Value from a record. To goes the other way by handing only
 * the byte array to the record's SetStatus. Clone builds a new instance through LogicFactory and
 * copies the flags, the direction and a separate copy of the byte array. Clone and From log and
 * swallow exceptions under "VtrStatus"; To has no handler, so its failures reach the caller.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Logic implementation of IDAVtrStatus
    /// </summary>
    internal class VtrStatus : ILogicInternalVtrStatus
    {
        #region attributes of ILogicVtrInfo

        public Boolean IsCassetteOut { get; set; }
        public Boolean IsCueUpComplete { get; set; }
        public Boolean IsEditMode { get; set; }
        public Boolean IsFastForward { get; set; }
        public Boolean IsHardError { get; set; }
        public Boolean IsJog { get; set; }
        public Boolean IsLocal { get; set; }
        public Boolean IsLocked { get; set; }
        public Boolean IsNoCtrl { get; set; }
        public Boolean IsPlay { get; set; }
        public Boolean IsPrerollOrCueUp { get; set; }
        public Boolean IsRecord { get; set; }
        public Boolean IsReferenceVideoMissing { get; set; }
        public Boolean IsRewind { get; set; }
        public Boolean IsSearch { get; set; }
        public Boolean IsShuttle { get; set; }
        public Boolean IsStandByOn { get; set; }
        public Boolean IsStill { get; set; }
        public Boolean IsStop { get; set; }
        public Boolean IsVar { get; set; }
        /// <summary>
        /// Raw status bytes; null on a new instance, which Clone and To both check for.
        /// </summary>
        public Byte[] Status { get; set; }
        public CIPRemoteConstants.VtrTapeDirection TapeDirection { get; set; }

        #endregion


        #region Constructors
        protected string m_LogType = "VtrStatus";

        public VtrStatus()
        {
            // Direction starts at FORWARD, while the flags start false and Status starts null.
            TapeDirection = CIPRemoteConstants.VtrTapeDirection.FORWARD;
        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// Implements the clone method
        /// </summary>
        /// <returns>The cloned object</returns>
        public Object Clone()
        {
            // Created through the factory, so the concrete type is whatever the factory supplies
            // for ILogicVtrStatus.
            ILogicVtrStatus _obj = LogicFactory.Instance.CreateILogicVtrStatus(m_LogType);
            try
            {
                _obj.IsCassetteOut = IsCassetteOut;

                _obj.IsCueUpComplete = IsCueUpComplete;

                _obj.IsEditMode = IsEditMode;

                _obj.IsFastForward = IsFastForward;

                _obj.IsHardError = IsHardError;

                _obj.IsJog = IsJog;

                _obj.IsLocal = IsLocal;

                _obj.IsLocked = IsLocked;

                _obj.IsNoCtrl = IsNoCtrl;

                _obj.IsPlay = IsPlay;

                _obj.IsPrerollOrCueUp = IsPrerollOrCueUp;

                _obj.IsRecord = IsRecord;

                _obj.IsReferenceVideoMissing = IsReferenceVideoMissing;

                _obj.IsRewind = IsRewind;

                _obj.IsSearch = IsSearch;

                _obj.IsShuttle = IsShuttle;

                _obj.IsStandByOn = IsStandByOn;

                _obj.IsStill = IsStill;

                _obj.IsStop = IsStop;

                _obj.IsVar = IsVar;

                // The bytes are copied into a new array, so changing the clone's bytes leaves this
                // instance's untouched; when Status is null, the clone keeps whatever Status the
                // factory gave it.
                if(Status != null)
                {
                    _obj.Status = new Byte[Status.Length];
                    for(int i=0; i<Status.Length; i++)
                    {
                        _obj.Status[i] = Status[i];
                    }
                }

                _obj.TapeDirection = this.TapeDirection;
            }

            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);

            }

            return _obj;
        }

        public void From(TORBETOR.IPDirector.DataAccess.DADataObject.IDAVtrStatus _obj)
        {
            try
            {
                IsCassetteOut = _obj.IsCassetteOut;
                IsCueUpComplete = _obj.IsCueUpComplete;
                IsEditMode = _obj.IsEditMode;
                IsFastForward = _obj.IsFastForward;
                IsHardError = _obj.IsHardError;
                IsJog = _obj.IsJog;
                IsLocal = _obj.IsLocal;
                IsLocked = _obj.IsLocked;
                IsNoCtrl = _obj.IsNoCtrl;
                IsPlay = _obj.IsPlay;
                IsPrerollOrCueUp = _obj.IsPrerollOrCueUp;
                IsRecord = _obj.IsRecord;
                IsReferenceVideoMissing = _obj.IsReferenceVideoMissing;
                IsRewind = _obj.IsRewind;
                IsSearch = _obj.IsSearch;
                IsShuttle = _obj.IsShuttle;
                IsStandByOn = _obj.IsStandByOn;
                IsStill = _obj.IsStill;
                IsStop = _obj.IsStop;
                IsVar = _obj.IsVar;
                // A null Status in the record throws here: the flags above are already updated,
                // but Status and TapeDirection keep their old values and the exception is logged.
                Status = new Byte[_obj.Status.Length];
                for (int i = 0; i < _obj.Status.Length; i++)
                {
                    // Each record element is a wrapper whose Value holds the byte, which is
                    // unwrapped into a plain array.
                    Status[i] = _obj.Status[i].Value;
                }
                TapeDirection = _obj.TapeDirection;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// The record's flags and tape direction all derive from the status bytes, so only those are handed over.
        /// </summary>
        public IDAVtrStatus To()
        {
            // With a null Status the record is returned as the factory made it; otherwise
            // SetStatus receives the array with 0 as its second argument.
            IDAVtrStatus _obj = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDAVtrStatus(m_LogType);
            if (Status != null)
                _obj.SetStatus(Status, 0);
            return _obj;
        }

        #endregion Methods
    }
}
