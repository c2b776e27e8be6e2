/*
 * Maps an Entity Framework entity with a two-part integer key, an optional string value, and
 * single-valued links to a Settings entity and a Users entity. Scalar setters send each change
 * through ReportPropertyChanging and ReportPropertyChanged, so the owning object context's change
 * tracker sees it. The link properties hold no fields of their own: they read and write
 * EntityReference objects kept by the RelationshipManager. The static factory fills in the key so
 * a new instance can be added to a context.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// IsReference=true makes the data contract serializer keep object identity, so a graph where a
    /// Settings or Users object points back here is written once instead of looping.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UserSettings")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UserSettings : EntityObject
    {
        /// <summary>
        /// Sets only the two key parts, leaving Value and both links null; for example
        /// CreateUserSettings(3, 7) gives an entity keyed (3, 7) with no value.
        /// </summary>
        public static UserSettings CreateUserSettings(int settingID, int userID)
        {
            UserSettings userSettings = new UserSettings();
            userSettings.SettingID = settingID;
            userSettings.UserID = userID;
            return userSettings;
        }

        #region Primitive Properties
        
        /// <summary>
        /// SettingID and UserID both carry EntityKeyProperty=true, so the key is the pair and there
        /// is one entity per combination of setting and user.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int SettingID
        {
            get
            {
                return _SettingID;
            }
            set
            {
                // Assigning the current value skips the notifications, so only a real change is
                // reported; changing a key of an entity that a context already tracks is rejected
                // by that context.
                if (_SettingID != value)
                {
                    ReportPropertyChanging("SettingID");
                    _SettingID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SettingID");
                }
            }
        }
        private int _SettingID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                if (_UserID != value)
                {
                    ReportPropertyChanging("UserID");
                    _UserID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserID");
                }
            }
        }
        private int _UserID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                ReportPropertyChanging("Value");
                // Passing true lets null through, matching IsNullable=true. Unlike the key setters
                // there is no equality check, so assigning the same text still reports a change.
                _Value = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Value");
            }
        }
        private string _Value;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Left out of XML and SOAP serialization but included in data contract serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UserSetti__Setti__0EC32C7A", "Settings")]
        public TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Settings Settings
        {
            get
            {
                // Reads Value of the same EntityReference that SettingsReference returns, so both
                // properties are views of one relationship end. Value is null until the related
                // Settings entity is loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UserSetti__Setti__0EC32C7A", "Settings").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UserSetti__Setti__0EC32C7A", "Settings").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Settings> SettingsReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UserSetti__Setti__0EC32C7A", "Settings");
            }
            set
            {
                // A null assignment is ignored and the current reference stays; any other
                // reference is hooked into this entity's RelationshipManager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UserSetti__Setti__0EC32C7A", "Settings", value);
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UserSetti__UserI__0FB750B3", "Users")]
        public TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users Users
        {
            get
            {
                // Works like Settings above, but over the Users relationship named in the
                // attribute.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UserSetti__UserI__0FB750B3", "Users").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UserSetti__UserI__0FB750B3", "Users").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users> UsersReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UserSetti__UserI__0FB750B3", "Users");
            }
            set
            {
                // Same null rule as SettingsReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UserSetti__UserI__0FB750B3", "Users", value);
                }
            }
        }
        #endregion
    }
}
