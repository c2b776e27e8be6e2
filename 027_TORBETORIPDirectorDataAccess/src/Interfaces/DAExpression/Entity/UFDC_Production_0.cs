/*
 * Defines an Entity Framework entity whose state is an integer key DC_ProductionID, a long run of
 * optional string, Int64, Int32 and DateTime columns, and one link to a DC_Production entity.
 * Every scalar setter sends the new value through ReportPropertyChanging,
 * StructuralObject.SetValidValue and ReportPropertyChanged in that order, so an attached
 * ObjectContext sees each write and can mark the property modified for SaveChanges. Only the key
 * setter skips unchanged values; every other setter reports on each assignment. The related
 * DC_Production is not held in a field: both navigation members go through the entity's
 * RelationshipManager, using the same relationship and role names. Instances come from the
 * CreateUFDC_Production_0 factory, or the framework materializes them from query results.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// Each attribute here has a job. Serializable allows binary serialization. IsReference=true
    /// makes data-contract serialization write a shared object once and refer back to it, so a
    /// cycle between this entity and its related one does not recurse. The Edm attribute ties this
    /// CLR type to the conceptual-model entity of the same name, so the namespace and name strings
    /// must match the model's metadata, or mapping fails when the context loads the type.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFDC_Production_0")]
    public class UFDC_Production_0 : EntityObject
    {
        /// <summary>
        /// Builds a detached instance with only the key set; every other column stays null and
        /// DC_Production stays unset until assigned. The object is not attached to any context, so
        /// it must still be added to one before SaveChanges will insert it. Example:
        /// CreateUFDC_Production_0(42) returns an entity whose DC_ProductionID is 42 and whose
        /// UF1522 through UF1630 are all null.
        /// </summary>
        public static UFDC_Production_0 CreateUFDC_Production_0(global::System.Int32 dC_ProductionID)
        {
            UFDC_Production_0 uFDC_Production_0 = new UFDC_Production_0();
            // Going through the property setter rather than the field means the change reports
            // run, but with no context attached they only raise PropertyChanging and
            // PropertyChanged. Passing 0 matches the field's default, so the equality guard skips
            // the reports entirely.
            uFDC_Production_0.DC_ProductionID = dC_ProductionID;
            return uFDC_Production_0;
        }
        /// <summary>
        /// The entity key. EntityKeyProperty=true marks it as the identity the ObjectContext uses
        /// to find and track the row. IsNullable=false matches the non-nullable Int32 type, so an
        /// entity always has some key value, which is 0 when it was never set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 DC_ProductionID
        {
            get
            {
                // The getter reads the cached field and never goes to the database, so the key is
                // whatever was materialized or last assigned.
                return _DC_ProductionID;
            }
            set
            {
                // Only this setter compares before writing. Assigning the value the entity already
                // has, such as 7 over 7, skips both reports, so setting the key to its current
                // value never reaches the change-tracking calls that a real key change triggers.
                if (_DC_ProductionID != value)
                {
                    // This call must come before the write, so an attached state manager can
                    // record the current value as the original. Calling ReportPropertyChanged
                    // without a preceding ReportPropertyChanging leaves the tracker out of step,
                    // and the tracker rejects it.
                    ReportPropertyChanging("DC_ProductionID");
                    // For a non-nullable Int32, SetValidValue has nothing to check and returns the
                    // value as given.
                    _DC_ProductionID = StructuralObject.SetValidValue(value);
                    // Tells the tracker the write is finished so it can mark the property
                    // modified, and raises PropertyChanged for any bound listeners.
                    ReportPropertyChanged("DC_ProductionID");
                }
            }
        }
        /// <summary>
        /// Backing store for the key. Within this class it is written only through the
        /// DC_ProductionID setter, so every change made here is reported.
        /// </summary>
        private global::System.Int32 _DC_ProductionID;
    
        /// <summary>
        /// UF1522 is the first of the optional text columns. Unlike the key, it has no equality
        /// guard, so writing the same string again still reports a change and, on a tracked entity,
        /// marks the column modified for the next SaveChanges.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1522
        {
            get
            {
                // Like every scalar getter here, it returns the cached field without any database
                // access.
                return _UF1522;
            }
            set
            {
                ReportPropertyChanging("UF1522");
                // The second argument, true, tells SetValidValue that null is allowed, so null is
                // stored instead of raising a constraint error. With false, every null assignment
                // would throw.
                _UF1522 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1522");
            }
        }
        /// <summary>
        /// Null by default, which is also what a new instance from the factory carries.
        /// </summary>
        private global::System.String _UF1522;
    
        /// <summary>
        /// Same pattern as UF1522: a nullable string, reported on every assignment, with null
        /// accepted. An empty string is kept as an empty string and stays distinct from null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1523
        {
            get
            {
                return _UF1523;
            }
            set
            {
                ReportPropertyChanging("UF1523");
                _UF1523 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1523");
            }
        }
        private global::System.String _UF1523;
    
        /// <summary>
        /// SetValidValue checks only for null here. It does not trim, truncate or check length, so
        /// the string is held exactly as the caller supplied it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1524
        {
            get
            {
                return _UF1524;
            }
            set
            {
                ReportPropertyChanging("UF1524");
                _UF1524 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1524");
            }
        }
        private global::System.String _UF1524;
    
        /// <summary>
        /// A nullable 64-bit column. The Nullable&lt;Int64&gt; overload of SetValidValue passes the
        /// value through, so null clears the column, and any long, including negatives and
        /// Int64.MaxValue, is stored unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1525
        {
            get
            {
                return _UF1525;
            }
            set
            {
                ReportPropertyChanging("UF1525");
                // No isNullable flag is passed for value types. Nullability comes from the
                // Nullable<T> type itself rather than from a runtime check.
                _UF1525 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1525");
            }
        }
        private Nullable<global::System.Int64> _UF1525;
    
        /// <summary>
        /// A nullable date-time column. The value, including its DateTimeKind, is stored as given;
        /// this setter does no conversion between local time and UTC.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1526
        {
            get
            {
                return _UF1526;
            }
            set
            {
                ReportPropertyChanging("UF1526");
                // As with the other nullable value types, null is a valid assignment and clears
                // the value.
                _UF1526 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1526");
            }
        }
        private Nullable<global::System.DateTime> _UF1526;
    
        /// <summary>
        /// A nullable 32-bit integer column. Null and any int are accepted; a caller holding a long
        /// must cast explicitly, because C# does not narrow implicitly.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1527
        {
            get
            {
                return _UF1527;
            }
            set
            {
                ReportPropertyChanging("UF1527");
                _UF1527 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1527");
            }
        }
        private Nullable<global::System.Int32> _UF1527;
    
        /// <summary>
        /// A text column with the shared pattern: the field write sits between the two reports.
        /// Keep that order if the setter is edited.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1529
        {
            get
            {
                return _UF1529;
            }
            set
            {
                ReportPropertyChanging("UF1529");
                _UF1529 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1529");
            }
        }
        private global::System.String _UF1529;
    
        /// <summary>
        /// Every scalar also carries DataMember, so WCF data-contract serialization includes it
        /// under its property name. Renaming the property changes the serialized member name that
        /// other parties must match.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1530
        {
            get
            {
                return _UF1530;
            }
            set
            {
                ReportPropertyChanging("UF1530");
                _UF1530 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1530");
            }
        }
        private global::System.String _UF1530;
    
        /// <summary>
        /// The property name is also passed as a string to both report calls, so a rename must
        /// update those strings too. On an attached entity, a name that does not match a mapped
        /// property makes the tracker reject the report.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1531
        {
            get
            {
                return _UF1531;
            }
            set
            {
                ReportPropertyChanging("UF1531");
                _UF1531 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1531");
            }
        }
        private global::System.String _UF1531;
    
        /// <summary>
        /// No default exists other than null. Reading this column before any assignment or
        /// materialization yields null, and callers must handle that.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1532
        {
            get
            {
                return _UF1532;
            }
            set
            {
                ReportPropertyChanging("UF1532");
                _UF1532 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1532");
            }
        }
        private global::System.String _UF1532;
    
        /// <summary>
        /// An assignment while the entity is detached still raises the notification events, but no
        /// context records it as a modification.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1533
        {
            get
            {
                return _UF1533;
            }
            set
            {
                ReportPropertyChanging("UF1533");
                _UF1533 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1533");
            }
        }
        private global::System.String _UF1533;
    
        /// <summary>
        /// On a tracked entity in the Unchanged state, setting this column moves the entity to
        /// Modified even when the new string equals the old one, because the setter does not
        /// compare values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1534
        {
            get
            {
                return _UF1534;
            }
            set
            {
                // Besides informing the tracker, ReportPropertyChanging raises the entity's
                // PropertyChanging event, so listeners see the old value still in place.
                ReportPropertyChanging("UF1534");
                _UF1534 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1534");
            }
        }
        private global::System.String _UF1534;
    
        /// <summary>
        /// The text columns form a long run here, from UF1535 through UF1537. Each one handles
        /// null, empty and repeated values identically to UF1522.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1535
        {
            get
            {
                return _UF1535;
            }
            set
            {
                ReportPropertyChanging("UF1535");
                _UF1535 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1535");
            }
        }
        private global::System.String _UF1535;
    
        /// <summary>
        /// Reads and writes touch only this property's own field. No setter here updates any other
        /// column, so each column can be assigned in any order.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1536
        {
            get
            {
                return _UF1536;
            }
            set
            {
                ReportPropertyChanging("UF1536");
                _UF1536 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1536");
            }
        }
        private global::System.String _UF1536;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1537
        {
            get
            {
                return _UF1537;
            }
            set
            {
                ReportPropertyChanging("UF1537");
                _UF1537 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1537");
            }
        }
        private global::System.String _UF1537;
    
        /// <summary>
        /// A nullable date-time like UF1526. Any DateTime, including DateTime.MinValue, is accepted
        /// in memory; this setter does no range checking.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1538
        {
            get
            {
                return _UF1538;
            }
            set
            {
                ReportPropertyChanging("UF1538");
                _UF1538 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1538");
            }
        }
        private Nullable<global::System.DateTime> _UF1538;
    
        /// <summary>
        /// The text run resumes with UF1539 and continues uninterrupted until UF1572, which is a
        /// date-time.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1539
        {
            get
            {
                return _UF1539;
            }
            set
            {
                ReportPropertyChanging("UF1539");
                _UF1539 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1539");
            }
        }
        private global::System.String _UF1539;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1540
        {
            get
            {
                return _UF1540;
            }
            set
            {
                // Every assignment, even of an identical string, passes through both reports, so a
                // loop that rewrites unchanged values still marks them modified.
                ReportPropertyChanging("UF1540");
                _UF1540 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1540");
            }
        }
        private global::System.String _UF1540;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1541
        {
            get
            {
                return _UF1541;
            }
            set
            {
                // Setting this column to null on a tracked entity is reported like any other
                // change, so SaveChanges will write a null for it.
                ReportPropertyChanging("UF1541");
                _UF1541 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1541");
            }
        }
        private global::System.String _UF1541;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1542
        {
            get
            {
                return _UF1542;
            }
            set
            {
                ReportPropertyChanging("UF1542");
                _UF1542 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1542");
            }
        }
        private global::System.String _UF1542;
    
        /// <summary>
        /// The same three-step setter as its neighbours; the isNullable flag stays true for every
        /// optional text column in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1543
        {
            get
            {
                return _UF1543;
            }
            set
            {
                ReportPropertyChanging("UF1543");
                _UF1543 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1543");
            }
        }
        private global::System.String _UF1543;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1544
        {
            get
            {
                return _UF1544;
            }
            set
            {
                ReportPropertyChanging("UF1544");
                _UF1544 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1544");
            }
        }
        private global::System.String _UF1544;
    
        /// <summary>
        /// For this text column too, SetValidValue allows null but performs no other conversion.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1545
        {
            get
            {
                return _UF1545;
            }
            set
            {
                ReportPropertyChanging("UF1545");
                _UF1545 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1545");
            }
        }
        private global::System.String _UF1545;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1546
        {
            get
            {
                return _UF1546;
            }
            set
            {
                ReportPropertyChanging("UF1546");
                _UF1546 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1546");
            }
        }
        private global::System.String _UF1546;
    
        /// <summary>
        /// Attribute values are fixed per property: EntityKeyProperty=false excludes it from
        /// identity, and IsNullable=true records that the model allows null here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1547
        {
            get
            {
                return _UF1547;
            }
            set
            {
                ReportPropertyChanging("UF1547");
                _UF1547 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1547");
            }
        }
        private global::System.String _UF1547;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1548
        {
            get
            {
                return _UF1548;
            }
            set
            {
                ReportPropertyChanging("UF1548");
                _UF1548 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1548");
            }
        }
        private global::System.String _UF1548;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1549
        {
            get
            {
                return _UF1549;
            }
            set
            {
                ReportPropertyChanging("UF1549");
                _UF1549 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1549");
            }
        }
        private global::System.String _UF1549;
    
        /// <summary>
        /// The getter has no side effects, so reading it any number of times neither loads data nor
        /// marks the entity changed.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1550
        {
            get
            {
                return _UF1550;
            }
            set
            {
                ReportPropertyChanging("UF1550");
                _UF1550 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1550");
            }
        }
        private global::System.String _UF1550;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1551
        {
            get
            {
                return _UF1551;
            }
            set
            {
                ReportPropertyChanging("UF1551");
                _UF1551 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1551");
            }
        }
        private global::System.String _UF1551;
    
        /// <summary>
        /// Another optional text column; an assignment on an attached entity becomes part of the
        /// next SaveChanges update.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1552
        {
            get
            {
                return _UF1552;
            }
            set
            {
                ReportPropertyChanging("UF1552");
                _UF1552 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1552");
            }
        }
        private global::System.String _UF1552;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1553
        {
            get
            {
                return _UF1553;
            }
            set
            {
                ReportPropertyChanging("UF1553");
                _UF1553 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1553");
            }
        }
        private global::System.String _UF1553;
    
        /// <summary>
        /// Because no equality check exists here, data-binding code that writes back unchanged
        /// values will still flag this column as modified.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1554
        {
            get
            {
                return _UF1554;
            }
            set
            {
                ReportPropertyChanging("UF1554");
                _UF1554 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1554");
            }
        }
        private global::System.String _UF1554;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1555
        {
            get
            {
                return _UF1555;
            }
            set
            {
                ReportPropertyChanging("UF1555");
                _UF1555 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1555");
            }
        }
        private global::System.String _UF1555;
    
        /// <summary>
        /// Same null-accepting string setter; an empty string and null remain separate states and
        /// are reported as distinct values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1556
        {
            get
            {
                return _UF1556;
            }
            set
            {
                ReportPropertyChanging("UF1556");
                _UF1556 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1556");
            }
        }
        private global::System.String _UF1556;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1557
        {
            get
            {
                return _UF1557;
            }
            set
            {
                ReportPropertyChanging("UF1557");
                _UF1557 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1557");
            }
        }
        private global::System.String _UF1557;
    
        /// <summary>
        /// The text run continues without change in behaviour: DataMember for serialization,
        /// nullable in the model, reported on every write.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1558
        {
            get
            {
                return _UF1558;
            }
            set
            {
                ReportPropertyChanging("UF1558");
                _UF1558 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1558");
            }
        }
        private global::System.String _UF1558;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1559
        {
            get
            {
                return _UF1559;
            }
            set
            {
                ReportPropertyChanging("UF1559");
                _UF1559 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1559");
            }
        }
        private global::System.String _UF1559;
    
        /// <summary>
        /// Assignment order among these columns does not matter, since every setter touches only
        /// its own backing field.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1560
        {
            get
            {
                return _UF1560;
            }
            set
            {
                ReportPropertyChanging("UF1560");
                _UF1560 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1560");
            }
        }
        private global::System.String _UF1560;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1561
        {
            get
            {
                return _UF1561;
            }
            set
            {
                ReportPropertyChanging("UF1561");
                _UF1561 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1561");
            }
        }
        private global::System.String _UF1561;
    
        /// <summary>
        /// Like the other text columns, nothing here limits the string's length or content before
        /// it is stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1562
        {
            get
            {
                return _UF1562;
            }
            set
            {
                ReportPropertyChanging("UF1562");
                _UF1562 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1562");
            }
        }
        private global::System.String _UF1562;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1563
        {
            get
            {
                return _UF1563;
            }
            set
            {
                ReportPropertyChanging("UF1563");
                _UF1563 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1563");
            }
        }
        private global::System.String _UF1563;
    
        /// <summary>
        /// The report strings in this setter must stay identical to the property name, or on an
        /// attached entity the tracker rejects the call.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1564
        {
            get
            {
                return _UF1564;
            }
            set
            {
                ReportPropertyChanging("UF1564");
                _UF1564 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1564");
            }
        }
        private global::System.String _UF1564;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1565
        {
            get
            {
                return _UF1565;
            }
            set
            {
                ReportPropertyChanging("UF1565");
                _UF1565 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1565");
            }
        }
        private global::System.String _UF1565;
    
        /// <summary>
        /// Another text column; null written here on a tracked entity results in a null being
        /// saved.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1566
        {
            get
            {
                return _UF1566;
            }
            set
            {
                ReportPropertyChanging("UF1566");
                _UF1566 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1566");
            }
        }
        private global::System.String _UF1566;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1567
        {
            get
            {
                return _UF1567;
            }
            set
            {
                ReportPropertyChanging("UF1567");
                _UF1567 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1567");
            }
        }
        private global::System.String _UF1567;
    
        /// <summary>
        /// Same pattern; changing the isNullable argument to false would make a null assignment
        /// throw in SetValidValue.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1568
        {
            get
            {
                return _UF1568;
            }
            set
            {
                ReportPropertyChanging("UF1568");
                _UF1568 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1568");
            }
        }
        private global::System.String _UF1568;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1569
        {
            get
            {
                return _UF1569;
            }
            set
            {
                ReportPropertyChanging("UF1569");
                _UF1569 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1569");
            }
        }
        private global::System.String _UF1569;
    
        /// <summary>
        /// UF1570 and UF1571 are the last text columns before a date-time column breaks the run.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1570
        {
            get
            {
                return _UF1570;
            }
            set
            {
                ReportPropertyChanging("UF1570");
                _UF1570 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1570");
            }
        }
        private global::System.String _UF1570;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1571
        {
            get
            {
                return _UF1571;
            }
            set
            {
                ReportPropertyChanging("UF1571");
                _UF1571 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1571");
            }
        }
        private global::System.String _UF1571;
    
        /// <summary>
        /// A nullable date-time between text columns. It behaves like UF1526: the value and its
        /// Kind pass through unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1572
        {
            get
            {
                return _UF1572;
            }
            set
            {
                ReportPropertyChanging("UF1572");
                _UF1572 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1572");
            }
        }
        private Nullable<global::System.DateTime> _UF1572;
    
        /// <summary>
        /// The text run resumes here and continues through UF1587.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1573
        {
            get
            {
                return _UF1573;
            }
            set
            {
                ReportPropertyChanging("UF1573");
                _UF1573 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1573");
            }
        }
        private global::System.String _UF1573;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1574
        {
            get
            {
                return _UF1574;
            }
            set
            {
                ReportPropertyChanging("UF1574");
                _UF1574 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1574");
            }
        }
        private global::System.String _UF1574;
    
        /// <summary>
        /// Every assignment is reported, even a value equal to the current one.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1575
        {
            get
            {
                return _UF1575;
            }
            set
            {
                ReportPropertyChanging("UF1575");
                _UF1575 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1575");
            }
        }
        private global::System.String _UF1575;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1576
        {
            get
            {
                return _UF1576;
            }
            set
            {
                ReportPropertyChanging("UF1576");
                _UF1576 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1576");
            }
        }
        private global::System.String _UF1576;
    
        /// <summary>
        /// A read never changes state; a write always goes through both change reports.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1577
        {
            get
            {
                return _UF1577;
            }
            set
            {
                ReportPropertyChanging("UF1577");
                _UF1577 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1577");
            }
        }
        private global::System.String _UF1577;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1578
        {
            get
            {
                return _UF1578;
            }
            set
            {
                ReportPropertyChanging("UF1578");
                _UF1578 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1578");
            }
        }
        private global::System.String _UF1578;
    
        /// <summary>
        /// The same nullable string handling; no trimming or case change is applied.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1579
        {
            get
            {
                return _UF1579;
            }
            set
            {
                ReportPropertyChanging("UF1579");
                _UF1579 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1579");
            }
        }
        private global::System.String _UF1579;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1580
        {
            get
            {
                return _UF1580;
            }
            set
            {
                ReportPropertyChanging("UF1580");
                _UF1580 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1580");
            }
        }
        private global::System.String _UF1580;
    
        /// <summary>
        /// Another optional text column serialized under its property name via DataMember.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1581
        {
            get
            {
                return _UF1581;
            }
            set
            {
                ReportPropertyChanging("UF1581");
                _UF1581 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1581");
            }
        }
        private global::System.String _UF1581;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1582
        {
            get
            {
                return _UF1582;
            }
            set
            {
                ReportPropertyChanging("UF1582");
                _UF1582 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1582");
            }
        }
        private global::System.String _UF1582;
    
        /// <summary>
        /// On an entity in the Added state, the value held here when SaveChanges runs is the one
        /// inserted, since it is read from the field at that point.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1583
        {
            get
            {
                return _UF1583;
            }
            set
            {
                ReportPropertyChanging("UF1583");
                _UF1583 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1583");
            }
        }
        private global::System.String _UF1583;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1584
        {
            get
            {
                return _UF1584;
            }
            set
            {
                ReportPropertyChanging("UF1584");
                _UF1584 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1584");
            }
        }
        private global::System.String _UF1584;
    
        /// <summary>
        /// The text run ends at UF1587; most of the remaining scalars are numeric or date-time.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1585
        {
            get
            {
                return _UF1585;
            }
            set
            {
                ReportPropertyChanging("UF1585");
                _UF1585 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1585");
            }
        }
        private global::System.String _UF1585;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1586
        {
            get
            {
                return _UF1586;
            }
            set
            {
                ReportPropertyChanging("UF1586");
                _UF1586 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1586");
            }
        }
        private global::System.String _UF1586;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1587
        {
            get
            {
                return _UF1587;
            }
            set
            {
                ReportPropertyChanging("UF1587");
                _UF1587 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1587");
            }
        }
        private global::System.String _UF1587;
    
        /// <summary>
        /// A nullable Int64 column. It follows the UF1525 pattern: null clears it, and any long
        /// value is stored unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1589
        {
            get
            {
                return _UF1589;
            }
            set
            {
                ReportPropertyChanging("UF1589");
                _UF1589 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1589");
            }
        }
        private Nullable<global::System.Int64> _UF1589;
    
        /// <summary>
        /// A nullable date-time column stored exactly as assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1590
        {
            get
            {
                return _UF1590;
            }
            set
            {
                ReportPropertyChanging("UF1590");
                _UF1590 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1590");
            }
        }
        private Nullable<global::System.DateTime> _UF1590;
    
        /// <summary>
        /// UF1591 and UF1592 are nullable Int32 columns. Assigning null clears them, and assigning
        /// 0 stores 0, which stays distinct from null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1591
        {
            get
            {
                return _UF1591;
            }
            set
            {
                ReportPropertyChanging("UF1591");
                _UF1591 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1591");
            }
        }
        private Nullable<global::System.Int32> _UF1591;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1592
        {
            get
            {
                return _UF1592;
            }
            set
            {
                ReportPropertyChanging("UF1592");
                _UF1592 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1592");
            }
        }
        private Nullable<global::System.Int32> _UF1592;
    
        /// <summary>
        /// UF1593 and UF1594 are the last two text columns in the class, and both accept null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1593
        {
            get
            {
                return _UF1593;
            }
            set
            {
                ReportPropertyChanging("UF1593");
                _UF1593 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1593");
            }
        }
        private global::System.String _UF1593;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String UF1594
        {
            get
            {
                return _UF1594;
            }
            set
            {
                ReportPropertyChanging("UF1594");
                _UF1594 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1594");
            }
        }
        private global::System.String _UF1594;
    
        /// <summary>
        /// From UF1598 to the end, the scalars are all value types: nullable DateTime, Int64 and
        /// Int32 columns.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1598
        {
            get
            {
                return _UF1598;
            }
            set
            {
                ReportPropertyChanging("UF1598");
                _UF1598 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1598");
            }
        }
        private Nullable<global::System.DateTime> _UF1598;
    
        /// <summary>
        /// A nullable long column; an Int32 value assigns implicitly, because int widens to long
        /// without a cast.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1599
        {
            get
            {
                return _UF1599;
            }
            set
            {
                ReportPropertyChanging("UF1599");
                _UF1599 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1599");
            }
        }
        private Nullable<global::System.Int64> _UF1599;
    
        /// <summary>
        /// A nullable int column with no range check beyond what Int32 itself allows.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1600
        {
            get
            {
                return _UF1600;
            }
            set
            {
                ReportPropertyChanging("UF1600");
                _UF1600 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1600");
            }
        }
        private Nullable<global::System.Int32> _UF1600;
    
        /// <summary>
        /// A nullable long column following the same pass-through setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1604
        {
            get
            {
                return _UF1604;
            }
            set
            {
                ReportPropertyChanging("UF1604");
                _UF1604 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1604");
            }
        }
        private Nullable<global::System.Int64> _UF1604;
    
        /// <summary>
        /// Another nullable date-time. The setter does not normalize the value to UTC or local
        /// time.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1605
        {
            get
            {
                return _UF1605;
            }
            set
            {
                ReportPropertyChanging("UF1605");
                _UF1605 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1605");
            }
        }
        private Nullable<global::System.DateTime> _UF1605;
    
        /// <summary>
        /// A nullable int column reported on every assignment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1606
        {
            get
            {
                return _UF1606;
            }
            set
            {
                ReportPropertyChanging("UF1606");
                _UF1606 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1606");
            }
        }
        private Nullable<global::System.Int32> _UF1606;
    
        /// <summary>
        /// Int64 columns such as this one hold values beyond Int32's range without loss.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1610
        {
            get
            {
                return _UF1610;
            }
            set
            {
                ReportPropertyChanging("UF1610");
                _UF1610 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1610");
            }
        }
        private Nullable<global::System.Int64> _UF1610;
    
        /// <summary>
        /// A nullable date-time column; null clears it on the next save of a tracked entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1611
        {
            get
            {
                return _UF1611;
            }
            set
            {
                ReportPropertyChanging("UF1611");
                _UF1611 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1611");
            }
        }
        private Nullable<global::System.DateTime> _UF1611;
    
        /// <summary>
        /// A nullable int column with the standard three-step setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1612
        {
            get
            {
                return _UF1612;
            }
            set
            {
                ReportPropertyChanging("UF1612");
                _UF1612 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1612");
            }
        }
        private Nullable<global::System.Int32> _UF1612;
    
        /// <summary>
        /// A nullable date-time column, unchanged by the setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> UF1616
        {
            get
            {
                return _UF1616;
            }
            set
            {
                ReportPropertyChanging("UF1616");
                _UF1616 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1616");
            }
        }
        private Nullable<global::System.DateTime> _UF1616;
    
        /// <summary>
        /// A nullable long column.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1617
        {
            get
            {
                return _UF1617;
            }
            set
            {
                ReportPropertyChanging("UF1617");
                _UF1617 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1617");
            }
        }
        private Nullable<global::System.Int64> _UF1617;
    
        /// <summary>
        /// A nullable int column.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> UF1618
        {
            get
            {
                return _UF1618;
            }
            set
            {
                ReportPropertyChanging("UF1618");
                _UF1618 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1618");
            }
        }
        private Nullable<global::System.Int32> _UF1618;
    
        /// <summary>
        /// A nullable long column, stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1623
        {
            get
            {
                return _UF1623;
            }
            set
            {
                ReportPropertyChanging("UF1623");
                _UF1623 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1623");
            }
        }
        private Nullable<global::System.Int64> _UF1623;
    
        /// <summary>
        /// UF1630 is the last scalar column, a nullable Int64 with the same pass-through handling.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> UF1630
        {
            get
            {
                return _UF1630;
            }
            set
            {
                ReportPropertyChanging("UF1630");
                _UF1630 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1630");
            }
        }
        private Nullable<global::System.Int64> _UF1630;

        /// <summary>
        /// The navigation property to the related DC_Production. XmlIgnore and SoapIgnore keep XML
        /// and SOAP serializers from writing the related object, while DataMember keeps it in
        /// data-contract serialization, where IsReference on the class prevents cycles. The
        /// relationship and role names must match those declared in the model's metadata; a
        /// mismatch fails at run time.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFDC_Prod__DC_Pr__10F7EFB4", "DC_Production")]
        public DC_Production DC_Production
        {
            get
            {
                // The getter fetches the EntityReference from the RelationshipManager and returns
                // its Value. That value is null when no related entity is loaded or present, and
                // reading it may load the entity if the context loads relationships on access.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__10F7EFB4", "DC_Production").Value;
            }
            // Assigning Value links this entity to the given DC_Production, or unlinks it when
            // null is assigned. The change goes through the relationship manager rather than a
            // field, so a context tracking both entities records the relationship change.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__10F7EFB4", "DC_Production").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, for callers that need to load the related entity
        /// explicitly or read its EntityKey without materializing it. Browsable(false) hides it
        /// from design-time property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<DC_Production> DC_ProductionReference
        {
            get
            {
                // Returns the same reference object the DC_Production property uses, so both
                // members always see the same relationship state.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__10F7EFB4", "DC_Production");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place. Only a
                // non-null reference is handed to InitializeRelatedReference, which is how a
                // deserialized reference is restored onto this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__10F7EFB4", "DC_Production", value);
                }
            }
        }
    }
}
