/*
 * Holds the state of one operation on the Controler side: description, start, end and requested
 * times, progress, status, errors, type and a free tag. It converts that state to and from the
 * Logic-layer operation object. Each property setter raises a property-changed notification only
 * when the stored value differs. SetInternal copies from another Controler operation, and From
 * copies from a Logic operation, turning its status and type into Controler enums through the
 * shared waiting-form converter. To builds a new Logic operation through the factory and converts
 * the enums back, and Equals matches operations by Guid.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region Namespace

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Logic.LogicWaitingForm;

    using XMLLib = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    #endregion

    internal class Operation : DataBase<ICtrlOperationInternal, ILogicOperation>, ICtrlOperationPrivate, ICtrlOperationInternal
    {
        #region Membres

        private string m_Description;
        private DateTime m_EndTime;
        /// <summary>
        /// Created in the constructor so SetInternal and From can append to it without a null
        /// check; setting Errors to null makes those appends throw.
        /// </summary>
        private List<TORBETOR.IPDirector.Infrastructure.InfraLibrary.XMLReturnCode> m_Errors;
        private Guid m_Guid;
        /// <summary>
        /// A single byte, so it holds 0 to 255; nothing in this class keeps it within 0 to 100.
        /// </summary>
        private Byte m_ProgressPct;
        private DateTime m_RequestedTime;
        private DateTime m_StartTime;
        private CtrlOperationStatus m_Status;
        private Object m_Tag;
        private CtrlOperationType m_Type;

        #endregion

        #region Accesseurs

        public string Description
        {
            get { return m_Description; }
            set
            {
                if (m_Description != value)
                {
                    m_Description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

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

        public List<XMLLib.XMLReturnCode> Errors
        {
            get { return m_Errors; }
            set
            {
                // Reference comparison: assigning a different list with the same contents still
                // raises the event, and changing the items of the current list does not.
                if (m_Errors != value)
                {
                    m_Errors = value;
                    OnPropertyChanged("Errors");
                }
            }
        }
        public Guid Guid
        {
            get { return m_Guid; }
            set
            {
                if (m_Guid != value)
                {
                    m_Guid = value;
                    OnPropertyChanged("Guid");
                }
            }
        }
        public Byte ProgressPct
        {
            get { return m_ProgressPct; }
            set
            {
                if (m_ProgressPct != value)
                {
                    m_ProgressPct = value;
                    OnPropertyChanged("ProgressPct");
                }
            }
        }
        public DateTime RequestedTime
        {
            get { return m_RequestedTime; }
            set
            {
                if (m_RequestedTime != value)
                {
                    m_RequestedTime = value;
                    OnPropertyChanged("RequestedTime");
                }
            }
        }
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
        public CtrlOperationStatus Status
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
        public Object Tag
        {
            get { return m_Tag; }
            set
            {
                // Object inequality compares references, so a newly boxed value equal to the old
                // one still counts as a change.
                if (m_Tag != value)
                {
                    m_Tag = value;
                    OnPropertyChanged("Tag");
                }
            }
        }
        public CtrlOperationType Type
        {
            get { return m_Type; }
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    OnPropertyChanged("Type");
                }
            }
        }

        #endregion

        #region Constructeurs

        public Operation()
        {
            try
            {
                // Only the error list is made here; the other fields start at their defaults, such
                // as Guid.Empty, DateTime.MinValue and zero progress.
                m_Errors = new List<XMLReturnCode>();
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies the values of another operation into this one
        /// </summary>
        /// <param name="_obj">The ICtrlOperationInternal source</param>
        public override void SetInternal(ICtrlOperationInternal _obj)
        {
            try
            {
                Description = _obj.Description;
                EndTime = _obj.EndTime;
                // Errors are appended to the current list rather than replacing it, so two calls
                // with the same source leave each entry twice. A null source list stops the copy
                // here, after Description and EndTime are already set.
                foreach (var tmp in _obj.Errors)
                {
                    Errors.Add(tmp);
                }
                Guid = _obj.Guid;
                ProgressPct = _obj.ProgressPct;
                RequestedTime = _obj.RequestedTime;
                StartTime = _obj.StartTime;
                Status = _obj.Status;
                // Tag is assigned by reference, so both operations then hold the same tag object.
                Tag = _obj.Tag;
                Type = _obj.Type;

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// You should'nt use this method
        /// Will be invoked by Logic only
        /// </summary>
        /// <param name="SourceObj">The ILogicOperation source object</param>
        public override void From(ILogicOperation SourceObj)
        {
            try
            {
                Description = SourceObj.Description;
                EndTime = SourceObj.EndTime;
                // Same appending rule as SetInternal; a null source list aborts the rest, leaving
                // Guid, progress, times, status and type unchanged.
                foreach (var tmp in SourceObj.Errors)
                {
                    Errors.Add(tmp);
                }
                Guid = SourceObj.Guid;
                ProgressPct = SourceObj.ProgressPct;
                RequestedTime = SourceObj.RequestedTime;
                StartTime = SourceObj.StartTime;
                // Status and type are Logic enums on the source and go through the shared
                // waiting-form converter.
                Status = TORBETOR.IPDirector.Controler.CtrlStaticInternal.Instance.WaitingFormEnumConversionInternalStatic.ConvertLogicOperationStatus(SourceObj.Status);
                Tag = SourceObj.Tag;
                Type = TORBETOR.IPDirector.Controler.CtrlStaticInternal.Instance.WaitingFormEnumConversionInternalStatic.ConvertLogicOperationType(SourceObj.Type);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// You should'nt use this method
        /// Will be invoked by Logic only
        /// </summary>
        public override ILogicOperation To()
        {
            ILogicOperation ReturnedLogicOperation = null;

            try
            {
                // Type and Description are handed to the factory, so Type is not assigned again
                // below.
                ReturnedLogicOperation = LogicFactory.Instance.CreateILogicOperation(m_LogType, TORBETOR.IPDirector.Controler.CtrlStaticInternal.Instance.WaitingFormEnumConversionInternalStatic.ConvertCtrlOperationType(Type), Description);

                // If the factory returns null, that null is returned as is.
                if (ReturnedLogicOperation != null)
                {
                    ReturnedLogicOperation.EndTime = EndTime;
                    // The errors are copied into the factory's list, so the two objects keep
                    // lists of their own.
                    foreach (var tmp in Errors)
                    {
                        ReturnedLogicOperation.Errors.Add(tmp);
                    }
                    ReturnedLogicOperation.Guid = Guid;
                    ReturnedLogicOperation.ProgressPct = ProgressPct;
                    ReturnedLogicOperation.RequestedTime = RequestedTime;
                    ReturnedLogicOperation.StartTime = StartTime;
                    // Status goes back through the converter; the other values are assigned
                    // directly.
                    ReturnedLogicOperation.Status = TORBETOR.IPDirector.Controler.CtrlStaticInternal.Instance.WaitingFormEnumConversionInternalStatic.ConvertCtrlOperationStatus(Status);
                    ReturnedLogicOperation.Tag = Tag;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return ReturnedLogicOperation;
        }

        public bool Equals(ILogicOperation other)
        {
            return false;
        }
        public override bool Equals(object obj)
        {
            // ICtrlOperation is tested first, and anything that is neither interface falls back to
            // the base comparison. Example: two operations never given a Guid both hold Guid.Empty
            // and so compare equal.
            if (obj is ICtrlOperation)
                return ((obj as ICtrlOperation).Guid == Guid);
            else if (obj is ILogicOperation)
                return ((obj as ILogicOperation).Guid == Guid);
            else
                return base.Equals(obj);

        }
        protected override void Dispose(bool _explicit)
        {
            base.Dispose(_explicit);
        }

        #endregion
    }
}
