/*
 * Maps one row of the EDM entity type UFPlaylist_3 onto an Entity Framework EntityObject. The row
 * has an integer key, a long run of nullable string columns, a few nullable Int64, Int32 and
 * DateTime columns, and a reference to a related IpdBasedPlaylist. Every scalar setter wraps its
 * write in ReportPropertyChanging and ReportPropertyChanged, so an attached context's state
 * manager records the change and listeners get property-change events; only the key setter skips
 * equal values. The static factory builds a detached instance with only the key set. Both
 * navigation members reach the related playlist through the RelationshipManager under one
 * relationship name.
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
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFPlaylist_3")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UFPlaylist_3 : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UFPlaylist_3 object.
        /// </summary>
        /// <param name="ipdBasedPlaylistID">Initial value of the IpdBasedPlaylistID property.</param>
        public static UFPlaylist_3 CreateUFPlaylist_3(global::System.Int32 ipdBasedPlaylistID)
        {
            // Relies on the implicit parameterless constructor, so every string and nullable
            // column starts out null and no IpdBasedPlaylist is related yet. The key is the only
            // non-nullable scalar on the class, which is why it is the only parameter the factory
            // takes.
            UFPlaylist_3 ufPlaylist_3 = new UFPlaylist_3();
            // Assigns through the property rather than the field, so the setter's comparison and
            // change reporting apply. The field already holds 0, so CreateUFPlaylist_3(0) takes
            // the equal-value path and raises no events, while CreateUFPlaylist_3(42) raises
            // PropertyChanging and PropertyChanged once each. Nothing is attached yet, so no state
            // manager records either case.
            ufPlaylist_3.IpdBasedPlaylistID = ipdBasedPlaylistID;
            // The instance comes back detached. Nothing here adds it to a context, so it is
            // neither tracked nor saved until a caller attaches it, and its IpdBasedPlaylist
            // reference stays empty until assigned.
            return ufPlaylist_3;
        }

        #endregion

        /// <summary>
        /// Backing store of the entity key; it reads as 0 until IpdBasedPlaylistID is assigned.
        /// Because the class is [Serializable], the binary formatter copies this field directly, so
        /// a deserialized copy gets its key without running the setter or raising events.
        /// </summary>
        private Int32 _IpdBasedPlaylistID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 IpdBasedPlaylistID
        {
            get
            {
                // Reading has no side effects and no database access; the getter hands back the
                // stored key as it stands.
                return _IpdBasedPlaylistID;
            }
            set
            {
                // This is the only setter that compares before reporting. Writing 7 over 7 skips
                // all three steps, so re-assigning an unchanged key to a tracked entity never
                // reaches the tracker's key-modification check. Writing 8 over 7 goes on to the
                // reporting calls below.
                if (_IpdBasedPlaylistID != value)
                {
                    // Announces the change while the field still holds the old key, so the change
                    // tracker can capture the original value. If the entity is tracked by a
                    // context in any state other than Added, Entity Framework throws here because
                    // a key member is changing, and the field is left as it was.
                    ReportPropertyChanging("IpdBasedPlaylistID");
                    // The Int32 overload of SetValidValue returns its argument unchanged. A plain
                    // int has no null case, so any value from Int32.MinValue to Int32.MaxValue is
                    // stored.
                    _IpdBasedPlaylistID = StructuralObject.SetValidValue(value);
                    // Must follow the write and pair with the Changing call above under the same
                    // name, so PropertyChanged handlers and the tracker see the new key rather
                    // than the old one.
                    ReportPropertyChanged("IpdBasedPlaylistID");
                }
            }
        }
        /// <summary>
        /// Backing field of a string column marked nullable in the attribute below. It stays null
        /// until assigned, and null remains a legal stored value at any time.
        /// </summary>
        private global::System.String _UF1833;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1833
        {
            get
            {
                // Returns the stored reference itself. Strings are immutable, so a caller holding
                // the result can't change what the entity holds; it can only replace the value
                // through the setter.
                return _UF1833;
            }
            set
            {
                // Unlike the key, there is no equality check here, so every assignment reports a
                // change. Setting UF1833 to "a" twice raises PropertyChanging and PropertyChanged
                // twice, and setting null over null still raises both.
                ReportPropertyChanging("UF1833");
                // The true argument is SetValidValue's isNullable flag, and it lets null pass;
                // with false, a null would raise ConstraintException before the field changes.
                // Non-null strings are returned as given, with no trimming or length check.
                _UF1833 = StructuralObject.SetValidValue(value, true);
                // Runs only if SetValidValue returned. If SetValidValue threw, the field keeps its
                // old value and this call is skipped, although PropertyChanging has already been
                // raised.
                ReportPropertyChanged("UF1833");
            }
        }
        /// <summary>
        /// Each UF string field belongs to its own property, and no two properties share storage.
        /// Assigning one column never alters another, and the order in which callers set them does
        /// not matter.
        /// </summary>
        private global::System.String _UF1862;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1862
        {
            get
            {
                return _UF1862;
            }
            set
            {
                // The literal here and in ReportPropertyChanged must spell the property's name
                // exactly. The state manager resolves the member by that string, and
                // PropertyChanged handlers receive it as PropertyName. Renaming UF1862 in only one
                // place would not be caught by the compiler.
                ReportPropertyChanging("UF1862");
                _UF1862 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1862");
            }
        }
        private global::System.String _UF1863;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1863
        {
            get
            {
                return _UF1863;
            }
            set
            {
                // On a detached entity these report calls still raise PropertyChanging and
                // PropertyChanged, but nothing records the change. Tracking starts only once the
                // entity belongs to a context.
                ReportPropertyChanging("UF1863");
                _UF1863 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1863");
            }
        }
        private global::System.String _UF1868;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1868
        {
            get
            {
                return _UF1868;
            }
            set
            {
                // On an attached entity, this pair of report calls marks UF1868 as modified in the
                // entity's state entry, so the next SaveChanges includes the column in the update
                // for this row.
                ReportPropertyChanging("UF1868");
                _UF1868 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1868");
            }
        }
        private global::System.String _UF1869;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1869
        {
            get
            {
                return _UF1869;
            }
            set
            {
                // A PropertyChanging handler that reads UF1869 sees the old string, and a
                // PropertyChanged handler sees the new one, because the field is written between
                // the two calls.
                ReportPropertyChanging("UF1869");
                _UF1869 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1869");
            }
        }
        private global::System.String _UF1870;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1870
        {
            get
            {
                return _UF1870;
            }
            set
            {
                // Assigning null clears the column: with isNullable true, SetValidValue returns
                // null unchanged, and saving an attached entity then writes a database NULL for
                // UF1870.
                ReportPropertyChanging("UF1870");
                _UF1870 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1870");
            }
        }
        private global::System.String _UF1871;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1871
        {
            get
            {
                return _UF1871;
            }
            set
            {
                // If a PropertyChanging handler throws, the exception leaves the setter here,
                // before the write. UF1871 keeps its previous value and no PropertyChanged
                // follows.
                ReportPropertyChanging("UF1871");
                _UF1871 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1871");
            }
        }
        private global::System.String _UF1872;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1872
        {
            get
            {
                return _UF1872;
            }
            set
            {
                // Trace: UF1872 holds "x". Assigning "y" raises PropertyChanging while the field
                // is still "x", stores "y", then raises PropertyChanged. Assigning "y" again
                // repeats the whole sequence, since nothing compares the old and new values.
                ReportPropertyChanging("UF1872");
                _UF1872 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1872");
            }
        }
        private global::System.String _UF1873;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1873
        {
            get
            {
                return _UF1873;
            }
            set
            {
                // UF1873 is not a key member (EntityKeyProperty=false). The key-modification rule
                // that makes the tracker reject changes to IpdBasedPlaylistID on a tracked entity
                // does not apply to this report.
                ReportPropertyChanging("UF1873");
                _UF1873 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1873");
            }
        }
        private global::System.String _UF1874;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1874
        {
            get
            {
                return _UF1874;
            }
            set
            {
                // Content is not validated here. Any string is stored as given, and no length or
                // format limit is checked in this setter.
                ReportPropertyChanging("UF1874");
                _UF1874 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1874");
            }
        }
        private global::System.String _UF1875;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1875
        {
            get
            {
                return _UF1875;
            }
            set
            {
                // The PropertyChanged raised after this write is what lets a bound control refresh
                // when UF1875 changes. A direct write to _UF1875 would change the value without
                // any notification.
                ReportPropertyChanging("UF1875");
                _UF1875 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1875");
            }
        }
        private global::System.String _UF1876;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1876
        {
            get
            {
                return _UF1876;
            }
            set
            {
                // Code that copies values between two UFPlaylist_3 instances property by property
                // raises a Changing and Changed pair per column on the target. If the target is
                // attached, each copied column is also marked modified.
                ReportPropertyChanging("UF1876");
                _UF1876 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1876");
            }
        }
        private global::System.String _UF1878;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1878
        {
            get
            {
                return _UF1878;
            }
            set
            {
                // Trace: with UF1878 at "abc", assigning null raises PropertyChanging while the
                // field is "abc", SetValidValue(null, true) returns null, the field becomes null,
                // and PropertyChanged follows.
                ReportPropertyChanging("UF1878");
                _UF1878 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1878");
            }
        }
        private global::System.String _UF1879;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1879
        {
            get
            {
                return _UF1879;
            }
            set
            {
                // Handlers receive "UF1879" as PropertyChangedEventArgs.PropertyName from this
                // setter, so a handler that switches on property names must use the same literal.
                ReportPropertyChanging("UF1879");
                _UF1879 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1879");
            }
        }
        private global::System.String _UF1880;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1880
        {
            get
            {
                return _UF1880;
            }
            set
            {
                // Both report calls run synchronously on the calling thread, so every handler
                // finishes before the setter returns.
                ReportPropertyChanging("UF1880");
                _UF1880 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1880");
            }
        }
        private global::System.String _UF1881;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1881
        {
            get
            {
                return _UF1881;
            }
            set
            {
                // Reading UF1881 right after this setter returns yields the value just stored.
                // Nothing is deferred or buffered between the field and the getter.
                ReportPropertyChanging("UF1881");
                _UF1881 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1881");
            }
        }
        private global::System.String _UF1882;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1882
        {
            get
            {
                return _UF1882;
            }
            set
            {
                // DataMember puts UF1882 into DataContract serialization under its property name.
                // On deserialization the serializer assigns it through this setter, which raises
                // the same events.
                ReportPropertyChanging("UF1882");
                _UF1882 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1882");
            }
        }
        private global::System.String _UF1883;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1883
        {
            get
            {
                return _UF1883;
            }
            set
            {
                // With isNullable true, SetValidValue cannot throw for any string here. Failures
                // in this setter come instead from the report calls, through the tracker or
                // through event handlers.
                ReportPropertyChanging("UF1883");
                _UF1883 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1883");
            }
        }
        private global::System.String _UF1884;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1884
        {
            get
            {
                return _UF1884;
            }
            set
            {
                ReportPropertyChanging("UF1884");
                _UF1884 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1884");
            }
        }
        private global::System.String _UF1885;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1885
        {
            get
            {
                return _UF1885;
            }
            set
            {
                // The string and nullable value-type columns differ only in the SetValidValue
                // overload they call. Strings pass the isNullable flag, while Int64?, Int32? and
                // DateTime? use the single-argument overload.
                ReportPropertyChanging("UF1885");
                _UF1885 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1885");
            }
        }
        private global::System.String _UF1886;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1886
        {
            get
            {
                return _UF1886;
            }
            set
            {
                ReportPropertyChanging("UF1886");
                _UF1886 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1886");
            }
        }
        private global::System.String _UF1887;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1887
        {
            get
            {
                return _UF1887;
            }
            set
            {
                // Whitespace-only strings are stored as they are and stay distinct from null, both
                // in this field and when saved.
                ReportPropertyChanging("UF1887");
                _UF1887 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1887");
            }
        }
        private global::System.String _UF1888;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1888
        {
            get
            {
                return _UF1888;
            }
            set
            {
                ReportPropertyChanging("UF1888");
                _UF1888 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1888");
            }
        }
        private global::System.String _UF1889;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1889
        {
            get
            {
                return _UF1889;
            }
            set
            {
                // The getter and setter never touch the RelationshipManager, and only the report
                // calls reach the tracker. Scalar columns are therefore independent of the
                // IpdBasedPlaylist navigation property at the end of the class.
                ReportPropertyChanging("UF1889");
                _UF1889 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1889");
            }
        }
        private global::System.String _UF1890;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1890
        {
            get
            {
                return _UF1890;
            }
            set
            {
                ReportPropertyChanging("UF1890");
                _UF1890 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1890");
            }
        }
        private global::System.String _UF1891;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1891
        {
            get
            {
                return _UF1891;
            }
            set
            {
                ReportPropertyChanging("UF1891");
                _UF1891 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1891");
            }
        }
        private global::System.String _UF1892;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1892
        {
            get
            {
                return _UF1892;
            }
            set
            {
                // Once SaveChanges accepts the changes of an attached entity, the modified mark
                // set through these calls is cleared, and the stored string becomes the column's
                // new original value.
                ReportPropertyChanging("UF1892");
                _UF1892 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1892");
            }
        }
        private global::System.String _UF1894;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1894
        {
            get
            {
                return _UF1894;
            }
            set
            {
                ReportPropertyChanging("UF1894");
                _UF1894 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1894");
            }
        }
        private global::System.String _UF1895;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1895
        {
            get
            {
                return _UF1895;
            }
            set
            {
                // If the same column is set several times before SaveChanges, the tracker's
                // original value is still the one from when the entity was loaded or attached, not
                // an intermediate assignment.
                ReportPropertyChanging("UF1895");
                _UF1895 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1895");
            }
        }
        private global::System.String _UF1896;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1896
        {
            get
            {
                return _UF1896;
            }
            set
            {
                ReportPropertyChanging("UF1896");
                _UF1896 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1896");
            }
        }
        private global::System.String _UF1897;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1897
        {
            get
            {
                return _UF1897;
            }
            set
            {
                // Writing _UF1897 directly, for example through reflection, would skip both report
                // calls. Neither the tracker nor any listener would learn of the change.
                ReportPropertyChanging("UF1897");
                _UF1897 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1897");
            }
        }
        private global::System.String _UF1898;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1898
        {
            get
            {
                return _UF1898;
            }
            set
            {
                ReportPropertyChanging("UF1898");
                _UF1898 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1898");
            }
        }
        private global::System.String _UF1899;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1899
        {
            get
            {
                return _UF1899;
            }
            set
            {
                // For an entity in the Added state, a new value only changes what will be
                // inserted, because such an entity has no stored row to hold an original value.
                ReportPropertyChanging("UF1899");
                _UF1899 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1899");
            }
        }
        private global::System.String _UF1900;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1900
        {
            get
            {
                return _UF1900;
            }
            set
            {
                ReportPropertyChanging("UF1900");
                _UF1900 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1900");
            }
        }
        private global::System.String _UF1901;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1901
        {
            get
            {
                return _UF1901;
            }
            set
            {
                ReportPropertyChanging("UF1901");
                _UF1901 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1901");
            }
        }
        private global::System.String _UF1902;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1902
        {
            get
            {
                return _UF1902;
            }
            set
            {
                ReportPropertyChanging("UF1902");
                _UF1902 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1902");
            }
        }
        private global::System.String _UF1903;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1903
        {
            get
            {
                return _UF1903;
            }
            set
            {
                ReportPropertyChanging("UF1903");
                _UF1903 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1903");
            }
        }
        private global::System.String _UF1904;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1904
        {
            get
            {
                return _UF1904;
            }
            set
            {
                ReportPropertyChanging("UF1904");
                _UF1904 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1904");
            }
        }
        private global::System.String _UF1905;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1905
        {
            get
            {
                return _UF1905;
            }
            set
            {
                ReportPropertyChanging("UF1905");
                _UF1905 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1905");
            }
        }
        private global::System.String _UF1907;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1907
        {
            get
            {
                return _UF1907;
            }
            set
            {
                ReportPropertyChanging("UF1907");
                _UF1907 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1907");
            }
        }
        private global::System.String _UF1908;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1908
        {
            get
            {
                return _UF1908;
            }
            set
            {
                ReportPropertyChanging("UF1908");
                _UF1908 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1908");
            }
        }
        private global::System.String _UF1909;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1909
        {
            get
            {
                return _UF1909;
            }
            set
            {
                ReportPropertyChanging("UF1909");
                _UF1909 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1909");
            }
        }
        private global::System.String _UF1910;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1910
        {
            get
            {
                return _UF1910;
            }
            set
            {
                ReportPropertyChanging("UF1910");
                _UF1910 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1910");
            }
        }
        private global::System.String _UF1911;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1911
        {
            get
            {
                return _UF1911;
            }
            set
            {
                ReportPropertyChanging("UF1911");
                _UF1911 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1911");
            }
        }
        private global::System.String _UF1912;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1912
        {
            get
            {
                return _UF1912;
            }
            set
            {
                ReportPropertyChanging("UF1912");
                _UF1912 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1912");
            }
        }
        private global::System.String _UF1916;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1916
        {
            get
            {
                return _UF1916;
            }
            set
            {
                ReportPropertyChanging("UF1916");
                _UF1916 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1916");
            }
        }
        private global::System.String _UF1917;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1917
        {
            get
            {
                return _UF1917;
            }
            set
            {
                ReportPropertyChanging("UF1917");
                _UF1917 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1917");
            }
        }
        private global::System.String _UF1918;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1918
        {
            get
            {
                return _UF1918;
            }
            set
            {
                ReportPropertyChanging("UF1918");
                _UF1918 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1918");
            }
        }
        private global::System.String _UF1920;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1920
        {
            get
            {
                return _UF1920;
            }
            set
            {
                ReportPropertyChanging("UF1920");
                _UF1920 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1920");
            }
        }
        private global::System.String _UF1921;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1921
        {
            get
            {
                return _UF1921;
            }
            set
            {
                ReportPropertyChanging("UF1921");
                _UF1921 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1921");
            }
        }
        private global::System.String _UF1922;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1922
        {
            get
            {
                return _UF1922;
            }
            set
            {
                ReportPropertyChanging("UF1922");
                _UF1922 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1922");
            }
        }
        private global::System.String _UF1926;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1926
        {
            get
            {
                return _UF1926;
            }
            set
            {
                ReportPropertyChanging("UF1926");
                _UF1926 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1926");
            }
        }
        private global::System.String _UF1927;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1927
        {
            get
            {
                return _UF1927;
            }
            set
            {
                ReportPropertyChanging("UF1927");
                _UF1927 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1927");
            }
        }
        private global::System.String _UF1928;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1928
        {
            get
            {
                return _UF1928;
            }
            set
            {
                ReportPropertyChanging("UF1928");
                _UF1928 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1928");
            }
        }
        private global::System.String _UF1930;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1930
        {
            get
            {
                return _UF1930;
            }
            set
            {
                ReportPropertyChanging("UF1930");
                _UF1930 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1930");
            }
        }
        private global::System.String _UF1931;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1931
        {
            get
            {
                return _UF1931;
            }
            set
            {
                ReportPropertyChanging("UF1931");
                _UF1931 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1931");
            }
        }
        private global::System.String _UF1932;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1932
        {
            get
            {
                return _UF1932;
            }
            set
            {
                ReportPropertyChanging("UF1932");
                _UF1932 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1932");
            }
        }
        private global::System.String _UF1933;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1933
        {
            get
            {
                return _UF1933;
            }
            set
            {
                ReportPropertyChanging("UF1933");
                _UF1933 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1933");
            }
        }
        private global::System.String _UF1937;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1937
        {
            get
            {
                return _UF1937;
            }
            set
            {
                ReportPropertyChanging("UF1937");
                _UF1937 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1937");
            }
        }
        private global::System.String _UF1938;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1938
        {
            get
            {
                return _UF1938;
            }
            set
            {
                ReportPropertyChanging("UF1938");
                _UF1938 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1938");
            }
        }
        private global::System.String _UF1939;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1939
        {
            get
            {
                return _UF1939;
            }
            set
            {
                ReportPropertyChanging("UF1939");
                _UF1939 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1939");
            }
        }
        private global::System.String _UF1940;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1940
        {
            get
            {
                return _UF1940;
            }
            set
            {
                ReportPropertyChanging("UF1940");
                _UF1940 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1940");
            }
        }
        private global::System.String _UF1941;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1941
        {
            get
            {
                return _UF1941;
            }
            set
            {
                ReportPropertyChanging("UF1941");
                _UF1941 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1941");
            }
        }
        private global::System.String _UF1942;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1942
        {
            get
            {
                return _UF1942;
            }
            set
            {
                ReportPropertyChanging("UF1942");
                _UF1942 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1942");
            }
        }
        private global::System.String _UF1943;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1943
        {
            get
            {
                return _UF1943;
            }
            set
            {
                ReportPropertyChanging("UF1943");
                _UF1943 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1943");
            }
        }
        private global::System.String _UF1944;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1944
        {
            get
            {
                return _UF1944;
            }
            set
            {
                ReportPropertyChanging("UF1944");
                _UF1944 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1944");
            }
        }
        private global::System.String _UF1945;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1945
        {
            get
            {
                return _UF1945;
            }
            set
            {
                ReportPropertyChanging("UF1945");
                _UF1945 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1945");
            }
        }
        private global::System.String _UF1946;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1946
        {
            get
            {
                return _UF1946;
            }
            set
            {
                ReportPropertyChanging("UF1946");
                _UF1946 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1946");
            }
        }
        private global::System.String _UF1947;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1947
        {
            get
            {
                return _UF1947;
            }
            set
            {
                ReportPropertyChanging("UF1947");
                _UF1947 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1947");
            }
        }
        private global::System.String _UF1948;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1948
        {
            get
            {
                return _UF1948;
            }
            set
            {
                ReportPropertyChanging("UF1948");
                _UF1948 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1948");
            }
        }
        private global::System.String _UF1949;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1949
        {
            get
            {
                return _UF1949;
            }
            set
            {
                ReportPropertyChanging("UF1949");
                _UF1949 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1949");
            }
        }
        private global::System.String _UF1954;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1954
        {
            get
            {
                return _UF1954;
            }
            set
            {
                ReportPropertyChanging("UF1954");
                _UF1954 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1954");
            }
        }
        private global::System.String _UF1955;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1955
        {
            get
            {
                return _UF1955;
            }
            set
            {
                ReportPropertyChanging("UF1955");
                _UF1955 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1955");
            }
        }
        private global::System.String _UF1956;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1956
        {
            get
            {
                return _UF1956;
            }
            set
            {
                ReportPropertyChanging("UF1956");
                _UF1956 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1956");
            }
        }
        private global::System.String _UF1961;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1961
        {
            get
            {
                return _UF1961;
            }
            set
            {
                ReportPropertyChanging("UF1961");
                _UF1961 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1961");
            }
        }
        private global::System.String _UF1962;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1962
        {
            get
            {
                return _UF1962;
            }
            set
            {
                ReportPropertyChanging("UF1962");
                _UF1962 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1962");
            }
        }
        private global::System.String _UF1965;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1965
        {
            get
            {
                return _UF1965;
            }
            set
            {
                ReportPropertyChanging("UF1965");
                _UF1965 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1965");
            }
        }
        private global::System.String _UF1966;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1966
        {
            get
            {
                return _UF1966;
            }
            set
            {
                ReportPropertyChanging("UF1966");
                _UF1966 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1966");
            }
        }
        private global::System.String _UF1967;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1967
        {
            get
            {
                return _UF1967;
            }
            set
            {
                ReportPropertyChanging("UF1967");
                _UF1967 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1967");
            }
        }
        private global::System.String _UF1968;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1968
        {
            get
            {
                return _UF1968;
            }
            set
            {
                ReportPropertyChanging("UF1968");
                _UF1968 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1968");
            }
        }
        private global::System.String _UF1969;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1969
        {
            get
            {
                return _UF1969;
            }
            set
            {
                ReportPropertyChanging("UF1969");
                _UF1969 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1969");
            }
        }
        private global::System.String _UF1970;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1970
        {
            get
            {
                return _UF1970;
            }
            set
            {
                ReportPropertyChanging("UF1970");
                _UF1970 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1970");
            }
        }
        private global::System.String _UF1971;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1971
        {
            get
            {
                return _UF1971;
            }
            set
            {
                // This is the last string column. The properties after it hold nullable numbers
                // and dates and call the one-argument SetValidValue overload.
                ReportPropertyChanging("UF1971");
                _UF1971 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1971");
            }
        }
        /// <summary>
        /// Nullable Int64 field. Null and 0 are different stored values, so a row with no value
        /// reads as null here, not 0.
        /// </summary>
        private Nullable<global::System.Int64> _UF1989;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1989
        {
            get
            {
                // Callers must handle null in what this returns, for example with HasValue, or
                // with GetValueOrDefault(), which turns null into 0.
                return _UF1989;
            }
            set
            {
                ReportPropertyChanging("UF1989");
                // The Nullable<Int64> overload returns its argument as is. No isNullable flag is
                // passed because the nullable type already admits null.
                _UF1989 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1989");
            }
        }
        /// <summary>
        /// Nullable DateTime column; the getter returns null until a date is assigned or loaded.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1990;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1990
        {
            get
            {
                return _UF1990;
            }
            set
            {
                ReportPropertyChanging("UF1990");
                // SetValidValue passes the DateTime through unaltered, so its ticks and Kind are
                // stored exactly as given. This setter does no conversion between local time and
                // UTC.
                _UF1990 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1990");
            }
        }
        private Nullable<global::System.Int64> _UF1995;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1995
        {
            get
            {
                return _UF1995;
            }
            set
            {
                ReportPropertyChanging("UF1995");
                // Lifted arithmetic applies to values read from UF1995: when it is null, UF1995 +
                // 1 is null; when it holds 41, the result is 42.
                _UF1995 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1995");
            }
        }
        private Nullable<global::System.DateTime> _UF1996;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1996
        {
            get
            {
                return _UF1996;
            }
            set
            {
                // The Changing and Changed calls wrap the write as they do for the string columns.
                // Assigning null over a stored date raises both events and, on an attached entity,
                // marks UF1996 modified.
                ReportPropertyChanging("UF1996");
                _UF1996 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1996");
            }
        }
        /// <summary>
        /// This column is Int32?, unlike the Int64? columns around it. Copying UF1989 or UF1995
        /// into it needs an explicit cast, and in an unchecked context (int)3000000000L yields
        /// -1294967296.
        /// </summary>
        private Nullable<global::System.Int32> _UF1997;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1997
        {
            get
            {
                return _UF1997;
            }
            set
            {
                ReportPropertyChanging("UF1997");
                // As with the other nullable overloads, SetValidValue returns the Int32?
                // unchanged, null included.
                _UF1997 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1997");
            }
        }
        private Nullable<global::System.Int64> _UF2002;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2002
        {
            get
            {
                return _UF2002;
            }
            set
            {
                ReportPropertyChanging("UF2002");
                _UF2002 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2002");
            }
        }
        /// <summary>
        /// Another Int32? column. Comparisons follow lifted rules, so when UF2004 is null both
        /// UF2004 == 0 and UF2004 &gt; 0 are false.
        /// </summary>
        private Nullable<global::System.Int32> _UF2004;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2004
        {
            get
            {
                return _UF2004;
            }
            set
            {
                ReportPropertyChanging("UF2004");
                _UF2004 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2004");
            }
        }
        /// <summary>
        /// The last scalar column, a nullable DateTime like UF1990 and UF1996. DateTime.MinValue
        /// stored here is a real value and is distinct from null.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2139;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2139
        {
            get
            {
                return _UF2139;
            }
            set
            {
                ReportPropertyChanging("UF2139");
                _UF2139 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2139");
            }
        }

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFPlaylis__IpdBa__0E7088C4", "IpdBasedPlaylist")]
        public IpdBasedPlaylist IpdBasedPlaylist
        {
            // XmlIgnore and SoapIgnore keep this navigation property out of XML and SOAP
            // serialization, while DataMember keeps it in DataContract output. There,
            // IsReference=true on the class lets a playlist and this entity refer to each other
            // without endless nesting.
            get
            {
                // Looks up the EntityReference for the named relationship and target role through
                // the RelationshipManager on every call, then returns its Value. That Value is
                // null when no related IpdBasedPlaylist is loaded or set. The relationship and
                // role strings must match the EDM names and are repeated in all four accessors, so
                // a rename must change every copy.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__0E7088C4", "IpdBasedPlaylist").Value;
            }
            // Assigning sets Value on the same EntityReference: a playlist creates the
            // relationship and null removes it. On attached entities the change goes through the
            // state manager, and Entity Framework rejects relating objects tracked by two
            // different contexts.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__0E7088C4", "IpdBasedPlaylist").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<IpdBasedPlaylist> IpdBasedPlaylistReference
        {
            // Exposes the EntityReference itself, hidden from designers by Browsable(false).
            // Callers can use Load() and IsLoaded to fetch the playlist explicitly, or EntityKey
            // to relate one by key without loading it.
            get
            {
                // Asks for the reference under the same relationship and role as the
                // IpdBasedPlaylist property, so setting Value through either member has the same
                // effect.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__0E7088C4", "IpdBasedPlaylist");
            }
            set
            {
                // Assigning null is ignored and leaves the current reference in place. A non-null
                // EntityReference goes to InitializeRelatedReference, which installs it as this
                // entity's reference for the relationship; the DataContract serializer reaches
                // this path when it rebuilds the entity, since the property is a DataMember.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<IpdBasedPlaylist>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__0E7088C4", "IpdBasedPlaylist", value);
                }
            }
        }

        #endregion
    }

    #endregion
}
