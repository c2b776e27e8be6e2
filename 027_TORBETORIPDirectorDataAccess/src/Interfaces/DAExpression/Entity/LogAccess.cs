/*
 * Five Entity Framework entity classes sit here, each a partial class derived from EntityObject
 * with a static factory, scalar properties backed by private fields and, for three of them,
 * navigation properties served by the relationship manager. Every scalar setter runs the same
 * steps in order: a partial Changing hook, ReportPropertyChanging, assignment through
 * StructuralObject.SetValidValue, ReportPropertyChanged, then a partial Changed hook, so an
 * attached context's change tracker sees each write. Key setters skip all of it when the value is
 * unchanged; non-key setters do not. Factories set only non-nullable members, so nullable ones
 * start out null.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="LogAccess")]
    public partial class LogAccess : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new LogAccess object.
        /// </summary>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="logID">Initial value of the LogID property.</param>
        /// <param name="isProprio">Initial value of the IsProprio property.</param>
        public static LogAccess CreateLogAccess(global::System.Int32 userID, global::System.Int32 logID, global::System.Boolean isProprio)
        {
            // The object is built with the parameterless constructor and filled through the public
            // setters rather than the fields, so the change hooks and notifications run for each
            // value. Because the key fields start at zero, a zero key argument is skipped by the
            // equality check: CreateLogAccess(0, 5, true) leaves UserID at 0 without any
            // notification, sets LogID to 5 with notification, and reports IsProprio regardless.
            LogAccess logAccess = new LogAccess();
            logAccess.UserID = userID;
            logAccess.LogID = logID;
            logAccess.IsProprio = isProprio;
            return logAccess;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 UserID
        {
            // Returns the backing field directly; reading has no side effects and does not touch
            // the change tracker.
            get
            {
                return _UserID;
            }
            set
            {
                // UserID is a key member, so the whole notify-and-assign sequence is skipped when
                // the value is unchanged. Assigning the same key again therefore neither runs the
                // partial hooks nor reports a change.
                if (_UserID != value)
                {
                    // The Changing hook runs first and receives the new value while the field
                    // still holds the old one. If it throws, nothing is reported and the field
                    // keeps its old value.
                    OnUserIDChanging(value);
                    // The tracker must be told before the field changes, because
                    // ReportPropertyChanging is where the entity's original value is captured for
                    // a later save.
                    ReportPropertyChanging("UserID");
                    // For a non-nullable Int32, SetValidValue hands the value back unchanged; it
                    // is used here only to keep the pattern uniform with the string and nullable
                    // members.
                    _UserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Reported after the assignment so listeners that read UserID see the new
                    // value.
                    ReportPropertyChanged("UserID");
                    // The Changed hook runs last, once the field and the tracker both reflect the
                    // new value.
                    OnUserIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for UserID; starts at 0 until the setter or a materializing query assigns
        /// it.
        /// </summary>
        private global::System.Int32 _UserID;
        /// <summary>
        /// Partial hook with no body here; if no other part of this partial class implements it, C#
        /// discards the call, so adding an implementation elsewhere is the way to validate or react
        /// to key changes.
        /// </summary>
        partial void OnUserIDChanging(global::System.Int32 value);
        partial void OnUserIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 LogID
        {
            // Together with UserID this forms the composite key of LogAccess, as both carry
            // EntityKeyProperty=true.
            get
            {
                return _LogID;
            }
            set
            {
                // Same unchanged-value short circuit as UserID, so setting LogID to its current
                // value is a no-op.
                if (_LogID != value)
                {
                    // Hook order matches UserID: hook, report, assign, report, hook.
                    OnLogIDChanging(value);
                    ReportPropertyChanging("LogID");
                    _LogID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogID");
                    OnLogIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for LogID, defaulting to 0.
        /// </summary>
        private global::System.Int32 _LogID;
        partial void OnLogIDChanging(global::System.Int32 value);
        partial void OnLogIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean IsProprio
        {
            // Plain read of the backing field.
            get
            {
                return _IsProprio;
            }
            set
            {
                // IsProprio is not a key, so there is no equality check: assigning false to a
                // field that is already false still runs both hooks and both reports, and the
                // tracker is told of a change.
                OnIsProprioChanging(value);
                ReportPropertyChanging("IsProprio");
                // For a Boolean, SetValidValue passes the value straight through.
                _IsProprio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsProprio");
                OnIsProprioChanged();
            }
        }
        /// <summary>
        /// Backing store for IsProprio; false until set.
        /// </summary>
        private global::System.Boolean _IsProprio;
        partial void OnIsProprioChanging(global::System.Boolean value);
        partial void OnIsProprioChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogAccess_Log", "Log")]
        public Log Log
        {
            get
            {
                // The related Log is not held in a field; it is looked up through the relationship
                // manager by the namespace-qualified association name and the target role name.
                // The result is whatever the reference currently holds, which is null when nothing
                // is related or the related entity has not been loaded into the context.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogAccess_Log", "Log").Value;
            }
            // Assignment goes to the EntityReference's Value, so the relationship manager records
            // the link rather than this object; both string arguments must match the getter and
            // the model exactly, or the lookup fails.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogAccess_Log", "Log").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Log> LogReference
        {
            get
            {
                // Exposes the EntityReference itself rather than its target, giving access to
                // Load, IsLoaded and EntityKey, for example to load the Log explicitly or to read
                // its key without loading it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogAccess_Log", "Log");
            }
            set
            {
                // A null assignment is ignored and the existing reference stays in place; only a
                // non-null reference is passed to InitializeRelatedReference, which is how a
                // DataContract deserializer can restore the reference on this entity.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogAccess_Log", "Log", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogAccess_Users", "Users")]
        public Users Users
        {
            get
            {
                // Resolved by the same relationship-manager lookup as Log, using the
                // FK_LogAccess_Users association and the Users role; returns null when no related
                // Users entity is present.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogAccess_Users", "Users").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogAccess_Users", "Users").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Users> UsersReference
        {
            get
            {
                // Returns the reference object for the Users end, so callers can load it or
                // inspect its key separately from the entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogAccess_Users", "Users");
            }
            set
            {
                // As with LogReference, a null value is dropped silently and a non-null one
                // initializes the related reference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogAccess_Users", "Users", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="LogAsset")]
    public partial class LogAsset : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new LogAsset object.
        /// </summary>
        /// <param name="logID">Initial value of the LogID property.</param>
        /// <param name="assetID">Initial value of the AssetID property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="deactivated">Initial value of the Deactivated property.</param>
        public static LogAsset CreateLogAsset(global::System.Int32 logID, global::System.Int32 assetID, global::System.Byte type, global::System.Boolean deactivated)
        {
            // Sets the two keys and the two required non-key members; ProtectedMediaID is not a
            // parameter and stays null. As with the other factories, a key argument of 0 matches
            // the default field and is not reported.
            LogAsset logAsset = new LogAsset();
            logAsset.LogID = logID;
            logAsset.AssetID = assetID;
            logAsset.Type = type;
            logAsset.Deactivated = deactivated;
            return logAsset;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 LogID
        {
            // Plain read of the backing field.
            get
            {
                return _LogID;
            }
            set
            {
                // LogID is one half of the LogAsset key, paired with AssetID; unchanged values
                // skip notification.
                if (_LogID != value)
                {
                    // Same hook and report order as the other key setters in this file.
                    OnLogIDChanging(value);
                    ReportPropertyChanging("LogID");
                    _LogID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogID");
                    OnLogIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for LogID in LogAsset, independent of the LogID fields of the other
        /// classes.
        /// </summary>
        private global::System.Int32 _LogID;
        partial void OnLogIDChanging(global::System.Int32 value);
        partial void OnLogIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 AssetID
        {
            // Plain read of the backing field.
            get
            {
                return _AssetID;
            }
            set
            {
                // Second key member; assigning the current value does nothing.
                if (_AssetID != value)
                {
                    // The Changing hook sees the proposed AssetID while _AssetID still holds the
                    // old one.
                    OnAssetIDChanging(value);
                    ReportPropertyChanging("AssetID");
                    _AssetID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AssetID");
                    OnAssetIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for AssetID, defaulting to 0.
        /// </summary>
        private global::System.Int32 _AssetID;
        partial void OnAssetIDChanging(global::System.Int32 value);
        partial void OnAssetIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte Type
        {
            // Plain read of the backing field.
            get
            {
                return _Type;
            }
            set
            {
                // Type is a non-key Byte, so values range from 0 to 255 and every assignment is
                // reported, even when unchanged.
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                // SetValidValue returns the Byte unchanged; no range checks beyond the Byte type
                // itself happen here.
                _Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        /// <summary>
        /// Backing store for Type; 0 until set.
        /// </summary>
        private global::System.Byte _Type;
        partial void OnTypeChanging(global::System.Byte value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Boolean Deactivated
        {
            // Plain read of the backing field.
            get
            {
                return _Deactivated;
            }
            set
            {
                // No equality check: setting Deactivated to its current value still notifies the
                // tracker and runs both hooks.
                OnDeactivatedChanging(value);
                ReportPropertyChanging("Deactivated");
                _Deactivated = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Deactivated");
                OnDeactivatedChanged();
            }
        }
        /// <summary>
        /// Backing store for Deactivated; false until set.
        /// </summary>
        private global::System.Boolean _Deactivated;
        partial void OnDeactivatedChanging(global::System.Boolean value);
        partial void OnDeactivatedChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> ProtectedMediaID
        {
            // Returns the nullable value as stored, which is null for an object just made by
            // CreateLogAsset.
            get
            {
                return _ProtectedMediaID;
            }
            set
            {
                // The only nullable scalar on LogAsset, and the only one the factory leaves out;
                // assigning null is allowed and still reported.
                OnProtectedMediaIDChanging(value);
                ReportPropertyChanging("ProtectedMediaID");
                // The Nullable<Int32> overload of SetValidValue accepts null, unlike the string
                // overload used with false elsewhere in this file.
                _ProtectedMediaID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProtectedMediaID");
                OnProtectedMediaIDChanged();
            }
        }
        /// <summary>
        /// Backing store for ProtectedMediaID; null by default.
        /// </summary>
        private Nullable<global::System.Int32> _ProtectedMediaID;
        partial void OnProtectedMediaIDChanging(Nullable<global::System.Int32> value);
        partial void OnProtectedMediaIDChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogClip_VirClip", "Asset")]
        public Asset Asset
        {
            get
            {
                // The association string FK_LogClip_VirClip and the role Asset must match the
                // model exactly; the getter, the setter and AssetReference each repeat the same
                // pair, so changing one without the others breaks the lookup.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogClip_VirClip", "Asset").Value;
            }
            // Assigning sets the reference's Value through the relationship manager; the AssetID
            // scalar is a separate member of this class and is not set by this line.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogClip_VirClip", "Asset").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Asset> AssetReference
        {
            get
            {
                // Returns the EntityReference for the Asset end, for explicit loading or key
                // inspection.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogClip_VirClip", "Asset");
            }
            set
            {
                // Null is ignored; a non-null reference initializes the Asset end of this entity's
                // relationships.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogClip_VirClip", "Asset", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogClip_Log", "Log")]
        public Log Log
        {
            get
            {
                // Looks up the related Log through the FK_LogClip_Log association, a different
                // association from the one LogAccess uses for its Log property.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogClip_Log", "Log").Value;
            }
            // Writes go through the same association and role as the getter.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogClip_Log", "Log").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Log> LogReference
        {
            get
            {
                // Returns the reference object for the Log end of FK_LogClip_Log.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogClip_Log", "Log");
            }
            set
            {
                // Same null guard as the other reference setters: null leaves the current
                // reference untouched.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogClip_Log", "Log", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="LogExportPaths")]
    public partial class LogExportPaths : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new LogExportPaths object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="directoryExport">Initial value of the DirectoryExport property.</param>
        /// <param name="tCOffset">Initial value of the TCOffset property.</param>
        public static LogExportPaths CreateLogExportPaths(global::System.Int32 id, global::System.String name, global::System.String directoryExport, global::System.Int64 tCOffset)
        {
            // Name and DirectoryExport go through setters that reject null, so passing null for
            // either makes the factory throw before it returns. Version is not a parameter and
            // stays null.
            LogExportPaths logExportPaths = new LogExportPaths();
            logExportPaths.ID = id;
            logExportPaths.Name = name;
            logExportPaths.DirectoryExport = directoryExport;
            logExportPaths.TCOffset = tCOffset;
            return logExportPaths;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ID
        {
            // Plain read of the backing field.
            get
            {
                return _ID;
            }
            set
            {
                // ID is the sole key of LogExportPaths; unchanged values skip notification.
                if (_ID != value)
                {
                    // Hook order matches every other key setter here.
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for ID; 0 until set.
        /// </summary>
        private global::System.Int32 _ID;
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Name
        {
            // Plain read of the backing field.
            get
            {
                return _Name;
            }
            set
            {
                // Name is not a key, so no equality check runs and every assignment is reported.
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The second argument false marks the value as non-nullable, so SetValidValue
                // throws a ConstraintException on null. Since ReportPropertyChanging has already
                // run by then, the tracker has been told of a change that never lands in the
                // field. An empty string passes.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        /// <summary>
        /// Backing store for Name; null until set, even though the setter does not accept null.
        /// </summary>
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String DirectoryExport
        {
            // Plain read of the backing field.
            get
            {
                return _DirectoryExport;
            }
            set
            {
                OnDirectoryExportChanging(value);
                ReportPropertyChanging("DirectoryExport");
                // Same non-nullable string rule as Name: null throws after the Changing hook and
                // ReportPropertyChanging have already run.
                _DirectoryExport = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DirectoryExport");
                OnDirectoryExportChanged();
            }
        }
        /// <summary>
        /// Backing store for DirectoryExport; null until the setter assigns a non-null value.
        /// </summary>
        private global::System.String _DirectoryExport;
        partial void OnDirectoryExportChanging(global::System.String value);
        partial void OnDirectoryExportChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int64 TCOffset
        {
            // Plain read of the backing field.
            get
            {
                return _TCOffset;
            }
            set
            {
                // TCOffset is a non-key Int64; every assignment is reported, including one that
                // repeats the current value.
                OnTCOffsetChanging(value);
                ReportPropertyChanging("TCOffset");
                // SetValidValue passes an Int64 through unchanged; no range or sign check is made
                // here.
                _TCOffset = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TCOffset");
                OnTCOffsetChanged();
            }
        }
        /// <summary>
        /// Backing store for TCOffset; 0 until set.
        /// </summary>
        private global::System.Int64 _TCOffset;
        partial void OnTCOffsetChanging(global::System.Int64 value);
        partial void OnTCOffsetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Byte> Version
        {
            // Returns the nullable Byte as stored; null on an object fresh from
            // CreateLogExportPaths.
            get
            {
                return _Version;
            }
            set
            {
                // Version accepts null or any Byte from 0 to 255, and the setter reports every
                // assignment.
                OnVersionChanging(value);
                ReportPropertyChanging("Version");
                _Version = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Version");
                OnVersionChanged();
            }
        }
        /// <summary>
        /// Backing store for Version; null by default.
        /// </summary>
        private Nullable<global::System.Byte> _Version;
        partial void OnVersionChanging(Nullable<global::System.Byte> value);
        partial void OnVersionChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="LogKeyWord")]
    public partial class LogKeyWord : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new LogKeyWord object.
        /// </summary>
        /// <param name="logID">Initial value of the LogID property.</param>
        /// <param name="kWID">Initial value of the KWID property.</param>
        /// <param name="num">Initial value of the Num property.</param>
        public static LogKeyWord CreateLogKeyWord(global::System.Int32 logID, global::System.Int32 kWID, global::System.Byte num)
        {
            // Sets both keys and Num; as elsewhere, keys passed as 0 match the default and are not
            // reported, while Num is reported whatever its value.
            LogKeyWord logKeyWord = new LogKeyWord();
            logKeyWord.LogID = logID;
            logKeyWord.KWID = kWID;
            logKeyWord.Num = num;
            return logKeyWord;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 LogID
        {
            // Plain read of the backing field.
            get
            {
                return _LogID;
            }
            set
            {
                // LogID and KWID together form the LogKeyWord key; an unchanged LogID skips the
                // whole sequence.
                if (_LogID != value)
                {
                    // The Changing hook runs before the tracker is told and before the field is
                    // written.
                    OnLogIDChanging(value);
                    ReportPropertyChanging("LogID");
                    _LogID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogID");
                    OnLogIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for LogID in LogKeyWord.
        /// </summary>
        private global::System.Int32 _LogID;
        partial void OnLogIDChanging(global::System.Int32 value);
        partial void OnLogIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 KWID
        {
            // Plain read of the backing field.
            get
            {
                return _KWID;
            }
            set
            {
                // Same short circuit as LogID: assigning the current KWID does nothing.
                if (_KWID != value)
                {
                    // Hook, report, assign, report, hook, as in every key setter of this file.
                    OnKWIDChanging(value);
                    ReportPropertyChanging("KWID");
                    _KWID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("KWID");
                    OnKWIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for KWID; 0 until set.
        /// </summary>
        private global::System.Int32 _KWID;
        partial void OnKWIDChanging(global::System.Int32 value);
        partial void OnKWIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Byte Num
        {
            // Plain read of the backing field.
            get
            {
                return _Num;
            }
            set
            {
                // Num is a non-key Byte with range 0 to 255; assignments are reported even when
                // unchanged.
                OnNumChanging(value);
                ReportPropertyChanging("Num");
                _Num = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Num");
                OnNumChanged();
            }
        }
        /// <summary>
        /// Backing store for Num; 0 until set.
        /// </summary>
        private global::System.Byte _Num;
        partial void OnNumChanging(global::System.Byte value);
        partial void OnNumChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogKeyWord_KeyWord", "Keyword")]
        public Keyword Keyword
        {
            // Resolves the related Keyword through the FK_LogKeyWord_KeyWord association and its
            // Keyword role; the association name and role name differ in capitalisation, and both
            // must match the model as written.
            get
            {
                // Returns null when no Keyword is related or none has been loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogKeyWord_KeyWord", "Keyword").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogKeyWord_KeyWord", "Keyword").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Keyword> KeywordReference
        {
            // Plain access to the EntityReference for the Keyword end.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogKeyWord_KeyWord", "Keyword");
            }
            set
            {
                // A null reference is dropped; only a non-null one initializes the Keyword end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Keyword>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogKeyWord_KeyWord", "Keyword", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogKeyWord_Log", "Log")]
        public Log Log
        {
            // Resolves the related Log through the FK_LogKeyWord_Log association, separate from
            // the Log associations used by LogAccess and LogAsset.
            get
            {
                // Reads the reference's Value, which is null until a Log is related or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogKeyWord_Log", "Log").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogKeyWord_Log", "Log").Value = value;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Log> LogReference
        {
            // Returns the reference object for the Log end of FK_LogKeyWord_Log.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogKeyWord_Log", "Log");
            }
            set
            {
                // Same guard as the other reference setters: null is ignored.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogKeyWord_Log", "Log", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="LogKeyWordExtended")]
    public partial class LogKeyWordExtended : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new LogKeyWordExtended object.
        /// </summary>
        /// <param name="logID">Initial value of the LogID property.</param>
        /// <param name="kWID">Initial value of the KWID property.</param>
        public static LogKeyWordExtended CreateLogKeyWordExtended(global::System.Int32 logID, global::System.Int32 kWID)
        {
            // Both members of LogKeyWordExtended are keys and there are no other members, so this
            // factory sets the full state of the object; zero arguments leave the default fields
            // untouched without notification.
            LogKeyWordExtended logKeyWordExtended = new LogKeyWordExtended();
            logKeyWordExtended.LogID = logID;
            logKeyWordExtended.KWID = kWID;
            return logKeyWordExtended;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 LogID
        {
            // Plain read of the backing field.
            get
            {
                return _LogID;
            }
            set
            {
                // LogID is half of this class's two-part key; equal values skip notification.
                if (_LogID != value)
                {
                    // Same hook-then-report order as the other key setters.
                    OnLogIDChanging(value);
                    ReportPropertyChanging("LogID");
                    _LogID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogID");
                    OnLogIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for LogID in LogKeyWordExtended.
        /// </summary>
        private global::System.Int32 _LogID;
        partial void OnLogIDChanging(global::System.Int32 value);
        partial void OnLogIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 KWID
        {
            // Plain read of the backing field.
            get
            {
                return _KWID;
            }
            set
            {
                // KWID completes the key; this class declares no navigation properties, so any
                // link to Log or Keyword rests on these two values alone.
                if (_KWID != value)
                {
                    // The Changing hook sees the proposed KWID before the tracker is told.
                    OnKWIDChanging(value);
                    ReportPropertyChanging("KWID");
                    _KWID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("KWID");
                    OnKWIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for KWID; 0 until set.
        /// </summary>
        private global::System.Int32 _KWID;
        partial void OnKWIDChanging(global::System.Int32 value);
        partial void OnKWIDChanged();

        #endregion

    
    }

    #endregion

    
}
