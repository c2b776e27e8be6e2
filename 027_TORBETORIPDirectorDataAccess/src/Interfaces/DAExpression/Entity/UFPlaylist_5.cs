/*
 * Represents one row of an Entity Framework entity whose properties are tracked by an
 * ObjectContext. The row has a required integer key, a run of optional string, integer, long and
 * date columns, and one reference to an IpdBasedPlaylist. Callers create an instance through the
 * factory, or obtain one from a query, and then read and assign properties. Each scalar setter
 * wraps its field write between ReportPropertyChanging and ReportPropertyChanged, so the tracker
 * can take the original value and then mark the column modified. Both navigation properties keep
 * no local state and pass every call to the entity's RelationshipManager under one relationship
 * name and role.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFPlaylist_5")]
    public class UFPlaylist_5 : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new UFPlaylist_5 object.
        /// </summary>
        /// <param name="ipdBasedPlaylistID">Initial value of the IpdBasedPlaylistID property.</param>
        public static UFPlaylist_5 CreateUFPlaylist_5(global::System.Int32 ipdBasedPlaylistID)
        {
            // The implicit constructor leaves every optional column null and the key at 0, so the
            // factory only has to put a key in place before handing the object out.
            UFPlaylist_5 uFPlaylist_5 = new UFPlaylist_5();
            // Going through the property rather than the field runs the key setter. On a fresh
            // object (key 0), an ID of 7 raises both change events, while an ID of 0 is skipped by
            // the equality check and the field stays 0.
            uFPlaylist_5.IpdBasedPlaylistID = ipdBasedPlaylistID;
            // The returned object is detached and its IpdBasedPlaylist reference is empty until a
            // caller adds or attaches it and sets the relationship.
            return uFPlaylist_5;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 IpdBasedPlaylistID
        {
            // Returns the backing field directly without asking the change tracker, so it shows
            // the last assignment even before SaveChanges.
            get
            {
                return _IpdBasedPlaylistID;
            }
            // This is the only setter in the class that compares before writing. Entity Framework
            // rejects key changes on an entity it tracks outside the Added state, so assigning the
            // same ID again (7 over 7) never reaches the tracker at all.
            set
            {
                // Uses plain int equality. With the field at 7, a value of 7 does nothing, while a
                // value of 8 runs both notifications around the write.
                if (_IpdBasedPlaylistID != value)
                {
                    // Raised before the field changes, so the tracker can still read the old key
                    // when it records the original value. The literal must match the property name
                    // exactly.
                    ReportPropertyChanging("IpdBasedPlaylistID");
                    // For a non-nullable Int32 there is no null case to reject, so the value is
                    // stored as given. Any int, including 0 and negative numbers, is accepted.
                    _IpdBasedPlaylistID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Runs only after the field holds the new key, so PropertyChanged listeners
                    // that read IpdBasedPlaylistID see the updated value.
                    ReportPropertyChanged("IpdBasedPlaylistID");
                }
            }
        }
        /// <summary>
        /// Key storage, which is 0 until the key setter assigns it. The mapping marks it
        /// EntityKeyProperty=true and not nullable.
        /// </summary>
        private global::System.Int32 _IpdBasedPlaylistID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2067
        {
            // Returns null both when the column was never set and when it holds no value. Every
            // string column in this class is mapped with IsNullable=true, so callers must expect
            // null from each of them.
            get
            {
                return _UF2067;
            }
            // Unlike the key setter, this setter has no equality check. Assigning the current
            // value again still sends both notifications, so the tracker hears about the column
            // even when its content is unchanged.
            set
            {
                // Must run before the field write. If an attached entity holds "a" and receives
                // "b", the tracker records "a" as the original here, and the later Changed call
                // marks UF2067 modified so the next update includes it.
                ReportPropertyChanging("UF2067");
                // The true argument tells SetValidValue that null is allowed, matching
                // IsNullable=true on the attribute. With false, a null assignment would throw a
                // ConstraintException instead.
                _UF2067 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                // The tracker looks this name up in the model, so after renaming the property the
                // literal must change too. A mismatch only shows up at runtime, not when
                // compiling.
                ReportPropertyChanged("UF2067");
            }
        }
        /// <summary>
        /// Beyond the null rule, the client applies no length or format check, so constraints on
        /// the stored column only show up when the row is saved.
        /// </summary>
        private global::System.String _UF2067;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2072
        {
            // Has no side effects and raises no events, so it is safe to call from inside change
            // handlers.
            get
            {
                return _UF2072;
            }
            // Follows the same notify, write, notify order as the other string columns. Swapping
            // the first two steps would let the tracker record the new value as the original.
            set
            {
                ReportPropertyChanging("UF2072");
                _UF2072 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2072");
            }
        }
        /// <summary>
        /// Starts out null, so an entity built by the factory leaves this column empty unless a
        /// caller sets it.
        /// </summary>
        private global::System.String _UF2072;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2078
        {
            // Called from a PropertyChanging handler it still returns the old value, and from a
            // PropertyChanged handler it returns the new one.
            get
            {
                return _UF2078;
            }
            set
            {
                // PropertyChanging subscribers run here, while _UF2078 still holds the previous
                // string.
                ReportPropertyChanging("UF2078");
                _UF2078 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2078");
            }
        }
        private global::System.String _UF2078;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2083
        {
            get
            {
                return _UF2083;
            }
            // An empty string is stored as empty and not turned into null. Only a null reference
            // takes the nullable path in SetValidValue.
            set
            {
                ReportPropertyChanging("UF2083");
                _UF2083 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2083");
            }
        }
        /// <summary>
        /// Holds whatever string was last assigned, or null; nothing in the class resets it.
        /// </summary>
        private global::System.String _UF2083;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2089
        {
            get
            {
                return _UF2089;
            }
            // While the entity is detached, the two notifications only reach event subscribers,
            // because no tracker state exists until the object joins a context.
            set
            {
                ReportPropertyChanging("UF2089");
                _UF2089 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2089");
            }
        }
        /// <summary>
        /// Like every optional field here, it defaults to null until assigned.
        /// </summary>
        private global::System.String _UF2089;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2094
        {
            get
            {
                return _UF2094;
            }
            // The string setters work independently of each other. Setting three columns in a row
            // produces three Changing and Changed pairs, in the order they were assigned.
            set
            {
                ReportPropertyChanging("UF2094");
                _UF2094 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2094");
            }
        }
        /// <summary>
        /// Not read by any other member of this class; it is used only through the UF2094 property.
        /// </summary>
        private global::System.String _UF2094;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2101
        {
            get
            {
                return _UF2101;
            }
            // Setting null on a column that already holds null still runs both notifications,
            // because nothing compares the old and new values.
            set
            {
                ReportPropertyChanging("UF2101");
                _UF2101 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2101");
            }
        }
        /// <summary>
        /// Default null; a tracked entity loaded with a value keeps that value here until the
        /// setter replaces it.
        /// </summary>
        private global::System.String _UF2101;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2102
        {
            // DataMember sits on the property and not on the field, so serialization reads and
            // writes this column through this getter and the setter below.
            get
            {
                return _UF2102;
            }
            // During deserialization through DataContractSerializer this setter runs as well, so
            // the same notifications fire for each member it restores.
            set
            {
                ReportPropertyChanging("UF2102");
                _UF2102 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2102");
            }
        }
        /// <summary>
        /// Receives values only through the UF2102 setter.
        /// </summary>
        private global::System.String _UF2102;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2103
        {
            get
            {
                return _UF2103;
            }
            // Identical in shape to the other optional string setters; any change to the
            // notification pattern should be made in all of them alike.
            set
            {
                ReportPropertyChanging("UF2103");
                _UF2103 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2103");
            }
        }
        /// <summary>
        /// Null when unset, like the other optional strings.
        /// </summary>
        private global::System.String _UF2103;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2107
        {
            get
            {
                return _UF2107;
            }
            // The true flag on the SetValidValue call is what lets null through here without an
            // exception.
            set
            {
                ReportPropertyChanging("UF2107");
                _UF2107 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2107");
            }
        }
        /// <summary>
        /// No validation other than the null rule applies to the value kept here.
        /// </summary>
        private global::System.String _UF2107;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2108
        {
            get
            {
                return _UF2108;
            }
            // Each call produces exactly one Changing and Changed pair, whether or not the value
            // differs.
            set
            {
                ReportPropertyChanging("UF2108");
                _UF2108 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2108");
            }
        }
        /// <summary>
        /// Optional string column; null is a valid stored state.
        /// </summary>
        private global::System.String _UF2108;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2109
        {
            get
            {
                return _UF2109;
            }
            // Same order as the other setters, with the notification name kept equal to the
            // property name.
            set
            {
                ReportPropertyChanging("UF2109");
                _UF2109 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2109");
            }
        }
        /// <summary>
        /// Null until the setter assigns it.
        /// </summary>
        private global::System.String _UF2109;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2112
        {
            // A Nullable<Int32> column, where null means no value. Callers must check HasValue
            // rather than assume 0.
            get
            {
                return _UF2112;
            }
            // Accepts any int, negative values included, as well as null; no range check is made
            // on the client side.
            set
            {
                ReportPropertyChanging("UF2112");
                // The Nullable overload of SetValidValue takes no nullability flag, because the
                // type itself allows null.
                _UF2112 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2112");
            }
        }
        /// <summary>
        /// HasValue is false until the setter assigns a number.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _UF2112;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2113
        {
            // Like the other string columns, this can return null.
            get
            {
                return _UF2113;
            }
            set
            {
                // Runs while _UF2113 still holds the old string, so the tracker can record it as
                // the original.
                ReportPropertyChanging("UF2113");
                _UF2113 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2113");
            }
        }
        private global::System.String _UF2113;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2114
        {
            // Returns the field with no lookup or conversion.
            get
            {
                return _UF2114;
            }
            set
            {
                // The name passed here must match both the property and the scalar property in the
                // model.
                ReportPropertyChanging("UF2114");
                _UF2114 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2114");
            }
        }
        private global::System.String _UF2114;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2115
        {
            // Nullable DateTime column; it returns null when no date has been set.
            get
            {
                return _UF2115;
            }
            // The value is stored as given, with no change to its Kind or time zone in this
            // setter.
            set
            {
                ReportPropertyChanging("UF2115");
                // Uses the Nullable<DateTime> overload, so null goes through without any flag.
                _UF2115 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2115");
            }
        }
        /// <summary>
        /// Null by default; a factory-built entity has no date here.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF2115;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2116
        {
            get
            {
                return _UF2116;
            }
            // Nullable Int32 like UF2112, under the same null and range rules.
            set
            {
                ReportPropertyChanging("UF2116");
                _UF2116 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2116");
            }
        }
        /// <summary>
        /// Null until assigned; 0 is a real stored value and is different from null.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _UF2116;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2117
        {
            get
            {
                return _UF2117;
            }
            // Optional string setter with the same no-compare behaviour as its neighbours.
            set
            {
                ReportPropertyChanging("UF2117");
                _UF2117 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2117");
            }
        }
        private global::System.String _UF2117;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2118
        {
            // Nullable Int64 column. Values beyond the Int32 range, such as 3000000000, are kept
            // exactly as given.
            get
            {
                return _UF2118;
            }
            set
            {
                ReportPropertyChanging("UF2118");
                // The Nullable<Int64> overload of SetValidValue passes null through, so clearing
                // the column is a plain null assignment.
                _UF2118 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2118");
            }
        }
        /// <summary>
        /// Sized as a long; code that moves it into an int can overflow on large values.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _UF2118;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2119
        {
            get
            {
                return _UF2119;
            }
            // Assigning any string, empty included, marks the column changed on a tracked entity.
            set
            {
                ReportPropertyChanging("UF2119");
                _UF2119 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2119");
            }
        }
        private global::System.String _UF2119;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2120
        {
            get
            {
                return _UF2120;
            }
            // Both notifications use the literal "UF2120", and it must keep matching the property
            // name.
            set
            {
                ReportPropertyChanging("UF2120");
                _UF2120 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2120");
            }
        }
        private global::System.String _UF2120;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2121
        {
            // Another nullable Int64 column, which may return null or any long value.
            get
            {
                return _UF2121;
            }
            // Has no range or sign check, so a negative long is stored as given.
            set
            {
                ReportPropertyChanging("UF2121");
                _UF2121 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2121");
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _UF2121;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2122
        {
            get
            {
                return _UF2122;
            }
            // Optional string; null is allowed through the true flag in the SetValidValue call
            // below.
            set
            {
                ReportPropertyChanging("UF2122");
                _UF2122 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2122");
            }
        }
        private global::System.String _UF2122;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2123
        {
            get
            {
                return _UF2123;
            }
            // Setting the same value twice still produces two notification pairs.
            set
            {
                ReportPropertyChanging("UF2123");
                _UF2123 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2123");
            }
        }
        private global::System.String _UF2123;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2124
        {
            // Nullable Int64 column with the same rules as UF2118 and UF2121.
            get
            {
                return _UF2124;
            }
            set
            {
                ReportPropertyChanging("UF2124");
                _UF2124 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2124");
            }
        }
        /// <summary>
        /// Defaults to null, with no sentinel number standing for the empty case.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _UF2124;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2125
        {
            get
            {
                return _UF2125;
            }
            // The notify, write, notify order shared by every scalar setter here.
            set
            {
                ReportPropertyChanging("UF2125");
                _UF2125 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2125");
            }
        }
        private global::System.String _UF2125;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2126
        {
            get
            {
                return _UF2126;
            }
            // Subscribers to PropertyChanging see the old UF2126 value at this point.
            set
            {
                ReportPropertyChanging("UF2126");
                _UF2126 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2126");
            }
        }
        private global::System.String _UF2126;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2127
        {
            get
            {
                return _UF2127;
            }
            // No equality check here either: unchanged values are still reported.
            set
            {
                ReportPropertyChanging("UF2127");
                _UF2127 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2127");
            }
        }
        private global::System.String _UF2127;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2128
        {
            get
            {
                return _UF2128;
            }
            // Renaming this property means updating both string literals below as well.
            set
            {
                ReportPropertyChanging("UF2128");
                _UF2128 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2128");
            }
        }
        private global::System.String _UF2128;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2129
        {
            get
            {
                return _UF2129;
            }
            // Null is accepted, and an empty string stays empty rather than becoming null.
            set
            {
                ReportPropertyChanging("UF2129");
                _UF2129 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2129");
            }
        }
        private global::System.String _UF2129;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2130
        {
            get
            {
                return _UF2130;
            }
            // Each setter stands alone, and no column depends on another being set first.
            set
            {
                ReportPropertyChanging("UF2130");
                _UF2130 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2130");
            }
        }
        private global::System.String _UF2130;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2131
        {
            get
            {
                return _UF2131;
            }
            // Stores the assigned string after the null check made by SetValidValue.
            set
            {
                ReportPropertyChanging("UF2131");
                _UF2131 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2131");
            }
        }
        private global::System.String _UF2131;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2132
        {
            get
            {
                return _UF2132;
            }
            // Runs the tracker notifications even when the entity is detached, where they only
            // reach event subscribers.
            set
            {
                ReportPropertyChanging("UF2132");
                _UF2132 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2132");
            }
        }
        private global::System.String _UF2132;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2133
        {
            get
            {
                return _UF2133;
            }
            // Same pattern again: Changing, then the validated write, then Changed.
            set
            {
                ReportPropertyChanging("UF2133");
                _UF2133 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2133");
            }
        }
        private global::System.String _UF2133;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2134
        {
            get
            {
                return _UF2134;
            }
            // The tracker marks UF2134 modified at the Changed call that follows the write.
            set
            {
                ReportPropertyChanging("UF2134");
                _UF2134 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2134");
            }
        }
        private global::System.String _UF2134;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2135
        {
            get
            {
                return _UF2135;
            }
            // Optional string column whose null state is valid for both reads and writes.
            set
            {
                ReportPropertyChanging("UF2135");
                _UF2135 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2135");
            }
        }
        private global::System.String _UF2135;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2136
        {
            get
            {
                return _UF2136;
            }
            // The two notifications wrap the write, so handlers never see a half-applied change.
            set
            {
                ReportPropertyChanging("UF2136");
                _UF2136 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2136");
            }
        }
        private global::System.String _UF2136;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2137
        {
            get
            {
                return _UF2137;
            }
            // There is no compare step, so repeated identical assignments each produce
            // notifications.
            set
            {
                ReportPropertyChanging("UF2137");
                _UF2137 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2137");
            }
        }
        private global::System.String _UF2137;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2138
        {
            get
            {
                return _UF2138;
            }
            // The literal names used in the notifications must follow any rename of this property.
            set
            {
                ReportPropertyChanging("UF2138");
                _UF2138 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2138");
            }
        }
        private global::System.String _UF2138;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2140
        {
            get
            {
                return _UF2140;
            }
            // A null or any string is accepted. The class makes no column-level check beyond that.
            set
            {
                ReportPropertyChanging("UF2140");
                _UF2140 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2140");
            }
        }
        private global::System.String _UF2140;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UF2141
        {
            get
            {
                return _UF2141;
            }
            // The last scalar setter, built the same way as the other optional string setters.
            set
            {
                ReportPropertyChanging("UF2141");
                _UF2141 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2141");
            }
        }
        /// <summary>
        /// The last optional field, null until assigned.
        /// </summary>
        private global::System.String _UF2141;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFPlaylis__IpdBa__6074B3EA", "IpdBasedPlaylist")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public IpdBasedPlaylist IpdBasedPlaylist
        {
            // XmlIgnore and SoapIgnore stop XmlSerializer and SOAP formatting from walking into
            // the related playlist, while DataMember still lets DataContractSerializer include it.
            // IsReference=true on the class keeps object identity, so both ends can be serialized
            // without duplication.
            get
            {
                // Asks the RelationshipManager on every call rather than reading a field, so it
                // always reflects the current state of the relationship. Value is null while
                // nothing sits on this end, for example on a factory-built entity. The name and
                // role strings must match the model, or the lookup fails at runtime.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__6074B3EA", "IpdBasedPlaylist").Value;
            }
            // Assigning a playlist sets the related end, and assigning null clears it. Because the
            // end is the one IpdBasedPlaylistReference returns, the change shows up there as well.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__6074B3EA", "IpdBasedPlaylist").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<IpdBasedPlaylist> IpdBasedPlaylistReference
        {
            // Exposes the EntityReference itself, so callers can use Load, IsLoaded or EntityKey
            // without going through Value. Browsable(false) hides it from designer property grids.
            get
            {
                // Uses the same relationship name and role as IpdBasedPlaylist, so both properties
                // work on one and the same related end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__6074B3EA", "IpdBasedPlaylist");
            }
            // Lets a deserializer that has rebuilt an EntityReference hand it back, so that this
            // entity's end is initialized from the incoming reference.
            set
            {
                // A null reference is ignored, so this setter can never clear the relationship.
                // Clearing goes through IpdBasedPlaylist = null instead.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__6074B3EA", "IpdBasedPlaylist", value);
                }
            }
        }

        #endregion

    }
    #endregion
    
}
