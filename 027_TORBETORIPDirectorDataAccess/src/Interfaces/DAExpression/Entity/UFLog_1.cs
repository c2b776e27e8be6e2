/*
 * Defines an Entity Framework entity for one row keyed by the integer LogID. The row carries many
 * optional columns typed as strings, 64-bit integers, DateTimes and 32-bit integers, and links to
 * a parent Log entity through the relationship FK__UFLog_1__LogID__2CA00A29. Each scalar setter
 * that goes ahead runs the same steps in order: a partial Changing hook with the incoming value,
 * ReportPropertyChanging with the property name, storage through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then a partial Changed hook. This lets the inherited EntityObject change
 * tracking see each edit both before and after it lands. Only the LogID setter skips unchanged
 * values, and Log and LogReference keep no field of their own but go through the inherited
 * relationship manager.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Contexts
    
    #endregion
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFLog_1")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class UFLog_1 : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new UFLog_1 object.
        /// </summary>
        /// <param name="logID">Initial value of the LogID property.</param>
        public static UFLog_1 CreateUFLog_1(global::System.Int32 logID)
        {
            // Builds an unattached instance with only the key filled in. Every other scalar keeps
            // its default, which is null for each of them because all are strings or Nullable
            // types. The Log navigation starts with no related entity.
            UFLog_1 uFLog_1 = new UFLog_1();
            // Assigns through the LogID setter rather than the field, so the key change is
            // reported to the tracker. The field starts at 0, so a logID of 0 fails the inequality
            // guard and raises nothing. A logID of 42 runs OnLogIDChanging(42), both tracker
            // reports and OnLogIDChanged.
            uFLog_1.LogID = logID;
            // Nothing here adds the object to a context, so saving it still needs a separate add
            // by the caller.
            return uFLog_1;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 LogID
        {
            get
            {
                // Returns the backing field directly; reading the key neither queries the store
                // nor touches the change tracker.
                return _LogID;
            }
            set
            {
                // The key setter is the only one that compares before writing. With LogID at 7,
                // assigning 7 returns at once with no hooks or reports, while assigning 8 runs the
                // full sequence below.
                if (_LogID != value)
                {
                    // Runs before anything is reported or stored. An implementation sees the old
                    // key in _LogID and the proposed one in its argument, and can throw to stop
                    // the change before the tracker is told anything.
                    OnLogIDChanging(value);
                    // For a key property, the inherited change tracker refuses this report once
                    // the entity is tracked as unchanged or modified, so key edits only go through
                    // on new or detached objects. The guard above keeps a same-value assignment
                    // from reaching that check.
                    ReportPropertyChanging("LogID");
                    // The assignment sits between the two reports so the tracker can capture the
                    // original key before it is overwritten.
                    _LogID = StructuralObject.SetValidValue(value);
                    // Must name the same property as the Changing report just before it; the
                    // tracker pairs the two calls by that string.
                    ReportPropertyChanged("LogID");
                    // Fires only after the tracker has recorded the change, so an implementation
                    // reads the new key through LogID.
                    OnLogIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the entity key; it holds 0 until the factory or the setter assigns
        /// another value.
        /// </summary>
        private global::System.Int32 _LogID;
        /// <summary>
        /// Under C# partial method rules, if no other part of this class implements this hook, the
        /// call in the setter is removed together with the evaluation of its argument.
        /// </summary>
        partial void OnLogIDChanging(global::System.Int32 value);
        /// <summary>
        /// Takes no argument, so an implementation reads the updated value from the LogID property.
        /// </summary>
        partial void OnLogIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1588
        {
            get
            {
                // Returns whatever was last stored, which is null on an instance made by the
                // factory.
                return _UF1588;
            }
            set
            {
                // Unlike LogID there is no equality check here. Assigning the same text twice runs
                // both hooks and both tracker reports twice.
                OnUF1588Changing(value);
                // The string must match the mapped property name exactly. If the property is
                // renamed without updating this literal and its counterpart below, the tracker can
                // no longer match the report to a column.
                ReportPropertyChanging("UF1588");
                // The true flag tells SetValidValue that null is allowed, matching IsNullable=true
                // on the attribute. With false, a null would raise a constraint error instead of
                // being stored.
                _UF1588 = StructuralObject.SetValidValue(value, true);
                // Closes the pair opened two lines up, after the field already holds the new
                // value, so the tracker can treat UF1588 as changed.
                ReportPropertyChanged("UF1588");
                // Runs last, so a hook here sees a value that is already stored and reported.
                OnUF1588Changed();
            }
        }
        /// <summary>
        /// Starts null. An empty string and null are separate values and are stored exactly as
        /// given.
        /// </summary>
        private global::System.String _UF1588;
        /// <summary>
        /// Receives the incoming string, which may be null, before it is passed to SetValidValue.
        /// </summary>
        partial void OnUF1588Changing(global::System.String value);
        partial void OnUF1588Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1595
        {
            get
            {
                return _UF1595;
            }
            set
            {
                // The hook gets the raw assignment. Setting UF1595 to "A" when it already holds
                // "A" still calls it, because nothing compares with _UF1595 first.
                OnUF1595Changing(value);
                ReportPropertyChanging("UF1595");
                _UF1595 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1595");
                OnUF1595Changed();
            }
        }
        /// <summary>
        /// Written only by the UF1595 setter; both report calls in that setter use the literal
        /// "UF1595".
        /// </summary>
        private global::System.String _UF1595;
        partial void OnUF1595Changing(global::System.String value);
        partial void OnUF1595Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1596
        {
            get
            {
                return _UF1596;
            }
            set
            {
                OnUF1596Changing(value);
                ReportPropertyChanging("UF1596");
                // Null is accepted because of the true flag. Setting UF1596 to null on a row that
                // held text records a change to null rather than throwing.
                _UF1596 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1596");
                OnUF1596Changed();
            }
        }
        /// <summary>
        /// Included in the binary form produced for [Serializable] types, since that form captures
        /// private fields such as this one.
        /// </summary>
        private global::System.String _UF1596;
        partial void OnUF1596Changing(global::System.String value);
        partial void OnUF1596Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1597
        {
            get
            {
                return _UF1597;
            }
            set
            {
                OnUF1597Changing(value);
                ReportPropertyChanging("UF1597");
                // Any exception from a Changing hook leaves _UF1597 untouched, because this
                // assignment comes after the hook.
                _UF1597 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1597");
                OnUF1597Changed();
            }
        }
        /// <summary>
        /// Also reachable from data-contract serialization, because the public property carries
        /// DataMemberAttribute; a null here is written as a nil element.
        /// </summary>
        private global::System.String _UF1597;
        partial void OnUF1597Changing(global::System.String value);
        partial void OnUF1597Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1601
        {
            get
            {
                return _UF1601;
            }
            set
            {
                // An implementing hook can reject values such as over-long text by throwing; no
                // tracker report has been made at that point.
                OnUF1601Changing(value);
                ReportPropertyChanging("UF1601");
                _UF1601 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1601");
                OnUF1601Changed();
            }
        }
        /// <summary>
        /// Starts null; the factory does not touch it.
        /// </summary>
        private global::System.String _UF1601;
        partial void OnUF1601Changing(global::System.String value);
        partial void OnUF1601Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1602
        {
            get
            {
                return _UF1602;
            }
            set
            {
                // Each assignment to UF1602 passes through this hook, whether or not the value
                // differs from the stored one.
                OnUF1602Changing(value);
                ReportPropertyChanging("UF1602");
                _UF1602 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1602");
                OnUF1602Changed();
            }
        }
        /// <summary>
        /// Holds the last value given to the UF1602 setter, unchanged.
        /// </summary>
        private global::System.String _UF1602;
        partial void OnUF1602Changing(global::System.String value);
        partial void OnUF1602Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1603
        {
            get
            {
                return _UF1603;
            }
            set
            {
                OnUF1603Changing(value);
                ReportPropertyChanging("UF1603");
                // The same SetValidValue overload and flag used by every string column here; null
                // and non-null strings are stored alike.
                _UF1603 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1603");
                OnUF1603Changed();
            }
        }
        /// <summary>
        /// Read back unchanged by the UF1603 getter.
        /// </summary>
        private global::System.String _UF1603;
        partial void OnUF1603Changing(global::System.String value);
        partial void OnUF1603Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1607
        {
            get
            {
                return _UF1607;
            }
            set
            {
                OnUF1607Changing(value);
                ReportPropertyChanging("UF1607");
                // Whatever is assigned, including "" or null, lands here once the Changing report
                // has run.
                _UF1607 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1607");
                OnUF1607Changed();
            }
        }
        /// <summary>
        /// Serialized under the data member name UF1607 in data-contract output.
        /// </summary>
        private global::System.String _UF1607;
        partial void OnUF1607Changing(global::System.String value);
        partial void OnUF1607Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1608
        {
            get
            {
                return _UF1608;
            }
            set
            {
                OnUF1608Changing(value);
                ReportPropertyChanging("UF1608");
                // Stores the validated result; with the nullable flag set, a null input comes back
                // as null.
                _UF1608 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1608");
                OnUF1608Changed();
            }
        }
        /// <summary>
        /// Only the UF1608 setter writes this field; no other member of the class reads it.
        /// </summary>
        private global::System.String _UF1608;
        partial void OnUF1608Changing(global::System.String value);
        partial void OnUF1608Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1609
        {
            get
            {
                return _UF1609;
            }
            set
            {
                OnUF1609Changing(value);
                ReportPropertyChanging("UF1609");
                // The store step sits strictly between the two reports, which is the order the
                // tracker requires for capturing the old value.
                _UF1609 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1609");
                OnUF1609Changed();
            }
        }
        /// <summary>
        /// Starts null, like every non-key field of this class.
        /// </summary>
        private global::System.String _UF1609;
        partial void OnUF1609Changing(global::System.String value);
        partial void OnUF1609Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1613
        {
            get
            {
                return _UF1613;
            }
            set
            {
                OnUF1613Changing(value);
                ReportPropertyChanging("UF1613");
                // A value of "x" assigned three times produces three Changing/Changed pairs, each
                // naming "UF1613".
                _UF1613 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1613");
                OnUF1613Changed();
            }
        }
        /// <summary>
        /// Backs the UF1613 property only.
        /// </summary>
        private global::System.String _UF1613;
        partial void OnUF1613Changing(global::System.String value);
        partial void OnUF1613Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1614
        {
            get
            {
                return _UF1614;
            }
            set
            {
                OnUF1614Changing(value);
                ReportPropertyChanging("UF1614");
                // The string overload is chosen because the second argument is a bool; the
                // nullable-struct columns further down call a one-argument overload instead.
                _UF1614 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1614");
                OnUF1614Changed();
            }
        }
        /// <summary>
        /// Written only through the UF1614 setter.
        /// </summary>
        private global::System.String _UF1614;
        partial void OnUF1614Changing(global::System.String value);
        partial void OnUF1614Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1615
        {
            get
            {
                return _UF1615;
            }
            set
            {
                OnUF1615Changing(value);
                ReportPropertyChanging("UF1615");
                // Null passes through because of the true flag.
                _UF1615 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1615");
                OnUF1615Changed();
            }
        }
        /// <summary>
        /// Backs UF1615; it starts null.
        /// </summary>
        private global::System.String _UF1615;
        partial void OnUF1615Changing(global::System.String value);
        partial void OnUF1615Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1619
        {
            get
            {
                return _UF1619;
            }
            set
            {
                OnUF1619Changing(value);
                ReportPropertyChanging("UF1619");
                // Changing this line's property name without matching the report strings breaks
                // change tracking for the column.
                _UF1619 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1619");
                OnUF1619Changed();
            }
        }
        /// <summary>
        /// Backs UF1619 and starts null.
        /// </summary>
        private global::System.String _UF1619;
        partial void OnUF1619Changing(global::System.String value);
        partial void OnUF1619Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1620
        {
            get
            {
                return _UF1620;
            }
            set
            {
                OnUF1620Changing(value);
                ReportPropertyChanging("UF1620");
                // Placed between the two tracker reports, in the same order as every other setter.
                _UF1620 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1620");
                OnUF1620Changed();
            }
        }
        /// <summary>
        /// Backs UF1620.
        /// </summary>
        private global::System.String _UF1620;
        partial void OnUF1620Changing(global::System.String value);
        partial void OnUF1620Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1621
        {
            get
            {
                return _UF1621;
            }
            set
            {
                OnUF1621Changing(value);
                ReportPropertyChanging("UF1621");
                // With the flag set to true, a null assignment records a change to null.
                _UF1621 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1621");
                OnUF1621Changed();
            }
        }
        /// <summary>
        /// Backs UF1621.
        /// </summary>
        private global::System.String _UF1621;
        partial void OnUF1621Changing(global::System.String value);
        partial void OnUF1621Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1622
        {
            get
            {
                return _UF1622;
            }
            set
            {
                OnUF1622Changing(value);
                ReportPropertyChanging("UF1622");
                // Assigning "" to a null UF1622 is a real change, and "" is stored as it is.
                _UF1622 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1622");
                OnUF1622Changed();
            }
        }
        /// <summary>
        /// Backs UF1622.
        /// </summary>
        private global::System.String _UF1622;
        partial void OnUF1622Changing(global::System.String value);
        partial void OnUF1622Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1624
        {
            get
            {
                return _UF1624;
            }
            set
            {
                OnUF1624Changing(value);
                ReportPropertyChanging("UF1624");
                // Both a null and a non-null string are accepted here.
                _UF1624 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1624");
                OnUF1624Changed();
            }
        }
        /// <summary>
        /// Backs UF1624.
        /// </summary>
        private global::System.String _UF1624;
        partial void OnUF1624Changing(global::System.String value);
        partial void OnUF1624Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1625
        {
            get
            {
                return _UF1625;
            }
            set
            {
                OnUF1625Changing(value);
                ReportPropertyChanging("UF1625");
                // The two report calls around this line both use the literal "UF1625", which must
                // match the property name.
                _UF1625 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1625");
                OnUF1625Changed();
            }
        }
        /// <summary>
        /// Backs UF1625.
        /// </summary>
        private global::System.String _UF1625;
        partial void OnUF1625Changing(global::System.String value);
        partial void OnUF1625Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1626
        {
            get
            {
                return _UF1626;
            }
            set
            {
                OnUF1626Changing(value);
                ReportPropertyChanging("UF1626");
                // A hook that throws in the Changing step stops execution before this line is
                // reached.
                _UF1626 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1626");
                OnUF1626Changed();
            }
        }
        /// <summary>
        /// Backs UF1626.
        /// </summary>
        private global::System.String _UF1626;
        partial void OnUF1626Changing(global::System.String value);
        partial void OnUF1626Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1627
        {
            get
            {
                return _UF1627;
            }
            set
            {
                OnUF1627Changing(value);
                ReportPropertyChanging("UF1627");
                // Stored only after the Changing report has given the tracker the old value.
                _UF1627 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1627");
                OnUF1627Changed();
            }
        }
        /// <summary>
        /// Backs UF1627.
        /// </summary>
        private global::System.String _UF1627;
        partial void OnUF1627Changing(global::System.String value);
        partial void OnUF1627Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1628
        {
            get
            {
                return _UF1628;
            }
            set
            {
                OnUF1628Changing(value);
                ReportPropertyChanging("UF1628");
                // Null is accepted here.
                _UF1628 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1628");
                OnUF1628Changed();
            }
        }
        /// <summary>
        /// Backs UF1628.
        /// </summary>
        private global::System.String _UF1628;
        partial void OnUF1628Changing(global::System.String value);
        partial void OnUF1628Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1629
        {
            get
            {
                return _UF1629;
            }
            set
            {
                OnUF1629Changing(value);
                ReportPropertyChanging("UF1629");
                // Same store step as the other strings; no trimming or length check happens in
                // this class.
                _UF1629 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1629");
                OnUF1629Changed();
            }
        }
        /// <summary>
        /// Backs UF1629.
        /// </summary>
        private global::System.String _UF1629;
        partial void OnUF1629Changing(global::System.String value);
        partial void OnUF1629Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1631
        {
            get
            {
                return _UF1631;
            }
            set
            {
                OnUF1631Changing(value);
                ReportPropertyChanging("UF1631");
                // Null is stored as null.
                _UF1631 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1631");
                OnUF1631Changed();
            }
        }
        /// <summary>
        /// Backs UF1631.
        /// </summary>
        private global::System.String _UF1631;
        partial void OnUF1631Changing(global::System.String value);
        partial void OnUF1631Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1632
        {
            get
            {
                return _UF1632;
            }
            set
            {
                OnUF1632Changing(value);
                ReportPropertyChanging("UF1632");
                // The tracker hears about the change before and after this assignment.
                _UF1632 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1632");
                OnUF1632Changed();
            }
        }
        /// <summary>
        /// Backs UF1632.
        /// </summary>
        private global::System.String _UF1632;
        partial void OnUF1632Changing(global::System.String value);
        partial void OnUF1632Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1633
        {
            get
            {
                return _UF1633;
            }
            set
            {
                OnUF1633Changing(value);
                ReportPropertyChanging("UF1633");
                // Repeated identical assignments are each reported.
                _UF1633 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1633");
                OnUF1633Changed();
            }
        }
        /// <summary>
        /// Backs UF1633.
        /// </summary>
        private global::System.String _UF1633;
        partial void OnUF1633Changing(global::System.String value);
        partial void OnUF1633Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1634
        {
            get
            {
                return _UF1634;
            }
            set
            {
                OnUF1634Changing(value);
                ReportPropertyChanging("UF1634");
                // Null passes because of the true flag.
                _UF1634 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1634");
                OnUF1634Changed();
            }
        }
        /// <summary>
        /// Backs UF1634.
        /// </summary>
        private global::System.String _UF1634;
        partial void OnUF1634Changing(global::System.String value);
        partial void OnUF1634Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1635
        {
            get
            {
                return _UF1635;
            }
            set
            {
                OnUF1635Changing(value);
                ReportPropertyChanging("UF1635");
                // Stores the value exactly as validated.
                _UF1635 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1635");
                OnUF1635Changed();
            }
        }
        /// <summary>
        /// Backs UF1635.
        /// </summary>
        private global::System.String _UF1635;
        partial void OnUF1635Changing(global::System.String value);
        partial void OnUF1635Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1636
        {
            get
            {
                return _UF1636;
            }
            set
            {
                OnUF1636Changing(value);
                ReportPropertyChanging("UF1636");
                // Same two-argument overload as the other strings.
                _UF1636 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1636");
                OnUF1636Changed();
            }
        }
        /// <summary>
        /// Backs UF1636.
        /// </summary>
        private global::System.String _UF1636;
        partial void OnUF1636Changing(global::System.String value);
        partial void OnUF1636Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1637
        {
            get
            {
                return _UF1637;
            }
            set
            {
                OnUF1637Changing(value);
                ReportPropertyChanging("UF1637");
                // Null is accepted here.
                _UF1637 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1637");
                OnUF1637Changed();
            }
        }
        /// <summary>
        /// Backs UF1637.
        /// </summary>
        private global::System.String _UF1637;
        partial void OnUF1637Changing(global::System.String value);
        partial void OnUF1637Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1638
        {
            get
            {
                return _UF1638;
            }
            set
            {
                OnUF1638Changing(value);
                ReportPropertyChanging("UF1638");
                // The reports on either side name "UF1638".
                _UF1638 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1638");
                OnUF1638Changed();
            }
        }
        /// <summary>
        /// Backs UF1638.
        /// </summary>
        private global::System.String _UF1638;
        partial void OnUF1638Changing(global::System.String value);
        partial void OnUF1638Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1639
        {
            get
            {
                return _UF1639;
            }
            set
            {
                OnUF1639Changing(value);
                ReportPropertyChanging("UF1639");
                // Sits between the two reports.
                _UF1639 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1639");
                OnUF1639Changed();
            }
        }
        /// <summary>
        /// Backs UF1639.
        /// </summary>
        private global::System.String _UF1639;
        partial void OnUF1639Changing(global::System.String value);
        partial void OnUF1639Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1640
        {
            get
            {
                return _UF1640;
            }
            set
            {
                OnUF1640Changing(value);
                ReportPropertyChanging("UF1640");
                // Null is accepted here.
                _UF1640 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1640");
                OnUF1640Changed();
            }
        }
        /// <summary>
        /// Backs UF1640.
        /// </summary>
        private global::System.String _UF1640;
        partial void OnUF1640Changing(global::System.String value);
        partial void OnUF1640Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1641
        {
            get
            {
                return _UF1641;
            }
            set
            {
                OnUF1641Changing(value);
                ReportPropertyChanging("UF1641");
                // Stores the string as validated.
                _UF1641 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1641");
                OnUF1641Changed();
            }
        }
        /// <summary>
        /// Backs UF1641, the last column in the opening run of string properties.
        /// </summary>
        private global::System.String _UF1641;
        partial void OnUF1641Changing(global::System.String value);
        partial void OnUF1641Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1642
        {
            get
            {
                // Returns a Nullable<Int64>; callers must check HasValue before reading Value,
                // which throws InvalidOperationException while the value is null.
                return _UF1642;
            }
            set
            {
                // The hook receives a long?, so an int argument such as 5 arrives already widened
                // to 5L by implicit conversion.
                OnUF1642Changing(value);
                ReportPropertyChanging("UF1642");
                // The one-argument SetValidValue overload for a nullable value type; null is
                // allowed without a flag because the Nullable type already expresses it.
                _UF1642 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1642");
                OnUF1642Changed();
            }
        }
        /// <summary>
        /// First nullable 64-bit integer column; it starts with HasValue false.
        /// </summary>
        private Nullable<global::System.Int64> _UF1642;
        partial void OnUF1642Changing(Nullable<global::System.Int64> value);
        partial void OnUF1642Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1643
        {
            get
            {
                return _UF1643;
            }
            set
            {
                OnUF1643Changing(value);
                ReportPropertyChanging("UF1643");
                // A string column again; null is accepted through the true flag.
                _UF1643 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1643");
                OnUF1643Changed();
            }
        }
        /// <summary>
        /// Backs UF1643.
        /// </summary>
        private global::System.String _UF1643;
        partial void OnUF1643Changing(global::System.String value);
        partial void OnUF1643Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1644
        {
            get
            {
                // Returns a Nullable<DateTime>; the Kind of a stored value is whatever the caller
                // or the materializer supplied.
                return _UF1644;
            }
            set
            {
                // The hook receives the incoming DateTime? before storage, so a null clears the
                // column and is still reported.
                OnUF1644Changing(value);
                ReportPropertyChanging("UF1644");
                // The nullable-DateTime overload of SetValidValue stores the value without a
                // nullability flag.
                _UF1644 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1644");
                OnUF1644Changed();
            }
        }
        /// <summary>
        /// First nullable DateTime column; it starts null.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1644;
        partial void OnUF1644Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1644Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1645
        {
            get
            {
                // Returns a Nullable<Int32>. Arithmetic such as UF1645 + 1 yields null while the
                // value is null, under lifted-operator rules.
                return _UF1645;
            }
            set
            {
                OnUF1645Changing(value);
                ReportPropertyChanging("UF1645");
                // The nullable Int32 overload; assigning a long needs an explicit cast, since long
                // to int? does not convert implicitly.
                _UF1645 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1645");
                OnUF1645Changed();
            }
        }
        /// <summary>
        /// First nullable 32-bit integer column; it starts null.
        /// </summary>
        private Nullable<global::System.Int32> _UF1645;
        partial void OnUF1645Changing(Nullable<global::System.Int32> value);
        partial void OnUF1645Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1646
        {
            get
            {
                return _UF1646;
            }
            set
            {
                OnUF1646Changing(value);
                ReportPropertyChanging("UF1646");
                _UF1646 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1646");
                OnUF1646Changed();
            }
        }
        /// <summary>
        /// Backs UF1646, a nullable string.
        /// </summary>
        private global::System.String _UF1646;
        partial void OnUF1646Changing(global::System.String value);
        partial void OnUF1646Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1647
        {
            get
            {
                return _UF1647;
            }
            set
            {
                OnUF1647Changing(value);
                ReportPropertyChanging("UF1647");
                _UF1647 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1647");
                OnUF1647Changed();
            }
        }
        /// <summary>
        /// Backs UF1647, a nullable string.
        /// </summary>
        private global::System.String _UF1647;
        partial void OnUF1647Changing(global::System.String value);
        partial void OnUF1647Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1648
        {
            get
            {
                return _UF1648;
            }
            set
            {
                OnUF1648Changing(value);
                ReportPropertyChanging("UF1648");
                // Stores the long?; setting 0 and setting null are different states and both are
                // reported.
                _UF1648 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1648");
                OnUF1648Changed();
            }
        }
        /// <summary>
        /// Backs UF1648, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1648;
        partial void OnUF1648Changing(Nullable<global::System.Int64> value);
        partial void OnUF1648Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1649
        {
            get
            {
                return _UF1649;
            }
            set
            {
                OnUF1649Changing(value);
                ReportPropertyChanging("UF1649");
                // A null DateTime? is stored as null rather than as DateTime.MinValue.
                _UF1649 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1649");
                OnUF1649Changed();
            }
        }
        /// <summary>
        /// Backs UF1649, a nullable DateTime.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1649;
        partial void OnUF1649Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1649Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1650
        {
            get
            {
                return _UF1650;
            }
            set
            {
                OnUF1650Changing(value);
                ReportPropertyChanging("UF1650");
                // Stores the int? as given.
                _UF1650 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1650");
                OnUF1650Changed();
            }
        }
        /// <summary>
        /// Backs UF1650, a nullable Int32.
        /// </summary>
        private Nullable<global::System.Int32> _UF1650;
        partial void OnUF1650Changing(Nullable<global::System.Int32> value);
        partial void OnUF1650Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1651
        {
            get
            {
                return _UF1651;
            }
            set
            {
                OnUF1651Changing(value);
                ReportPropertyChanging("UF1651");
                _UF1651 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1651");
                OnUF1651Changed();
            }
        }
        /// <summary>
        /// Backs UF1651, a nullable string.
        /// </summary>
        private global::System.String _UF1651;
        partial void OnUF1651Changing(global::System.String value);
        partial void OnUF1651Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1652
        {
            get
            {
                return _UF1652;
            }
            set
            {
                OnUF1652Changing(value);
                ReportPropertyChanging("UF1652");
                _UF1652 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1652");
                OnUF1652Changed();
            }
        }
        /// <summary>
        /// Backs UF1652, a nullable string.
        /// </summary>
        private global::System.String _UF1652;
        partial void OnUF1652Changing(global::System.String value);
        partial void OnUF1652Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1653
        {
            get
            {
                return _UF1653;
            }
            set
            {
                OnUF1653Changing(value);
                ReportPropertyChanging("UF1653");
                _UF1653 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1653");
                OnUF1653Changed();
            }
        }
        /// <summary>
        /// Backs UF1653, a nullable string.
        /// </summary>
        private global::System.String _UF1653;
        partial void OnUF1653Changing(global::System.String value);
        partial void OnUF1653Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1654
        {
            get
            {
                return _UF1654;
            }
            set
            {
                OnUF1654Changing(value);
                ReportPropertyChanging("UF1654");
                _UF1654 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1654");
                OnUF1654Changed();
            }
        }
        /// <summary>
        /// Backs UF1654, a nullable string.
        /// </summary>
        private global::System.String _UF1654;
        partial void OnUF1654Changing(global::System.String value);
        partial void OnUF1654Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1655
        {
            get
            {
                return _UF1655;
            }
            set
            {
                OnUF1655Changing(value);
                ReportPropertyChanging("UF1655");
                _UF1655 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1655");
                OnUF1655Changed();
            }
        }
        /// <summary>
        /// Backs UF1655, a nullable string.
        /// </summary>
        private global::System.String _UF1655;
        partial void OnUF1655Changing(global::System.String value);
        partial void OnUF1655Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1656
        {
            get
            {
                return _UF1656;
            }
            set
            {
                OnUF1656Changing(value);
                ReportPropertyChanging("UF1656");
                // Assigning 10 twice reports twice, because this setter has no equality guard.
                _UF1656 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1656");
                OnUF1656Changed();
            }
        }
        /// <summary>
        /// Backs UF1656, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1656;
        partial void OnUF1656Changing(Nullable<global::System.Int64> value);
        partial void OnUF1656Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1657
        {
            get
            {
                return _UF1657;
            }
            set
            {
                OnUF1657Changing(value);
                ReportPropertyChanging("UF1657");
                // The reports on either side name "UF1657".
                _UF1657 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1657");
                OnUF1657Changed();
            }
        }
        /// <summary>
        /// Backs UF1657, a nullable DateTime.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1657;
        partial void OnUF1657Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1657Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1658
        {
            get
            {
                return _UF1658;
            }
            set
            {
                OnUF1658Changing(value);
                ReportPropertyChanging("UF1658");
                // Null is accepted without a flag.
                _UF1658 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1658");
                OnUF1658Changed();
            }
        }
        /// <summary>
        /// Backs UF1658, a nullable Int32.
        /// </summary>
        private Nullable<global::System.Int32> _UF1658;
        partial void OnUF1658Changing(Nullable<global::System.Int32> value);
        partial void OnUF1658Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1659
        {
            get
            {
                return _UF1659;
            }
            set
            {
                OnUF1659Changing(value);
                ReportPropertyChanging("UF1659");
                _UF1659 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1659");
                OnUF1659Changed();
            }
        }
        /// <summary>
        /// Backs UF1659, a nullable string.
        /// </summary>
        private global::System.String _UF1659;
        partial void OnUF1659Changing(global::System.String value);
        partial void OnUF1659Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1660
        {
            get
            {
                return _UF1660;
            }
            set
            {
                OnUF1660Changing(value);
                ReportPropertyChanging("UF1660");
                _UF1660 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1660");
                OnUF1660Changed();
            }
        }
        /// <summary>
        /// Backs UF1660, a nullable string.
        /// </summary>
        private global::System.String _UF1660;
        partial void OnUF1660Changing(global::System.String value);
        partial void OnUF1660Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1661
        {
            get
            {
                return _UF1661;
            }
            set
            {
                OnUF1661Changing(value);
                ReportPropertyChanging("UF1661");
                _UF1661 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1661");
                OnUF1661Changed();
            }
        }
        /// <summary>
        /// Backs UF1661, a nullable string.
        /// </summary>
        private global::System.String _UF1661;
        partial void OnUF1661Changing(global::System.String value);
        partial void OnUF1661Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1662
        {
            get
            {
                return _UF1662;
            }
            set
            {
                OnUF1662Changing(value);
                ReportPropertyChanging("UF1662");
                // Stores the long? between the two tracker reports.
                _UF1662 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1662");
                OnUF1662Changed();
            }
        }
        /// <summary>
        /// Backs UF1662, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1662;
        partial void OnUF1662Changing(Nullable<global::System.Int64> value);
        partial void OnUF1662Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1663
        {
            get
            {
                return _UF1663;
            }
            set
            {
                OnUF1663Changing(value);
                ReportPropertyChanging("UF1663");
                _UF1663 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1663");
                OnUF1663Changed();
            }
        }
        /// <summary>
        /// Backs UF1663, a nullable string.
        /// </summary>
        private global::System.String _UF1663;
        partial void OnUF1663Changing(global::System.String value);
        partial void OnUF1663Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1664
        {
            get
            {
                return _UF1664;
            }
            set
            {
                OnUF1664Changing(value);
                ReportPropertyChanging("UF1664");
                _UF1664 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1664");
                OnUF1664Changed();
            }
        }
        /// <summary>
        /// Backs UF1664, a nullable string.
        /// </summary>
        private global::System.String _UF1664;
        partial void OnUF1664Changing(global::System.String value);
        partial void OnUF1664Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1665
        {
            get
            {
                return _UF1665;
            }
            set
            {
                OnUF1665Changing(value);
                ReportPropertyChanging("UF1665");
                _UF1665 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1665");
                OnUF1665Changed();
            }
        }
        /// <summary>
        /// Backs UF1665, a nullable string.
        /// </summary>
        private global::System.String _UF1665;
        partial void OnUF1665Changing(global::System.String value);
        partial void OnUF1665Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1666
        {
            get
            {
                return _UF1666;
            }
            set
            {
                OnUF1666Changing(value);
                ReportPropertyChanging("UF1666");
                _UF1666 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1666");
                OnUF1666Changed();
            }
        }
        /// <summary>
        /// Backs UF1666, a nullable string.
        /// </summary>
        private global::System.String _UF1666;
        partial void OnUF1666Changing(global::System.String value);
        partial void OnUF1666Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1667
        {
            get
            {
                return _UF1667;
            }
            set
            {
                OnUF1667Changing(value);
                ReportPropertyChanging("UF1667");
                _UF1667 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1667");
                OnUF1667Changed();
            }
        }
        /// <summary>
        /// Backs UF1667, a nullable string.
        /// </summary>
        private global::System.String _UF1667;
        partial void OnUF1667Changing(global::System.String value);
        partial void OnUF1667Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1668
        {
            get
            {
                return _UF1668;
            }
            set
            {
                OnUF1668Changing(value);
                ReportPropertyChanging("UF1668");
                _UF1668 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1668");
                OnUF1668Changed();
            }
        }
        /// <summary>
        /// Backs UF1668, a nullable string.
        /// </summary>
        private global::System.String _UF1668;
        partial void OnUF1668Changing(global::System.String value);
        partial void OnUF1668Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1669
        {
            get
            {
                return _UF1669;
            }
            set
            {
                OnUF1669Changing(value);
                ReportPropertyChanging("UF1669");
                _UF1669 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1669");
                OnUF1669Changed();
            }
        }
        /// <summary>
        /// Backs UF1669, a nullable string.
        /// </summary>
        private global::System.String _UF1669;
        partial void OnUF1669Changing(global::System.String value);
        partial void OnUF1669Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1670
        {
            get
            {
                return _UF1670;
            }
            set
            {
                OnUF1670Changing(value);
                ReportPropertyChanging("UF1670");
                _UF1670 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1670");
                OnUF1670Changed();
            }
        }
        /// <summary>
        /// Backs UF1670, a nullable string.
        /// </summary>
        private global::System.String _UF1670;
        partial void OnUF1670Changing(global::System.String value);
        partial void OnUF1670Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1671
        {
            get
            {
                return _UF1671;
            }
            set
            {
                OnUF1671Changing(value);
                ReportPropertyChanging("UF1671");
                _UF1671 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1671");
                OnUF1671Changed();
            }
        }
        /// <summary>
        /// Backs UF1671, a nullable string.
        /// </summary>
        private global::System.String _UF1671;
        partial void OnUF1671Changing(global::System.String value);
        partial void OnUF1671Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1672
        {
            get
            {
                return _UF1672;
            }
            set
            {
                OnUF1672Changing(value);
                ReportPropertyChanging("UF1672");
                // A value such as long.MaxValue is stored without change.
                _UF1672 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1672");
                OnUF1672Changed();
            }
        }
        /// <summary>
        /// Backs UF1672, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1672;
        partial void OnUF1672Changing(Nullable<global::System.Int64> value);
        partial void OnUF1672Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1673
        {
            get
            {
                return _UF1673;
            }
            set
            {
                OnUF1673Changing(value);
                ReportPropertyChanging("UF1673");
                _UF1673 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1673");
                OnUF1673Changed();
            }
        }
        /// <summary>
        /// Backs UF1673, a nullable string.
        /// </summary>
        private global::System.String _UF1673;
        partial void OnUF1673Changing(global::System.String value);
        partial void OnUF1673Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1674
        {
            get
            {
                return _UF1674;
            }
            set
            {
                OnUF1674Changing(value);
                ReportPropertyChanging("UF1674");
                _UF1674 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1674");
                OnUF1674Changed();
            }
        }
        /// <summary>
        /// Backs UF1674, a nullable string.
        /// </summary>
        private global::System.String _UF1674;
        partial void OnUF1674Changing(global::System.String value);
        partial void OnUF1674Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1675
        {
            get
            {
                return _UF1675;
            }
            set
            {
                OnUF1675Changing(value);
                ReportPropertyChanging("UF1675");
                _UF1675 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1675");
                OnUF1675Changed();
            }
        }
        /// <summary>
        /// Backs UF1675, a nullable string.
        /// </summary>
        private global::System.String _UF1675;
        partial void OnUF1675Changing(global::System.String value);
        partial void OnUF1675Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1676
        {
            get
            {
                return _UF1676;
            }
            set
            {
                OnUF1676Changing(value);
                ReportPropertyChanging("UF1676");
                _UF1676 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1676");
                OnUF1676Changed();
            }
        }
        /// <summary>
        /// Backs UF1676, a nullable string.
        /// </summary>
        private global::System.String _UF1676;
        partial void OnUF1676Changing(global::System.String value);
        partial void OnUF1676Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1677
        {
            get
            {
                return _UF1677;
            }
            set
            {
                OnUF1677Changing(value);
                ReportPropertyChanging("UF1677");
                _UF1677 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1677");
                OnUF1677Changed();
            }
        }
        /// <summary>
        /// Backs UF1677, a nullable string.
        /// </summary>
        private global::System.String _UF1677;
        partial void OnUF1677Changing(global::System.String value);
        partial void OnUF1677Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1678
        {
            get
            {
                return _UF1678;
            }
            set
            {
                OnUF1678Changing(value);
                ReportPropertyChanging("UF1678");
                _UF1678 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1678");
                OnUF1678Changed();
            }
        }
        /// <summary>
        /// Backs UF1678, a nullable string.
        /// </summary>
        private global::System.String _UF1678;
        partial void OnUF1678Changing(global::System.String value);
        partial void OnUF1678Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1679
        {
            get
            {
                return _UF1679;
            }
            set
            {
                OnUF1679Changing(value);
                ReportPropertyChanging("UF1679");
                _UF1679 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1679");
                OnUF1679Changed();
            }
        }
        /// <summary>
        /// Backs UF1679, a nullable string.
        /// </summary>
        private global::System.String _UF1679;
        partial void OnUF1679Changing(global::System.String value);
        partial void OnUF1679Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1680
        {
            get
            {
                return _UF1680;
            }
            set
            {
                OnUF1680Changing(value);
                ReportPropertyChanging("UF1680");
                _UF1680 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1680");
                OnUF1680Changed();
            }
        }
        /// <summary>
        /// Backs UF1680, a nullable string.
        /// </summary>
        private global::System.String _UF1680;
        partial void OnUF1680Changing(global::System.String value);
        partial void OnUF1680Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1681
        {
            get
            {
                return _UF1681;
            }
            set
            {
                OnUF1681Changing(value);
                ReportPropertyChanging("UF1681");
                _UF1681 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1681");
                OnUF1681Changed();
            }
        }
        /// <summary>
        /// Backs UF1681, a nullable string.
        /// </summary>
        private global::System.String _UF1681;
        partial void OnUF1681Changing(global::System.String value);
        partial void OnUF1681Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1682
        {
            get
            {
                return _UF1682;
            }
            set
            {
                OnUF1682Changing(value);
                ReportPropertyChanging("UF1682");
                _UF1682 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1682");
                OnUF1682Changed();
            }
        }
        /// <summary>
        /// Backs UF1682, a nullable string.
        /// </summary>
        private global::System.String _UF1682;
        partial void OnUF1682Changing(global::System.String value);
        partial void OnUF1682Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1683
        {
            get
            {
                return _UF1683;
            }
            set
            {
                OnUF1683Changing(value);
                ReportPropertyChanging("UF1683");
                // Stores the DateTime? as validated.
                _UF1683 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1683");
                OnUF1683Changed();
            }
        }
        /// <summary>
        /// Backs UF1683, a nullable DateTime.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1683;
        partial void OnUF1683Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1683Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1684
        {
            get
            {
                return _UF1684;
            }
            set
            {
                OnUF1684Changing(value);
                ReportPropertyChanging("UF1684");
                _UF1684 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1684");
                OnUF1684Changed();
            }
        }
        /// <summary>
        /// Backs UF1684, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1684;
        partial void OnUF1684Changing(Nullable<global::System.Int64> value);
        partial void OnUF1684Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1685
        {
            get
            {
                return _UF1685;
            }
            set
            {
                OnUF1685Changing(value);
                ReportPropertyChanging("UF1685");
                _UF1685 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1685");
                OnUF1685Changed();
            }
        }
        /// <summary>
        /// Backs UF1685, a nullable string.
        /// </summary>
        private global::System.String _UF1685;
        partial void OnUF1685Changing(global::System.String value);
        partial void OnUF1685Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1686
        {
            get
            {
                return _UF1686;
            }
            set
            {
                OnUF1686Changing(value);
                ReportPropertyChanging("UF1686");
                _UF1686 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1686");
                OnUF1686Changed();
            }
        }
        /// <summary>
        /// Backs UF1686, a nullable string.
        /// </summary>
        private global::System.String _UF1686;
        partial void OnUF1686Changing(global::System.String value);
        partial void OnUF1686Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1687
        {
            get
            {
                return _UF1687;
            }
            set
            {
                OnUF1687Changing(value);
                ReportPropertyChanging("UF1687");
                _UF1687 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1687");
                OnUF1687Changed();
            }
        }
        /// <summary>
        /// Backs UF1687, a nullable string.
        /// </summary>
        private global::System.String _UF1687;
        partial void OnUF1687Changing(global::System.String value);
        partial void OnUF1687Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1688
        {
            get
            {
                return _UF1688;
            }
            set
            {
                OnUF1688Changing(value);
                ReportPropertyChanging("UF1688");
                _UF1688 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1688");
                OnUF1688Changed();
            }
        }
        /// <summary>
        /// Backs UF1688, a nullable string.
        /// </summary>
        private global::System.String _UF1688;
        partial void OnUF1688Changing(global::System.String value);
        partial void OnUF1688Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1689
        {
            get
            {
                return _UF1689;
            }
            set
            {
                OnUF1689Changing(value);
                ReportPropertyChanging("UF1689");
                _UF1689 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1689");
                OnUF1689Changed();
            }
        }
        /// <summary>
        /// Backs UF1689, a nullable DateTime.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1689;
        partial void OnUF1689Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1689Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1690
        {
            get
            {
                return _UF1690;
            }
            set
            {
                OnUF1690Changing(value);
                ReportPropertyChanging("UF1690");
                _UF1690 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1690");
                OnUF1690Changed();
            }
        }
        /// <summary>
        /// Backs UF1690, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1690;
        partial void OnUF1690Changing(Nullable<global::System.Int64> value);
        partial void OnUF1690Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1691
        {
            get
            {
                return _UF1691;
            }
            set
            {
                OnUF1691Changing(value);
                ReportPropertyChanging("UF1691");
                _UF1691 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1691");
                OnUF1691Changed();
            }
        }
        /// <summary>
        /// Backs UF1691, a nullable Int32.
        /// </summary>
        private Nullable<global::System.Int32> _UF1691;
        partial void OnUF1691Changing(Nullable<global::System.Int32> value);
        partial void OnUF1691Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1692
        {
            get
            {
                return _UF1692;
            }
            set
            {
                OnUF1692Changing(value);
                ReportPropertyChanging("UF1692");
                _UF1692 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1692");
                OnUF1692Changed();
            }
        }
        /// <summary>
        /// Backs UF1692, a nullable string.
        /// </summary>
        private global::System.String _UF1692;
        partial void OnUF1692Changing(global::System.String value);
        partial void OnUF1692Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1693
        {
            get
            {
                return _UF1693;
            }
            set
            {
                OnUF1693Changing(value);
                ReportPropertyChanging("UF1693");
                _UF1693 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1693");
                OnUF1693Changed();
            }
        }
        /// <summary>
        /// Backs UF1693, a nullable string.
        /// </summary>
        private global::System.String _UF1693;
        partial void OnUF1693Changing(global::System.String value);
        partial void OnUF1693Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1694
        {
            get
            {
                return _UF1694;
            }
            set
            {
                OnUF1694Changing(value);
                ReportPropertyChanging("UF1694");
                _UF1694 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1694");
                OnUF1694Changed();
            }
        }
        /// <summary>
        /// Backs UF1694, a nullable string.
        /// </summary>
        private global::System.String _UF1694;
        partial void OnUF1694Changing(global::System.String value);
        partial void OnUF1694Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1695
        {
            get
            {
                return _UF1695;
            }
            set
            {
                OnUF1695Changing(value);
                ReportPropertyChanging("UF1695");
                _UF1695 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1695");
                OnUF1695Changed();
            }
        }
        /// <summary>
        /// Backs UF1695, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1695;
        partial void OnUF1695Changing(Nullable<global::System.Int64> value);
        partial void OnUF1695Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1696
        {
            get
            {
                return _UF1696;
            }
            set
            {
                OnUF1696Changing(value);
                ReportPropertyChanging("UF1696");
                _UF1696 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1696");
                OnUF1696Changed();
            }
        }
        /// <summary>
        /// Backs UF1696, a nullable DateTime.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1696;
        partial void OnUF1696Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1696Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1697
        {
            get
            {
                return _UF1697;
            }
            set
            {
                OnUF1697Changing(value);
                ReportPropertyChanging("UF1697");
                _UF1697 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1697");
                OnUF1697Changed();
            }
        }
        /// <summary>
        /// Backs UF1697, a nullable Int32.
        /// </summary>
        private Nullable<global::System.Int32> _UF1697;
        partial void OnUF1697Changing(Nullable<global::System.Int32> value);
        partial void OnUF1697Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1698
        {
            get
            {
                return _UF1698;
            }
            set
            {
                OnUF1698Changing(value);
                ReportPropertyChanging("UF1698");
                _UF1698 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1698");
                OnUF1698Changed();
            }
        }
        /// <summary>
        /// Backs UF1698, a nullable string.
        /// </summary>
        private global::System.String _UF1698;
        partial void OnUF1698Changing(global::System.String value);
        partial void OnUF1698Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1699
        {
            get
            {
                return _UF1699;
            }
            set
            {
                OnUF1699Changing(value);
                ReportPropertyChanging("UF1699");
                _UF1699 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1699");
                OnUF1699Changed();
            }
        }
        /// <summary>
        /// Backs UF1699, a nullable string.
        /// </summary>
        private global::System.String _UF1699;
        partial void OnUF1699Changing(global::System.String value);
        partial void OnUF1699Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1700
        {
            get
            {
                return _UF1700;
            }
            set
            {
                OnUF1700Changing(value);
                ReportPropertyChanging("UF1700");
                _UF1700 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1700");
                OnUF1700Changed();
            }
        }
        /// <summary>
        /// Backs UF1700, a nullable string.
        /// </summary>
        private global::System.String _UF1700;
        partial void OnUF1700Changing(global::System.String value);
        partial void OnUF1700Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1701
        {
            get
            {
                return _UF1701;
            }
            set
            {
                OnUF1701Changing(value);
                ReportPropertyChanging("UF1701");
                _UF1701 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1701");
                OnUF1701Changed();
            }
        }
        /// <summary>
        /// Backs UF1701, a nullable string.
        /// </summary>
        private global::System.String _UF1701;
        partial void OnUF1701Changing(global::System.String value);
        partial void OnUF1701Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1702
        {
            get
            {
                return _UF1702;
            }
            set
            {
                OnUF1702Changing(value);
                ReportPropertyChanging("UF1702");
                _UF1702 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1702");
                OnUF1702Changed();
            }
        }
        /// <summary>
        /// Backs UF1702, a nullable string.
        /// </summary>
        private global::System.String _UF1702;
        partial void OnUF1702Changing(global::System.String value);
        partial void OnUF1702Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1703
        {
            get
            {
                return _UF1703;
            }
            set
            {
                OnUF1703Changing(value);
                ReportPropertyChanging("UF1703");
                _UF1703 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1703");
                OnUF1703Changed();
            }
        }
        /// <summary>
        /// Backs UF1703, a nullable string.
        /// </summary>
        private global::System.String _UF1703;
        partial void OnUF1703Changing(global::System.String value);
        partial void OnUF1703Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1704
        {
            get
            {
                return _UF1704;
            }
            set
            {
                OnUF1704Changing(value);
                ReportPropertyChanging("UF1704");
                _UF1704 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1704");
                OnUF1704Changed();
            }
        }
        /// <summary>
        /// Backs UF1704, a nullable string.
        /// </summary>
        private global::System.String _UF1704;
        partial void OnUF1704Changing(global::System.String value);
        partial void OnUF1704Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1705
        {
            get
            {
                return _UF1705;
            }
            set
            {
                OnUF1705Changing(value);
                ReportPropertyChanging("UF1705");
                _UF1705 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1705");
                OnUF1705Changed();
            }
        }
        /// <summary>
        /// Backs UF1705, a nullable string.
        /// </summary>
        private global::System.String _UF1705;
        partial void OnUF1705Changing(global::System.String value);
        partial void OnUF1705Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1706
        {
            get
            {
                return _UF1706;
            }
            set
            {
                OnUF1706Changing(value);
                ReportPropertyChanging("UF1706");
                _UF1706 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1706");
                OnUF1706Changed();
            }
        }
        /// <summary>
        /// Backs UF1706, a nullable string.
        /// </summary>
        private global::System.String _UF1706;
        partial void OnUF1706Changing(global::System.String value);
        partial void OnUF1706Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1707
        {
            get
            {
                return _UF1707;
            }
            set
            {
                OnUF1707Changing(value);
                ReportPropertyChanging("UF1707");
                _UF1707 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1707");
                OnUF1707Changed();
            }
        }
        /// <summary>
        /// Backs UF1707, a nullable string.
        /// </summary>
        private global::System.String _UF1707;
        partial void OnUF1707Changing(global::System.String value);
        partial void OnUF1707Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1708
        {
            get
            {
                return _UF1708;
            }
            set
            {
                OnUF1708Changing(value);
                ReportPropertyChanging("UF1708");
                _UF1708 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1708");
                OnUF1708Changed();
            }
        }
        /// <summary>
        /// Backs UF1708, a nullable string.
        /// </summary>
        private global::System.String _UF1708;
        partial void OnUF1708Changing(global::System.String value);
        partial void OnUF1708Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1710
        {
            get
            {
                return _UF1710;
            }
            set
            {
                OnUF1710Changing(value);
                ReportPropertyChanging("UF1710");
                _UF1710 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1710");
                OnUF1710Changed();
            }
        }
        /// <summary>
        /// Backs UF1710, a nullable string.
        /// </summary>
        private global::System.String _UF1710;
        partial void OnUF1710Changing(global::System.String value);
        partial void OnUF1710Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1711
        {
            get
            {
                return _UF1711;
            }
            set
            {
                OnUF1711Changing(value);
                ReportPropertyChanging("UF1711");
                _UF1711 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1711");
                OnUF1711Changed();
            }
        }
        /// <summary>
        /// Backs UF1711, a nullable string.
        /// </summary>
        private global::System.String _UF1711;
        partial void OnUF1711Changing(global::System.String value);
        partial void OnUF1711Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1712
        {
            get
            {
                return _UF1712;
            }
            set
            {
                OnUF1712Changing(value);
                ReportPropertyChanging("UF1712");
                _UF1712 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1712");
                OnUF1712Changed();
            }
        }
        /// <summary>
        /// Backs UF1712, a nullable string.
        /// </summary>
        private global::System.String _UF1712;
        partial void OnUF1712Changing(global::System.String value);
        partial void OnUF1712Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1713
        {
            get
            {
                return _UF1713;
            }
            set
            {
                OnUF1713Changing(value);
                ReportPropertyChanging("UF1713");
                _UF1713 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1713");
                OnUF1713Changed();
            }
        }
        /// <summary>
        /// Backs UF1713, a nullable string.
        /// </summary>
        private global::System.String _UF1713;
        partial void OnUF1713Changing(global::System.String value);
        partial void OnUF1713Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1714
        {
            get
            {
                return _UF1714;
            }
            set
            {
                OnUF1714Changing(value);
                ReportPropertyChanging("UF1714");
                _UF1714 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1714");
                OnUF1714Changed();
            }
        }
        /// <summary>
        /// Backs UF1714, a nullable string.
        /// </summary>
        private global::System.String _UF1714;
        partial void OnUF1714Changing(global::System.String value);
        partial void OnUF1714Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1715
        {
            get
            {
                return _UF1715;
            }
            set
            {
                OnUF1715Changing(value);
                ReportPropertyChanging("UF1715");
                _UF1715 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1715");
                OnUF1715Changed();
            }
        }
        /// <summary>
        /// Backs UF1715, a nullable string.
        /// </summary>
        private global::System.String _UF1715;
        partial void OnUF1715Changing(global::System.String value);
        partial void OnUF1715Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1716
        {
            get
            {
                return _UF1716;
            }
            set
            {
                OnUF1716Changing(value);
                ReportPropertyChanging("UF1716");
                _UF1716 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1716");
                OnUF1716Changed();
            }
        }
        /// <summary>
        /// Backs UF1716, a nullable string.
        /// </summary>
        private global::System.String _UF1716;
        partial void OnUF1716Changing(global::System.String value);
        partial void OnUF1716Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1717
        {
            get
            {
                return _UF1717;
            }
            set
            {
                OnUF1717Changing(value);
                ReportPropertyChanging("UF1717");
                _UF1717 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1717");
                OnUF1717Changed();
            }
        }
        /// <summary>
        /// Backs UF1717, a nullable string.
        /// </summary>
        private global::System.String _UF1717;
        partial void OnUF1717Changing(global::System.String value);
        partial void OnUF1717Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1718
        {
            get
            {
                return _UF1718;
            }
            set
            {
                OnUF1718Changing(value);
                ReportPropertyChanging("UF1718");
                _UF1718 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1718");
                OnUF1718Changed();
            }
        }
        /// <summary>
        /// Backs UF1718, the last string column of the entity; every property after it holds a
        /// nullable value type.
        /// </summary>
        private global::System.String _UF1718;
        partial void OnUF1718Changing(global::System.String value);
        partial void OnUF1718Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1729
        {
            get
            {
                return _UF1729;
            }
            set
            {
                OnUF1729Changing(value);
                ReportPropertyChanging("UF1729");
                _UF1729 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1729");
                OnUF1729Changed();
            }
        }
        /// <summary>
        /// Backs UF1729, a nullable DateTime.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1729;
        partial void OnUF1729Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1729Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1730
        {
            get
            {
                return _UF1730;
            }
            set
            {
                OnUF1730Changing(value);
                ReportPropertyChanging("UF1730");
                _UF1730 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1730");
                OnUF1730Changed();
            }
        }
        /// <summary>
        /// Backs UF1730, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1730;
        partial void OnUF1730Changing(Nullable<global::System.Int64> value);
        partial void OnUF1730Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1731
        {
            get
            {
                return _UF1731;
            }
            set
            {
                OnUF1731Changing(value);
                ReportPropertyChanging("UF1731");
                _UF1731 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1731");
                OnUF1731Changed();
            }
        }
        /// <summary>
        /// Backs UF1731, a nullable Int32.
        /// </summary>
        private Nullable<global::System.Int32> _UF1731;
        partial void OnUF1731Changing(Nullable<global::System.Int32> value);
        partial void OnUF1731Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1735
        {
            get
            {
                return _UF1735;
            }
            set
            {
                OnUF1735Changing(value);
                ReportPropertyChanging("UF1735");
                _UF1735 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1735");
                OnUF1735Changed();
            }
        }
        /// <summary>
        /// Backs UF1735, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1735;
        partial void OnUF1735Changing(Nullable<global::System.Int64> value);
        partial void OnUF1735Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1736
        {
            get
            {
                return _UF1736;
            }
            set
            {
                OnUF1736Changing(value);
                ReportPropertyChanging("UF1736");
                _UF1736 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1736");
                OnUF1736Changed();
            }
        }
        /// <summary>
        /// Backs UF1736, a nullable DateTime.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1736;
        partial void OnUF1736Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1736Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1737
        {
            get
            {
                return _UF1737;
            }
            set
            {
                OnUF1737Changing(value);
                ReportPropertyChanging("UF1737");
                _UF1737 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1737");
                OnUF1737Changed();
            }
        }
        /// <summary>
        /// Backs UF1737, a nullable Int32.
        /// </summary>
        private Nullable<global::System.Int32> _UF1737;
        partial void OnUF1737Changing(Nullable<global::System.Int32> value);
        partial void OnUF1737Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1741
        {
            get
            {
                return _UF1741;
            }
            set
            {
                OnUF1741Changing(value);
                ReportPropertyChanging("UF1741");
                _UF1741 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1741");
                OnUF1741Changed();
            }
        }
        /// <summary>
        /// Backs UF1741, a nullable DateTime.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1741;
        partial void OnUF1741Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1741Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1743
        {
            get
            {
                return _UF1743;
            }
            set
            {
                OnUF1743Changing(value);
                ReportPropertyChanging("UF1743");
                _UF1743 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1743");
                OnUF1743Changed();
            }
        }
        /// <summary>
        /// Backs UF1743, a nullable Int32.
        /// </summary>
        private Nullable<global::System.Int32> _UF1743;
        partial void OnUF1743Changing(Nullable<global::System.Int32> value);
        partial void OnUF1743Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1842
        {
            get
            {
                return _UF1842;
            }
            set
            {
                OnUF1842Changing(value);
                ReportPropertyChanging("UF1842");
                _UF1842 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1842");
                OnUF1842Changed();
            }
        }
        /// <summary>
        /// Backs UF1842, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1842;
        partial void OnUF1842Changing(Nullable<global::System.Int64> value);
        partial void OnUF1842Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1845
        {
            get
            {
                return _UF1845;
            }
            set
            {
                OnUF1845Changing(value);
                ReportPropertyChanging("UF1845");
                _UF1845 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1845");
                OnUF1845Changed();
            }
        }
        /// <summary>
        /// Backs UF1845, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1845;
        partial void OnUF1845Changing(Nullable<global::System.Int64> value);
        partial void OnUF1845Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1846
        {
            get
            {
                return _UF1846;
            }
            set
            {
                OnUF1846Changing(value);
                ReportPropertyChanging("UF1846");
                _UF1846 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1846");
                OnUF1846Changed();
            }
        }
        /// <summary>
        /// Backs UF1846, a nullable Int32.
        /// </summary>
        private Nullable<global::System.Int32> _UF1846;
        partial void OnUF1846Changing(Nullable<global::System.Int32> value);
        partial void OnUF1846Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1847
        {
            get
            {
                return _UF1847;
            }
            set
            {
                OnUF1847Changing(value);
                ReportPropertyChanging("UF1847");
                _UF1847 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1847");
                OnUF1847Changed();
            }
        }
        /// <summary>
        /// Backs UF1847, a nullable DateTime.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1847;
        partial void OnUF1847Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1847Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1848
        {
            get
            {
                return _UF1848;
            }
            set
            {
                OnUF1848Changing(value);
                ReportPropertyChanging("UF1848");
                _UF1848 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1848");
                OnUF1848Changed();
            }
        }
        /// <summary>
        /// Backs UF1848, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1848;
        partial void OnUF1848Changing(Nullable<global::System.Int64> value);
        partial void OnUF1848Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1851
        {
            get
            {
                return _UF1851;
            }
            set
            {
                OnUF1851Changing(value);
                ReportPropertyChanging("UF1851");
                _UF1851 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1851");
                OnUF1851Changed();
            }
        }
        /// <summary>
        /// Backs UF1851, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1851;
        partial void OnUF1851Changing(Nullable<global::System.Int64> value);
        partial void OnUF1851Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1852
        {
            get
            {
                return _UF1852;
            }
            set
            {
                OnUF1852Changing(value);
                ReportPropertyChanging("UF1852");
                _UF1852 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1852");
                OnUF1852Changed();
            }
        }
        /// <summary>
        /// Backs UF1852, a nullable DateTime.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1852;
        partial void OnUF1852Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1852Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1853
        {
            get
            {
                return _UF1853;
            }
            set
            {
                OnUF1853Changing(value);
                ReportPropertyChanging("UF1853");
                _UF1853 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1853");
                OnUF1853Changed();
            }
        }
        /// <summary>
        /// Backs UF1853, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1853;
        partial void OnUF1853Changing(Nullable<global::System.Int64> value);
        partial void OnUF1853Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1858
        {
            get
            {
                return _UF1858;
            }
            set
            {
                OnUF1858Changing(value);
                ReportPropertyChanging("UF1858");
                _UF1858 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1858");
                OnUF1858Changed();
            }
        }
        /// <summary>
        /// Backs UF1858, a nullable Int32.
        /// </summary>
        private Nullable<global::System.Int32> _UF1858;
        partial void OnUF1858Changing(Nullable<global::System.Int32> value);
        partial void OnUF1858Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1859
        {
            get
            {
                return _UF1859;
            }
            set
            {
                OnUF1859Changing(value);
                ReportPropertyChanging("UF1859");
                _UF1859 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1859");
                OnUF1859Changed();
            }
        }
        /// <summary>
        /// Backs UF1859, a nullable DateTime.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1859;
        partial void OnUF1859Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1859Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1864
        {
            get
            {
                return _UF1864;
            }
            set
            {
                OnUF1864Changing(value);
                ReportPropertyChanging("UF1864");
                _UF1864 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1864");
                OnUF1864Changed();
            }
        }
        /// <summary>
        /// Backs UF1864, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1864;
        partial void OnUF1864Changing(Nullable<global::System.Int64> value);
        partial void OnUF1864Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1865
        {
            get
            {
                return _UF1865;
            }
            set
            {
                OnUF1865Changing(value);
                ReportPropertyChanging("UF1865");
                _UF1865 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1865");
                OnUF1865Changed();
            }
        }
        /// <summary>
        /// Backs UF1865, a nullable DateTime.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1865;
        partial void OnUF1865Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1865Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1866
        {
            get
            {
                return _UF1866;
            }
            set
            {
                OnUF1866Changing(value);
                ReportPropertyChanging("UF1866");
                _UF1866 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1866");
                OnUF1866Changed();
            }
        }
        /// <summary>
        /// Backs UF1866, a nullable Int32.
        /// </summary>
        private Nullable<global::System.Int32> _UF1866;
        partial void OnUF1866Changing(Nullable<global::System.Int32> value);
        partial void OnUF1866Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1877
        {
            get
            {
                return _UF1877;
            }
            set
            {
                OnUF1877Changing(value);
                ReportPropertyChanging("UF1877");
                _UF1877 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1877");
                OnUF1877Changed();
            }
        }
        /// <summary>
        /// Backs UF1877, a nullable DateTime.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1877;
        partial void OnUF1877Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1877Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1893
        {
            get
            {
                return _UF1893;
            }
            set
            {
                OnUF1893Changing(value);
                ReportPropertyChanging("UF1893");
                _UF1893 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1893");
                OnUF1893Changed();
            }
        }
        /// <summary>
        /// Backs UF1893, a nullable DateTime.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1893;
        partial void OnUF1893Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1893Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1906
        {
            get
            {
                return _UF1906;
            }
            set
            {
                OnUF1906Changing(value);
                ReportPropertyChanging("UF1906");
                _UF1906 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1906");
                OnUF1906Changed();
            }
        }
        /// <summary>
        /// Backs UF1906, a nullable Int64.
        /// </summary>
        private Nullable<global::System.Int64> _UF1906;
        partial void OnUF1906Changing(Nullable<global::System.Int64> value);
        partial void OnUF1906Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1913
        {
            get
            {
                return _UF1913;
            }
            set
            {
                OnUF1913Changing(value);
                ReportPropertyChanging("UF1913");
                _UF1913 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1913");
                OnUF1913Changed();
            }
        }
        /// <summary>
        /// Backs UF1913, a nullable DateTime.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1913;
        partial void OnUF1913Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1913Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1925
        {
            get
            {
                return _UF1925;
            }
            set
            {
                OnUF1925Changing(value);
                ReportPropertyChanging("UF1925");
                _UF1925 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1925");
                OnUF1925Changed();
            }
        }
        /// <summary>
        /// Backs UF1925, the last scalar column; it is a nullable Int32 and starts null.
        /// </summary>
        private Nullable<global::System.Int32> _UF1925;
        partial void OnUF1925Changing(Nullable<global::System.Int32> value);
        partial void OnUF1925Changed();

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLog_1__LogID__2CA00A29", "Log")]
        public Log Log
        {
            // XmlIgnore and SoapIgnore keep XML and SOAP serializers from walking into the parent
            // Log. DataMember still includes it in data-contract output, where IsReference=true on
            // the class lets cyclic links be written once and referred to by id.
            get
            {
                // Resolves the reference by the fully qualified relationship name and the role
                // "Log", then returns its Value. The result is null when no Log is related or the
                // related one has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_1__LogID__2CA00A29", "Log").Value;
            }
            // Assigning a Log sets the reference's Value and replaces any current parent.
            // Assigning null removes the current relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_1__LogID__2CA00A29", "Log").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Log> LogReference
        {
            // Hidden from designer property grids by BrowsableAttribute(false), but still a data
            // member.
            get
            {
                // Returns the EntityReference object itself, which lets a caller check IsLoaded or
                // call Load instead of only reading the related entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_1__LogID__2CA00A29", "Log");
            }
            // Uses the same relationship name and role string as the Log property; the two must
            // stay identical, or they address different ends.
            set
            {
                // A null assignment is ignored rather than clearing anything. Only a real
                // EntityReference, such as one supplied when a serializer sets this data member,
                // reaches InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_1__LogID__2CA00A29", "Log", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
}
