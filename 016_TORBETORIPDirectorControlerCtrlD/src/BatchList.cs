/*
 * Holds a batch list's name, description, date and execution status on the controller side and
 * converts it to and from the logic-layer batch list object. From takes a clone of a logic object
 * and copies its fields into the properties. To writes the properties back into the kept logic
 * object, creating one first if none exists. SetInternal copies another controller instance. Each
 * property setter raises PropertyChanged only when the value actually changes, and each conversion
 * logs its exceptions instead of throwing them.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region BatchList
    /// <summary>
    /// ICtrlBatchList Controler implementation
    /// </summary>
    internal class BatchList : DataBase<ICtrlBatchListInternal, Logic.LogicData.ILogicBatchList>,
                                                ICtrlBatchListPrivate,
                                                IEquatable<Logic.LogicData.ILogicBatchList>
    {
        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="BatchList"/> class.
        /// </summary>
        public BatchList()
        {
            // new DateTime() equals the default already held in m_Date, so the setter sees no
            // change and raises no PropertyChanged event.
            Date = new DateTime();
        }
        #endregion

        #region Private members

        private string m_Name;
        private DateTime m_Date;
        private string m_Description;
        private CIPRemoteConstants.VtrBatchStatus m_Status;
        #endregion

        #region Public properties

        /// <summary>
        /// Description of the batch list
        /// </summary>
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

        /// <summary>
        /// Name of the batch list
        /// </summary>
        public string Name
        {
            get { return m_Name; }
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>
        /// Date of the batch list
        /// </summary>
        public DateTime Date
        {
            get { return m_Date; }
            set
            {
                if (m_Date != value)
                {
                    m_Date = value;
                    OnPropertyChanged("Date");
                }
            }
        }

        /// <summary>
        /// Id
        /// </summary>
        public int ID
        {
	        // Identity comes only from the kept logic object: a batch list never filled by From,
	        // SetInternal or To reports -1.
	        get 
	        {
                if (this.SourceBatchList != null)
                    return this.SourceBatchList.ID;
                else
                    return -1;
	        }
        }

        /// <summary>
        /// Execution status of the batch list
        /// </summary>
        public CIPRemoteConstants.VtrBatchStatus Status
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
        /// internal object from Logic
        /// </summary>
        public Logic.LogicData.ILogicBatchList SourceBatchList { get; private set; }
        #endregion

        #region Member functions

        public override void SetInternal(ICtrlBatchListInternal _obj)
        {
            try
            {
                // The as cast yields null when the argument does not implement
                // ICtrlBatchListPrivate; the next line then throws, the exception is logged and no
                // field is changed.
                ICtrlBatchListPrivate obj = _obj as ICtrlBatchListPrivate;
                // Unlike From, the other instance's logic object is taken as it is rather than
                // cloned.
                SourceBatchList = obj.SourceBatchList;
                Description = obj.Description;
                Date = obj.Date;
                Name = obj.Name;
                Status = obj.Status;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }    
        }

        public override void From(Logic.LogicData.ILogicBatchList _sourceBatchList)
        {
            try
            {
                // Cloning first means later To calls write into this instance's own copy rather
                // than the caller's object. SourceBatchList is set before the properties, so ID
                // already reflects it when their PropertyChanged events fire. A null argument
                // throws here and leaves everything unchanged.
                SourceBatchList = (Logic.LogicData.ILogicBatchList)_sourceBatchList.Clone();
                Description = SourceBatchList.Description;
                Date = SourceBatchList.Date;
                Name = SourceBatchList.Name;
                Status = SourceBatchList.Status;
            }
            catch(Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public override Logic.LogicData.ILogicBatchList To()
        {
            try
            {
                // A logic object is created on first use, so To also works when From was never
                // called; from then on ID returns the created object's ID.
                if (null == this.SourceBatchList)
                {
                    this.SourceBatchList = Logic.LogicFactory.Instance.CreateILogicBatchList("CtrlBatchList.To");
                }
                this.SourceBatchList.Date = this.Date;
                this.SourceBatchList.Name = this.Name;
                this.SourceBatchList.Description = this.Description;
                this.SourceBatchList.Status = this.Status;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Returns the kept object itself, not a copy. After a logged exception it may be only
            // partly updated, or null if creation failed.
            return SourceBatchList;
        }

        /// <summary>
        /// Equality is delegated to the kept logic object, so controller objects compare by their
        /// logic sources. Without a source the result is false, even for a null argument.
        /// </summary>
        public bool Equals(Logic.LogicData.ILogicBatchList other)
        {
            if(null != SourceBatchList)
                return SourceBatchList.Equals(other);

            return false;
        }  
        #endregion
    }
    #endregion
}
