#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFEdit_0")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UFEdit_0 : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new UFEdit_0 object.
        /// </summary>
        /// <param name="editID">Initial value of the EditID property.</param>
        public static UFEdit_0 CreateUFEdit_0(global::System.Int32 editID) {
            // The factory sets only EditID, the one non-nullable property, and leaves every UF
            // property null. The new object is detached and untracked until it is added or
            // attached to a context. It is related to no Edit until either the navigation or the
            // key ties it to one.
            UFEdit_0 uFEdit_0 = new UFEdit_0();
            // The key goes through the property setter, not the field. On a fresh object the field
            // is 0, so passing 0 raises no notification at all; any other int raises both. Nothing
            // here checks that the value is unique. A duplicate key shows up only when the object
            // is attached or added to a context that already holds that key, or when the insert
            // reaches the database.
            uFEdit_0.EditID = editID;
            return uFEdit_0;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EditID {
            get {
                return _EditID;
            }
            set {
                // Only the key setter compares old and new values first. EF rejects a key change
                // on an entity a context is tracking as loaded from the store. Without this check,
                // reassigning the current EditID to such an entity would still send the change
                // notifications and throw. With the check, an equal value raises no notification
                // at all.
                if (_EditID != value) {
                    // ReportPropertyChanging must run before the field changes and
                    // ReportPropertyChanged after it. The state manager captures the original
                    // value in the first call, and it throws if a Changed call arrives without a
                    // matching Changing call for the same member. Reordering or dropping either
                    // call breaks change tracking for this entity.
                    ReportPropertyChanging("EditID");
                    // For a non-nullable Int32, SetValidValue returns its argument unchanged. Zero
                    // and negative values are accepted here like any other int.
                    _EditID = StructuralObject.SetValidValue(value);
                    // Besides telling the state manager, ReportPropertyChanged raises
                    // PropertyChanged for data-bound listeners. It has to follow the assignment so
                    // that handlers reading the property see the new value.
                    ReportPropertyChanged("EditID");
                }
            }
        }
        /// <summary>
        /// Until the factory or a caller sets it, the key field holds 0.
        /// </summary>
        private global::System.Int32 _EditID;
        /// <summary>
        /// There are no comments for Property UF1522 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1522 {
            get {
                return _UF1522;
            }
            // DataMember sits on the property, not the field, so DataContractSerializer restores
            // this value through the setter. On a detached entity only the PropertyChanged event
            // results; no state manager records anything.
            set {
                // Unlike EditID, this setter and every other UF setter skip the equality check.
                // Assigning the value a property already holds still sends both notifications. For
                // a tracked entity, EF then counts the column as modified and includes it in the
                // UPDATE that SaveChanges sends.
                ReportPropertyChanging("UF1522");
                // The true argument declares the value nullable, so null passes through and is
                // stored as SQL NULL; with false, SetValidValue would throw a ConstraintException
                // on null. Only nullability is checked here, not length or content. Text longer
                // than the column allows is not caught until the database rejects it on save.
                _UF1522 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1522");
            }
        }
        private global::System.String _UF1522;
        /// <summary>
        /// There are no comments for Property UF1523 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1523 {
            get {
                return _UF1523;
            }
            set {
                // The string passed to both Report calls must be exactly the property name
                // declared in the entity model. If the C# property is renamed and the string is
                // not, EF throws when the setter runs on a tracked entity. The same rule applies
                // to every UF property below.
                ReportPropertyChanging("UF1523");
                _UF1523 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1523");
            }
        }
        private global::System.String _UF1523;
        /// <summary>
        /// There are no comments for Property UF1524 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1524 {
            get {
                return _UF1524;
            }
            set {
                ReportPropertyChanging("UF1524");
                _UF1524 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1524");
            }
        }
        private global::System.String _UF1524;
        /// <summary>
        /// There are no comments for Property UF1525 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1525 {
            get {
                return _UF1525;
            }
            set {
                ReportPropertyChanging("UF1525");
                // For a nullable Int64, SetValidValue returns the value as given, and null clears
                // the column. An int assigned here widens implicitly with no loss. No range check
                // applies to any value.
                _UF1525 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1525");
            }
        }
        private Nullable<global::System.Int64> _UF1525;
        /// <summary>
        /// There are no comments for Property UF1526 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1526 {
            get {
                return _UF1526;
            }
            set {
                ReportPropertyChanging("UF1526");
                // The DateTime is stored exactly as passed, with its Kind untouched. Nothing here
                // converts between local time and UTC, so callers have to agree on one convention
                // for these date fields. Null clears the column.
                _UF1526 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1526");
            }
        }
        private Nullable<global::System.DateTime> _UF1526;
        /// <summary>
        /// There are no comments for Property UF1527 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1527 {
            get {
                return _UF1527;
            }
            set {
                // This property is a nullable Int32, while several neighbours are Int64. A long
                // has to be narrowed by the caller, and an explicit cast in an unchecked context
                // wraps without error: 3000000000L becomes -1294967296 (3000000000 - 4294967296).
                ReportPropertyChanging("UF1527");
                _UF1527 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1527");
            }
        }
        private Nullable<global::System.Int32> _UF1527;
        /// <summary>
        /// There are no comments for Property UF1528 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1528 {
            get {
                return _UF1528;
            }
            set {
                ReportPropertyChanging("UF1528");
                _UF1528 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1528");
            }
        }
        private global::System.String _UF1528;
        /// <summary>
        /// There are no comments for Property UF1529 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1529 {
            get {
                return _UF1529;
            }
            set {
                ReportPropertyChanging("UF1529");
                _UF1529 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1529");
            }
        }
        private global::System.String _UF1529;
        /// <summary>
        /// There are no comments for Property UF1530 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1530 {
            get {
                return _UF1530;
            }
            set {
                ReportPropertyChanging("UF1530");
                _UF1530 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1530");
            }
        }
        private global::System.String _UF1530;
        /// <summary>
        /// There are no comments for Property UF1531 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1531 {
            get {
                return _UF1531;
            }
            set {
                ReportPropertyChanging("UF1531");
                _UF1531 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1531");
            }
        }
        private global::System.String _UF1531;
        /// <summary>
        /// There are no comments for Property UF1532 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1532 {
            get {
                return _UF1532;
            }
            set {
                ReportPropertyChanging("UF1532");
                _UF1532 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1532");
            }
        }
        private global::System.String _UF1532;
        /// <summary>
        /// There are no comments for Property UF1533 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1533 {
            get {
                return _UF1533;
            }
            set {
                ReportPropertyChanging("UF1533");
                _UF1533 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1533");
            }
        }
        private global::System.String _UF1533;
        /// <summary>
        /// There are no comments for Property UF1534 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1534 {
            get {
                return _UF1534;
            }
            set {
                ReportPropertyChanging("UF1534");
                _UF1534 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1534");
            }
        }
        private global::System.String _UF1534;
        /// <summary>
        /// There are no comments for Property UF1535 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1535 {
            get {
                return _UF1535;
            }
            set {
                ReportPropertyChanging("UF1535");
                _UF1535 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1535");
            }
        }
        private global::System.String _UF1535;
        /// <summary>
        /// There are no comments for Property UF1536 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1536 {
            get {
                return _UF1536;
            }
            set {
                ReportPropertyChanging("UF1536");
                _UF1536 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1536");
            }
        }
        private global::System.String _UF1536;
        /// <summary>
        /// There are no comments for Property UF1537 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1537 {
            get {
                return _UF1537;
            }
            set {
                ReportPropertyChanging("UF1537");
                _UF1537 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1537");
            }
        }
        private global::System.String _UF1537;
        /// <summary>
        /// There are no comments for Property UF1538 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1538 {
            get {
                return _UF1538;
            }
            set {
                ReportPropertyChanging("UF1538");
                _UF1538 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1538");
            }
        }
        private Nullable<global::System.DateTime> _UF1538;
        /// <summary>
        /// There are no comments for Property UF1539 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1539 {
            get {
                return _UF1539;
            }
            set {
                ReportPropertyChanging("UF1539");
                _UF1539 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1539");
            }
        }
        private global::System.String _UF1539;
        /// <summary>
        /// There are no comments for Property UF1540 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1540 {
            get {
                return _UF1540;
            }
            set {
                ReportPropertyChanging("UF1540");
                _UF1540 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1540");
            }
        }
        private global::System.String _UF1540;
        /// <summary>
        /// There are no comments for Property UF1541 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1541 {
            get {
                return _UF1541;
            }
            set {
                ReportPropertyChanging("UF1541");
                _UF1541 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1541");
            }
        }
        private global::System.String _UF1541;
        /// <summary>
        /// There are no comments for Property UF1542 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1542 {
            get {
                return _UF1542;
            }
            set {
                ReportPropertyChanging("UF1542");
                _UF1542 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1542");
            }
        }
        private global::System.String _UF1542;
        /// <summary>
        /// There are no comments for Property UF1543 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1543 {
            get {
                return _UF1543;
            }
            set {
                ReportPropertyChanging("UF1543");
                _UF1543 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1543");
            }
        }
        private global::System.String _UF1543;
        /// <summary>
        /// There are no comments for Property UF1544 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1544 {
            get {
                return _UF1544;
            }
            set {
                ReportPropertyChanging("UF1544");
                _UF1544 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1544");
            }
        }
        private global::System.String _UF1544;
        /// <summary>
        /// There are no comments for Property UF1545 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1545 {
            get {
                return _UF1545;
            }
            set {
                ReportPropertyChanging("UF1545");
                _UF1545 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1545");
            }
        }
        private global::System.String _UF1545;
        /// <summary>
        /// There are no comments for Property UF1546 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1546 {
            get {
                return _UF1546;
            }
            set {
                ReportPropertyChanging("UF1546");
                _UF1546 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1546");
            }
        }
        private global::System.String _UF1546;
        /// <summary>
        /// There are no comments for Property UF1547 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1547 {
            get {
                return _UF1547;
            }
            set {
                ReportPropertyChanging("UF1547");
                _UF1547 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1547");
            }
        }
        private global::System.String _UF1547;
        /// <summary>
        /// There are no comments for Property UF1548 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1548 {
            get {
                return _UF1548;
            }
            set {
                ReportPropertyChanging("UF1548");
                _UF1548 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1548");
            }
        }
        private global::System.String _UF1548;
        /// <summary>
        /// There are no comments for Property UF1549 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1549 {
            get {
                return _UF1549;
            }
            set {
                ReportPropertyChanging("UF1549");
                _UF1549 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1549");
            }
        }
        private global::System.String _UF1549;
        /// <summary>
        /// There are no comments for Property UF1550 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1550 {
            get {
                return _UF1550;
            }
            set {
                ReportPropertyChanging("UF1550");
                _UF1550 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1550");
            }
        }
        private global::System.String _UF1550;
        /// <summary>
        /// There are no comments for Property UF1551 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1551 {
            get {
                return _UF1551;
            }
            set {
                ReportPropertyChanging("UF1551");
                _UF1551 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1551");
            }
        }
        private global::System.String _UF1551;
        /// <summary>
        /// There are no comments for Property UF1552 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1552 {
            get {
                return _UF1552;
            }
            set {
                ReportPropertyChanging("UF1552");
                _UF1552 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1552");
            }
        }
        private global::System.String _UF1552;
        /// <summary>
        /// There are no comments for Property UF1553 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1553 {
            get {
                return _UF1553;
            }
            set {
                ReportPropertyChanging("UF1553");
                _UF1553 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1553");
            }
        }
        private global::System.String _UF1553;
        /// <summary>
        /// There are no comments for Property UF1554 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1554 {
            get {
                return _UF1554;
            }
            set {
                ReportPropertyChanging("UF1554");
                _UF1554 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1554");
            }
        }
        private global::System.String _UF1554;
        /// <summary>
        /// There are no comments for Property UF1555 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1555 {
            get {
                return _UF1555;
            }
            set {
                ReportPropertyChanging("UF1555");
                _UF1555 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1555");
            }
        }
        private global::System.String _UF1555;
        /// <summary>
        /// There are no comments for Property UF1556 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1556 {
            get {
                return _UF1556;
            }
            set {
                ReportPropertyChanging("UF1556");
                _UF1556 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1556");
            }
        }
        private global::System.String _UF1556;
        /// <summary>
        /// There are no comments for Property UF1557 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1557 {
            get {
                return _UF1557;
            }
            set {
                ReportPropertyChanging("UF1557");
                _UF1557 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1557");
            }
        }
        private global::System.String _UF1557;
        /// <summary>
        /// There are no comments for Property UF1558 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1558 {
            get {
                return _UF1558;
            }
            set {
                ReportPropertyChanging("UF1558");
                _UF1558 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1558");
            }
        }
        private global::System.String _UF1558;
        /// <summary>
        /// There are no comments for Property UF1559 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1559 {
            get {
                return _UF1559;
            }
            set {
                ReportPropertyChanging("UF1559");
                _UF1559 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1559");
            }
        }
        private global::System.String _UF1559;
        /// <summary>
        /// There are no comments for Property UF1560 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1560 {
            get {
                return _UF1560;
            }
            set {
                ReportPropertyChanging("UF1560");
                _UF1560 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1560");
            }
        }
        private global::System.String _UF1560;
        /// <summary>
        /// There are no comments for Property UF1561 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1561 {
            get {
                return _UF1561;
            }
            set {
                ReportPropertyChanging("UF1561");
                _UF1561 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1561");
            }
        }
        private global::System.String _UF1561;
        /// <summary>
        /// There are no comments for Property UF1562 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1562 {
            get {
                return _UF1562;
            }
            set {
                ReportPropertyChanging("UF1562");
                _UF1562 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1562");
            }
        }
        private global::System.String _UF1562;
        /// <summary>
        /// There are no comments for Property UF1563 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1563 {
            get {
                return _UF1563;
            }
            set {
                ReportPropertyChanging("UF1563");
                _UF1563 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1563");
            }
        }
        private global::System.String _UF1563;
        /// <summary>
        /// There are no comments for Property UF1564 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1564 {
            get {
                return _UF1564;
            }
            set {
                ReportPropertyChanging("UF1564");
                _UF1564 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1564");
            }
        }
        private global::System.String _UF1564;
        /// <summary>
        /// There are no comments for Property UF1565 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1565 {
            get {
                return _UF1565;
            }
            set {
                ReportPropertyChanging("UF1565");
                _UF1565 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1565");
            }
        }
        private global::System.String _UF1565;
        /// <summary>
        /// There are no comments for Property UF1566 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1566 {
            get {
                return _UF1566;
            }
            set {
                ReportPropertyChanging("UF1566");
                _UF1566 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1566");
            }
        }
        private global::System.String _UF1566;
        /// <summary>
        /// There are no comments for Property UF1567 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1567 {
            get {
                return _UF1567;
            }
            set {
                ReportPropertyChanging("UF1567");
                _UF1567 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1567");
            }
        }
        private global::System.String _UF1567;
        /// <summary>
        /// There are no comments for Property UF1568 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1568 {
            get {
                return _UF1568;
            }
            set {
                ReportPropertyChanging("UF1568");
                _UF1568 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1568");
            }
        }
        private global::System.String _UF1568;
        /// <summary>
        /// There are no comments for Property UF1569 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1569 {
            get {
                return _UF1569;
            }
            set {
                ReportPropertyChanging("UF1569");
                _UF1569 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1569");
            }
        }
        private global::System.String _UF1569;
        /// <summary>
        /// There are no comments for Property UF1570 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1570 {
            get {
                return _UF1570;
            }
            set {
                ReportPropertyChanging("UF1570");
                _UF1570 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1570");
            }
        }
        private global::System.String _UF1570;
        /// <summary>
        /// There are no comments for Property UF1571 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1571 {
            get {
                return _UF1571;
            }
            set {
                ReportPropertyChanging("UF1571");
                _UF1571 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1571");
            }
        }
        private global::System.String _UF1571;
        /// <summary>
        /// There are no comments for Property UF1572 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1572 {
            get {
                return _UF1572;
            }
            set {
                ReportPropertyChanging("UF1572");
                _UF1572 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1572");
            }
        }
        private Nullable<global::System.DateTime> _UF1572;
        /// <summary>
        /// There are no comments for Property UF1573 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1573 {
            get {
                return _UF1573;
            }
            set {
                ReportPropertyChanging("UF1573");
                _UF1573 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1573");
            }
        }
        private global::System.String _UF1573;
        /// <summary>
        /// There are no comments for Property UF1574 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1574 {
            get {
                return _UF1574;
            }
            set {
                ReportPropertyChanging("UF1574");
                _UF1574 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1574");
            }
        }
        private global::System.String _UF1574;
        /// <summary>
        /// There are no comments for Property UF1575 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1575 {
            get {
                return _UF1575;
            }
            set {
                ReportPropertyChanging("UF1575");
                _UF1575 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1575");
            }
        }
        private global::System.String _UF1575;
        /// <summary>
        /// There are no comments for Property UF1576 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1576 {
            get {
                return _UF1576;
            }
            set {
                ReportPropertyChanging("UF1576");
                _UF1576 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1576");
            }
        }
        private global::System.String _UF1576;
        /// <summary>
        /// There are no comments for Property UF1577 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1577 {
            get {
                return _UF1577;
            }
            set {
                ReportPropertyChanging("UF1577");
                _UF1577 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1577");
            }
        }
        private global::System.String _UF1577;
        /// <summary>
        /// There are no comments for Property UF1578 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1578 {
            get {
                return _UF1578;
            }
            set {
                ReportPropertyChanging("UF1578");
                _UF1578 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1578");
            }
        }
        private global::System.String _UF1578;
        /// <summary>
        /// There are no comments for Property UF1579 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1579 {
            get {
                return _UF1579;
            }
            set {
                ReportPropertyChanging("UF1579");
                _UF1579 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1579");
            }
        }
        private global::System.String _UF1579;
        /// <summary>
        /// There are no comments for Property UF1580 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1580 {
            get {
                return _UF1580;
            }
            set {
                ReportPropertyChanging("UF1580");
                _UF1580 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1580");
            }
        }
        private global::System.String _UF1580;
        /// <summary>
        /// There are no comments for Property UF1581 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1581 {
            get {
                return _UF1581;
            }
            set {
                ReportPropertyChanging("UF1581");
                _UF1581 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1581");
            }
        }
        private global::System.String _UF1581;
        /// <summary>
        /// There are no comments for Property UF1582 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1582 {
            get {
                return _UF1582;
            }
            set {
                ReportPropertyChanging("UF1582");
                _UF1582 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1582");
            }
        }
        private global::System.String _UF1582;
        /// <summary>
        /// There are no comments for Property UF1583 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1583 {
            get {
                return _UF1583;
            }
            set {
                ReportPropertyChanging("UF1583");
                _UF1583 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1583");
            }
        }
        private global::System.String _UF1583;
        /// <summary>
        /// There are no comments for Property UF1584 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1584 {
            get {
                return _UF1584;
            }
            set {
                ReportPropertyChanging("UF1584");
                _UF1584 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1584");
            }
        }
        private global::System.String _UF1584;
        /// <summary>
        /// There are no comments for Property UF1585 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1585 {
            get {
                return _UF1585;
            }
            set {
                ReportPropertyChanging("UF1585");
                _UF1585 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1585");
            }
        }
        private global::System.String _UF1585;
        /// <summary>
        /// There are no comments for Property UF1586 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1586 {
            get {
                return _UF1586;
            }
            set {
                ReportPropertyChanging("UF1586");
                _UF1586 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1586");
            }
        }
        private global::System.String _UF1586;
        /// <summary>
        /// There are no comments for Property UF1587 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1587 {
            get {
                return _UF1587;
            }
            set {
                ReportPropertyChanging("UF1587");
                _UF1587 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1587");
            }
        }
        private global::System.String _UF1587;
        /// <summary>
        /// There are no comments for Property UF1589 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1589 {
            get {
                return _UF1589;
            }
            set {
                // Null clears this Int64 column like the other nullable numeric fields. Any
                // non-null long is accepted unchanged.
                ReportPropertyChanging("UF1589");
                _UF1589 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1589");
            }
        }
        private Nullable<global::System.Int64> _UF1589;
        /// <summary>
        /// There are no comments for Property UF1590 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1590 {
            get {
                return _UF1590;
            }
            set {
                ReportPropertyChanging("UF1590");
                _UF1590 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1590");
            }
        }
        private Nullable<global::System.DateTime> _UF1590;
        /// <summary>
        /// There are no comments for Property UF1591 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1591 {
            get {
                return _UF1591;
            }
            set {
                ReportPropertyChanging("UF1591");
                _UF1591 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1591");
            }
        }
        private Nullable<global::System.Int32> _UF1591;
        /// <summary>
        /// There are no comments for Property UF1592 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1592 {
            get {
                return _UF1592;
            }
            set {
                ReportPropertyChanging("UF1592");
                _UF1592 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1592");
            }
        }
        private Nullable<global::System.Int32> _UF1592;
        /// <summary>
        /// There are no comments for Property UF1593 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1593 {
            get {
                return _UF1593;
            }
            set {
                ReportPropertyChanging("UF1593");
                _UF1593 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1593");
            }
        }
        private global::System.String _UF1593;
        /// <summary>
        /// There are no comments for Property UF1594 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1594 {
            get {
                return _UF1594;
            }
            set {
                ReportPropertyChanging("UF1594");
                _UF1594 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1594");
            }
        }
        private global::System.String _UF1594;
        /// <summary>
        /// There are no comments for Property UF1598 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1598 {
            get {
                return _UF1598;
            }
            set {
                // As with the other date fields, null clears the column and the DateTime.Kind of a
                // non-null value is kept.
                ReportPropertyChanging("UF1598");
                _UF1598 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1598");
            }
        }
        private Nullable<global::System.DateTime> _UF1598;
        /// <summary>
        /// There are no comments for Property UF1599 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1599 {
            get {
                return _UF1599;
            }
            set {
                ReportPropertyChanging("UF1599");
                _UF1599 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1599");
            }
        }
        private Nullable<global::System.Int64> _UF1599;
        /// <summary>
        /// There are no comments for Property UF1600 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1600 {
            get {
                return _UF1600;
            }
            set {
                ReportPropertyChanging("UF1600");
                _UF1600 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1600");
            }
        }
        private Nullable<global::System.Int32> _UF1600;
        /// <summary>
        /// There are no comments for Property UF1604 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1604 {
            get {
                return _UF1604;
            }
            set {
                ReportPropertyChanging("UF1604");
                _UF1604 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1604");
            }
        }
        private Nullable<global::System.Int64> _UF1604;
        /// <summary>
        /// There are no comments for Property UF1605 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1605 {
            get {
                return _UF1605;
            }
            set {
                ReportPropertyChanging("UF1605");
                _UF1605 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1605");
            }
        }
        private Nullable<global::System.DateTime> _UF1605;
        /// <summary>
        /// There are no comments for Property UF1606 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1606 {
            get {
                return _UF1606;
            }
            set {
                ReportPropertyChanging("UF1606");
                _UF1606 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1606");
            }
        }
        private Nullable<global::System.Int32> _UF1606;
        /// <summary>
        /// There are no comments for Property UF1610 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1610 {
            get {
                return _UF1610;
            }
            set {
                ReportPropertyChanging("UF1610");
                _UF1610 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1610");
            }
        }
        private Nullable<global::System.Int64> _UF1610;
        /// <summary>
        /// There are no comments for Property UF1611 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1611 {
            get {
                return _UF1611;
            }
            set {
                ReportPropertyChanging("UF1611");
                _UF1611 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1611");
            }
        }
        private Nullable<global::System.DateTime> _UF1611;
        /// <summary>
        /// There are no comments for Property UF1612 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1612 {
            get {
                return _UF1612;
            }
            set {
                ReportPropertyChanging("UF1612");
                _UF1612 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1612");
            }
        }
        private Nullable<global::System.Int32> _UF1612;
        /// <summary>
        /// There are no comments for Property UF1616 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1616 {
            get {
                return _UF1616;
            }
            set {
                ReportPropertyChanging("UF1616");
                _UF1616 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1616");
            }
        }
        private Nullable<global::System.DateTime> _UF1616;
        /// <summary>
        /// There are no comments for Property UF1617 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1617 {
            get {
                return _UF1617;
            }
            set {
                ReportPropertyChanging("UF1617");
                _UF1617 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1617");
            }
        }
        private Nullable<global::System.Int64> _UF1617;
        /// <summary>
        /// There are no comments for Property UF1618 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1618 {
            get {
                return _UF1618;
            }
            set {
                ReportPropertyChanging("UF1618");
                _UF1618 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1618");
            }
        }
        private Nullable<global::System.Int32> _UF1618;
        /// <summary>
        /// There are no comments for Property UF1623 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1623 {
            get {
                return _UF1623;
            }
            set {
                ReportPropertyChanging("UF1623");
                _UF1623 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1623");
            }
        }
        private Nullable<global::System.Int64> _UF1623;
        /// <summary>
        /// There are no comments for Property UF1630 in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1630 {
            get {
                return _UF1630;
            }
            set {
                ReportPropertyChanging("UF1630");
                _UF1630 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1630");
            }
        }
        private Nullable<global::System.Int64> _UF1630;

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFEdit_0__EditID__0D275ED0", "Edit")]
        public Edit Edit {
            get {
                // Value is null both when no Edit is related and when the related Edit has not
                // been loaded into the context. Unless lazy loading is enabled on the context,
                // call EditReference.Load() or include the navigation in the query before relying
                // on it. The relationship name string must match the association in the model
                // exactly, here and in the other two accessors.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_0__EditID__0D275ED0", "Edit").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_0__EditID__0D275ED0", "Edit").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Edit> EditReference {
            get {
                // The returned EntityReference is the handle for the relationship itself. It gives
                // IsLoaded, Load() and the related EntityKey without fetching the Edit row.
                // Because the class is a data contract with IsReference=true, an Edit that appears
                // more than once in one serialized graph is written once and referenced
                // afterwards. This also ends any loop that leads back to this entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_0__EditID__0D275ED0", "Edit");
            }
            // EditReference carries DataMember, so DataContractSerializer reads it on the way out
            // and writes through this setter on the way in. XmlSerializer and SOAP formatting
            // never see the relationship, because Edit carries XmlIgnore and SoapIgnore.
            // Browsable(false) keeps the property out of designer property grids.
            set {
                // A null value is ignored here, so this setter can never clear the relationship;
                // assign null to Edit for that. A non-null EntityReference goes to
                // InitializeRelatedReference, which is meant for rebuilding the link on a detached
                // entity, such as one just deserialized. EF throws an InvalidOperationException if
                // this entity's relationship manager is already attached to an ObjectContext, or
                // if the reference has already been initialized.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_0__EditID__0D275ED0", "Edit", value);
                }
            }
        }

        #endregion
    }
}
#pragma warning restore 1591
