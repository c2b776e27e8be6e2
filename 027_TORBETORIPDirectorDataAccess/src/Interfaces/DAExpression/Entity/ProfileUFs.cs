/*
 * Defines an Entity Framework entity that refers to one Profile and one UFProfileDefinition. Its
 * key is the pair of their IDs, and it adds an optional display order and an optional flag. Both
 * key setters skip the assignment when the value is unchanged, while the other scalars report
 * every assignment to the change tracker. Each association is exposed twice: once as the related
 * entity itself and once as its EntityReference, both resolved through the RelationshipManager.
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
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="ProfileUFs")]
    public partial class ProfileUFs : EntityObject
    {
        /// <summary>
        /// Takes only the two key IDs, both non-nullable. DisplayOrder and UseSpecificFieldValues
        /// stay null and no related entity is attached, so Profile and UFProfileDefinition start
        /// out null.
        /// </summary>
        public static ProfileUFs CreateProfileUFs(global::System.Int32 profileID, global::System.Int32 uFProfileDefinitionID)
        {
            return new ProfileUFs
            {
                ProfileID = profileID,
                UFProfileDefinitionID = uFProfileDefinitionID,
            };
        }

        /// <summary>
        /// First half of a composite key with UFProfileDefinitionID. Two instances with the same
        /// pair, for example 5 and 12, count as the same entity to a context, which cannot track
        /// both. The equality guard lets the current value be reassigned without a change report.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ProfileID
        {
            get
            {
                return _ProfileID;
            }
            set
            {
                if (_ProfileID != value)
                {
                    OnProfileIDChanging(value);
                    ReportPropertyChanging("ProfileID");
                    _ProfileID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ProfileID");
                    OnProfileIDChanged();
                }
            }
        }
        private global::System.Int32 _ProfileID;
        partial void OnProfileIDChanging(global::System.Int32 value);
        partial void OnProfileIDChanged();

        /// <summary>
        /// Second half of the key, with the same guard. Changing it on an attached entity that is
        /// not in the Added state runs into the tracker's refusal to modify keys.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 UFProfileDefinitionID
        {
            get
            {
                return _UFProfileDefinitionID;
            }
            set
            {
                if (_UFProfileDefinitionID != value)
                {
                    OnUFProfileDefinitionIDChanging(value);
                    ReportPropertyChanging("UFProfileDefinitionID");
                    _UFProfileDefinitionID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UFProfileDefinitionID");
                    OnUFProfileDefinitionIDChanged();
                }
            }
        }
        private global::System.Int32 _UFProfileDefinitionID;
        partial void OnUFProfileDefinitionIDChanging(global::System.Int32 value);
        partial void OnUFProfileDefinitionIDChanged();

        /// <summary>
        /// Nullable byte, null or 0 to 255; it has no guard, so every assignment is reported.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> DisplayOrder
        {
            get
            {
                return _DisplayOrder;
            }
            set
            {
                OnDisplayOrderChanging(value);
                ReportPropertyChanging("DisplayOrder");
                _DisplayOrder = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DisplayOrder");
                OnDisplayOrderChanged();
            }
        }
        private Nullable<global::System.Byte> _DisplayOrder;
        partial void OnDisplayOrderChanging(Nullable<global::System.Byte> value);
        partial void OnDisplayOrderChanged();

        /// <summary>
        /// Three-valued: true, false or null, with null stored as such rather than read as false.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> UseSpecificFieldValues
        {
            get
            {
                return _UseSpecificFieldValues;
            }
            set
            {
                OnUseSpecificFieldValuesChanging(value);
                ReportPropertyChanging("UseSpecificFieldValues");
                _UseSpecificFieldValues = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UseSpecificFieldValues");
                OnUseSpecificFieldValuesChanged();
            }
        }
        private Nullable<global::System.Boolean> _UseSpecificFieldValues;
        partial void OnUseSpecificFieldValuesChanging(Nullable<global::System.Boolean> value);
        partial void OnUseSpecificFieldValuesChanged();

        /// <summary>
        /// Single-valued navigation. The getter reads Value of the EntityReference for
        /// FK_ProfileUFs_Profile, which is null when no Profile is linked, and assigning null
        /// clears the link. This is the opposite end of Profile.ProfileUFs, so the manager keeps
        /// both sides in step.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ProfileUFs_Profile", "Profile")]
        public Profile Profile
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ProfileUFs_Profile", "Profile").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ProfileUFs_Profile", "Profile").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for calls such as Load or for reading its EntityKey;
        /// Browsable(false) hides it from property grids. The setter ignores null and otherwise
        /// installs the given reference, which is how a deserialized reference is restored.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<Profile> ProfileReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ProfileUFs_Profile", "Profile");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ProfileUFs_Profile", "Profile", value);
                }
            }
        }

        /// <summary>
        /// Same pattern for the definition side, over FK_ProfileUFs_ProfileDefinition with target
        /// role UFProfileDefinition.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ProfileUFs_ProfileDefinition", "UFProfileDefinition")]
        public UFProfileDefinition UFProfileDefinition
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFProfileDefinition>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ProfileUFs_ProfileDefinition", "UFProfileDefinition").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFProfileDefinition>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ProfileUFs_ProfileDefinition", "UFProfileDefinition").Value = value;
            }
        }
        /// <summary>
        /// EntityReference counterpart of UFProfileDefinition, hidden from designers; a null
        /// assignment is ignored.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<UFProfileDefinition> UFProfileDefinitionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFProfileDefinition>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ProfileUFs_ProfileDefinition", "UFProfileDefinition");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFProfileDefinition>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ProfileUFs_ProfileDefinition", "UFProfileDefinition", value);
                }
            }
        }
    }
}
