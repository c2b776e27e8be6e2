/*
 * Defines an Entity Framework entity for a quick filter. It has an int key, a Guid, a required
 * name and description, and a boolean display flag, plus collections of QuickFilterParam and
 * QuickFilterQuery rows reached through their associations. Every scalar is non-nullable, so the
 * factory takes all of them, and the string setters reject null. Setters report each change to the
 * tracker around the field store. The collections come from the RelationshipManager rather than
 * from fields.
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
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="QuickFilter")]
    public partial class QuickFilter : EntityObject
    {
        /// <summary>
        /// Every scalar column is non-nullable, so all five are parameters, and the initializer
        /// runs the setters in order. For example, CreateQuickFilter(1, g, null, "d", true) assigns
        /// ID and Guid, then throws a ConstraintException at Name, and the half-built object is
        /// never returned.
        /// </summary>
        public static QuickFilter CreateQuickFilter(global::System.Int32 id, global::System.Guid guid, global::System.String name, global::System.String description, global::System.Boolean display)
        {
            return new QuickFilter
            {
                ID = id,
                Guid = guid,
                Name = name,
                Description = description,
                Display = display,
            };
        }

        /// <summary>
        /// Entity key with an equality guard. Reassigning the current value neither reports a
        /// change nor trips the tracker's rule against editing the keys of an attached entity.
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
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();

        /// <summary>
        /// Not a key, so every assignment is reported as a change, even of the same Guid.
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

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
                // The false argument makes null illegal. SetValidValue then throws a
                // ConstraintException after ReportPropertyChanging has already been raised but
                // before the field or the Changed calls are reached.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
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
                // Same non-null rule as Name: an empty string passes, and only null is rejected.
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();

        /// <summary>
        /// A bool here, unlike the string Display of QuickFilterParam.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean Display
        {
            get
            {
                return _Display;
            }
            set
            {
                OnDisplayChanging(value);
                ReportPropertyChanging("Display");
                _Display = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Display");
                OnDisplayChanged();
            }
        }
        private global::System.Boolean _Display;
        partial void OnDisplayChanging(global::System.Boolean value);
        partial void OnDisplayChanged();

        /// <summary>
        /// QuickFilterParam rows over FK_QuickFilterParam_QuickFilter. The opposite end is
        /// QuickFilterParam.QuickFilter, so adding a parameter here and pointing its QuickFilter at
        /// this filter describe the same link. Null assignments are ignored.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_QuickFilterParam_QuickFilter", "QuickFilterParam")]
        public EntityCollection<QuickFilterParam> QuickFilterParam
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QuickFilterParam>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_QuickFilterParam_QuickFilter", "QuickFilterParam");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QuickFilterParam>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_QuickFilterParam_QuickFilter", "QuickFilterParam", value);
                }
            }
        }

        /// <summary>
        /// QuickFilterQuery rows over FK_QuickFilterQuery_QuickFilter. Like the other collections,
        /// it is excluded from XML and SOAP serialization but kept for data contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_QuickFilterQuery_QuickFilter", "QuickFilterQuery")]
        public EntityCollection<QuickFilterQuery> QuickFilterQuery
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<QuickFilterQuery>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_QuickFilterQuery_QuickFilter", "QuickFilterQuery");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<QuickFilterQuery>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_QuickFilterQuery_QuickFilter", "QuickFilterQuery", value);
                }
            }
        }
    }
}
