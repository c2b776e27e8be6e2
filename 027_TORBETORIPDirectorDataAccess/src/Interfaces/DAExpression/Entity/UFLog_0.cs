/*
 * Maps one row of an Entity Framework conceptual entity to a change-tracked .NET object: an
 * integer key, LogID, many nullable string, long, int and DateTime scalar columns, and a
 * navigation reference to a related Log entity. Every scalar setter wraps its assignment in
 * ReportPropertyChanging and ReportPropertyChanged, so the EntityObject base class can record
 * original values and raise change events for any ObjectContext that tracks the instance. The Log
 * and LogReference properties both reach the same EntityReference<Log> through the
 * RelationshipManager under one relationship name. Callers create instances with CreateUFLog_0,
 * which sets only the key, and fill the rest through the property setters.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// The EdmEntityType attribute binds this class to the conceptual type with this namespace and
    /// name, so these strings must match the model exactly for queries to materialize objects.
    /// Serializable permits binary serialization. DataContract with IsReference=true makes the
    /// DataContractSerializer keep object identity, so a graph where this entity and its Log refer
    /// to each other serializes once per object instead of recursing forever.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFLog_0")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UFLog_0 : EntityObject {
        /// <summary>
        /// The only field that is neither a string nor a Nullable, so a new instance holds 0 here
        /// until a key is assigned.
        /// </summary>
        private int _LogID;
        /// <summary>
        /// String backing fields start as null, not as an empty string, and the getters return them
        /// unchanged, so an unset column reads back as null.
        /// </summary>
        private string _UF1522;
        private string _UF1523;
        private string _UF1524;
        /// <summary>
        /// Nullable&lt;long&gt; lets a database NULL arrive as HasValue == false instead of 0;
        /// readers must check HasValue or call GetValueOrDefault before using the number.
        /// </summary>
        private Nullable<long> _UF1525;
        /// <summary>
        /// A null here means no date at all, which keeps it apart from DateTime.MinValue or any
        /// real timestamp.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1526;
        /// <summary>
        /// Nullable&lt;int&gt; holds only 32-bit values, unlike the Nullable&lt;long&gt; fields, so
        /// a number that fits a long field may not fit this one.
        /// </summary>
        private Nullable<int> _UF1527;
        private string _UF1528;
        private string _UF1529;

        private string _UF1530;

        private string _UF1531;

        private string _UF1532;

        private string _UF1533;

        private string _UF1534;

        private string _UF1535;

        private string _UF1536;

        private string _UF1537;

        private Nullable<global::System.DateTime> _UF1538;

        private string _UF1539;

        private string _UF1540;

        private string _UF1541;

        private string _UF1542;

        private string _UF1543;

        private string _UF1544;

        private string _UF1545;

        private string _UF1546;

        private string _UF1547;

        private string _UF1548;

        private string _UF1549;

        private string _UF1550;

        private string _UF1551;

        private string _UF1552;

        private string _UF1553;

        private string _UF1554;

        private string _UF1555;

        private string _UF1556;

        private string _UF1557;

        private string _UF1558;

        private string _UF1559;

        private string _UF1560;

        private string _UF1561;

        private string _UF1562;

        private string _UF1563;

        private string _UF1564;

        private string _UF1565;

        private string _UF1566;

        private string _UF1567;

        private string _UF1568;

        private string _UF1569;

        private string _UF1570;

        private string _UF1571;

        private Nullable<global::System.DateTime> _UF1572;

        private string _UF1573;

        private string _UF1574;

        private string _UF1575;

        private string _UF1576;

        private string _UF1577;

        private string _UF1578;

        private string _UF1579;

        private string _UF1580;

        private string _UF1581;

        private string _UF1582;

        private string _UF1583;

        private string _UF1584;

        private string _UF1585;

        private string _UF1586;

        private string _UF1587;

        private Nullable<long> _UF1589;

        private Nullable<global::System.DateTime> _UF1590;

        private Nullable<int> _UF1591;

        private Nullable<int> _UF1592;

        private string _UF1593;

        private string _UF1594;

        private Nullable<global::System.DateTime> _UF1598;

        private Nullable<long> _UF1599;

        private Nullable<int> _UF1600;

        private Nullable<long> _UF1604;

        private Nullable<global::System.DateTime> _UF1605;

        private Nullable<int> _UF1606;

        private Nullable<long> _UF1610;

        private Nullable<global::System.DateTime> _UF1611;

        private Nullable<int> _UF1612;

        private Nullable<global::System.DateTime> _UF1616;

        private Nullable<long> _UF1617;

        private Nullable<int> _UF1618;

        /// <summary>
        /// The backing fields are private and read or written only through their properties, so all
        /// writes made outside this class pass through the change notifications.
        /// </summary>
        private Nullable<long> _UF1623;

        private Nullable<long> _UF1630;

        /// <summary>
        /// Factory that sets only the non-nullable key and leaves every other column null. The
        /// object it returns is attached to no context; a caller must add it to one before
        /// SaveChanges will insert it.
        /// </summary>
        public static UFLog_0 CreateUFLog_0(int logID) {
            // The implicit parameterless constructor leaves every field at its default: 0 for
            // _LogID and null for all the rest.
            UFLog_0 uFLog_0 = new UFLog_0();
            // Assignment goes through the LogID setter, not the field. With logID = 42 the setter
            // sees 0 != 42 and stores 42 after reporting the change. With logID = 0 the guard
            // finds the values equal and skips the whole block, which is harmless because the
            // field already holds 0.
            uFLog_0.LogID = logID;
            // The object is returned untracked, so the change reports made while building it reach
            // only handlers already attached to it, and right after construction there are none.
            return uFLog_0;
        }

        /// <summary>
        /// EntityKeyProperty=true makes LogID the identity of the entity, so an ObjectContext can't
        /// track two UFLog_0 objects with the same LogID at once. IsNullable=false matches the
        /// plain int field.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int LogID {
            // Returns the stored key directly, with no lookup or lazy step.
            get {
                return this._LogID;
            }
            // This is the one setter that compares old and new values first. The change tracker
            // rejects changes to a key property of an entity it holds as unchanged or modified.
            // The guard lets code assign the current key back to such an entity without reaching
            // that path.
            set {
                // When the value is equal nothing happens at all, so no PropertyChanging or
                // PropertyChanged event fires for a no-op key assignment.
                if ((this._LogID != value)) {
                    // Reported before the field changes, while the old key is still readable, so
                    // listeners and the tracker see the value being replaced.
                    this.ReportPropertyChanging("LogID");
                    // The int overload of SetValidValue passes any int through unchanged, so 0 and
                    // negative numbers are accepted as keys here.
                    this._LogID = StructuralObject.SetValidValue(value);
                    // Reported after the store, so PropertyChanged handlers that read LogID get
                    // the new key.
                    this.ReportPropertyChanged("LogID");
                }
            }
        }

        /// <summary>
        /// IsNullable=true in the attribute and the true argument to SetValidValue below must
        /// agree. The model declares the column nullable, and the setter accepts null to match.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1522 {
            get {
                return this._UF1522;
            }
            // Unlike LogID, this setter has no equality check. Assigning the value it already
            // holds still raises both notifications and goes through the change tracker as a
            // change.
            set {
                // Must come before the assignment. The tracker reads the property's current value
                // at this point to keep it as the original, and it can only do that while the old
                // string is still in the field.
                this.ReportPropertyChanging("UF1522");
                // The second argument, true, allows null. With false, a null would make
                // SetValidValue throw a ConstraintException. An empty string or a long string
                // passes through untouched, because no trimming or length check happens here, so a
                // column size limit is enforced only by the store when changes are saved.
                this._UF1522 = StructuralObject.SetValidValue(value, true);
                // The name passed to ReportPropertyChanged must match the one passed to
                // ReportPropertyChanging, because the tracker pairs the two calls by that string.
                // After this call the tracker treats the property as modified, and PropertyChanged
                // handlers see the new value.
                this.ReportPropertyChanged("UF1522");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1523 {
            get {
                return this._UF1523;
            }
            set {
                this.ReportPropertyChanging("UF1523");
                this._UF1523 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1523");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1524 {
            get {
                return this._UF1524;
            }
            set {
                this.ReportPropertyChanging("UF1524");
                this._UF1524 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1524");
            }
        }

        /// <summary>
        /// The first long-valued column. Its setter uses the single-argument SetValidValue
        /// overload, which takes any long or null as is. No nullable flag is needed, because
        /// nullability is already part of the Nullable&lt;long&gt; type.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1525 {
            get {
                return this._UF1525;
            }
            set {
                this.ReportPropertyChanging("UF1525");
                // No range or sign check is applied, so negative numbers and long.MinValue are
                // stored exactly as given.
                this._UF1525 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1525");
            }
        }

        /// <summary>
        /// A nullable timestamp column. The setter accepts any DateTime, including
        /// DateTime.MinValue, and its Kind is not changed. Any range the database column imposes is
        /// checked only when the value reaches the store.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1526 {
            get {
                return this._UF1526;
            }
            set {
                this.ReportPropertyChanging("UF1526");
                // Here SetValidValue passes the Nullable<DateTime> through unchanged, so null
                // clears the column and a non-null value is kept as given, down to its ticks.
                this._UF1526 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1526");
            }
        }

        /// <summary>
        /// A nullable 32-bit column. A caller that holds a long must convert it before assigning,
        /// and a value outside the int range fails in that conversion, not here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF1527 {
            get {
                return this._UF1527;
            }
            set {
                this.ReportPropertyChanging("UF1527");
                // As with the other value-type columns, the value is not validated; the call to
                // SetValidValue only keeps all setters in one shape.
                this._UF1527 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1527");
            }
        }

        /// <summary>
        /// Each remaining string column repeats the UF1522 pattern. Only the property name, which
        /// is also used as a string in both notifications, differs between them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1528 {
            get {
                return this._UF1528;
            }
            set {
                this.ReportPropertyChanging("UF1528");
                this._UF1528 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1528");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1529 {
            get {
                return this._UF1529;
            }
            set {
                this.ReportPropertyChanging("UF1529");
                this._UF1529 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1529");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1530 {
            get {
                return this._UF1530;
            }
            set {
                this.ReportPropertyChanging("UF1530");
                this._UF1530 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1530");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1531 {
            get {
                return this._UF1531;
            }
            set {
                this.ReportPropertyChanging("UF1531");
                this._UF1531 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1531");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1532 {
            get {
                return this._UF1532;
            }
            set {
                this.ReportPropertyChanging("UF1532");
                this._UF1532 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1532");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1533 {
            get {
                return this._UF1533;
            }
            set {
                this.ReportPropertyChanging("UF1533");
                this._UF1533 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1533");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1534 {
            get {
                return this._UF1534;
            }
            set {
                this.ReportPropertyChanging("UF1534");
                this._UF1534 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1534");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1535 {
            get {
                return this._UF1535;
            }
            set {
                this.ReportPropertyChanging("UF1535");
                this._UF1535 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1535");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1536 {
            get {
                return this._UF1536;
            }
            set {
                this.ReportPropertyChanging("UF1536");
                this._UF1536 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1536");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1537 {
            get {
                return this._UF1537;
            }
            set {
                this.ReportPropertyChanging("UF1537");
                this._UF1537 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1537");
            }
        }

        /// <summary>
        /// A DateTime column placed among the string columns. Its setter follows the
        /// Nullable&lt;DateTime&gt; pattern of UF1526, not the string pattern around it, so a
        /// change here must use the value-type SetValidValue overload.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1538 {
            get {
                return this._UF1538;
            }
            set {
                this.ReportPropertyChanging("UF1538");
                this._UF1538 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1538");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1539 {
            get {
                return this._UF1539;
            }
            set {
                this.ReportPropertyChanging("UF1539");
                this._UF1539 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1539");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1540 {
            get {
                return this._UF1540;
            }
            set {
                this.ReportPropertyChanging("UF1540");
                this._UF1540 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1540");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1541 {
            get {
                return this._UF1541;
            }
            set {
                this.ReportPropertyChanging("UF1541");
                this._UF1541 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1541");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1542 {
            get {
                return this._UF1542;
            }
            set {
                this.ReportPropertyChanging("UF1542");
                this._UF1542 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1542");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1543 {
            get {
                return this._UF1543;
            }
            set {
                this.ReportPropertyChanging("UF1543");
                this._UF1543 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1543");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1544 {
            get {
                return this._UF1544;
            }
            set {
                this.ReportPropertyChanging("UF1544");
                this._UF1544 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1544");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1545 {
            get {
                return this._UF1545;
            }
            set {
                this.ReportPropertyChanging("UF1545");
                this._UF1545 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1545");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1546 {
            get {
                return this._UF1546;
            }
            set {
                this.ReportPropertyChanging("UF1546");
                this._UF1546 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1546");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1547 {
            get {
                return this._UF1547;
            }
            set {
                this.ReportPropertyChanging("UF1547");
                this._UF1547 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1547");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1548 {
            get {
                return this._UF1548;
            }
            set {
                this.ReportPropertyChanging("UF1548");
                this._UF1548 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1548");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1549 {
            get {
                return this._UF1549;
            }
            set {
                this.ReportPropertyChanging("UF1549");
                this._UF1549 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1549");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1550 {
            get {
                return this._UF1550;
            }
            set {
                this.ReportPropertyChanging("UF1550");
                this._UF1550 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1550");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1551 {
            get {
                return this._UF1551;
            }
            set {
                this.ReportPropertyChanging("UF1551");
                this._UF1551 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1551");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1552 {
            get {
                return this._UF1552;
            }
            set {
                this.ReportPropertyChanging("UF1552");
                this._UF1552 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1552");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1553 {
            get {
                return this._UF1553;
            }
            set {
                this.ReportPropertyChanging("UF1553");
                this._UF1553 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1553");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1554 {
            get {
                return this._UF1554;
            }
            set {
                this.ReportPropertyChanging("UF1554");
                this._UF1554 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1554");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1555 {
            get {
                return this._UF1555;
            }
            set {
                this.ReportPropertyChanging("UF1555");
                this._UF1555 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1555");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1556 {
            get {
                return this._UF1556;
            }
            set {
                this.ReportPropertyChanging("UF1556");
                this._UF1556 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1556");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1557 {
            get {
                return this._UF1557;
            }
            set {
                this.ReportPropertyChanging("UF1557");
                this._UF1557 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1557");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1558 {
            get {
                return this._UF1558;
            }
            set {
                this.ReportPropertyChanging("UF1558");
                this._UF1558 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1558");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1559 {
            get {
                return this._UF1559;
            }
            set {
                this.ReportPropertyChanging("UF1559");
                this._UF1559 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1559");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1560 {
            get {
                return this._UF1560;
            }
            set {
                this.ReportPropertyChanging("UF1560");
                this._UF1560 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1560");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1561 {
            get {
                return this._UF1561;
            }
            set {
                this.ReportPropertyChanging("UF1561");
                this._UF1561 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1561");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1562 {
            get {
                return this._UF1562;
            }
            set {
                this.ReportPropertyChanging("UF1562");
                this._UF1562 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1562");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1563 {
            get {
                return this._UF1563;
            }
            set {
                this.ReportPropertyChanging("UF1563");
                this._UF1563 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1563");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1564 {
            get {
                return this._UF1564;
            }
            set {
                this.ReportPropertyChanging("UF1564");
                this._UF1564 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1564");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1565 {
            get {
                return this._UF1565;
            }
            set {
                this.ReportPropertyChanging("UF1565");
                this._UF1565 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1565");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1566 {
            get {
                return this._UF1566;
            }
            set {
                this.ReportPropertyChanging("UF1566");
                this._UF1566 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1566");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1567 {
            get {
                return this._UF1567;
            }
            set {
                this.ReportPropertyChanging("UF1567");
                this._UF1567 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1567");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1568 {
            get {
                return this._UF1568;
            }
            set {
                this.ReportPropertyChanging("UF1568");
                this._UF1568 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1568");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1569 {
            get {
                return this._UF1569;
            }
            set {
                this.ReportPropertyChanging("UF1569");
                this._UF1569 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1569");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1570 {
            get {
                return this._UF1570;
            }
            set {
                this.ReportPropertyChanging("UF1570");
                this._UF1570 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1570");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1571 {
            get {
                return this._UF1571;
            }
            set {
                this.ReportPropertyChanging("UF1571");
                this._UF1571 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1571");
            }
        }

        /// <summary>
        /// The literal "UF1572" in both notifications must stay identical to the property name.
        /// Renaming the property without updating these strings, and the mapping in the model,
        /// would make the tracker look up a member that doesn't exist.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1572 {
            get {
                return this._UF1572;
            }
            set {
                this.ReportPropertyChanging("UF1572");
                this._UF1572 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1572");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1573 {
            get {
                return this._UF1573;
            }
            set {
                this.ReportPropertyChanging("UF1573");
                this._UF1573 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1573");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1574 {
            get {
                return this._UF1574;
            }
            set {
                this.ReportPropertyChanging("UF1574");
                this._UF1574 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1574");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1575 {
            get {
                return this._UF1575;
            }
            set {
                this.ReportPropertyChanging("UF1575");
                this._UF1575 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1575");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1576 {
            get {
                return this._UF1576;
            }
            set {
                this.ReportPropertyChanging("UF1576");
                this._UF1576 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1576");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1577 {
            get {
                return this._UF1577;
            }
            set {
                this.ReportPropertyChanging("UF1577");
                this._UF1577 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1577");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1578 {
            get {
                return this._UF1578;
            }
            set {
                this.ReportPropertyChanging("UF1578");
                this._UF1578 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1578");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1579 {
            get {
                return this._UF1579;
            }
            set {
                this.ReportPropertyChanging("UF1579");
                this._UF1579 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1579");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1580 {
            get {
                return this._UF1580;
            }
            set {
                this.ReportPropertyChanging("UF1580");
                this._UF1580 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1580");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1581 {
            get {
                return this._UF1581;
            }
            set {
                this.ReportPropertyChanging("UF1581");
                this._UF1581 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1581");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1582 {
            get {
                return this._UF1582;
            }
            set {
                this.ReportPropertyChanging("UF1582");
                this._UF1582 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1582");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1583 {
            get {
                return this._UF1583;
            }
            set {
                this.ReportPropertyChanging("UF1583");
                this._UF1583 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1583");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1584 {
            get {
                return this._UF1584;
            }
            set {
                this.ReportPropertyChanging("UF1584");
                this._UF1584 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1584");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1585 {
            get {
                return this._UF1585;
            }
            set {
                this.ReportPropertyChanging("UF1585");
                this._UF1585 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1585");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1586 {
            get {
                return this._UF1586;
            }
            set {
                this.ReportPropertyChanging("UF1586");
                this._UF1586 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1586");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1587 {
            get {
                return this._UF1587;
            }
            set {
                this.ReportPropertyChanging("UF1587");
                this._UF1587 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1587");
            }
        }

        /// <summary>
        /// The long-valued columns work as UF1525 does. Any long, or null, is accepted and tracked
        /// through the same notify, assign, notify order.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1589 {
            get {
                return this._UF1589;
            }
            set {
                this.ReportPropertyChanging("UF1589");
                this._UF1589 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1589");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1590 {
            get {
                return this._UF1590;
            }
            set {
                this.ReportPropertyChanging("UF1590");
                this._UF1590 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1590");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF1591 {
            get {
                return this._UF1591;
            }
            set {
                this.ReportPropertyChanging("UF1591");
                this._UF1591 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1591");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF1592 {
            get {
                return this._UF1592;
            }
            set {
                this.ReportPropertyChanging("UF1592");
                this._UF1592 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1592");
            }
        }

        /// <summary>
        /// DataMember puts this property in the data contract under its own name, so a null value
        /// is written as an explicit null element and read back as null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1593 {
            get {
                return this._UF1593;
            }
            set {
                this.ReportPropertyChanging("UF1593");
                this._UF1593 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1593");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1594 {
            get {
                return this._UF1594;
            }
            set {
                this.ReportPropertyChanging("UF1594");
                this._UF1594 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1594");
            }
        }

        /// <summary>
        /// The same Nullable&lt;DateTime&gt; handling as the other timestamp columns. Comparing two
        /// such values with == is true when both are null, so code that checks for change must
        /// allow for that case.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1598 {
            get {
                return this._UF1598;
            }
            set {
                this.ReportPropertyChanging("UF1598");
                this._UF1598 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1598");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1599 {
            get {
                return this._UF1599;
            }
            set {
                this.ReportPropertyChanging("UF1599");
                this._UF1599 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1599");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF1600 {
            get {
                return this._UF1600;
            }
            set {
                this.ReportPropertyChanging("UF1600");
                this._UF1600 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1600");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1604 {
            get {
                return this._UF1604;
            }
            set {
                this.ReportPropertyChanging("UF1604");
                this._UF1604 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1604");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1605 {
            get {
                return this._UF1605;
            }
            set {
                this.ReportPropertyChanging("UF1605");
                this._UF1605 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1605");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF1606 {
            get {
                return this._UF1606;
            }
            set {
                this.ReportPropertyChanging("UF1606");
                this._UF1606 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1606");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1610 {
            get {
                return this._UF1610;
            }
            set {
                this.ReportPropertyChanging("UF1610");
                this._UF1610 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1610");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1611 {
            get {
                return this._UF1611;
            }
            set {
                this.ReportPropertyChanging("UF1611");
                this._UF1611 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1611");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF1612 {
            get {
                return this._UF1612;
            }
            set {
                this.ReportPropertyChanging("UF1612");
                this._UF1612 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1612");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1616 {
            get {
                return this._UF1616;
            }
            set {
                this.ReportPropertyChanging("UF1616");
                this._UF1616 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1616");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1617 {
            get {
                return this._UF1617;
            }
            set {
                this.ReportPropertyChanging("UF1617");
                this._UF1617 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1617");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF1618 {
            get {
                return this._UF1618;
            }
            set {
                this.ReportPropertyChanging("UF1618");
                this._UF1618 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1618");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1623 {
            get {
                return this._UF1623;
            }
            set {
                this.ReportPropertyChanging("UF1623");
                this._UF1623 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1623");
            }
        }

        /// <summary>
        /// The last scalar column. Adding a column means a private field, a property with both
        /// attributes, and the name string in both notifications. The conceptual model must gain a
        /// matching member under the type named by the class attribute.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF1630 {
            get {
                return this._UF1630;
            }
            set {
                this.ReportPropertyChanging("UF1630");
                this._UF1630 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1630");
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the XML and SOAP serializers from following this
        /// reference, which would otherwise walk into the related Log. DataMember still includes it
        /// for the DataContractSerializer, where IsReference on the class handles cycles. The
        /// relationship attribute names the association and the target role that the accessors
        /// below use.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLog_0__LogID__7DE51B40", "Log")]
        public Log Log {
            // EntityObject implements IEntityWithRelationships explicitly, so the cast is required
            // to reach RelationshipManager. GetRelatedReference returns the EntityReference for
            // the relationship and role "Log", and Value is the related Log, or null when none is
            // attached or loaded. Reading Value does not query the database unless the owning
            // context loads related entities on access.
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_0__LogID__7DE51B40", "Log").Value;
            }
            // Assigning a Log sets the relationship, and assigning null removes it. The
            // relationship name and role here must match the getter's character for character, or
            // the two accessors would address different references.
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_0__LogID__7DE51B40", "Log").Value = value;
            }
        }

        /// <summary>
        /// Browsable(false) hides this reference object from designers and property grids. Code
        /// uses it to call Load or check IsLoaded before reading Value. DataMember lets the
        /// reference travel with the entity when it is serialized through its data contract.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Log> LogReference {
            // Returns the same EntityReference<Log> instance that Log reads its Value from, so a
            // change made through either property is seen by the other.
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_0__LogID__7DE51B40", "Log");
            }
            // The setter exists so deserialization can restore the reference object.
            // InitializeRelatedReference installs the given EntityReference into this entity's
            // RelationshipManager under the shared relationship name and role.
            set {
                // A null assignment is ignored silently. The current reference stays in place, so
                // setting LogReference to null does not clear the relationship, while setting Log
                // to null does.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_0__LogID__7DE51B40", "Log", value);
                }
            }
        }
    }
}
