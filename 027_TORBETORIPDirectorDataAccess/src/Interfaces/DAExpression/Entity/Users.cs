#pragma warning disable 1591

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities
    
    /// <summary>
    /// Binds the class to the conceptual entity type Users in the DAExpression namespace, which is
    /// how the object context maps query results onto instances and resolves the relationship names
    /// used below. DataContract with IsReference=true makes the data contract serializer write each
    /// instance once and refer back to it afterwards, so graphs that loop back to the same user,
    /// such as the UserTree self relationship, serialize without endless recursion. Serializable
    /// also permits binary serialization of the object.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Users")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Users : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Users object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="guid">Initial value of the Guid property.</param>
        /// <param name="userRightChanged">Initial value of the UserRightChanged property.</param>
        public static Users CreateUsers(int id, byte type, global::System.Guid guid, bool userRightChanged)
        {
            // The public parameterless constructor yields a detached object: every scalar field is
            // at its type default and no related entity is loaded or attached.
            Users users = new Users();
            // Assigns through the ID setter rather than the field. That setter skips equal values,
            // so CreateUsers(0, ...) leaves _ID at its default 0 and raises no change events for
            // ID, while CreateUsers(7, ...) reports a change from 0 to 7.
            users.ID = id;
            // Type, Guid and UserRightChanged have no equality guard, so each of these three
            // assignments raises both change notifications even when the argument equals the
            // field's default.
            users.Type = type;
            users.Guid = guid;
            users.UserRightChanged = userRightChanged;
            // Only the four non-nullable columns are set. Name, Login, IsAdmin, Status and every
            // other nullable scalar are still null, and every navigation collection is empty, when
            // the object is returned.
            return users;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// EntityKeyProperty=true makes ID the entity key: the object context uses it to tell
        /// instances apart and to match rows to objects. IsNullable=false means the model expects a
        /// value, which an int always has.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The equality guard matters for a key: Entity Framework refuses a change to a key
                // member once the entity is tracked in any state other than Added, so skipping
                // equal assignments lets code write back the current key without reaching that
                // check. It also keeps the property from being reported as changed when nothing
                // changed.
                if (_ID != value)
                {
                    // ReportPropertyChanging must run before the write so the tracker can capture
                    // the original value; Entity Framework throws if ReportPropertyChanged is
                    // called for a property without a matching preceding Changing call.
                    ReportPropertyChanging("ID");
                    // For a non-nullable value type SetValidValue returns its argument unchanged;
                    // routing every scalar through it keeps all setters on one validation path.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Completes the pair: raises PropertyChanged for ID and tells a tracking
                    // context the new value is in place. The string passed here and to
                    // ReportPropertyChanging must match the property name exactly.
                    ReportPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// Backing field for the key; holds 0 until the setter or the object context assigns a
        /// value.
        /// </summary>
        private int _ID;
        
        /// <summary>
        /// A non-nullable byte, so Type always holds a value from 0 to 255 and can never be null;
        /// what each number means is decided by the code that reads it, not here.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // This setter has no equality guard, so assigning the value Type already holds
                // still raises both notifications.
                ReportPropertyChanging("Type");
                _Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
            }
        }
        /// <summary>
        /// Backing field; starts at 0 on a new object until set by CreateUsers, the setter or
        /// materialization.
        /// </summary>
        private byte _Type;
        
        /// <summary>
        /// Name is nullable in the model, and the setter passes true as SetValidValue's isNullable
        /// argument so null is accepted; were that argument false, assigning null would throw a
        /// ConstraintException.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // Stores the string as given; no trimming, length check or emptiness check happens
                // here, so an empty string is kept as an empty string rather than turned into
                // null.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Backing field; null on a new object and after loading a row whose column is null.
        /// </summary>
        private string _Name;
        
        /// <summary>
        /// Nullable text like Name. The setter checks neither emptiness nor uniqueness, so an empty
        /// or repeated login passes this class unchanged; any rule about such values has to be
        /// enforced by callers or by the store.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Login
        {
            get
            {
                return _Login;
            }
            set
            {
                // Raising the changing notification even for an unchanged value means listeners
                // bound to Login see an event on every assignment, not only on real changes.
                ReportPropertyChanging("Login");
                _Login = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Login");
            }
        }
        private string _Login;
        
        /// <summary>
        /// The setter keeps exactly the string it receives, with no change to its content, and null
        /// is accepted because isNullable is passed as true.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                ReportPropertyChanging("Password");
                // SetValidValue with isNullable true returns the string itself; the value written
                // to the field is the one the caller passed.
                _Password = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Password");
            }
        }
        private string _Password;
        
        /// <summary>
        /// A nullable bool, so IsAdmin has three states: true, false and null. Readers must handle
        /// null on their own; GetValueOrDefault(), for example, turns null into false.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> IsAdmin
        {
            get
            {
                return _IsAdmin;
            }
            set
            {
                ReportPropertyChanging("IsAdmin");
                // The Nullable overload of SetValidValue returns the value as is, including null,
                // so clearing the flag is done by assigning null.
                _IsAdmin = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsAdmin");
            }
        }
        /// <summary>
        /// Backing field; null on a new object, since CreateUsers does not set it.
        /// </summary>
        private global::System.Nullable<bool> _IsAdmin;
        
        /// <summary>
        /// Free text, nullable. No list of allowed values is checked here, so any string, including
        /// null or empty, is stored.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Language
        {
            get
            {
                return _Language;
            }
            set
            {
                ReportPropertyChanging("Language");
                _Language = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Language");
            }
        }
        private string _Language;
        
        /// <summary>
        /// Nullable byte: either null or a number from 0 to 255. Like Type, its values are not
        /// interpreted in this class.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<byte> Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                // A null assignment is passed through by the Nullable overload, so null and zero
                // remain distinct states of Status.
                _Status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }
        private global::System.Nullable<byte> _Status;
        
        /// <summary>
        /// Nullable text stored as given; it follows the same changing, validate, changed sequence
        /// as Name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Surname
        {
            get
            {
                return _Surname;
            }
            set
            {
                ReportPropertyChanging("Surname");
                _Surname = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Surname");
            }
        }
        private string _Surname;
        
        /// <summary>
        /// Nullable text; the setter accepts null and any string without checks.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Job
        {
            get
            {
                return _Job;
            }
            set
            {
                ReportPropertyChanging("Job");
                _Job = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Job");
            }
        }
        private string _Job;
        
        /// <summary>
        /// Held as text rather than a number, so leading zeros, spaces and separators are kept
        /// exactly as entered.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficePhone
        {
            get
            {
                return _OfficePhone;
            }
            set
            {
                ReportPropertyChanging("OfficePhone");
                _OfficePhone = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OfficePhone");
            }
        }
        private string _OfficePhone;
        
        /// <summary>
        /// Also text, so an extension such as 0042 keeps its leading zeros.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficeExt
        {
            get
            {
                return _OfficeExt;
            }
            set
            {
                ReportPropertyChanging("OfficeExt");
                _OfficeExt = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OfficeExt");
            }
        }
        private string _OfficeExt;
        
        /// <summary>
        /// Nullable free text with no format imposed by the setter.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OfficeLocation
        {
            get
            {
                return _OfficeLocation;
            }
            set
            {
                ReportPropertyChanging("OfficeLocation");
                _OfficeLocation = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("OfficeLocation");
            }
        }
        private string _OfficeLocation;
        
        /// <summary>
        /// Text field with the same behaviour as OfficePhone: null allowed, content kept exactly as
        /// given.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PrivatePhone
        {
            get
            {
                return _PrivatePhone;
            }
            set
            {
                ReportPropertyChanging("PrivatePhone");
                _PrivatePhone = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PrivatePhone");
            }
        }
        private string _PrivatePhone;
        
        /// <summary>
        /// Text field; null allowed, no format or length checked by this class.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PrivateMobile
        {
            get
            {
                return _PrivateMobile;
            }
            set
            {
                ReportPropertyChanging("PrivateMobile");
                _PrivateMobile = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PrivateMobile");
            }
        }
        private string _PrivateMobile;
        
        /// <summary>
        /// A single string; any structure inside the address is up to the callers that write and
        /// read it.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PrivateAddress
        {
            get
            {
                return _PrivateAddress;
            }
            set
            {
                ReportPropertyChanging("PrivateAddress");
                _PrivateAddress = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PrivateAddress");
            }
        }
        private string _PrivateAddress;
        
        /// <summary>
        /// The property name, its field and the strings passed to ReportPropertyChanging and
        /// ReportPropertyChanged all use this spelling, and EdmScalarProperty maps it by name;
        /// renaming the property would require changing all of these and the model together.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AdditionnalInfo
        {
            get
            {
                return _AdditionnalInfo;
            }
            set
            {
                ReportPropertyChanging("AdditionnalInfo");
                _AdditionnalInfo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AdditionnalInfo");
            }
        }
        private string _AdditionnalInfo;
        
        /// <summary>
        /// Nullable text; the setter performs no format validation, so any string, including an
        /// empty one, is stored.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Email
        {
            get
            {
                return _Email;
            }
            set
            {
                ReportPropertyChanging("Email");
                _Email = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
            }
        }
        private string _Email;
        
        /// <summary>
        /// Non-nullable, so the model expects a value on every row; CreateUsers takes it as a
        /// required argument for that reason. Unlike the ID key, this setter has no equality guard.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid Guid
        {
            get
            {
                return _Guid;
            }
            set
            {
                ReportPropertyChanging("Guid");
                // Guid is a value type, so SetValidValue returns it unchanged.
                _Guid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Guid");
            }
        }
        private global::System.Guid _Guid;
        
        /// <summary>
        /// Non-nullable bool; false on a new object unless CreateUsers or the setter supplies true.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserRightChanged
        {
            get
            {
                return _UserRightChanged;
            }
            set
            {
                ReportPropertyChanging("UserRightChanged");
                // Raises the notifications on every assignment, even when the flag already holds
                // the assigned value.
                _UserRightChanged = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserRightChanged");
            }
        }
        /// <summary>
        /// Backing field for the flag; defaults to false.
        /// </summary>
        private bool _UserRightChanged;
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// Navigation property over the relationship FK_AssetItemAccess_Users, reaching the
        /// AssetItemAccess role. XmlIgnore and SoapIgnore drop the collection from XML and SOAP
        /// serialization, while DataMember keeps it in data contract serialization, where
        /// IsReference on the entity classes handles back references.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_AssetItemAccess_Users", "AssetItemAccess")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<AssetItemAccess> AssetItemAccess
        {
            get
            {
                // GetRelatedCollection returns the collection the RelationshipManager keeps for
                // this relationship and role, creating an empty one on first access; whether it
                // holds rows depends on an explicit Load call or the context's loading options.
                // The relationship string must be the namespace plus the relationship name from
                // the attribute.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AssetItemAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AssetItemAccess_Users", "AssetItemAccess");
            }
            set
            {
                // A null assignment is ignored and the existing collection stays; a non-null
                // collection goes to InitializeRelatedCollection, the route by which
                // deserialization attaches a collection to this end of the relationship.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AssetItemAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_AssetItemAccess_Users", "AssetItemAccess", value);
                }
            }
        }

        /// <summary>
        /// Collection over FK_BinAccess_Users; serialized only by the data contract serializer,
        /// like every collection below.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_BinAccess_Users", "BinAccess")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<BinAccess> BinAccess
        {
            get
            {
                // Each access asks the RelationshipManager again; no field caches the collection,
                // so two reads return the manager's one collection for this role.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BinAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BinAccess_Users", "BinAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BinAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BinAccess_Users", "BinAccess", value);
                }
            }
        }

        /// <summary>
        /// Collection over FK_ConfigGPI_Users; the role name matches the property name, which is
        /// what GetRelatedCollection uses to find the end.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ConfigGPI_Users", "ConfigGPI")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ConfigGPI> ConfigGPI
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigGPI>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigGPI_Users", "ConfigGPI");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigGPI>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigGPI_Users", "ConfigGPI", value);
                }
            }
        }

        /// <summary>
        /// Collection over FK_ConfigSwapAudio_Users, handled exactly like AssetItemAccess: getter
        /// via GetRelatedCollection, setter via InitializeRelatedCollection for non-null values.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ConfigSwapAudio_Users", "ConfigSwapAudio")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ConfigSwapAudio> ConfigSwapAudio
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigSwapAudio>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigSwapAudio_Users", "ConfigSwapAudio");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigSwapAudio>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigSwapAudio_Users", "ConfigSwapAudio", value);
                }
            }
        }

        /// <summary>
        /// The relationship is named FK_ConfigUserShortCut_Users with a capital C while the role is
        /// ConfigUserShortcut; both strings are matched as written, so each must keep its own
        /// casing.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ConfigUserShortCut_Users", "ConfigUserShortcut")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ConfigUserShortcut> ConfigUserShortcut
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ConfigUserShortcut>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigUserShortCut_Users", "ConfigUserShortcut");
            }
            set
            {
                // Null is ignored here too, so assigning null cannot clear the collection;
                // removing items is done through the collection itself.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ConfigUserShortcut>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ConfigUserShortCut_Users", "ConfigUserShortcut", value);
                }
            }
        }

        /// <summary>
        /// Collection over FK_CurrentUFValues_Users, reaching the CurrentUFValues role.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_CurrentUFValues_Users", "CurrentUFValues")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<CurrentUFValues> CurrentUFValues
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CurrentUFValues>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Users", "CurrentUFValues");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CurrentUFValues>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CurrentUFValues_Users", "CurrentUFValues", value);
                }
            }
        }

        /// <summary>
        /// The relationship name FK_DC_ProductionAccessUserID does not follow the FK_X_Users
        /// pattern of its neighbours, so searching by property name alone will not find it in the
        /// model; the attribute and both string literals must stay identical.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_ProductionAccessUserID", "DC_ProductionAccess")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DC_ProductionAccess> DC_ProductionAccess
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DC_ProductionAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_ProductionAccessUserID", "DC_ProductionAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DC_ProductionAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_ProductionAccessUserID", "DC_ProductionAccess", value);
                }
            }
        }

        /// <summary>
        /// Collection over FK_EditAccess_Users.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EditAccess_Users", "EditAccess")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<EditAccess> EditAccess
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EditAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditAccess_Users", "EditAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EditAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EditAccess_Users", "EditAccess", value);
                }
            }
        }

        /// <summary>
        /// The relationship string spells PlayList with a capital L while the role and property use
        /// Playlist; the two are separate identifiers and each must match the model exactly.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_IpdBasedPlayListAccess_Users", "IpdBasedPlaylistAccess")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<IpdBasedPlaylistAccess> IpdBasedPlaylistAccess
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IpdBasedPlaylistAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlayListAccess_Users", "IpdBasedPlaylistAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IpdBasedPlaylistAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlayListAccess_Users", "IpdBasedPlaylistAccess", value);
                }
            }
        }

        /// <summary>
        /// Collection over FK_KeyWordGrid_Users; note the relationship spells KeyWord while the
        /// role and type use Keyword.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_KeyWordGrid_Users", "KeywordGrid")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<KeywordGrid> KeywordGrid
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KeywordGrid>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGrid_Users", "KeywordGrid");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KeywordGrid>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGrid_Users", "KeywordGrid", value);
                }
            }
        }

        /// <summary>
        /// Collection over FK_KeyWordGridAccess_Users, with the same KeyWord spelling in the
        /// relationship name.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_KeyWordGridAccess_Users", "KeywordGridAccess")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<KeywordGridAccess> KeywordGridAccess
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KeywordGridAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridAccess_Users", "KeywordGridAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KeywordGridAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordGridAccess_Users", "KeywordGridAccess", value);
                }
            }
        }

        /// <summary>
        /// Collection over FK_KeyWordTree_Users, reaching the KeywordTree role.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_KeyWordTree_Users", "KeywordTree")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<KeywordTree> KeywordTree
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KeywordTree>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTree_Users", "KeywordTree");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KeywordTree>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTree_Users", "KeywordTree", value);
                }
            }
        }

        /// <summary>
        /// Collection over FK_KeyWordTreeAccess_Users, reaching the KeywordTreeAccess role.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_KeyWordTreeAccess_Users", "KeywordTreeAccess")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<KeywordTreeAccess> KeywordTreeAccess
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<KeywordTreeAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTreeAccess_Users", "KeywordTreeAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<KeywordTreeAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_KeyWordTreeAccess_Users", "KeywordTreeAccess", value);
                }
            }
        }

        /// <summary>
        /// Collection over FK_LayoutAccess_Users.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LayoutAccess_Users", "LayoutAccess")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<LayoutAccess> LayoutAccess
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LayoutAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayoutAccess_Users", "LayoutAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LayoutAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LayoutAccess_Users", "LayoutAccess", value);
                }
            }
        }

        /// <summary>
        /// Collection over FK_LogAccess_Users.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_LogAccess_Users", "LogAccess")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<LogAccess> LogAccess
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LogAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogAccess_Users", "LogAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LogAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_LogAccess_Users", "LogAccess", value);
                }
            }
        }

        /// <summary>
        /// This property reaches the LogsheetAccess role through a relationship named
        /// FK_EventAccess_Users, so the relationship name and the property name differ; code that
        /// looks up the relationship must use the name in the attribute.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_EventAccess_Users", "LogsheetAccess")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<LogsheetAccess> LogsheetAccess
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LogsheetAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventAccess_Users", "LogsheetAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LogsheetAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_EventAccess_Users", "LogsheetAccess", value);
                }
            }
        }

        /// <summary>
        /// TargetAccess is reached through the relationship FK_BackupUnitAccess_Users; as with
        /// LogsheetAccess, the relationship name and the property name differ.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_BackupUnitAccess_Users", "TargetAccess")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<TargetAccess> TargetAccess
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TargetAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnitAccess_Users", "TargetAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TargetAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnitAccess_Users", "TargetAccess", value);
                }
            }
        }

        /// <summary>
        /// Collection over FK_TimeLineAccess_Users.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_TimeLineAccess_Users", "TimeLineAccess")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<TimeLineAccess> TimeLineAccess
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TimeLineAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TimeLineAccess_Users", "TimeLineAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TimeLineAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_TimeLineAccess_Users", "TimeLineAccess", value);
                }
            }
        }

        /// <summary>
        /// Collection over FK_ToolBarAccess_Users.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_ToolBarAccess_Users", "ToolBarAccess")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<ToolBarAccess> ToolBarAccess
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ToolBarAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarAccess_Users", "ToolBarAccess");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ToolBarAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_ToolBarAccess_Users", "ToolBarAccess", value);
                }
            }
        }

        /// <summary>
        /// A single related entity rather than a collection: the UserParams end of
        /// FK_UserParams_Users holds at most one object.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserParams_Users", "UserParams")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UserParams UserParams
        {
            get
            {
                // Returns the EntityReference's Value, which is null when no related UserParams
                // exists or it has not been loaded; a null here does not by itself show which of
                // the two is the case.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserParams>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_Users", "UserParams").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserParams>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_Users", "UserParams").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference behind UserParams so callers can call Load or check
        /// IsLoaded. Browsable(false) hides it from designer property grids, and DataMember
        /// includes it in data contract serialization.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<UserParams> UserParamsReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserParams>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_Users", "UserParams");
            }
            set
            {
                // A null reference object is ignored; a non-null one is handed to
                // InitializeRelatedReference, the reference counterpart of
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserParams>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserParams_Users", "UserParams", value);
                }
            }
        }

        /// <summary>
        /// The relationship name here is a store-derived identifier with a suffix; it must be
        /// copied exactly into the attribute and both string literals, since any difference breaks
        /// the lookup.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UserSetti__UserI__0FB750B3", "UserSettings")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<UserSettings> UserSettings
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserSettings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UserSetti__UserI__0FB750B3", "UserSettings");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserSettings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UserSetti__UserI__0FB750B3", "UserSettings", value);
                }
            }
        }

        /// <summary>
        /// Single-valued navigation over FK_UserSessionProfiles_Users, built like UserParams.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_UserSessionProfiles_Users", "UserSessionProfiles")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UserSessionProfiles UserSessionProfiles
        {
            get
            {
                // Null when no profile is related or the reference has not been loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Users", "UserSessionProfiles").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Users", "UserSessionProfiles").Value = value;
            }
        }

        /// <summary>
        /// Reference object for UserSessionProfiles, used for Load and IsLoaded; hidden from
        /// property grids.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<UserSessionProfiles> UserSessionProfilesReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Users", "UserSessionProfiles");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserSessionProfiles>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_UserSessionProfiles_Users", "UserSessionProfiles", value);
                }
            }
        }

        /// <summary>
        /// Collection over FK_VtrBatchItem_Users. A second collection of the same entity type,
        /// VtrBatchItem1, uses a different relationship, so the two hold separate sets of items.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_VtrBatchItem_Users", "VtrBatchItem")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<VtrBatchItem> VtrBatchItem
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VtrBatchItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItem_Users", "VtrBatchItem");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VtrBatchItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchItem_Users", "VtrBatchItem", value);
                }
            }
        }

        /// <summary>
        /// Collection over FK_VtrBatchList_Users.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_VtrBatchList_Users", "VtrBatchList")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<VtrBatchList> VtrBatchList
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VtrBatchList>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchList_Users", "VtrBatchList");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VtrBatchList>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchList_Users", "VtrBatchList", value);
                }
            }
        }

        /// <summary>
        /// Collection over the relationship UserGroup, reaching the Group role; the relationship
        /// name lacks the FK_ prefix used above.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "UserGroup", "Group")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Group> Group
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Group>("TORBETOR.IPDirector.DataAccess.DAExpression.UserGroup", "Group");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Group>("TORBETOR.IPDirector.DataAccess.DAExpression.UserGroup", "Group", value);
                }
            }
        }

        /// <summary>
        /// Users1 and Users2 are the two ends of the one self relationship UserTree, each a
        /// collection of Users. This property reaches the role Users1; when an item is added on one
        /// end, the RelationshipManager keeps the other end in step.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "UserTree", "Users1")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Users> Users1
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.UserTree", "Users1");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.UserTree", "Users1", value);
                }
            }
        }

        /// <summary>
        /// The property is named Users2 but reaches the role named Users; the role string, not the
        /// property name, decides which end of UserTree is returned.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "UserTree", "Users")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Users> Users2
        {
            get
            {
                // Both ends of UserTree live in the same RelationshipManager, so a user can appear
                // in another user's collection here while that user appears in this one's Users1.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.UserTree", "Users");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.UserTree", "Users", value);
                }
            }
        }

        /// <summary>
        /// Second link to VtrBatchItem, through the relationship VtrBatchItemGroup rather than
        /// FK_VtrBatchItem_Users; the items here are independent of those in the VtrBatchItem
        /// property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "VtrBatchItemGroup", "VtrBatchItem")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<VtrBatchItem> VtrBatchItem1
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VtrBatchItem>("TORBETOR.IPDirector.DataAccess.DAExpression.VtrBatchItemGroup", "VtrBatchItem");
            }
            set
            {
                // As with every collection setter, null leaves the existing collection in place
                // and a non-null collection is attached through InitializeRelatedCollection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VtrBatchItem>("TORBETOR.IPDirector.DataAccess.DAExpression.VtrBatchItemGroup", "VtrBatchItem", value);
                }
            }
        }
        #endregion
    }
    
    #endregion

}

#pragma warning restore 1591
