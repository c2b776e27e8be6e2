/*
 * Holds one row of an Entity Framework entity. The row is keyed by an integer AssetID, carries
 * optional string, integer, long and date-time columns, and links to one Asset entity. Values come
 * in through the factory or the property setters, and every setter runs the same sequence: a
 * partial "Changing" hook, ReportPropertyChanging on the EntityObject base, validation and storage
 * into a private backing field through StructuralObject.SetValidValue, ReportPropertyChanged, then
 * a partial "Changed" hook. Those notifications are how a tracking ObjectContext and
 * PropertyChanged listeners see each write, so the order must be kept. The Asset link is held in
 * the base class's RelationshipManager, not in a field of this class.
 */
using System;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// There are no comments for UFAsset_5 in the schema.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFAsset_5")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class UFAsset_5 : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UFAsset_5 object.
        /// </summary>
        /// <param name="assetID">Initial value of the AssetID property.</param>
        public static UFAsset_5 CreateUFAsset_5(global::System.Int32 assetID)
        {
            // A fresh instance has every column at its type default: AssetID is 0, and every
            // string and nullable column is null.
            UFAsset_5 ufAsset_5 = new UFAsset_5();
            // This assignment goes through the AssetID setter, so the hooks and notifications
            // fire. If assetID is 0, the setter's equality guard skips all of them because the
            // field is already 0.
            ufAsset_5.AssetID = assetID;
            // The object is returned without being added to any context here, so it is only
            // persisted once a caller adds or attaches it.
            return ufAsset_5;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property AssetID in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 AssetID
        {
            // AssetID is the entity key (EntityKeyProperty=true) and non-nullable, so this getter
            // always yields a number, which is 0 until one is assigned.
            get
            {
                return _AssetID;
            }
            set
            {
                // Unlike the nullable columns below, the key setter returns early when the value
                // is unchanged. Setting 7 over 7 runs no hooks, raises no events and does not mark
                // the entity modified.
                if (_AssetID != value)
                {
                    // This runs before any state changes, so an implementation in another part of
                    // this partial class sees the old key in _AssetID and the new one in the
                    // argument. If no part implements it, the call does nothing.
                    OnAssetIDChanging(value);
                    // This must precede the field write so the base class can take note of the
                    // value that is about to be replaced before it is overwritten.
                    ReportPropertyChanging("AssetID");
                    // For a non-nullable value type there is nothing for SetValidValue to reject,
                    // so the value is stored as given.
                    _AssetID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // The string must match the property name exactly, because the change tracker
                    // and PropertyChanged subscribers identify the member by it.
                    ReportPropertyChanged("AssetID");
                    // This runs last, so hook code sees the stored value and the entity already
                    // reported as changed.
                    OnAssetIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the key. In this class it is written only inside the setter, which
        /// keeps every key change reported.
        /// </summary>
        private global::System.Int32 _AssetID;
        /// <summary>
        /// These are optional extension points: another part of this partial class may implement
        /// them. Because Changing runs before anything is stored, throwing from it leaves the field
        /// untouched.
        /// </summary>
        partial void OnAssetIDChanging(global::System.Int32 value);
        partial void OnAssetIDChanged();
    
        /// <summary>
        /// There are no comments for Property UF2067 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2067
        {
            // Returns null when the column has no value or nothing has been assigned or loaded
            // yet.
            get
            {
                return _UF2067;
            }
            set
            {
                // Nullable column setters have no equality guard. Assigning "x" over "x" still
                // runs both hooks, raises both notifications and reports the property as changed.
                OnUF2067Changing(value);
                ReportPropertyChanging("UF2067");
                // The second argument true lets null through SetValidValue. Compare Value in
                // UFComboFieldValue, which passes false for its non-nullable key column.
                _UF2067 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2067");
                OnUF2067Changed();
            }
        }
        /// <summary>
        /// Holds the current string, where null means the column is empty.
        /// </summary>
        private global::System.String _UF2067;
        partial void OnUF2067Changing(global::System.String value);
        partial void OnUF2067Changed();
    
        /// <summary>
        /// There are no comments for Property UF2072 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2072
        {
            // Returns the stored reference as is, with no copying or trimming.
            get
            {
                return _UF2072;
            }
            set
            {
                // Receives the incoming value while _UF2072 still holds the old one, so a hook can
                // compare the two; it runs even when they are equal.
                OnUF2072Changing(value);
                ReportPropertyChanging("UF2072");
                _UF2072 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2072");
                OnUF2072Changed();
            }
        }
        /// <summary>
        /// Starts as null, so a new entity reports this column as empty until it is set.
        /// </summary>
        private global::System.String _UF2072;
        partial void OnUF2072Changing(global::System.String value);
        partial void OnUF2072Changed();
    
        /// <summary>
        /// There are no comments for Property UF2078 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2078
        {
            // Reads the backing field directly, so reading never raises notifications.
            get
            {
                return _UF2078;
            }
            set
            {
                // The changing and changed notifications bracket the store below, so a listener
                // reacting to the changing notification still reads the old value of UF2078.
                OnUF2078Changing(value);
                ReportPropertyChanging("UF2078");
                _UF2078 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                // This name and the one passed to ReportPropertyChanging must both stay equal to
                // the property name.
                ReportPropertyChanged("UF2078");
                OnUF2078Changed();
            }
        }
        /// <summary>
        /// Null until assigned or materialized from a query result.
        /// </summary>
        private global::System.String _UF2078;
        partial void OnUF2078Changing(global::System.String value);
        partial void OnUF2078Changed();
    
        /// <summary>
        /// There are no comments for Property UF2083 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2083
        {
            // The getter has no side effects and can be read any number of times.
            get
            {
                return _UF2083;
            }
            set
            {
                // Null is accepted at every step: the hook receives null, SetValidValue(null,
                // true) returns null, and the column is stored as empty.
                OnUF2083Changing(value);
                ReportPropertyChanging("UF2083");
                _UF2083 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2083");
                OnUF2083Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2083, changed only by its setter in this class.
        /// </summary>
        private global::System.String _UF2083;
        partial void OnUF2083Changing(global::System.String value);
        partial void OnUF2083Changed();
    
        /// <summary>
        /// There are no comments for Property UF2089 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2089
        {
            // Returns whatever the last setter call stored, null included.
            get
            {
                return _UF2089;
            }
            set
            {
                // An empty string and null are different values here. Both pass validation and are
                // stored as given.
                OnUF2089Changing(value);
                ReportPropertyChanging("UF2089");
                _UF2089 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2089");
                OnUF2089Changed();
            }
        }
        /// <summary>
        /// Private, so outside code can only change it through the reporting setter.
        /// </summary>
        private global::System.String _UF2089;
        partial void OnUF2089Changing(global::System.String value);
        partial void OnUF2089Changed();
    
        /// <summary>
        /// There are no comments for Property UF2094 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2094
        {
            // Plain read of the backing field.
            get
            {
                return _UF2094;
            }
            set
            {
                // An exception thrown from an implemented hook stops the setter before change
                // tracking is told anything, and the value stays as it was.
                OnUF2094Changing(value);
                ReportPropertyChanging("UF2094");
                _UF2094 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2094");
                OnUF2094Changed();
            }
        }
        /// <summary>
        /// Holds the current UF2094 value, or null.
        /// </summary>
        private global::System.String _UF2094;
        partial void OnUF2094Changing(global::System.String value);
        partial void OnUF2094Changed();
    
        /// <summary>
        /// There are no comments for Property UF2101 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2101
        {
            // Returns the field without any conversion.
            get
            {
                return _UF2101;
            }
            set
            {
                // The same hook, notify, validate, store, notify, hook order as the other nullable
                // string columns applies. Moving the store ahead of ReportPropertyChanging would
                // hide the previous value from tracking.
                OnUF2101Changing(value);
                ReportPropertyChanging("UF2101");
                _UF2101 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2101");
                OnUF2101Changed();
            }
        }
        /// <summary>
        /// Null by default.
        /// </summary>
        private global::System.String _UF2101;
        partial void OnUF2101Changing(global::System.String value);
        partial void OnUF2101Changed();
    
        /// <summary>
        /// There are no comments for Property UF2102 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2102
        {
            // Reads the stored string, which may be null.
            get
            {
                return _UF2102;
            }
            set
            {
                // There is no early return, so repeated assignments of the same string each
                // produce a full pair of notifications.
                OnUF2102Changing(value);
                ReportPropertyChanging("UF2102");
                _UF2102 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2102");
                OnUF2102Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2102.
        /// </summary>
        private global::System.String _UF2102;
        partial void OnUF2102Changing(global::System.String value);
        partial void OnUF2102Changed();
    
        /// <summary>
        /// There are no comments for Property UF2103 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2103
        {
            // Reads _UF2103 directly.
            get
            {
                return _UF2103;
            }
            set
            {
                // The hook receives the proposed value before validation, so it also sees values
                // that SetValidValue would reject; with true passed, though, no string is
                // rejected.
                OnUF2103Changing(value);
                ReportPropertyChanging("UF2103");
                _UF2103 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2103");
                OnUF2103Changed();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.String _UF2103;
        partial void OnUF2103Changing(global::System.String value);
        partial void OnUF2103Changed();
    
        /// <summary>
        /// There are no comments for Property UF2107 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2107
        {
            // Returns the current string or null.
            get
            {
                return _UF2107;
            }
            set
            {
                // The setter follows the standard order; only the property name string and the
                // hooks differ from its neighbours.
                OnUF2107Changing(value);
                ReportPropertyChanging("UF2107");
                _UF2107 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2107");
                OnUF2107Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2107.
        /// </summary>
        private global::System.String _UF2107;
        partial void OnUF2107Changing(global::System.String value);
        partial void OnUF2107Changed();
    
        /// <summary>
        /// There are no comments for Property UF2108 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2108
        {
            // Simple read with no tracking side effects.
            get
            {
                return _UF2108;
            }
            set
            {
                // Setting this through object initializers or a loop still calls the hooks once
                // per assignment.
                OnUF2108Changing(value);
                ReportPropertyChanging("UF2108");
                _UF2108 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2108");
                OnUF2108Changed();
            }
        }
        /// <summary>
        /// Holds the current value of UF2108.
        /// </summary>
        private global::System.String _UF2108;
        partial void OnUF2108Changing(global::System.String value);
        partial void OnUF2108Changed();
    
        /// <summary>
        /// There are no comments for Property UF2109 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2109
        {
            // Returns the field unchanged.
            get
            {
                return _UF2109;
            }
            set
            {
                // The setter runs in full even when the entity is not attached to any context. In
                // that case the notifications reach only PropertyChanged subscribers.
                OnUF2109Changing(value);
                ReportPropertyChanging("UF2109");
                _UF2109 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2109");
                OnUF2109Changed();
            }
        }
        /// <summary>
        /// Null means the column has no value.
        /// </summary>
        private global::System.String _UF2109;
        partial void OnUF2109Changing(global::System.String value);
        partial void OnUF2109Changed();
    
        /// <summary>
        /// There are no comments for Property UF2112 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2112
        {
            // Returns a Nullable<Int32>, so callers must check HasValue before reading Value or
            // get an InvalidOperationException on a missing value.
            get
            {
                return _UF2112;
            }
            set
            {
                // This nullable integer column has no equality guard either: setting 5 over 5
                // still reports a change.
                OnUF2112Changing(value);
                ReportPropertyChanging("UF2112");
                // This is the nullable value-type overload of SetValidValue with no nullability
                // flag, so null is accepted and stored as an empty value.
                _UF2112 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2112");
                OnUF2112Changed();
            }
        }
        /// <summary>
        /// Defaults to null rather than 0, so "unset" and zero stay distinguishable.
        /// </summary>
        private Nullable<global::System.Int32> _UF2112;
        partial void OnUF2112Changing(Nullable<global::System.Int32> value);
        partial void OnUF2112Changed();
    
        /// <summary>
        /// There are no comments for Property UF2113 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2113
        {
            // Reads the stored string.
            get
            {
                return _UF2113;
            }
            set
            {
                // As with the other string columns, both null and any string length pass through
                // the setter.
                OnUF2113Changing(value);
                ReportPropertyChanging("UF2113");
                _UF2113 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2113");
                OnUF2113Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2113.
        /// </summary>
        private global::System.String _UF2113;
        partial void OnUF2113Changing(global::System.String value);
        partial void OnUF2113Changed();
    
        /// <summary>
        /// There are no comments for Property UF2114 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2114
        {
            // Returns the current value or null.
            get
            {
                return _UF2114;
            }
            set
            {
                // The hook sees the new value while the old one is still in _UF2114.
                OnUF2114Changing(value);
                ReportPropertyChanging("UF2114");
                _UF2114 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2114");
                OnUF2114Changed();
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.String _UF2114;
        partial void OnUF2114Changing(global::System.String value);
        partial void OnUF2114Changed();
    
        /// <summary>
        /// There are no comments for Property UF2115 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2115
        {
            // Returns a Nullable<DateTime>; null means no date has been stored.
            get
            {
                return _UF2115;
            }
            set
            {
                // There is no equality guard, so re-assigning the same date and time still reports
                // a change.
                OnUF2115Changing(value);
                ReportPropertyChanging("UF2115");
                // The nullable overload accepts null, and a non-null date is kept as given by this
                // setter.
                _UF2115 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2115");
                OnUF2115Changed();
            }
        }
        /// <summary>
        /// Starts as null, not DateTime.MinValue, so an unset date is not mistaken for a real one.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2115;
        partial void OnUF2115Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2115Changed();
    
        /// <summary>
        /// There are no comments for Property UF2116 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2116
        {
            // Returns a nullable integer; null means no value.
            get
            {
                return _UF2116;
            }
            set
            {
                // Same unguarded sequence as UF2112.
                OnUF2116Changing(value);
                ReportPropertyChanging("UF2116");
                // Null passes validation unchanged.
                _UF2116 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2116");
                OnUF2116Changed();
            }
        }
        /// <summary>
        /// Null by default.
        /// </summary>
        private Nullable<global::System.Int32> _UF2116;
        partial void OnUF2116Changing(Nullable<global::System.Int32> value);
        partial void OnUF2116Changed();
    
        /// <summary>
        /// There are no comments for Property UF2117 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2117
        {
            // Reads the stored string.
            get
            {
                return _UF2117;
            }
            set
            {
                // The Changing hook runs before any notification, so it is the place to reject a
                // value without the tracker having heard of it.
                OnUF2117Changing(value);
                ReportPropertyChanging("UF2117");
                _UF2117 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2117");
                OnUF2117Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2117.
        /// </summary>
        private global::System.String _UF2117;
        partial void OnUF2117Changing(global::System.String value);
        partial void OnUF2117Changed();
    
        /// <summary>
        /// There are no comments for Property UF2118 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2118
        {
            // Returns a Nullable<Int64>, which holds values beyond the Int32 range: 3000000000
            // fits here but would not fit in UF2112.
            get
            {
                return _UF2118;
            }
            set
            {
                // Unguarded, like the other nullable columns.
                OnUF2118Changing(value);
                ReportPropertyChanging("UF2118");
                // Null is accepted, and any 64-bit value passes unchanged.
                _UF2118 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2118");
                OnUF2118Changed();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private Nullable<global::System.Int64> _UF2118;
        partial void OnUF2118Changing(Nullable<global::System.Int64> value);
        partial void OnUF2118Changed();
    
        /// <summary>
        /// There are no comments for Property UF2119 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2119
        {
            // Returns the current string or null.
            get
            {
                return _UF2119;
            }
            set
            {
                // The order is fixed: hook, report changing, store, report changed, hook.
                OnUF2119Changing(value);
                ReportPropertyChanging("UF2119");
                _UF2119 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2119");
                OnUF2119Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2119.
        /// </summary>
        private global::System.String _UF2119;
        partial void OnUF2119Changing(global::System.String value);
        partial void OnUF2119Changed();
    
        /// <summary>
        /// There are no comments for Property UF2120 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2120
        {
            // Plain read of _UF2120.
            get
            {
                return _UF2120;
            }
            set
            {
                // Each assignment, repeated or not, produces notifications.
                OnUF2120Changing(value);
                ReportPropertyChanging("UF2120");
                _UF2120 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2120");
                OnUF2120Changed();
            }
        }
        /// <summary>
        /// Null means the column is empty.
        /// </summary>
        private global::System.String _UF2120;
        partial void OnUF2120Changing(global::System.String value);
        partial void OnUF2120Changed();
    
        /// <summary>
        /// There are no comments for Property UF2121 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2121
        {
            // Returns a nullable 64-bit value.
            get
            {
                return _UF2121;
            }
            set
            {
                // As with UF2118, the hook sees the proposed value first.
                OnUF2121Changing(value);
                ReportPropertyChanging("UF2121");
                // Null and every long value pass through unchanged.
                _UF2121 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2121");
                OnUF2121Changed();
            }
        }
        /// <summary>
        /// Null by default, distinguishing "unset" from 0.
        /// </summary>
        private Nullable<global::System.Int64> _UF2121;
        partial void OnUF2121Changing(Nullable<global::System.Int64> value);
        partial void OnUF2121Changed();
    
        /// <summary>
        /// There are no comments for Property UF2122 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2122
        {
            // Reads the stored string.
            get
            {
                return _UF2122;
            }
            set
            {
                // The setter follows the shared pattern without any extra checks.
                OnUF2122Changing(value);
                ReportPropertyChanging("UF2122");
                _UF2122 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2122");
                OnUF2122Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2122.
        /// </summary>
        private global::System.String _UF2122;
        partial void OnUF2122Changing(global::System.String value);
        partial void OnUF2122Changed();
    
        /// <summary>
        /// There are no comments for Property UF2123 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2123
        {
            // Returns the field directly.
            get
            {
                return _UF2123;
            }
            set
            {
                // A hook implementation could normalize input only by throwing or by acting in the
                // Changed hook, since Changing cannot replace the value being stored.
                OnUF2123Changing(value);
                ReportPropertyChanging("UF2123");
                _UF2123 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2123");
                OnUF2123Changed();
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.String _UF2123;
        partial void OnUF2123Changing(global::System.String value);
        partial void OnUF2123Changed();
    
        /// <summary>
        /// There are no comments for Property UF2124 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2124
        {
            // Returns a Nullable<Int64>.
            get
            {
                return _UF2124;
            }
            set
            {
                // Unguarded, so equal values are still reported as changes.
                OnUF2124Changing(value);
                ReportPropertyChanging("UF2124");
                // Null is accepted.
                _UF2124 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2124");
                OnUF2124Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2124, null by default.
        /// </summary>
        private Nullable<global::System.Int64> _UF2124;
        partial void OnUF2124Changing(Nullable<global::System.Int64> value);
        partial void OnUF2124Changed();
    
        /// <summary>
        /// There are no comments for Property UF2125 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2125
        {
            // Reads the stored string, which may be null.
            get
            {
                return _UF2125;
            }
            set
            {
                // The same five-step order as every other nullable column.
                OnUF2125Changing(value);
                ReportPropertyChanging("UF2125");
                _UF2125 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2125");
                OnUF2125Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2125.
        /// </summary>
        private global::System.String _UF2125;
        partial void OnUF2125Changing(global::System.String value);
        partial void OnUF2125Changed();
    
        /// <summary>
        /// There are no comments for Property UF2126 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2126
        {
            // Plain getter with no side effects.
            get
            {
                return _UF2126;
            }
            set
            {
                // The hook gets the raw incoming value.
                OnUF2126Changing(value);
                ReportPropertyChanging("UF2126");
                _UF2126 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2126");
                OnUF2126Changed();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.String _UF2126;
        partial void OnUF2126Changing(global::System.String value);
        partial void OnUF2126Changed();
    
        /// <summary>
        /// There are no comments for Property UF2127 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2127
        {
            // Returns the current string.
            get
            {
                return _UF2127;
            }
            set
            {
                // Both notifications name UF2127, so renaming the property requires updating these
                // strings as well.
                OnUF2127Changing(value);
                ReportPropertyChanging("UF2127");
                _UF2127 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2127");
                OnUF2127Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2127.
        /// </summary>
        private global::System.String _UF2127;
        partial void OnUF2127Changing(global::System.String value);
        partial void OnUF2127Changed();
    
        /// <summary>
        /// There are no comments for Property UF2128 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2128
        {
            // Reads _UF2128 directly.
            get
            {
                return _UF2128;
            }
            set
            {
                // No guard: the change is reported even for an identical value.
                OnUF2128Changing(value);
                ReportPropertyChanging("UF2128");
                _UF2128 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2128");
                OnUF2128Changed();
            }
        }
        /// <summary>
        /// Null means empty.
        /// </summary>
        private global::System.String _UF2128;
        partial void OnUF2128Changing(global::System.String value);
        partial void OnUF2128Changed();
    
        /// <summary>
        /// There are no comments for Property UF2129 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2129
        {
            // Returns the stored value or null.
            get
            {
                return _UF2129;
            }
            set
            {
                // The Changing hook can veto by throwing before tracking is involved.
                OnUF2129Changing(value);
                ReportPropertyChanging("UF2129");
                _UF2129 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2129");
                OnUF2129Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2129.
        /// </summary>
        private global::System.String _UF2129;
        partial void OnUF2129Changing(global::System.String value);
        partial void OnUF2129Changed();
    
        /// <summary>
        /// There are no comments for Property UF2130 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2130
        {
            // Plain read.
            get
            {
                return _UF2130;
            }
            set
            {
                // Standard unguarded setter order.
                OnUF2130Changing(value);
                ReportPropertyChanging("UF2130");
                _UF2130 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2130");
                OnUF2130Changed();
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.String _UF2130;
        partial void OnUF2130Changing(global::System.String value);
        partial void OnUF2130Changed();
    
        /// <summary>
        /// There are no comments for Property UF2131 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2131
        {
            // Returns the current string.
            get
            {
                return _UF2131;
            }
            set
            {
                // The hook sees the old value in _UF2131 and the new one in its argument.
                OnUF2131Changing(value);
                ReportPropertyChanging("UF2131");
                _UF2131 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2131");
                OnUF2131Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2131.
        /// </summary>
        private global::System.String _UF2131;
        partial void OnUF2131Changing(global::System.String value);
        partial void OnUF2131Changed();
    
        /// <summary>
        /// There are no comments for Property UF2132 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2132
        {
            // Reads the field with no conversion.
            get
            {
                return _UF2132;
            }
            set
            {
                // Every call notifies, including repeats.
                OnUF2132Changing(value);
                ReportPropertyChanging("UF2132");
                _UF2132 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2132");
                OnUF2132Changed();
            }
        }
        /// <summary>
        /// Null by default.
        /// </summary>
        private global::System.String _UF2132;
        partial void OnUF2132Changing(global::System.String value);
        partial void OnUF2132Changed();
    
        /// <summary>
        /// There are no comments for Property UF2133 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2133
        {
            // Returns the stored string or null.
            get
            {
                return _UF2133;
            }
            set
            {
                // The same sequence as the neighbouring string columns.
                OnUF2133Changing(value);
                ReportPropertyChanging("UF2133");
                _UF2133 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2133");
                OnUF2133Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2133.
        /// </summary>
        private global::System.String _UF2133;
        partial void OnUF2133Changing(global::System.String value);
        partial void OnUF2133Changed();
    
        /// <summary>
        /// There are no comments for Property UF2134 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2134
        {
            // Plain getter.
            get
            {
                return _UF2134;
            }
            set
            {
                // Null and empty strings are both accepted here.
                OnUF2134Changing(value);
                ReportPropertyChanging("UF2134");
                _UF2134 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2134");
                OnUF2134Changed();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.String _UF2134;
        partial void OnUF2134Changing(global::System.String value);
        partial void OnUF2134Changed();
    
        /// <summary>
        /// There are no comments for Property UF2135 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2135
        {
            // Reads _UF2135.
            get
            {
                return _UF2135;
            }
            set
            {
                // Unguarded setter; the order of the steps must be kept.
                OnUF2135Changing(value);
                ReportPropertyChanging("UF2135");
                _UF2135 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2135");
                OnUF2135Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2135.
        /// </summary>
        private global::System.String _UF2135;
        partial void OnUF2135Changing(global::System.String value);
        partial void OnUF2135Changed();
    
        /// <summary>
        /// There are no comments for Property UF2136 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2136
        {
            // Returns the current value.
            get
            {
                return _UF2136;
            }
            set
            {
                // The hook runs before the change is reported.
                OnUF2136Changing(value);
                ReportPropertyChanging("UF2136");
                _UF2136 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2136");
                OnUF2136Changed();
            }
        }
        /// <summary>
        /// Null means the column is empty.
        /// </summary>
        private global::System.String _UF2136;
        partial void OnUF2136Changing(global::System.String value);
        partial void OnUF2136Changed();
    
        /// <summary>
        /// There are no comments for Property UF2137 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2137
        {
            // Plain read of the backing field.
            get
            {
                return _UF2137;
            }
            set
            {
                // Repeated equal assignments are still reported.
                OnUF2137Changing(value);
                ReportPropertyChanging("UF2137");
                _UF2137 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2137");
                OnUF2137Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2137.
        /// </summary>
        private global::System.String _UF2137;
        partial void OnUF2137Changing(global::System.String value);
        partial void OnUF2137Changed();
    
        /// <summary>
        /// There are no comments for Property UF2138 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2138
        {
            // Returns the stored string.
            get
            {
                return _UF2138;
            }
            set
            {
                // Standard order: hook, notify, store, notify, hook.
                OnUF2138Changing(value);
                ReportPropertyChanging("UF2138");
                _UF2138 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2138");
                OnUF2138Changed();
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.String _UF2138;
        partial void OnUF2138Changing(global::System.String value);
        partial void OnUF2138Changed();
    
        /// <summary>
        /// There are no comments for Property UF2140 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2140
        {
            // Reads _UF2140 directly.
            get
            {
                return _UF2140;
            }
            set
            {
                // The hook receives the new value first.
                OnUF2140Changing(value);
                ReportPropertyChanging("UF2140");
                _UF2140 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2140");
                OnUF2140Changed();
            }
        }
        /// <summary>
        /// Backing field for UF2140.
        /// </summary>
        private global::System.String _UF2140;
        partial void OnUF2140Changing(global::System.String value);
        partial void OnUF2140Changed();
    
        /// <summary>
        /// There are no comments for Property UF2141 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2141
        {
            // Returns the current string or null.
            get
            {
                return _UF2141;
            }
            set
            {
                // This last scalar column uses the same unguarded, null-accepting setter as the
                // other string columns.
                OnUF2141Changing(value);
                ReportPropertyChanging("UF2141");
                _UF2141 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2141");
                OnUF2141Changed();
            }
        }
        /// <summary>
        /// Null by default.
        /// </summary>
        private global::System.String _UF2141;
        partial void OnUF2141Changing(global::System.String value);
        partial void OnUF2141Changed();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for Asset in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFAsset_5__Asset__5503013E", "Asset")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Asset Asset
        {
            // Reads the Asset at the other end of the named relationship through the base class's
            // RelationshipManager. The relationship and role strings must match the model's
            // association exactly.
            get
            {
                // Value is null when the reference currently holds no Asset, for example before it
                // has been loaded or assigned.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_5__Asset__5503013E", "Asset").Value;
            }
            // Assigning an Asset records the link in the relationship manager, and assigning null
            // removes it. No AssetID-style foreign key field in this class is touched.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_5__Asset__5503013E", "Asset").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for Asset in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Asset> AssetReference
        {
            // Exposes the EntityReference itself so callers can load it or inspect it. It uses the
            // same relationship and role strings as Asset and so refers to the same link.
            get
            {
                // Returns the reference object rather than the related Asset.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_5__Asset__5503013E", "Asset");
            }
            // Because this property is a DataMember, a serializer can assign it when rebuilding
            // the entity.
            set
            {
                // A null assignment is ignored and the existing reference is left in place; only a
                // non-null reference is installed through InitializeRelatedReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Asset>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFAsset_5__Asset__5503013E", "Asset", value);
                }
            }
        }

        #endregion
    }
}
