/*
 * Defines an Entity Framework entity for one parameter of a quick filter. It has an int key, the
 * owning filter's ID as a plain column, a required name and display string, and a short type code.
 * The QuickFilter navigation resolves the owning filter through the RelationshipManager over
 * FK_QuickFilterParam_QuickFilter, the same association that QuickFilter.QuickFilterParam reads
 * from the other side. Setters notify the change tracker before and after each store, and string
 * setters reject null.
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
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="QuickFilterParam")]
    public partial class QuickFilterParam : EntityObject
    {
        /// <summary>
        /// All five scalar members are required, so all are parameters. A null name or display
        /// throws a ConstraintException during initialization, as in CreateQuickFilter.
        /// </summary>
        public static QuickFilterParam CreateQuickFilterParam(global::System.Int32 id, global::System.Int32 quickFilterID, global::System.String name, global::System.String display, global::System.Int16 type)
        {
            return new QuickFilterParam
            {
                ID = id,
                QuickFilterID = quickFilterID,
                Name = name,
                Display = display,
                Type = type,
            };
        }

        /// <summary>
        /// ID alone is the key; QuickFilterID is an ordinary column, so many parameters may share
        /// one QuickFilterID.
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
        /// Not part of the key, so it has no guard and every assignment is reported. It is a
        /// separate scalar from the QuickFilter navigation below, which reads the link through the
        /// RelationshipManager rather than from this field.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 QuickFilterID
        {
            get
            {
                return _QuickFilterID;
            }
            set
            {
                OnQuickFilterIDChanging(value);
                ReportPropertyChanging("QuickFilterID");
                _QuickFilterID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("QuickFilterID");
                OnQuickFilterIDChanged();
            }
        }
        private global::System.Int32 _QuickFilterID;
        partial void OnQuickFilterIDChanging(global::System.Int32 value);
        partial void OnQuickFilterIDChanged();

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
                // The false argument rejects null with a ConstraintException; empty text is
                // accepted.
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
        public global::System.String Display
        {
            get
            {
                return _Display;
            }
            set
            {
                OnDisplayChanging(value);
                ReportPropertyChanging("Display");
                // Display is a required string here, whereas QuickFilter.Display is a bool.
                _Display = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Display");
                OnDisplayChanged();
            }
        }
        private global::System.String _Display;
        partial void OnDisplayChanging(global::System.String value);
        partial void OnDisplayChanged();

        /// <summary>
        /// Int16, range -32768 to 32767; a wider integer has to be cast before assignment.
        /// </summary>
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 Type
        {
            get
            {
                return _Type;
            }
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private global::System.Int16 _Type;
        partial void OnTypeChanging(global::System.Int16 value);
        partial void OnTypeChanged();

        /// <summary>
        /// Many-to-one end of FK_QuickFilterParam_QuickFilter. The getter yields the related
        /// QuickFilter or null. Setting a filter is reflected by the manager in that filter's
        /// QuickFilterParam collection, and assigning null clears the link.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_QuickFilterParam_QuickFilter", "QuickFilter")]
        public QuickFilter QuickFilter
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuickFilter>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_QuickFilterParam_QuickFilter", "QuickFilter").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuickFilter>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_QuickFilterParam_QuickFilter", "QuickFilter").Value = value;
            }
        }
        /// <summary>
        /// EntityReference form for Load or EntityKey access, hidden by Browsable(false) and
        /// serialized as a DataMember; a null assignment is ignored.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<QuickFilter> QuickFilterReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<QuickFilter>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_QuickFilterParam_QuickFilter", "QuickFilter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<QuickFilter>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_QuickFilterParam_QuickFilter", "QuickFilter", value);
                }
            }
        }
    }
}
