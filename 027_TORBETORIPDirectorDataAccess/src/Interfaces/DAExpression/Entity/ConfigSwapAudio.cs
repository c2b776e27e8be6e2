/*
 * Entity Framework entity for ConfigSwapAudio rows keyed by Id, with two required strings,
 * ConfigSwapAudio1 and ConfigName, and optional MixDuration and UserId. Through its
 * RelationshipManager it joins two associations: a single Users reference over
 * FK_ConfigSwapAudio_Users and a UserParams collection over FK_UserParams_ConfigSwapAudio. Scalar
 * setters validate values and report changes to the tracking context. Navigation setters change
 * relationships rather than columns.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="ConfigSwapAudio")]
    [SerializableAttribute()]
    [DataContractAttribute(IsReference=true)]
    public class ConfigSwapAudio : EntityObject
    {
        private int _Id;
        /// <summary>
        /// The 1 suffix keeps this member's name apart from the class name, since a C# member
        /// cannot share the name of its enclosing type.
        /// </summary>
        private string _ConfigSwapAudio1;
        private string _ConfigName;
        private Nullable<int> _MixDuration;
        private Nullable<int> _UserId;
        /// <summary>
        /// The factory covers the key and both non-null strings. A null configSwapAudio1 or
        /// configName throws ConstraintException from the setter, and MixDuration and UserId stay
        /// null.
        /// </summary>
        public static ConfigSwapAudio CreateConfigSwapAudio(int id, string configSwapAudio1, string configName)
        {
            return new ConfigSwapAudio {Id = id, ConfigSwapAudio1 = configSwapAudio1, ConfigName = configName};
        }
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Re-assigning the current Id is silent. A different Id on a tracked entity makes
                // ReportPropertyChanging throw InvalidOperationException.
                if (_Id != value)
                {
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ConfigSwapAudio1
        {
            get
            {
                return _ConfigSwapAudio1;
            }
            set
            {
                ReportPropertyChanging("ConfigSwapAudio1");
                // With isNullable false, SetValidValue rejects null with ConstraintException, but
                // it keeps an empty string.
                _ConfigSwapAudio1 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ConfigSwapAudio1");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ConfigName
        {
            get
            {
                return _ConfigName;
            }
            set
            {
                ReportPropertyChanging("ConfigName");
                _ConfigName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ConfigName");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> MixDuration
        {
            get
            {
                return _MixDuration;
            }
            set
            {
                ReportPropertyChanging("MixDuration");
                _MixDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MixDuration");
            }
        }
        /// <summary>
        /// UserId, like MixDuration, is nullable: SetValidValue passes null through, so the row can
        /// exist without a value here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
        #endregion
        #region Navigation Properties
        /// <summary>
        /// XmlIgnore and SoapIgnore keep XML and SOAP serialization from following the Users link.
        /// DataMember keeps it for DataContract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ConfigSwapAudio_Users", "Users")]
        public Users Users
        {
            get
            {
                // Both accessors fetch the EntityReference by association name and role on each
                // call, so they work on the same reference that UsersReference returns.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigSwapAudio_Users", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigSwapAudio_Users", "Users").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Users> UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigSwapAudio_Users", "Users");
            }
            set
            {
                // Null is ignored. A non-null EntityReference goes to InitializeRelatedReference,
                // which wires in a reference such as one produced by deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigSwapAudio_Users", "Users", value);
                }
            }
        }
        /// <summary>
        /// UserParams is the collection side of FK_UserParams_ConfigSwapAudio. Adding or removing
        /// items changes which UserParams entities relate to this one.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserParams_ConfigSwapAudio", "UserParams")]
        public EntityCollection<UserParams> UserParams
        {
            get
            {
                // GetRelatedCollection returns this entity's collection for the association,
                // creating it when absent. Callers add to it directly rather than assigning a new
                // one.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserParams>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_ConfigSwapAudio", "UserParams");
            }
            set
            {
                // Assigning null is ignored. A non-null collection goes to
                // InitializeRelatedCollection instead of replacing members one by one.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserParams>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_ConfigSwapAudio", "UserParams", value);
                }
            }
        }
        #endregion
    }
}
