/*
 * Describes the BinElem entity, which ties an element to a bin. Its key is the triple of BinID,
 * ElemID and ElemType, so one ElemID may appear in a bin once for each distinct ElemType byte.
 * Besides the key it carries CreationOrder, an optional UserOrder and a PostProcessStatus byte,
 * and it reaches its Bin through the FK_ElemBin_BinID association. CreateBinElem sets every
 * non-nullable member through the setters and leaves UserOrder null. Each setter wraps the store
 * in a partial Changing hook and ReportPropertyChanging before it, and ReportPropertyChanged and a
 * Changed hook after it. Only the key setters skip the whole sequence when the value is unchanged.
 */
#pragma warning disable 1591
#region Generated code

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {

    #region BinElem
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="BinElem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class BinElem : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new BinElem object.
        /// </summary>
        /// <param name="binID">Initial value of the BinID property.</param>
        /// <param name="elemID">Initial value of the ElemID property.</param>
        /// <param name="elemType">Initial value of the ElemType property.</param>
        /// <param name="creationOrder">Initial value of the CreationOrder property.</param>
        /// <param name="postProcessStatus">Initial value of the PostProcessStatus property.</param>
        public static BinElem CreateBinElem(global::System.Int32 binID, global::System.Int32 elemID, global::System.Byte elemType, global::System.Int32 creationOrder, global::System.Byte postProcessStatus)
        {
            // Example: CreateBinElem(7, 12, 2, 1, 0) sets BinID 7, ElemID 12 and ElemType 2, and
            // each of these key setters fires because the value differs from the default 0.
            // CreationOrder 1 and PostProcessStatus 0 also fire, the latter even though 0 equals
            // its default, because those setters have no guard.
            BinElem binElem = new BinElem();
            binElem.BinID = binID;
            binElem.ElemID = elemID;
            binElem.ElemType = elemType;
            binElem.CreationOrder = creationOrder;
            binElem.PostProcessStatus = postProcessStatus;
            return binElem;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 BinID
        {
            get
            {
                return this._BinID;
            }
            set
            {
                // Key guard: an unchanged BinID never reaches the context. The context rejects a
                // new key value on a tracked entity that is not in the Added state, so a different
                // value is only accepted before the entity is saved.
                if (this._BinID != value)
                {
                    OnBinIDChanging(value);
                    this.ReportPropertyChanging("BinID");
                    this._BinID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("BinID");
                    OnBinIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the first key member. Key members start at 0 until a setter assigns a
        /// different value.
        /// </summary>
        private global::System.Int32 _BinID;
        partial void OnBinIDChanging(global::System.Int32 value);
        partial void OnBinIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ElemID
        {
            get
            {
                return this._ElemID;
            }
            set
            {
                // Same guard as BinID. Only a different ElemID runs the hooks and reports, and the
                // key-change rule of the context applies.
                if (this._ElemID != value)
                {
                    OnElemIDChanging(value);
                    this.ReportPropertyChanging("ElemID");
                    this._ElemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ElemID");
                    OnElemIDChanged();
                }
            }
        }
        private global::System.Int32 _ElemID;
        partial void OnElemIDChanging(global::System.Int32 value);
        partial void OnElemIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte ElemType
        {
            get
            {
                return this._ElemType;
            }
            set
            {
                // ElemType is a Byte, so it ranges from 0 to 255. Because it is part of the key,
                // it is compared before anything runs, just like BinID and ElemID.
                if (this._ElemType != value)
                {
                    OnElemTypeChanging(value);
                    this.ReportPropertyChanging("ElemType");
                    this._ElemType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ElemType");
                    OnElemTypeChanged();
                }
            }
        }
        /// <summary>
        /// Default byte 0 is stored until a different ElemType is assigned.
        /// </summary>
        private global::System.Byte _ElemType;
        partial void OnElemTypeChanging(global::System.Byte value);
        partial void OnElemTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CreationOrder
        {
            get
            {
                return this._CreationOrder;
            }
            // CreationOrder is not part of the key. Every assignment, repeated or not, runs both
            // hooks and both reports.
            set
            {
                OnCreationOrderChanging(value);
                this.ReportPropertyChanging("CreationOrder");
                this._CreationOrder = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreationOrder");
                OnCreationOrderChanged();
            }
        }
        private global::System.Int32 _CreationOrder;
        partial void OnCreationOrderChanging(global::System.Int32 value);
        partial void OnCreationOrderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UserOrder
        {
            get
            {
                return this._UserOrder;
            }
            // UserOrder is the only nullable scalar here. Null is a valid value that SetValidValue
            // returns unchanged, and CreateBinElem never sets it, so a new element starts with
            // null.
            set
            {
                OnUserOrderChanging(value);
                this.ReportPropertyChanging("UserOrder");
                this._UserOrder = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserOrder");
                OnUserOrderChanged();
            }
        }
        /// <summary>
        /// Nullable backing store. HasValue stays false until some caller assigns a number.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _UserOrder;
        partial void OnUserOrderChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnUserOrderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte PostProcessStatus
        {
            get
            {
                return this._PostProcessStatus;
            }
            // PostProcessStatus is a non-nullable Byte from 0 to 255 with no guard. Every
            // assignment is reported to the context.
            set
            {
                OnPostProcessStatusChanging(value);
                this.ReportPropertyChanging("PostProcessStatus");
                this._PostProcessStatus = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PostProcessStatus");
                OnPostProcessStatusChanged();
            }
        }
        private global::System.Byte _PostProcessStatus;
        partial void OnPostProcessStatusChanging(global::System.Byte value);
        partial void OnPostProcessStatusChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ElemBin_BinID", "Bin")]
        public Bin Bin
        {
            get
            {
                // Value is the Bin at the other end of FK_ElemBin_BinID, or null when no Bin is
                // related in the context.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bin>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemBin_BinID", "Bin").Value;
            }
            // Writing Value changes the relationship through the relationship manager. Assigning
            // null removes the link to the Bin.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bin>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemBin_BinID", "Bin").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Bin> BinReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can load or inspect the Bin
                // relationship explicitly.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bin>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemBin_BinID", "Bin");
            }
            set
            {
                // A null reference is ignored. A non-null one goes to InitializeRelatedReference
                // to wire a reference object built apart from this entity, such as one produced
                // during deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Bin>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ElemBin_BinID", "Bin", value);
                }
            }
        }

        #endregion

    }

    #endregion

}

#endregion

#pragma warning restore 1591
