/*
 * Describes the CdmManagement entity, keyed by SourceItemID and linked to one SourceItem through
 * the FK_CdmManagement_SourceItem association. Apart from the key, it holds a nullable Int32,
 * CdmManaging, and a nullable DateTime, WatchDogManaging. CreateCdmManagement takes only the key,
 * so both optional members start null. The scalar setters report every change to the object
 * context between a pair of partial hooks, and the navigation members go through the relationship
 * manager instead of fields.
 */
#pragma warning disable 1591
#region Generated code

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {
    
    #region CdmManagement
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="CdmManagement")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class CdmManagement : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new CdmManagement object.
        /// </summary>
        /// <param name="sourceItemID">Initial value of the SourceItemID property.</param>
        public static CdmManagement CreateCdmManagement(global::System.Int32 sourceItemID)
        {
            // Only the key is required. For example, CreateCdmManagement(9) yields SourceItemID 9
            // with CdmManaging and WatchDogManaging both null.
            CdmManagement cdmManagement = new CdmManagement();
            cdmManagement.SourceItemID = sourceItemID;
            return cdmManagement;
        }
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> CdmManaging
        {
            get
            {
                return this._CdmManaging;
            }
            set
            {
                // Not a key member, so there is no equality guard. Every assignment, including
                // null over null, runs the hooks and both reports.
                OnCdmManagingChanging(value);
                this.ReportPropertyChanging("CdmManaging");
                // Nullable Int32: null is a valid value, and SetValidValue returns the value
                // unchanged.
                this._CdmManaging = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CdmManaging");
                OnCdmManagingChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _CdmManaging;
        partial void OnCdmManagingChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnCdmManagingChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> WatchDogManaging
        {
            get
            {
                return this._WatchDogManaging;
            }
            set
            {
                // WatchDogManaging is a nullable DateTime, handled like CdmManaging. Null means no
                // time is recorded, and the setter does not check the date.
                OnWatchDogManagingChanging(value);
                this.ReportPropertyChanging("WatchDogManaging");
                this._WatchDogManaging = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WatchDogManaging");
                OnWatchDogManagingChanged();
            }
        }
        /// <summary>
        /// Starts null, because the factory never assigns it.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _WatchDogManaging;
        partial void OnWatchDogManagingChanging(global::System.Nullable<global::System.DateTime> value);
        partial void OnWatchDogManagingChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SourceItemID
        {
            get
            {
                return this._SourceItemID;
            }
            set
            {
                // SourceItemID is the key. An unchanged value skips everything, and the context
                // refuses a new key on a tracked entity that is not in the Added state.
                if (this._SourceItemID != value)
                {
                    OnSourceItemIDChanging(value);
                    this.ReportPropertyChanging("SourceItemID");
                    this._SourceItemID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("SourceItemID");
                    OnSourceItemIDChanged();
                }
            }
        }
        /// <summary>
        /// Default 0 until the factory or a caller sets a different value.
        /// </summary>
        private global::System.Int32 _SourceItemID;
        partial void OnSourceItemIDChanging(global::System.Int32 value);
        partial void OnSourceItemIDChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_CdmManagement_SourceItem", "SourceItem")]
        public SourceItem SourceItem
        {
            get
            {
                // Value is the SourceItem related through FK_CdmManagement_SourceItem, or null
                // when none is related in the context.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CdmManagement_SourceItem", "SourceItem").Value;
            }
            // Assigning Value relinks this row through the relationship manager. Assigning null
            // removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CdmManagement_SourceItem", "SourceItem").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<SourceItem> SourceItemReference
        {
            get
            {
                // Returns the EntityReference itself, so callers can load or inspect the
                // SourceItem relationship explicitly.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CdmManagement_SourceItem", "SourceItem");
            }
            set
            {
                // A null reference is ignored. A non-null one is wired in with
                // InitializeRelatedReference, as happens when a deserialized reference object is
                // attached.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<SourceItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CdmManagement_SourceItem", "SourceItem", value);
                }
            }
        }

        #endregion

    }

    #endregion

}

#endregion

#pragma warning restore 1591
