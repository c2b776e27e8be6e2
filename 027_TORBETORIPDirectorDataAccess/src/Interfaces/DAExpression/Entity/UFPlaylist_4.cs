/*
 * Holds one UFPlaylist_4 row for Entity Framework's ObjectContext change tracking: an Int32 key, a
 * long run of nullable string, Int32, Int64 and DateTime scalar properties, and a link to a
 * related IpdBasedPlaylist. Instances come from CreateUFPlaylist_4, from the implicit constructor
 * or from the framework when it materializes query results; callers then read and write the
 * properties directly. Every scalar write is bracketed by ReportPropertyChanging and
 * ReportPropertyChanged, in that order, so the EntityObject base and any attached context see each
 * edit. The navigation members keep no fields; both go through this entity's RelationshipManager,
 * keyed by one relationship name and role. The attributes tie each member to the conceptual model
 * and to data-contract, binary and XML serialization.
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
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFPlaylist_4")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UFPlaylist_4 : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UFPlaylist_4 object.
        /// </summary>
        /// <param name="ipdBasedPlaylistID">Initial value of IpdBasedPlaylistID.</param>
        public static UFPlaylist_4 CreateUFPlaylist_4(global::System.Int32 ipdBasedPlaylistID)
        {
            // Uses the implicit parameterless constructor, so every field starts at its default:
            // the key at 0, the string fields at null and the Nullable value-type fields without a
            // value.
            UFPlaylist_4 ufPlaylist_4 = new UFPlaylist_4();
            // Only the key is set, the one scalar declared non-nullable; for example
            // CreateUFPlaylist_4(42) yields IpdBasedPlaylistID 42 with every UF property null.
            // Passing 0 makes the setter's equality check find no difference from the default 0,
            // so nothing is reported, yet the resulting object is the same.
            ufPlaylist_4.IpdBasedPlaylistID = ipdBasedPlaylistID;
            // The new object is returned detached; nothing here adds it to a context, so its edits
            // are tracked only after a caller adds or attaches it.
            return ufPlaylist_4;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IpdBasedPlaylistID
        {
            get
            {
                return _IpdBasedPlaylistID;
            }
            set
            {
                // Unlike every other setter in this class, this one skips both notifications when
                // the new key equals the current one, so writing the same key back reports nothing
                // and leaves the entity's tracked state as it was.
                if (_IpdBasedPlaylistID != value)
                {
                    // Must run before the field changes, while the old key is still in place; the
                    // change tracker can refuse a key change on a tracked entity at this point by
                    // throwing, in which case the assignment below never runs.
                    ReportPropertyChanging("IpdBasedPlaylistID");
                    // The Int32 overload of SetValidValue has no null case to reject, so any int,
                    // including 0 or a negative number, is stored as given.
                    _IpdBasedPlaylistID = StructuralObject.SetValidValue(value);
                    // Raised only after the field holds the new key, so PropertyChanged listeners
                    // that read IpdBasedPlaylistID see the updated value.
                    ReportPropertyChanged("IpdBasedPlaylistID");
                }
            }
        }
        /// <summary>
        /// Backing store for the entity key; EntityKeyProperty=true and IsNullable=false on the
        /// property's attribute are what mark it as the key in the model, and it reads 0 until
        /// assigned.
        /// </summary>
        private global::System.Int32 _IpdBasedPlaylistID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1950
        {
            // Returns the stored string as is; a null result stands for an unset value or a NULL
            // column, and the getter does not tell the two apart.
            get
            {
                return _UF1950;
            }
            set
            {
                // Called unconditionally, without the equality check the key setter has, so
                // assigning the value already held still sends both notifications.
                ReportPropertyChanging("UF1950");
                // The true argument accepts null, matching IsNullable=true on the attribute; a
                // non-null string, including an empty one, is stored unchanged, so "" and null
                // remain distinct values.
                _UF1950 = StructuralObject.SetValidValue(value, true);
                // Names the member by the literal "UF1950"; the literal must match the property
                // name exactly, so renaming the property without updating both literals leaves the
                // notifications pointing at a member that no longer exists.
                ReportPropertyChanged("UF1950");
            }
        }
        /// <summary>
        /// Starts as null and stays null until the setter runs, whether called by user code or by
        /// the framework during materialization.
        /// </summary>
        private global::System.String _UF1950;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1957
        {
            get
            {
                return _UF1957;
            }
            set
            {
                // Runs before the write, so if it throws, the assignment below is skipped and
                // UF1957 keeps its previous value.
                ReportPropertyChanging("UF1957");
                _UF1957 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1957");
            }
        }
        private global::System.String _UF1957;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1972
        {
            get
            {
                return _UF1972;
            }
            set
            {
                // PropertyChanging handlers that read UF1972 during this call still get the old
                // string, because the field is written only on the next line.
                ReportPropertyChanging("UF1972");
                _UF1972 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1972");
            }
        }
        private global::System.String _UF1972;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1973
        {
            get
            {
                return _UF1973;
            }
            set
            {
                ReportPropertyChanging("UF1973");
                _UF1973 = StructuralObject.SetValidValue(value, true);
                // Because this fires after the assignment, a PropertyChanged handler that assigns
                // UF1973 again re-enters this setter and raises another pair of notifications.
                ReportPropertyChanged("UF1973");
            }
        }
        private global::System.String _UF1973;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1974
        {
            get
            {
                return _UF1974;
            }
            set
            {
                ReportPropertyChanging("UF1974");
                // With the flag set, SetValidValue tests the string only for null; it applies no
                // length limit, so the length of a long string is not checked by this setter.
                _UF1974 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1974");
            }
        }
        private global::System.String _UF1974;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1975
        {
            get
            {
                return _UF1975;
            }
            set
            {
                ReportPropertyChanging("UF1975");
                _UF1975 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1975");
            }
        }
        /// <summary>
        /// The class is marked Serializable, so binary serialization copies this private field
        /// directly, without going through the setter or its notifications.
        /// </summary>
        private global::System.String _UF1975;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1976
        {
            get
            {
                return _UF1976;
            }
            // Data-contract deserialization writes UF1976 through this setter, because
            // DataMemberAttribute sits on the property rather than on the field, so restored
            // values raise the notifications too.
            set
            {
                ReportPropertyChanging("UF1976");
                _UF1976 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1976");
            }
        }
        private global::System.String _UF1976;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1977
        {
            // Reading UF1977 makes no call to the change tracker, so reads never alter the
            // entity's tracked state.
            get
            {
                return _UF1977;
            }
            set
            {
                ReportPropertyChanging("UF1977");
                _UF1977 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1977");
            }
        }
        private global::System.String _UF1977;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1978
        {
            get
            {
                return _UF1978;
            }
            set
            {
                ReportPropertyChanging("UF1978");
                _UF1978 = StructuralObject.SetValidValue(value, true);
                // On an entity tracked as Unchanged, the pair of calls around this write moves it
                // to Modified, and SaveChanges then includes UF1978 in the update it sends.
                ReportPropertyChanged("UF1978");
            }
        }
        private global::System.String _UF1978;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1979
        {
            get
            {
                return _UF1979;
            }
            set
            {
                ReportPropertyChanging("UF1979");
                // Whitespace is kept: assigning "  x " stores those four characters, because the
                // nullable-string check neither trims nor otherwise rewrites the value.
                _UF1979 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1979");
            }
        }
        private global::System.String _UF1979;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1980
        {
            get
            {
                return _UF1980;
            }
            set
            {
                ReportPropertyChanging("UF1980");
                _UF1980 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1980");
            }
        }
        /// <summary>
        /// No Name is given on DataMemberAttribute, so the serialized member is named after the
        /// property, UF1980; renaming the property changes the name on the wire as well.
        /// </summary>
        private global::System.String _UF1980;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1981
        {
            get
            {
                return _UF1981;
            }
            set
            {
                // On an entity with no context, this call and the one after the assignment still
                // raise the PropertyChanging and PropertyChanged events, but there is no state
                // entry to mark as modified.
                ReportPropertyChanging("UF1981");
                _UF1981 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1981");
            }
        }
        private global::System.String _UF1981;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1984
        {
            get
            {
                return _UF1984;
            }
            set
            {
                ReportPropertyChanging("UF1984");
                // Strings are immutable, so storing the caller's reference is enough; a later
                // reassignment of the caller's variable does not reach this field.
                _UF1984 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1984");
            }
        }
        private global::System.String _UF1984;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1985
        {
            get
            {
                // A stored null comes back as null; a caller writing UF1985 ?? "" gets an empty
                // string only in its own expression, while the field stays null.
                return _UF1985;
            }
            set
            {
                ReportPropertyChanging("UF1985");
                _UF1985 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1985");
            }
        }
        private global::System.String _UF1985;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1986
        {
            get
            {
                return _UF1986;
            }
            set
            {
                // Each assignment reports only its own member, so setting UF1986 and then UF1987
                // produces two separate Changing/Changed pairs, one per property.
                ReportPropertyChanging("UF1986");
                _UF1986 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1986");
            }
        }
        private global::System.String _UF1986;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1987
        {
            get
            {
                return _UF1987;
            }
            set
            {
                ReportPropertyChanging("UF1987");
                _UF1987 = StructuralObject.SetValidValue(value, true);
                // The literal "UF1987" matches the property name exactly, including case;
                // listeners that filter PropertyChanged by PropertyName compare against this
                // string.
                ReportPropertyChanged("UF1987");
            }
        }
        private global::System.String _UF1987;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1988
        {
            get
            {
                return _UF1988;
            }
            set
            {
                ReportPropertyChanging("UF1988");
                // With isNullable true, assigning null is accepted and reported like any other
                // change; for example, assigning "a" and then null yields two change reports and a
                // final value of null.
                _UF1988 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1988");
            }
        }
        private global::System.String _UF1988;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1992
        {
            get
            {
                return _UF1992;
            }
            set
            {
                ReportPropertyChanging("UF1992");
                _UF1992 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1992");
            }
        }
        /// <summary>
        /// EntityKeyProperty=false on this property's attribute means a tracked entity may change
        /// UF1992 freely, unlike IpdBasedPlaylistID.
        /// </summary>
        private global::System.String _UF1992;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1993
        {
            get
            {
                return _UF1993;
            }
            set
            {
                ReportPropertyChanging("UF1993");
                // The true flag here and IsNullable=true on the attribute state the same rule in
                // two places; they are independent, so changing one does not change the other.
                _UF1993 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1993");
            }
        }
        private global::System.String _UF1993;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1994
        {
            // The getter is not virtual and has no side effects, so data binding may read UF1994
            // repeatedly without affecting the entity.
            get
            {
                return _UF1994;
            }
            set
            {
                ReportPropertyChanging("UF1994");
                _UF1994 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1994");
            }
        }
        private global::System.String _UF1994;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1998
        {
            get
            {
                return _UF1998;
            }
            set
            {
                // This call must precede the write: a tracked entity takes its original value for
                // UF1998 at this point, so reversing the order would record the new string as the
                // original.
                ReportPropertyChanging("UF1998");
                _UF1998 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1998");
            }
        }
        private global::System.String _UF1998;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1999
        {
            get
            {
                return _UF1999;
            }
            set
            {
                ReportPropertyChanging("UF1999");
                _UF1999 = StructuralObject.SetValidValue(value, true);
                // Placed after the assignment so that the event never announces a change while the
                // field still holds the old value.
                ReportPropertyChanged("UF1999");
            }
        }
        private global::System.String _UF1999;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2000
        {
            get
            {
                return _UF2000;
            }
            set
            {
                ReportPropertyChanging("UF2000");
                _UF2000 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2000");
            }
        }
        private global::System.String _UF2000;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2001
        {
            get
            {
                return _UF2001;
            }
            set
            {
                ReportPropertyChanging("UF2001");
                _UF2001 = StructuralObject.SetValidValue(value, true);
                // If a PropertyChanged handler throws here, the new value is already stored,
                // because the assignment has run before this call.
                ReportPropertyChanged("UF2001");
            }
        }
        private global::System.String _UF2001;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2003
        {
            // Nullable<DateTime> lets the property report a NULL column as no value; callers must
            // check HasValue before reading .Value, which throws InvalidOperationException when
            // the property is empty.
            get
            {
                return _UF2003;
            }
            set
            {
                ReportPropertyChanging("UF2003");
                // This overload of SetValidValue takes no nullability flag, because Nullable<T>
                // carries its own empty state; assigning null leaves HasValue false.
                _UF2003 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2003");
            }
        }
        /// <summary>
        /// Declared with the short Nullable&lt;&gt; spelling; it is the same type as the property's
        /// global::System.Nullable&lt;global::System.DateTime&gt;.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2003;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2005
        {
            get
            {
                return _UF2005;
            }
            set
            {
                ReportPropertyChanging("UF2005");
                // Back to the string overload: the extra true argument is what separates these
                // calls from the value-type calls such as the one for UF2003.
                _UF2005 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2005");
            }
        }
        private global::System.String _UF2005;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2006
        {
            get
            {
                return _UF2006;
            }
            set
            {
                // PropertyChanging carries no way to cancel the edit; a handler can stop it only
                // by throwing, which leaves UF2006 unchanged.
                ReportPropertyChanging("UF2006");
                _UF2006 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2006");
            }
        }
        private global::System.String _UF2006;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2007
        {
            get
            {
                return _UF2007;
            }
            set
            {
                ReportPropertyChanging("UF2007");
                // Holds an int or nothing; a long must be cast to fit, and in an unchecked context
                // (int?)3000000000L wraps to -1294967296 before it ever reaches this setter.
                _UF2007 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2007");
            }
        }
        private Nullable<global::System.Int32> _UF2007;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2008
        {
            get
            {
                return _UF2008;
            }
            set
            {
                ReportPropertyChanging("UF2008");
                // A compound update such as UF2008 += 1 reads, adds and writes back through this
                // setter; when UF2008 has no value the lifted addition yields null, so it stays
                // empty while still reporting a change.
                _UF2008 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2008");
            }
        }
        private Nullable<global::System.Int32> _UF2008;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2009
        {
            get
            {
                return _UF2009;
            }
            set
            {
                ReportPropertyChanging("UF2009");
                _UF2009 = StructuralObject.SetValidValue(value, true);
                // Concatenating an unset UF2009 treats null as empty text: "a" + UF2009 gives "a"
                // when UF2009 is null, so such expressions do not reveal whether a value was
                // stored.
                ReportPropertyChanged("UF2009");
            }
        }
        private global::System.String _UF2009;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2010
        {
            get
            {
                return _UF2010;
            }
            set
            {
                ReportPropertyChanging("UF2010");
                _UF2010 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2010");
            }
        }
        /// <summary>
        /// The global:: prefix anchors the type name at the root namespace, so a namespace or class
        /// named System inside this project cannot capture it.
        /// </summary>
        private global::System.String _UF2010;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2011
        {
            get
            {
                return _UF2011;
            }
            set
            {
                ReportPropertyChanging("UF2011");
                // string.IsNullOrEmpty(UF2011) is true both when nothing is stored and when an
                // empty string is stored, merging the two states the setter keeps apart.
                _UF2011 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2011");
            }
        }
        private global::System.String _UF2011;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2012
        {
            get
            {
                return _UF2012;
            }
            set
            {
                ReportPropertyChanging("UF2012");
                // An int converts to long implicitly: assigning 7 stores 7L, and values beyond the
                // Int32 range, such as 5000000000, fit without a cast.
                _UF2012 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2012");
            }
        }
        private Nullable<global::System.Int64> _UF2012;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2013
        {
            get
            {
                return _UF2013;
            }
            set
            {
                ReportPropertyChanging("UF2013");
                // Comparisons on UF2013 are lifted: when it has no value, UF2013 < DateTime.Now is
                // false, and UF2013 == null is true.
                _UF2013 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2013");
            }
        }
        private Nullable<global::System.DateTime> _UF2013;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2014
        {
            get
            {
                // UF2014.GetValueOrDefault() returns 0 when no value is stored, which cannot be
                // told apart from a stored 0; HasValue is what separates the two.
                return _UF2014;
            }
            set
            {
                ReportPropertyChanging("UF2014");
                _UF2014 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2014");
            }
        }
        private Nullable<global::System.Int32> _UF2014;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2015
        {
            get
            {
                return _UF2015;
            }
            set
            {
                // Object initializers such as new UFPlaylist_4 { UF2015 = "x" } also run this
                // setter, so initialization raises the notifications, though with no context
                // attached nothing is tracked.
                ReportPropertyChanging("UF2015");
                _UF2015 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2015");
            }
        }
        private global::System.String _UF2015;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2016
        {
            get
            {
                return _UF2016;
            }
            set
            {
                ReportPropertyChanging("UF2016");
                _UF2016 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2016");
            }
        }
        private global::System.String _UF2016;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2017
        {
            get
            {
                return _UF2017;
            }
            set
            {
                ReportPropertyChanging("UF2017");
                _UF2017 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2017");
            }
        }
        private global::System.String _UF2017;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2018
        {
            get
            {
                return _UF2018;
            }
            set
            {
                ReportPropertyChanging("UF2018");
                // An Int64 computed in an unchecked context can already have wrapped before it
                // gets here; for example long.MaxValue + 1 arrives as long.MinValue and is stored
                // unchanged.
                _UF2018 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2018");
            }
        }
        private Nullable<global::System.Int64> _UF2018;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2019
        {
            get
            {
                return _UF2019;
            }
            set
            {
                ReportPropertyChanging("UF2019");
                // DateTime.MinValue is a real value, not an absent one: assigning it leaves
                // HasValue true, and only null leaves UF2019 empty.
                _UF2019 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2019");
            }
        }
        private Nullable<global::System.DateTime> _UF2019;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2020
        {
            get
            {
                // Comparisons against a number are false for an empty value: when UF2020 holds no
                // value, UF2020 == 0 is false and UF2020 != 0 is true.
                return _UF2020;
            }
            set
            {
                ReportPropertyChanging("UF2020");
                _UF2020 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2020");
            }
        }
        private Nullable<global::System.Int32> _UF2020;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2021
        {
            get
            {
                return _UF2021;
            }
            set
            {
                ReportPropertyChanging("UF2021");
                _UF2021 = StructuralObject.SetValidValue(value, true);
                // Callers must guard against null: UF2021.Length throws NullReferenceException
                // when the property is unset, while UF2021?.Length gives null.
                ReportPropertyChanged("UF2021");
            }
        }
        private global::System.String _UF2021;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2022
        {
            get
            {
                return _UF2022;
            }
            set
            {
                ReportPropertyChanging("UF2022");
                // UF2022 == "abc" compares string contents ordinally and case-sensitively, so a
                // stored "ABC" does not match.
                _UF2022 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2022");
            }
        }
        private global::System.String _UF2022;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2023
        {
            get
            {
                return _UF2023;
            }
            set
            {
                ReportPropertyChanging("UF2023");
                _UF2023 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2023");
            }
        }
        private global::System.String _UF2023;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2024
        {
            get
            {
                return _UF2024;
            }
            set
            {
                ReportPropertyChanging("UF2024");
                // Mixed arithmetic widens: UF2024 + UF2025 is a long? and is null when either side
                // has no value, for example 10 + null gives null.
                _UF2024 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2024");
            }
        }
        private Nullable<global::System.Int64> _UF2024;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2025
        {
            get
            {
                return _UF2025;
            }
            set
            {
                ReportPropertyChanging("UF2025");
                _UF2025 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2025");
            }
        }
        private Nullable<global::System.Int32> _UF2025;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2026
        {
            get
            {
                return _UF2026;
            }
            set
            {
                ReportPropertyChanging("UF2026");
                _UF2026 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2026");
            }
        }
        private global::System.String _UF2026;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2027
        {
            get
            {
                return _UF2027;
            }
            set
            {
                ReportPropertyChanging("UF2027");
                _UF2027 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2027");
            }
        }
        private global::System.String _UF2027;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2028
        {
            get
            {
                return _UF2028;
            }
            set
            {
                ReportPropertyChanging("UF2028");
                _UF2028 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2028");
            }
        }
        private global::System.String _UF2028;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2029
        {
            get
            {
                return _UF2029;
            }
            set
            {
                ReportPropertyChanging("UF2029");
                _UF2029 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2029");
            }
        }
        private Nullable<global::System.Int64> _UF2029;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2030
        {
            get
            {
                // Formatting an empty UF2030 with ToString() yields an empty string rather than
                // throwing, because Nullable<T>.ToString returns "" when HasValue is false.
                return _UF2030;
            }
            set
            {
                ReportPropertyChanging("UF2030");
                _UF2030 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2030");
            }
        }
        private Nullable<global::System.DateTime> _UF2030;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2031
        {
            get
            {
                return _UF2031;
            }
            set
            {
                ReportPropertyChanging("UF2031");
                _UF2031 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2031");
            }
        }
        private Nullable<global::System.Int32> _UF2031;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2032
        {
            get
            {
                return _UF2032;
            }
            set
            {
                ReportPropertyChanging("UF2032");
                // Date arithmetic is lifted too: UF2032 - UF2030 yields a TimeSpan? that is null
                // when either side is empty, and a UF2032 one day later than UF2030 gives a
                // TimeSpan of one day.
                _UF2032 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2032");
            }
        }
        private Nullable<global::System.DateTime> _UF2032;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2033
        {
            get
            {
                return _UF2033;
            }
            set
            {
                ReportPropertyChanging("UF2033");
                _UF2033 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2033");
            }
        }
        private global::System.String _UF2033;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2034
        {
            get
            {
                // The getter hands out the stored reference; because strings are immutable,
                // callers cannot change the stored text through it and must assign a new string.
                return _UF2034;
            }
            set
            {
                ReportPropertyChanging("UF2034");
                _UF2034 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2034");
            }
        }
        private global::System.String _UF2034;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2035
        {
            get
            {
                return _UF2035;
            }
            set
            {
                ReportPropertyChanging("UF2035");
                _UF2035 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2035");
            }
        }
        private global::System.String _UF2035;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2036
        {
            get
            {
                return _UF2036;
            }
            set
            {
                ReportPropertyChanging("UF2036");
                _UF2036 = StructuralObject.SetValidValue(value, true);
                // DataContractSerializer writes UF2036 even when it is null, as a nil element,
                // since DataMemberAttribute here leaves EmitDefaultValue at its default of true.
                ReportPropertyChanged("UF2036");
            }
        }
        private global::System.String _UF2036;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2037
        {
            get
            {
                return _UF2037;
            }
            set
            {
                ReportPropertyChanging("UF2037");
                _UF2037 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2037");
            }
        }
        private Nullable<global::System.Int64> _UF2037;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2038
        {
            get
            {
                return _UF2038;
            }
            set
            {
                ReportPropertyChanging("UF2038");
                _UF2038 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2038");
            }
        }
        private Nullable<global::System.DateTime> _UF2038;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2039
        {
            get
            {
                return _UF2039;
            }
            set
            {
                ReportPropertyChanging("UF2039");
                // An int? converts implicitly to long? but not the other way, so copying UF2037
                // into UF2039 needs an explicit cast that can wrap large values.
                _UF2039 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2039");
            }
        }
        private Nullable<global::System.Int32> _UF2039;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2040
        {
            get
            {
                return _UF2040;
            }
            set
            {
                ReportPropertyChanging("UF2040");
                _UF2040 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2040");
            }
        }
        private global::System.String _UF2040;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2041
        {
            get
            {
                return _UF2041;
            }
            set
            {
                ReportPropertyChanging("UF2041");
                _UF2041 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2041");
            }
        }
        private global::System.String _UF2041;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2042
        {
            get
            {
                return _UF2042;
            }
            set
            {
                ReportPropertyChanging("UF2042");
                _UF2042 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2042");
            }
        }
        private global::System.String _UF2042;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2043
        {
            get
            {
                return _UF2043;
            }
            set
            {
                ReportPropertyChanging("UF2043");
                _UF2043 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2043");
            }
        }
        private global::System.String _UF2043;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2044
        {
            get
            {
                return _UF2044;
            }
            set
            {
                ReportPropertyChanging("UF2044");
                _UF2044 = StructuralObject.SetValidValue(value, true);
                // The field keeps only the current value; undoing an edit means assigning the old
                // string again, which raises another pair of notifications.
                ReportPropertyChanged("UF2044");
            }
        }
        private global::System.String _UF2044;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2045
        {
            get
            {
                return _UF2045;
            }
            set
            {
                ReportPropertyChanging("UF2045");
                _UF2045 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2045");
            }
        }
        private Nullable<global::System.Int64> _UF2045;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2046
        {
            get
            {
                return _UF2046;
            }
            set
            {
                ReportPropertyChanging("UF2046");
                _UF2046 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2046");
            }
        }
        private Nullable<global::System.Int32> _UF2046;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2047
        {
            get
            {
                return _UF2047;
            }
            set
            {
                ReportPropertyChanging("UF2047");
                _UF2047 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2047");
            }
        }
        private global::System.String _UF2047;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2048
        {
            get
            {
                return _UF2048;
            }
            set
            {
                ReportPropertyChanging("UF2048");
                _UF2048 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2048");
            }
        }
        private global::System.String _UF2048;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2049
        {
            get
            {
                return _UF2049;
            }
            set
            {
                ReportPropertyChanging("UF2049");
                _UF2049 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2049");
            }
        }
        private global::System.String _UF2049;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2050
        {
            get
            {
                return _UF2050;
            }
            set
            {
                ReportPropertyChanging("UF2050");
                _UF2050 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2050");
            }
        }
        private global::System.String _UF2050;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2051
        {
            get
            {
                return _UF2051;
            }
            set
            {
                ReportPropertyChanging("UF2051");
                // Two empty values compare equal with ==, since lifted equality treats null ==
                // null as true; for example, two fresh entities report equal UF2051 values.
                _UF2051 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2051");
            }
        }
        private Nullable<global::System.Int64> _UF2051;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2052
        {
            get
            {
                return _UF2052;
            }
            set
            {
                ReportPropertyChanging("UF2052");
                _UF2052 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2052");
            }
        }
        private Nullable<global::System.DateTime> _UF2052;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2053
        {
            get
            {
                // Boxing UF2053 when it has no value yields a null object reference rather than a
                // boxed Nullable, so code receiving it as object sees plain null.
                return _UF2053;
            }
            set
            {
                ReportPropertyChanging("UF2053");
                _UF2053 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2053");
            }
        }
        private Nullable<global::System.Int32> _UF2053;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2054
        {
            get
            {
                return _UF2054;
            }
            set
            {
                ReportPropertyChanging("UF2054");
                _UF2054 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2054");
            }
        }
        private global::System.String _UF2054;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2055
        {
            get
            {
                return _UF2055;
            }
            // Copying UF2055 from another UFPlaylist_4 copies the string reference and reports the
            // change only on the entity being written to.
            set
            {
                ReportPropertyChanging("UF2055");
                _UF2055 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2055");
            }
        }
        private global::System.String _UF2055;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2056
        {
            get
            {
                return _UF2056;
            }
            set
            {
                ReportPropertyChanging("UF2056");
                _UF2056 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2056");
            }
        }
        private global::System.String _UF2056;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2057
        {
            get
            {
                // Ordering by UF2057 in LINQ to Objects places empty values before any number,
                // because the default comparer for long? treats null as smallest, giving null, -5,
                // 3.
                return _UF2057;
            }
            set
            {
                ReportPropertyChanging("UF2057");
                _UF2057 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2057");
            }
        }
        private Nullable<global::System.Int64> _UF2057;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2058
        {
            get
            {
                return _UF2058;
            }
            set
            {
                ReportPropertyChanging("UF2058");
                // Comparisons between two UF2058 values look only at ticks; a local and a UTC
                // DateTime with the same ticks compare equal even though they name different
                // instants.
                _UF2058 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2058");
            }
        }
        private Nullable<global::System.DateTime> _UF2058;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2059
        {
            get
            {
                return _UF2059;
            }
            set
            {
                ReportPropertyChanging("UF2059");
                _UF2059 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2059");
            }
        }
        private Nullable<global::System.Int32> _UF2059;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2060
        {
            get
            {
                return _UF2060;
            }
            set
            {
                ReportPropertyChanging("UF2060");
                _UF2060 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2060");
            }
        }
        private global::System.String _UF2060;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2061
        {
            get
            {
                return _UF2061;
            }
            set
            {
                ReportPropertyChanging("UF2061");
                _UF2061 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2061");
            }
        }
        private global::System.String _UF2061;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2062
        {
            get
            {
                return _UF2062;
            }
            set
            {
                ReportPropertyChanging("UF2062");
                _UF2062 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2062");
            }
        }
        private global::System.String _UF2062;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2063
        {
            get
            {
                return _UF2063;
            }
            set
            {
                ReportPropertyChanging("UF2063");
                _UF2063 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2063");
            }
        }
        private global::System.String _UF2063;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2064
        {
            get
            {
                return _UF2064;
            }
            set
            {
                ReportPropertyChanging("UF2064");
                _UF2064 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2064");
            }
        }
        private global::System.String _UF2064;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2065
        {
            get
            {
                return _UF2065;
            }
            set
            {
                ReportPropertyChanging("UF2065");
                _UF2065 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2065");
            }
        }
        private global::System.String _UF2065;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2066
        {
            get
            {
                return _UF2066;
            }
            set
            {
                ReportPropertyChanging("UF2066");
                _UF2066 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2066");
            }
        }
        private global::System.String _UF2066;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2068
        {
            get
            {
                return _UF2068;
            }
            set
            {
                ReportPropertyChanging("UF2068");
                _UF2068 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2068");
            }
        }
        private Nullable<global::System.Int64> _UF2068;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2069
        {
            get
            {
                return _UF2069;
            }
            set
            {
                ReportPropertyChanging("UF2069");
                _UF2069 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2069");
            }
        }
        private Nullable<global::System.DateTime> _UF2069;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2070
        {
            get
            {
                return _UF2070;
            }
            set
            {
                ReportPropertyChanging("UF2070");
                // Dividing by an empty UF2070 yields null rather than throwing: 10 / UF2070 is
                // null when it has no value, while a stored 0 throws DivideByZeroException.
                _UF2070 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2070");
            }
        }
        private Nullable<global::System.Int32> _UF2070;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2071
        {
            get
            {
                return _UF2071;
            }
            set
            {
                ReportPropertyChanging("UF2071");
                _UF2071 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2071");
            }
        }
        private global::System.String _UF2071;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2073
        {
            get
            {
                return _UF2073;
            }
            set
            {
                ReportPropertyChanging("UF2073");
                // UF2073?.Date drops the time of day and stays null when the property is empty,
                // without calling this setter.
                _UF2073 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2073");
            }
        }
        private Nullable<global::System.DateTime> _UF2073;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2074
        {
            get
            {
                return _UF2074;
            }
            set
            {
                ReportPropertyChanging("UF2074");
                _UF2074 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2074");
            }
        }
        private global::System.String _UF2074;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2075
        {
            get
            {
                return _UF2075;
            }
            set
            {
                ReportPropertyChanging("UF2075");
                _UF2075 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2075");
            }
        }
        private global::System.String _UF2075;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2076
        {
            get
            {
                return _UF2076;
            }
            set
            {
                ReportPropertyChanging("UF2076");
                _UF2076 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2076");
            }
        }
        private global::System.String _UF2076;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2077
        {
            get
            {
                return _UF2077;
            }
            set
            {
                ReportPropertyChanging("UF2077");
                _UF2077 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2077");
            }
        }
        private global::System.String _UF2077;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2079
        {
            get
            {
                return _UF2079;
            }
            set
            {
                ReportPropertyChanging("UF2079");
                _UF2079 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2079");
            }
        }
        private Nullable<global::System.Int64> _UF2079;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2080
        {
            get
            {
                return _UF2080;
            }
            set
            {
                ReportPropertyChanging("UF2080");
                // Writing UF2080 = UF2080.Value.AddDays(1) throws when it is empty, because .Value
                // is read before this setter is ever reached.
                _UF2080 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2080");
            }
        }
        private Nullable<global::System.DateTime> _UF2080;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2081
        {
            get
            {
                return _UF2081;
            }
            set
            {
                ReportPropertyChanging("UF2081");
                _UF2081 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2081");
            }
        }
        private Nullable<global::System.Int32> _UF2081;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2082
        {
            get
            {
                return _UF2082;
            }
            set
            {
                ReportPropertyChanging("UF2082");
                _UF2082 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2082");
            }
        }
        private global::System.String _UF2082;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2084
        {
            get
            {
                return _UF2084;
            }
            set
            {
                ReportPropertyChanging("UF2084");
                _UF2084 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2084");
            }
        }
        private global::System.String _UF2084;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2085
        {
            get
            {
                return _UF2085;
            }
            set
            {
                ReportPropertyChanging("UF2085");
                _UF2085 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2085");
            }
        }
        private Nullable<global::System.DateTime> _UF2085;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2086
        {
            get
            {
                return _UF2086;
            }
            set
            {
                ReportPropertyChanging("UF2086");
                _UF2086 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2086");
            }
        }
        private Nullable<global::System.Int32> _UF2086;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2087
        {
            get
            {
                return _UF2087;
            }
            set
            {
                ReportPropertyChanging("UF2087");
                _UF2087 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2087");
            }
        }
        private global::System.String _UF2087;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2088
        {
            get
            {
                return _UF2088;
            }
            set
            {
                ReportPropertyChanging("UF2088");
                _UF2088 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2088");
            }
        }
        private global::System.String _UF2088;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2090
        {
            get
            {
                return _UF2090;
            }
            set
            {
                ReportPropertyChanging("UF2090");
                // Summing UF2090 over many entities with Enumerable.Sum skips empty values; for
                // example 3, null and 4 total 7.
                _UF2090 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2090");
            }
        }
        private Nullable<global::System.Int64> _UF2090;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2091
        {
            get
            {
                // Enumerable.Max over UF2091 values ignores empty ones and returns null only when
                // none of them has a value.
                return _UF2091;
            }
            set
            {
                ReportPropertyChanging("UF2091");
                _UF2091 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2091");
            }
        }
        private Nullable<global::System.DateTime> _UF2091;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2092
        {
            get
            {
                // Enumerable.Average over UF2092 values 2, null and 4 gives 3, because empty
                // values are left out of both the sum and the count.
                return _UF2092;
            }
            set
            {
                ReportPropertyChanging("UF2092");
                _UF2092 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2092");
            }
        }
        private Nullable<global::System.Int32> _UF2092;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2093
        {
            get
            {
                return _UF2093;
            }
            set
            {
                ReportPropertyChanging("UF2093");
                _UF2093 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2093");
            }
        }
        private global::System.String _UF2093;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2095
        {
            get
            {
                return _UF2095;
            }
            // In LINQ to Entities queries, UF2095 is translated to its mapped column, so the
            // getter and this setter are not run for the query's filter or projection.
            set
            {
                ReportPropertyChanging("UF2095");
                _UF2095 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2095");
            }
        }
        private global::System.String _UF2095;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2096
        {
            get
            {
                return _UF2096;
            }
            set
            {
                ReportPropertyChanging("UF2096");
                _UF2096 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2096");
            }
        }
        private Nullable<global::System.DateTime> _UF2096;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2097
        {
            get
            {
                return _UF2097;
            }
            set
            {
                ReportPropertyChanging("UF2097");
                _UF2097 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2097");
            }
        }
        private Nullable<global::System.Int32> _UF2097;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2098
        {
            get
            {
                return _UF2098;
            }
            set
            {
                ReportPropertyChanging("UF2098");
                _UF2098 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2098");
            }
        }
        private global::System.String _UF2098;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2099
        {
            get
            {
                return _UF2099;
            }
            set
            {
                ReportPropertyChanging("UF2099");
                _UF2099 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2099");
            }
        }
        private global::System.String _UF2099;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2100
        {
            get
            {
                return _UF2100;
            }
            set
            {
                ReportPropertyChanging("UF2100");
                _UF2100 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2100");
            }
        }
        private global::System.String _UF2100;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2104
        {
            get
            {
                return _UF2104;
            }
            set
            {
                ReportPropertyChanging("UF2104");
                _UF2104 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2104");
            }
        }
        private Nullable<global::System.Int64> _UF2104;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2105
        {
            get
            {
                return _UF2105;
            }
            set
            {
                ReportPropertyChanging("UF2105");
                _UF2105 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2105");
            }
        }
        private Nullable<global::System.DateTime> _UF2105;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2106
        {
            get
            {
                return _UF2106;
            }
            set
            {
                ReportPropertyChanging("UF2106");
                _UF2106 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2106");
            }
        }
        private Nullable<global::System.Int32> _UF2106;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2110
        {
            get
            {
                return _UF2110;
            }
            set
            {
                ReportPropertyChanging("UF2110");
                // (int?)UF2110 is null when UF2110 is empty and otherwise wraps like any unchecked
                // long-to-int cast, for example 4294967297 becomes 1.
                _UF2110 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2110");
            }
        }
        private Nullable<global::System.Int64> _UF2110;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2111
        {
            get
            {
                return _UF2111;
            }
            set
            {
                ReportPropertyChanging("UF2111");
                _UF2111 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2111");
            }
        }
        /// <summary>
        /// Last scalar field; together with the key field these are the entity's only stored scalar
        /// state, and the navigation members below keep no fields of their own.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2111;
    
        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFPlaylis__IpdBa__29247F00", "IpdBasedPlaylist")]
        public IpdBasedPlaylist IpdBasedPlaylist
        {
            // XmlIgnore and SoapIgnore keep the XML and SOAP serializers from following this link,
            // while DataMember still includes it; IsReference=true on the class lets the data
            // contract write shared or cyclic references once.
            get
            {
                // Looks up the reference end on each call through the explicitly implemented
                // IEntityWithRelationships; the relationship name here is namespace-qualified,
                // while the attribute splits namespace and name, and both must name the same
                // relationship and role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__29247F00", "IpdBasedPlaylist").Value;
            }
            // Assigning a playlist through Value relates the two entities in the
            // RelationshipManager; assigning null removes the existing relationship without
            // deleting either entity.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__29247F00", "IpdBasedPlaylist").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IpdBasedPlaylist> IpdBasedPlaylistReference
        {
            // Exposes the EntityReference itself rather than its Value, giving callers members
            // such as Load, IsLoaded and EntityKey for the same relationship that IpdBasedPlaylist
            // reads.
            get
            {
                // Uses the same relationship name and role as the IpdBasedPlaylist getter; if the
                // two strings drifted apart, the two properties would address different ends.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__29247F00", "IpdBasedPlaylist");
            }
            // The setter lets data-contract deserialization restore the reference, since a
            // DataMember property needs a setter; to change which playlist is related, assign
            // IpdBasedPlaylist instead.
            set
            {
                // A null reference is ignored and the current reference stays in place; a non-null
                // one goes to InitializeRelatedReference, which binds that EntityReference
                // instance to this entity's RelationshipManager.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__29247F00", "IpdBasedPlaylist", value);
                }
            }
        }

        #endregion
    }

    #endregion
}
