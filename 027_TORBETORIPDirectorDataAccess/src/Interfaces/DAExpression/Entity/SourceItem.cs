/*
 * Two Entity Framework entity classes, SourceItem and StatusPollingRequest, hold one row each of
 * the DAExpression model so an ObjectContext can track, save and serialize them. Each class has a
 * static factory that fills only the non-nullable columns. Every scalar property writes in a fixed
 * order: a partial Changing hook, ReportPropertyChanging, SetValidValue into a private backing
 * field, ReportPropertyChanged, then a partial Changed hook, so the change tracker and any
 * PropertyChanged listeners see each edit. SourceItem keeps no fields for related entities; it
 * reads and writes them through its RelationshipManager by association and role name. Both classes
 * are DataContract types with reference preservation and are marked Serializable, while the
 * navigation properties are excluded from XML and SOAP serialization.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="SourceItem")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class SourceItem : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new SourceItem object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="role">Initial value of the Role property.</param>
        /// <param name="online">Initial value of the Online property.</param>
        /// <param name="mode">Initial value of the Mode property.</param>
        /// <param name="hasAlreadyBeenOnline">Initial value of the HasAlreadyBeenOnline property.</param>
        /// <param name="streamAvailable">Initial value of the StreamAvailable property.</param>
        /// <param name="guid">Initial value of the Guid property.</param>
        public static SourceItem CreateSourceItem(global::System.Int32 id, global::System.Byte type, global::System.Byte role, global::System.Byte online, global::System.Byte mode, global::System.Boolean hasAlreadyBeenOnline, global::System.Boolean streamAvailable, global::System.Guid guid)
        {
            // The entity is built with new and each required column is assigned through its public
            // setter, so the same hooks, SetValidValue calls and change notifications run here as
            // for any later edit. Nullable columns such as SourceID, Name or IpAddress are not
            // parameters and stay null. Example: CreateSourceItem(7, 1, 2, 0, 1, false, true, g)
            // yields ID 7, Type 1, Role 2, Online 0, Mode 1, HasAlreadyBeenOnline false,
            // StreamAvailable true, Guid g, and null SourceID. The result belongs to no context
            // until a caller adds it to one.
            SourceItem sourceItem = new SourceItem();
            // A new object's _ID starts at the Int32 default of 0, so when id is 0 the ID setter's
            // equality guard skips its body: no hooks and no change notifications run for the key.
            // Any other id goes through the full sequence.
            sourceItem.ID = id;
            sourceItem.Type = type;
            sourceItem.Role = role;
            sourceItem.Online = online;
            sourceItem.Mode = mode;
            sourceItem.HasAlreadyBeenOnline = hasAlreadyBeenOnline;
            sourceItem.StreamAvailable = streamAvailable;
            // Guid is required by the model (IsNullable=false), which is why the factory takes it
            // as a parameter instead of leaving the field unset.
            sourceItem.Guid = guid;
            return sourceItem;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            // ID is the entity key (EntityKeyProperty=true). It is the only setter in SourceItem
            // that checks for equality first, so writing back the value it already holds produces
            // no hooks and no notifications.
            set
            {
                // The change tracker does not allow the key of an entity it is tracking to be
                // changed, and that check runs inside ReportPropertyChanging. With this guard,
                // re-assigning an unchanged key never reaches that check; assigning a different
                // key to a tracked entity still does.
                if (_ID != value)
                {
                    // OnIDChanging is a partial method. If another part of this partial class
                    // implements it, it sees the incoming value while _ID still holds the old one
                    // and can reject it only by throwing. If no part implements it, the call does
                    // nothing.
                    OnIDChanging(value);
                    // This must come before the field is written. The tracker and any
                    // PropertyChanging listeners are told ID is about to change while the old
                    // value can still be read; moving the assignment above it would hand them the
                    // new value as if it were the old one.
                    ReportPropertyChanging("ID");
                    // For a non-nullable Int32, SetValidValue returns its argument unchanged. It
                    // only does real work in the string overload, where it enforces nullability.
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // This closes the pair opened by ReportPropertyChanging. The tracker records
                    // the new value and PropertyChanged fires only once the field already holds
                    // it, so handlers that read ID see the new key.
                    ReportPropertyChanged("ID");
                    // Runs last, so an implementation of OnIDChanged can rely on the stored value
                    // and on every notification having gone out.
                    OnIDChanged();
                }
            }
        }
        /// <summary>
        /// Only the ID setter writes this field, so every change to the key passes the equality
        /// guard above.
        /// </summary>
        private global::System.Int32 _ID;
        /// <summary>
        /// These declarations have no bodies here. Any other part of the partial class may
        /// implement one or both to check or react to key changes; each other property below has
        /// its own pair of the same kind.
        /// </summary>
        partial void OnIDChanging(global::System.Int32 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> SourceID
        {
            get
            {
                return _SourceID;
            }
            set
            {
                // There is no equality guard here or in any later setter. Assigning the value
                // SourceID already holds still runs both hooks and both reports, which raises
                // PropertyChanged and, on a tracked entity, can mark SourceID as modified.
                OnSourceIDChanging(value);
                ReportPropertyChanging("SourceID");
                // SourceID is a Nullable<Int32>, so null is accepted and stored as null, which is
                // not the same as 0. Readers must check HasValue before using Value.
                _SourceID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SourceID");
                OnSourceIDChanged();
            }
        }
        /// <summary>
        /// Because the column is nullable, the factory does not set it and a new SourceItem starts
        /// with null here.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _SourceID;
        partial void OnSourceIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnSourceIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // The second argument is SetValidValue's isNullable flag. With true, null passes
                // straight through, matching IsNullable=true on Name; with false, SetValidValue
                // would throw on null. Empty strings are accepted either way, and no length limit
                // is checked here.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        /// <summary>
        /// Nothing defaults this field, so an unset Name reads as null, not as an empty string.
        /// </summary>
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte Type
        {
            get
            {
                return _Type;
            }
            // Type is a non-nullable Byte, so every value from 0 to 255 is accepted. Because the
            // model forbids null, the factory takes it as a parameter. The setter checks no
            // narrower range.
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private global::System.Byte _Type;
        partial void OnTypeChanging(global::System.Byte value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> Status
        {
            get
            {
                return _Status;
            }
            set
            {
                // Status uses the same Byte range as Type but is nullable, so a SourceItem can
                // exist with no status at all. Null and 0 are different states here.
                OnStatusChanging(value);
                ReportPropertyChanging("Status");
                _Status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
                OnStatusChanged();
            }
        }
        private global::System.Nullable<global::System.Byte> _Status;
        partial void OnStatusChanging(global::System.Nullable<global::System.Byte> value);
        partial void OnStatusChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte Role
        {
            get
            {
                return _Role;
            }
            set
            {
                // Role is required like Type. It is a non-nullable Byte passed to the factory, and
                // any of the 256 byte values is stored without a check.
                OnRoleChanging(value);
                ReportPropertyChanging("Role");
                _Role = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Role");
                OnRoleChanged();
            }
        }
        private global::System.Byte _Role;
        partial void OnRoleChanging(global::System.Byte value);
        partial void OnRoleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte Online
        {
            get
            {
                return _Online;
            }
            set
            {
                // Online is a Byte, not a Boolean like HasAlreadyBeenOnline, so it can hold any
                // value from 0 to 255. Nothing in this setter limits it to two states, and nothing
                // updates HasAlreadyBeenOnline when it changes.
                OnOnlineChanging(value);
                ReportPropertyChanging("Online");
                _Online = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Online");
                OnOnlineChanged();
            }
        }
        private global::System.Byte _Online;
        partial void OnOnlineChanging(global::System.Byte value);
        partial void OnOnlineChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> LsmSerialNum
        {
            get
            {
                return _LsmSerialNum;
            }
            set
            {
                // Like every nullable Int32 setter in this class, this reports the change even
                // when the new value is null or equals the current one.
                OnLsmSerialNumChanging(value);
                ReportPropertyChanging("LsmSerialNum");
                _LsmSerialNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LsmSerialNum");
                OnLsmSerialNumChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _LsmSerialNum;
        partial void OnLsmSerialNumChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnLsmSerialNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> Num
        {
            get
            {
                return _Num;
            }
            set
            {
                // The setter takes Nullable<Byte>, so a caller holding an int must cast. For
                // example, (byte)300 becomes 44 in an unchecked context and throws
                // OverflowException in a checked one, and the setter stores whatever byte it
                // receives.
                OnNumChanging(value);
                ReportPropertyChanging("Num");
                _Num = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Num");
                OnNumChanged();
            }
        }
        private global::System.Nullable<global::System.Byte> _Num;
        partial void OnNumChanging(global::System.Nullable<global::System.Byte> value);
        partial void OnNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> ChannelType
        {
            get
            {
                return _ChannelType;
            }
            set
            {
                // ChannelType follows the same nullable-Byte pattern as Num. Null means no value
                // was assigned, which differs from 0.
                OnChannelTypeChanging(value);
                ReportPropertyChanging("ChannelType");
                _ChannelType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ChannelType");
                OnChannelTypeChanged();
            }
        }
        private global::System.Nullable<global::System.Byte> _ChannelType;
        partial void OnChannelTypeChanging(global::System.Nullable<global::System.Byte> value);
        partial void OnChannelTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> PlayerLiveTrainLsmSN
        {
            get
            {
                return _PlayerLiveTrainLsmSN;
            }
            set
            {
                // This is a nullable Int32 like LsmSerialNum. The two are separate columns, and
                // setting one never changes the other.
                OnPlayerLiveTrainLsmSNChanging(value);
                ReportPropertyChanging("PlayerLiveTrainLsmSN");
                _PlayerLiveTrainLsmSN = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PlayerLiveTrainLsmSN");
                OnPlayerLiveTrainLsmSNChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _PlayerLiveTrainLsmSN;
        partial void OnPlayerLiveTrainLsmSNChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnPlayerLiveTrainLsmSNChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String PlayerLiveTrainCamera
        {
            get
            {
                return _PlayerLiveTrainCamera;
            }
            set
            {
                OnPlayerLiveTrainCameraChanging(value);
                ReportPropertyChanging("PlayerLiveTrainCamera");
                // The true flag lets null through, as for every string property in this class. Any
                // non-null text, empty or not, is stored unchanged.
                _PlayerLiveTrainCamera = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PlayerLiveTrainCamera");
                OnPlayerLiveTrainCameraChanged();
            }
        }
        private global::System.String _PlayerLiveTrainCamera;
        partial void OnPlayerLiveTrainCameraChanging(global::System.String value);
        partial void OnPlayerLiveTrainCameraChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String IpAddress
        {
            get
            {
                return _IpAddress;
            }
            set
            {
                OnIpAddressChanging(value);
                ReportPropertyChanging("IpAddress");
                // Only nullability is checked. The text is not parsed or checked for any address
                // format, so an invalid string is stored and reported like a valid one.
                _IpAddress = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IpAddress");
                OnIpAddressChanged();
            }
        }
        private global::System.String _IpAddress;
        partial void OnIpAddressChanging(global::System.String value);
        partial void OnIpAddressChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> Port
        {
            get
            {
                return _Port;
            }
            set
            {
                OnPortChanging(value);
                ReportPropertyChanging("Port");
                // Port accepts any Int32 or null. No range check happens in this setter, so a
                // negative value is stored as given.
                _Port = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Port");
                OnPortChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _Port;
        partial void OnPortChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnPortChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UncPath
        {
            get
            {
                return _UncPath;
            }
            set
            {
                OnUncPathChanging(value);
                ReportPropertyChanging("UncPath");
                // This string is stored exactly as given. No path syntax is checked and nothing is
                // normalized.
                _UncPath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UncPath");
                OnUncPathChanged();
            }
        }
        private global::System.String _UncPath;
        partial void OnUncPathChanging(global::System.String value);
        partial void OnUncPathChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UncUser
        {
            get
            {
                return _UncUser;
            }
            set
            {
                OnUncUserChanging(value);
                ReportPropertyChanging("UncUser");
                // This is a nullable string with the same write sequence as the others. Changing
                // it does not touch UncPath or UncPassword; each of the three columns is written
                // on its own.
                _UncUser = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UncUser");
                OnUncUserChanged();
            }
        }
        private global::System.String _UncUser;
        partial void OnUncUserChanging(global::System.String value);
        partial void OnUncUserChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UncPassword
        {
            get
            {
                return _UncPassword;
            }
            set
            {
                OnUncPasswordChanging(value);
                ReportPropertyChanging("UncPassword");
                // Like every scalar property here, it carries DataMember, so DataContract
                // serialization of a SourceItem includes its current value. A null is stored as
                // null.
                _UncPassword = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UncPassword");
                OnUncPasswordChanged();
            }
        }
        private global::System.String _UncPassword;
        partial void OnUncPasswordChanging(global::System.String value);
        partial void OnUncPasswordChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                // Description is free nullable text. Each assignment raises PropertyChanging and
                // PropertyChanged with the name Description, even if the text did not change.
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> RecorderSerialNum
        {
            get
            {
                return _RecorderSerialNum;
            }
            set
            {
                OnRecorderSerialNumChanging(value);
                ReportPropertyChanging("RecorderSerialNum");
                // This is a nullable Int32 with no link to RecorderNum. The two columns are set
                // independently.
                _RecorderSerialNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RecorderSerialNum");
                OnRecorderSerialNumChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _RecorderSerialNum;
        partial void OnRecorderSerialNumChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnRecorderSerialNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> RecorderNum
        {
            get
            {
                return _RecorderNum;
            }
            set
            {
                OnRecorderNumChanging(value);
                ReportPropertyChanging("RecorderNum");
                // RecorderNum is a nullable Byte, so any value it gets must fit 0 to 255; a wider
                // number must be cast by the caller before it reaches this setter.
                _RecorderNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RecorderNum");
                OnRecorderNumChanged();
            }
        }
        private global::System.Nullable<global::System.Byte> _RecorderNum;
        partial void OnRecorderNumChanging(global::System.Nullable<global::System.Byte> value);
        partial void OnRecorderNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> VtrRoutageMachineNum
        {
            get
            {
                return _VtrRoutageMachineNum;
            }
            set
            {
                OnVtrRoutageMachineNumChanging(value);
                ReportPropertyChanging("VtrRoutageMachineNum");
                // A plain nullable Int32. Null, 0 and negative values are all accepted and stored
                // unchanged.
                _VtrRoutageMachineNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VtrRoutageMachineNum");
                OnVtrRoutageMachineNumChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _VtrRoutageMachineNum;
        partial void OnVtrRoutageMachineNumChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnVtrRoutageMachineNumChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String XmlConfig
        {
            get
            {
                return _XmlConfig;
            }
            set
            {
                OnXmlConfigChanging(value);
                ReportPropertyChanging("XmlConfig");
                // XmlConfig is held as a plain string. Nothing here parses or validates it as XML,
                // so malformed text is stored and serialized like any other value.
                _XmlConfig = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XmlConfig");
                OnXmlConfigChanged();
            }
        }
        private global::System.String _XmlConfig;
        partial void OnXmlConfigChanging(global::System.String value);
        partial void OnXmlConfigChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String SecPath
        {
            get
            {
                return _SecPath;
            }
            set
            {
                OnSecPathChanging(value);
                ReportPropertyChanging("SecPath");
                // A nullable string with the same null-permitting SetValidValue call as the other
                // text columns.
                _SecPath = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SecPath");
                OnSecPathChanged();
            }
        }
        private global::System.String _SecPath;
        partial void OnSecPathChanging(global::System.String value);
        partial void OnSecPathChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Byte Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                // Mode is the third required Byte, after Type and Role, and the factory sets it.
                // Any value from 0 to 255 is stored without a check.
                OnModeChanging(value);
                ReportPropertyChanging("Mode");
                _Mode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Mode");
                OnModeChanged();
            }
        }
        private global::System.Byte _Mode;
        partial void OnModeChanging(global::System.Byte value);
        partial void OnModeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> Warning
        {
            get
            {
                return _Warning;
            }
            set
            {
                // Warning is a nullable Int16, so it holds -32768 to 32767 or null. A larger int
                // must be narrowed by the caller before assignment.
                OnWarningChanging(value);
                ReportPropertyChanging("Warning");
                _Warning = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Warning");
                OnWarningChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _Warning;
        partial void OnWarningChanging(global::System.Nullable<global::System.Int16> value);
        partial void OnWarningChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean HasAlreadyBeenOnline
        {
            get
            {
                return _HasAlreadyBeenOnline;
            }
            set
            {
                // A non-nullable Boolean: only true or false, and the factory requires it. Nothing
                // in this class sets it from Online, so the two can disagree unless callers keep
                // them in step.
                OnHasAlreadyBeenOnlineChanging(value);
                ReportPropertyChanging("HasAlreadyBeenOnline");
                _HasAlreadyBeenOnline = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasAlreadyBeenOnline");
                OnHasAlreadyBeenOnlineChanged();
            }
        }
        private global::System.Boolean _HasAlreadyBeenOnline;
        partial void OnHasAlreadyBeenOnlineChanging(global::System.Boolean value);
        partial void OnHasAlreadyBeenOnlineChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean StreamAvailable
        {
            get
            {
                return _StreamAvailable;
            }
            set
            {
                // StreamAvailable is required and passed to the factory. Like every setter after
                // ID, it reports the change even when the value is unchanged.
                OnStreamAvailableChanging(value);
                ReportPropertyChanging("StreamAvailable");
                _StreamAvailable = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StreamAvailable");
                OnStreamAvailableChanged();
            }
        }
        private global::System.Boolean _StreamAvailable;
        partial void OnStreamAvailableChanging(global::System.Boolean value);
        partial void OnStreamAvailableChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> TargetID
        {
            get
            {
                return _TargetID;
            }
            set
            {
                // A nullable Int32 that this setter stores as given; assigning it here changes
                // none of the navigation properties below.
                OnTargetIDChanging(value);
                ReportPropertyChanging("TargetID");
                _TargetID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TargetID");
                OnTargetIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _TargetID;
        partial void OnTargetIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnTargetIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> DirectoryID
        {
            get
            {
                return _DirectoryID;
            }
            set
            {
                // A nullable Int32 with no range check. Null and 0 stay distinct.
                OnDirectoryIDChanging(value);
                ReportPropertyChanging("DirectoryID");
                _DirectoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DirectoryID");
                OnDirectoryIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _DirectoryID;
        partial void OnDirectoryIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnDirectoryIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                // Guid is required but not part of the entity key. The tracker identifies a
                // SourceItem by ID alone, so two items sharing a Guid are not merged or rejected
                // by this code.
                OnGuidChanging(value);
                ReportPropertyChanging("Guid");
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> StorageID
        {
            get
            {
                return _StorageID;
            }
            set
            {
                // StorageID is the last scalar column, a nullable Int32 written in the same order
                // as the others.
                OnStorageIDChanging(value);
                ReportPropertyChanging("StorageID");
                _StorageID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StorageID");
                OnStorageIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _StorageID;
        partial void OnStorageIDChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnStorageIDChanged();

        #endregion

    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_CdmManagement_SourceItem", "CdmManagement")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public CdmManagement CdmManagement
        {
            // There is no backing field. Each read asks the RelationshipManager for the
            // EntityReference of association FK_CdmManagement_SourceItem, role CdmManagement, and
            // returns its Value. The result is whatever that reference currently holds, or null
            // when it holds none. The association and role strings must match the model's names
            // exactly, since the lookup is by name.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CdmManagement>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CdmManagement_SourceItem", "CdmManagement").Value;
            }
            // Setting Value on the shared EntityReference links this item to the given
            // CdmManagement, and setting null removes the link. On a tracked entity this is
            // recorded as a relationship change, not as a scalar property change.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CdmManagement>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CdmManagement_SourceItem", "CdmManagement").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<CdmManagement> CdmManagementReference
        {
            // Returns the EntityReference itself rather than its Value, which gives callers Load,
            // IsLoaded and EntityKey, none of which the CdmManagement property exposes.
            // Browsable(false) keeps it out of designer property lists.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CdmManagement>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CdmManagement_SourceItem", "CdmManagement");
            }
            // A null value is ignored, so assigning null leaves the existing reference and its
            // link untouched. Use CdmManagement = null to remove the relationship.
            set
            {
                // InitializeRelatedReference attaches the given EntityReference object to this
                // entity's RelationshipManager under the same association and role, instead of
                // copying its Value into the existing reference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CdmManagement>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_CdmManagement_SourceItem", "CdmManagement", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_GroupSourceItemRessource_SourceItem", "GroupSourceItemRessource")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<GroupSourceItemRessource> GroupSourceItemRessource
        {
            // Returns the live EntityCollection for association
            // FK_GroupSourceItemRessource_SourceItem. Add and Remove on it change relationships
            // directly and are tracked. The collection holds only what has been loaded or added,
            // so check IsLoaded before reading an empty result as no related rows.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GroupSourceItemRessource>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupSourceItemRessource_SourceItem", "GroupSourceItemRessource");
            }
            // A null value is ignored. A non-null collection is attached as a whole through
            // InitializeRelatedCollection, not merged item by item into the current one.
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GroupSourceItemRessource>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_GroupSourceItemRessource_SourceItem", "GroupSourceItemRessource", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Media_Source", "MediaItem")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<MediaItem> MediaItem
        {
            get
            {
                // The association is FK_Media_Source and the role is MediaItem. These strings do
                // not follow the property name and must match the model exactly, or the lookup
                // fails when the property is first read.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MediaItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_Source", "MediaItem");
            }
            // As with the other collection setters, null leaves the current collection in place.
            // Only a non-null collection is attached.
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MediaItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Media_Source", "MediaItem", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_Source_VirSource", "Source")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public Source Source
        {
            get
            {
                // Reads the single-valued end of association FK_Source_VirSource, role Source,
                // through the RelationshipManager and returns its current Value, or null when none
                // is held.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Source>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Source_VirSource", "Source").Value;
            }
            // Assigning a Source links it, and assigning null unlinks it. This writes the same
            // EntityReference that SourceReference returns, so both properties always show the
            // same state.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Source>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Source_VirSource", "Source").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Source> SourceReference
        {
            get
            {
                // Returns the EntityReference for FK_Source_VirSource, which gives callers Load
                // and EntityKey in addition to the value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Source>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Source_VirSource", "Source");
            }
            set
            {
                // Null is ignored here as well, so this setter cannot clear the relationship; only
                // Source = null does that.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Source>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_Source_VirSource", "Source", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "GroupIngestSourceItemRessource", "Group")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnore()]
        [global::System.Xml.Serialization.SoapIgnore()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Group> Group
        {
            get
            {
                // Group uses association GroupIngestSourceItemRessource, which differs from
                // FK_GroupSourceItemRessource_SourceItem behind the GroupSourceItemRessource
                // property. The two collections are tracked separately, so adding an entry to one
                // adds nothing to the other.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Group>("TORBETOR.IPDirector.DataAccess.DAExpression.GroupIngestSourceItemRessource", "Group");
            }
            set
            {
                // A non-null collection is attached through InitializeRelatedCollection under the
                // GroupIngestSourceItemRessource association; null is ignored.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Group>("TORBETOR.IPDirector.DataAccess.DAExpression.GroupIngestSourceItemRessource", "Group", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="StatusPollingRequest")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class StatusPollingRequest : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new StatusPollingRequest object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="requestByMachine">Initial value of the RequestByMachine property.</param>
        /// <param name="requestByApplication">Initial value of the RequestByApplication property.</param>
        public static StatusPollingRequest CreateStatusPollingRequest(global::System.Int32 id, global::System.Int32 requestByMachine, global::System.Int32 requestByApplication)
        {
            // Sets only ID, RequestByMachine and RequestByApplication, the three non-nullable
            // columns; RequestForMachine, MaskPlay, MaskRec, MaskVTR and RequestForCdm stay null.
            // Example: CreateStatusPollingRequest(5, 12, 3) gives ID 5, RequestByMachine 12,
            // RequestByApplication 3 and null for the rest. With an id of 0, the ID setter's guard
            // skips its body, because a new object's _ID already starts at 0.
            StatusPollingRequest statusPollingRequest = new StatusPollingRequest();
            statusPollingRequest.ID = id;
            statusPollingRequest.RequestByMachine = requestByMachine;
            statusPollingRequest.RequestByApplication = requestByApplication;
            return statusPollingRequest;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ID
        {
            get
            {
                return _ID;
            }
            // ID is this entity's key, and as in SourceItem it is the only setter in the class
            // that checks for equality first.
            set
            {
                // Re-assigning the current key does nothing, so it never reaches
                // ReportPropertyChanging, where the change tracker rejects key changes on entities
                // it is tracking.
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    // SetValidValue returns the Int32 unchanged. The store sits between the
                    // Changing and Changed reports so the tracker sees the old value first, then
                    // the new one.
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 RequestByMachine
        {
            get
            {
                return _RequestByMachine;
            }
            set
            {
                // RequestByMachine is required and accepts any Int32, negative values included.
                // The change is reported even when the value does not differ.
                OnRequestByMachineChanging(value);
                ReportPropertyChanging("RequestByMachine");
                _RequestByMachine = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequestByMachine");
                OnRequestByMachineChanged();
            }
        }
        private global::System.Int32 _RequestByMachine;
        partial void OnRequestByMachineChanging(global::System.Int32 value);
        partial void OnRequestByMachineChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 RequestByApplication
        {
            get
            {
                return _RequestByApplication;
            }
            set
            {
                // Required like RequestByMachine and set by the factory. The two columns are
                // independent, and nothing here compares or syncs them.
                OnRequestByApplicationChanging(value);
                ReportPropertyChanging("RequestByApplication");
                _RequestByApplication = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequestByApplication");
                OnRequestByApplicationChanged();
            }
        }
        private global::System.Int32 _RequestByApplication;
        partial void OnRequestByApplicationChanging(global::System.Int32 value);
        partial void OnRequestByApplicationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> RequestForMachine
        {
            get
            {
                return _RequestForMachine;
            }
            set
            {
                // RequestForMachine is nullable, unlike RequestByMachine. Null and 0 are stored as
                // different values.
                OnRequestForMachineChanging(value);
                ReportPropertyChanging("RequestForMachine");
                _RequestForMachine = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequestForMachine");
                OnRequestForMachineChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _RequestForMachine;
        partial void OnRequestForMachineChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnRequestForMachineChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> MaskPlay
        {
            get
            {
                return _MaskPlay;
            }
            set
            {
                // MaskPlay is a nullable Byte. A null mask and a 0 mask are different states to
                // any code that checks HasValue before Value.
                OnMaskPlayChanging(value);
                ReportPropertyChanging("MaskPlay");
                _MaskPlay = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaskPlay");
                OnMaskPlayChanged();
            }
        }
        private global::System.Nullable<global::System.Byte> _MaskPlay;
        partial void OnMaskPlayChanging(global::System.Nullable<global::System.Byte> value);
        partial void OnMaskPlayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> MaskRec
        {
            get
            {
                return _MaskRec;
            }
            set
            {
                // Same nullable-Byte pattern as MaskPlay. Each mask column is written on its own,
                // with its own Changing and Changed notifications.
                OnMaskRecChanging(value);
                ReportPropertyChanging("MaskRec");
                _MaskRec = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaskRec");
                OnMaskRecChanged();
            }
        }
        private global::System.Nullable<global::System.Byte> _MaskRec;
        partial void OnMaskRecChanging(global::System.Nullable<global::System.Byte> value);
        partial void OnMaskRecChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Byte> MaskVTR
        {
            get
            {
                return _MaskVTR;
            }
            set
            {
                // The last mask column, a nullable Byte from 0 to 255. No bit pattern is checked
                // here.
                OnMaskVTRChanging(value);
                ReportPropertyChanging("MaskVTR");
                _MaskVTR = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaskVTR");
                OnMaskVTRChanged();
            }
        }
        private global::System.Nullable<global::System.Byte> _MaskVTR;
        partial void OnMaskVTRChanging(global::System.Nullable<global::System.Byte> value);
        partial void OnMaskVTRChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> RequestForCdm
        {
            get
            {
                return _RequestForCdm;
            }
            set
            {
                // A nullable Int32. Like every setter in this class except ID, it reports the
                // change even for an unchanged value.
                OnRequestForCdmChanging(value);
                ReportPropertyChanging("RequestForCdm");
                _RequestForCdm = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RequestForCdm");
                OnRequestForCdmChanged();
            }
        }
        /// <summary>
        /// Backing field for RequestForCdm. Only the setter above writes it, and an unset value
        /// reads as null.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _RequestForCdm;
        partial void OnRequestForCdmChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnRequestForCdmChanged();

        #endregion

    
    }

    #endregion

    
}
