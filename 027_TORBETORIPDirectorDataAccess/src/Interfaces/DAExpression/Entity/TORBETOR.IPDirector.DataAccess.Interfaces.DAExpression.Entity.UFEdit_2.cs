/*
 * Defines an Entity Framework entity, UFEdit_2, that holds one row keyed by EditID. Besides the
 * key, every scalar column is nullable and typed as string, Int64, Int32 or DateTime. Each scalar
 * property keeps its value in a private field. On assignment, the setter surrounds the write with
 * ReportPropertyChanging and ReportPropertyChanged, so the change tracking inherited from
 * EntityObject sees the old and new values. The Edit and EditReference navigation properties both
 * reach one EntityReference through the RelationshipManager using the same association and role
 * names, so they read and write a single link. The Serializable and DataContract(IsReference=true)
 * attributes let the entity and its related Edit travel as a graph that keeps shared references.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFEdit_2")]
    public class UFEdit_2 : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new UFEdit_2 object.
        /// </summary>
        /// <param name="editID">Initial value of the EditID property.</param>
        public static UFEdit_2 CreateUFEdit_2(global::System.Int32 editID)
        {
            // The parameterless constructor leaves the new object detached from any context, with
            // the key at 0 and every UF field at null. The caller has to add or attach the entity
            // before SaveChanges will see it.
            UFEdit_2 uFEdit_2 = new UFEdit_2();
            // The key goes through the property setter rather than the field, so the change hooks
            // run. There is one edge case: CreateUFEdit_2(0) raises no notifications, because the
            // setter's equality guard finds _EditID already 0. CreateUFEdit_2(42) stores 42 and
            // raises both events.
            uFEdit_2.EditID = editID;
            // The returned instance has only its key filled in. The related Edit is not loaded or
            // linked, so reading Edit on it gives null until a relationship is set up.
            return uFEdit_2;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EditID
        {
            // The getter reads the cached field. It does not consult the EntityKey that the
            // context may hold for this object.
            get
            {
                return _EditID;
            }
            // EditID is the only property in this class whose setter compares before writing.
            // Every UF setter below reports unconditionally.
            set
            {
                // This guard makes assigning the current key a no-op that raises no events. For
                // example, setting EditID to 42 on an instance that already has 42 leaves the
                // tracker and any handlers untouched.
                if (_EditID != value)
                {
                    // The notification must come before the field changes, so the tracker can take
                    // the old key while it is still in _EditID. The string must match the property
                    // name exactly, because the member is looked up by that name.
                    ReportPropertyChanging("EditID");
                    // For a non-nullable Int32 there is nothing to reject, so SetValidValue hands
                    // back the same number. The call keeps this setter in the same shape as the
                    // others.
                    _EditID = StructuralObject.SetValidValue(value);
                    // This closes the Changing/Changed pair for the key. The tracker pairs the two
                    // reports by member name, so they must stay in this order with no other
                    // member's report between them.
                    ReportPropertyChanged("EditID");
                }
            }
        }
        /// <summary>
        /// This is backing storage for the entity key. It is the only scalar marked
        /// IsNullable=false, and it defaults to 0 on a fresh instance.
        /// </summary>
        private global::System.Int32 _EditID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1719
        {
            get
            {
                // The getter returns the field as it stands. No query runs, so the result is
                // either what was materialized or what was last assigned, null included.
                return _UF1719;
            }
            set
            {
                // Unlike EditID, this setter has no equality check. Assigning the value the
                // property already holds still raises PropertyChanging and PropertyChanged, and
                // every UF setter in this class behaves the same way.
                ReportPropertyChanging("UF1719");
                // Passing true to SetValidValue declares the member nullable, so a null is stored
                // as-is. With false, a null would raise a ConstraintException before the field
                // changed. An empty string stays an empty string; it is not turned into null.
                _UF1719 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1719");
            }
        }
        private global::System.String _UF1719;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1720
        {
            get
            {
                return _UF1720;
            }
            set
            {
                // The change is reported before the field is written, so the tracker and any
                // PropertyChanging handlers can still read the old value. If the two calls were
                // swapped, the new value would be presented as the original.
                ReportPropertyChanging("UF1720");
                _UF1720 = StructuralObject.SetValidValue(value, true);
                // This completes the pair opened two lines above, under the same member name.
                // Handlers of PropertyChanged run synchronously here, after the new string is
                // already in _UF1720.
                ReportPropertyChanged("UF1720");
            }
        }
        private global::System.String _UF1720;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1721
        {
            get
            {
                return _UF1721;
            }
            set
            {
                // The literal has to spell this property's name exactly. If it named a different
                // member, the notification would be filed under that member while this field
                // changed silently.
                ReportPropertyChanging("UF1721");
                _UF1721 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1721");
            }
        }
        /// <summary>
        /// This is the sole storage for UF1721. Writing the field directly skips both
        /// notifications, so the change tracking that EntityObject relies on never learns of the
        /// edit.
        /// </summary>
        private global::System.String _UF1721;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1722
        {
            get
            {
                return _UF1722;
            }
            set
            {
                // If a PropertyChanging handler throws, control leaves the setter here, before
                // SetValidValue runs. The field then keeps its old value and no Changed report
                // follows.
                ReportPropertyChanging("UF1722");
                _UF1722 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1722");
            }
        }
        /// <summary>
        /// A new instance starts with null here. The value stays null until a setter runs, either
        /// from caller code or from materialization or deserialization.
        /// </summary>
        private global::System.String _UF1722;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1723
        {
            get
            {
                // The getter is side-effect free: reading UF1723 raises no event and never marks
                // anything modified, so it can be called freely while iterating.
                return _UF1723;
            }
            // DataMemberAttribute puts this property in the data contract. A
            // DataContractSerializer reading a message writes through this setter, so the
            // notifications also fire during deserialization.
            set
            {
                ReportPropertyChanging("UF1723");
                _UF1723 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1723");
            }
        }
        private global::System.String _UF1723;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1724
        {
            get
            {
                return _UF1724;
            }
            set
            {
                ReportPropertyChanging("UF1724");
                // SetValidValue(value, true) returns its argument unchanged, including null. The
                // string is not trimmed, copied or length-checked here; any column length limit is
                // met only when the store receives it.
                _UF1724 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1724");
            }
        }
        /// <summary>
        /// Like the other string fields, _UF1724 can hold null, an empty string or any text. The
        /// three are not distinguished anywhere in this class.
        /// </summary>
        private global::System.String _UF1724;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1725
        {
            get
            {
                return _UF1725;
            }
            set
            {
                // Setting UF1725 to its current text, say "A" over "A", still reports Changing and
                // Changed. Handlers that react to PropertyChanged should not assume the value
                // actually differs.
                ReportPropertyChanging("UF1725");
                _UF1725 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1725");
            }
        }
        /// <summary>
        /// This is the backing field for UF1725. The EDM attribute on the property, not the field,
        /// is what marks the column nullable for the model.
        /// </summary>
        private global::System.String _UF1725;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1726
        {
            get
            {
                return _UF1726;
            }
            set
            {
                // The member name here and the name passed to ReportPropertyChanged two lines
                // below must be identical. Renaming the property means updating both literals
                // together.
                ReportPropertyChanging("UF1726");
                _UF1726 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1726");
            }
        }
        /// <summary>
        /// This field is read and written only by the UF1726 accessors. Nothing else in the class
        /// touches it, so all tracking for this column runs through them.
        /// </summary>
        private global::System.String _UF1726;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1727
        {
            get
            {
                // The property returns the field reference as is. Strings are immutable, so a
                // caller cannot alter the stored text through the returned value.
                return _UF1727;
            }
            set
            {
                // The report-before-write order is what lets a tracked entity remember the value
                // UF1727 had when it was loaded. Any edit that needs to show up on save has to
                // keep this sequence.
                ReportPropertyChanging("UF1727");
                _UF1727 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1727");
            }
        }
        /// <summary>
        /// Null is a valid resting state for this field. It matches IsNullable=true on the
        /// property's EdmScalarProperty attribute.
        /// </summary>
        private global::System.String _UF1727;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1728
        {
            get
            {
                return _UF1728;
            }
            set
            {
                // Each assignment through this setter produces exactly one Changing and one
                // Changed event. This holds whether the new value is null, empty or unchanged.
                ReportPropertyChanging("UF1728");
                _UF1728 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1728");
            }
        }
        /// <summary>
        /// The numbering of these fields jumps from UF1728 to UF1732. The class has no members for
        /// the values in between, so each field stands alone and nothing iterates over a range.
        /// </summary>
        private global::System.String _UF1728;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1732
        {
            get
            {
                // The getter result is null both for a column that held NULL and for a property
                // never assigned on a new instance. This class keeps no flag that tells the two
                // apart.
                return _UF1732;
            }
            set
            {
                ReportPropertyChanging("UF1732");
                // Because isNullable is passed as true, clearing UF1732 by assigning null goes
                // through without error. That is how a caller empties this column.
                _UF1732 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1732");
            }
        }
        private global::System.String _UF1732;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1733
        {
            get
            {
                return _UF1733;
            }
            set
            {
                // Handlers of PropertyChanging see UF1733 still holding its old string at this
                // point. The replacement happens only on the next line.
                ReportPropertyChanging("UF1733");
                _UF1733 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1733");
            }
        }
        /// <summary>
        /// The backing field changes only inside the setter, and only after the Changing report.
        /// Code in this class never assigns it elsewhere.
        /// </summary>
        private global::System.String _UF1733;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1734
        {
            get
            {
                return _UF1734;
            }
            set
            {
                // The literal "UF1734" ties this report to the property name the tracker knows. A
                // mismatch would misattribute the change.
                ReportPropertyChanging("UF1734");
                _UF1734 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1734");
            }
        }
        private global::System.String _UF1734;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1738
        {
            get
            {
                return _UF1738;
            }
            set
            {
                // Every string setter in this class follows the same three steps: report changing,
                // store through SetValidValue, report changed. New columns added alongside should
                // copy all three.
                ReportPropertyChanging("UF1738");
                _UF1738 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1738");
            }
        }
        /// <summary>
        /// This is storage for UF1738. Serialization reaches it only through the DataMember-marked
        /// property, never through the field.
        /// </summary>
        private global::System.String _UF1738;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1739
        {
            get
            {
                return _UF1739;
            }
            set
            {
                ReportPropertyChanging("UF1739");
                // SetValidValue with true performs no conversion. Whatever reference the caller
                // passes, such as "x" or null, is what _UF1739 ends up holding.
                _UF1739 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1739");
            }
        }
        private global::System.String _UF1739;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1740
        {
            get
            {
                return _UF1740;
            }
            set
            {
                ReportPropertyChanging("UF1740");
                // No validation of content happens here. Any string, including one with only
                // spaces, is stored unchanged.
                _UF1740 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1740");
            }
        }
        /// <summary>
        /// This field ends the first run of string columns. The next member holds a nullable 64-bit
        /// integer instead.
        /// </summary>
        private global::System.String _UF1740;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1742
        {
            get
            {
                // The getter returns a Nullable<Int64>. Callers should test HasValue, or use
                // GetValueOrDefault, which yields 0 when the value is null.
                return _UF1742;
            }
            set
            {
                ReportPropertyChanging("UF1742");
                // The one-argument SetValidValue overload for Nullable<Int64> applies no null
                // rule, so null and any 64-bit value pass straight through. A long such as
                // 9000000000 is stored exactly, and an int argument widens implicitly without
                // loss.
                _UF1742 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1742");
            }
        }
        /// <summary>
        /// Nullable&lt;long&gt; lets this column tell NULL apart from 0. A value of 0 means a
        /// stored zero; null means no value.
        /// </summary>
        private Nullable<global::System.Int64> _UF1742;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1744
        {
            get
            {
                return _UF1744;
            }
            set
            {
                // This string setter reports even when the text has not changed, as the other UF
                // setters do.
                ReportPropertyChanging("UF1744");
                _UF1744 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1744");
            }
        }
        private global::System.String _UF1744;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1745
        {
            get
            {
                return _UF1745;
            }
            set
            {
                ReportPropertyChanging("UF1745");
                // The value passed here is the caller's reference. Null is kept because isNullable
                // is true.
                _UF1745 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1745");
            }
        }
        private global::System.String _UF1745;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1746
        {
            get
            {
                return _UF1746;
            }
            set
            {
                ReportPropertyChanging("UF1746");
                // The Changing/Changed bracket lets bound UI and the tracker react to UF1746 once
                // per assignment.
                _UF1746 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1746");
            }
        }
        private global::System.String _UF1746;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1747
        {
            get
            {
                // The result is null when the column has no value. Reading .Value on a null
                // Nullable<DateTime> throws InvalidOperationException, so callers should check
                // HasValue first.
                return _UF1747;
            }
            set
            {
                ReportPropertyChanging("UF1747");
                // For a nullable DateTime, SetValidValue returns the value it is given, null
                // included. No Kind or time-zone adjustment is made in this class.
                _UF1747 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1747");
            }
        }
        /// <summary>
        /// This field holds a nullable date and time. Its default of null on a new instance is
        /// distinct from DateTime.MinValue.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1747;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1748
        {
            get
            {
                return _UF1748;
            }
            set
            {
                ReportPropertyChanging("UF1748");
                // Nullable<Int64> accepts the full range of long. For example, -1 and
                // 9223372036854775807 are both stored unchanged.
                _UF1748 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1748");
            }
        }
        private Nullable<global::System.Int64> _UF1748;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1749
        {
            get
            {
                // GetValueOrDefault on this result yields 0 when the column is null. That makes
                // null and zero look alike, so use HasValue where the difference matters.
                return _UF1749;
            }
            set
            {
                ReportPropertyChanging("UF1749");
                // This property is Int32 while some neighbours are Int64. Copying an Int64 value
                // in needs an explicit cast, and in an unchecked context 3000000000 wraps to
                // -1294967296 before this setter sees it.
                _UF1749 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1749");
            }
        }
        /// <summary>
        /// Nullable&lt;int&gt; storage covers -2147483648 to 2147483647, plus null.
        /// </summary>
        private Nullable<global::System.Int32> _UF1749;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1750
        {
            get
            {
                return _UF1750;
            }
            set
            {
                // The string setters do not call SetValidValue with false anywhere in this class.
                // A null assigned to UF1750 is therefore always accepted.
                ReportPropertyChanging("UF1750");
                _UF1750 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1750");
            }
        }
        private global::System.String _UF1750;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1751
        {
            get
            {
                return _UF1751;
            }
            set
            {
                // Changing is reported before the store, so the tracker and handlers can capture
                // the UF1751 text being replaced.
                ReportPropertyChanging("UF1751");
                _UF1751 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1751");
            }
        }
        private global::System.String _UF1751;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1752
        {
            get
            {
                return _UF1752;
            }
            set
            {
                // The report names this exact property, so PropertyChanging subscribers filtering
                // by name see "UF1752".
                ReportPropertyChanging("UF1752");
                _UF1752 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1752");
            }
        }
        private global::System.String _UF1752;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1753
        {
            get
            {
                return _UF1753;
            }
            set
            {
                ReportPropertyChanging("UF1753");
                // Assigning null to a Nullable<long> property clears it. No exception is raised on
                // that path.
                _UF1753 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1753");
            }
        }
        private Nullable<global::System.Int64> _UF1753;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1754
        {
            get
            {
                // This returns the date exactly as stored in the field, with no conversion to
                // local time or UTC.
                return _UF1754;
            }
            set
            {
                ReportPropertyChanging("UF1754");
                // The DateTime overload leaves the value untouched. Any precision or range limit
                // of the target column applies only when the store accepts the change.
                _UF1754 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1754");
            }
        }
        private Nullable<global::System.DateTime> _UF1754;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1755
        {
            get
            {
                return _UF1755;
            }
            set
            {
                ReportPropertyChanging("UF1755");
                // A null here represents an absent Int32 value. Assigning 0 instead stores a real
                // zero and reports the change just the same.
                _UF1755 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1755");
            }
        }
        private Nullable<global::System.Int32> _UF1755;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1756
        {
            get
            {
                return _UF1756;
            }
            set
            {
                ReportPropertyChanging("UF1756");
                // With no equality guard, writing "abc" over "abc" still reports the property as
                // changing.
                _UF1756 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1756");
            }
        }
        private global::System.String _UF1756;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1757
        {
            get
            {
                return _UF1757;
            }
            set
            {
                ReportPropertyChanging("UF1757");
                // A DateTime without the nullable wrapper converts implicitly when assigned, so
                // callers can pass DateTime.Now directly.
                _UF1757 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1757");
            }
        }
        private Nullable<global::System.DateTime> _UF1757;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1758
        {
            get
            {
                return _UF1758;
            }
            set
            {
                ReportPropertyChanging("UF1758");
                // The one-argument overload is used here because the property is a value type. The
                // string properties use the two-argument form instead.
                _UF1758 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1758");
            }
        }
        private Nullable<global::System.Int32> _UF1758;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1759
        {
            get
            {
                return _UF1759;
            }
            set
            {
                ReportPropertyChanging("UF1759");
                // Values cross into this Int64 property without narrowing. Any long the caller
                // holds is stored exactly.
                _UF1759 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1759");
            }
        }
        private Nullable<global::System.Int64> _UF1759;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1760
        {
            get
            {
                return _UF1760;
            }
            set
            {
                // The Changing notification comes first, so a PropertyChanging handler can still
                // read UF1760's old value through the getter.
                ReportPropertyChanging("UF1760");
                _UF1760 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1760");
            }
        }
        private global::System.String _UF1760;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1761
        {
            get
            {
                return _UF1761;
            }
            set
            {
                // The true argument lets null through. To forbid null, this call would be the
                // place the nullability flag is checked.
                ReportPropertyChanging("UF1761");
                _UF1761 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1761");
            }
        }
        private global::System.String _UF1761;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1762
        {
            get
            {
                return _UF1762;
            }
            set
            {
                // Each call here produces two notifications, one before and one after the store.
                // Handlers should expect the pair on every assignment.
                ReportPropertyChanging("UF1762");
                _UF1762 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1762");
            }
        }
        private global::System.String _UF1762;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1763
        {
            get
            {
                return _UF1763;
            }
            set
            {
                // Any text passed, including a very long string, is kept in full. No truncation
                // happens in this class.
                ReportPropertyChanging("UF1763");
                _UF1763 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1763");
            }
        }
        private global::System.String _UF1763;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1764
        {
            get
            {
                return _UF1764;
            }
            set
            {
                ReportPropertyChanging("UF1764");
                // The date assigned here is stored with its Kind unchanged. A value created as UTC
                // stays UTC and a local one stays local.
                _UF1764 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1764");
            }
        }
        private Nullable<global::System.DateTime> _UF1764;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1765
        {
            get
            {
                return _UF1765;
            }
            set
            {
                ReportPropertyChanging("UF1765");
                // This Int64 column takes null or any long. For example, assigning 0 reports a
                // change and stores zero, not null.
                _UF1765 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1765");
            }
        }
        private Nullable<global::System.Int64> _UF1765;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1766
        {
            get
            {
                return _UF1766;
            }
            set
            {
                ReportPropertyChanging("UF1766");
                // If a long is narrowed to feed this Int32 property, checked contexts throw
                // OverflowException before the setter runs. Unchecked ones wrap silently.
                _UF1766 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1766");
            }
        }
        private Nullable<global::System.Int32> _UF1766;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1767
        {
            get
            {
                return _UF1767;
            }
            set
            {
                ReportPropertyChanging("UF1767");
                // The UF1767 literal must stay in sync with the property name if it is ever
                // renamed.
                _UF1767 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1767");
            }
        }
        private global::System.String _UF1767;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1768
        {
            get
            {
                return _UF1768;
            }
            set
            {
                ReportPropertyChanging("UF1768");
                // Because the value goes through the setter, a tracked entity records UF1768 as
                // changed. Writing _UF1768 directly would not.
                _UF1768 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1768");
            }
        }
        private global::System.String _UF1768;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1769
        {
            get
            {
                return _UF1769;
            }
            set
            {
                ReportPropertyChanging("UF1769");
                // Null, empty and non-empty strings all reach the field through this same path.
                _UF1769 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1769");
            }
        }
        private global::System.String _UF1769;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1770
        {
            get
            {
                return _UF1770;
            }
            set
            {
                ReportPropertyChanging("UF1770");
                // Nullable<long> passes through SetValidValue unchanged, so no range check
                // applies.
                _UF1770 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1770");
            }
        }
        private Nullable<global::System.Int64> _UF1770;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1771
        {
            get
            {
                return _UF1771;
            }
            set
            {
                ReportPropertyChanging("UF1771");
                // Assigning null to UF1771 clears the date. Later reads then report HasValue as
                // false.
                _UF1771 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1771");
            }
        }
        private Nullable<global::System.DateTime> _UF1771;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1772
        {
            get
            {
                return _UF1772;
            }
            set
            {
                ReportPropertyChanging("UF1772");
                // This Int32 property pairs with neighbouring Int64 and DateTime columns. Each
                // member is still independent, and no code links their values.
                _UF1772 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1772");
            }
        }
        private Nullable<global::System.Int32> _UF1772;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1773
        {
            get
            {
                return _UF1773;
            }
            set
            {
                ReportPropertyChanging("UF1773");
                // The string is stored after PropertyChanging has fired. Handlers that cancel
                // nothing cannot veto the assignment, since the event carries no cancel flag.
                _UF1773 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1773");
            }
        }
        private global::System.String _UF1773;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1774
        {
            get
            {
                return _UF1774;
            }
            set
            {
                ReportPropertyChanging("UF1774");
                // SetValidValue(value, true) is the nullable form, so an unset UF1774 can be
                // restored to null at any time.
                _UF1774 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1774");
            }
        }
        private global::System.String _UF1774;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1775
        {
            get
            {
                return _UF1775;
            }
            set
            {
                ReportPropertyChanging("UF1775");
                // The report sequence here matches every other UF setter: Changing, store,
                // Changed.
                _UF1775 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1775");
            }
        }
        private global::System.String _UF1775;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1776
        {
            get
            {
                return _UF1776;
            }
            set
            {
                ReportPropertyChanging("UF1776");
                // No clamp or default is applied. A caller passing DateTime.MinValue gets exactly
                // that stored.
                _UF1776 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1776");
            }
        }
        private Nullable<global::System.DateTime> _UF1776;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1777
        {
            get
            {
                return _UF1777;
            }
            set
            {
                ReportPropertyChanging("UF1777");
                // Reassigning the same long raises both events anyway, as with every UF setter.
                _UF1777 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1777");
            }
        }
        private Nullable<global::System.Int64> _UF1777;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1778
        {
            get
            {
                return _UF1778;
            }
            set
            {
                ReportPropertyChanging("UF1778");
                // Nullable<int> accepts null, so clearing this column needs no sentinel such as
                // -1.
                _UF1778 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1778");
            }
        }
        private Nullable<global::System.Int32> _UF1778;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1779
        {
            get
            {
                return _UF1779;
            }
            set
            {
                ReportPropertyChanging("UF1779");
                // Strings are immutable references, so storing this one means later changes to the
                // caller's variable cannot alter the field.
                _UF1779 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1779");
            }
        }
        private global::System.String _UF1779;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1780
        {
            get
            {
                return _UF1780;
            }
            set
            {
                ReportPropertyChanging("UF1780");
                // This store sits between the two reports so that handlers see the old text before
                // it and the new text after it.
                _UF1780 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1780");
            }
        }
        private global::System.String _UF1780;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1781
        {
            get
            {
                return _UF1781;
            }
            set
            {
                ReportPropertyChanging("UF1781");
                // This setter accepts null because isNullable is true, matching the property's EDM
                // attribute.
                _UF1781 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1781");
            }
        }
        private global::System.String _UF1781;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1782
        {
            get
            {
                return _UF1782;
            }
            set
            {
                ReportPropertyChanging("UF1782");
                // The nullable overload passes the long unchanged. Both null and values beyond the
                // Int32 range, such as 5000000000, are stored.
                _UF1782 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1782");
            }
        }
        private Nullable<global::System.Int64> _UF1782;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1783
        {
            get
            {
                return _UF1783;
            }
            set
            {
                ReportPropertyChanging("UF1783");
                // Date values pass through without rounding. Sub-second precision is kept in the
                // field until the store receives it.
                _UF1783 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1783");
            }
        }
        private Nullable<global::System.DateTime> _UF1783;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1784
        {
            get
            {
                return _UF1784;
            }
            set
            {
                ReportPropertyChanging("UF1784");
                // This stores the Int32 value or null exactly as given.
                _UF1784 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1784");
            }
        }
        private Nullable<global::System.Int32> _UF1784;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1785
        {
            get
            {
                return _UF1785;
            }
            set
            {
                ReportPropertyChanging("UF1785");
                // UF1785 follows the same pattern as the other string columns: there is no guard,
                // and it reports even when the value is unchanged.
                _UF1785 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1785");
            }
        }
        private global::System.String _UF1785;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1786
        {
            get
            {
                return _UF1786;
            }
            set
            {
                ReportPropertyChanging("UF1786");
                // Null is legal here because of the true flag. The getter will then return null.
                _UF1786 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1786");
            }
        }
        private global::System.String _UF1786;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1787
        {
            get
            {
                return _UF1787;
            }
            set
            {
                ReportPropertyChanging("UF1787");
                // The property-name literal decides which member the tracker marks. Keep it
                // identical to UF1787.
                _UF1787 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1787");
            }
        }
        private global::System.String _UF1787;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1788
        {
            get
            {
                return _UF1788;
            }
            set
            {
                ReportPropertyChanging("UF1788");
                // For this DateTime? column, SetValidValue neither checks nor changes the value.
                _UF1788 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1788");
            }
        }
        private Nullable<global::System.DateTime> _UF1788;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1789
        {
            get
            {
                return _UF1789;
            }
            set
            {
                ReportPropertyChanging("UF1789");
                // Any long, null included, is stored. Arithmetic done before the assignment is the
                // caller's concern.
                _UF1789 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1789");
            }
        }
        private Nullable<global::System.Int64> _UF1789;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1790
        {
            get
            {
                return _UF1790;
            }
            set
            {
                ReportPropertyChanging("UF1790");
                // A narrowing cast feeding this Int32 property wraps in unchecked code. For
                // example, (int)4294967297L becomes 1.
                _UF1790 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1790");
            }
        }
        private Nullable<global::System.Int32> _UF1790;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1791
        {
            get
            {
                return _UF1791;
            }
            set
            {
                ReportPropertyChanging("UF1791");
                // This stores the string reference as given. There is no trimming or case change.
                _UF1791 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1791");
            }
        }
        private global::System.String _UF1791;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1792
        {
            get
            {
                return _UF1792;
            }
            set
            {
                ReportPropertyChanging("UF1792");
                // The Changing report already fired above, so the tracker has the previous UF1792
                // text by the time this line writes the new one.
                _UF1792 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1792");
            }
        }
        private global::System.String _UF1792;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1793
        {
            get
            {
                return _UF1793;
            }
            set
            {
                ReportPropertyChanging("UF1793");
                // The true argument means a null assignment is valid and clears the column.
                _UF1793 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1793");
            }
        }
        private global::System.String _UF1793;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1794
        {
            get
            {
                return _UF1794;
            }
            set
            {
                ReportPropertyChanging("UF1794");
                // Nullable<DateTime> storage leaves null distinct from any actual date.
                _UF1794 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1794");
            }
        }
        private Nullable<global::System.DateTime> _UF1794;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1795
        {
            get
            {
                return _UF1795;
            }
            set
            {
                ReportPropertyChanging("UF1795");
                // The Int64 value is stored unchanged; there is no range limit inside the class.
                _UF1795 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1795");
            }
        }
        private Nullable<global::System.Int64> _UF1795;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1796
        {
            get
            {
                return _UF1796;
            }
            set
            {
                ReportPropertyChanging("UF1796");
                // Passing null stores null, and reads then show HasValue false.
                _UF1796 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1796");
            }
        }
        private Nullable<global::System.Int32> _UF1796;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1797
        {
            get
            {
                return _UF1797;
            }
            set
            {
                ReportPropertyChanging("UF1797");
                // Reassigning identical text still produces both notifications.
                _UF1797 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1797");
            }
        }
        private global::System.String _UF1797;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1798
        {
            get
            {
                return _UF1798;
            }
            set
            {
                ReportPropertyChanging("UF1798");
                // SetValidValue with true does not reject null, so UF1798 can be emptied.
                _UF1798 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1798");
            }
        }
        private global::System.String _UF1798;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1799
        {
            get
            {
                return _UF1799;
            }
            set
            {
                ReportPropertyChanging("UF1799");
                // The string is written only after PropertyChanging, which keeps the old value
                // visible to handlers.
                _UF1799 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1799");
            }
        }
        private global::System.String _UF1799;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1800
        {
            get
            {
                return _UF1800;
            }
            set
            {
                ReportPropertyChanging("UF1800");
                // UF1800 is an Int32 column. Values from long sources need an explicit cast, and
                // out-of-range values wrap in unchecked code.
                _UF1800 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1800");
            }
        }
        private Nullable<global::System.Int32> _UF1800;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1801
        {
            get
            {
                return _UF1801;
            }
            set
            {
                ReportPropertyChanging("UF1801");
                // The nullable string form of SetValidValue hands the argument back unchanged.
                _UF1801 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1801");
            }
        }
        private global::System.String _UF1801;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1802
        {
            get
            {
                return _UF1802;
            }
            set
            {
                ReportPropertyChanging("UF1802");
                // This stores the date or null as given. The Kind of the value is preserved.
                _UF1802 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1802");
            }
        }
        private Nullable<global::System.DateTime> _UF1802;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1803
        {
            get
            {
                return _UF1803;
            }
            set
            {
                ReportPropertyChanging("UF1803");
                // UF1803 starts a run of seven string columns, each following the same nullable
                // pattern.
                _UF1803 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1803");
            }
        }
        private global::System.String _UF1803;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1804
        {
            get
            {
                return _UF1804;
            }
            set
            {
                ReportPropertyChanging("UF1804");
                // Null, empty and any other text are all accepted for UF1804.
                _UF1804 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1804");
            }
        }
        private global::System.String _UF1804;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1805
        {
            get
            {
                return _UF1805;
            }
            set
            {
                ReportPropertyChanging("UF1805");
                // The Changing and Changed calls wrap this store, so listeners see one pair per
                // assignment.
                _UF1805 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1805");
            }
        }
        private global::System.String _UF1805;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1806
        {
            get
            {
                return _UF1806;
            }
            set
            {
                ReportPropertyChanging("UF1806");
                // The true flag keeps this column nullable on writes, matching the EDM attribute.
                _UF1806 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1806");
            }
        }
        private global::System.String _UF1806;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1807
        {
            get
            {
                return _UF1807;
            }
            set
            {
                ReportPropertyChanging("UF1807");
                // No equality guard applies, so writing the same string still raises both events.
                _UF1807 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1807");
            }
        }
        private global::System.String _UF1807;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1808
        {
            get
            {
                return _UF1808;
            }
            set
            {
                ReportPropertyChanging("UF1808");
                // The text is stored by reference. The field then holds exactly what the caller
                // passed.
                _UF1808 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1808");
            }
        }
        private global::System.String _UF1808;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1809
        {
            get
            {
                return _UF1809;
            }
            set
            {
                ReportPropertyChanging("UF1809");
                // This closes the run of string columns with the same nullable store.
                _UF1809 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1809");
            }
        }
        private global::System.String _UF1809;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1810
        {
            get
            {
                return _UF1810;
            }
            set
            {
                ReportPropertyChanging("UF1810");
                // Any Int64 or null passes through unchanged.
                _UF1810 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1810");
            }
        }
        private Nullable<global::System.Int64> _UF1810;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1811
        {
            get
            {
                return _UF1811;
            }
            set
            {
                ReportPropertyChanging("UF1811");
                // UF1811 begins another run of string columns that behave like the earlier ones.
                _UF1811 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1811");
            }
        }
        private global::System.String _UF1811;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1812
        {
            get
            {
                return _UF1812;
            }
            set
            {
                ReportPropertyChanging("UF1812");
                // The stored reference is the caller's string, null permitted.
                _UF1812 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1812");
            }
        }
        private global::System.String _UF1812;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1813
        {
            get
            {
                return _UF1813;
            }
            set
            {
                ReportPropertyChanging("UF1813");
                // Order matters here: Changing has already captured the old value before this
                // store.
                _UF1813 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1813");
            }
        }
        private global::System.String _UF1813;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1814
        {
            get
            {
                return _UF1814;
            }
            set
            {
                ReportPropertyChanging("UF1814");
                // SetValidValue(value, true) keeps null valid for this column.
                _UF1814 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1814");
            }
        }
        private global::System.String _UF1814;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1815
        {
            get
            {
                return _UF1815;
            }
            set
            {
                ReportPropertyChanging("UF1815");
                // The string goes into the field unchanged. No length or format check runs.
                _UF1815 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1815");
            }
        }
        private global::System.String _UF1815;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1816
        {
            get
            {
                return _UF1816;
            }
            set
            {
                ReportPropertyChanging("UF1816");
                // Like every UF setter, this one reports the change even when the value is
                // identical.
                _UF1816 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1816");
            }
        }
        private global::System.String _UF1816;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1817
        {
            get
            {
                return _UF1817;
            }
            set
            {
                ReportPropertyChanging("UF1817");
                // A null assignment clears UF1817 without error.
                _UF1817 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1817");
            }
        }
        private global::System.String _UF1817;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1818
        {
            get
            {
                return _UF1818;
            }
            set
            {
                ReportPropertyChanging("UF1818");
                // The nullable DateTime passes through unchanged, null included.
                _UF1818 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1818");
            }
        }
        private Nullable<global::System.DateTime> _UF1818;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1819
        {
            get
            {
                return _UF1819;
            }
            set
            {
                ReportPropertyChanging("UF1819");
                // The string is stored as given, and the true flag admits null.
                _UF1819 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1819");
            }
        }
        private global::System.String _UF1819;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1820
        {
            get
            {
                return _UF1820;
            }
            set
            {
                ReportPropertyChanging("UF1820");
                // Assigning the same text still fires both notifications.
                _UF1820 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1820");
            }
        }
        private global::System.String _UF1820;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1821
        {
            get
            {
                return _UF1821;
            }
            set
            {
                ReportPropertyChanging("UF1821");
                // For UF1821, null means no date. Any DateTime is stored unchanged.
                _UF1821 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1821");
            }
        }
        private Nullable<global::System.DateTime> _UF1821;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1822
        {
            get
            {
                return _UF1822;
            }
            set
            {
                ReportPropertyChanging("UF1822");
                // UF1822 opens a run of four nullable string columns.
                _UF1822 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1822");
            }
        }
        private global::System.String _UF1822;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1823
        {
            get
            {
                return _UF1823;
            }
            set
            {
                ReportPropertyChanging("UF1823");
                // A null is accepted because isNullable is true.
                _UF1823 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1823");
            }
        }
        private global::System.String _UF1823;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1824
        {
            get
            {
                return _UF1824;
            }
            set
            {
                ReportPropertyChanging("UF1824");
                // The field takes the caller's reference with no conversion.
                _UF1824 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1824");
            }
        }
        private global::System.String _UF1824;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1825
        {
            get
            {
                return _UF1825;
            }
            set
            {
                ReportPropertyChanging("UF1825");
                // This store sits between the two reports, like all the others.
                _UF1825 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1825");
            }
        }
        private global::System.String _UF1825;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1826
        {
            get
            {
                return _UF1826;
            }
            set
            {
                ReportPropertyChanging("UF1826");
                // A nullable long is stored unchanged.
                _UF1826 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1826");
            }
        }
        private Nullable<global::System.Int64> _UF1826;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1827
        {
            get
            {
                return _UF1827;
            }
            set
            {
                ReportPropertyChanging("UF1827");
                // This string store admits null and reports on every assignment.
                _UF1827 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1827");
            }
        }
        private global::System.String _UF1827;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1828
        {
            get
            {
                return _UF1828;
            }
            set
            {
                ReportPropertyChanging("UF1828");
                // UF1828 and UF1829 are both Int64 columns. They are separate, and setting one
                // never touches the other.
                _UF1828 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1828");
            }
        }
        private Nullable<global::System.Int64> _UF1828;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1829
        {
            get
            {
                return _UF1829;
            }
            set
            {
                ReportPropertyChanging("UF1829");
                // Any long, or null, is written through unchanged.
                _UF1829 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1829");
            }
        }
        private Nullable<global::System.Int64> _UF1829;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1830
        {
            get
            {
                return _UF1830;
            }
            set
            {
                ReportPropertyChanging("UF1830");
                // Dates are stored as given. Null clears the column.
                _UF1830 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1830");
            }
        }
        private Nullable<global::System.DateTime> _UF1830;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1831
        {
            get
            {
                return _UF1831;
            }
            set
            {
                ReportPropertyChanging("UF1831");
                // Int32 range applies here: values outside -2147483648 to 2147483647 cannot reach
                // this property without a wrapping or throwing cast.
                _UF1831 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1831");
            }
        }
        private Nullable<global::System.Int32> _UF1831;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1832
        {
            get
            {
                return _UF1832;
            }
            set
            {
                ReportPropertyChanging("UF1832");
                // The nullable string store accepts null.
                _UF1832 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1832");
            }
        }
        private global::System.String _UF1832;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1834
        {
            get
            {
                return _UF1834;
            }
            set
            {
                ReportPropertyChanging("UF1834");
                // UF1834 follows UF1832 with no UF1833 member in this class. Each column is still
                // handled alone.
                _UF1834 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1834");
            }
        }
        private global::System.String _UF1834;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1835
        {
            get
            {
                return _UF1835;
            }
            set
            {
                ReportPropertyChanging("UF1835");
                // UF1835 and UF1836 are both nullable dates, and each is stored independently.
                _UF1835 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1835");
            }
        }
        private Nullable<global::System.DateTime> _UF1835;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1836
        {
            get
            {
                return _UF1836;
            }
            set
            {
                ReportPropertyChanging("UF1836");
                // Null or a DateTime is stored as given.
                _UF1836 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1836");
            }
        }
        private Nullable<global::System.DateTime> _UF1836;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1837
        {
            get
            {
                return _UF1837;
            }
            set
            {
                ReportPropertyChanging("UF1837");
                // Nullable Int32 passes through with no check.
                _UF1837 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1837");
            }
        }
        private Nullable<global::System.Int32> _UF1837;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1838
        {
            get
            {
                return _UF1838;
            }
            set
            {
                ReportPropertyChanging("UF1838");
                // The string is stored unchanged, null allowed.
                _UF1838 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1838");
            }
        }
        private global::System.String _UF1838;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1839
        {
            get
            {
                return _UF1839;
            }
            set
            {
                ReportPropertyChanging("UF1839");
                // A repeated assignment still reports.
                _UF1839 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1839");
            }
        }
        private global::System.String _UF1839;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1840
        {
            get
            {
                return _UF1840;
            }
            set
            {
                ReportPropertyChanging("UF1840");
                // UF1840 and UF1841 are both Int64 columns, and neither setter compares old and
                // new values.
                _UF1840 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1840");
            }
        }
        private Nullable<global::System.Int64> _UF1840;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1841
        {
            get
            {
                return _UF1841;
            }
            set
            {
                ReportPropertyChanging("UF1841");
                // The long value, or null, is written unchanged.
                _UF1841 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1841");
            }
        }
        private Nullable<global::System.Int64> _UF1841;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1843
        {
            get
            {
                return _UF1843;
            }
            set
            {
                ReportPropertyChanging("UF1843");
                // This nullable string store follows the same pattern as the other string setters.
                _UF1843 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1843");
            }
        }
        private global::System.String _UF1843;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1844
        {
            get
            {
                return _UF1844;
            }
            set
            {
                ReportPropertyChanging("UF1844");
                // The string is stored with no validation.
                _UF1844 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1844");
            }
        }
        private global::System.String _UF1844;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1849
        {
            get
            {
                return _UF1849;
            }
            set
            {
                ReportPropertyChanging("UF1849");
                // Null clears UF1849 without error.
                _UF1849 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1849");
            }
        }
        private global::System.String _UF1849;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1850
        {
            get
            {
                return _UF1850;
            }
            set
            {
                ReportPropertyChanging("UF1850");
                // The text is stored as handed in.
                _UF1850 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1850");
            }
        }
        private global::System.String _UF1850;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1854
        {
            get
            {
                return _UF1854;
            }
            set
            {
                ReportPropertyChanging("UF1854");
                // UF1854 through UF1857 are consecutive string columns with identical setter
                // logic.
                _UF1854 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1854");
            }
        }
        private global::System.String _UF1854;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1855
        {
            get
            {
                return _UF1855;
            }
            set
            {
                ReportPropertyChanging("UF1855");
                // The true flag keeps null acceptable.
                _UF1855 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1855");
            }
        }
        private global::System.String _UF1855;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1856
        {
            get
            {
                return _UF1856;
            }
            set
            {
                ReportPropertyChanging("UF1856");
                // The store happens only between the paired reports.
                _UF1856 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1856");
            }
        }
        private global::System.String _UF1856;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1857
        {
            get
            {
                return _UF1857;
            }
            set
            {
                ReportPropertyChanging("UF1857");
                // Assigning the same string still raises both events.
                _UF1857 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1857");
            }
        }
        private global::System.String _UF1857;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1860
        {
            get
            {
                return _UF1860;
            }
            set
            {
                ReportPropertyChanging("UF1860");
                // The nullable string is stored unchanged.
                _UF1860 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1860");
            }
        }
        private global::System.String _UF1860;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1861
        {
            get
            {
                return _UF1861;
            }
            set
            {
                ReportPropertyChanging("UF1861");
                // The caller's string reference is kept as given.
                _UF1861 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1861");
            }
        }
        private global::System.String _UF1861;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1867
        {
            get
            {
                return _UF1867;
            }
            set
            {
                ReportPropertyChanging("UF1867");
                // UF1867 is the last string column. Every later scalar is a nullable number or
                // date.
                _UF1867 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1867");
            }
        }
        private global::System.String _UF1867;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1914
        {
            get
            {
                return _UF1914;
            }
            set
            {
                ReportPropertyChanging("UF1914");
                // UF1914 and UF1915 are both Int64 columns, written without range checks.
                _UF1914 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1914");
            }
        }
        private Nullable<global::System.Int64> _UF1914;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1915
        {
            get
            {
                return _UF1915;
            }
            set
            {
                ReportPropertyChanging("UF1915");
                // A nullable long, null included, is stored unchanged.
                _UF1915 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1915");
            }
        }
        private Nullable<global::System.Int64> _UF1915;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1919
        {
            get
            {
                return _UF1919;
            }
            set
            {
                ReportPropertyChanging("UF1919");
                // A nullable DateTime is stored as given.
                _UF1919 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1919");
            }
        }
        private Nullable<global::System.DateTime> _UF1919;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1923
        {
            get
            {
                return _UF1923;
            }
            set
            {
                ReportPropertyChanging("UF1923");
                // An Int64 value or null passes through.
                _UF1923 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1923");
            }
        }
        private Nullable<global::System.Int64> _UF1923;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1924
        {
            get
            {
                return _UF1924;
            }
            set
            {
                ReportPropertyChanging("UF1924");
                // The date, or null, is stored unchanged.
                _UF1924 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1924");
            }
        }
        private Nullable<global::System.DateTime> _UF1924;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1929
        {
            get
            {
                return _UF1929;
            }
            set
            {
                ReportPropertyChanging("UF1929");
                // Any long or null is written through.
                _UF1929 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1929");
            }
        }
        private Nullable<global::System.Int64> _UF1929;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1934
        {
            get
            {
                return _UF1934;
            }
            set
            {
                ReportPropertyChanging("UF1934");
                // This is the same unguarded Int64 store as its neighbours.
                _UF1934 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1934");
            }
        }
        private Nullable<global::System.Int64> _UF1934;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1935
        {
            get
            {
                return _UF1935;
            }
            set
            {
                ReportPropertyChanging("UF1935");
                // The date goes into the field with no adjustment.
                _UF1935 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1935");
            }
        }
        private Nullable<global::System.DateTime> _UF1935;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1936
        {
            get
            {
                return _UF1936;
            }
            set
            {
                ReportPropertyChanging("UF1936");
                // Nullable Int32 storage holds either null or a value in the int range.
                _UF1936 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1936");
            }
        }
        private Nullable<global::System.Int32> _UF1936;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1951
        {
            get
            {
                return _UF1951;
            }
            set
            {
                ReportPropertyChanging("UF1951");
                // This begins a repeating trio of Int64, DateTime and Int32 columns. Each member
                // is independent of the others.
                _UF1951 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1951");
            }
        }
        private Nullable<global::System.Int64> _UF1951;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1952
        {
            get
            {
                return _UF1952;
            }
            set
            {
                ReportPropertyChanging("UF1952");
                // The nullable DateTime is stored unchanged.
                _UF1952 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1952");
            }
        }
        private Nullable<global::System.DateTime> _UF1952;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1953
        {
            get
            {
                return _UF1953;
            }
            set
            {
                ReportPropertyChanging("UF1953");
                // Int32 or null is stored as given.
                _UF1953 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1953");
            }
        }
        private Nullable<global::System.Int32> _UF1953;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1958
        {
            get
            {
                return _UF1958;
            }
            set
            {
                ReportPropertyChanging("UF1958");
                // This is another Int64, DateTime and Int32 trio with the same independent
                // setters.
                _UF1958 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1958");
            }
        }
        private Nullable<global::System.Int64> _UF1958;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1959
        {
            get
            {
                return _UF1959;
            }
            set
            {
                ReportPropertyChanging("UF1959");
                // The date or null is stored as handed in.
                _UF1959 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1959");
            }
        }
        private Nullable<global::System.DateTime> _UF1959;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1960
        {
            get
            {
                return _UF1960;
            }
            set
            {
                ReportPropertyChanging("UF1960");
                // The nullable int is stored unchanged.
                _UF1960 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1960");
            }
        }
        private Nullable<global::System.Int32> _UF1960;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1963
        {
            get
            {
                return _UF1963;
            }
            set
            {
                ReportPropertyChanging("UF1963");
                // The DateTime, or null, goes through with no conversion.
                _UF1963 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1963");
            }
        }
        private Nullable<global::System.DateTime> _UF1963;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1964
        {
            get
            {
                return _UF1964;
            }
            set
            {
                ReportPropertyChanging("UF1964");
                // Int32 values wrap if narrowed unchecked from long before reaching this setter.
                _UF1964 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1964");
            }
        }
        private Nullable<global::System.Int32> _UF1964;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1982
        {
            get
            {
                return _UF1982;
            }
            set
            {
                ReportPropertyChanging("UF1982");
                // Any long or null is written unchanged.
                _UF1982 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1982");
            }
        }
        private Nullable<global::System.Int64> _UF1982;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1983
        {
            get
            {
                return _UF1983;
            }
            set
            {
                ReportPropertyChanging("UF1983");
                // The nullable Int32 is stored as given.
                _UF1983 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1983");
            }
        }
        private Nullable<global::System.Int32> _UF1983;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1991
        {
            get
            {
                return _UF1991;
            }
            set
            {
                ReportPropertyChanging("UF1991");
                // This is the last scalar column. Like the others, it reports Changing, stores,
                // then reports Changed.
                _UF1991 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1991");
            }
        }
        /// <summary>
        /// This is the last backing field. A new instance leaves it null, as with every UF field.
        /// </summary>
        private Nullable<global::System.Int32> _UF1991;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFEdit_2__EditID__7698FF33", "Edit")]
        public Edit Edit
        {
            // Value comes from the EntityReference for the "Edit" role of the named association.
            // It is null when no Edit is currently related. Whether reading it can trigger a load
            // depends on the context's lazy-loading setting, not on this class.
            get
            {
                // Both strings must match the model exactly: the association name qualified by its
                // namespace, and the role name "Edit". If either is wrong, the relationship
                // manager cannot find the end.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_2__EditID__7698FF33", "Edit").Value;
            }
            // Assigning an Edit relates this entity to it through the same reference the getter
            // reads. Assigning null removes the current link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_2__EditID__7698FF33", "Edit").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Edit> EditReference
        {
            // EditReference exposes the EntityReference itself, so callers can use Load, IsLoaded
            // or EntityKey on the link. BrowsableAttribute(false) hides it from design-time
            // property grids.
            get
            {
                // This makes the same GetRelatedReference call as the Edit getter, returning the
                // reference whose Value that getter reads.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_2__EditID__7698FF33", "Edit");
            }
            // The setter exists so a deserializer can hand back a reference object.
            // InitializeRelatedReference connects that reference to this entity's relationship
            // manager instead of replacing the link's value.
            set
            {
                // A null EditReference is ignored, so assigning null leaves the existing reference
                // in place. To break the relationship, set Edit to null instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_2__EditID__7698FF33", "Edit", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
