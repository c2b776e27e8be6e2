/*
 * Maps a Job row onto an Entity Framework EntityObject keyed by ID, with nine required scalar
 * columns and two navigation properties. CreateJob fills all nine scalars through the setters.
 * JobType (at most one per job, via FK_Job_JobType) and JobCaract (many per job, via
 * FK_JobCaract_Job) are not kept in fields; they are fetched from the RelationshipManager each
 * time they are read. The same relationship names appear on the JobType and JobCaract classes,
 * which is how both ends of each link refer to one association. Only the ID setter returns early
 * on an unchanged value.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Job")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Job : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Job object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="typeID">Initial value of the TypeID property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="periodUnit">Initial value of the PeriodUnit property.</param>
        /// <param name="periodValue">Initial value of the PeriodValue property.</param>
        /// <param name="lastExec">Initial value of the LastExec property.</param>
        /// <param name="nextExec">Initial value of the NextExec property.</param>
        /// <param name="execBy">Initial value of the ExecBy property.</param>
        /// <param name="error">Initial value of the Error property.</param>
        public static Job CreateJob(int id, byte typeID, string status, string periodUnit, int periodValue, global::System.DateTime lastExec, global::System.DateTime nextExec, int execBy, bool error)
        {
            // Status and periodUnit go through setters that reject null, so a null for either
            // throws a ConstraintException here and no Job is returned. The factory does not set
            // JobType or JobCaract, so a new Job has no links.
            Job job = new Job();
            job.ID = id;
            job.TypeID = typeID;
            job.Status = status;
            job.PeriodUnit = periodUnit;
            job.PeriodValue = periodValue;
            job.LastExec = lastExec;
            job.NextExec = nextExec;
            job.ExecBy = execBy;
            job.Error = error;
            return job;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Because ID is the entity key, a tracked Job rejects any change to it in
                // ReportPropertyChanging. Skipping equal values keeps a redundant assignment
                // harmless, such as copying a Job's own ID back into it.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    // The tracker is told about the change before _ID is overwritten, which lets
                    // it capture the original value first.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte TypeID
        {
            get
            {
                return _TypeID;
            }
            set
            {
                // TypeID is a plain byte column. This setter touches only _TypeID and does not
                // read or change the JobType navigation property below.
                OnTypeIDChanging(value);
                ReportPropertyChanging("TypeID");
                _TypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TypeID");
                OnTypeIDChanged();
            }
        }
        private byte _TypeID;
        partial void OnTypeIDChanging(byte value);
        partial void OnTypeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                // The false argument makes SetValidValue throw a ConstraintException on null.
                // Status here is a string, whereas JobHistory.Status is a byte.
                _Status = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private string _Status;
        partial void OnStatusChanging(string value);
        partial void OnStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string PeriodUnit
        {
            get
            {
                return _PeriodUnit;
            }
            set
            {
                OnPeriodUnitChanging(value);
                ReportPropertyChanging("PeriodUnit");
                // PeriodUnit and PeriodValue are separate columns, and nothing in this class
                // checks one against the other.
                _PeriodUnit = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PeriodUnit");
                OnPeriodUnitChanged();
            }
        }
        private string _PeriodUnit;
        partial void OnPeriodUnitChanging(string value);
        partial void OnPeriodUnitChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int PeriodValue
        {
            get
            {
                return _PeriodValue;
            }
            set
            {
                OnPeriodValueChanging(value);
                ReportPropertyChanging("PeriodValue");
                _PeriodValue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PeriodValue");
                OnPeriodValueChanged();
            }
        }
        private int _PeriodValue;
        partial void OnPeriodValueChanging(int value);
        partial void OnPeriodValueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime LastExec
        {
            get
            {
                return _LastExec;
            }
            set
            {
                OnLastExecChanging(value);
                ReportPropertyChanging("LastExec");
                // DateTime is a struct, so there is no null case here. A bare new Job() holds
                // DateTime.MinValue until LastExec is set.
                _LastExec = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastExec");
                OnLastExecChanged();
            }
        }
        private global::System.DateTime _LastExec;
        partial void OnLastExecChanging(global::System.DateTime value);
        partial void OnLastExecChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime NextExec
        {
            get
            {
                return _NextExec;
            }
            set
            {
                OnNextExecChanging(value);
                ReportPropertyChanging("NextExec");
                // NextExec is independent of LastExec, and this class enforces no ordering between
                // the two values.
                _NextExec = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NextExec");
                OnNextExecChanged();
            }
        }
        private global::System.DateTime _NextExec;
        partial void OnNextExecChanging(global::System.DateTime value);
        partial void OnNextExecChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ExecBy
        {
            get
            {
                return _ExecBy;
            }
            set
            {
                OnExecByChanging(value);
                ReportPropertyChanging("ExecBy");
                // ExecBy is a plain int column with no related entity declared in this class.
                _ExecBy = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExecBy");
                OnExecByChanged();
            }
        }
        private int _ExecBy;
        partial void OnExecByChanging(int value);
        partial void OnExecByChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Error
        {
            get
            {
                return _Error;
            }
            set
            {
                OnErrorChanging(value);
                ReportPropertyChanging("Error");
                // Error is a non-nullable bool, so a bare new Job() starts with Error == false.
                _Error = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Error");
                OnErrorChanged();
            }
        }
        private bool _Error;
        partial void OnErrorChanging(bool value);
        partial void OnErrorChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Job_JobType", "JobType")]
        public JobType JobType
        {
            get
            {
                // Reads the related JobType through the RelationshipManager, using the
                // FK_Job_JobType relationship and the JobType role. Value is null while the
                // reference holds no entity; JobTypeReference.Load() can fetch it for a tracked
                // Job.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<JobType>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Job_JobType", "JobType").Value;
            }
            // Setting Value links this Job to the given JobType, and relationship fixup also adds
            // the Job to that JobType's Job collection. Assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<JobType>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Job_JobType", "JobType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<JobType> JobTypeReference
        {
            get
            {
                // Returns the EntityReference itself rather than the entity, which gives access to
                // Load, IsLoaded and EntityKey without touching Value. Its DataMember attribute
                // lets it travel in data contract serialization, while XmlIgnore and SoapIgnore
                // keep JobType out of XML and SOAP output.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<JobType>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Job_JobType", "JobType");
            }
            set
            {
                // Null is skipped, so assigning null leaves the current reference in place instead
                // of clearing it. To unlink, set JobType to null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<JobType>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Job_JobType", "JobType", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_JobCaract_Job", "JobCaract")]
        public global::System.Data.Objects.DataClasses.EntityCollection<JobCaract> JobCaract
        {
            get
            {
                // Returns the EntityCollection held for FK_JobCaract_Job. Adding a JobCaract to it
                // points that JobCaract's Job reference at this Job. The collection holds only
                // what has been attached or loaded, and Load() fetches the rest for a tracked Job.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<JobCaract>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_JobCaract_Job", "JobCaract");
            }
            set
            {
                // Null is ignored here as well, so the collection cannot be emptied by assigning
                // null; call Clear or Remove on the returned collection instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<JobCaract>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_JobCaract_Job", "JobCaract", value);
                }
            }
        }

        #endregion
    }
}
