/*
 * Holds one record of the UFLogsheet_2 entity type for an Entity Framework ObjectContext. The
 * record has an Int32 key LogsheetID, many nullable scalar members named UF plus a number, and a
 * reference to a Logsheet entity. Instances come from CreateUFLogsheet_2 or from plain
 * construction. Every property setter reports the change before and after writing its backing
 * field, and that is how the context's change tracker learns what SaveChanges must write. Only the
 * key setter skips assignments that leave the value unchanged. The Logsheet navigation members
 * keep no field of their own and delegate to the entity's RelationshipManager.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFLogsheet_2")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UFLogsheet_2 : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UFLogsheet_2 object.
        /// </summary>
        /// <param name="logsheetID">Initial value of the LogsheetID property.</param>
        public static UFLogsheet_2 CreateUFLogsheet_2(global::System.Int32 logsheetID)
        {
            // A plain constructor call. The object starts outside any context, and every scalar
            // except the key holds its type default, which is null for all the UF members because
            // they are strings or Nullable types.
            UFLogsheet_2 ufLogsheet_2 = new UFLogsheet_2();
            // Going through the property instead of the field keeps the notification path. A new
            // object's _LogsheetID is already 0, so CreateUFLogsheet_2(0) hits the setter's
            // equality guard and raises nothing. CreateUFLogsheet_2(42) raises PropertyChanging
            // and PropertyChanged for LogsheetID, but no handler can be subscribed yet.
            ufLogsheet_2.LogsheetID = logsheetID;
            // The returned instance is not added to any context, and its Logsheet reference is
            // still empty. It has to be added to a context before SaveChanges will insert it.
            return ufLogsheet_2;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 LogsheetID
        {
            // Reads the backing field directly. No change-tracking call happens on reads, so
            // reading the key never loads or refreshes anything.
            get
            {
                return _LogsheetID;
            }
            set
            {
                // Only the key property guards against unchanged values. With _LogsheetID = 7,
                // assigning 7 returns with no notification, so re-setting the same key on a
                // tracked entity never reaches the tracker. Assigning 8 runs the full Changing,
                // write, Changed sequence.
                if (_LogsheetID != value)
                {
                    // Must run before the field changes, because the change tracker captures the
                    // current value at this point. Moving it after the assignment would make the
                    // tracker record the new key as the original.
                    ReportPropertyChanging("LogsheetID");
                    // The Int32 overload of SetValidValue returns its argument unchanged. The key
                    // is declared non-nullable (IsNullable=false) and Int32 cannot be null, so no
                    // null case exists here.
                    _LogsheetID = StructuralObject.SetValidValue(value);
                    // Completes the report and raises PropertyChanged for LogsheetID, so listeners
                    // run only once the field already holds the new key.
                    ReportPropertyChanged("LogsheetID");
                }
            }
        }
        /// <summary>
        /// Starts at 0 on every new instance. EntityKeyProperty=true on LogsheetID makes this value
        /// the entity's identity inside a context, so two tracked UFLogsheet_2 objects with the
        /// same value cannot coexist there.
        /// </summary>
        private global::System.Int32 _LogsheetID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1719
        {
            get
            {
                return _UF1719;
            }
            // The string columns follow a three-step setter: report the coming change, store the
            // value through SetValidValue, report completion. The second argument true declares
            // the member nullable, matching IsNullable=true above, so null is accepted. With
            // false, a null would throw before the field changed.
            set
            {
                ReportPropertyChanging("UF1719");
                _UF1719 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1719");
            }
        }
        /// <summary>
        /// Written only by the setter. Assigning _UF1719 directly from inside the class would skip
        /// both reports, so a tracking context would not see the change and SaveChanges would not
        /// write it.
        /// </summary>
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
            // No equality check precedes the reports. Assigning "abc" to UF1720 while it already
            // holds "abc" still raises PropertyChanging and PropertyChanged, unlike the guarded
            // key setter.
            set
            {
                ReportPropertyChanging("UF1720");
                _UF1720 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1720");
            }
        }
        /// <summary>
        /// Null by default, so an instance from CreateUFLogsheet_2 carries null here until
        /// something assigns a value.
        /// </summary>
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
            // The literal passed to both report calls must equal the property name exactly,
            // because the tracker and PropertyChanged listeners identify the member by it.
            // Renaming the property means changing both literals as well.
            set
            {
                ReportPropertyChanging("UF1721");
                _UF1721 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1721");
            }
        }
        /// <summary>
        /// Reached by data-contract serialization through the DataMember on UF1721, so a null here
        /// travels as a null member.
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
            // From null, assigning "x" raises PropertyChanging while the field is still null,
            // stores "x", then raises PropertyChanged. Assigning null later runs the same three
            // steps and leaves the field null again.
            set
            {
                ReportPropertyChanging("UF1722");
                _UF1722 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1722");
            }
        }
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
                return _UF1723;
            }
            // Reading UF1723 never calls the change tracker; only this setter does. Any logic
            // added here has to keep the write between the two report calls.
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
            // SetValidValue with true returns the string as given, null included. No trimming or
            // length check is applied in this setter, so oversized text surfaces only when the
            // store rejects it.
            set
            {
                ReportPropertyChanging("UF1724");
                _UF1724 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1724");
            }
        }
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
            // If a PropertyChanging handler throws, the exception leaves this setter before the
            // assignment runs, so _UF1725 keeps its old value.
            set
            {
                ReportPropertyChanging("UF1725");
                _UF1725 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1725");
            }
        }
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
            // The change is reported even when the value is equal. A caller that wants to avoid
            // notifications for UF1726 has to compare before assigning.
            set
            {
                ReportPropertyChanging("UF1726");
                _UF1726 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1726");
            }
        }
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
                return _UF1727;
            }
            // The null-accepting call matches the nullable mapping in the attribute. Making this
            // column required would mean changing both the attribute and the true argument
            // together.
            set
            {
                ReportPropertyChanging("UF1727");
                _UF1727 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1727");
            }
        }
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
            // PropertyChanged fires only after the field holds the new string, so a handler that
            // reads UF1728 sees the updated value.
            set
            {
                ReportPropertyChanging("UF1728");
                _UF1728 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1728");
            }
        }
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
                return _UF1732;
            }
            // Names jump from UF1728 to UF1732. Each property name has to match a member of the
            // conceptual entity type named in the class attribute, so no member can be renamed or
            // renumbered alone.
            set
            {
                ReportPropertyChanging("UF1732");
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
            // Null or any string is stored unchanged and reported under the name UF1733.
            set
            {
                ReportPropertyChanging("UF1733");
                _UF1733 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1733");
            }
        }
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
            // The getter returns the field itself, and strings are immutable. Callers therefore
            // cannot alter UF1734 except through this setter, which keeps every change reported.
            set
            {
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
            // The reports name UF1738 whether or not the entity is attached. While it is detached,
            // only subscribers to the PropertyChanging and PropertyChanged events react.
            set
            {
                ReportPropertyChanging("UF1738");
                _UF1738 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1738");
            }
        }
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
            // A PropertyChanged handler that assigns UF1739 again re-enters this setter and raises
            // another pair of reports, because nothing here suppresses repeated notifications.
            set
            {
                ReportPropertyChanging("UF1739");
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
            // The string overload of SetValidValue is used because the member is a reference type;
            // its flag decides whether null is legal.
            set
            {
                ReportPropertyChanging("UF1740");
                _UF1740 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1740");
            }
        }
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
                return _UF1742;
            }
            // Nullable<Int64> uses the one-argument SetValidValue overload. No nullable flag is
            // needed because the type itself admits null, and the value comes back unchanged.
            set
            {
                ReportPropertyChanging("UF1742");
                _UF1742 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1742");
            }
        }
        /// <summary>
        /// HasValue false means no value is stored. A plain long assigned to UF1742 converts
        /// implicitly to Nullable&lt;Int64&gt;, so callers can write an ordinary number.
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
            // Back to a string member after the Int64 one, with the same three-step setter and the
            // same acceptance of null.
            set
            {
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
            // Every write, even of the current value, reaches the tracker as a change report for
            // UF1745.
            set
            {
                ReportPropertyChanging("UF1745");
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
            // The getter and setter touch only _UF1746, so this property does not interact with
            // any other member of the class.
            set
            {
                ReportPropertyChanging("UF1746");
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
                return _UF1747;
            }
            // Nullable DateTime members use the same one-argument SetValidValue call. Whatever
            // DateTime the caller supplies, including its Kind, is what the field holds.
            set
            {
                ReportPropertyChanging("UF1747");
                _UF1747 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1747");
            }
        }
        /// <summary>
        /// Null until assigned. An assigned default(DateTime) is a real stored value here, distinct
        /// from null.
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
            // Changing is reported while _UF1748 still holds its old number, and Changed once it
            // holds the new one; tracking of this member depends on that order.
            set
            {
                ReportPropertyChanging("UF1748");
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
                return _UF1749;
            }
            // Nullable Int32: a caller holding a long must cast explicitly before assigning, so
            // any narrowing happens at the call site, not here.
            set
            {
                ReportPropertyChanging("UF1749");
                _UF1749 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1749");
            }
        }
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
            // On a fresh instance, UF1750 = null still raises both reports even though the field
            // was already null.
            set
            {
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
            // DataMember exposes UF1751 to data-contract serializers. When they assign through
            // this setter during deserialization, the same reports fire.
            set
            {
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
            // Nothing here normalises the text. What the caller passes is what a tracking context
            // will later write for UF1752.
            set
            {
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
            // Any long value is stored without checks, and null clears the member.
            set
            {
                ReportPropertyChanging("UF1753");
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
                return _UF1754;
            }
            // Assigning a DateTime? whose HasValue is false stores null. A plain DateTime converts
            // implicitly and is stored as a value.
            set
            {
                ReportPropertyChanging("UF1754");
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
            // The literal "UF1755" in both calls identifies this member to the tracker. The
            // nullable Int32 passes through SetValidValue untouched.
            set
            {
                ReportPropertyChanging("UF1755");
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
            // String members alternate here with Nullable ones. Each CLR type must agree with the
            // model's mapping for the member, so changing a type in this class alone is not
            // enough.
            set
            {
                ReportPropertyChanging("UF1756");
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
            // SetValidValue returns the DateTime? as given, so both null and any concrete date
            // land in _UF1757 unmodified.
            set
            {
                ReportPropertyChanging("UF1757");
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
            // Int32? setter: Changing first, write second, Changed last. Keeping this order lets
            // the tracker tell the old value from the new one.
            set
            {
                ReportPropertyChanging("UF1758");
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
            // Nullable<Int64> again. 0 and null are different states here: 0 has HasValue true,
            // null has HasValue false.
            set
            {
                ReportPropertyChanging("UF1759");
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
            // Accepts null through the true flag. No other member is touched when UF1760 changes.
            set
            {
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
            // The pair of report calls brackets the write so that listeners can observe UF1761
            // both just before and just after it changes.
            set
            {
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
            // The setter works the same on tracked and untracked instances; only what listens to
            // the reports differs.
            set
            {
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
            // Assigning the same string twice gives two full report pairs for UF1763, since this
            // setter has no guard.
            set
            {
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
            // Nullable DateTime with the one-argument SetValidValue overload; null clears the
            // stored moment.
            set
            {
                ReportPropertyChanging("UF1764");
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
            // A long converts implicitly to the property's type, so `entity.UF1765 = 5;` stores 5
            // and reports UF1765.
            set
            {
                ReportPropertyChanging("UF1765");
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
            // For a Nullable<Int32>, the value round-trips through SetValidValue unchanged before
            // it reaches _UF1766.
            set
            {
                ReportPropertyChanging("UF1766");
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
            // Nullable string member. Reporting order and null handling are as described for
            // UF1719.
            set
            {
                ReportPropertyChanging("UF1767");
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
            // Because the tracker is told on every assignment, code that writes UF1768 in a loop
            // produces one report pair per iteration.
            set
            {
                ReportPropertyChanging("UF1768");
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
            // Nothing validates content: any string, or null, is accepted for UF1769.
            set
            {
                ReportPropertyChanging("UF1769");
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
            // The Int64? value is reported under "UF1770". A mismatched literal would report the
            // change for a different or unknown member.
            set
            {
                ReportPropertyChanging("UF1770");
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
            // Reads of UF1771 return the stored Nullable<DateTime> directly, so a caller must
            // check HasValue before reading .Value.
            set
            {
                ReportPropertyChanging("UF1771");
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
            // Same Nullable<Int32> setter shape. If a Changing handler throws, the field keeps its
            // previous value.
            set
            {
                ReportPropertyChanging("UF1772");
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
            // The true argument keeps null legal for UF1773, consistent with IsNullable=true on
            // its attribute.
            set
            {
                ReportPropertyChanging("UF1773");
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
            // Strings here are stored by reference. The getter returns that same reference, which
            // is harmless because strings cannot change.
            set
            {
                ReportPropertyChanging("UF1774");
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
            // Writing through this setter is the only path that lets a tracking context see a new
            // UF1775.
            set
            {
                ReportPropertyChanging("UF1775");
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
            // DateTime? member. Null means no value, and any DateTime assigned implicitly becomes
            // HasValue true.
            set
            {
                ReportPropertyChanging("UF1776");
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
            // The setter holds no range logic: long.MinValue through long.MaxValue are all stored
            // as given.
            set
            {
                ReportPropertyChanging("UF1777");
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
            // Nullable Int32 uses the SetValidValue overload without a flag, since null is part of
            // the type.
            set
            {
                ReportPropertyChanging("UF1778");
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
            // Assigning identical text still produces PropertyChanging and PropertyChanged for
            // UF1779.
            set
            {
                ReportPropertyChanging("UF1779");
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
            // The two string literals must stay in step with the property name UF1780 if it is
            // ever renamed.
            set
            {
                ReportPropertyChanging("UF1780");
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
            // Any string, or null, is stored and reported.
            set
            {
                ReportPropertyChanging("UF1781");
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
            // Nullable<Int64>: Changing is raised with the old value still in place, then the new
            // value is written, then Changed.
            set
            {
                ReportPropertyChanging("UF1782");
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
            // Both a concrete date and null reach _UF1783 untouched by SetValidValue.
            set
            {
                ReportPropertyChanging("UF1783");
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
            // An int assigned here converts implicitly to Int32?; a long needs an explicit cast by
            // the caller.
            set
            {
                ReportPropertyChanging("UF1784");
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
            // String column. The field only changes between the two report calls, which keeps
            // listeners consistent.
            set
            {
                ReportPropertyChanging("UF1785");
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
            // No equality guard, so repeated equal assignments are reported each time.
            set
            {
                ReportPropertyChanging("UF1786");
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
            // The literal "UF1787" ties this setter's reports to the member name the tracker and
            // listeners see.
            set
            {
                ReportPropertyChanging("UF1787");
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
            // DateTime? setter. The field holds exactly the value passed, or null.
            set
            {
                ReportPropertyChanging("UF1788");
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
            // Nullable<Int64>. HasValue distinguishes "not set" from 0.
            set
            {
                ReportPropertyChanging("UF1789");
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
            // The Int32? member follows the same Changing, write, Changed order as the others.
            set
            {
                ReportPropertyChanging("UF1790");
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
            // Null accepted; the true flag and the attribute's IsNullable agree.
            set
            {
                ReportPropertyChanging("UF1791");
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
            // Every assignment to UF1792 is reported, equal or not.
            set
            {
                ReportPropertyChanging("UF1792");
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
            // Only this setter writes _UF1793, which keeps the tracker aware of each change.
            set
            {
                ReportPropertyChanging("UF1793");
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
            // A DateTime? of null clears the member; a date is stored as passed.
            set
            {
                ReportPropertyChanging("UF1794");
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
            // The long value, or null, passes through SetValidValue unchanged into _UF1795.
            set
            {
                ReportPropertyChanging("UF1795");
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
            // Nullable Int32. Readers must check HasValue before using .Value, or reading an empty
            // value throws InvalidOperationException.
            set
            {
                ReportPropertyChanging("UF1796");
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
            // String member; a PropertyChanging handler sees UF1797 still holding the old text.
            set
            {
                ReportPropertyChanging("UF1797");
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
            // PropertyChanged for UF1798 fires after the write, so handlers read the new value.
            set
            {
                ReportPropertyChanging("UF1798");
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
            // Same null-tolerant pattern as the other string members.
            set
            {
                ReportPropertyChanging("UF1799");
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
            // Nullable<Int32>. Unlike the neighbouring string members, no nullable flag is passed
            // because the type already permits null.
            set
            {
                ReportPropertyChanging("UF1800");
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
            // The setter reports even a null-to-null assignment for UF1801.
            set
            {
                ReportPropertyChanging("UF1801");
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
            // DateTime? member stored as given.
            set
            {
                ReportPropertyChanging("UF1802");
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
            // The "UF1803" literal must match the property name exactly for listeners filtering on
            // it.
            set
            {
                ReportPropertyChanging("UF1803");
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
            // Plain string storage with change reports; no content checks.
            set
            {
                ReportPropertyChanging("UF1804");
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
            // Null is accepted here because the second SetValidValue argument is true.
            set
            {
                ReportPropertyChanging("UF1805");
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
            // Changing is raised before _UF1806 changes, so a throwing handler leaves the old
            // value in place.
            set
            {
                ReportPropertyChanging("UF1806");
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
            // A run of string members follows. Each one is independent, and a change to one never
            // reports another.
            set
            {
                ReportPropertyChanging("UF1807");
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
            // Assigning the current value again still raises both notifications for UF1808.
            set
            {
                ReportPropertyChanging("UF1808");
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
            // Only writes through this setter are seen by a tracking context.
            set
            {
                ReportPropertyChanging("UF1809");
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
            // Nullable<Int64>: null clears UF1810, and any long is stored unchanged.
            set
            {
                ReportPropertyChanging("UF1810");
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
            // String member with the same three-step setter.
            set
            {
                ReportPropertyChanging("UF1811");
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
            // The two report calls must keep their order around the write.
            set
            {
                ReportPropertyChanging("UF1812");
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
            // Stored and returned as the same string reference.
            set
            {
                ReportPropertyChanging("UF1813");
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
            // Null-tolerant, so a caller can clear UF1814 by assigning null.
            set
            {
                ReportPropertyChanging("UF1814");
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
            // Repeated equal assignments each produce a report pair.
            set
            {
                ReportPropertyChanging("UF1815");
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
            // The literal and the property name must stay identical.
            set
            {
                ReportPropertyChanging("UF1816");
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
            // No length or content check happens here.
            set
            {
                ReportPropertyChanging("UF1817");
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
            // DateTime? member; a plain DateTime converts implicitly to a value with HasValue
            // true.
            set
            {
                ReportPropertyChanging("UF1818");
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
            // String member, null accepted.
            set
            {
                ReportPropertyChanging("UF1819");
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
            // Reported on every assignment, including unchanged ones.
            set
            {
                ReportPropertyChanging("UF1820");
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
            // The date passes through SetValidValue unmodified, or null clears it.
            set
            {
                ReportPropertyChanging("UF1821");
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
            // String member; the field changes only between the two reports.
            set
            {
                ReportPropertyChanging("UF1822");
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
            // Any string or null is accepted and reported under "UF1823".
            set
            {
                ReportPropertyChanging("UF1823");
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
            // Writing the field directly would bypass both reports, so all writes go through here.
            set
            {
                ReportPropertyChanging("UF1824");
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
            // Same null-tolerant pattern, consistent with IsNullable=true.
            set
            {
                ReportPropertyChanging("UF1825");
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
            // Nullable<Int64> stored without range checks.
            set
            {
                ReportPropertyChanging("UF1826");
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
            // String member between two Int64 members; each has its own independent field and
            // reports.
            set
            {
                ReportPropertyChanging("UF1827");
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
            // Int64? value, or null, written between the Changing and Changed reports.
            set
            {
                ReportPropertyChanging("UF1828");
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
            // Same Nullable<Int64> pattern; 0 is a stored value, distinct from null.
            set
            {
                ReportPropertyChanging("UF1829");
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
            // DateTime? assigned as is.
            set
            {
                ReportPropertyChanging("UF1830");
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
            // Nullable Int32; HasValue false means unset.
            set
            {
                ReportPropertyChanging("UF1831");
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
            // String member. Name numbering skips from UF1832 to UF1834, and each name must match
            // the model, so none can be renumbered alone.
            set
            {
                ReportPropertyChanging("UF1832");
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
            // Null accepted, and every assignment is reported.
            set
            {
                ReportPropertyChanging("UF1834");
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
            // DateTime? member stored as given.
            set
            {
                ReportPropertyChanging("UF1835");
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
            // A second DateTime? in a row, with its own field and its own reports.
            set
            {
                ReportPropertyChanging("UF1836");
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
            // Nullable<Int32>, one-argument SetValidValue.
            set
            {
                ReportPropertyChanging("UF1837");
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
            // String member; Changing fires before the write.
            set
            {
                ReportPropertyChanging("UF1838");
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
            // Changed fires after the write.
            set
            {
                ReportPropertyChanging("UF1839");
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
            // Nullable<Int64>; null clears it.
            set
            {
                ReportPropertyChanging("UF1840");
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
            // Same as UF1840 but with its own field and literal.
            set
            {
                ReportPropertyChanging("UF1841");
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
            // String member; numbering jumps from UF1841 to UF1843.
            set
            {
                ReportPropertyChanging("UF1843");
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
            // Null-tolerant string with change reports.
            set
            {
                ReportPropertyChanging("UF1844");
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
            // Names skip from UF1844 to UF1849; each must match the conceptual model member
            // exactly.
            set
            {
                ReportPropertyChanging("UF1849");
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
            // Assigning equal text is still reported.
            set
            {
                ReportPropertyChanging("UF1850");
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
            // Another gap in numbering, to UF1854; the setter pattern is unchanged.
            set
            {
                ReportPropertyChanging("UF1854");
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
            // String member, null accepted.
            set
            {
                ReportPropertyChanging("UF1855");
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
            // Only this setter writes _UF1856.
            set
            {
                ReportPropertyChanging("UF1856");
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
            // The report literals must equal the property name.
            set
            {
                ReportPropertyChanging("UF1857");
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
            // Numbering skips to UF1860; the same string pattern applies.
            set
            {
                ReportPropertyChanging("UF1860");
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
            // Null-tolerant string with change reports.
            set
            {
                ReportPropertyChanging("UF1861");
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
            // Last string member in the class; every member after it is Nullable<Int64>,
            // Nullable<DateTime> or Nullable<Int32>.
            set
            {
                ReportPropertyChanging("UF1867");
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
            // Nullable<Int64>, stored as given, or null.
            set
            {
                ReportPropertyChanging("UF1914");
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
            // Same pattern as UF1914, with an independent field.
            set
            {
                ReportPropertyChanging("UF1915");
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
            // DateTime? value written between the two reports.
            set
            {
                ReportPropertyChanging("UF1919");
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
            // Nullable<Int64>; 0 and null stay distinct.
            set
            {
                ReportPropertyChanging("UF1923");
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
            // DateTime? member; a plain date converts implicitly.
            set
            {
                ReportPropertyChanging("UF1924");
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
            // Int64? stored without checks.
            set
            {
                ReportPropertyChanging("UF1929");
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
            // Nullable<Int64>, reported on every assignment.
            set
            {
                ReportPropertyChanging("UF1934");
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
            // DateTime? member following the same order.
            set
            {
                ReportPropertyChanging("UF1935");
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
            // Nullable<Int32>; a long assigned here needs an explicit cast at the call site.
            set
            {
                ReportPropertyChanging("UF1936");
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
            // Nullable<Int64>, one-argument SetValidValue.
            set
            {
                ReportPropertyChanging("UF1951");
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
            // DateTime? stored as passed.
            set
            {
                ReportPropertyChanging("UF1952");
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
            // Nullable<Int32>; HasValue false means unset.
            set
            {
                ReportPropertyChanging("UF1953");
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
            // Int64? member; the change is reported even if equal.
            set
            {
                ReportPropertyChanging("UF1958");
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
            // DateTime? member with the same three steps.
            set
            {
                ReportPropertyChanging("UF1959");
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
            // Nullable<Int32> stored unchanged.
            set
            {
                ReportPropertyChanging("UF1960");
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
            // DateTime? member; null clears it.
            set
            {
                ReportPropertyChanging("UF1963");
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
            // Nullable<Int32>; a throwing Changing handler leaves the old value.
            set
            {
                ReportPropertyChanging("UF1964");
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
            // Nullable<Int64> written through SetValidValue.
            set
            {
                ReportPropertyChanging("UF1982");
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
            // Nullable<Int32>, reported under "UF1983".
            set
            {
                ReportPropertyChanging("UF1983");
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
            // Last scalar member. It follows the same Changing, write, Changed sequence as every
            // other non-key setter.
            set
            {
                ReportPropertyChanging("UF1991");
                _UF1991 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1991");
            }
        }
        private Nullable<global::System.Int32> _UF1991;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLogshee__Logsh__6B274C87", "Logsheet")]
        public Logsheet Logsheet
        {
            // No backing field exists for Logsheet. Each read asks the RelationshipManager for the
            // EntityReference<Logsheet> identified by the qualified relationship name and the
            // target role "Logsheet", so the result always reflects the current relationship
            // state.
            get
            {
                // Value is null when no Logsheet is related or the related one has not been
                // loaded. The relationship name must stay identical here, in the setter, and in
                // LogsheetReference, and must match the attribute's namespace and name joined by a
                // dot.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__6B274C87", "Logsheet").Value;
            }
            // Assigning sets the related end through the same EntityReference, and assigning null
            // removes the relationship without deleting the Logsheet. XmlIgnore and SoapIgnore
            // keep XML and SOAP serializers off this member, while DataMember still includes it,
            // and IsReference=true on the class handles a back-reference from Logsheet.
            set
            {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__6B274C87", "Logsheet").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Logsheet> LogsheetReference
        {
            // Exposes the EntityReference object itself rather than its Value. This gives callers
            // members such as Load, IsLoaded and EntityKey for the related Logsheet.
            // Browsable(false) hides it from property grids.
            get
            {
                // Uses the same relationship name and role as Logsheet, so both members read the
                // same reference.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__6B274C87", "Logsheet");
            }
            // Serializers can see this member through DataMember and can restore a reference
            // through this setter. The supplied reference is handed to InitializeRelatedReference;
            // it does not replace the reference object held by the RelationshipManager.
            set
            {
                // A null assignment is ignored, leaving the existing reference in place. Only a
                // non-null EntityReference reaches InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__6B274C87", "Logsheet", value);
                }
            }
        }

        #endregion
    }
}
