/*
 * Maps a JobCaract row onto an EntityObject whose key is the pair JobID and CaractID, with one
 * required string, Value. It sits on two relationships: FK_JobCaract_Job, whose other end is the
 * JobCaract collection on Job, and FK_JobCaract_TypeCaract, which points to a JobTypeCaract. The
 * factory sets the three scalars, and both navigation references start empty. Both key setters
 * skip unchanged values, because the change tracker rejects key changes on tracked entities.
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
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="JobCaract")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class JobCaract : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new JobCaract object.
        /// </summary>
        /// <param name="jobID">Initial value of the JobID property.</param>
        /// <param name="caractID">Initial value of the CaractID property.</param>
        /// <param name="value">Initial value of the Value property.</param>
        public static JobCaract CreateJobCaract(int jobID, short caractID, string value)
        {
            // Sets both key parts and Value through the setters, and a null value throws a
            // ConstraintException from the Value setter. For example, CreateJobCaract(7, 2, "x")
            // gives the key (7, 2), which must not already belong to another JobCaract tracked by
            // the same context.
            JobCaract jobCaract = new JobCaract();
            jobCaract.JobID = jobID;
            jobCaract.CaractID = caractID;
            jobCaract.Value = value;
            return jobCaract;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int JobID
        {
            get
            {
                return _JobID;
            }
            set
            {
                // JobID is one half of the composite key, so it carries the key equality guard.
                // Reassigning the current value does nothing, while a real change on a tracked
                // entity is refused by ReportPropertyChanging.
                if (_JobID != value)
                {
                    OnJobIDChanging(value);
                    ReportPropertyChanging("JobID");
                    _JobID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("JobID");
                    OnJobIDChanged();
                }
            }
        }
        private int _JobID;
        partial void OnJobIDChanging(int value);
        partial void OnJobIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short CaractID
        {
            get
            {
                return _CaractID;
            }
            set
            {
                // CaractID is the other half of the key. As a short it holds -32768 to 32767, and
                // two rows with the same JobID differ only by this value.
                if (_CaractID != value)
                {
                    OnCaractIDChanging(value);
                    ReportPropertyChanging("CaractID");
                    _CaractID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CaractID");
                    OnCaractIDChanged();
                }
            }
        }
        private short _CaractID;
        partial void OnCaractIDChanging(short value);
        partial void OnCaractIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                OnValueChanging(value);
                ReportPropertyChanging("Value");
                // The false argument makes SetValidValue throw on null. Value is the only non-key
                // column in this class.
                _Value = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Value");
                OnValueChanged();
            }
        }
        private string _Value;
        partial void OnValueChanging(string value);
        partial void OnValueChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_JobCaract_Job", "Job")]
        public Job Job
        {
            get
            {
                // Reads the Job end of FK_JobCaract_Job, the same relationship that Job.JobCaract
                // uses. Setting it here therefore also makes this JobCaract appear in that Job's
                // collection through relationship fixup.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Job>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_JobCaract_Job", "Job").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Job>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_JobCaract_Job", "Job").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Job> JobReference
        {
            get
            {
                // Exposes the EntityReference, so callers can load the Job or inspect its
                // EntityKey without materializing it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Job>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_JobCaract_Job", "Job");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Job>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_JobCaract_Job", "Job", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_JobCaract_TypeCaract", "JobTypeCaract")]
        public JobTypeCaract JobTypeCaract
        {
            get
            {
                // Uses FK_JobCaract_TypeCaract with the JobTypeCaract role. Value is null while no
                // related entity is attached to the reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<JobTypeCaract>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_JobCaract_TypeCaract", "JobTypeCaract").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<JobTypeCaract>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_JobCaract_TypeCaract", "JobTypeCaract").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<JobTypeCaract> JobTypeCaractReference
        {
            get
            {
                // Like JobReference, this returns the reference object so that Load or EntityKey
                // can be used directly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<JobTypeCaract>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_JobCaract_TypeCaract", "JobTypeCaract");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<JobTypeCaract>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_JobCaract_TypeCaract", "JobTypeCaract", value);
                }
            }
        }

        #endregion
    }
}
