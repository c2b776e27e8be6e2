#pragma warning disable 1591

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities

    /// <summary>
    /// IsReference=true makes the data contract serializer write each instance once and point back
    /// to it afterwards, so a graph that reaches this entity more than once keeps one copy.
    /// EdmEntityType ties the class to the model's entity type by NamespaceName and Name, and the
    /// mapping fails at runtime if these stop matching the model.
    /// </summary>
    [global::System.Serializable, global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFAsset_0")]
    public class UFAsset_0 : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Builds a new, detached instance with only the key set. Every other scalar stays null and
        /// no Asset is related, so the caller must add it to a context before it can be saved. For
        /// example, CreateUFAsset_0(7) yields AssetID 7 and UF1522 null.
        /// </summary>
        public static UFAsset_0 CreateUFAsset_0(int assetID)
        {
            UFAsset_0 uFAsset_0 = new UFAsset_0();
            // Assigning through the property rather than the field runs the key guard first.
            // CreateUFAsset_0(0) therefore matches the default 0 and raises no notifications,
            // while CreateUFAsset_0(7) raises one Changing/Changed pair on the detached object.
            uFAsset_0.AssetID = assetID;
            return uFAsset_0;
        }

        /// <summary>
        /// AssetID is the entity key and is marked non-nullable. A plain int has no null state, so
        /// a fresh instance holds 0 until something assigns it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int AssetID
        {
            get
            {
                return this._AssetID;
            }
            set
            {
                // Only a different value gets past this guard. Entity Framework refuses to let a
                // key property of a tracked entity be changed, so reassigning the current key,
                // such as 7 onto 7, passes silently, while assigning 8 to an attached entity fails
                // inside ReportPropertyChanging.
                if (this._AssetID != value)
                {
                    // Must run before the write so the change tracker can capture the old key. If
                    // it throws, the field keeps its previous value because the assignment is
                    // never reached.
                    this.ReportPropertyChanging("AssetID");
                    // For an int, SetValidValue hands the value back unchanged; the call mirrors
                    // the other setters.
                    this._AssetID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Runs after the write, so PropertyChanged handlers and the state manager see
                    // the new key.
                    this.ReportPropertyChanged("AssetID");
                }
            }
        }
        /// <summary>
        /// Backing store for the key. Writing it directly skips both notifications and the key
        /// guard, so the tracker would not learn of the change.
        /// </summary>
        private int _AssetID;
    
        /// <summary>
        /// First of the optional text columns. Unlike AssetID, its setter has no equality guard, so
        /// assigning the current value still reports a change and, on a tracked entity, flags the
        /// column as modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1522
        {
            get
            {
                return this._UF1522;
            }
            set
            {
                // Reports the member by its name string. That literal has to match a mapped
                // property name for the tracker to find the member.
                this.ReportPropertyChanging("UF1522");
                // The second argument, true, lets null through. With false, SetValidValue would
                // raise an exception for null. Empty text is kept as is, so "" stays "" and does
                // not turn into null.
                this._UF1522 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                // Raised after the write, so a handler that reads UF1522 in response gets the new
                // text.
                this.ReportPropertyChanged("UF1522");
            }
        }
        /// <summary>
        /// Backing field. Assigning it directly changes what the getter returns but leaves the
        /// entity's tracked state untouched.
        /// </summary>
        private string _UF1522;

        /// <summary>
        /// Optional string. The getter only returns the field, so reading it never touches the
        /// change tracker.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1523
        {
            get
            {
                return this._UF1523;
            }
            set
            {
                this.ReportPropertyChanging("UF1523");
                this._UF1523 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1523");
            }
        }
        private string _UF1523;

        /// <summary>
        /// Optional string. Any length is accepted here, because SetValidValue with true checks
        /// only whether the value is null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1524
        {
            get
            {
                return this._UF1524;
            }
            set
            {
                this.ReportPropertyChanging("UF1524");
                this._UF1524 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1524");
            }
        }
        private string _UF1524;

        /// <summary>
        /// Optional Int64 column. Null means no value, and any long from long.MinValue to
        /// long.MaxValue passes SetValidValue unchanged, so 9000000000 is stored as given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<long> UF1525
        {
            get
            {
                return this._UF1525;
            }
            set
            {
                this.ReportPropertyChanging("UF1525");
                this._UF1525 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1525");
            }
        }
        private global::System.Nullable<long> _UF1525;

        /// <summary>
        /// Optional DateTime. SetValidValue returns the value as passed, so its ticks and
        /// DateTimeKind are kept in memory exactly as assigned.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> UF1526
        {
            get
            {
                return this._UF1526;
            }
            set
            {
                this.ReportPropertyChanging("UF1526");
                this._UF1526 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1526");
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1526;

        /// <summary>
        /// Optional int. After null is assigned, HasValue is false and reading .Value throws
        /// InvalidOperationException, so readers should test HasValue or use GetValueOrDefault,
        /// which gives 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> UF1527
        {
            get
            {
                return this._UF1527;
            }
            set
            {
                this.ReportPropertyChanging("UF1527");
                this._UF1527 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1527");
            }
        }
        private global::System.Nullable<int> _UF1527;

        /// <summary>
        /// Optional string. With no equality check, a bound control that writes back unchanged text
        /// still raises PropertyChanging and PropertyChanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1528
        {
            get
            {
                return this._UF1528;
            }
            set
            {
                this.ReportPropertyChanging("UF1528");
                this._UF1528 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1528");
            }
        }
        private string _UF1528;

        /// <summary>
        /// Optional string. The pending change is reported before the write, so if that report
        /// throws, the old text stays in place.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1529
        {
            get
            {
                return this._UF1529;
            }
            set
            {
                this.ReportPropertyChanging("UF1529");
                this._UF1529 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1529");
            }
        }
        private string _UF1529;

        /// <summary>
        /// DataMember includes the column in data contract serialization. Without it, serialized
        /// copies would lose the value while the database mapping stayed the same.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1530
        {
            get
            {
                return this._UF1530;
            }
            set
            {
                this.ReportPropertyChanging("UF1530");
                this._UF1530 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1530");
            }
        }
        private string _UF1530;

        /// <summary>
        /// IsNullable=true on the EDM attribute states the same rule as the true passed to
        /// SetValidValue in this setter: null is a valid value for this column.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1531
        {
            get
            {
                return this._UF1531;
            }
            set
            {
                this.ReportPropertyChanging("UF1531");
                this._UF1531 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1531");
            }
        }
        private string _UF1531;

        /// <summary>
        /// Optional string. Null and "" stay distinct here: null is stored as null and "" as an
        /// empty string.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1532
        {
            get
            {
                return this._UF1532;
            }
            set
            {
                this.ReportPropertyChanging("UF1532");
                this._UF1532 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1532");
            }
        }
        private string _UF1532;

        /// <summary>
        /// EntityKeyProperty=false, so changing this on a tracked entity only marks the column
        /// modified, without the key restriction that AssetID carries.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1533
        {
            get
            {
                return this._UF1533;
            }
            set
            {
                this.ReportPropertyChanging("UF1533");
                this._UF1533 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1533");
            }
        }
        private string _UF1533;

        /// <summary>
        /// Optional string. Its setter names "UF1534" in both reports; the two literals have to
        /// match the property so the tracker updates the right column.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1534
        {
            get
            {
                return this._UF1534;
            }
            set
            {
                this.ReportPropertyChanging("UF1534");
                this._UF1534 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1534");
            }
        }
        private string _UF1534;

        /// <summary>
        /// Optional string. Whitespace is not trimmed, so " a " is stored with its spaces.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1535
        {
            get
            {
                return this._UF1535;
            }
            set
            {
                this.ReportPropertyChanging("UF1535");
                this._UF1535 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1535");
            }
        }
        private string _UF1535;

        /// <summary>
        /// Optional string. Reading it returns whatever the field holds and does not go back to the
        /// database.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1536
        {
            get
            {
                return this._UF1536;
            }
            set
            {
                this.ReportPropertyChanging("UF1536");
                this._UF1536 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1536");
            }
        }
        private string _UF1536;

        /// <summary>
        /// Optional string. Assigning the same instance twice reports two changes, because the
        /// setter compares nothing.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1537
        {
            get
            {
                return this._UF1537;
            }
            set
            {
                this.ReportPropertyChanging("UF1537");
                this._UF1537 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1537");
            }
        }
        private string _UF1537;

        /// <summary>
        /// Optional DateTime. SetValidValue does not reject DateTime.MinValue or MaxValue; whatever
        /// is assigned is what the field holds.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> UF1538
        {
            get
            {
                return this._UF1538;
            }
            set
            {
                this.ReportPropertyChanging("UF1538");
                this._UF1538 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1538");
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1538;

        /// <summary>
        /// Optional string. Each assignment raises one Changing event and one Changed event, so two
        /// assignments in a row produce four notifications.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1539
        {
            get
            {
                return this._UF1539;
            }
            set
            {
                this.ReportPropertyChanging("UF1539");
                this._UF1539 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1539");
            }
        }
        private string _UF1539;

        /// <summary>
        /// Optional string. The field keeps the reference passed in; strings are immutable, so the
        /// caller cannot alter the stored text afterwards.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1540
        {
            get
            {
                return this._UF1540;
            }
            set
            {
                this.ReportPropertyChanging("UF1540");
                this._UF1540 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1540");
            }
        }
        private string _UF1540;

        /// <summary>
        /// Optional string. On a detached instance, such as one from CreateUFAsset_0, setting this
        /// only raises the events, because no entry state exists until the object is added or
        /// attached.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1541
        {
            get
            {
                return this._UF1541;
            }
            set
            {
                this.ReportPropertyChanging("UF1541");
                this._UF1541 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1541");
            }
        }
        private string _UF1541;

        /// <summary>
        /// Optional string. Assigning null to a field that is already null still counts as a
        /// change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1542
        {
            get
            {
                return this._UF1542;
            }
            set
            {
                this.ReportPropertyChanging("UF1542");
                this._UF1542 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1542");
            }
        }
        private string _UF1542;

        /// <summary>
        /// Optional string. On an entity in the Added state, setting this produces no separate
        /// update; the insert carries whatever the field holds when changes are saved.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1543
        {
            get
            {
                return this._UF1543;
            }
            set
            {
                this.ReportPropertyChanging("UF1543");
                this._UF1543 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1543");
            }
        }
        private string _UF1543;

        /// <summary>
        /// Optional string. For an Unchanged tracked entity, one assignment moves the entity to
        /// Modified and includes this column in the next update.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1544
        {
            get
            {
                return this._UF1544;
            }
            set
            {
                this.ReportPropertyChanging("UF1544");
                this._UF1544 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1544");
            }
        }
        private string _UF1544;

        /// <summary>
        /// Optional string. Setting a new value and then setting the original back still leaves the
        /// column flagged, since the setter reports both writes.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1545
        {
            get
            {
                return this._UF1545;
            }
            set
            {
                this.ReportPropertyChanging("UF1545");
                this._UF1545 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1545");
            }
        }
        private string _UF1545;

        /// <summary>
        /// Optional string. It carries no XmlIgnore, so unlike Asset it also appears when the
        /// entity is serialized as XML.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1546
        {
            get
            {
                return this._UF1546;
            }
            set
            {
                this.ReportPropertyChanging("UF1546");
                this._UF1546 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1546");
            }
        }
        private string _UF1546;

        /// <summary>
        /// Optional string. No length limit is applied in this setter, so the value goes straight
        /// into the backing field.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1547
        {
            get
            {
                return this._UF1547;
            }
            set
            {
                this.ReportPropertyChanging("UF1547");
                this._UF1547 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1547");
            }
        }
        private string _UF1547;

        /// <summary>
        /// Optional string. PropertyChanged is raised with the name "UF1548", so bindings keyed to
        /// that name refresh after each assignment.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1548
        {
            get
            {
                return this._UF1548;
            }
            set
            {
                this.ReportPropertyChanging("UF1548");
                this._UF1548 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1548");
            }
        }
        private string _UF1548;

        /// <summary>
        /// Optional string. To clear it, assign null, which SetValidValue accepts because of the
        /// true flag.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1549
        {
            get
            {
                return this._UF1549;
            }
            set
            {
                this.ReportPropertyChanging("UF1549");
                this._UF1549 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1549");
            }
        }
        private string _UF1549;

        /// <summary>
        /// Optional string. After the setter returns, the field holds exactly what was assigned, so
        /// "x" reads back as "x".
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1550
        {
            get
            {
                return this._UF1550;
            }
            set
            {
                this.ReportPropertyChanging("UF1550");
                this._UF1550 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1550");
            }
        }
        private string _UF1550;

        /// <summary>
        /// Optional string. The value reaches the store only when the context saves changes, not at
        /// the moment it is assigned.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1551
        {
            get
            {
                return this._UF1551;
            }
            set
            {
                this.ReportPropertyChanging("UF1551");
                this._UF1551 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1551");
            }
        }
        private string _UF1551;

        /// <summary>
        /// Optional string. A NULL in the mapped column shows up here as a null string, never as
        /// "".
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1552
        {
            get
            {
                return this._UF1552;
            }
            set
            {
                this.ReportPropertyChanging("UF1552");
                this._UF1552 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1552");
            }
        }
        private string _UF1552;

        /// <summary>
        /// Optional string. Callers that compare it should expect null, because the setter never
        /// substitutes a default.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1553
        {
            get
            {
                return this._UF1553;
            }
            set
            {
                this.ReportPropertyChanging("UF1553");
                this._UF1553 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1553");
            }
        }
        private string _UF1553;

        /// <summary>
        /// Optional string. Under data contract serialization, a null here is written as a nil
        /// element rather than left out.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1554
        {
            get
            {
                return this._UF1554;
            }
            set
            {
                this.ReportPropertyChanging("UF1554");
                this._UF1554 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1554");
            }
        }
        private string _UF1554;

        /// <summary>
        /// Optional string. When an entity is attached, the value already in the field counts as
        /// its current state; only later setter calls mark it changed.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1555
        {
            get
            {
                return this._UF1555;
            }
            set
            {
                this.ReportPropertyChanging("UF1555");
                this._UF1555 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1555");
            }
        }
        private string _UF1555;

        /// <summary>
        /// Optional string. Setting "A" and then "B" raises two Changing/Changed pairs and leaves
        /// "B" in the field.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1556
        {
            get
            {
                return this._UF1556;
            }
            set
            {
                this.ReportPropertyChanging("UF1556");
                this._UF1556 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1556");
            }
        }
        private string _UF1556;

        /// <summary>
        /// Optional string. The setter never reads the old value, so the same steps run whether the
        /// field was null or held long text.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1557
        {
            get
            {
                return this._UF1557;
            }
            set
            {
                this.ReportPropertyChanging("UF1557");
                this._UF1557 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1557");
            }
        }
        private string _UF1557;

        /// <summary>
        /// Optional string. Its column mapping depends on the name UF1558 matching the model, so
        /// renaming only the property breaks that mapping.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1558
        {
            get
            {
                return this._UF1558;
            }
            set
            {
                this.ReportPropertyChanging("UF1558");
                this._UF1558 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1558");
            }
        }
        private string _UF1558;

        /// <summary>
        /// Optional string. For a non-null string, SetValidValue(value, true) returns the same
        /// instance.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1559
        {
            get
            {
                return this._UF1559;
            }
            set
            {
                this.ReportPropertyChanging("UF1559");
                this._UF1559 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1559");
            }
        }
        private string _UF1559;

        /// <summary>
        /// Optional string. It joins its entity's change set only after a setter call on a tracked
        /// instance.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1560
        {
            get
            {
                return this._UF1560;
            }
            set
            {
                this.ReportPropertyChanging("UF1560");
                this._UF1560 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1560");
            }
        }
        private string _UF1560;

        /// <summary>
        /// Optional string. The Changing report lets the tracker record the original before the
        /// field is overwritten, so when "new" is assigned, "old" is kept as the original value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1561
        {
            get
            {
                return this._UF1561;
            }
            set
            {
                this.ReportPropertyChanging("UF1561");
                this._UF1561 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1561");
            }
        }
        private string _UF1561;

        /// <summary>
        /// Optional string. Like every non-key column here, it can be set freely on attached
        /// entities.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1562
        {
            get
            {
                return this._UF1562;
            }
            set
            {
                this.ReportPropertyChanging("UF1562");
                this._UF1562 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1562");
            }
        }
        private string _UF1562;

        /// <summary>
        /// Optional string. Both getter and setter are public, so any code holding the entity can
        /// change it, and each change is tracked.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1563
        {
            get
            {
                return this._UF1563;
            }
            set
            {
                this.ReportPropertyChanging("UF1563");
                this._UF1563 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1563");
            }
        }
        private string _UF1563;

        /// <summary>
        /// Optional string, with the same pending-write-done sequence and null allowed.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1564
        {
            get
            {
                return this._UF1564;
            }
            set
            {
                this.ReportPropertyChanging("UF1564");
                this._UF1564 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1564");
            }
        }
        private string _UF1564;

        /// <summary>
        /// Optional string. DataMember and EdmScalarProperty together send the column to the
        /// database and across service boundaries.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1565
        {
            get
            {
                return this._UF1565;
            }
            set
            {
                this.ReportPropertyChanging("UF1565");
                this._UF1565 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1565");
            }
        }
        private string _UF1565;

        /// <summary>
        /// Optional string. Null clears it, and every assignment, even an unchanged one, is
        /// reported to the tracker.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1566
        {
            get
            {
                return this._UF1566;
            }
            set
            {
                this.ReportPropertyChanging("UF1566");
                this._UF1566 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1566");
            }
        }
        private string _UF1566;

        /// <summary>
        /// Optional string. Reading it after saving changes returns the same value that was
        /// assigned, since the getter only returns the field.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1567
        {
            get
            {
                return this._UF1567;
            }
            set
            {
                this.ReportPropertyChanging("UF1567");
                this._UF1567 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1567");
            }
        }
        private string _UF1567;

        /// <summary>
        /// Optional string. Only the public property carries the EDM attributes; the backing field
        /// has none and plays no part in the mapping.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1568
        {
            get
            {
                return this._UF1568;
            }
            set
            {
                this.ReportPropertyChanging("UF1568");
                this._UF1568 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1568");
            }
        }
        private string _UF1568;

        /// <summary>
        /// Optional string. An exception raised during the Changing report propagates to the caller
        /// and leaves the field unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1569
        {
            get
            {
                return this._UF1569;
            }
            set
            {
                this.ReportPropertyChanging("UF1569");
                this._UF1569 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1569");
            }
        }
        private string _UF1569;

        /// <summary>
        /// Optional string, mapped as nullable in the model and in the setter alike.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1570
        {
            get
            {
                return this._UF1570;
            }
            set
            {
                this.ReportPropertyChanging("UF1570");
                this._UF1570 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1570");
            }
        }
        private string _UF1570;

        /// <summary>
        /// Optional string. Empty, whitespace and null values are all stored exactly as given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1571
        {
            get
            {
                return this._UF1571;
            }
            set
            {
                this.ReportPropertyChanging("UF1571");
                this._UF1571 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1571");
            }
        }
        private string _UF1571;

        /// <summary>
        /// Optional DateTime. Null means unset; a value like 2000-01-01T00:00 with Kind Local keeps
        /// that Kind in the field.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> UF1572
        {
            get
            {
                return this._UF1572;
            }
            set
            {
                this.ReportPropertyChanging("UF1572");
                this._UF1572 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1572");
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1572;

        /// <summary>
        /// Optional string. Assigning it marks only this column, not the others, as modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1573
        {
            get
            {
                return this._UF1573;
            }
            set
            {
                this.ReportPropertyChanging("UF1573");
                this._UF1573 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1573");
            }
        }
        private string _UF1573;

        /// <summary>
        /// Optional string, following the same tracked setter pattern with null accepted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1574
        {
            get
            {
                return this._UF1574;
            }
            set
            {
                this.ReportPropertyChanging("UF1574");
                this._UF1574 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1574");
            }
        }
        private string _UF1574;

        /// <summary>
        /// Optional string. A PropertyChanged handler sees the name "UF1575" and can read the new
        /// value straight away.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1575
        {
            get
            {
                return this._UF1575;
            }
            set
            {
                this.ReportPropertyChanging("UF1575");
                this._UF1575 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1575");
            }
        }
        private string _UF1575;

        /// <summary>
        /// Optional string. Setting it twice to the same text leaves the entity Modified after the
        /// first assignment.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1576
        {
            get
            {
                return this._UF1576;
            }
            set
            {
                this.ReportPropertyChanging("UF1576");
                this._UF1576 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1576");
            }
        }
        private string _UF1576;

        /// <summary>
        /// Optional string. The field starts as null on every new instance, including those made by
        /// CreateUFAsset_0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1577
        {
            get
            {
                return this._UF1577;
            }
            set
            {
                this.ReportPropertyChanging("UF1577");
                this._UF1577 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1577");
            }
        }
        private string _UF1577;

        /// <summary>
        /// Optional string. The getter returns the field with no conversion, so the caller sees
        /// what the setter stored.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1578
        {
            get
            {
                return this._UF1578;
            }
            set
            {
                this.ReportPropertyChanging("UF1578");
                this._UF1578 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1578");
            }
        }
        private string _UF1578;

        /// <summary>
        /// Optional string. Null is allowed by both the EDM attribute and SetValidValue's true
        /// flag.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1579
        {
            get
            {
                return this._UF1579;
            }
            set
            {
                this.ReportPropertyChanging("UF1579");
                this._UF1579 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1579");
            }
        }
        private string _UF1579;

        /// <summary>
        /// Optional string. An assignment on a detached entity raises events, but nothing is saved
        /// until the entity is added or attached.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1580
        {
            get
            {
                return this._UF1580;
            }
            set
            {
                this.ReportPropertyChanging("UF1580");
                this._UF1580 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1580");
            }
        }
        private string _UF1580;

        /// <summary>
        /// Optional string. Its value is serialized under DataMember and mapped under
        /// EdmScalarProperty in the same way as the neighbouring columns.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1581
        {
            get
            {
                return this._UF1581;
            }
            set
            {
                this.ReportPropertyChanging("UF1581");
                this._UF1581 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1581");
            }
        }
        private string _UF1581;

        /// <summary>
        /// Optional string. Changing it on a tracked entity never affects the key or the Asset
        /// relationship.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1582
        {
            get
            {
                return this._UF1582;
            }
            set
            {
                this.ReportPropertyChanging("UF1582");
                this._UF1582 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1582");
            }
        }
        private string _UF1582;

        /// <summary>
        /// Optional string. The two notifications bracket the write, so the tracker sees the value
        /// before and after in that order.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1583
        {
            get
            {
                return this._UF1583;
            }
            set
            {
                this.ReportPropertyChanging("UF1583");
                this._UF1583 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1583");
            }
        }
        private string _UF1583;

        /// <summary>
        /// Optional string. "" and null are stored differently, so code that checks for a blank
        /// value should test both.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1584
        {
            get
            {
                return this._UF1584;
            }
            set
            {
                this.ReportPropertyChanging("UF1584");
                this._UF1584 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1584");
            }
        }
        private string _UF1584;

        /// <summary>
        /// Optional string. The setter applies no validation beyond the null rule, so any text is
        /// accepted.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1585
        {
            get
            {
                return this._UF1585;
            }
            set
            {
                this.ReportPropertyChanging("UF1585");
                this._UF1585 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1585");
            }
        }
        private string _UF1585;

        /// <summary>
        /// Optional string, stored and reported exactly like UF1522.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1586
        {
            get
            {
                return this._UF1586;
            }
            set
            {
                this.ReportPropertyChanging("UF1586");
                this._UF1586 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1586");
            }
        }
        private string _UF1586;

        /// <summary>
        /// Last of the run of string columns. Null clears it, and the column is flagged on every
        /// set, with no comparison.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1587
        {
            get
            {
                return this._UF1587;
            }
            set
            {
                this.ReportPropertyChanging("UF1587");
                this._UF1587 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1587");
            }
        }
        private string _UF1587;

        /// <summary>
        /// Optional long. Lifted arithmetic gives null when it is unset, so UF1589 + 5 is null
        /// rather than 5.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<long> UF1589
        {
            get
            {
                return this._UF1589;
            }
            set
            {
                this.ReportPropertyChanging("UF1589");
                this._UF1589 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1589");
            }
        }
        private global::System.Nullable<long> _UF1589;

        /// <summary>
        /// Optional DateTime. Comparing null with any date using &lt; or &gt; yields false, so
        /// unset rows drop out of such filters in memory.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> UF1590
        {
            get
            {
                return this._UF1590;
            }
            set
            {
                this.ReportPropertyChanging("UF1590");
                this._UF1590 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1590");
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1590;

        /// <summary>
        /// Optional int. 0 and null are different here: 0 is a stored value, null is no value.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> UF1591
        {
            get
            {
                return this._UF1591;
            }
            set
            {
                this.ReportPropertyChanging("UF1591");
                this._UF1591 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1591");
            }
        }
        private global::System.Nullable<int> _UF1591;

        /// <summary>
        /// Optional int. Reaching 3000000000L through an unchecked cast wraps to -1294967296 before
        /// the setter sees it, since only int values can be assigned.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> UF1592
        {
            get
            {
                return this._UF1592;
            }
            set
            {
                this.ReportPropertyChanging("UF1592");
                this._UF1592 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1592");
            }
        }
        private global::System.Nullable<int> _UF1592;

        /// <summary>
        /// Optional string, nullable in the model and in SetValidValue.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1593
        {
            get
            {
                return this._UF1593;
            }
            set
            {
                this.ReportPropertyChanging("UF1593");
                this._UF1593 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1593");
            }
        }
        private string _UF1593;

        /// <summary>
        /// Optional string. Each assignment is reported even when it equals the current text.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string UF1594
        {
            get
            {
                return this._UF1594;
            }
            set
            {
                this.ReportPropertyChanging("UF1594");
                this._UF1594 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1594");
            }
        }
        private string _UF1594;

        /// <summary>
        /// Optional DateTime. SetValidValue passes it through, so a value such as DateTime.MinValue
        /// is stored without adjustment.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> UF1598
        {
            get
            {
                return this._UF1598;
            }
            set
            {
                this.ReportPropertyChanging("UF1598");
                this._UF1598 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1598");
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1598;

        /// <summary>
        /// Optional long. GetValueOrDefault() returns 0 when it is unset, which can't be told apart
        /// from a stored 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<long> UF1599
        {
            get
            {
                return this._UF1599;
            }
            set
            {
                this.ReportPropertyChanging("UF1599");
                this._UF1599 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1599");
            }
        }
        private global::System.Nullable<long> _UF1599;

        /// <summary>
        /// Optional int. Values from -2147483648 to 2147483647 are stored unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> UF1600
        {
            get
            {
                return this._UF1600;
            }
            set
            {
                this.ReportPropertyChanging("UF1600");
                this._UF1600 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1600");
            }
        }
        private global::System.Nullable<int> _UF1600;

        /// <summary>
        /// Optional long. Null stays null through SetValidValue; it is not turned into 0.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<long> UF1604
        {
            get
            {
                return this._UF1604;
            }
            set
            {
                this.ReportPropertyChanging("UF1604");
                this._UF1604 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1604");
            }
        }
        private global::System.Nullable<long> _UF1604;

        /// <summary>
        /// Optional DateTime. Two values with the same ticks but different Kind are stored as
        /// given; the setter does no conversion.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> UF1605
        {
            get
            {
                return this._UF1605;
            }
            set
            {
                this.ReportPropertyChanging("UF1605");
                this._UF1605 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1605");
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1605;

        /// <summary>
        /// Optional int. Assigning 5 and then null leaves HasValue false and the column flagged
        /// modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> UF1606
        {
            get
            {
                return this._UF1606;
            }
            set
            {
                this.ReportPropertyChanging("UF1606");
                this._UF1606 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1606");
            }
        }
        private global::System.Nullable<int> _UF1606;

        /// <summary>
        /// Optional long. long.MaxValue, 9223372036854775807, is stored as given.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<long> UF1610
        {
            get
            {
                return this._UF1610;
            }
            set
            {
                this.ReportPropertyChanging("UF1610");
                this._UF1610 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1610");
            }
        }
        private global::System.Nullable<long> _UF1610;

        /// <summary>
        /// Optional DateTime. Reading it when unset returns null, never a default date.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> UF1611
        {
            get
            {
                return this._UF1611;
            }
            set
            {
                this.ReportPropertyChanging("UF1611");
                this._UF1611 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1611");
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1611;

        /// <summary>
        /// Optional int. Nullable equality treats null == null as true, so two unset entities
        /// compare equal on this column.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> UF1612
        {
            get
            {
                return this._UF1612;
            }
            set
            {
                this.ReportPropertyChanging("UF1612");
                this._UF1612 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1612");
            }
        }
        private global::System.Nullable<int> _UF1612;

        /// <summary>
        /// Optional DateTime. The setter reports a change on each assignment, including assigning
        /// null over null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> UF1616
        {
            get
            {
                return this._UF1616;
            }
            set
            {
                this.ReportPropertyChanging("UF1616");
                this._UF1616 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1616");
            }
        }
        private global::System.Nullable<global::System.DateTime> _UF1616;

        /// <summary>
        /// Optional long. Lifted comparisons with null are false, so UF1617 &gt; 0 is false when it
        /// is unset.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<long> UF1617
        {
            get
            {
                return this._UF1617;
            }
            set
            {
                this.ReportPropertyChanging("UF1617");
                this._UF1617 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1617");
            }
        }
        private global::System.Nullable<long> _UF1617;

        /// <summary>
        /// Optional int, tracked and serialized like the other int columns.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<int> UF1618
        {
            get
            {
                return this._UF1618;
            }
            set
            {
                this.ReportPropertyChanging("UF1618");
                this._UF1618 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1618");
            }
        }
        private global::System.Nullable<int> _UF1618;

        /// <summary>
        /// Optional long. Null means no value, while any Int64 is stored unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<long> UF1623
        {
            get
            {
                return this._UF1623;
            }
            set
            {
                this.ReportPropertyChanging("UF1623");
                this._UF1623 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1623");
            }
        }
        private global::System.Nullable<long> _UF1623;

        /// <summary>
        /// Last scalar column, an optional long. It follows the same tracked setter pattern as the
        /// other nullable columns.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<long> UF1630
        {
            get
            {
                return this._UF1630;
            }
            set
            {
                this.ReportPropertyChanging("UF1630");
                this._UF1630 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1630");
            }
        }
        private global::System.Nullable<long> _UF1630;

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related Asset out of XML and SOAP output, while
        /// DataMember keeps it in data contract output, where IsReference=true on the class handles
        /// shared references. The navigation attribute names the association and the target role
        /// "Asset".
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFAsset_0__Asset__7A148A5C", "Asset")]
        public Asset Asset
        {
            get
            {
                // Casts to IEntityWithRelationships, fetches the EntityReference for the
                // association and role, and returns its Value, which is null when no Asset is
                // currently related.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_0__Asset__7A148A5C", "Asset").Value;
            }
            // Writes through the same EntityReference, so AssetReference.Value shows the new Asset
            // at once. Assigning null removes the relationship.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_0__Asset__7A148A5C", "Asset").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can call Load, read or set the EntityKey,
        /// or check IsLoaded without touching Asset. Browsable(false) hides it from property grids.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Asset> AssetReference
        {
            get
            {
                // Uses the same relationship name and role as Asset, so both properties work on
                // one reference per entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_0__Asset__7A148A5C", "Asset");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place. A
                // non-null reference, such as one produced by a deserializer, is adopted through
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_0__Asset__7A148A5C", "Asset", value);
                }
            }
        }
    }

    #endregion
}
