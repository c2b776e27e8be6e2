/*
 * Defines a change-tracked entity for the ObjectContext-based Entity Framework that holds one
 * target record: an integer key, a name, byte type codes, flags, optional connection, address,
 * login and path strings, and links to related entities. Each scalar setter runs the same
 * sequence: a partial Changing hook with the new value, ReportPropertyChanging, a check through
 * SetValidValue, the write to a private backing field, ReportPropertyChanged, then a partial
 * Changed hook. That sequence lets the state manager record the original value and mark the
 * property modified. Navigation properties keep no fields of their own; they read collections and
 * references from the entity's RelationshipManager by association and role name. CreateTarget
 * returns a new instance with every required scalar set, and the DataContract with
 * IsReference=true serializes shared and self-referencing entities once each instead of recursing.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="Target")]
    public partial class Target : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="sendAVMaterial">Initial value of the SendAVMaterial property.</param>
        /// <param name="exportEdlType">Initial value of the ExportEdlType property.</param>
        /// <param name="guid">Initial value of the Guid property.</param>
        public static Target CreateTarget(int id, string name, byte type, bool sendAVMaterial, byte exportEdlType, global::System.Guid guid) {
            // Builds a detached entity with every non-nullable scalar filled in, while nullable
            // properties stay null and all relationship collections start empty. Each assignment
            // goes through the public setter, so each runs its hooks and its SetValidValue check.
            // No ObjectContext tracks the new object yet, so nothing is recorded as modified until
            // the caller adds it to one.
            Target target = new Target();
            // With id 0 the ID setter sees no change from the field's default of 0 and skips its
            // hooks and notifications entirely. Any other id, for example 5, runs the full change
            // sequence.
            target.ID = id;
            // Name is required, so passing null throws ConstraintException here from
            // SetValidValue, and CreateTarget returns nothing.
            target.Name = name;
            target.Type = type;
            target.SendAVMaterial = sendAVMaterial;
            // ExportEdlType is the only required byte code besides Type taken as a parameter; the
            // nullable byte codes are left null on a factory-built Target.
            target.ExportEdlType = exportEdlType;
            // Nothing in this class generates the Guid, so the caller must supply it.
            target.Guid = guid;
            return target;
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return _ID;
            }
            // Unlike every other scalar setter in this class, the ID setter compares first.
            // Assigning the current value, for example 7 to an ID that is already 7, raises no
            // hooks or notifications, so the key is never reported as changed.
            set {
                if ((_ID != value)) {
                    OnIDChanging(value);
                    // ID is the entity key (EntityKeyProperty=true). Once the entity is tracked in
                    // any state other than Added, the change tracker rejects a key change here
                    // with InvalidOperationException, before the backing field is written.
                    ReportPropertyChanging("ID");
                    // For value types SetValidValue returns the value unchanged. The call keeps
                    // every setter on the same check-then-store pattern.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // This call must follow a matching ReportPropertyChanging for the same
                    // property name. The tracker pairs the two calls to capture the old value and
                    // flag the property as modified; calling Changed without Changing fails.
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Writing this field directly bypasses change tracking and the PropertyChanged events, so
        /// code in this class should assign through ID instead.
        /// </summary>
        private int _ID;
        /// <summary>
        /// The compiler drops calls to these partial hooks when no part of the partial class
        /// implements them. OnIDChanging receives the incoming value before anything is reported,
        /// so throwing from it leaves the entity untouched.
        /// </summary>
        partial void OnIDChanging(int value);
        partial void OnIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            // This setter has no equality check. Reassigning the same string still raises
            // PropertyChanging and PropertyChanged and, for a tracked entity, marks Name as
            // modified.
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The false argument makes Name required. A null value throws ConstraintException
                // here, after ReportPropertyChanging has run but before the field write or
                // ReportPropertyChanged, so _Name keeps its old value.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        /// <summary>
        /// This field is null only on an object created with new Target() that has not had Name
        /// assigned; CreateTarget and the setter never store null here.
        /// </summary>
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte Type {
            get {
                return _Type;
            }
            // Type is a required byte code, so it holds 0 to 255 and cannot be null; a new
            // Target() holds 0 until it is set.
            set {
                // An OnTypeChanging implementation sees the raw byte before the change is
                // reported, so that is where any range check on the code would have to run.
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private byte _Type;
        partial void OnTypeChanging(byte value);
        partial void OnTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<byte> WrappingFormat {
            get {
                return _WrappingFormat;
            }
            // A nullable byte maps to a nullable column. Null means that no value is stored, which
            // is distinct from 0.
            set {
                OnWrappingFormatChanging(value);
                ReportPropertyChanging("WrappingFormat");
                // SetValidValue passes a null Nullable through unchanged, so this setter never
                // throws for null.
                _WrappingFormat = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WrappingFormat");
                OnWrappingFormatChanged();
            }
        }
        private global::System.Nullable<byte> _WrappingFormat;
        partial void OnWrappingFormatChanging(global::System.Nullable<byte> value);
        partial void OnWrappingFormatChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TMName {
            get {
                return _TMName;
            }
            // This property is optional, unlike Name.
            set {
                OnTMNameChanging(value);
                ReportPropertyChanging("TMName");
                // The true argument makes null an accepted value, and that null is stored as is.
                _TMName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TMName");
                OnTMNameChanged();
            }
        }
        private string _TMName;
        partial void OnTMNameChanging(string value);
        partial void OnTMNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DSN_DB {
            get {
                return _DSN_DB;
            }
            // DSN_DB, DSN_User and DSN_Pwd are three independent optional strings. Nothing in
            // their setters requires them to be set together, so a caller can store any subset of
            // them.
            set {
                OnDSN_DBChanging(value);
                ReportPropertyChanging("DSN_DB");
                _DSN_DB = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DSN_DB");
                OnDSN_DBChanged();
            }
        }
        private string _DSN_DB;
        partial void OnDSN_DBChanging(string value);
        partial void OnDSN_DBChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DSN_User {
            get {
                return _DSN_User;
            }
            // The setter stores the string exactly as given; SetValidValue only checks for null,
            // and only when that check is enabled, which it is not here.
            set {
                OnDSN_UserChanging(value);
                ReportPropertyChanging("DSN_User");
                _DSN_User = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DSN_User");
                OnDSN_UserChanged();
            }
        }
        private string _DSN_User;
        partial void OnDSN_UserChanging(string value);
        partial void OnDSN_UserChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DSN_Pwd {
            get {
                return _DSN_Pwd;
            }
            // Like the other optional strings, null is accepted, and each assignment raises
            // notifications even if the value is the same as before.
            set {
                OnDSN_PwdChanging(value);
                ReportPropertyChanging("DSN_Pwd");
                _DSN_Pwd = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DSN_Pwd");
                OnDSN_PwdChanged();
            }
        }
        private string _DSN_Pwd;
        partial void OnDSN_PwdChanging(string value);
        partial void OnDSN_PwdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> XMLUnitID {
            get {
                return _XMLUnitID;
            }
            // This setter only writes _XMLUnitID. It does not load or change the XMLUnit
            // navigation property, which is read through the RelationshipManager.
            set {
                OnXMLUnitIDChanging(value);
                ReportPropertyChanging("XMLUnitID");
                _XMLUnitID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XMLUnitID");
                OnXMLUnitIDChanged();
            }
        }
        private global::System.Nullable<int> _XMLUnitID;
        partial void OnXMLUnitIDChanging(global::System.Nullable<int> value);
        partial void OnXMLUnitIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Directory {
            get {
                return _Directory;
            }
            // The order ReportPropertyChanging, field write, ReportPropertyChanged is the same as
            // in every other setter. Reporting the change before the write would let listeners
            // read the old Directory value.
            set {
                OnDirectoryChanging(value);
                ReportPropertyChanging("Directory");
                _Directory = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Directory");
                OnDirectoryChanged();
            }
        }
        private string _Directory;
        partial void OnDirectoryChanging(string value);
        partial void OnDirectoryChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SendAVMaterial {
            get {
                return _SendAVMaterial;
            }
            // SendAVMaterial is a required bool. A new Target() holds false until it is set, and
            // that default cannot be told apart from an explicit false.
            set {
                OnSendAVMaterialChanging(value);
                ReportPropertyChanging("SendAVMaterial");
                _SendAVMaterial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SendAVMaterial");
                OnSendAVMaterialChanged();
            }
        }
        private bool _SendAVMaterial;
        partial void OnSendAVMaterialChanging(bool value);
        partial void OnSendAVMaterialChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte ExportEdlType {
            get {
                return _ExportEdlType;
            }
            // ExportEdlType is a required byte taken by CreateTarget, so every factory-built
            // Target has it set explicitly, while new Target() leaves it at 0.
            set {
                OnExportEdlTypeChanging(value);
                ReportPropertyChanging("ExportEdlType");
                _ExportEdlType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExportEdlType");
                OnExportEdlTypeChanged();
            }
        }
        private byte _ExportEdlType;
        partial void OnExportEdlTypeChanging(byte value);
        partial void OnExportEdlTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> XMLUnitLoResID {
            get {
                return _XMLUnitLoResID;
            }
            // This setter works on its own field. Nothing here ties it to XMLUnitID or to the
            // LoResPath string below.
            set {
                OnXMLUnitLoResIDChanging(value);
                ReportPropertyChanging("XMLUnitLoResID");
                _XMLUnitLoResID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XMLUnitLoResID");
                OnXMLUnitLoResIDChanged();
            }
        }
        private global::System.Nullable<int> _XMLUnitLoResID;
        partial void OnXMLUnitLoResIDChanging(global::System.Nullable<int> value);
        partial void OnXMLUnitLoResIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LoResPath {
            get {
                return _LoResPath;
            }
            // LoResPath is an optional string; null is stored without error.
            set {
                OnLoResPathChanging(value);
                ReportPropertyChanging("LoResPath");
                _LoResPath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LoResPath");
                OnLoResPathChanged();
            }
        }
        private string _LoResPath;
        partial void OnLoResPathChanging(string value);
        partial void OnLoResPathChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> CdmProfileID {
            get {
                return _CdmProfileID;
            }
            // This property holds only an id value. No navigation property in this class resolves
            // it to an entity.
            set {
                OnCdmProfileIDChanging(value);
                ReportPropertyChanging("CdmProfileID");
                _CdmProfileID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CdmProfileID");
                OnCdmProfileIDChanged();
            }
        }
        private global::System.Nullable<int> _CdmProfileID;
        partial void OnCdmProfileIDChanging(global::System.Nullable<int> value);
        partial void OnCdmProfileIDChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string XT_IPAddress1 {
            get {
                return _XT_IPAddress1;
            }
            // Address and port are separate properties with no shared check. The address string is
            // stored unparsed.
            set {
                OnXT_IPAddress1Changing(value);
                ReportPropertyChanging("XT_IPAddress1");
                _XT_IPAddress1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XT_IPAddress1");
                OnXT_IPAddress1Changed();
            }
        }
        private string _XT_IPAddress1;
        partial void OnXT_IPAddress1Changing(string value);
        partial void OnXT_IPAddress1Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> XT_Port1 {
            get {
                return _XT_Port1;
            }
            // The port accepts any int or null, so a value such as 70000 or -1 passes
            // SetValidValue and is stored.
            set {
                OnXT_Port1Changing(value);
                ReportPropertyChanging("XT_Port1");
                _XT_Port1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XT_Port1");
                OnXT_Port1Changed();
            }
        }
        private global::System.Nullable<int> _XT_Port1;
        partial void OnXT_Port1Changing(global::System.Nullable<int> value);
        partial void OnXT_Port1Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string XT_IPAddress2 {
            get {
                return _XT_IPAddress2;
            }
            // The second address and port mirror the first pair. Each of the four properties can
            // be set alone, so a pair may be left half filled.
            set {
                OnXT_IPAddress2Changing(value);
                ReportPropertyChanging("XT_IPAddress2");
                _XT_IPAddress2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XT_IPAddress2");
                OnXT_IPAddress2Changed();
            }
        }
        private string _XT_IPAddress2;
        partial void OnXT_IPAddress2Changing(string value);
        partial void OnXT_IPAddress2Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> XT_Port2 {
            get {
                return _XT_Port2;
            }
            // As with XT_Port1, no range check is applied here.
            set {
                OnXT_Port2Changing(value);
                ReportPropertyChanging("XT_Port2");
                _XT_Port2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XT_Port2");
                OnXT_Port2Changed();
            }
        }
        private global::System.Nullable<int> _XT_Port2;
        partial void OnXT_Port2Changing(global::System.Nullable<int> value);
        partial void OnXT_Port2Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string XT_Login {
            get {
                return _XT_Login;
            }
            // XT_Login and XT_Password are independent optional strings; setting one does not
            // touch the other.
            set {
                OnXT_LoginChanging(value);
                ReportPropertyChanging("XT_Login");
                _XT_Login = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XT_Login");
                OnXT_LoginChanged();
            }
        }
        private string _XT_Login;
        partial void OnXT_LoginChanging(string value);
        partial void OnXT_LoginChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string XT_Password {
            get {
                return _XT_Password;
            }
            // Null is accepted, and the value is stored exactly as passed.
            set {
                OnXT_PasswordChanging(value);
                ReportPropertyChanging("XT_Password");
                _XT_Password = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XT_Password");
                OnXT_PasswordChanged();
            }
        }
        private string _XT_Password;
        partial void OnXT_PasswordChanging(string value);
        partial void OnXT_PasswordChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<byte> XT_Dest_Page {
            get {
                return _XT_Dest_Page;
            }
            // XT_Dest_Page is a nullable byte, so it holds null or 0 to 255.
            set {
                OnXT_Dest_PageChanging(value);
                ReportPropertyChanging("XT_Dest_Page");
                _XT_Dest_Page = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XT_Dest_Page");
                OnXT_Dest_PageChanged();
            }
        }
        private global::System.Nullable<byte> _XT_Dest_Page;
        partial void OnXT_Dest_PageChanging(global::System.Nullable<byte> value);
        partial void OnXT_Dest_PageChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> XMLMetaData {
            get {
                return _XMLMetaData;
            }
            // A nullable bool gives three states: null, false and true. Readers must choose how to
            // treat null; for example, GetValueOrDefault() yields false.
            set {
                OnXMLMetaDataChanging(value);
                ReportPropertyChanging("XMLMetaData");
                _XMLMetaData = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("XMLMetaData");
                OnXMLMetaDataChanged();
            }
        }
        private global::System.Nullable<bool> _XMLMetaData;
        partial void OnXMLMetaDataChanging(global::System.Nullable<bool> value);
        partial void OnXMLMetaDataChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string XMLPath {
            get {
                return _XMLPath;
            }
            // XMLPath is an optional string. Its setter does not depend on XMLMetaData, so the
            // flag and the path can disagree.
            set {
                OnXMLPathChanging(value);
                ReportPropertyChanging("XMLPath");
                _XMLPath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XMLPath");
                OnXMLPathChanged();
            }
        }
        private string _XMLPath;
        partial void OnXMLPathChanging(string value);
        partial void OnXMLPathChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> KeepIDs {
            get {
                return _KeepIDs;
            }
            // KeepIDs is a tri-state flag like XMLMetaData, and null is stored without error.
            set {
                OnKeepIDsChanging(value);
                ReportPropertyChanging("KeepIDs");
                _KeepIDs = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KeepIDs");
                OnKeepIDsChanged();
            }
        }
        private global::System.Nullable<bool> _KeepIDs;
        partial void OnKeepIDsChanging(global::System.Nullable<bool> value);
        partial void OnKeepIDsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<byte> PLExportType {
            get {
                return _PLExportType;
            }
            set {
                OnPLExportTypeChanging(value);
                ReportPropertyChanging("PLExportType");
                // PLExportType, FCPPaddOutputToIMX50, FCPStereoMono, FCPAudioBitsNumber and
                // BraverenType are nullable byte codes, so each is null or 0 to 255. Their meanings
                // are defined outside this class.
                _PLExportType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PLExportType");
                OnPLExportTypeChanged();
            }
        }
        private global::System.Nullable<byte> _PLExportType;
        partial void OnPLExportTypeChanging(global::System.Nullable<byte> value);
        partial void OnPLExportTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<bool> FCPXml {
            get {
                return _FCPXml;
            }
            // FCPXml is also a nullable bool; assigning null is allowed and reported as a change
            // like any other value.
            set {
                OnFCPXmlChanging(value);
                ReportPropertyChanging("FCPXml");
                _FCPXml = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FCPXml");
                OnFCPXmlChanged();
            }
        }
        private global::System.Nullable<bool> _FCPXml;
        partial void OnFCPXmlChanging(global::System.Nullable<bool> value);
        partial void OnFCPXmlChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string QTMovieLocalPath {
            get {
                return _QTMovieLocalPath;
            }
            // This is an optional path string, stored exactly as passed.
            set {
                OnQTMovieLocalPathChanging(value);
                ReportPropertyChanging("QTMovieLocalPath");
                _QTMovieLocalPath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("QTMovieLocalPath");
                OnQTMovieLocalPathChanged();
            }
        }
        private string _QTMovieLocalPath;
        partial void OnQTMovieLocalPathChanging(string value);
        partial void OnQTMovieLocalPathChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<byte> FCPPaddOutputToIMX50 {
            get {
                return _FCPPaddOutputToIMX50;
            }
            // The Changing hook receives the candidate nullable byte before
            // ReportPropertyChanging, so the hook can inspect it before any listener is notified.
            set {
                OnFCPPaddOutputToIMX50Changing(value);
                ReportPropertyChanging("FCPPaddOutputToIMX50");
                _FCPPaddOutputToIMX50 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FCPPaddOutputToIMX50");
                OnFCPPaddOutputToIMX50Changed();
            }
        }
        private global::System.Nullable<byte> _FCPPaddOutputToIMX50;
        partial void OnFCPPaddOutputToIMX50Changing(global::System.Nullable<byte> value);
        partial void OnFCPPaddOutputToIMX50Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<byte> FCPStereoMono {
            get {
                return _FCPStereoMono;
            }
            // This setter follows the same sequence as the others; the hooks are removed by the
            // compiler when no part of the partial class implements them.
            set {
                OnFCPStereoMonoChanging(value);
                ReportPropertyChanging("FCPStereoMono");
                _FCPStereoMono = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FCPStereoMono");
                OnFCPStereoMonoChanged();
            }
        }
        private global::System.Nullable<byte> _FCPStereoMono;
        partial void OnFCPStereoMonoChanging(global::System.Nullable<byte> value);
        partial void OnFCPStereoMonoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<byte> FCPAudioBitsNumber {
            get {
                return _FCPAudioBitsNumber;
            }
            // This setter raises notifications on every assignment, including when the new value
            // equals the old one.
            set {
                OnFCPAudioBitsNumberChanging(value);
                ReportPropertyChanging("FCPAudioBitsNumber");
                _FCPAudioBitsNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FCPAudioBitsNumber");
                OnFCPAudioBitsNumberChanged();
            }
        }
        private global::System.Nullable<byte> _FCPAudioBitsNumber;
        partial void OnFCPAudioBitsNumberChanging(global::System.Nullable<byte> value);
        partial void OnFCPAudioBitsNumberChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkspaceName {
            get {
                return _WorkspaceName;
            }
            // WorkspaceName is an optional string. Null passes because the true argument is given
            // to SetValidValue.
            set {
                OnWorkspaceNameChanging(value);
                ReportPropertyChanging("WorkspaceName");
                _WorkspaceName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WorkspaceName");
                OnWorkspaceNameChanged();
            }
        }
        private string _WorkspaceName;
        partial void OnWorkspaceNameChanging(string value);
        partial void OnWorkspaceNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BraverenUser {
            get {
                return _BraverenUser;
            }
            // This user string and the password string below are separate optional values; neither
            // setter checks the other.
            set {
                OnBraverenUserChanging(value);
                ReportPropertyChanging("BraverenUser");
                _BraverenUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BraverenUser");
                OnBraverenUserChanged();
            }
        }
        private string _BraverenUser;
        partial void OnBraverenUserChanging(string value);
        partial void OnBraverenUserChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BraverenPassword {
            get {
                return _BraverenPassword;
            }
            // Null is accepted, and each assignment is reported to the change tracker.
            set {
                OnBraverenPasswordChanging(value);
                ReportPropertyChanging("BraverenPassword");
                _BraverenPassword = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BraverenPassword");
                OnBraverenPasswordChanged();
            }
        }
        private string _BraverenPassword;
        partial void OnBraverenPasswordChanging(string value);
        partial void OnBraverenPasswordChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<byte> BraverenType {
            get {
                return _BraverenType;
            }
            set {
                OnBraverenTypeChanging(value);
                ReportPropertyChanging("BraverenType");
                _BraverenType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BraverenType");
                OnBraverenTypeChanged();
            }
        }
        private global::System.Nullable<byte> _BraverenType;
        partial void OnBraverenTypeChanging(global::System.Nullable<byte> value);
        partial void OnBraverenTypeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AAFFilePath {
            get {
                return _AAFFilePath;
            }
            // AAFFilePath is an optional path string, stored exactly as passed.
            set {
                OnAAFFilePathChanging(value);
                ReportPropertyChanging("AAFFilePath");
                _AAFFilePath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AAFFilePath");
                OnAAFFilePathChanged();
            }
        }
        private string _AAFFilePath;
        partial void OnAAFFilePathChanging(string value);
        partial void OnAAFFilePathChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid Guid {
            get {
                return _Guid;
            }
            // Guid is required but is not the entity key, because ID is. The setter does not check
            // for uniqueness, so this class lets two Targets hold the same Guid.
            set {
                OnGuidChanging(value);
                ReportPropertyChanging("Guid");
                // SetValidValue returns a Guid unchanged, so no Guid value is rejected here.
                _Guid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Guid");
                OnGuidChanged();
            }
        }
        private global::System.Guid _Guid;
        partial void OnGuidChanging(global::System.Guid value);
        partial void OnGuidChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_Settings_Target", "DC_Settings")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DC_Settings> DC_Settings {
            // The getter reads the related DC_Settings entities through the RelationshipManager,
            // keyed by the full association name and the role name. Both strings must match the
            // model. For a tracked entity the collection holds only what has been loaded or added,
            // so callers may need Load() before it is complete.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_Target", "DC_Settings");
            }
            // The setter lets a serializer restore the collection. A null value is ignored, which
            // leaves the current collection in place.
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<DC_Settings>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Settings_Target", "DC_Settings", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_DC_Target_Target1", "DC_Target")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DC_Target> DC_Target {
            // This follows the same pattern as DC_Settings but uses the FK_DC_Target_Target1
            // association. When a DC_Target is added here, the RelationshipManager also sets that
            // entity's end of the relationship to this Target.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<DC_Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_Target1", "DC_Target");
            }
            // A null value is ignored; only a non-null collection is passed to
            // InitializeRelatedCollection.
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<DC_Target>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_DC_Target_Target1", "DC_Target", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_BackupUnit_XFile", "XMLUnit")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public XMLUnit XMLUnit {
            // The getter returns the Value of the single-valued reference. That is null when no
            // XMLUnit is related, or when a tracked entity's reference has not been loaded yet.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<XMLUnit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnit_XFile", "XMLUnit").Value;
            }
            // Assigning an XMLUnit sets the relationship, and assigning null removes it. This code
            // does not write XMLUnitID.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<XMLUnit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnit_XFile", "XMLUnit").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<XMLUnit> XMLUnitReference {
            // The getter exposes the EntityReference itself, so callers can call Load() or read
            // its EntityKey without going through Value. Browsable(false) hides it from property
            // grids.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<XMLUnit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnit_XFile", "XMLUnit");
            }
            // The setter is used to restore the reference, for example during deserialization, and
            // it ignores null.
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<XMLUnit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnit_XFile", "XMLUnit", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_BackupUnitAccess_BackupUnit", "TargetAccess")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<TargetAccess> TargetAccess {
            // The association string and the role "TargetAccess" select the relationship, not the
            // property name, so renaming the property does not change which rows it returns.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<TargetAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnitAccess_BackupUnit", "TargetAccess");
            }
            // As with the other collection setters, null is ignored.
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<TargetAccess>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_BackupUnitAccess_BackupUnit", "TargetAccess", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "TargetGroup", "Target1")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Target> Target1 {
            // Target1 and Target2 are the two ends of the same self-referencing TargetGroup
            // association. Target1 lists the Targets at role Target1, and Target2 lists those at
            // role Target. Both are collections, so adding B to A.Target1 also makes A appear in
            // B.Target2.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Target>("TORBETOR.IPDirector.DataAccess.DAExpression.TargetGroup", "Target1");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Target>("TORBETOR.IPDirector.DataAccess.DAExpression.TargetGroup", "Target1", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "TargetGroup", "Target")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Target> Target2 {
            // The property is named Target2 but reads the role "Target". If either the property
            // name or the role string changes, this mapping must be kept in step with the model.
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<Target>("TORBETOR.IPDirector.DataAccess.DAExpression.TargetGroup", "Target");
            }
            // A null value is ignored here as well, so the existing collection for the Target role
            // stays in place.
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<Target>("TORBETOR.IPDirector.DataAccess.DAExpression.TargetGroup", "Target", value);
                }
            }
        }
    }
}
