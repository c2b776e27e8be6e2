/*
 * Maps one Logsheet row of the DAExpression entity model onto an Entity Framework EntityObject, so
 * that an object context can materialize, track and save it. Each scalar property keeps its value
 * in a private field and wraps every write in ReportPropertyChanging and ReportPropertyChanged,
 * which is how the change tracker and property-changed listeners learn of edits. Navigation
 * properties keep no state of their own: each one asks the entity's RelationshipManager for the
 * collection or reference registered under a relationship name and a role name, so those strings
 * must match the model. CreateLogsheet builds a detached instance with every non-nullable scalar
 * filled in and leaves the nullable ones null.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

		/// <summary>
		/// DataContract with IsReference=true makes the DataContractSerializer write each instance
		/// once and refer back to it afterwards. A graph in which related entities point back to
		/// this logsheet can therefore be serialized without looping. EdmEntityType binds the class
		/// to the Logsheet entity type in the named conceptual namespace, and that namespace and
		/// name must agree with the model for the mapping to resolve.
		/// </summary>
		[Serializable()]
		[DataContract(IsReference=true)]
		[EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Logsheet")]
		public class Logsheet : EntityObject
		{

		    /// <summary>
		    /// Takes exactly the non-nullable scalar properties. Left, Right, Level, Num,
		    /// ThirdParty_ID, ProfileID, AKProfileID, MetaProfileName and NParentID stay null, and
		    /// no relationship is set. The result is not attached to any context, so add it to one
		    /// before saving. Every value goes through the property setters, so a null name or
		    /// description throws here instead of later.
		    /// </summary>
		    public static Logsheet CreateLogsheet(int id, byte type, string name, string description, global::System.DateTime date, long offset, bool automaticExport, bool deactivated, byte pMCoverageStatus, int nbRelevantMedia, int version, byte primaryTCType, byte displayTCType, bool autoAssociateClips, int pmIndex, global::System.Guid guid)
		    {
		        Logsheet logsheet = new Logsheet();
		        logsheet.ID = id;
		        logsheet.Type = type;
		        logsheet.Name = name;
		        logsheet.Description = description;
		        logsheet.Date = date;
		        logsheet.Offset = offset;
		        logsheet.AutomaticExport = automaticExport;
		        logsheet.Deactivated = deactivated;
		        logsheet.PMCoverageStatus = pMCoverageStatus;
		        logsheet.NbRelevantMedia = nbRelevantMedia;
		        logsheet.Version = version;
		        logsheet.PrimaryTCType = primaryTCType;
		        logsheet.DisplayTCType = displayTCType;
		        logsheet.AutoAssociateClips = autoAssociateClips;
		        logsheet.PmIndex = pmIndex;
		        logsheet.Guid = guid;
		        return logsheet;
		    }

		    /// <summary>
		    /// Backing field for the entity key. EntityKeyProperty=true on ID marks it as the
		    /// property that identifies the row within its entity set.
		    /// </summary>
		    private int _ID;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		    public int ID
		    {
		        get
		        {
		            return _ID;
		        }
		        set
		        {
		            // Only ID compares old and new values before reporting. Entity Framework
		            // rejects a change report for a key property once the entity is attached and
		            // tracked in an unchanged or modified state. Because of this check, writing
		            // the same key again passes through silently instead of throwing.
		            if (_ID != value)
		            {
		                // Changing must come before the assignment and Changed after it. The first
		                // call lets the tracker capture the original value, and the second marks
		                // the property modified and raises PropertyChanged. Every scalar setter
		                // below follows this same order.
		                ReportPropertyChanging("ID");
		                _ID = StructuralObject.SetValidValue(value);
		                ReportPropertyChanged("ID");
		            }
		        }
		    }

		    private byte _Type;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		    public byte Type
		    {
		        get
		        {
		            return _Type;
		        }
		        set
		        {
		            // Unlike ID, this setter and all the other scalar setters fire both
		            // notifications on every assignment, even when the value is unchanged.
		            // Listeners and the change tracker therefore hear about writes that alter
		            // nothing.
		            ReportPropertyChanging("Type");
		            _Type = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("Type");
		        }
		    }

		    /// <summary>
		    /// Left, Right, Level and Num are nullable in the model. Their setters accept null as
		    /// is, and CreateLogsheet never sets them, so a new logsheet has them all null.
		    /// </summary>
		    private Nullable<int> _Left;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		    public Nullable<int> Left
		    {
		        get
		        {
		            return _Left;
		        }
		        set
		        {
		            ReportPropertyChanging("Left");
		            _Left = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("Left");
		        }
		    }

		    private Nullable<int> _Right;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		    public Nullable<int> Right
		    {
		        get
		        {
		            return _Right;
		        }
		        set
		        {
		            ReportPropertyChanging("Right");
		            _Right = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("Right");
		        }
		    }

		    private Nullable<byte> _Level;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		    public Nullable<byte> Level
		    {
		        get
		        {
		            return _Level;
		        }
		        set
		        {
		            ReportPropertyChanging("Level");
		            _Level = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("Level");
		        }
		    }

		    private Nullable<int> _Num;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		    public Nullable<int> Num
		    {
		        get
		        {
		            return _Num;
		        }
		        set
		        {
		            ReportPropertyChanging("Num");
		            _Num = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("Num");
		        }
		    }

		    /// <summary>
		    /// Name is declared non-nullable in the model, and its setter enforces that rule,
		    /// unlike the nullable string properties further down.
		    /// </summary>
		    private string _Name;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		    public string Name
		    {
		        get
		        {
		            return _Name;
		        }
		        set
		        {
		            ReportPropertyChanging("Name");
		            // The false argument makes SetValidValue throw a ConstraintException when
		            // value is null. The model's non-null rule for Name is thus enforced at
		            // assignment rather than at save.
		            _Name = StructuralObject.SetValidValue(value, false);
		            ReportPropertyChanged("Name");
		        }
		    }

		    private string _Description;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		    public string Description
		    {
		        get
		        {
		            return _Description;
		        }
		        set
		        {
		            ReportPropertyChanging("Description");
		            // Description follows the same non-null rule as Name, so CreateLogsheet and
		            // every other caller must supply a non-null string.
		            _Description = StructuralObject.SetValidValue(value, false);
		            ReportPropertyChanged("Description");
		        }
		    }

		    /// <summary>
		    /// Date is a non-nullable DateTime. An instance created with new rather than
		    /// CreateLogsheet holds DateTime.MinValue until it is assigned.
		    /// </summary>
		    private global::System.DateTime _Date;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		    public global::System.DateTime Date
		    {
		        get
		        {
		            return _Date;
		        }
		        set
		        {
		            ReportPropertyChanging("Date");
		            _Date = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("Date");
		        }
		    }

		    /// <summary>
		    /// ThirdParty_ID is a nullable string, so null is a legal stored value here.
		    /// </summary>
		    private string _ThirdParty_ID;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		    public string ThirdParty_ID
		    {
		        get
		        {
		            return _ThirdParty_ID;
		        }
		        set
		        {
		            ReportPropertyChanging("ThirdParty_ID");
		            // Passing true lets SetValidValue accept null, which matches the nullable
		            // column.
		            _ThirdParty_ID = StructuralObject.SetValidValue(value, true);
		            ReportPropertyChanged("ThirdParty_ID");
		        }
		    }

		    /// <summary>
		    /// Offset is a non-nullable 64-bit value that CreateLogsheet requires. A freshly
		    /// constructed instance starts at zero.
		    /// </summary>
		    private long _Offset;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		    public long Offset
		    {
		        get
		        {
		            return _Offset;
		        }
		        set
		        {
		            ReportPropertyChanging("Offset");
		            _Offset = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("Offset");
		        }
		    }

		    /// <summary>
		    /// ProfileID is a plain nullable scalar. Its setter writes only this field and does not
		    /// change the Profile or Profile1 navigation references.
		    /// </summary>
		    private Nullable<int> _ProfileID;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		    public Nullable<int> ProfileID
		    {
		        get
		        {
		            return _ProfileID;
		        }
		        set
		        {
		            ReportPropertyChanging("ProfileID");
		            _ProfileID = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("ProfileID");
		        }
		    }

		    private bool _AutomaticExport;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		    public bool AutomaticExport
		    {
		        get
		        {
		            return _AutomaticExport;
		        }
		        set
		        {
		            ReportPropertyChanging("AutomaticExport");
		            _AutomaticExport = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("AutomaticExport");
		        }
		    }

		    /// <summary>
		    /// Deactivated is stored as given. Nothing in this class filters or hides a logsheet
		    /// because of it.
		    /// </summary>
		    private bool _Deactivated;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		    public bool Deactivated
		    {
		        get
		        {
		            return _Deactivated;
		        }
		        set
		        {
		            ReportPropertyChanging("Deactivated");
		            _Deactivated = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("Deactivated");
		        }
		    }

		    /// <summary>
		    /// PMCoverageStatus is kept as a raw byte. The class neither validates it nor maps it
		    /// to named values.
		    /// </summary>
		    private byte _PMCoverageStatus;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		    public byte PMCoverageStatus
		    {
		        get
		        {
		            return _PMCoverageStatus;
		        }
		        set
		        {
		            ReportPropertyChanging("PMCoverageStatus");
		            _PMCoverageStatus = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("PMCoverageStatus");
		        }
		    }

		    /// <summary>
		    /// NbRelevantMedia is stored as given. Its setter does not count or consult the
		    /// LogsheetRelevantMedia collection, so keeping the two consistent is up to the caller.
		    /// </summary>
		    private int _NbRelevantMedia;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		    public int NbRelevantMedia
		    {
		        get
		        {
		            return _NbRelevantMedia;
		        }
		        set
		        {
		            ReportPropertyChanging("NbRelevantMedia");
		            _NbRelevantMedia = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("NbRelevantMedia");
		        }
		    }

		    /// <summary>
		    /// The setter stores Version as given, and nothing in this class increments it when
		    /// other properties change.
		    /// </summary>
		    private int _Version;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		    public int Version
		    {
		        get
		        {
		            return _Version;
		        }
		        set
		        {
		            ReportPropertyChanging("Version");
		            _Version = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("Version");
		        }
		    }

		    /// <summary>
		    /// Like ProfileID, AKProfileID is written only to its field. Setting it does not
		    /// re-point the Profile reference, and setting Profile does not update it.
		    /// </summary>
		    private Nullable<int> _AKProfileID;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		    public Nullable<int> AKProfileID
		    {
		        get
		        {
		            return _AKProfileID;
		        }
		        set
		        {
		            ReportPropertyChanging("AKProfileID");
		            _AKProfileID = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("AKProfileID");
		        }
		    }

		    /// <summary>
		    /// MetaProfileName is nullable, unlike Name and Description.
		    /// </summary>
		    private string _MetaProfileName;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		    public string MetaProfileName
		    {
		        get
		        {
		            return _MetaProfileName;
		        }
		        set
		        {
		            ReportPropertyChanging("MetaProfileName");
		            // Passing true allows null, so clearing the meta profile name is a valid
		            // write.
		            _MetaProfileName = StructuralObject.SetValidValue(value, true);
		            ReportPropertyChanged("MetaProfileName");
		        }
		    }

		    /// <summary>
		    /// PrimaryTCType and DisplayTCType are separate raw bytes. Neither setter reads or
		    /// adjusts the other.
		    /// </summary>
		    private byte _PrimaryTCType;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		    public byte PrimaryTCType
		    {
		        get
		        {
		            return _PrimaryTCType;
		        }
		        set
		        {
		            ReportPropertyChanging("PrimaryTCType");
		            _PrimaryTCType = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("PrimaryTCType");
		        }
		    }

		    private byte _DisplayTCType;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		    public byte DisplayTCType
		    {
		        get
		        {
		            return _DisplayTCType;
		        }
		        set
		        {
		            ReportPropertyChanging("DisplayTCType");
		            _DisplayTCType = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("DisplayTCType");
		        }
		    }

		    /// <summary>
		    /// AutoAssociateClips is a required flag that CreateLogsheet sets. New instances
		    /// created without it start as false.
		    /// </summary>
		    private bool _AutoAssociateClips;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		    public bool AutoAssociateClips
		    {
		        get
		        {
		            return _AutoAssociateClips;
		        }
		        set
		        {
		            ReportPropertyChanging("AutoAssociateClips");
		            _AutoAssociateClips = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("AutoAssociateClips");
		        }
		    }

		    /// <summary>
		    /// NParentID is nullable and has no navigation property of its own in this class, so it
		    /// is read and written as a bare number.
		    /// </summary>
		    private Nullable<int> _NParentID;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		    public Nullable<int> NParentID
		    {
		        get
		        {
		            return _NParentID;
		        }
		        set
		        {
		            ReportPropertyChanging("NParentID");
		            _NParentID = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("NParentID");
		        }
		    }

		    /// <summary>
		    /// PmIndex is non-nullable and required by CreateLogsheet. Its setter applies no range
		    /// check.
		    /// </summary>
		    private int _PmIndex;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		    public int PmIndex
		    {
		        get
		        {
		            return _PmIndex;
		        }
		        set
		        {
		            ReportPropertyChanging("PmIndex");
		            _PmIndex = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("PmIndex");
		        }
		    }

		    /// <summary>
		    /// Guid is non-nullable, so an instance created with new holds Guid.Empty until a value
		    /// is assigned.
		    /// </summary>
		    private global::System.Guid _Guid;
		    [DataMember()]
		    [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		    public global::System.Guid Guid
		    {
		        get
		        {
		            return _Guid;
		        }
		        set
		        {
		            ReportPropertyChanging("Guid");
		            _Guid = StructuralObject.SetValidValue(value);
		            ReportPropertyChanged("Guid");
		        }
		    }

		    /// <summary>
		    /// Navigation collections keep no field. Each get asks the RelationshipManager for the
		    /// collection under the fully qualified relationship name and target role, which
		    /// creates it on first use. XmlIgnore and SoapIgnore keep the graph out of XML and SOAP
		    /// serialization, while DataMember keeps it in data-contract serialization. The
		    /// relationship name in the attribute and the qualified string in the getter and setter
		    /// must stay identical.
		    /// </summary>
		    [XmlIgnore()]
		    [SoapIgnore()]
		    [DataMember()]
		    [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_CurrentUFValues_Logsheet", "CurrentUFValues")]
		    public EntityCollection<CurrentUFValues> CurrentUFValues
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CurrentUFValues>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Logsheet", "CurrentUFValues");
		        }
		        set
		        {
		            // Assigning null is ignored, so the existing collection stays in place. A
		            // non-null collection goes to InitializeRelatedCollection, which connects a
		            // collection built elsewhere, such as by deserialization, to this entity's
		            // relationship manager.
		            if ((value != null))
		            {
		                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CurrentUFValues>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Logsheet", "CurrentUFValues", value);
		            }
		        }
		    }

		    /// <summary>
		    /// Same pattern as CurrentUFValues, bound to FK_Log_Logsheet with target role Log.
		    /// </summary>
		    [XmlIgnore()]
		    [SoapIgnore()]
		    [DataMember()]
		    [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Log_Logsheet", "Log")]
		    public EntityCollection<Log> Log
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Log_Logsheet", "Log");
		        }
		        set
		        {
		            if ((value != null))
		            {
		                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Log_Logsheet", "Log", value);
		            }
		        }
		    }

		    /// <summary>
		    /// A single-valued navigation. The getter returns the Value of the EntityReference,
		    /// which is null when no related UFLogsheet_0 is attached to this entity, so callers
		    /// must check for null.
		    /// </summary>
		    [XmlIgnore()]
		    [SoapIgnore()]
		    [DataMember()]
		    [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLogshee__Logsh__01B5AC24", "UFLogsheet_0")]
		    public UFLogsheet_0 UFLogsheet_0
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__01B5AC24", "UFLogsheet_0").Value;
		        }
		        // Writing Value changes the relationship itself, and assigning null removes the
		        // link to the currently related entity.
		        set
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__01B5AC24", "UFLogsheet_0").Value = value;
		        }
		    }

		    /// <summary>
		    /// Exposes the EntityReference so callers can call Load or read the related EntityKey
		    /// without going through Value. BrowsableAttribute(false) hides it from designers and
		    /// property grids.
		    /// </summary>
		    [BrowsableAttribute(false)]
		    [DataMember()]
		    public EntityReference<UFLogsheet_0> UFLogsheet_0Reference
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__01B5AC24", "UFLogsheet_0");
		        }
		        set
		        {
		            // As with the collections, null is ignored and a non-null reference goes to
		            // InitializeRelatedReference.
		            if ((value != null))
		            {
		                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFLogsheet_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__01B5AC24", "UFLogsheet_0", value);
		            }
		        }
		    }

		    /// <summary>
		    /// Same pattern as UFLogsheet_0 but bound to a different relationship name. Each of the
		    /// six UFLogsheet references is looked up by its own relationship, so setting one
		    /// leaves the others unchanged.
		    /// </summary>
		    [XmlIgnore()]
		    [SoapIgnore()]
		    [DataMember()]
		    [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLogshee__Logsh__0A9FF7E0", "UFLogsheet_3")]
		    public UFLogsheet_3 UFLogsheet_3
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__0A9FF7E0", "UFLogsheet_3").Value;
		        }
		        set
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__0A9FF7E0", "UFLogsheet_3").Value = value;
		        }
		    }

		    /// <summary>
		    /// The reference object behind UFLogsheet_3. It shares the relationship string with the
		    /// property above, so any change to that string must be made in both places.
		    /// </summary>
		    [BrowsableAttribute(false)]
		    [DataMember()]
		    public EntityReference<UFLogsheet_3> UFLogsheet_3Reference
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__0A9FF7E0", "UFLogsheet_3");
		        }
		        set
		        {
		            if ((value != null))
		            {
		                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFLogsheet_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__0A9FF7E0", "UFLogsheet_3", value);
		            }
		        }
		    }

		    /// <summary>
		    /// UFLogsheet_4 follows the same pattern with its own relationship name.
		    /// </summary>
		    [XmlIgnore()]
		    [SoapIgnore()]
		    [DataMember()]
		    [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLogshee__Logsh__2553EE1C", "UFLogsheet_4")]
		    public UFLogsheet_4 UFLogsheet_4
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__2553EE1C", "UFLogsheet_4").Value;
		        }
		        set
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__2553EE1C", "UFLogsheet_4").Value = value;
		        }
		    }

		    /// <summary>
		    /// The reference object behind UFLogsheet_4. It uses the same relationship string as
		    /// the property above.
		    /// </summary>
		    [BrowsableAttribute(false)]
		    [DataMember()]
		    public EntityReference<UFLogsheet_4> UFLogsheet_4Reference
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__2553EE1C", "UFLogsheet_4");
		        }
		        set
		        {
		            if ((value != null))
		            {
		                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFLogsheet_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__2553EE1C", "UFLogsheet_4", value);
		            }
		        }
		    }

		    /// <summary>
		    /// UFLogsheet_1 follows the same pattern with its own relationship name.
		    /// </summary>
		    [XmlIgnore()]
		    [SoapIgnore()]
		    [DataMember()]
		    [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLogshee__Logsh__30709B0D", "UFLogsheet_1")]
		    public UFLogsheet_1 UFLogsheet_1
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__30709B0D", "UFLogsheet_1").Value;
		        }
		        set
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__30709B0D", "UFLogsheet_1").Value = value;
		        }
		    }

		    /// <summary>
		    /// The reference object behind UFLogsheet_1. It uses the same relationship string as
		    /// the property above.
		    /// </summary>
		    [BrowsableAttribute(false)]
		    [DataMember()]
		    public EntityReference<UFLogsheet_1> UFLogsheet_1Reference
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__30709B0D", "UFLogsheet_1");
		        }
		        set
		        {
		            if ((value != null))
		            {
		                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFLogsheet_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__30709B0D", "UFLogsheet_1", value);
		            }
		        }
		    }

		    /// <summary>
		    /// UFLogsheet_2 follows the same pattern with its own relationship name.
		    /// </summary>
		    [XmlIgnore()]
		    [SoapIgnore()]
		    [DataMember()]
		    [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLogshee__Logsh__6B274C87", "UFLogsheet_2")]
		    public UFLogsheet_2 UFLogsheet_2
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__6B274C87", "UFLogsheet_2").Value;
		        }
		        set
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__6B274C87", "UFLogsheet_2").Value = value;
		        }
		    }

		    /// <summary>
		    /// The reference object behind UFLogsheet_2. It uses the same relationship string as
		    /// the property above.
		    /// </summary>
		    [BrowsableAttribute(false)]
		    [DataMember()]
		    public EntityReference<UFLogsheet_2> UFLogsheet_2Reference
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__6B274C87", "UFLogsheet_2");
		        }
		        set
		        {
		            if ((value != null))
		            {
		                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFLogsheet_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__6B274C87", "UFLogsheet_2", value);
		            }
		        }
		    }

		    /// <summary>
		    /// The relationship string FK_EventAccess_Event differs from the property name. It must
		    /// stay exactly as the model defines it, or the RelationshipManager lookup fails.
		    /// </summary>
		    [XmlIgnore()]
		    [SoapIgnore()]
		    [DataMember()]
		    [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EventAccess_Event", "LogsheetAccess")]
		    public EntityCollection<LogsheetAccess> LogsheetAccess
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LogsheetAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventAccess_Event", "LogsheetAccess");
		        }
		        set
		        {
		            if ((value != null))
		            {
		                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LogsheetAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventAccess_Event", "LogsheetAccess", value);
		            }
		        }
		    }

		    /// <summary>
		    /// Bound to FK_EventKeyWord_Event with target role LogsheetKeyWord. The same
		    /// exact-match rule for the relationship string applies.
		    /// </summary>
		    [XmlIgnore()]
		    [SoapIgnore()]
		    [DataMember()]
		    [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EventKeyWord_Event", "LogsheetKeyWord")]
		    public EntityCollection<LogsheetKeyWord> LogsheetKeyWord
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LogsheetKeyWord>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventKeyWord_Event", "LogsheetKeyWord");
		        }
		        set
		        {
		            if ((value != null))
		            {
		                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LogsheetKeyWord>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventKeyWord_Event", "LogsheetKeyWord", value);
		            }
		        }
		    }

		    /// <summary>
		    /// Bound to FK_EventReleventMedia_Event, spelled as shown. This collection is
		    /// independent of the NbRelevantMedia scalar.
		    /// </summary>
		    [XmlIgnore()]
		    [SoapIgnore()]
		    [DataMember()]
		    [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EventReleventMedia_Event", "LogsheetRelevantMedia")]
		    public EntityCollection<LogsheetRelevantMedia> LogsheetRelevantMedia
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventReleventMedia_Event", "LogsheetRelevantMedia");
		        }
		        set
		        {
		            if ((value != null))
		            {
		                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LogsheetRelevantMedia>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventReleventMedia_Event", "LogsheetRelevantMedia", value);
		            }
		        }
		    }

		    /// <summary>
		    /// Profile and Profile1 both target the Profile type with role name Profile, but
		    /// through different relationships. Profile follows FK_Logsheet_AKProfile, so choose
		    /// between them by relationship rather than by property name.
		    /// </summary>
		    [XmlIgnore()]
		    [SoapIgnore()]
		    [DataMember()]
		    [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Logsheet_AKProfile", "Profile")]
		    public Profile Profile
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Logsheet_AKProfile", "Profile").Value;
		        }
		        set
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Logsheet_AKProfile", "Profile").Value = value;
		        }
		    }

		    /// <summary>
		    /// The reference object for the FK_Logsheet_AKProfile link. It reads and initializes
		    /// the same reference that Profile returns the Value of.
		    /// </summary>
		    [BrowsableAttribute(false)]
		    [DataMember()]
		    public EntityReference<Profile> ProfileReference
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Logsheet_AKProfile", "Profile");
		        }
		        set
		        {
		            if ((value != null))
		            {
		                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Logsheet_AKProfile", "Profile", value);
		            }
		        }
		    }

		    /// <summary>
		    /// Profile1 follows FK_Logsheet_Profile. Setting it does not touch the Profile
		    /// property, because the two are looked up under different relationship names.
		    /// </summary>
		    [XmlIgnore()]
		    [SoapIgnore()]
		    [DataMember()]
		    [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Logsheet_Profile", "Profile")]
		    public Profile Profile1
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Logsheet_Profile", "Profile").Value;
		        }
		        set
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Logsheet_Profile", "Profile").Value = value;
		        }
		    }

		    /// <summary>
		    /// The reference object for the FK_Logsheet_Profile link, matching Profile1.
		    /// </summary>
		    [BrowsableAttribute(false)]
		    [DataMember()]
		    public EntityReference<Profile> Profile1Reference
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Logsheet_Profile", "Profile");
		        }
		        set
		        {
		            if ((value != null))
		            {
		                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Profile>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Logsheet_Profile", "Profile", value);
		            }
		        }
		    }

		    /// <summary>
		    /// UFLogsheet_5 follows the same pattern as the other UFLogsheet references, with its
		    /// own relationship name.
		    /// </summary>
		    [XmlIgnore()]
		    [SoapIgnore()]
		    [DataMember()]
		    [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLogshee__Logsh__5CA42306", "UFLogsheet_5")]
		    public UFLogsheet_5 UFLogsheet_5
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__5CA42306", "UFLogsheet_5").Value;
		        }
		        set
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__5CA42306", "UFLogsheet_5").Value = value;
		        }
		    }

		    /// <summary>
		    /// The reference object behind UFLogsheet_5. Null assignments are ignored, as with
		    /// every other reference setter in this class.
		    /// </summary>
		    [BrowsableAttribute(false)]
		    [DataMember()]
		    public EntityReference<UFLogsheet_5> UFLogsheet_5Reference
		    {
		        get
		        {
		            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFLogsheet_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__5CA42306", "UFLogsheet_5");
		        }
		        set
		        {
		            if ((value != null))
		            {
		                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFLogsheet_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__5CA42306", "UFLogsheet_5", value);
		            }
		        }
		    }
		}
}
