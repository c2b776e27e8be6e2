/*
 * Maps one Layout row for Entity Framework's object services. It has seven scalar columns and two
 * collections of related LayoutAccess and LayoutForm entities. Each scalar setter runs the
 * Changing hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged and Changed hook in
 * that order, so the change tracker sees the old value before it is replaced. The LayoutAccess
 * collection is the other end of the relationship that LayoutAccess.Layout reads, so a link made
 * from either side appears on both. Collections are not stored in fields; each access asks the
 * inherited relationship manager by relationship and role name.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Usings

    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    #endregion Usings

    /// <summary>
    /// <para>EntityType name='Layout'.</para>
    /// <para>Namespace name='DAExpression'.</para>
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Layout")]
    public partial class Layout : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create an instance of Layout class.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="isFixed">Initial value of the IsFixed property.</param>
        public static Layout CreateLayout(global::System.Int32 id, global::System.String name, global::System.Boolean isFixed)
        {
            // Sets the three non-nullable columns; Type, Icon, ButtonColour, Description and Date
            // remain null. Because Name goes through its setter, the factory applies the same
            // validation as any later write of Name.
            Layout layout = new Layout();
            layout.ID = id;
            layout.Name = name;
            layout.IsFixed = isFixed;
            return layout;
        }

        #endregion Factory Method

        #region Primitive Properties

        /// <summary>
        /// There are no comments for Property ID in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // ID is the key, so an unchanged value skips the hooks and notifications entirely.
                // For example, CreateLayout(0, ...) raises nothing for ID, because _ID already
                // holds 0.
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
        /// There are no comments for Property Type in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Byte> Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // Type is a nullable byte. Like every non-key scalar here, it reports a change on
                // every write, even an unchanged one.
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private global::System.Nullable<global::System.Byte> _Type;
        partial void OnTypeChanging(global::System.Nullable<global::System.Byte> value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// There are no comments for Property Icon in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Byte[] Icon
        {
            get
            {
                // Unlike the other getters, the byte array getter passes the field through
                // StructuralObject.GetValidValue instead of returning it directly.
                return StructuralObject.GetValidValue(_Icon);
            }
            set
            {
                OnIconChanging(value);
                ReportPropertyChanging("Icon");
                // The second argument, true, marks Icon as nullable for this validation, which
                // matches IsNullable=true on the property.
                _Icon = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Icon");
                OnIconChanged();
            }
        }
        private global::System.Byte[] _Icon;
        partial void OnIconChanging(global::System.Byte[] value);
        partial void OnIconChanged();
    
        /// <summary>
        /// There are no comments for Property Name in the schema.
        /// </summary>
        [DataMember()]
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
                // The false argument matches IsNullable=false on Name, so SetValidValue rejects a
                // null name instead of storing it.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// There are no comments for Property ButtonColour in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> ButtonColour
        {
            get
            {
                return _ButtonColour;
            }
            set
            {
                OnButtonColourChanging(value);
                ReportPropertyChanging("ButtonColour");
                // ButtonColour is stored as a nullable Int32. This class attaches no meaning to
                // the number and passes it through unchanged.
                _ButtonColour = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ButtonColour");
                OnButtonColourChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _ButtonColour;
        partial void OnButtonColourChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnButtonColourChanged();
    
        /// <summary>
        /// There are no comments for Property IsFixed in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean IsFixed
        {
            get
            {
                return _IsFixed;
            }
            set
            {
                OnIsFixedChanging(value);
                ReportPropertyChanging("IsFixed");
                // IsFixed is non-nullable, so a Layout built without the factory holds false until
                // a caller sets it.
                _IsFixed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsFixed");
                OnIsFixedChanged();
            }
        }
        private global::System.Boolean _IsFixed;
        partial void OnIsFixedChanging(global::System.Boolean value);
        partial void OnIsFixedChanged();
    
        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [DataMember()]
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
                // The true argument allows a null Description, unlike Name.
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// There are no comments for Property Date in the schema.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> Date
        {
            get
            {
                return _Date;
            }
            set
            {
                OnDateChanging(value);
                ReportPropertyChanging("Date");
                // Date is nullable and is stored as given; this setter makes no time-zone or Kind
                // adjustment.
                _Date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Date");
                OnDateChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _Date;
        partial void OnDateChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnDateChanged();

        #endregion Primitive Properties

        #region Navigation Properties

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LayOutAccess_LayOut1", "LayoutAccess")]
        public EntityCollection<LayoutAccess> LayoutAccess
        {
            get
            {
                // Returns the live EntityCollection of FK_LayOutAccess_LayOut1, with this Layout
                // in the Layout role. It may be empty until it is loaded. Adding a LayoutAccess
                // here makes this Layout that item's Layout.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LayoutAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutAccess_LayOut1", "LayoutAccess");
            }
            set
            {
                // A null collection assignment is ignored. A non-null one is adopted through
                // InitializeRelatedCollection, which is the path a deserialized collection takes
                // through this DataMember setter.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LayoutAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutAccess_LayOut1", "LayoutAccess", value);
                }
            }
        }

        /// <summary>
        /// No Documentation Found.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LayOutForm_LayOut", "LayoutForm")]
        public EntityCollection<LayoutForm> LayoutForm
        {
            get
            {
                // Same pattern for FK_LayOutForm_LayOut. The contents of LayoutForm entities are
                // not read anywhere in this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LayoutForm>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutForm_LayOut", "LayoutForm");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LayoutForm>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayOutForm_LayOut", "LayoutForm", value);
                }
            }
        }
        #endregion
    }
}
