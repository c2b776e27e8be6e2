/*
 * Defines a settings entity keyed by an integer ID, with an optional name and default value, a
 * required integer type and a global flag. It also has a navigation collection of UserSettings
 * rows linked through a named relationship. CreateSettings sets only the required members, so Name
 * and DefaultValue start null. Scalar setters follow the change-reporting pattern, with the
 * equality guard only on the key. The collection has no field of its own and is served by the
 * entity's RelationshipManager.
 */
using System;
using System.Xml.Serialization;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
 
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Settings")]
    public class Settings : EntityObject
    {
        /// <summary>
        /// A settings row needs no name to exist: only the key, type and global flag must be
        /// supplied.
        /// </summary>
        public static Settings CreateSettings(global::System.Int32 id, global::System.Int32 type, global::System.Boolean isGlobal)
        {
            Settings settings = new Settings();
            settings.ID = id;
            settings.Type = type;
            settings.IsGlobal = isGlobal;
            return settings;
        }
        private Int32 _ID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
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
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private String _Name;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Passing true permits null, matching IsNullable on the attribute. Both must
                // change together if the column becomes required.
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private String _DefaultValue;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String DefaultValue
        {
            get
            {
                return _DefaultValue;
            }
            set
            {
                ReportPropertyChanging("DefaultValue");
                _DefaultValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DefaultValue");
            }
        }
        private Int32 _Type;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 Type
        {
            get
            {
                return _Type;
            }
            set
            {
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
            }
        }
        private Boolean _IsGlobal;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Boolean IsGlobal
        {
            get
            {
                return _IsGlobal;
            }
            set
            {
                ReportPropertyChanging("IsGlobal");
                _IsGlobal = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsGlobal");
            }
        }
    
        /// <summary>
        /// Excluded from XML and SOAP serialization but kept as a DataContract member, so data
        /// contract serialization carries the related rows while XmlSerializer output leaves them
        /// out.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UserSetti__Setti__0EC32C7A", "UserSettings")]
        public EntityCollection<UserSettings> UserSettings
        {
            get
            {
                // The relationship and role strings must match the attribute above and the model,
                // or RelationshipManager cannot resolve the association at runtime.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserSettings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UserSetti__Setti__0EC32C7A", "UserSettings");
            }
            set
            {
                // A null assignment is ignored, leaving the collection the manager already holds.
                // A non-null one is handed over as the initial contents, which is how a
                // deserialized collection gets reattached.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserSettings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UserSetti__Setti__0EC32C7A", "UserSettings", value);
                }
            }
        }
    }
}
