/*
 * Defines an Entity Framework entity that holds an integer key, TimelineID, many nullable string,
 * 64-bit integer, 32-bit integer and date-time values, and a single link to a TimeLine entity.
 * Callers build a detached instance through the static factory, which sets only the key, and then
 * read or assign the scalar properties. Each scalar setter wraps its field assignment in
 * ReportPropertyChanging and ReportPropertyChanged, so an ObjectContext's change tracker and any
 * PropertyChanging or PropertyChanged subscribers see the old value first and the new one after.
 * The two navigation members keep no field of their own: both reach the same EntityReference
 * through the RelationshipManager, using one relationship name and one role name. The attributes
 * let the same object be used with binary, data-contract and XML serialization.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFTimeline_0")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UFTimeline_0 : EntityObject
    {
        /// <summary>
        /// Create a new UFTimeline_0 object.
        /// </summary>
        /// <param name="timelineID">Initial value of the TimelineID property.</param>
        public static UFTimeline_0 CreateUFTimeline_0(int timelineID)
        {
            // The factory sets only the key. Every other scalar stays null and TimeLine is unset,
            // so the caller fills in the rest. The new object is detached, so the setter calls
            // below only raise the two property events and reach no change tracker until the
            // object is added to or attached to an ObjectContext.
            UFTimeline_0 uFTimeline_0 = new UFTimeline_0();
            // Assigning through the property rather than the field runs the equality guard.
            // CreateUFTimeline_0(0) leaves _TimelineID at its default 0 and raises no events at
            // all, while CreateUFTimeline_0(17) raises the TimelineID changing and changed
            // notifications once each.
            uFTimeline_0.TimelineID = timelineID;
            // Nothing here rejects a duplicate key. Two objects built with the same timelineID
            // only conflict once both are attached to one context.
            return uFTimeline_0;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int TimelineID
        {
            // The key getter reads the backing field directly, with no side effects. It yields 0
            // for an object whose key was never assigned.
            get
            {
                return this._TimelineID;
            }
            set
            {
                // Only the key property compares values before notifying. Setting 5 over 5 does
                // nothing, while going from 5 to 7 runs the full sequence: changing, assign,
                // changed. Entity Framework refuses key changes on a tracked entity that is not in
                // the Added state, so skipping equal values keeps a no-op assignment from reaching
                // the tracker at all.
                if ((this._TimelineID != value))
                {
                    // The changing notice goes out before the field is touched, so the tracker and
                    // PropertyChanging handlers still see the old key. If anything thrown here
                    // propagates, _TimelineID is left unchanged.
                    this.ReportPropertyChanging("TimelineID");
                    // The int overload of SetValidValue hands the value back as it is. No range
                    // check is made, so zero or negative keys are stored as well.
                    this._TimelineID = StructuralObject.SetValidValue(value);
                    // The changed notice must follow the assignment so the tracker records the new
                    // key. PropertyChanged handlers that read TimelineID then get 7 rather than 5
                    // in the example above.
                    this.ReportPropertyChanged("TimelineID");
                }
            }
        }
        /// <summary>
        /// Backing store for the entity key. The property's attribute marks it as EntityKeyProperty
        /// and not nullable, which is why it is a plain int rather than int?. Because the class is
        /// [Serializable], binary serialization records this field by its name.
        /// </summary>
        private int _TimelineID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1522
        {
            // Reads return the stored reference without copying or trimming it. Null means no
            // value was materialized or assigned.
            get
            {
                return this._UF1522;
            }
            set
            {
                // Unlike TimelineID, this setter has no equality check. Assigning "abc" over "abc"
                // still raises PropertyChanging and PropertyChanged for UF1522.
                this.ReportPropertyChanging("UF1522");
                // Passing true tells SetValidValue that null is allowed, which matches
                // IsNullable=true on the attribute. With false, it would throw a
                // ConstraintException on null before the field is written. The flag and the
                // attribute have to be changed together.
                this._UF1522 = StructuralObject.SetValidValue(value, true);
                // The literal "UF1522" must equal the property name exactly, because the change
                // tracker and PropertyChanged subscribers identify the member only by this string.
                // A rename therefore has to update three places: the property and both Report
                // calls.
                this.ReportPropertyChanged("UF1522");
            }
        }
        /// <summary>
        /// Holds null until the value is assigned or materialized from a query. An empty string is
        /// stored as itself and stays distinct from null.
        /// </summary>
        private global::System.String _UF1522;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1523
        {
            get
            {
                // The getter returns null and empty text unchanged. Callers who must tell them
                // apart should compare with null explicitly rather than rely on
                // string.IsNullOrEmpty, which treats both alike.
                return this._UF1523;
            }
            set
            {
                // PropertyChanging subscribers run inside this call and can still read the old
                // UF1523 through the getter. If one of them throws, both the assignment and the
                // changed notice below are skipped.
                this.ReportPropertyChanging("UF1523");
                this._UF1523 = StructuralObject.SetValidValue(value, true);
                // Setting UF1523 from null to "x" raises two events in this order: changing while
                // null is still stored, then changed with "x" readable.
                this.ReportPropertyChanged("UF1523");
            }
        }
        /// <summary>
        /// Binary serialization under [Serializable] records the private field name, while the data
        /// contract uses the property name. Renaming either one breaks reading data written under
        /// the old name through that serializer.
        /// </summary>
        private global::System.String _UF1523;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1524
        {
            get
            {
                return this._UF1524;
            }
            set
            {
                this.ReportPropertyChanging("UF1524");
                // The same null-allowed string pattern repeats for each string property that
                // follows. Only the name passed to the two Report calls differs, and it must match
                // the property being set.
                this._UF1524 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1524");
            }
        }
        private global::System.String _UF1524;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1525
        {
            get
            {
                // Returns long?, and arithmetic on it lifts over null. UF1525 + 1 is null, not 1,
                // when nothing is stored.
                return this._UF1525;
            }
            set
            {
                // Nullable value-type setters send the changing notice the same way as the string
                // setters. The old value that handlers see here may be null.
                this.ReportPropertyChanging("UF1525");
                // The single-argument SetValidValue overload for long? takes no nullability flag
                // and accepts null, which fits the IsNullable=true mapping of this property.
                this._UF1525 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1525");
            }
        }
        /// <summary>
        /// Defaults to null. An int or long literal converts implicitly, so UF1525 = 42 stores 42L.
        /// </summary>
        private Nullable<global::System.Int64> _UF1525;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1526
        {
            get
            {
                // Reading .Value on the returned DateTime? throws InvalidOperationException when
                // no date is stored. Check HasValue first or use GetValueOrDefault.
                return this._UF1526;
            }
            set
            {
                this.ReportPropertyChanging("UF1526");
                // The setter stores the DateTime exactly as given. This code applies no time-zone
                // or Kind conversion, so whatever Kind the caller supplies is what is kept in
                // memory.
                this._UF1526 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1526");
            }
        }
        /// <summary>
        /// Null here means no date. default(DateTime) is a different, non-null value and would be
        /// stored as such.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1526;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1527
        {
            get
            {
                // Comparisons on the returned int? use lifted operators. With null stored, both
                // UF1527 > 0 and UF1527 <= 0 are false, so range checks must handle null
                // separately.
                return this._UF1527;
            }
            set
            {
                this.ReportPropertyChanging("UF1527");
                // An int? goes through the same single-argument overload as the long? and
                // DateTime? properties. A value such as int.MaxValue passes through unchanged.
                this._UF1527 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1527");
            }
        }
        private Nullable<global::System.Int32> _UF1527;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1528
        {
            get
            {
                // DataMemberAttribute puts this property into the data contract. With no Order
                // given, DataContractSerializer writes this class's members in alphabetical order
                // of their names.
                return this._UF1528;
            }
            set
            {
                this.ReportPropertyChanging("UF1528");
                // Null passes through here because SetValidValue is given true. Making the
                // property required in the model means changing this flag and the attribute's
                // IsNullable together so the two agree.
                this._UF1528 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1528");
            }
        }
        private global::System.String _UF1528;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1529
        {
            get
            {
                // The getter never triggers loading. A scalar value is present only if the object
                // was materialized from a query or the caller set it.
                return this._UF1529;
            }
            set
            {
                // On an entity attached to an ObjectContext, this changing notice lets the state
                // entry capture the original value before it is overwritten.
                this.ReportPropertyChanging("UF1529");
                this._UF1529 = StructuralObject.SetValidValue(value, true);
                // After this changed notice, an Unchanged entity attached to a context moves to
                // Modified, and UF1529 is among the values written when SaveChanges runs.
                this.ReportPropertyChanged("UF1529");
            }
        }
        private global::System.String _UF1529;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1530
        {
            get
            {
                // Reading a property marks nothing as modified. Only the setter path reaches the
                // tracker.
                return this._UF1530;
            }
            set
            {
                this.ReportPropertyChanging("UF1530");
                // Each assignment reaches the tracker and the events even when the value is
                // unchanged. A loop that reassigns unchanged values across many objects still
                // costs two notifications per assignment.
                this._UF1530 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1530");
            }
        }
        private global::System.String _UF1530;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1531
        {
            get
            {
                return this._UF1531;
            }
            set
            {
                // A detached instance has no change tracker, so these Report calls then only raise
                // the two public events. The same setter code serves both attached and detached
                // objects.
                this.ReportPropertyChanging("UF1531");
                this._UF1531 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1531");
            }
        }
        private global::System.String _UF1531;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1532
        {
            get
            {
                return this._UF1532;
            }
            set
            {
                this.ReportPropertyChanging("UF1532");
                // If this entity is in the Added state, the changed notice does not move it to
                // Modified. It stays Added, and the value is inserted along with the rest.
                this._UF1532 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1532");
            }
        }
        private global::System.String _UF1532;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1533
        {
            get
            {
                return this._UF1533;
            }
            set
            {
                this.ReportPropertyChanging("UF1533");
                // Strings are immutable, so the stored reference cannot be altered later through
                // the caller's variable. Only another assignment through this setter changes
                // UF1533.
                this._UF1533 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1533");
            }
        }
        private global::System.String _UF1533;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1534
        {
            get
            {
                return this._UF1534;
            }
            set
            {
                this.ReportPropertyChanging("UF1534");
                // Because PropertyChanged is raised with this name, a data binding to UF1534
                // refreshes whenever the property is set, including when it is set to the same
                // value.
                this._UF1534 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1534");
            }
        }
        private global::System.String _UF1534;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1535
        {
            get
            {
                return this._UF1535;
            }
            set
            {
                this.ReportPropertyChanging("UF1535");
                this._UF1535 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1535");
            }
        }
        private global::System.String _UF1535;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1536
        {
            get
            {
                return this._UF1536;
            }
            set
            {
                this.ReportPropertyChanging("UF1536");
                // Handlers receive the member name in PropertyChangedEventArgs.PropertyName. A
                // handler that switches on names sees "UF1536" here.
                this._UF1536 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1536");
            }
        }
        private global::System.String _UF1536;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1537
        {
            get
            {
                return this._UF1537;
            }
            set
            {
                this.ReportPropertyChanging("UF1537");
                // Because the getter and setter are plain, UF1537 = UF1537 is not a no-op. It
                // raises both notifications once.
                this._UF1537 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1537");
            }
        }
        private global::System.String _UF1537;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1538
        {
            get
            {
                return this._UF1538;
            }
            set
            {
                this.ReportPropertyChanging("UF1538");
                // No range check is made on the date in this setter, so a value such as
                // DateTime.MinValue is kept in memory as given.
                this._UF1538 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1538");
            }
        }
        /// <summary>
        /// Each nullable date property keeps its own field and its own notifications. No date
        /// property here is compared with or derived from another.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1538;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1539
        {
            get
            {
                return this._UF1539;
            }
            set
            {
                this.ReportPropertyChanging("UF1539");
                // Assigning null is legal and is reported like any other change. Going from "a" to
                // null raises changing while "a" is visible, then changed once null is visible.
                this._UF1539 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1539");
            }
        }
        private global::System.String _UF1539;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1540
        {
            get
            {
                return this._UF1540;
            }
            set
            {
                this.ReportPropertyChanging("UF1540");
                // This setter stores strings of any length. Nothing in this class limits their
                // size.
                this._UF1540 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1540");
            }
        }
        private global::System.String _UF1540;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1541
        {
            get
            {
                return this._UF1541;
            }
            set
            {
                this.ReportPropertyChanging("UF1541");
                // Copying between two entities property by property, as in b.UF1541 = a.UF1541,
                // raises notifications only on b, because a is only read.
                this._UF1541 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1541");
            }
        }
        private global::System.String _UF1541;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1542
        {
            get
            {
                return this._UF1542;
            }
            set
            {
                this.ReportPropertyChanging("UF1542");
                // The two Report calls are paired, and the tracker expects a changing call for a
                // member before the changed call for it. Any new property written in this pattern
                // must keep changing before the assignment and changed after it.
                this._UF1542 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1542");
            }
        }
        private global::System.String _UF1542;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1543
        {
            get
            {
                return this._UF1543;
            }
            set
            {
                this.ReportPropertyChanging("UF1543");
                this._UF1543 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1543");
            }
        }
        private global::System.String _UF1543;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1544
        {
            get
            {
                return this._UF1544;
            }
            set
            {
                this.ReportPropertyChanging("UF1544");
                // When DataContractSerializer reads an object back, it assigns this property
                // through the setter. The two notifications therefore also fire on the fresh,
                // detached instance.
                this._UF1544 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1544");
            }
        }
        private global::System.String _UF1544;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1545
        {
            get
            {
                return this._UF1545;
            }
            set
            {
                this.ReportPropertyChanging("UF1545");
                this._UF1545 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1545");
            }
        }
        private global::System.String _UF1545;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1546
        {
            get
            {
                return this._UF1546;
            }
            set
            {
                this.ReportPropertyChanging("UF1546");
                this._UF1546 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1546");
            }
        }
        private global::System.String _UF1546;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1547
        {
            get
            {
                return this._UF1547;
            }
            set
            {
                this.ReportPropertyChanging("UF1547");
                this._UF1547 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1547");
            }
        }
        private global::System.String _UF1547;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1548
        {
            get
            {
                return this._UF1548;
            }
            set
            {
                this.ReportPropertyChanging("UF1548");
                this._UF1548 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1548");
            }
        }
        private global::System.String _UF1548;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1549
        {
            get
            {
                return this._UF1549;
            }
            set
            {
                this.ReportPropertyChanging("UF1549");
                this._UF1549 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1549");
            }
        }
        private global::System.String _UF1549;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1550
        {
            get
            {
                return this._UF1550;
            }
            set
            {
                this.ReportPropertyChanging("UF1550");
                // Values are not compared in this code. A value that differs only in case, such as
                // "A" versus "a", and an identical one both follow the same notification path.
                this._UF1550 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1550");
            }
        }
        private global::System.String _UF1550;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1551
        {
            get
            {
                return this._UF1551;
            }
            set
            {
                this.ReportPropertyChanging("UF1551");
                this._UF1551 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1551");
            }
        }
        private global::System.String _UF1551;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1552
        {
            get
            {
                return this._UF1552;
            }
            set
            {
                this.ReportPropertyChanging("UF1552");
                this._UF1552 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1552");
            }
        }
        private global::System.String _UF1552;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1553
        {
            get
            {
                return this._UF1553;
            }
            set
            {
                this.ReportPropertyChanging("UF1553");
                this._UF1553 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1553");
            }
        }
        private global::System.String _UF1553;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1554
        {
            get
            {
                return this._UF1554;
            }
            set
            {
                this.ReportPropertyChanging("UF1554");
                this._UF1554 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1554");
            }
        }
        private global::System.String _UF1554;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1555
        {
            get
            {
                return this._UF1555;
            }
            set
            {
                this.ReportPropertyChanging("UF1555");
                this._UF1555 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1555");
            }
        }
        private global::System.String _UF1555;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1556
        {
            get
            {
                return this._UF1556;
            }
            set
            {
                this.ReportPropertyChanging("UF1556");
                // Values set while the entity is detached travel with it into a context. On
                // Attach, the current values are taken as original, so earlier assignments do not
                // count as changes.
                this._UF1556 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1556");
            }
        }
        private global::System.String _UF1556;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1557
        {
            get
            {
                return this._UF1557;
            }
            set
            {
                this.ReportPropertyChanging("UF1557");
                this._UF1557 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1557");
            }
        }
        private global::System.String _UF1557;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1558
        {
            get
            {
                return this._UF1558;
            }
            set
            {
                this.ReportPropertyChanging("UF1558");
                this._UF1558 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1558");
            }
        }
        private global::System.String _UF1558;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1559
        {
            get
            {
                return this._UF1559;
            }
            set
            {
                this.ReportPropertyChanging("UF1559");
                // IsReference on the class makes DataContractSerializer write repeated references
                // to the same UFTimeline_0 only once. The strings themselves are written as plain
                // values.
                this._UF1559 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1559");
            }
        }
        private global::System.String _UF1559;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1560
        {
            get
            {
                return this._UF1560;
            }
            set
            {
                this.ReportPropertyChanging("UF1560");
                this._UF1560 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1560");
            }
        }
        private global::System.String _UF1560;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1561
        {
            get
            {
                return this._UF1561;
            }
            set
            {
                this.ReportPropertyChanging("UF1561");
                this._UF1561 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1561");
            }
        }
        private global::System.String _UF1561;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1562
        {
            get
            {
                return this._UF1562;
            }
            set
            {
                this.ReportPropertyChanging("UF1562");
                this._UF1562 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1562");
            }
        }
        private global::System.String _UF1562;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1563
        {
            get
            {
                return this._UF1563;
            }
            set
            {
                this.ReportPropertyChanging("UF1563");
                this._UF1563 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1563");
            }
        }
        private global::System.String _UF1563;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1564
        {
            get
            {
                return this._UF1564;
            }
            set
            {
                this.ReportPropertyChanging("UF1564");
                // ReportPropertyChanging and ReportPropertyChanged are members EntityObject
                // inherits from StructuralObject. Because this property is public, any caller can
                // start this notification sequence by assigning it.
                this._UF1564 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1564");
            }
        }
        private global::System.String _UF1564;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1565
        {
            get
            {
                return this._UF1565;
            }
            set
            {
                this.ReportPropertyChanging("UF1565");
                this._UF1565 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1565");
            }
        }
        private global::System.String _UF1565;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1566
        {
            get
            {
                return this._UF1566;
            }
            set
            {
                this.ReportPropertyChanging("UF1566");
                this._UF1566 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1566");
            }
        }
        private global::System.String _UF1566;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1567
        {
            get
            {
                return this._UF1567;
            }
            set
            {
                this.ReportPropertyChanging("UF1567");
                this._UF1567 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1567");
            }
        }
        private global::System.String _UF1567;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1568
        {
            get
            {
                return this._UF1568;
            }
            set
            {
                this.ReportPropertyChanging("UF1568");
                // No property in this class derives its value from another. Setting UF1568 changes
                // only its own field and raises only its own notifications.
                this._UF1568 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1568");
            }
        }
        private global::System.String _UF1568;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1569
        {
            get
            {
                return this._UF1569;
            }
            set
            {
                this.ReportPropertyChanging("UF1569");
                this._UF1569 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1569");
            }
        }
        private global::System.String _UF1569;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1570
        {
            get
            {
                return this._UF1570;
            }
            set
            {
                this.ReportPropertyChanging("UF1570");
                this._UF1570 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1570");
            }
        }
        private global::System.String _UF1570;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1571
        {
            get
            {
                return this._UF1571;
            }
            set
            {
                this.ReportPropertyChanging("UF1571");
                // The mapping matches properties by name, so the order of declarations has no
                // effect on it. The date property UF1572 that interrupts the run of strings is
                // handled the same way wherever it stands.
                this._UF1571 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1571");
            }
        }
        private global::System.String _UF1571;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1572
        {
            get
            {
                return this._UF1572;
            }
            set
            {
                this.ReportPropertyChanging("UF1572");
                // Assigning a plain DateTime wraps it implicitly in DateTime?, and assigning null
                // clears it. Both go through the same single-argument overload.
                this._UF1572 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1572");
            }
        }
        private Nullable<global::System.DateTime> _UF1572;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1573
        {
            get
            {
                return this._UF1573;
            }
            set
            {
                this.ReportPropertyChanging("UF1573");
                this._UF1573 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1573");
            }
        }
        private global::System.String _UF1573;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1574
        {
            get
            {
                return this._UF1574;
            }
            set
            {
                this.ReportPropertyChanging("UF1574");
                // Strings compare by content with == and Equals. A value read back after
                // serialization compares equal to the one assigned even though it is a different
                // object.
                this._UF1574 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1574");
            }
        }
        private global::System.String _UF1574;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1575
        {
            get
            {
                return this._UF1575;
            }
            set
            {
                this.ReportPropertyChanging("UF1575");
                this._UF1575 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1575");
            }
        }
        private global::System.String _UF1575;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1576
        {
            get
            {
                return this._UF1576;
            }
            set
            {
                this.ReportPropertyChanging("UF1576");
                this._UF1576 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1576");
            }
        }
        private global::System.String _UF1576;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1577
        {
            get
            {
                return this._UF1577;
            }
            set
            {
                this.ReportPropertyChanging("UF1577");
                // XmlSerializer includes this public read-write property by name. Among the
                // members shown here, only the TimeLine navigation property carries XmlIgnore.
                this._UF1577 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1577");
            }
        }
        private global::System.String _UF1577;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1578
        {
            get
            {
                return this._UF1578;
            }
            set
            {
                this.ReportPropertyChanging("UF1578");
                this._UF1578 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1578");
            }
        }
        private global::System.String _UF1578;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1579
        {
            get
            {
                return this._UF1579;
            }
            set
            {
                this.ReportPropertyChanging("UF1579");
                this._UF1579 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1579");
            }
        }
        private global::System.String _UF1579;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1580
        {
            get
            {
                return this._UF1580;
            }
            set
            {
                this.ReportPropertyChanging("UF1580");
                this._UF1580 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1580");
            }
        }
        private global::System.String _UF1580;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1581
        {
            get
            {
                return this._UF1581;
            }
            set
            {
                this.ReportPropertyChanging("UF1581");
                this._UF1581 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1581");
            }
        }
        private global::System.String _UF1581;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1582
        {
            get
            {
                return this._UF1582;
            }
            set
            {
                this.ReportPropertyChanging("UF1582");
                this._UF1582 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1582");
            }
        }
        private global::System.String _UF1582;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1583
        {
            get
            {
                return this._UF1583;
            }
            set
            {
                this.ReportPropertyChanging("UF1583");
                this._UF1583 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1583");
            }
        }
        private global::System.String _UF1583;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1584
        {
            get
            {
                return this._UF1584;
            }
            set
            {
                this.ReportPropertyChanging("UF1584");
                // An object returned by a query run with MergeOption.NoTracking is detached.
                // Setting UF1584 on it is not picked up by SaveChanges unless the object is
                // attached again.
                this._UF1584 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1584");
            }
        }
        private global::System.String _UF1584;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1585
        {
            get
            {
                return this._UF1585;
            }
            set
            {
                this.ReportPropertyChanging("UF1585");
                this._UF1585 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1585");
            }
        }
        private global::System.String _UF1585;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1586
        {
            get
            {
                return this._UF1586;
            }
            set
            {
                this.ReportPropertyChanging("UF1586");
                this._UF1586 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1586");
            }
        }
        private global::System.String _UF1586;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1587
        {
            get
            {
                return this._UF1587;
            }
            set
            {
                this.ReportPropertyChanging("UF1587");
                // This is the last string property in the run. The members that follow are
                // nullable numbers and dates, apart from two strings, and then the TimeLine
                // relationship.
                this._UF1587 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1587");
            }
        }
        private global::System.String _UF1587;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1589
        {
            get
            {
                return this._UF1589;
            }
            set
            {
                this.ReportPropertyChanging("UF1589");
                // Equality against an int lifts over the nullable: UF1589 == 3 is true when 3L is
                // stored and false when it holds null.
                this._UF1589 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1589");
            }
        }
        private Nullable<global::System.Int64> _UF1589;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1590
        {
            get
            {
                return this._UF1590;
            }
            set
            {
                this.ReportPropertyChanging("UF1590");
                // Subtracting two nullable dates gives a TimeSpan?. The result is null if either
                // side is null, so UF1590 - UF1598 stays null until both are set.
                this._UF1590 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1590");
            }
        }
        private Nullable<global::System.DateTime> _UF1590;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1591
        {
            get
            {
                return this._UF1591;
            }
            set
            {
                this.ReportPropertyChanging("UF1591");
                // GetValueOrDefault() on this int? returns 0 for null, which cannot be told apart
                // from a stored 0. Use HasValue when that difference matters.
                this._UF1591 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1591");
            }
        }
        private Nullable<global::System.Int32> _UF1591;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1592
        {
            get
            {
                return this._UF1592;
            }
            set
            {
                this.ReportPropertyChanging("UF1592");
                // UF1591 and UF1592 are separate fields with separate notifications. Setting both
                // raises four events, two per property, in the order of the calls.
                this._UF1592 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1592");
            }
        }
        private Nullable<global::System.Int32> _UF1592;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1593
        {
            get
            {
                return this._UF1593;
            }
            set
            {
                this.ReportPropertyChanging("UF1593");
                this._UF1593 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1593");
            }
        }
        private global::System.String _UF1593;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1594
        {
            get
            {
                return this._UF1594;
            }
            set
            {
                this.ReportPropertyChanging("UF1594");
                // UF1593 and UF1594 are the only string properties declared after UF1587. Both
                // follow the same null-allowed pattern.
                this._UF1594 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1594");
            }
        }
        private global::System.String _UF1594;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1598
        {
            get
            {
                return this._UF1598;
            }
            set
            {
                this.ReportPropertyChanging("UF1598");
                // Comparing two of these dates with < returns false when either side is null.
                // Sorting or filtering code therefore has to place nulls explicitly.
                this._UF1598 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1598");
            }
        }
        private Nullable<global::System.DateTime> _UF1598;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1599
        {
            get
            {
                return this._UF1599;
            }
            set
            {
                this.ReportPropertyChanging("UF1599");
                // Enumerable.Sum over a sequence of these long? values skips nulls and yields 0
                // for an empty or all-null sequence, not null.
                this._UF1599 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1599");
            }
        }
        private Nullable<global::System.Int64> _UF1599;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1600
        {
            get
            {
                return this._UF1600;
            }
            set
            {
                this.ReportPropertyChanging("UF1600");
                this._UF1600 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1600");
            }
        }
        private Nullable<global::System.Int32> _UF1600;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1604
        {
            get
            {
                return this._UF1604;
            }
            set
            {
                this.ReportPropertyChanging("UF1604");
                // Boxing a long? that holds null gives a null object reference. Passing UF1604 to
                // an API that takes object therefore passes null, not a boxed zero.
                this._UF1604 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1604");
            }
        }
        private Nullable<global::System.Int64> _UF1604;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1605
        {
            get
            {
                return this._UF1605;
            }
            set
            {
                this.ReportPropertyChanging("UF1605");
                this._UF1605 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1605");
            }
        }
        private Nullable<global::System.DateTime> _UF1605;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1606
        {
            get
            {
                return this._UF1606;
            }
            set
            {
                this.ReportPropertyChanging("UF1606");
                this._UF1606 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1606");
            }
        }
        private Nullable<global::System.Int32> _UF1606;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1610
        {
            get
            {
                return this._UF1610;
            }
            set
            {
                this.ReportPropertyChanging("UF1610");
                // Each value-type property has its own field, with no shared storage or dictionary
                // behind them. Every instance therefore reserves space for all of them, whether
                // set or not.
                this._UF1610 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1610");
            }
        }
        private Nullable<global::System.Int64> _UF1610;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1611
        {
            get
            {
                return this._UF1611;
            }
            set
            {
                this.ReportPropertyChanging("UF1611");
                this._UF1611 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1611");
            }
        }
        private Nullable<global::System.DateTime> _UF1611;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1612
        {
            get
            {
                return this._UF1612;
            }
            set
            {
                this.ReportPropertyChanging("UF1612");
                this._UF1612 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1612");
            }
        }
        private Nullable<global::System.Int32> _UF1612;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1616
        {
            get
            {
                return this._UF1616;
            }
            set
            {
                this.ReportPropertyChanging("UF1616");
                // Setting a DateTime? to the value it already holds still reaches the tracker as a
                // change notification, since no comparison comes before the Report calls.
                this._UF1616 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1616");
            }
        }
        private Nullable<global::System.DateTime> _UF1616;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1617
        {
            get
            {
                return this._UF1617;
            }
            set
            {
                this.ReportPropertyChanging("UF1617");
                this._UF1617 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1617");
            }
        }
        private Nullable<global::System.Int64> _UF1617;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1618
        {
            get
            {
                return this._UF1618;
            }
            set
            {
                this.ReportPropertyChanging("UF1618");
                this._UF1618 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1618");
            }
        }
        private Nullable<global::System.Int32> _UF1618;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1623
        {
            get
            {
                return this._UF1623;
            }
            set
            {
                this.ReportPropertyChanging("UF1623");
                this._UF1623 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1623");
            }
        }
        private Nullable<global::System.Int64> _UF1623;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1630
        {
            get
            {
                return this._UF1630;
            }
            set
            {
                this.ReportPropertyChanging("UF1630");
                // UF1630 is the last scalar property. After it come the two members that expose
                // the relationship to TimeLine.
                this._UF1630 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1630");
            }
        }
        private Nullable<global::System.Int64> _UF1630;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFTimelin__Timel__0956CDEC", "TimeLine")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public TimeLine TimeLine
        {
            // The getter keeps no field. It asks the RelationshipManager for the EntityReference
            // of relationship FK__UFTimelin__Timel__0956CDEC at its TimeLine end and returns that
            // reference's Value, which is null if the related TimeLine is not present in memory.
            get
            {
                // Whether reading this property loads the related entity depends on the context's
                // loading options. Calling Load() on TimeLineReference fetches it explicitly for a
                // tracked entity.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__0956CDEC", "TimeLine").Value;
            }
            // Assigning a TimeLine links this entity to it, and assigning null removes the link.
            // The relationship and role strings must match those in the getter and in
            // TimeLineReference exactly, because the relationship manager finds the reference by
            // them.
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__0956CDEC", "TimeLine").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TimeLine> TimeLineReference
        {
            // Returns the same EntityReference that backs TimeLine, so TimeLine and
            // TimeLineReference.Value agree. The reference's EntityKey can identify the related
            // TimeLine without loading it.
            get
            {
                // Through this reference a caller can test IsLoaded, call Load, or read and set
                // EntityKey, working on the relationship without touching the TimeLine object
                // itself.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__0956CDEC", "TimeLine");
            }
            // DataMember on this property lets DataContractSerializer write the reference and set
            // it back when an object is read. That is how the relationship survives serialization
            // even when TimeLine itself was not loaded.
            set
            {
                // A null value is ignored, so the relationship manager's own reference stays in
                // place. A non-null value goes to InitializeRelatedReference under the same
                // relationship and role names, which joins it to this entity's relationships.
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__0956CDEC", "TimeLine", value);
                }
            }
        }
    }
}
