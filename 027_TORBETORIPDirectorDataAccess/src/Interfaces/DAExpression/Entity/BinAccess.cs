/*
 * Describes the BinAccess entity for an Entity Framework object context. Each instance is one pair
 * of UserID and BinID, which together form the entity key, plus an IsProprio flag and links to the
 * related Bin and Users entities. CreateBinAccess fills the required members through the public
 * setters, so a new object goes through the same steps as a later edit: a partial Changing hook, a
 * change report to the context, the store, a second report and a Changed hook. The navigation
 * properties keep no fields of their own; they read and write through the relationship manager
 * under the FK_BinAccess_Bin and FK_BinAccess_Users association names. DataContract with
 * IsReference=true keeps object identity during serialization, so a Bin that refers back here does
 * not cause endless nesting.
 */
#pragma warning disable 1591
#region Generated code

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {

    #region BinAccess
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="BinAccess")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class BinAccess : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new BinAccess object.
        /// </summary>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="binID">Initial value of the BinID property.</param>
        /// <param name="isProprio">Initial value of the IsProprio property.</param>
        public static BinAccess CreateBinAccess(global::System.Int32 userID, global::System.Int32 binID, global::System.Boolean isProprio)
        {
            // Members are assigned through the setters rather than the fields, so the key values
            // pass through the equality guard. For example, CreateBinAccess(0, 5, true) leaves
            // UserID at its default 0 without firing any hook, while BinID moves from 0 to 5 and
            // reports the change.
            BinAccess binAccess = new BinAccess();
            binAccess.UserID = userID;
            binAccess.BinID = binID;
            binAccess.IsProprio = isProprio;
            return binAccess;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                // The guard skips the whole body when the value is unchanged. The Entity Framework
                // refuses a change to a key member of an entity it tracks in any state other than
                // Added, so reassigning the same UserID is a quiet no-op instead of a failure.
                if (this._UserID != value)
                {
                    // The Changing hook sees the incoming value while the field still holds the
                    // old one. If no other part of this partial class implements it, the compiler
                    // removes the call.
                    OnUserIDChanging(value);
                    this.ReportPropertyChanging("UserID");
                    // For an Int32, SetValidValue hands the value back unchanged, so this is a
                    // plain store placed between the two reports.
                    this._UserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // The tracker expects each ReportPropertyChanged to follow a
                    // ReportPropertyChanging for the same name. Keep the pair around the store and
                    // in this order, or the context loses track of the change.
                    this.ReportPropertyChanged("UserID");
                    OnUserIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the first key member. It stays 0 until a setter runs with a different
        /// value.
        /// </summary>
        private global::System.Int32 _UserID;
        partial void OnUserIDChanging(global::System.Int32 value);
        partial void OnUserIDChanged();
    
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
        private global::System.Int32 _BinID;
        partial void OnBinIDChanging(global::System.Int32 value);
        partial void OnBinIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsProprio
        {
            get
            {
                return this._IsProprio;
            }
            set
            {
                // IsProprio is not part of the key, so there is no equality guard. Assigning the
                // current value still runs both hooks and both change reports.
                OnIsProprioChanging(value);
                this.ReportPropertyChanging("IsProprio");
                this._IsProprio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsProprio");
                OnIsProprioChanged();
            }
        }
        private global::System.Boolean _IsProprio;
        partial void OnIsProprioChanging(global::System.Boolean value);
        partial void OnIsProprioChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_BinAccess_Bin", "Bin")]
        public Bin Bin
        {
            get
            {
                // Value is the Bin at the other end of FK_BinAccess_Bin, or null when no Bin is
                // related to this object in the context.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bin>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BinAccess_Bin", "Bin").Value;
            }
            // Assigning Value changes the relationship through the relationship manager rather
            // than writing BinID directly. Assigning null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bin>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BinAccess_Bin", "Bin").Value = value;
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
                // Returns the EntityReference object itself, so callers can use its members, such
                // as Load and IsLoaded, instead of reading only Value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Bin>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BinAccess_Bin", "Bin");
            }
            set
            {
                // A null reference is ignored. A non-null one goes to InitializeRelatedReference,
                // which wires a reference object that was built apart from this entity, as happens
                // during deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Bin>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BinAccess_Bin", "Bin", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_BinAccess_Users", "Users")]
        public Users Users
        {
            get
            {
                // Same pattern as Bin, through the FK_BinAccess_Users association: yields the
                // related Users or null.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BinAccess_Users", "Users").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BinAccess_Users", "Users").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Users> UsersReference
        {
            get
            {
                // Returns the EntityReference for the Users end, for explicit loading or
                // inspection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BinAccess_Users", "Users");
            }
            set
            {
                // As with BinReference, null is ignored and a non-null reference is initialized
                // into the relationship manager.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BinAccess_Users", "Users", value);
                }
            }
        }

        #endregion

    }

    #endregion

}

#endregion

#pragma warning restore 1591
