/*
 * Maps the model's XMLUnit entity onto an Entity Framework EntityObject: each scalar property
 * stands for one column, and the Storage and Target collections reach related entities through the
 * object's relationship manager. Every scalar setter reports the change to the base class before
 * and after writing its backing field, so an attached object context can track each edit; the key
 * ID does this only when the value actually differs. The three string properties pass through
 * SetValidValue with nullability off and reject null. CreateXMLUnit fills every non-nullable
 * property through those same setters and leaves the nullable ones and both collections untouched.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{

/// <summary>
/// EdmEntityType binds this class to the model type XMLUnit by namespace and name, so both strings
/// must match the model exactly. DataContract with IsReference=true makes data contract
/// serialization keep object identity, so a graph that reaches the same entity twice, for example
/// through a navigation collection and back, is written once instead of being duplicated or
/// looping. Serializable also allows binary serialization.
/// </summary>
[System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="XMLUnit")]
[System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
[global::System.Serializable()]
public class XMLUnit : global::System.Data.Objects.DataClasses.EntityObject
{
    #region Primitive Properties
    
    /// <summary>
    /// ID is the entity key (EntityKeyProperty=true) and cannot be null; an object context
    /// identifies a tracked XMLUnit by this value alone.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public int ID
    {
        get
        {
            return _ID;
        }
        set
        {
            // Unlike the non-key setters below, this one does nothing when the value is unchanged.
            // Assigning 5 over 5 raises no notification, so the change tracker's handling of a key
            // property is reached only for a real key change.
            if (_ID != value)
            {
                // ReportPropertyChanging runs before the field write, so the tracker sees the
                // property while it still holds its old value. ReportPropertyChanged runs after
                // the write, marking the property modified and raising PropertyChanged. Dropping
                // either call, or swapping their order, would leave tracking out of step with the
                // field.
                this.ReportPropertyChanging("ID");
                // For an int, SetValidValue returns the value unchanged. The call keeps every
                // scalar write on the same path as the string properties, which do get checked.
                _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ID");
            }
        }
    }
    private int _ID;
    
    /// <summary>
    /// Name is a required column (IsNullable=false). The setter below enforces that at assignment
    /// time instead of leaving it to the database.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string Name
    {
        get
        {
            return _Name;
        }
        set
        {
            // Unlike the ID setter, this one has no equality guard, so every assignment sends a
            // change notification, even one that repeats the current value.
            this.ReportPropertyChanging("Name");
            // SetValidValue(value, false) throws a ConstraintException for null. Because
            // ReportPropertyChanging has already run, a null assignment fails after that call but
            // before the field write and before ReportPropertyChanged, so the old Name stays in
            // place.
            _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
            this.ReportPropertyChanged("Name");
        }
    }
    private string _Name;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string BackupPath
    {
        get
        {
            return _BackupPath;
        }
        set
        {
            this.ReportPropertyChanging("BackupPath");
            // Same rule as Name: BackupPath cannot be set to null, and a failed assignment leaves
            // the previous path in the field.
            _BackupPath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
            this.ReportPropertyChanged("BackupPath");
        }
    }
    private string _BackupPath;
    
    /// <summary>
    /// Default and the flags that follow are plain non-nullable bools. They read false on a new
    /// object until the factory or a caller sets them, and every assignment reports a change.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool Default
    {
        get
        {
            return _Default;
        }
        set
        {
            this.ReportPropertyChanging("Default");
            _Default = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("Default");
        }
    }
    private bool _Default;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool GenerateXML
    {
        get
        {
            return _GenerateXML;
        }
        set
        {
            this.ReportPropertyChanging("GenerateXML");
            _GenerateXML = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("GenerateXML");
        }
    }
    private bool _GenerateXML;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool ScanRestoreJobs
    {
        get
        {
            return _ScanRestoreJobs;
        }
        set
        {
            this.ReportPropertyChanging("ScanRestoreJobs");
            _ScanRestoreJobs = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("ScanRestoreJobs");
        }
    }
    private bool _ScanRestoreJobs;
    
    /// <summary>
    /// FallbackXFile is the first nullable scalar. Null is a legal value, SetValidValue passes it
    /// through untouched, and CreateXMLUnit never sets it, so a factory-made object holds null here
    /// until someone assigns a value.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<int> FallbackXFile
    {
        get
        {
            return _FallbackXFile;
        }
        set
        {
            this.ReportPropertyChanging("FallbackXFile");
            _FallbackXFile = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("FallbackXFile");
        }
    }
    private Nullable<int> _FallbackXFile;
    
    /// <summary>
    /// BackupUnitType is stored as a byte, so only 0 to 255 fit. A caller holding a wider integer
    /// must cast it, and an unchecked cast of 300 would wrap to 44 before it reaches this setter.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public byte BackupUnitType
    {
        get
        {
            return _BackupUnitType;
        }
        set
        {
            this.ReportPropertyChanging("BackupUnitType");
            _BackupUnitType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("BackupUnitType");
        }
    }
    private byte _BackupUnitType;
    
    /// <summary>
    /// The six Funct flags, from FunctClipBackup to FunctFileWrap, are independent; this class
    /// enforces no combination among them. CreateXMLUnit takes them as six positional bools in the
    /// same order as they are declared here, so swapping two arguments compiles but sets the wrong
    /// flags.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool FunctClipBackup
    {
        get
        {
            return _FunctClipBackup;
        }
        set
        {
            this.ReportPropertyChanging("FunctClipBackup");
            _FunctClipBackup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("FunctClipBackup");
        }
    }
    private bool _FunctClipBackup;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool FunctGrab
    {
        get
        {
            return _FunctGrab;
        }
        set
        {
            this.ReportPropertyChanging("FunctGrab");
            _FunctGrab = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("FunctGrab");
        }
    }
    private bool _FunctGrab;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool FunctPlaylistBackup
    {
        get
        {
            return _FunctPlaylistBackup;
        }
        set
        {
            this.ReportPropertyChanging("FunctPlaylistBackup");
            _FunctPlaylistBackup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("FunctPlaylistBackup");
        }
    }
    private bool _FunctPlaylistBackup;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool FunctStream
    {
        get
        {
            return _FunctStream;
        }
        set
        {
            this.ReportPropertyChanging("FunctStream");
            _FunctStream = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("FunctStream");
        }
    }
    private bool _FunctStream;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool FunctXTGateway
    {
        get
        {
            return _FunctXTGateway;
        }
        set
        {
            this.ReportPropertyChanging("FunctXTGateway");
            _FunctXTGateway = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("FunctXTGateway");
        }
    }
    private bool _FunctXTGateway;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public bool FunctFileWrap
    {
        get
        {
            return _FunctFileWrap;
        }
        set
        {
            this.ReportPropertyChanging("FunctFileWrap");
            _FunctFileWrap = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("FunctFileWrap");
        }
    }
    private bool _FunctFileWrap;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public string XMLFilePrefix
    {
        get
        {
            return _XMLFilePrefix;
        }
        set
        {
            this.ReportPropertyChanging("XMLFilePrefix");
            // XMLFilePrefix is the third required string: null throws a ConstraintException here,
            // just as it does for Name and BackupPath.
            _XMLFilePrefix = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
            this.ReportPropertyChanged("XMLFilePrefix");
        }
    }
    private string _XMLFilePrefix;
    
    /// <summary>
    /// From here to DirectoryType every property is nullable (DateTime, bool, int, short or byte),
    /// and CreateXMLUnit sets none of them. Code that reads these must check HasValue or use
    /// GetValueOrDefault before comparing them or doing arithmetic.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<global::System.DateTime> XFileLastStatusUpdate
    {
        get
        {
            return _XFileLastStatusUpdate;
        }
        set
        {
            this.ReportPropertyChanging("XFileLastStatusUpdate");
            _XFileLastStatusUpdate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileLastStatusUpdate");
        }
    }
    private Nullable<global::System.DateTime> _XFileLastStatusUpdate;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<global::System.DateTime> XFileDBLastStatusUpdate
    {
        get
        {
            return _XFileDBLastStatusUpdate;
        }
        set
        {
            this.ReportPropertyChanging("XFileDBLastStatusUpdate");
            _XFileDBLastStatusUpdate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileDBLastStatusUpdate");
        }
    }
    private Nullable<global::System.DateTime> _XFileDBLastStatusUpdate;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<bool> XFileAlive
    {
        get
        {
            return _XFileAlive;
        }
        set
        {
            this.ReportPropertyChanging("XFileAlive");
            // For Nullable<bool> there are three states: true, false and null. SetValidValue
            // accepts all three, so a test like XFileAlive == true is false both for false and for
            // null.
            _XFileAlive = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileAlive");
        }
    }
    private Nullable<bool> _XFileAlive;
    
    /// <summary>
    /// Each InUse and Total count is stored exactly as given. The class sets no range on them and
    /// no rule between an InUse value and its matching Total, so any comparison of the two must be
    /// made by the caller.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<int> XFileNbChannelTotal
    {
        get
        {
            return _XFileNbChannelTotal;
        }
        set
        {
            this.ReportPropertyChanging("XFileNbChannelTotal");
            _XFileNbChannelTotal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileNbChannelTotal");
        }
    }
    private Nullable<int> _XFileNbChannelTotal;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<int> XFileNbChannelStreamInUse
    {
        get
        {
            return _XFileNbChannelStreamInUse;
        }
        set
        {
            this.ReportPropertyChanging("XFileNbChannelStreamInUse");
            _XFileNbChannelStreamInUse = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileNbChannelStreamInUse");
        }
    }
    private Nullable<int> _XFileNbChannelStreamInUse;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<int> XFileNbChannelStreamTotal
    {
        get
        {
            return _XFileNbChannelStreamTotal;
        }
        set
        {
            this.ReportPropertyChanging("XFileNbChannelStreamTotal");
            _XFileNbChannelStreamTotal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileNbChannelStreamTotal");
        }
    }
    private Nullable<int> _XFileNbChannelStreamTotal;
    
    /// <summary>
    /// The warning counters are Nullable&lt;short&gt; and so hold at most 32767. A caller
    /// converting from int must stay within that range, or the conversion fails or wraps before it
    /// reaches this property.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<short> XFileStreamWarnings
    {
        get
        {
            return _XFileStreamWarnings;
        }
        set
        {
            this.ReportPropertyChanging("XFileStreamWarnings");
            _XFileStreamWarnings = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileStreamWarnings");
        }
    }
    private Nullable<short> _XFileStreamWarnings;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<int> XFileNbChannelClipBackupInUse
    {
        get
        {
            return _XFileNbChannelClipBackupInUse;
        }
        set
        {
            this.ReportPropertyChanging("XFileNbChannelClipBackupInUse");
            _XFileNbChannelClipBackupInUse = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileNbChannelClipBackupInUse");
        }
    }
    private Nullable<int> _XFileNbChannelClipBackupInUse;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<int> XFileNbChannelClipBackupTotal
    {
        get
        {
            return _XFileNbChannelClipBackupTotal;
        }
        set
        {
            this.ReportPropertyChanging("XFileNbChannelClipBackupTotal");
            _XFileNbChannelClipBackupTotal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileNbChannelClipBackupTotal");
        }
    }
    private Nullable<int> _XFileNbChannelClipBackupTotal;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<short> XFileClipBackupWarnings
    {
        get
        {
            return _XFileClipBackupWarnings;
        }
        set
        {
            this.ReportPropertyChanging("XFileClipBackupWarnings");
            _XFileClipBackupWarnings = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileClipBackupWarnings");
        }
    }
    private Nullable<short> _XFileClipBackupWarnings;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<int> XFileNbChannelPlaylistBackupInUse
    {
        get
        {
            return _XFileNbChannelPlaylistBackupInUse;
        }
        set
        {
            this.ReportPropertyChanging("XFileNbChannelPlaylistBackupInUse");
            _XFileNbChannelPlaylistBackupInUse = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileNbChannelPlaylistBackupInUse");
        }
    }
    private Nullable<int> _XFileNbChannelPlaylistBackupInUse;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<int> XFileNbChannelPlaylistBackupTotal
    {
        get
        {
            return _XFileNbChannelPlaylistBackupTotal;
        }
        set
        {
            this.ReportPropertyChanging("XFileNbChannelPlaylistBackupTotal");
            _XFileNbChannelPlaylistBackupTotal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileNbChannelPlaylistBackupTotal");
        }
    }
    private Nullable<int> _XFileNbChannelPlaylistBackupTotal;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<short> XFilePlaylistBackupWarnings
    {
        get
        {
            return _XFilePlaylistBackupWarnings;
        }
        set
        {
            this.ReportPropertyChanging("XFilePlaylistBackupWarnings");
            _XFilePlaylistBackupWarnings = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFilePlaylistBackupWarnings");
        }
    }
    private Nullable<short> _XFilePlaylistBackupWarnings;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<int> XFileNbChannelGrabTotal
    {
        get
        {
            return _XFileNbChannelGrabTotal;
        }
        set
        {
            this.ReportPropertyChanging("XFileNbChannelGrabTotal");
            _XFileNbChannelGrabTotal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileNbChannelGrabTotal");
        }
    }
    private Nullable<int> _XFileNbChannelGrabTotal;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<short> XFileGrabWarnings
    {
        get
        {
            return _XFileGrabWarnings;
        }
        set
        {
            this.ReportPropertyChanging("XFileGrabWarnings");
            _XFileGrabWarnings = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileGrabWarnings");
        }
    }
    private Nullable<short> _XFileGrabWarnings;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<int> XFileNbChannelXTGatewayInUse
    {
        get
        {
            return _XFileNbChannelXTGatewayInUse;
        }
        set
        {
            this.ReportPropertyChanging("XFileNbChannelXTGatewayInUse");
            _XFileNbChannelXTGatewayInUse = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileNbChannelXTGatewayInUse");
        }
    }
    private Nullable<int> _XFileNbChannelXTGatewayInUse;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<int> XFileNbChannelXTGatewayTotal
    {
        get
        {
            return _XFileNbChannelXTGatewayTotal;
        }
        set
        {
            this.ReportPropertyChanging("XFileNbChannelXTGatewayTotal");
            _XFileNbChannelXTGatewayTotal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileNbChannelXTGatewayTotal");
        }
    }
    private Nullable<int> _XFileNbChannelXTGatewayTotal;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<short> XFileXTGatewayWarnings
    {
        get
        {
            return _XFileXTGatewayWarnings;
        }
        set
        {
            this.ReportPropertyChanging("XFileXTGatewayWarnings");
            _XFileXTGatewayWarnings = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileXTGatewayWarnings");
        }
    }
    private Nullable<short> _XFileXTGatewayWarnings;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<int> XFileNbChannelFileWrapInUse
    {
        get
        {
            return _XFileNbChannelFileWrapInUse;
        }
        set
        {
            this.ReportPropertyChanging("XFileNbChannelFileWrapInUse");
            _XFileNbChannelFileWrapInUse = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileNbChannelFileWrapInUse");
        }
    }
    private Nullable<int> _XFileNbChannelFileWrapInUse;
    
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<int> XFileNbChannelFileWrapTotal
    {
        get
        {
            return _XFileNbChannelFileWrapTotal;
        }
        set
        {
            this.ReportPropertyChanging("XFileNbChannelFileWrapTotal");
            _XFileNbChannelFileWrapTotal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("XFileNbChannelFileWrapTotal");
        }
    }
    private Nullable<int> _XFileNbChannelFileWrapTotal;
    
    /// <summary>
    /// DirectoryType is a nullable byte: either null or a value from 0 to 255, with no further
    /// check here.
    /// </summary>
    [System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [System.Runtime.Serialization.DataMemberAttribute()]
    public Nullable<byte> DirectoryType
    {
        get
        {
            return _DirectoryType;
        }
        set
        {
            this.ReportPropertyChanging("DirectoryType");
            _DirectoryType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
            this.ReportPropertyChanged("DirectoryType");
        }
    }
    private Nullable<byte> _DirectoryType;

    #endregion

    #region Navigation Properties
    
    /// <summary>
    /// Storage is a navigation collection, not a column. XmlIgnore and SoapIgnore keep it out of
    /// XML and SOAP serialization, while DataMember includes it in data contract serialization,
    /// where IsReference=true on the class handles references back to this entity.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [System.Runtime.Serialization.DataMemberAttribute()]
    [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Storage_XMLUnit", "Storage")]
    public global::System.Data.Objects.DataClasses.EntityCollection<Storage> Storage
    {
        get
        {
            // The relationship manager returns the collection it keeps for the Storage role of
            // FK_Storage_XMLUnit; this class holds no field of its own for it. The fully qualified
            // relationship name and the role name must both match the model, or the lookup fails
            // at run time.
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Storage_XMLUnit", "Storage");
        }
        set
        {
            // A null assignment is ignored and the current collection stays in place. A non-null
            // collection is passed to InitializeRelatedCollection, which attaches it as this
            // entity's end of the relationship; data contract deserialization uses this setter to
            // restore the collection.
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Storage>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Storage_XMLUnit", "Storage", value);
            }
        }
    }
    
    /// <summary>
    /// Target follows the same pattern as Storage, but the relationship it uses is
    /// FK_BackupUnit_XFile, and that name, not the property name, is what ties it to the model.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnoreAttribute()]
    [global::System.Xml.Serialization.SoapIgnoreAttribute()]
    [System.Runtime.Serialization.DataMemberAttribute()]
    [System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_BackupUnit_XFile", "Target")]
    public global::System.Data.Objects.DataClasses.EntityCollection<Target> Target
    {
        get
        {
            return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnit_XFile", "Target");
        }
        set
        {
            if ((value != null))
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnit_XFile", "Target", value);
            }
        }
    }

    #endregion

    #region Factory Method
    
    /// <summary>
    /// Create a new XMLUnit object.
    /// </summary>
    /// <param name="id">Initial value of the ID property.</param>
    /// <param name="name">Initial value of the Name property.</param>
    /// <param name="backupPath">Initial value of the BackupPath property.</param>
    /// <param name="default">Initial value of the Default property.</param>
    /// <param name="generateXML">Initial value of the GenerateXML property.</param>
    /// <param name="scanRestoreJobs">Initial value of the ScanRestoreJobs property.</param>
    /// <param name="backupUnitType">Initial value of the BackupUnitType property.</param>
    /// <param name="functClipBackup">Initial value of the FunctClipBackup property.</param>
    /// <param name="functGrab">Initial value of the FunctGrab property.</param>
    /// <param name="functPlaylistBackup">Initial value of the FunctPlaylistBackup property.</param>
    /// <param name="functStream">Initial value of the FunctStream property.</param>
    /// <param name="functXTGateway">Initial value of the FunctXTGateway property.</param>
    /// <param name="functFileWrap">Initial value of the FunctFileWrap property.</param>
    /// <param name="xMLFilePrefix">Initial value of the XMLFilePrefix property.</param>
    public static XMLUnit CreateXMLUnit(global::System.Int32 id, global::System.String name, global::System.String backupPath, global::System.Boolean @default, global::System.Boolean generateXML, global::System.Boolean scanRestoreJobs, global::System.Byte backupUnitType, global::System.Boolean functClipBackup, global::System.Boolean functGrab, global::System.Boolean functPlaylistBackup, global::System.Boolean functStream, global::System.Boolean functXTGateway, global::System.Boolean functFileWrap, global::System.String xMLFilePrefix)
    {
        // The new object starts with every field at its default (0, false or null) and detached
        // from any context. The assignments below go through the public setters, so change
        // notifications fire and the null checks on strings apply.
        XMLUnit xMLUnit = new XMLUnit();
        // A fresh object already holds 0 in ID, so CreateXMLUnit(0, ...) leaves ID at 0 without
        // any notification, because the key setter's equality guard skips it. CreateXMLUnit(7,
        // ...) reports the change and stores 7.
        xMLUnit.ID = id;
        // A null name, backupPath or xMLFilePrefix makes the matching setter throw a
        // ConstraintException. The factory then returns nothing, and the half-filled object is
        // dropped.
        xMLUnit.Name = name;
        xMLUnit.BackupPath = backupPath;
        xMLUnit.Default = @default;
        xMLUnit.GenerateXML = generateXML;
        xMLUnit.ScanRestoreJobs = scanRestoreJobs;
        xMLUnit.BackupUnitType = backupUnitType;
        xMLUnit.FunctClipBackup = functClipBackup;
        xMLUnit.FunctGrab = functGrab;
        xMLUnit.FunctPlaylistBackup = functPlaylistBackup;
        xMLUnit.FunctStream = functStream;
        xMLUnit.FunctXTGateway = functXTGateway;
        xMLUnit.FunctFileWrap = functFileWrap;
        xMLUnit.XMLFilePrefix = xMLFilePrefix;
        // The returned object still has null in every nullable property and empty, uninitialized
        // navigation collections. It stays detached until the caller adds it to an object context.
        return xMLUnit;
    }

    #endregion

}

}
