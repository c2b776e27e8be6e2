/*
 * Represents a profile record as an Entity Framework entity keyed on an integer ID. It carries an
 * optional Name and Description, two optional profile ids, a Default flag, an optional
 * CreationDate and a required Guid. Each setter reports its write to the object context, and only
 * the key setter skips writes of an equal value. The UserSessionProfiles navigation property
 * exposes the many side of the FK_UserSessionProfiles_LogsheetMetaProfile association as an
 * EntityCollection. CreateLogsheetMetaProfile sets the three non-nullable members.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Contextes
    
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #endregion
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="LogsheetMetaProfile")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class LogsheetMetaProfile : EntityObject
    {
        #region Fabrique
        
        /// <summary>
        /// Create a new LogsheetMetaProfile object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="default">Initial value of the Default property.</param>
        /// <param name="guid">Initial value of the Guid property.</param>
        public static LogsheetMetaProfile CreateLogsheetMetaProfile(int id, bool @default, global::System.Guid guid)
        {
            // The @ prefix escapes the C# keyword so the parameter can share the Default
            // property's name. Name, Description, LogsheetProfileID, AKProfileID and CreationDate
            // are left null, and UserSessionProfiles starts empty.
            return new LogsheetMetaProfile() { ID = id, Default = @default, Guid = guid };
        }

        #endregion
        #region Propriétés primitives
        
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
                // This is the sole key member. The guard skips equal writes, and changing the ID
                // on an entity the context tracks makes Entity Framework throw, so assign it
                // before attaching.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The true argument allows null, so clearing the name is accepted, unlike a string
                // whose nullability is set to false.
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // Same rule as Name: null is a valid value and is stored as given.
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }
        private string _Description;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> LogsheetProfileID
        {
            get
            {
                return _LogsheetProfileID;
            }
            set
            {
                // Nullable and not a key, so both null and any int are stored, and each assignment
                // is reported even when unchanged.
                ReportPropertyChanging("LogsheetProfileID");
                _LogsheetProfileID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LogsheetProfileID");
            }
        }
        private Nullable<int> _LogsheetProfileID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> AKProfileID
        {
            get
            {
                return _AKProfileID;
            }
            set
            {
                // This id follows the same unguarded, nullable pattern as LogsheetProfileID.
                ReportPropertyChanging("AKProfileID");
                _AKProfileID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AKProfileID");
            }
        }
        private Nullable<int> _AKProfileID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Default
        {
            get
            {
                return _Default;
            }
            set
            {
                // Every assignment is reported, even of the current value. The setter enforces
                // nothing about how many profiles have Default set to true.
                ReportPropertyChanging("Default");
                _Default = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Default");
            }
        }
        private bool _Default;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                // Null is accepted, so a profile can exist without a creation date.
                ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
            }
        }
        private Nullable<global::System.DateTime> _CreationDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                // Required but not part of the key, so this value can change on a tracked entity
                // without Entity Framework refusing it, unlike ID.
                ReportPropertyChanging("Guid");
                _Guid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Guid");
            }
        }
        private global::System.Guid _Guid;

        #endregion

        #region Propriétés de navigation
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_LogsheetMetaProfile", "UserSessionProfiles")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<UserSessionProfiles> UserSessionProfiles
        {
            get
            {
                // GetRelatedCollection returns the collection for this end of the association and
                // creates an empty one if none exists yet, so this getter does not return null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_LogsheetMetaProfile", "UserSessionProfiles");
            }
            set
            {
                // A null value is ignored. A non-null collection is connected to this entity
                // through InitializeRelatedCollection instead of replacing the tracked one member
                // by member.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_LogsheetMetaProfile", "UserSessionProfiles", value);
                }
            }
        }

        #endregion
    }
}
