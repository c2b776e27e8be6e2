/*
 * Declares four Entity Framework entity types, each derived from EntityObject so that an object
 * context can track, load and save it. Every scalar property keeps its value in a private field
 * and wraps each write in ReportPropertyChanging and ReportPropertyChanged, which is how the
 * change tracker learns which columns changed. Navigation properties hold no field of their own:
 * they ask the entity's RelationshipManager for the collection or reference named by a
 * namespace-qualified relationship name plus a target role, so those strings must match the
 * model's associations exactly. The static Create methods fill only the columns that cannot be
 * null. DC_SourceByTake and DC_SourceByTakeAsset reach each other through one relationship, so
 * object graphs can contain cycles, which the IsReference=true data contracts can serialize.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="DC_Settings")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DC_Settings : EntityObject
    {
        /// <summary>
        /// Builds a detached settings entity from only its non-nullable columns. GatewayID,
        /// FileFormat, TargetID and DirectoryID stay null, and every relation starts empty. For
        /// example, CreateDC_Settings(5, "Default", false, true) yields ID 5, Name "Default",
        /// DoExportBadTakes false and DoCreateAnEdit true. The entity is not attached to any
        /// context until the caller adds it.
        /// </summary>
        public static DC_Settings CreateDC_Settings(int id, string name, bool doExportBadTakes, bool doCreateAnEdit)
        {
            // The object initializer runs each property setter, so the change-notification calls
            // fire here too. Name passes through SetValidValue with nullability off, which means a
            // null name makes creation throw rather than yield an entity with an empty required
            // column.
            return new DC_Settings {
                ID = id, 
                Name = name, 
                DoExportBadTakes = doExportBadTakes, 
                DoCreateAnEdit = doCreateAnEdit
            };
        }
        /// <summary>
        /// Backing field for the entity key; the model marks it as the key property and not
        /// nullable.
        /// </summary>
        private int _ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            // Returns the cached field directly; reading never touches the database or the change
            // tracker.
            get
            {
                return _ID;
            }
            // Key setter: only this property and the other key setters in this document compare
            // the old and new value before notifying.
            set
            {
                // The equality guard means assigning the current key again, such as setting ID to
                // 7 on an entity whose ID is already 7, raises no notification at all. Only a real
                // change such as 7 to 8 reaches the tracker. Entity Framework does not allow the
                // key of a tracked entity to be modified, so skipping no-op writes keeps harmless
                // reassignments from failing.
                if (_ID != value)
                {
                    // Announces the change before the field is overwritten so the tracker can
                    // still read the original value.
                    ReportPropertyChanging("ID");
                    // For a plain int, SetValidValue hands back the value unchanged; it is the
                    // generated validation hook used for every scalar property.
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
    
        /// <summary>
        /// Required text column: its setter rejects null, unlike FileFormat below.
        /// </summary>
        private string _Name;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            // Non-key setter: there is no equality check, so assigning the same name again still
            // runs both notifications.
            set
            {
                ReportPropertyChanging("Name");
                // The false argument declares the column non-nullable: SetValidValue throws a
                // ConstraintException for null, so the field never holds null once set through
                // this property. An empty string is still accepted.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
    
        /// <summary>
        /// Nullable foreign-key style column; null means no gateway id is stored. The DC_Gateway
        /// navigation property reaches the related entity itself through the
        /// FK_DC_Settings_DC_Gateway relationship.
        /// </summary>
        private Nullable<int> _GatewayID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> GatewayID
        {
            get
            {
                return _GatewayID;
            }
            set
            {
                // Changing then changed brackets the write; keeping this order is what lets the
                // tracker compare original and current values.
                ReportPropertyChanging("GatewayID");
                _GatewayID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GatewayID");
            }
        }
    
        /// <summary>
        /// Required boolean flag; it has no null state, so a new object defaults to false until the
        /// factory or caller sets it.
        /// </summary>
        private bool _DoExportBadTakes;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool DoExportBadTakes
        {
            get
            {
                return _DoExportBadTakes;
            }
            set
            {
                ReportPropertyChanging("DoExportBadTakes");
                _DoExportBadTakes = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoExportBadTakes");
            }
        }
    
        /// <summary>
        /// Second required boolean flag, set by CreateDC_Settings alongside DoExportBadTakes.
        /// </summary>
        private bool _DoCreateAnEdit;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool DoCreateAnEdit
        {
            get
            {
                return _DoCreateAnEdit;
            }
            set
            {
                ReportPropertyChanging("DoCreateAnEdit");
                _DoCreateAnEdit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoCreateAnEdit");
            }
        }
    
        /// <summary>
        /// Optional text column; unlike Name, null is a valid stored value.
        /// </summary>
        private string _FileFormat;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FileFormat
        {
            get
            {
                return _FileFormat;
            }
            set
            {
                ReportPropertyChanging("FileFormat");
                // The true argument allows null, so SetValidValue lets null through without
                // throwing.
                _FileFormat = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FileFormat");
            }
        }
    
        /// <summary>
        /// Optional id column stored next to the Target and TargetReference navigation properties
        /// below.
        /// </summary>
        private Nullable<int> _TargetID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> TargetID
        {
            get
            {
                return _TargetID;
            }
            set
            {
                ReportPropertyChanging("TargetID");
                _TargetID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TargetID");
            }
        }
    
        /// <summary>
        /// Optional id column stored next to the Directory and DirectoryReference navigation
        /// properties below.
        /// </summary>
        private Nullable<int> _DirectoryID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> DirectoryID
        {
            get
            {
                return _DirectoryID;
            }
            set
            {
                ReportPropertyChanging("DirectoryID");
                _DirectoryID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DirectoryID");
            }
        }

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_AudioAssigment_DC_Settings", "DC_AudioAssigment")]
        public EntityCollection<DC_AudioAssigment> DC_AudioAssigment
        {
            // Each read asks the RelationshipManager afresh; the manager creates the collection on
            // first request and returns the same tracked collection afterwards.
            get
            {
                // The first argument is the namespace-qualified relationship name and the second
                // is the role at the far end; a mismatch with the model makes this call throw at
                // run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DC_AudioAssigment>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_AudioAssigment_DC_Settings", "DC_AudioAssigment");
            }
            // Setter used mainly when the entity is rebuilt by serialization, since DataMember
            // makes the collection part of the data contract.
            set
            {
                // A null assignment is ignored and leaves the existing collection in place, so
                // setting the property to null cannot clear the relation; remove items from the
                // collection instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DC_AudioAssigment>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_AudioAssigment_DC_Settings", "DC_AudioAssigment", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_Settings_DC_Gateway", "DC_Gateway")]
        public DC_Gateway DC_Gateway
        {
            // One-valued end of a relationship, read through the EntityReference that
            // DC_GatewayReference exposes.
            get
            {
                // Value is null when no related gateway has been loaded or assigned, so a null
                // here does not by itself mean the database row has no gateway.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Gateway>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_DC_Gateway", "DC_Gateway").Value;
            }
            // Assigning through Value relates this entity to the given gateway; assigning null
            // removes the relationship instead of being ignored, unlike the Reference setter.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Gateway>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_DC_Gateway", "DC_Gateway").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DC_Gateway> DC_GatewayReference
        {
            // Exposes the EntityReference object itself, which supports explicit loading and holds
            // the key of the related entity. Browsable(false) keeps it out of property-grid style
            // designers.
            get
            {
                // Uses the same relationship and role strings as DC_Gateway, so both properties
                // work on one shared reference object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Gateway>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_DC_Gateway", "DC_Gateway");
            }
            // Hands an existing EntityReference, such as one rebuilt by deserialization, to the
            // relationship manager for this role.
            set
            {
                // A null assignment is skipped, leaving the current reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DC_Gateway>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_DC_Gateway", "DC_Gateway", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_Settings_Directory", "Directory")]
        public Directory Directory
        {
            // Same pattern as DC_Gateway, over the FK_DC_Settings_Directory relationship.
            get
            {
                // Returns null when no Directory is loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directory>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_Directory", "Directory").Value;
            }
            // A null value here breaks the link to the directory.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directory>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_Directory", "Directory").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Directory> DirectoryReference
        {
            // Shares its reference object with the Directory property above.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Directory>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_Directory", "Directory");
            }
            // Initialises the reference from a supplied object; null is ignored.
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Directory>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_Directory", "Directory", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_Settings_Target", "Target")]
        public Target Target
        {
            // Same pattern over FK_DC_Settings_Target; the Target type comes from elsewhere in
            // this namespace.
            get
            {
                // Null until a Target is loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_Target", "Target").Value;
            }
            // Null clears the relation; any other value replaces the related target.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_Target", "Target").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Target> TargetReference
        {
            // Shares its reference object with the Target property above.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_Target", "Target");
            }
            // Null assignments are skipped, as in the other Reference setters.
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_Target", "Target", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_Target_DC_Settings", "DC_Target")]
        public EntityCollection<DC_Target> DC_Target
        {
            // Many-valued end of FK_DC_Target_DC_Settings: the DC_Target entities related to these
            // settings.
            get
            {
                // Returns the tracked collection; enumerating it yields only related entities
                // already loaded or added.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DC_Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_DC_Settings", "DC_Target");
            }
            // Accepts a replacement collection only when it is not null.
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DC_Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_DC_Settings", "DC_Target", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_VideoAssigment_DC_Settings", "DC_VideoAssigment")]
        public EntityCollection<DC_VideoAssigment> DC_VideoAssigment
        {
            // Collection of DC_VideoAssigment entities related through
            // FK_DC_VideoAssigment_DC_Settings; the spelling of the type and role must stay as in
            // the model.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DC_VideoAssigment>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_VideoAssigment_DC_Settings", "DC_VideoAssigment");
            }
            // Same null-ignoring initialisation as the other collection setters.
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DC_VideoAssigment>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_VideoAssigment_DC_Settings", "DC_VideoAssigment", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserParams_DC_Settings", "UserParams")]
        public EntityCollection<UserParams> UserParams
        {
            // Collection of UserParams entities related through FK_UserParams_DC_Settings.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserParams>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_DC_Settings", "UserParams");
            }
            // A non-null value is installed as the related collection; null leaves it as it is.
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserParams>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_DC_Settings", "UserParams", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="DC_SourceByTake")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DC_SourceByTake : EntityObject
    {
        /// <summary>
        /// Builds a detached entity from its non-nullable columns: the key, the take id and four
        /// byte status columns. SourceLouthID, RetryCounter, LastRetry and SourceID stay null. For
        /// example, CreateDC_SourceByTake(1, 42, 0, 0, 0, 0) yields TakeID 42 with all four
        /// statuses at 0.
        /// </summary>
        public static DC_SourceByTake CreateDC_SourceByTake(int id, int takeID, byte logicXTStatus, byte logicStreamStatus, byte ingestXTStatus, byte ingestStreamStatus)
        {
            return new DC_SourceByTake {
                ID = id, 
                TakeID = takeID, 
                LogicXTStatus = logicXTStatus, 
                LogicStreamStatus = logicStreamStatus, 
                IngestXTStatus = ingestXTStatus, 
                IngestStreamStatus = ingestStreamStatus
            };
        }
        /// <summary>
        /// Entity key of DC_SourceByTake; it is also the value that
        /// DC_SourceByTakeAsset.SourceByTakeID carries.
        /// </summary>
        private int _ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            // Plain field read with no tracker involvement.
            get
            {
                return _ID;
            }
            // Key setter guarded like DC_Settings.ID.
            set
            {
                // Skips notification when the key is unchanged, so a repeated assignment of the
                // same id on a tracked entity is harmless.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
    
        /// <summary>
        /// Required id column; the DC_Take navigation property reaches the related take entity
        /// through FK_DC_SourceByTake_DC_Take.
        /// </summary>
        private int _TakeID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int TakeID
        {
            get
            {
                return _TakeID;
            }
            // Every assignment, even of the current value, reports a change.
            set
            {
                ReportPropertyChanging("TakeID");
                _TakeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TakeID");
            }
        }
    
        /// <summary>
        /// Optional text column; SetValidValue with true lets null through.
        /// </summary>
        private string _SourceLouthID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string SourceLouthID
        {
            get
            {
                return _SourceLouthID;
            }
            set
            {
                ReportPropertyChanging("SourceLouthID");
                // Null is accepted here because the column is declared nullable.
                _SourceLouthID = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SourceLouthID");
            }
        }
    
        /// <summary>
        /// Optional count stored as a byte, so it can only hold 0 to 255; null means no count is
        /// stored.
        /// </summary>
        private Nullable<byte> _RetryCounter;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<byte> RetryCounter
        {
            get
            {
                return _RetryCounter;
            }
            // SetValidValue does not clamp or range-check the byte, so any range rule belongs to
            // the caller.
            set
            {
                ReportPropertyChanging("RetryCounter");
                _RetryCounter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RetryCounter");
            }
        }
    
        /// <summary>
        /// Optional timestamp; null means no value has been recorded.
        /// </summary>
        private Nullable<System.DateTime> _LastRetry;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> LastRetry
        {
            get
            {
                return _LastRetry;
            }
            set
            {
                ReportPropertyChanging("LastRetry");
                // The DateTime value is stored as given, including its Kind; no conversion happens
                // here.
                _LastRetry = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastRetry");
            }
        }
    
        /// <summary>
        /// Required status byte; CreateDC_SourceByTake sets it. Its meaning is not defined in this
        /// class, so any byte value is stored as given.
        /// </summary>
        private byte _LogicXTStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte LogicXTStatus
        {
            get
            {
                return _LogicXTStatus;
            }
            // Reports a change on every write, including rewrites of the same status value.
            set
            {
                ReportPropertyChanging("LogicXTStatus");
                _LogicXTStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LogicXTStatus");
            }
        }
    
        /// <summary>
        /// Optional id column; null means no source id is stored.
        /// </summary>
        private Nullable<int> _SourceID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> SourceID
        {
            get
            {
                return _SourceID;
            }
            set
            {
                ReportPropertyChanging("SourceID");
                _SourceID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SourceID");
            }
        }
    
        /// <summary>
        /// Second required status byte, set by the factory together with LogicXTStatus.
        /// </summary>
        private byte _LogicStreamStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte LogicStreamStatus
        {
            get
            {
                return _LogicStreamStatus;
            }
            set
            {
                ReportPropertyChanging("LogicStreamStatus");
                _LogicStreamStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LogicStreamStatus");
            }
        }
    
        /// <summary>
        /// Third required status byte; like the others it defaults to 0 on a freshly constructed
        /// object.
        /// </summary>
        private byte _IngestXTStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte IngestXTStatus
        {
            get
            {
                return _IngestXTStatus;
            }
            set
            {
                ReportPropertyChanging("IngestXTStatus");
                _IngestXTStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IngestXTStatus");
            }
        }
    
        /// <summary>
        /// Fourth required status byte, stored and tracked like the other three.
        /// </summary>
        private byte _IngestStreamStatus;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte IngestStreamStatus
        {
            get
            {
                return _IngestStreamStatus;
            }
            set
            {
                ReportPropertyChanging("IngestStreamStatus");
                _IngestStreamStatus = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IngestStreamStatus");
            }
        }

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_Cut_DC_SourceByTake", "DC_Cut")]
        public EntityCollection<DC_Cut> DC_Cut
        {
            // DC_Cut entities related through FK_DC_Cut_DC_SourceByTake, read from the
            // relationship manager on every access.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DC_Cut>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Cut_DC_SourceByTake", "DC_Cut");
            }
            // Replacing the collection is only possible with a non-null value; null is ignored.
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DC_Cut>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Cut_DC_SourceByTake", "DC_Cut", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_SourceByTake_DC_Take", "DC_Take")]
        public DC_Take DC_Take
        {
            // The single DC_Take this row belongs to, over FK_DC_SourceByTake_DC_Take; null until
            // loaded or assigned.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Take>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_SourceByTake_DC_Take", "DC_Take").Value;
            }
            // Setting null removes the link to the take.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Take>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_SourceByTake_DC_Take", "DC_Take").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DC_Take> DC_TakeReference
        {
            // Exposes the shared EntityReference behind DC_Take, for explicit loading or reading
            // the related key.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Take>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_SourceByTake_DC_Take", "DC_Take");
            }
            set
            {
                // A null argument is ignored, so the existing reference survives.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DC_Take>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_SourceByTake_DC_Take", "DC_Take", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_SourceByTakeAsset_SBTID", "DC_SourceByTakeAsset")]
        public EntityCollection<DC_SourceByTakeAsset> DC_SourceByTakeAsset
        {
            // Asset rows related through FK_DC_SourceByTakeAsset_SBTID.
            // DC_SourceByTakeAsset.DC_SourceByTake uses the same relationship from the other end,
            // so adding an asset here and setting that property describe one link.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DC_SourceByTakeAsset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_SourceByTakeAsset_SBTID", "DC_SourceByTakeAsset");
            }
            // Initialises the collection from a supplied object; null is skipped.
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DC_SourceByTakeAsset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_SourceByTakeAsset_SBTID", "DC_SourceByTakeAsset", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="DC_SourceByTakeAsset")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DC_SourceByTakeAsset : EntityObject
    {
        /// <summary>
        /// Builds a detached link row from its three required ids, all of them non-nullable. For
        /// example, CreateDC_SourceByTakeAsset(3, 1, 9) yields ID 3, SourceByTakeID 1 and AssetID
        /// 9, with the DC_SourceByTake navigation still empty.
        /// </summary>
        public static DC_SourceByTakeAsset CreateDC_SourceByTakeAsset(int id, int sourceByTakeID, int assetID)
        {
            return new DC_SourceByTakeAsset {
                ID = id, 
                SourceByTakeID = sourceByTakeID, 
                AssetID = assetID
            };
        }
        /// <summary>
        /// Entity key of the link row.
        /// </summary>
        private int _ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            // Key setter guarded like the other ID properties.
            set
            {
                // Rewriting the same key is a no-op, so no change notification is raised.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
    
        /// <summary>
        /// Required id of the DC_SourceByTake row this asset belongs to.
        /// </summary>
        private int _SourceByTakeID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int SourceByTakeID
        {
            get
            {
                return _SourceByTakeID;
            }
            // Unguarded setter: writing the same id again still goes through both notifications.
            set
            {
                ReportPropertyChanging("SourceByTakeID");
                _SourceByTakeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SourceByTakeID");
            }
        }
    
        /// <summary>
        /// Required asset id; no navigation property for it appears in this class, so only the raw
        /// id is held.
        /// </summary>
        private int _AssetID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int AssetID
        {
            get
            {
                return _AssetID;
            }
            // Tracked like the other non-key scalars, with a notification on every write.
            set
            {
                ReportPropertyChanging("AssetID");
                _AssetID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AssetID");
            }
        }

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_SourceByTakeAsset_SBTID", "DC_SourceByTake")]
        public DC_SourceByTake DC_SourceByTake
        {
            // Returns the owning DC_SourceByTake, or null when it has not been loaded or assigned.
            get
            {
                // Uses the role DC_SourceByTake of FK_DC_SourceByTakeAsset_SBTID, the opposite end
                // of the collection on DC_SourceByTake.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_SourceByTake>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_SourceByTakeAsset_SBTID", "DC_SourceByTake").Value;
            }
            // Setting null detaches this asset from its owner; setting an entity relates the two.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_SourceByTake>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_SourceByTakeAsset_SBTID", "DC_SourceByTake").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DC_SourceByTake> DC_SourceByTakeReference
        {
            // Exposes the shared EntityReference behind DC_SourceByTake; Browsable(false) hides it
            // from designers.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_SourceByTake>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_SourceByTakeAsset_SBTID", "DC_SourceByTake");
            }
            set
            {
                // Null is ignored, leaving the current reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DC_SourceByTake>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_SourceByTakeAsset_SBTID", "DC_SourceByTake", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="DC_Station")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DC_Station : EntityObject
    {
        /// <summary>
        /// Builds a detached station from both key parts, the int ID and the Guid StationID. For
        /// example, CreateDC_Station(2, someGuid) leaves DCProductionID, DCSettingsID and
        /// DefaultTCTrack null.
        /// </summary>
        public static DC_Station CreateDC_Station(int id, global::System.Guid stationID)
        {
            return new DC_Station {
                ID = id, 
                StationID = stationID
            };
        }
        /// <summary>
        /// First part of the key: the model marks both ID and StationID as key properties, so
        /// together they identify a station.
        /// </summary>
        private int _ID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            // Guarded key setter, as on the other entities.
            set
            {
                // Unchanged values raise no notification, so reassigning the same id does not
                // touch the key of a tracked station.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
    
        /// <summary>
        /// Second key part, a Guid; a new object holds Guid.Empty until the factory or caller
        /// assigns it.
        /// </summary>
        private global::System.Guid _StationID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid StationID
        {
            get
            {
                return _StationID;
            }
            // Also a key property, so it gets the same equality guard as ID.
            set
            {
                // The Guid is compared by value; only a different Guid reaches
                // ReportPropertyChanging.
                if (_StationID != value)
                {
                    ReportPropertyChanging("StationID");
                    _StationID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StationID");
                }
            }
        }
    
        /// <summary>
        /// Optional id column; null means no production id is stored. No navigation property is
        /// declared for it in this class.
        /// </summary>
        private Nullable<int> _DCProductionID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> DCProductionID
        {
            get
            {
                return _DCProductionID;
            }
            set
            {
                ReportPropertyChanging("DCProductionID");
                _DCProductionID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DCProductionID");
            }
        }
    
        /// <summary>
        /// Optional id column; its name suggests a link to DC_Settings, but no relationship is
        /// declared for it here, so only the raw value is held.
        /// </summary>
        private Nullable<int> _DCSettingsID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> DCSettingsID
        {
            get
            {
                return _DCSettingsID;
            }
            set
            {
                ReportPropertyChanging("DCSettingsID");
                _DCSettingsID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DCSettingsID");
            }
        }
    
        /// <summary>
        /// Optional 64-bit value; null means it has not been set. It is stored and tracked like the
        /// other nullable scalars, with a notification on every write.
        /// </summary>
        private Nullable<long> _DefaultTCTrack;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> DefaultTCTrack
        {
            get
            {
                return _DefaultTCTrack;
            }
            set
            {
                ReportPropertyChanging("DefaultTCTrack");
                _DefaultTCTrack = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultTCTrack");
            }
        }

    }

    #endregion

}
