/*
 * Maps one Profile entity of the DAExpression model onto an Entity Framework EntityObject, so an
 * ObjectContext can track and persist it and data contract serialization can carry it. Scalar
 * values sit in private backing fields. Each setter wraps the store in OnXChanging/OnXChanged
 * partial hooks and ReportPropertyChanging/ReportPropertyChanged calls, so the change tracker
 * records the edit in that order. Related rows are not held in fields: every navigation property
 * asks the entity's RelationshipManager for the collection bound to a named association, so the
 * tracker owns those sets. CreateProfile builds an instance from the non-nullable members only.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;


				namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Profile")]
    public partial class Profile : EntityObject
    {
        /// <summary>
        /// Builds a Profile from the four members whose columns are non-nullable; Name, Description
        /// and ToBeDeleted stay null. The object initializer runs each public setter in the listed
        /// order, so notifications and hooks fire as for any later edit. The new entity is not
        /// attached to any context.
        /// </summary>
        public static Profile CreateProfile(global::System.Int32 id, global::System.DateTime creationDate, global::System.Boolean _default, global::System.Guid guid)
        {
            return new Profile
            {
                ID = id,
                CreationDate = creationDate,
                Default = _default,
                Guid = guid,
            };
        }

        /// <summary>
        /// Entity key. Because of the equality check below, reassigning the current ID does
        /// nothing. Only a real change reaches ReportPropertyChanging, which the change tracker
        /// rejects for key members of an attached entity that is not in the Added state.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    // Order matters. The Changing hook still sees the old field value.
                    // ReportPropertyChanging lets the tracker read the still-current value as the
                    // original before the field is overwritten. The Changed calls run only after
                    // the store.
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // SetValidValue only enforces nullability; for a non-nullable value type such
                    // as Int32 it hands the value back unchanged.
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        /// <summary>
        /// These are partial hooks. A body written in another declaration of this partial class
        /// runs at these points; when none exists, calls to them and the evaluation of their
        /// arguments are removed.
        /// </summary>
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();

        /// <summary>
        /// Nullable column, so it has no equality guard and is not a factory argument. Every
        /// assignment, even of the same text, is reported and marks the property modified.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The true argument lets null through. With false, a null would throw a
                // ConstraintException, as happens for the required strings of QuickFilter.
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        /// <summary>
        /// Required DateTime supplied by CreateProfile; a Profile built with new and never assigned
        /// keeps DateTime.MinValue here.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                OnCreationDateChanging(value);
                ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
                OnCreationDateChanged();
            }
        }
        private global::System.DateTime _CreationDate;
        partial void OnCreationDateChanging(global::System.DateTime value);
        partial void OnCreationDateChanged();

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();

        /// <summary>
        /// Nullable byte: null or 0 to 255, passed through SetValidValue unchanged.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> ToBeDeleted
        {
            get
            {
                return _ToBeDeleted;
            }
            set
            {
                OnToBeDeletedChanging(value);
                ReportPropertyChanging("ToBeDeleted");
                _ToBeDeleted = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ToBeDeleted");
                OnToBeDeletedChanged();
            }
        }
        private Nullable<global::System.Byte> _ToBeDeleted;
        partial void OnToBeDeletedChanging(Nullable<global::System.Byte> value);
        partial void OnToBeDeletedChanged();

        /// <summary>
        /// Named Default, with the factory parameter written _default because default is a C#
        /// keyword and cannot be a plain identifier.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean Default
        {
            get
            {
                return _Default;
            }
            set
            {
                OnDefaultChanging(value);
                ReportPropertyChanging("Default");
                _Default = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Default");
                OnDefaultChanged();
            }
        }
        private global::System.Boolean _Default;
        partial void OnDefaultChanging(global::System.Boolean value);
        partial void OnDefaultChanged();

        /// <summary>
        /// Unlike ID this is not a key, so the setter has no equality guard and reassigning the
        /// same Guid still reports a change. A Profile that never had this member set holds
        /// Guid.Empty.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Guid Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                OnGuidChanging(value);
                ReportPropertyChanging("Guid");
                _Guid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Guid");
                OnGuidChanged();
            }
        }
        private global::System.Guid _Guid;
        partial void OnGuidChanging(global::System.Guid value);
        partial void OnGuidChanged();

        /// <summary>
        /// Navigation collections keep no field. Each call asks the RelationshipManager for the set
        /// bound to an association, whose full name is the model namespace plus the association
        /// name, for example TORBETOR.IPDirector.DataAccess.DAExpression followed by
        /// .FK_Profile_Asset, with Asset as the target role. Adds and removes on the returned
        /// EntityCollection are tracked as relationship changes. XmlIgnore and SoapIgnore keep this
        /// property out of XML and SOAP serialization, while DataMember keeps it in data contract
        /// serialization, where IsReference on the class preserves shared objects and back-links.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Profile_Asset", "Asset")]
        public EntityCollection<Asset> Asset
        {
            get
            {
                // This string must match the attribute above and the model; a name the model lacks
                // fails only at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Profile_Asset", "Asset");
            }
            set
            {
                // A null assignment is ignored and leaves the current collection in place. A
                // non-null collection, such as one produced by data contract deserialization, is
                // handed to the manager to become this entity's set for the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Profile_Asset", "Asset", value);
                }
            }
        }

        /// <summary>
        /// CurrentUFValues rows over FK_CurrentUFValues_Profile, using the same get and set pattern
        /// as Asset.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_CurrentUFValues_Profile", "CurrentUFValues")]
        public EntityCollection<CurrentUFValues> CurrentUFValues
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CurrentUFValues>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Profile", "CurrentUFValues");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CurrentUFValues>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Profile", "CurrentUFValues", value);
                }
            }
        }

        /// <summary>
        /// Logsheet and Logsheet1 both hold Logsheet rows under the same role name and differ only
        /// in the association. This one follows FK_Logsheet_AKProfile and Logsheet1 follows
        /// FK_Logsheet_Profile, and each set is filled only through its own association.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Logsheet_AKProfile", "Logsheet")]
        public EntityCollection<Logsheet> Logsheet
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Logsheet_AKProfile", "Logsheet");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Logsheet_AKProfile", "Logsheet", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Logsheet_Profile", "Logsheet")]
        public EntityCollection<Logsheet> Logsheet1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Logsheet_Profile", "Logsheet");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Logsheet_Profile", "Logsheet", value);
                }
            }
        }

        /// <summary>
        /// ProfileUFs rows over FK_ProfileUFs_Profile. The other end of this association is
        /// ProfileUFs.Profile, so adding a row here and setting that row's Profile to this entity
        /// describe the same link.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ProfileUFs_Profile", "ProfileUFs")]
        public EntityCollection<ProfileUFs> ProfileUFs
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ProfileUFs>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ProfileUFs_Profile", "ProfileUFs");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ProfileUFs>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ProfileUFs_Profile", "ProfileUFs", value);
                }
            }
        }

        /// <summary>
        /// Five collections of UserSessionProfiles follow, one per association. This one uses
        /// FK_UserSessionProfiles_DC_ProductionProfile_ProfileID; the suffixes 1 to 4 use
        /// FK_UserSessionProfiles_EditProfile_ProfileID, FK_UserSessionProfiles_Profile,
        /// FK_UserSessionProfiles_Profile1 and FK_UserSessionProfiles_Profile2. Only the
        /// association tells them apart, since all five share the role name UserSessionProfiles.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_DC_ProductionProfile_ProfileID", "UserSessionProfiles")]
        public EntityCollection<UserSessionProfiles> UserSessionProfiles
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_DC_ProductionProfile_ProfileID", "UserSessionProfiles");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_DC_ProductionProfile_ProfileID", "UserSessionProfiles", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_EditProfile_ProfileID", "UserSessionProfiles")]
        public EntityCollection<UserSessionProfiles> UserSessionProfiles1
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_EditProfile_ProfileID", "UserSessionProfiles");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_EditProfile_ProfileID", "UserSessionProfiles", value);
                }
            }
        }

        /// <summary>
        /// Despite its number, UserSessionProfiles2 maps FK_UserSessionProfiles_Profile, not a
        /// Profile2 association; pick among these sets by the relationship string rather than by
        /// the suffix.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_Profile", "UserSessionProfiles")]
        public EntityCollection<UserSessionProfiles> UserSessionProfiles2
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile", "UserSessionProfiles");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile", "UserSessionProfiles", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_Profile1", "UserSessionProfiles")]
        public EntityCollection<UserSessionProfiles> UserSessionProfiles3
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile1", "UserSessionProfiles");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile1", "UserSessionProfiles", value);
                }
            }
        }

        /// <summary>
        /// Last of the five sets, over FK_UserSessionProfiles_Profile2; its setter likewise ignores
        /// null.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_Profile2", "UserSessionProfiles")]
        public EntityCollection<UserSessionProfiles> UserSessionProfiles4
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile2", "UserSessionProfiles");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Profile2", "UserSessionProfiles", value);
                }
            }
        }
    }
}
