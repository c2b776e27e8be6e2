/*
 * Defines Entity Framework entity classes for logsheet-linked media, macro commands and a pool of
 * Louth IDs. Each class derives from EntityObject, keeps its scalar values in private fields
 * behind properties that report each write to the change tracker, and reaches related entities
 * through the RelationshipManager by relationship and role name rather than through fields. Static
 * Create methods build a detached instance with every non-nullable scalar already set.
 * LogsheetRelevantMedia links to one Logsheet and one Media, holds a collection of LogsheetAsset,
 * and points at other LogsheetRelevantMedia rows through both ends of a self-relationship. Media
 * exposes the reverse side of that link as a collection, and MacroCommande is keyed by the pair
 * UserID and NumCommande.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="LogsheetRelevantMedia")]
    public partial class LogsheetRelevantMedia : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new LogsheetRelevantMedia
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="logsheetID">Initial value of the LogsheetID property.</param>
        /// <param name="mediaID">Initial value of the MediaID property.</param>
        /// <param name="isPreview">Initial value of the IsPreview property.</param>
        /// <param name="displayForPreview">Initial value of the DisplayForPreview property.</param>
        /// <param name="associationType">Initial value of the AssociationType property.</param>
        public static LogsheetRelevantMedia CreateLogsheetRelevantMedia(global::System.Int32 id, global::System.Int32 logsheetID, global::System.Int32 mediaID, global::System.Boolean isPreview, global::System.Boolean displayForPreview, global::System.Byte associationType)
        {
            // Builds a detached entity through the public setters rather than the fields, so each
            // assignment runs the same hooks and tracker notifications as any later edit; the
            // arguments are exactly the scalars mapped as non-nullable, and navigation properties
            // stay unset until the caller assigns them.
            LogsheetRelevantMedia logsheetRelevantMedia = new LogsheetRelevantMedia();
            // The key setter acts only when the value differs from the field, so with id = 0
            // nothing runs: the new instance's _ID is already 0, the guard sees equal values, and
            // no change is reported.
            logsheetRelevantMedia.ID = id;
            logsheetRelevantMedia.LogsheetID = logsheetID;
            logsheetRelevantMedia.MediaID = mediaID;
            logsheetRelevantMedia.IsPreview = isPreview;
            logsheetRelevantMedia.DisplayForPreview = displayForPreview;
            // AssociationType is a byte, so it holds 0 to 255; a caller holding an int must narrow
            // it before calling, since the parameter type allows nothing wider.
            logsheetRelevantMedia.AssociationType = associationType;
            return logsheetRelevantMedia;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ID
        {
            get
            {
                // Reads return the field directly; the change tracker is never told about reads,
                // only about writes.
                return _ID;
            }
            set
            {
                // This equality guard appears on key properties only: assigning the current key
                // again calls no hooks and reports nothing, whereas each non-key setter in these
                // classes reports a change even when the value is the same.
                if (_ID != value)
                {
                    // The changing hook runs while _ID still holds the old value, so an
                    // implementation can compare old and new; if no partial class part implements
                    // it, the C# compiler drops this call together with the evaluation of its
                    // argument.
                    OnIDChanging(value);
                    // ReportPropertyChanging has to run before the field is overwritten so the
                    // change tracker can capture the original value; moving it below the
                    // assignment would leave the tracker with only the new value.
                    ReportPropertyChanging("ID");
                    // For a value type such as Int32, SetValidValue hands the value back
                    // unchanged; it is called so every property follows one pattern, and for
                    // strings it is where nullability is enforced.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // ReportPropertyChanged lets the tracker mark the property modified and raises
                    // PropertyChanged, so bindings and listeners see the new value only after the
                    // field already holds it.
                    ReportPropertyChanged("ID");
                    // The changed hook runs last, after both tracker calls, so an implementation
                    // sees the committed value and the tracker's updated state.
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; a new instance holds 0 here until a setter or the
        /// factory assigns a different value.
        /// </summary>
        private global::System.Int32 _ID;
        /// <summary>
        /// Partial hook declarations give another part of this partial class a place to validate or
        /// react to a change; without an implementation they compile to nothing.
        /// </summary>
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 LogsheetID
        {
            get
            {
                return _LogsheetID;
            }
            set
            {
                // Unlike the key, LogsheetID has no equality guard, so writing the value it
                // already holds still runs both hooks and both tracker notifications and can mark
                // the property modified.
                OnLogsheetIDChanging(value);
                ReportPropertyChanging("LogsheetID");
                // This scalar holds the foreign-key value for the owning Logsheet, while the
                // Logsheet navigation property reaches that row through the relationship manager;
                // neither setter in this class writes the other.
                _LogsheetID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LogsheetID");
                OnLogsheetIDChanged();
            }
        }
        private global::System.Int32 _LogsheetID;
        partial void OnLogsheetIDChanging(global::System.Int32 value);
        partial void OnLogsheetIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 MediaID
        {
            get
            {
                return _MediaID;
            }
            set
            {
                OnMediaIDChanging(value);
                ReportPropertyChanging("MediaID");
                // MediaID is the scalar counterpart of the Media navigation property further down;
                // as with LogsheetID, the two are written through separate paths in this class.
                _MediaID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MediaID");
                OnMediaIDChanged();
            }
        }
        private global::System.Int32 _MediaID;
        partial void OnMediaIDChanging(global::System.Int32 value);
        partial void OnMediaIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean IsPreview
        {
            get
            {
                return _IsPreview;
            }
            set
            {
                OnIsPreviewChanging(value);
                ReportPropertyChanging("IsPreview");
                // Booleans need no validation, so SetValidValue passes the value through; the
                // hooks and notifications still run on every write, even for an unchanged flag.
                _IsPreview = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsPreview");
                OnIsPreviewChanged();
            }
        }
        private global::System.Boolean _IsPreview;
        partial void OnIsPreviewChanging(global::System.Boolean value);
        partial void OnIsPreviewChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean DisplayForPreview
        {
            get
            {
                return _DisplayForPreview;
            }
            set
            {
                OnDisplayForPreviewChanging(value);
                ReportPropertyChanging("DisplayForPreview");
                // DisplayForPreview follows the same unguarded pattern as IsPreview, so a caller
                // that sets both flags runs two full hook and notification cycles.
                _DisplayForPreview = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DisplayForPreview");
                OnDisplayForPreviewChanged();
            }
        }
        private global::System.Boolean _DisplayForPreview;
        partial void OnDisplayForPreviewChanging(global::System.Boolean value);
        partial void OnDisplayForPreviewChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte AssociationType
        {
            get
            {
                return _AssociationType;
            }
            set
            {
                OnAssociationTypeChanging(value);
                ReportPropertyChanging("AssociationType");
                // Every byte value is accepted; the only limit is the 0 to 255 range the type
                // imposes, and no further check is made here.
                _AssociationType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssociationType");
                OnAssociationTypeChanged();
            }
        }
        private global::System.Byte _AssociationType;
        partial void OnAssociationTypeChanging(global::System.Byte value);
        partial void OnAssociationTypeChanged();
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EventReleventMedia_Event", "Logsheet")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Logsheet Logsheet
        {
            get
            {
                // Looks up the reference end by the relationship name qualified with the model
                // namespace plus the target role name; both strings must match the model metadata
                // exactly, and Value may be null when no Logsheet has been loaded or attached for
                // this row.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventReleventMedia_Event", "Logsheet").Value;
            }
            // Writing Value changes the relationship itself, so assigning null here clears the
            // link to the Logsheet, unlike the LogsheetReference setter below, which ignores null.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventReleventMedia_Event", "Logsheet").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Logsheet> LogsheetReference
        {
            get
            {
                // Returns the EntityReference object itself, through which a caller can Load the
                // Logsheet or read its EntityKey without fetching it; Browsable(false) hides it
                // from property grids while DataMember keeps it in DataContract serialization.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventReleventMedia_Event", "Logsheet");
            }
            set
            {
                // A null assignment is ignored and the existing reference is kept; a non-null one
                // is passed to InitializeRelatedReference, which is how a DataContract
                // deserializer restores this data member.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventReleventMedia_Event", "Logsheet", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogsheetAsset_LogsheetRelevantMedia", "LogsheetAsset")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetAsset> LogsheetAsset
        {
            get
            {
                // Returns the live EntityCollection of LogsheetAsset rows for this relationship;
                // adding or removing items changes the relationship, and it holds only rows loaded
                // or attached, not every matching row in the store.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetAsset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogsheetAsset_LogsheetRelevantMedia", "LogsheetAsset");
            }
            set
            {
                // As with the reference setters, null is ignored; a non-null collection is
                // registered through InitializeRelatedCollection, the path used when a serializer
                // restores this data member.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetAsset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogsheetAsset_LogsheetRelevantMedia", "LogsheetAsset", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EventReleventMedia_VirMedia", "Media")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Media Media
        {
            get
            {
                // Media is the reference end of FK_EventReleventMedia_VirMedia, whose other end is
                // the Media.LogsheetRelevantMedia collection, so for tracked entities setting one
                // side shows up on the other; because every class is a DataContract with
                // IsReference=true, such cycles serialize as references rather than looping.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Media>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventReleventMedia_VirMedia", "Media").Value;
            }
            // Setting Value to null removes the link to Media, while the MediaID scalar above
            // keeps whatever value it held, since this setter does not write it.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Media>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventReleventMedia_VirMedia", "Media").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Media> MediaReference
        {
            get
            {
                // Uses the same relationship and role strings as the Media property; they must
                // stay identical in both places, or the two properties would bind to different
                // relationship ends.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Media>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventReleventMedia_VirMedia", "Media");
            }
            set
            {
                // Null is ignored here as well, so a caller cannot clear the Media link through
                // this property; assigning null to Media is the way to clear it.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.Media>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventReleventMedia_VirMedia", "Media", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogsheetRelevantMedia_LogsheetRelevantMedia", "LogsheetRelevantMedia1")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetRelevantMedia LogsheetRelevantMedia1
        {
            get
            {
                // Self-relationship: this property uses the role named LogsheetRelevantMedia1, one
                // of the two ends of FK_LogsheetRelevantMedia_LogsheetRelevantMedia, so it reaches
                // another row of this same entity type.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogsheetRelevantMedia_LogsheetRelevantMedia", "LogsheetRelevantMedia1").Value;
            }
            // Assigning a LogsheetRelevantMedia here sets the row at the LogsheetRelevantMedia1
            // end; assigning this same instance would relate the row to itself, since no check
            // forbids that.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogsheetRelevantMedia_LogsheetRelevantMedia", "LogsheetRelevantMedia1").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetRelevantMedia> LogsheetRelevantMedia1Reference
        {
            get
            {
                // Returns the EntityReference for the LogsheetRelevantMedia1 role, through which a
                // caller can Load the related row or read its key.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogsheetRelevantMedia_LogsheetRelevantMedia", "LogsheetRelevantMedia1");
            }
            set
            {
                // Null is ignored; a non-null reference is registered for the
                // LogsheetRelevantMedia1 role only and leaves the other role's reference
                // untouched.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogsheetRelevantMedia_LogsheetRelevantMedia", "LogsheetRelevantMedia1", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogsheetRelevantMedia_LogsheetRelevantMedia", "LogsheetRelevantMedia")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetRelevantMedia LogsheetRelevantMedia2
        {
            get
            {
                // Second end of the same self-relationship: the property is named
                // LogsheetRelevantMedia2 but its role string is LogsheetRelevantMedia, so code
                // that addresses the relationship by role name must use that string, not the
                // property name.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogsheetRelevantMedia_LogsheetRelevantMedia", "LogsheetRelevantMedia").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogsheetRelevantMedia_LogsheetRelevantMedia", "LogsheetRelevantMedia").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetRelevantMedia> LogsheetRelevantMedia2Reference
        {
            get
            {
                // The role string here must match the one used by LogsheetRelevantMedia2 above,
                // otherwise the property and its reference would point at different ends of the
                // self-relationship.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogsheetRelevantMedia_LogsheetRelevantMedia", "LogsheetRelevantMedia");
            }
            set
            {
                // Null is ignored, matching the other Reference setters; only a non-null reference
                // reaches InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogsheetRelevantMedia_LogsheetRelevantMedia", "LogsheetRelevantMedia", value);
                }
            }
        }
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="LouthIdPool")]
    public partial class LouthIdPool : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new LouthIdPool
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="louthID">Initial value of the LouthID property.</param>
        public static LouthIdPool CreateLouthIdPool(global::System.Int32 id, global::System.String louthID)
        {
            // Only the key and LouthID are required; a null louthID makes the LouthID setter
            // throw, so the factory fails instead of returning a half-built entity.
            LouthIdPool louthIdPool = new LouthIdPool();
            louthIdPool.ID = id;
            louthIdPool.LouthID = louthID;
            return louthIdPool;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Same key guard as the other entities: assigning the current ID again runs no
                // hooks and reports no change.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String LouthID
        {
            get
            {
                return _LouthID;
            }
            set
            {
                OnLouthIDChanging(value);
                ReportPropertyChanging("LouthID");
                // The false argument declares LouthID non-nullable, so SetValidValue throws on
                // null before the field is written and the old value stays in place; any non-null
                // string is accepted without further checks.
                _LouthID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LouthID");
                OnLouthIDChanged();
            }
        }
        /// <summary>
        /// Holds the current LouthID; it is null only on an instance built with new and not yet
        /// assigned, since the setter rejects null.
        /// </summary>
        private global::System.String _LouthID;
        partial void OnLouthIDChanging(global::System.String value);
        partial void OnLouthIDChanged();
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="MacroCommande")]
    public partial class MacroCommande : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new MacroCommande
        /// </summary>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="numCommande">Initial value of the NumCommande property.</param>
        /// <param name="actionType">Initial value of the ActionType property.</param>
        /// <param name="xMLCommande">Initial value of the XMLCommande property.</param>
        public static MacroCommande CreateMacroCommande(global::System.Int32 userID, global::System.Int32 numCommande, global::System.Byte actionType, global::System.String xMLCommande)
        {
            // UserID and NumCommande together form the composite key; ActionType and XMLCommande
            // are the remaining non-nullable values the factory has to set.
            MacroCommande macroCommande = new MacroCommande();
            macroCommande.UserID = userID;
            macroCommande.NumCommande = numCommande;
            macroCommande.ActionType = actionType;
            macroCommande.XMLCommande = xMLCommande;
            return macroCommande;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                // Each half of the composite key has its own guard, so changing UserID leaves
                // NumCommande as it was; identity is the pair, so keys (5, 1) and (5, 2) name two
                // different rows.
                if (_UserID != value)
                {
                    OnUserIDChanging(value);
                    ReportPropertyChanging("UserID");
                    _UserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserID");
                    OnUserIDChanged();
                }
            }
        }
        private global::System.Int32 _UserID;
        partial void OnUserIDChanging(global::System.Int32 value);
        partial void OnUserIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 NumCommande
        {
            get
            {
                return _NumCommande;
            }
            set
            {
                // Same equality guard as UserID: rewriting the current NumCommande runs no hooks,
                // while a new number is reported as a change to this part of the key.
                if (_NumCommande != value)
                {
                    OnNumCommandeChanging(value);
                    ReportPropertyChanging("NumCommande");
                    _NumCommande = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("NumCommande");
                    OnNumCommandeChanged();
                }
            }
        }
        private global::System.Int32 _NumCommande;
        partial void OnNumCommandeChanging(global::System.Int32 value);
        partial void OnNumCommandeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte ActionType
        {
            get
            {
                return _ActionType;
            }
            set
            {
                OnActionTypeChanging(value);
                ReportPropertyChanging("ActionType");
                // ActionType is a byte, so 0 to 255 is the full accepted range; the setter applies
                // no other check.
                _ActionType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ActionType");
                OnActionTypeChanged();
            }
        }
        private global::System.Byte _ActionType;
        partial void OnActionTypeChanging(global::System.Byte value);
        partial void OnActionTypeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String XMLCommande
        {
            get
            {
                return _XMLCommande;
            }
            set
            {
                OnXMLCommandeChanging(value);
                ReportPropertyChanging("XMLCommande");
                // XMLCommande is non-nullable, so SetValidValue throws on null before the field
                // changes; it checks only for null and not whether the text is well-formed XML.
                _XMLCommande = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("XMLCommande");
                OnXMLCommandeChanged();
            }
        }
        private global::System.String _XMLCommande;
        partial void OnXMLCommandeChanging(global::System.String value);
        partial void OnXMLCommandeChanged();
        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Media")]
    public partial class Media : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new Media
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="insertedDate">Initial value of the InsertedDate property.</param>
        public static Media CreateMedia(global::System.Int32 id, global::System.DateTime insertedDate)
        {
            // Only ID and InsertedDate are required; Name and Description stay null unless set
            // afterwards, which their nullable mapping allows.
            Media media = new Media();
            media.ID = id;
            media.InsertedDate = insertedDate;
            return media;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                // The true argument marks Name as nullable, so null is stored as is and raises no
                // exception, unlike the non-nullable strings of LouthIdPool and MacroCommande.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                // Description uses the same nullable setting as Name, so clearing it with null is
                // valid and still runs the full notification cycle.
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime InsertedDate
        {
            get
            {
                return _InsertedDate;
            }
            set
            {
                OnInsertedDateChanging(value);
                ReportPropertyChanging("InsertedDate");
                // DateTime is a value type, so SetValidValue returns it unchanged, including its
                // Kind; any conversion of the time has to happen before this setter.
                _InsertedDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InsertedDate");
                OnInsertedDateChanged();
            }
        }
        /// <summary>
        /// A Media built with new rather than CreateMedia keeps DateTime.MinValue here until
        /// InsertedDate is assigned, since that is the field's default.
        /// </summary>
        private global::System.DateTime _InsertedDate;
        partial void OnInsertedDateChanging(global::System.DateTime value);
        partial void OnInsertedDateChanged();
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EventReleventMedia_VirMedia", "LogsheetRelevantMedia")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetRelevantMedia> LogsheetRelevantMedia
        {
            get
            {
                // Returns the LogsheetRelevantMedia rows whose Media reference points at this row,
                // the reverse end of LogsheetRelevantMedia.Media; it holds only rows loaded or
                // attached to the same context.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventReleventMedia_VirMedia", "LogsheetRelevantMedia");
            }
            set
            {
                // Null is ignored; a non-null collection is registered through
                // InitializeRelatedCollection, the path used when this data member is restored by
                // deserialization.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventReleventMedia_VirMedia", "LogsheetRelevantMedia", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Media_VirMedia", "MediaItem")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.MediaItem> MediaItem
        {
            get
            {
                // Collection of MediaItem rows on the many end of FK_Media_VirMedia, with this
                // Media as the single end; XmlIgnore and SoapIgnore keep it out of XML and SOAP
                // output, while DataMember keeps it in DataContract serialization.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.MediaItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_VirMedia", "MediaItem");
            }
            set
            {
                // As with the other collection setters, a null value leaves the current collection
                // in place rather than clearing the relationship.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<global::TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity.MediaItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_VirMedia", "MediaItem", value);
                }
            }
        }
        #endregion

    }
}
