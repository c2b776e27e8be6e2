/*
 * Entity Framework entity object holding the UFEdit_5 type of the DAExpression model: an integer
 * key EditID, a set of nullable string, Int32, Int64 and DateTime columns, and one reference to an
 * Edit entity. Each scalar setter calls ReportPropertyChanging, then
 * StructuralObject.SetValidValue, then ReportPropertyChanged, so the base EntityObject's change
 * tracker and any PropertyChanging or PropertyChanged subscribers see every assignment. Edit and
 * EditReference both reach the same relationship end through the entity's RelationshipManager, so
 * a link set through one is visible through the other. CreateUFEdit_5 is the factory and fills in
 * only the key.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel;
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFEdit_5")]
    public class UFEdit_5 : EntityObject {
        /// <summary>
        /// Create a new UFEdit_5 object.
        /// </summary>
        /// <param name="editID">Initial value of the EditID property.</param>
        public static UFEdit_5 CreateUFEdit_5(Int32 editID) {
            // Only the key is assigned; every other scalar property starts at null and the Edit
            // reference is empty. Because the EditID setter compares against the field's default
            // of 0, CreateUFEdit_5(0) raises no change notifications, while CreateUFEdit_5(5)
            // raises EditID changing and changed on the new, still detached object.
            return new UFEdit_5() { EditID = editID };
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public Int32 EditID {
            // The getter returns the backing field as stored, with no conversion or lookup.
            get {
                return _EditID;
            }
            set {
                // With this equality check, assigning the current key again raises no
                // notifications at all. Entity Framework rejects a changed key on an entity it
                // tracks as already saved, so rewriting the same EditID on such an entity passes
                // here, while a different value reaches ReportPropertyChanging and fails there.
                if (_EditID != value) {
                    // Changing is reported before the field is written so the state manager can
                    // record the original value; writing first would leave the tracker with the
                    // new value as the original.
                    ReportPropertyChanging("EditID");
                    // For a non-nullable Int32 SetValidValue returns the value unchanged, so any
                    // Int32, including 0 and negatives, is accepted.
                    _EditID = StructuralObject.SetValidValue(value);
                    // This closes the pair opened by ReportPropertyChanging; the tracker then
                    // treats the property as changed and PropertyChanged subscribers receive
                    // "EditID".
                    ReportPropertyChanged("EditID");
                }
            }
        }
        /// <summary>
        /// Key backing field; it holds 0 on a new instance, which is the value the setter compares
        /// against on the first assignment.
        /// </summary>
        private Int32 _EditID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2067 {
            // Every string getter in this type returns its field directly; a null result means the
            // value was never set or was stored as null.
            get {
                return _UF2067;
            }
            set {
                // Unlike EditID, this and every other non-key setter has no equality check, so
                // assigning the same value again still raises both notifications and goes through
                // the tracker's changed path.
                ReportPropertyChanging("UF2067");
                // The true argument marks the value as nullable, so null is stored as is; with
                // false, SetValidValue would reject null with a constraint exception. An empty
                // string is stored unchanged, not turned into null.
                _UF2067 = StructuralObject.SetValidValue(value, true);
                // The property name passed here must match the one passed to
                // ReportPropertyChanging and the property itself, or the tracker cannot pair the
                // two calls.
                ReportPropertyChanged("UF2067");
            }
        }
        /// <summary>
        /// Backing field for UF2067; null until assigned, matching IsNullable=true in the
        /// property's attribute.
        /// </summary>
        private String _UF2067;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2072 {
            get {
                return _UF2072;
            }
            set {
                ReportPropertyChanging("UF2072");
                // Same pattern as UF2067: notify, store the string with null allowed, notify
                // again.
                _UF2072 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2072");
            }
        }
        private String _UF2072;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2078 {
            get {
                return _UF2078;
            }
            set {
                ReportPropertyChanging("UF2078");
                // No trimming, length check or other validation happens in this setter; any limit
                // on the value would come from the store when changes are saved.
                _UF2078 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2078");
            }
        }
        private String _UF2078;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2083 {
            get {
                return _UF2083;
            }
            set {
                ReportPropertyChanging("UF2083");
                _UF2083 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2083");
            }
        }
        /// <summary>
        /// Each property has its own private field, and only its own setter writes it, so changing
        /// one column never touches another.
        /// </summary>
        private String _UF2083;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2089 {
            get {
                return _UF2089;
            }
            set {
                ReportPropertyChanging("UF2089");
                _UF2089 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2089");
            }
        }
        private String _UF2089;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2094 {
            get {
                return _UF2094;
            }
            set {
                // The name strings in these calls are compared literally; a mismatch with the
                // property name would break change tracking for this column only.
                ReportPropertyChanging("UF2094");
                _UF2094 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2094");
            }
        }
        private String _UF2094;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2101 {
            get {
                return _UF2101;
            }
            set {
                ReportPropertyChanging("UF2101");
                _UF2101 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2101");
            }
        }
        private String _UF2101;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2102 {
            get {
                return _UF2102;
            }
            set {
                ReportPropertyChanging("UF2102");
                _UF2102 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2102");
            }
        }
        /// <summary>
        /// Backing field for UF2102; it follows the same null-until-assigned rule as the other
        /// string fields.
        /// </summary>
        private String _UF2102;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2103 {
            get {
                return _UF2103;
            }
            set {
                ReportPropertyChanging("UF2103");
                _UF2103 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2103");
            }
        }
        private String _UF2103;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2107 {
            get {
                return _UF2107;
            }
            set {
                ReportPropertyChanging("UF2107");
                _UF2107 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2107");
            }
        }
        private String _UF2107;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2108 {
            get {
                return _UF2108;
            }
            set {
                ReportPropertyChanging("UF2108");
                // Storing null here is valid because the true flag marks the value as nullable.
                _UF2108 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2108");
            }
        }
        private String _UF2108;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2109 {
            get {
                return _UF2109;
            }
            set {
                ReportPropertyChanging("UF2109");
                _UF2109 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2109");
            }
        }
        private String _UF2109;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<Int32> UF2112 {
            // First nullable Int32 column; HasValue is false until a value is assigned.
            get {
                return _UF2112;
            }
            set {
                ReportPropertyChanging("UF2112");
                // The single-argument overload used for Nullable<Int32> takes no nullability flag,
                // because the nullable type itself carries the null case; both null and any Int32
                // are stored unchanged.
                _UF2112 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2112");
            }
        }
        /// <summary>
        /// Holds null on a new instance; the setter assigns it without comparing the old value.
        /// </summary>
        private Nullable<Int32> _UF2112;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2113 {
            get {
                return _UF2113;
            }
            set {
                ReportPropertyChanging("UF2113");
                _UF2113 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2113");
            }
        }
        private String _UF2113;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2114 {
            get {
                return _UF2114;
            }
            set {
                ReportPropertyChanging("UF2114");
                _UF2114 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2114");
            }
        }
        private String _UF2114;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<DateTime> UF2115 {
            // The DateTime value comes back exactly as stored, including its Kind; neither the
            // getter nor the setter converts time zones.
            get {
                return _UF2115;
            }
            set {
                ReportPropertyChanging("UF2115");
                // SetValidValue passes a Nullable<DateTime> through unchanged here, so this setter
                // applies no range or precision adjustment of its own.
                _UF2115 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2115");
            }
        }
        /// <summary>
        /// Null until assigned, like every other non-key field in this type.
        /// </summary>
        private Nullable<DateTime> _UF2115;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<Int32> UF2116 {
            get {
                return _UF2116;
            }
            set {
                ReportPropertyChanging("UF2116");
                // Works like UF2112: null or any Int32 is stored as given.
                _UF2116 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2116");
            }
        }
        private Nullable<Int32> _UF2116;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2117 {
            get {
                return _UF2117;
            }
            set {
                ReportPropertyChanging("UF2117");
                // Another nullable string; the same notify, store, notify order applies as for
                // UF2067.
                _UF2117 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2117");
            }
        }
        private String _UF2117;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<Int64> UF2118 {
            // First Int64 column; values above Int32.MaxValue, such as 3000000000, are held
            // without loss because both the property and the field are Nullable<Int64>.
            get {
                return _UF2118;
            }
            set {
                ReportPropertyChanging("UF2118");
                // The Nullable<Int64> overload returns its argument unchanged, so null and every
                // Int64 value are accepted.
                _UF2118 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2118");
            }
        }
        /// <summary>
        /// Backing field for UF2118; null on a new instance.
        /// </summary>
        private Nullable<Int64> _UF2118;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2119 {
            get {
                return _UF2119;
            }
            set {
                ReportPropertyChanging("UF2119");
                _UF2119 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2119");
            }
        }
        private String _UF2119;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2120 {
            get {
                return _UF2120;
            }
            set {
                ReportPropertyChanging("UF2120");
                _UF2120 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2120");
            }
        }
        private String _UF2120;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<Int64> UF2121 {
            get {
                return _UF2121;
            }
            set {
                ReportPropertyChanging("UF2121");
                // Same Int64 handling as UF2118.
                _UF2121 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2121");
            }
        }
        private Nullable<Int64> _UF2121;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2122 {
            get {
                return _UF2122;
            }
            set {
                ReportPropertyChanging("UF2122");
                _UF2122 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2122");
            }
        }
        private String _UF2122;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2123 {
            get {
                return _UF2123;
            }
            set {
                ReportPropertyChanging("UF2123");
                _UF2123 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2123");
            }
        }
        private String _UF2123;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<Int64> UF2124 {
            get {
                return _UF2124;
            }
            set {
                ReportPropertyChanging("UF2124");
                // Same Int64 handling as UF2118; the column type differs from its string
                // neighbours only in the overload of SetValidValue used.
                _UF2124 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2124");
            }
        }
        private Nullable<Int64> _UF2124;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2125 {
            get {
                return _UF2125;
            }
            set {
                ReportPropertyChanging("UF2125");
                // String column with null allowed; same pattern as the other string setters.
                _UF2125 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2125");
            }
        }
        private String _UF2125;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2126 {
            get {
                return _UF2126;
            }
            set {
                ReportPropertyChanging("UF2126");
                _UF2126 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2126");
            }
        }
        private String _UF2126;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2127 {
            get {
                return _UF2127;
            }
            set {
                ReportPropertyChanging("UF2127");
                _UF2127 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2127");
            }
        }
        private String _UF2127;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2128 {
            get {
                return _UF2128;
            }
            set {
                ReportPropertyChanging("UF2128");
                _UF2128 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2128");
            }
        }
        private String _UF2128;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2129 {
            get {
                return _UF2129;
            }
            set {
                ReportPropertyChanging("UF2129");
                // Null and empty strings both pass SetValidValue with the true flag and are kept
                // distinct.
                _UF2129 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2129");
            }
        }
        private String _UF2129;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2130 {
            get {
                return _UF2130;
            }
            set {
                ReportPropertyChanging("UF2130");
                _UF2130 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2130");
            }
        }
        private String _UF2130;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2131 {
            get {
                return _UF2131;
            }
            set {
                ReportPropertyChanging("UF2131");
                _UF2131 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2131");
            }
        }
        private String _UF2131;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2132 {
            get {
                return _UF2132;
            }
            set {
                ReportPropertyChanging("UF2132");
                _UF2132 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2132");
            }
        }
        private String _UF2132;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2133 {
            get {
                return _UF2133;
            }
            set {
                ReportPropertyChanging("UF2133");
                // Reassigning an identical string still notifies, since there is no equality
                // guard.
                _UF2133 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2133");
            }
        }
        private String _UF2133;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2134 {
            get {
                return _UF2134;
            }
            set {
                ReportPropertyChanging("UF2134");
                _UF2134 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2134");
            }
        }
        private String _UF2134;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2135 {
            get {
                return _UF2135;
            }
            set {
                ReportPropertyChanging("UF2135");
                _UF2135 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2135");
            }
        }
        private String _UF2135;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2136 {
            get {
                return _UF2136;
            }
            set {
                ReportPropertyChanging("UF2136");
                _UF2136 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2136");
            }
        }
        private String _UF2136;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2137 {
            get {
                return _UF2137;
            }
            set {
                ReportPropertyChanging("UF2137");
                // Same string pattern; the name literal matches the property name, as the change
                // tracker requires.
                _UF2137 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2137");
            }
        }
        private String _UF2137;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2138 {
            get {
                return _UF2138;
            }
            set {
                ReportPropertyChanging("UF2138");
                _UF2138 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2138");
            }
        }
        private String _UF2138;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2140 {
            get {
                return _UF2140;
            }
            set {
                ReportPropertyChanging("UF2140");
                // The numbering of these columns skips values, so the property list is not a
                // contiguous range and must not be generated from one.
                _UF2140 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2140");
            }
        }
        private String _UF2140;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public String UF2141 {
            get {
                return _UF2141;
            }
            set {
                ReportPropertyChanging("UF2141");
                _UF2141 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2141");
            }
        }
        /// <summary>
        /// Last scalar backing field; the navigation members below keep no fields of their own and
        /// store nothing on this object.
        /// </summary>
        private String _UF2141;
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFEdit_5__EditID__6815D5B2", "Edit")]
        public Edit Edit {
            // The getter looks up the relationship end by its full relationship name and the role
            // "Edit" on every call and returns its Value, which is null when no Edit is attached
            // or it has not been loaded; this getter does not load it. XmlIgnore and SoapIgnore
            // keep the related Edit out of XML and SOAP output, while DataMember still includes it
            // for the data contract serializer.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_5__EditID__6815D5B2", "Edit").Value;
            }
            // Assigning through Value lets the relationship manager add or replace the linked
            // Edit, and assigning null clears the link. Setting Edit and then reading
            // EditReference.Value returns the same object, because both use the same relationship
            // name and role.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_5__EditID__6815D5B2", "Edit").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Edit> EditReference {
            // Returns the EntityReference itself rather than its Value, so callers get Load,
            // IsLoaded and EntityKey for the related Edit without materializing it.
            // Browsable(false) hides it from designers and property grids.
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_5__EditID__6815D5B2", "Edit");
            }
            // The setter lets the data contract serializer, which includes this member because of
            // DataMember, hand a deserialized reference back to the entity.
            set {
                // A null value is ignored and the current reference stays as it is; a non-null
                // reference is attached to this entity's relationship manager under the same name
                // and role that Edit uses, so Edit afterwards reads its Value.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_5__EditID__6815D5B2", "Edit", value);
                }
            }
        }
        #endregion
    }
    
    #endregion
    
}
