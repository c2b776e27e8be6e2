/*
 * Entity Framework entity classes for the DAExpression model: VtrBatchList, WatchDog, WSCounter,
 * WSInformation, WSNotificationObservers, WSNotifications, WSObservers and WSState. Each class
 * derives from EntityObject and has one static Create method that fills only the non-nullable
 * members through their public setters. Each column lives in a private field, and its setter wraps
 * the store between ReportPropertyChanging and ReportPropertyChanged so that an object context
 * tracking the entity sees the change. Values pass through StructuralObject.SetValidValue, which
 * rejects null for strings marked non-nullable, and key setters skip both reports when the new
 * value equals the current one. The data contract, Serializable and EDM attributes let the same
 * objects be mapped by the framework and written by serializers.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {
    /// <summary>
    /// VtrBatchList maps the EDM type VtrBatchList. ID is its only key; UserID, Name, Date and
    /// Status are required, Description is optional, and Users navigates the FK_VtrBatchList_Users
    /// relationship. IsReference=true makes the data contract serializer keep object identity, so
    /// an entity reached twice in one graph is written once and referenced after that.
    /// </summary>
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="VtrBatchList")]
    public class VtrBatchList : System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new VtrBatchList object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="userID">Initial value of the UserID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        public static VtrBatchList CreateVtrBatchList(int id, int userID, string name, global::System.DateTime date, byte status) {
            // Only the five non-nullable columns are taken. Description stays null, and Users
            // stays unset until it is assigned or loaded.
            VtrBatchList vtrBatchList = new VtrBatchList();
            vtrBatchList.ID = id;
            vtrBatchList.UserID = userID;
            // Assigning through the property rather than the field means the factory applies the
            // same null check on Name as later edits, so a null name throws here.
            vtrBatchList.Name = name;
            vtrBatchList.Date = date;
            vtrBatchList.Status = status;
            return vtrBatchList;
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ID {
            get {
                return _ID;
            }
            set {
                // The equality guard keeps an unchanged key from being reported. Assigning 7 to an
                // ID that is already 7 does nothing, while assigning 8 reports ID as changing,
                // stores 8, then reports it changed. The framework rejects a key change reported
                // on a tracked entity, so keys are set before the entity is attached.
                if (_ID != value) {
                    // The changing report comes before the store so that the tracker can capture
                    // the old value before it is overwritten.
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int UserID {
            get {
                return _UserID;
            }
            set {
                // Unlike the key setters there is no equality guard, so assigning the same UserID
                // again still sends both reports. Nothing in this setter updates the Users
                // navigation property.
                this.ReportPropertyChanging("UserID");
                _UserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserID");
            }
        }
        private int _UserID;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string Name {
            get {
                return _Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                // The false argument marks Name as non-nullable, matching IsNullable=false.
                // Passing null makes SetValidValue throw after the changing report has already
                // been sent, and the field keeps its old value.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Description {
            get {
                return _Description;
            }
            set {
                this.ReportPropertyChanging("Description");
                // The true argument allows null, so clearing Description stores null and reports
                // it like any other change.
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }
        private string _Description;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Date {
            get {
                return _Date;
            }
            set {
                this.ReportPropertyChanging("Date");
                // DateTime cannot be null, so Date always holds a value; on a new object that was
                // never assigned it is DateTime.MinValue.
                _Date = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Date");
            }
        }
        private global::System.DateTime _Date;
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public byte Status {
            get {
                return _Status;
            }
            set {
                this.ReportPropertyChanging("Status");
                // Any byte from 0 to 255 is accepted; no value is singled out here.
                _Status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Status");
            }
        }
        private byte _Status;
    
        /// <summary>
        /// Users has no backing field: each get and set goes to the RelationshipManager and looks
        /// up the Users end of FK_VtrBatchList_Users by its fully qualified name. XmlIgnore and
        /// SoapIgnore keep it out of XML and SOAP output, while DataMember keeps it in data
        /// contract output.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_VtrBatchList_Users", "Users")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public Users Users {
            get {
                // Value is null when the related Users entity has not been loaded or attached, so
                // callers must check it before use. UsersReference.Load can fetch it when the
                // entity is tracked.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchList_Users", "Users").Value;
            }
            // Assigning a Users object sets the relationship and assigning null clears it. The
            // relationship and role strings must stay identical to the getter's.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchList_Users", "Users").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the EntityReference itself, through which callers reach IsLoaded, Load and the
        /// related entity key. Browsable(false) hides it from property grids.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Users> UsersReference {
            get {
                // Callers check IsLoaded on, or call Load through, the EntityReference returned
                // here before they read Users.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchList_Users", "Users");
            }
            set {
                // A null assignment is ignored rather than clearing anything. A non-null reference
                // is attached to this entity's relationship manager, which is the path a data
                // contract deserializer takes because the property is a DataMember.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Users>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_VtrBatchList_Users", "Users", value);
                }
            }
        }
    }
    /// <summary>
    /// WatchDog maps the EDM type WatchDog. NumRoutage is its only key, WatchDog1 is a required
    /// timestamp and Status is an optional short. It has no navigation properties, so it is read
    /// and written apart from the other entities here.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="WatchDog")]
    public class WatchDog : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new WatchDog object.
        /// </summary>
        /// <param name="numRoutage">Initial value of the NumRoutage property.</param>
        /// <param name="watchDog1">Initial value of the WatchDog1 property.</param>
        public static WatchDog CreateWatchDog(int numRoutage, global::System.DateTime watchDog1) {
            // Both required members are set; Status stays null until assigned.
            WatchDog watchDog = new WatchDog();
            watchDog.NumRoutage = numRoutage;
            watchDog.WatchDog1 = watchDog1;
            return watchDog;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NumRoutage {
            get {
                return _NumRoutage;
            }
            set {
                // NumRoutage is the key, so the same guard applies: reassigning its current value
                // sends no reports.
                if (_NumRoutage != value) {
                    this.ReportPropertyChanging("NumRoutage");
                    _NumRoutage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("NumRoutage");
                }
            }
        }
        private int _NumRoutage;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime WatchDog1 {
            get {
                return _WatchDog1;
            }
            set {
                this.ReportPropertyChanging("WatchDog1");
                // WatchDog1 cannot be null and has no guard, so every assignment is reported, even
                // of the same time.
                _WatchDog1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WatchDog1");
            }
        }
        private global::System.DateTime _WatchDog1;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> Status {
            get {
                return _Status;
            }
            set {
                // This Status is a short? and, unlike VtrBatchList.Status, it may be null;
                // SetValidValue passes null through unchanged.
                this.ReportPropertyChanging("Status");
                _Status = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Status");
            }
        }
        private global::System.Nullable<short> _Status;
    }
    /// <summary>
    /// WSCounter maps WSCounter with a composite key. ID, Name, Value and Length are all marked
    /// EntityKeyProperty=true, so an instance is identified by the four together and every setter
    /// carries the equality guard. Because Value is part of the key, changing Value on a tracked
    /// instance is rejected like any other key change.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="WSCounter")]
    public class WSCounter : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new WSCounter object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="value">Initial value of the Value property.</param>
        /// <param name="length">Initial value of the Length property.</param>
        public static WSCounter CreateWSCounter(int id, string name, long value, int length) {
            // The four arguments make up the full key. Name must not be null, since its setter
            // throws on null.
            WSCounter wSCounter = new WSCounter();
            wSCounter.ID = id;
            wSCounter.Name = name;
            wSCounter.Value = value;
            wSCounter.Length = length;
            return wSCounter;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                // String comparison here is by content, so assigning a different string object
                // that holds the same characters, such as "abc" over "abc", sends no reports.
                if (_Name != value) {
                    this.ReportPropertyChanging("Name");
                    // The false argument forbids null for this key column, matching
                    // IsNullable=false.
                    _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("Name");
                }
            }
        }
        private string _Name;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long Value {
            get {
                return _Value;
            }
            set {
                // The guard compares the 64-bit numbers, so assigning 42 over 42 sends nothing,
                // while 43 over 42 sends both reports.
                if (_Value != value) {
                    this.ReportPropertyChanging("Value");
                    _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Value");
                }
            }
        }
        private long _Value;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Length {
            get {
                return _Length;
            }
            set {
                // Length is the fourth key member and, like the others, is reported only on a real
                // change.
                if (_Length != value) {
                    this.ReportPropertyChanging("Length");
                    _Length = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Length");
                }
            }
        }
        private int _Length;
    }
    /// <summary>
    /// WSInformation maps WSInformation. ID is its only key, Application and InfoID are required
    /// strings, and Value is an optional string.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="WSInformation")]
    public class WSInformation : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new WSInformation object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="application">Initial value of the Application property.</param>
        /// <param name="infoID">Initial value of the InfoID property.</param>
        public static WSInformation CreateWSInformation(int id, string application, string infoID) {
            // Application and InfoID must be non-null here, since their setters reject null; Value
            // stays null.
            WSInformation wSInformation = new WSInformation();
            wSInformation.ID = id;
            wSInformation.Application = application;
            wSInformation.InfoID = infoID;
            return wSInformation;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Application {
            get {
                return _Application;
            }
            set {
                this.ReportPropertyChanging("Application");
                // Application is not a key, so there is no guard, but the false argument still
                // makes a null assignment throw.
                _Application = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Application");
            }
        }
        private string _Application;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InfoID {
            get {
                return _InfoID;
            }
            set {
                this.ReportPropertyChanging("InfoID");
                _InfoID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("InfoID");
            }
        }
        private string _InfoID;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Value {
            get {
                return _Value;
            }
            set {
                this.ReportPropertyChanging("Value");
                // The true argument lets Value be cleared to null.
                _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Value");
            }
        }
        private string _Value;
    }
    /// <summary>
    /// WSNotificationObservers maps WSNotificationObservers, with a long key and two nullable long
    /// columns, NotificationID and ObserverID. No navigation properties are declared, so these
    /// columns are plain values, and nothing in this class ties them to WSNotifications or
    /// WSObservers instances.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="WSNotificationObservers")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class WSNotificationObservers : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new WSNotificationObservers object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static WSNotificationObservers CreateWSNotificationObservers(long id) {
            // Only ID is required; both link columns start as null.
            WSNotificationObservers wSNotificationObservers = new WSNotificationObservers();
            wSNotificationObservers.ID = id;
            return wSNotificationObservers;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ID {
            get {
                return _ID;
            }
            set {
                // The key guard works on a long: an ID that is unchanged is not reported.
                if (_ID != value) {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private long _ID;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> NotificationID {
            get {
                return _NotificationID;
            }
            set {
                this.ReportPropertyChanging("NotificationID");
                // A null NotificationID is stored and reported like any other value.
                _NotificationID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NotificationID");
            }
        }
        private global::System.Nullable<long> _NotificationID;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> ObserverID {
            get {
                return _ObserverID;
            }
            set {
                this.ReportPropertyChanging("ObserverID");
                // ObserverID here is a long?, whereas WSObservers.ObserverID is a Guid?; the two
                // share a name but not a type.
                _ObserverID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ObserverID");
            }
        }
        private global::System.Nullable<long> _ObserverID;
    }
    /// <summary>
    /// WSNotifications maps WSNotifications, keyed by a long ID, with five optional string columns:
    /// Notification, Key, Sender, Info and ObserversID. Every non-key setter passes true to
    /// SetValidValue, so each can be null, and no string content is checked.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="WSNotifications")]
    public class WSNotifications : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new WSNotifications object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static WSNotifications CreateWSNotifications(long id) {
            // Only ID is required; all five strings start as null.
            WSNotifications wSNotifications = new WSNotifications();
            wSNotifications.ID = id;
            return wSNotifications;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ID {
            get {
                return _ID;
            }
            set {
                // ID is the only key, so this setter is the only one in the class with the guard.
                if (_ID != value) {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private long _ID;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Notification {
            get {
                return _Notification;
            }
            set {
                this.ReportPropertyChanging("Notification");
                // WSObservers also has a Notification string; nothing in this class links the two.
                _Notification = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Notification");
            }
        }
        private string _Notification;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Key {
            get {
                return _Key;
            }
            set {
                this.ReportPropertyChanging("Key");
                // Key is an ordinary nullable string column, not the entity key; only ID has
                // EntityKeyProperty=true in this class.
                _Key = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Key");
            }
        }
        private string _Key;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Sender {
            get {
                return _Sender;
            }
            set {
                this.ReportPropertyChanging("Sender");
                _Sender = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Sender");
            }
        }
        private string _Sender;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Info {
            get {
                return _Info;
            }
            set {
                this.ReportPropertyChanging("Info");
                _Info = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Info");
            }
        }
        private string _Info;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ObserversID {
            get {
                return _ObserversID;
            }
            set {
                this.ReportPropertyChanging("ObserversID");
                // ObserversID is a string, unlike the long ObserverID in WSNotificationObservers;
                // this class stores it whole and does not parse or split it.
                _ObserversID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ObserversID");
            }
        }
        private string _ObserversID;
    }
    /// <summary>
    /// WSObservers maps WSObservers, keyed by a long ID. It holds the optional strings
    /// Notification, KeyPattern and Observer, a Guid? ObserverID, and four long? columns:
    /// TimeoutUnuse, TimeoutError, LastUse and LastError. All non-key setters accept null and none
    /// checks a range, so the code that reads the long columns decides what units and meanings they
    /// carry.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="WSObservers")]
    public class WSObservers : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new WSObservers object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static WSObservers CreateWSObservers(long id) {
            // Only ID is required; every other member starts as null.
            WSObservers wSObservers = new WSObservers();
            wSObservers.ID = id;
            return wSObservers;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ID {
            get {
                return _ID;
            }
            set {
                if (_ID != value) {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private long _ID;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Notification {
            get {
                return _Notification;
            }
            set {
                this.ReportPropertyChanging("Notification");
                _Notification = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Notification");
            }
        }
        private string _Notification;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string KeyPattern {
            get {
                return _KeyPattern;
            }
            set {
                this.ReportPropertyChanging("KeyPattern");
                // KeyPattern is stored as given; no matching or validation of the pattern happens
                // in this class.
                _KeyPattern = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("KeyPattern");
            }
        }
        private string _KeyPattern;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Observer {
            get {
                return _Observer;
            }
            set {
                this.ReportPropertyChanging("Observer");
                // Observer and ObserverID sit on the same row, but the class keeps them
                // independent and never derives one from the other.
                _Observer = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Observer");
            }
        }
        private string _Observer;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> ObserverID {
            get {
                return _ObserverID;
            }
            set {
                this.ReportPropertyChanging("ObserverID");
                // A Guid? passes through SetValidValue unchanged, null included.
                _ObserverID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ObserverID");
            }
        }
        private global::System.Nullable<global::System.Guid> _ObserverID;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> TimeoutUnuse {
            get {
                return _TimeoutUnuse;
            }
            set {
                this.ReportPropertyChanging("TimeoutUnuse");
                // TimeoutUnuse and the three long? columns after it are neither compared nor range
                // checked; a negative or null value is stored as given.
                _TimeoutUnuse = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TimeoutUnuse");
            }
        }
        private global::System.Nullable<long> _TimeoutUnuse;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> TimeoutError {
            get {
                return _TimeoutError;
            }
            set {
                this.ReportPropertyChanging("TimeoutError");
                _TimeoutError = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TimeoutError");
            }
        }
        private global::System.Nullable<long> _TimeoutError;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> LastUse {
            get {
                return _LastUse;
            }
            set {
                this.ReportPropertyChanging("LastUse");
                // LastUse and LastError are long? rather than DateTime, so whatever unit they hold
                // is set by the code that writes them.
                _LastUse = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastUse");
            }
        }
        private global::System.Nullable<long> _LastUse;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> LastError {
            get {
                return _LastError;
            }
            set {
                this.ReportPropertyChanging("LastError");
                _LastError = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastError");
            }
        }
        private global::System.Nullable<long> _LastError;
    }
    /// <summary>
    /// WSState maps WSState, keyed by an int ID. Mode, AutoCompleteIndexerRunning, AVGCpu, CurCpu,
    /// AVGFreeMemory, CurFreeMemory and LastMajValidity are required, while IPAddress, MachineName,
    /// RoutageNum and TotalMemory may be null. No member computes or checks the averages or the
    /// current values; each is only stored and reported.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="WSState")]
    public class WSState : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new WSState object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="mode">Initial value of the Mode property.</param>
        /// <param name="autoCompleteIndexerRunning">Initial value of the AutoCompleteIndexerRunning property.</param>
        /// <param name="aVGCpu">Initial value of the AVGCpu property.</param>
        /// <param name="curCpu">Initial value of the CurCpu property.</param>
        /// <param name="aVGFreeMemory">Initial value of the AVGFreeMemory property.</param>
        /// <param name="curFreeMemory">Initial value of the CurFreeMemory property.</param>
        /// <param name="lastMajValidity">Initial value of the LastMajValidity property.</param>
        public static WSState CreateWSState(int id, byte mode, bool autoCompleteIndexerRunning, int aVGCpu, int curCpu, int aVGFreeMemory, int curFreeMemory, global::System.DateTime lastMajValidity) {
            // The eight arguments are exactly the non-nullable members; IPAddress, MachineName,
            // RoutageNum and TotalMemory stay null.
            WSState wSState = new WSState();
            wSState.ID = id;
            wSState.Mode = mode;
            wSState.AutoCompleteIndexerRunning = autoCompleteIndexerRunning;
            wSState.AVGCpu = aVGCpu;
            wSState.CurCpu = curCpu;
            wSState.AVGFreeMemory = aVGFreeMemory;
            wSState.CurFreeMemory = curFreeMemory;
            wSState.LastMajValidity = lastMajValidity;
            return wSState;
        }
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return _ID;
            }
            set {
                // ID is the only key here, so it is the only setter with the equality guard; all
                // the others report every assignment.
                if (_ID != value) {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private int _ID;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IPAddress {
            get {
                return _IPAddress;
            }
            set {
                this.ReportPropertyChanging("IPAddress");
                // IPAddress is a free string: null is allowed and no format check happens.
                _IPAddress = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IPAddress");
            }
        }
        private string _IPAddress;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MachineName {
            get {
                return _MachineName;
            }
            set {
                this.ReportPropertyChanging("MachineName");
                // MachineName, like IPAddress, may be null, and nothing here keeps the two
                // consistent with each other.
                _MachineName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("MachineName");
            }
        }
        private string _MachineName;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> RoutageNum {
            get {
                return _RoutageNum;
            }
            set {
                this.ReportPropertyChanging("RoutageNum");
                // RoutageNum is an int? here, while WatchDog is keyed by a non-nullable int
                // NumRoutage; nothing in these classes links the two.
                _RoutageNum = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RoutageNum");
            }
        }
        private global::System.Nullable<int> _RoutageNum;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte Mode {
            get {
                return _Mode;
            }
            set {
                this.ReportPropertyChanging("Mode");
                // Mode is a required byte; any value from 0 to 255 is accepted.
                _Mode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Mode");
            }
        }
        private byte _Mode;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool AutoCompleteIndexerRunning {
            get {
                return _AutoCompleteIndexerRunning;
            }
            set {
                this.ReportPropertyChanging("AutoCompleteIndexerRunning");
                // This bool column is non-nullable, so it is false until set.
                _AutoCompleteIndexerRunning = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AutoCompleteIndexerRunning");
            }
        }
        private bool _AutoCompleteIndexerRunning;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AVGCpu {
            get {
                return _AVGCpu;
            }
            set {
                this.ReportPropertyChanging("AVGCpu");
                // AVGCpu and CurCpu are plain ints with no bound applied; any int is stored as
                // given.
                _AVGCpu = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AVGCpu");
            }
        }
        private int _AVGCpu;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CurCpu {
            get {
                return _CurCpu;
            }
            set {
                this.ReportPropertyChanging("CurCpu");
                _CurCpu = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CurCpu");
            }
        }
        private int _CurCpu;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AVGFreeMemory {
            get {
                return _AVGFreeMemory;
            }
            set {
                this.ReportPropertyChanging("AVGFreeMemory");
                // Average and current free memory are separate required ints; setting one does not
                // update the other.
                _AVGFreeMemory = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AVGFreeMemory");
            }
        }
        private int _AVGFreeMemory;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CurFreeMemory {
            get {
                return _CurFreeMemory;
            }
            set {
                this.ReportPropertyChanging("CurFreeMemory");
                _CurFreeMemory = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CurFreeMemory");
            }
        }
        private int _CurFreeMemory;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> TotalMemory {
            get {
                return _TotalMemory;
            }
            set {
                this.ReportPropertyChanging("TotalMemory");
                // TotalMemory is nullable while both free-memory columns are not, so any
                // comparison of free memory with total memory must handle a null total.
                _TotalMemory = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TotalMemory");
            }
        }
        private global::System.Nullable<int> _TotalMemory;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime LastMajValidity {
            get {
                return _LastMajValidity;
            }
            set {
                this.ReportPropertyChanging("LastMajValidity");
                // LastMajValidity holds DateTime.MinValue until assigned; the factory requires it,
                // so objects built there always carry a supplied value.
                _LastMajValidity = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastMajValidity");
            }
        }
        private global::System.DateTime _LastMajValidity;
    }
}
