/*
 * Maps a JobType row onto an EntityObject keyed by a byte ID, so at most 256 distinct keys exist,
 * with required Name and Description strings. Two collections hang off it: Job through
 * FK_Job_JobType, which is the other end of Job.JobType, and JobTypeCaract through
 * FK_TypeCaract_JobType. CreateJobType sets the three scalars. The collections are read from the
 * RelationshipManager on demand rather than kept in fields.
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
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="JobType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class JobType : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new JobType object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        public static JobType CreateJobType(byte id, string name, string description)
        {
            // A null name or description throws a ConstraintException from the setters, since both
            // pass false to SetValidValue.
            JobType jobType = new JobType();
            jobType.ID = id;
            jobType.Name = name;
            jobType.Description = description;
            return jobType;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public byte ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // A tracked JobType refuses a key change, so skipping an equal value avoids that
                // error. As a byte, the key ranges from 0 to 255.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private byte _ID;
        partial void OnIDChanging(byte value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The false argument makes a null Name throw before the field is written.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // Description is required here, unlike the nullable JobHistory.Description.
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Job_JobType", "Job")]
        public global::System.Data.Objects.DataClasses.EntityCollection<Job> Job
        {
            get
            {
                // Holds the Jobs on the many side of FK_Job_JobType. Adding a Job here sets that
                // Job's JobType reference, and removing it clears that reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Job>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Job_JobType", "Job");
            }
            set
            {
                // Null is ignored, so assigning null neither clears nor replaces the collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Job>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Job_JobType", "Job", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_TypeCaract_JobType", "JobTypeCaract")]
        public global::System.Data.Objects.DataClasses.EntityCollection<JobTypeCaract> JobTypeCaract
        {
            get
            {
                // Collection for FK_TypeCaract_JobType. Like Job, it contains only entities
                // already attached or loaded, and Load() on a tracked JobType fetches the rest.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<JobTypeCaract>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TypeCaract_JobType", "JobTypeCaract");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<JobTypeCaract>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TypeCaract_JobType", "JobTypeCaract", value);
                }
            }
        }

        #endregion
    }
}
