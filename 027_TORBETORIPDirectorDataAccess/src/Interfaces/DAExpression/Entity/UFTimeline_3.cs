/*
 * Maps one database row to an Entity Framework `EntityObject`. The row has a non-null Int32 key, a
 * long run of nullable string columns, a few nullable Int64, DateTime and Int32 columns, and one
 * reference to a `TimeLine` entity. Every scalar setter runs the same sequence: partial Changing
 * hook, `ReportPropertyChanging`, store through `StructuralObject.SetValidValue`,
 * `ReportPropertyChanged`, partial Changed hook. Because of that sequence the change tracker can
 * record original values and mark the entity modified. The factory sets only the key, and the key
 * setter is the one scalar setter that skips work when the value is unchanged. The navigation
 * members reach the related `TimeLine` through the `RelationshipManager`, using one association
 * name string that must match the model.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFTimeline_3")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class UFTimeline_3 : EntityObject {
        #region Factory Method
        /// <summary>
        /// Create a new UFTimeline_3 object.
        /// </summary>
        /// <param name="timelineID">Initial value of the TimelineID property.</param>
        public static UFTimeline_3 CreateUFTimeline_3(global::System.Int32 timelineID) {
            // Starts from the parameterless constructor, so every scalar field begins at its CLR
            // default: 0 for the key, null for every string and nullable column, and no `TimeLine`
            // reference.
            UFTimeline_3 uFTimeline_3 = new UFTimeline_3();
            // Goes through the `TimelineID` setter rather than the field. Because the field starts
            // at 0, calling `CreateUFTimeline_3(0)` skips the setter body and no hooks or
            // notifications run. `CreateUFTimeline_3(7)` runs the full chain and leaves
            // `TimelineID` at 7.
            uFTimeline_3.TimelineID = timelineID;
            // The returned object is not attached to any context; it is persisted only after a
            // caller adds it to one.
            return uFTimeline_3;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TimelineID {
            get {
                // Returns the backing field directly, with no loading or conversion; a fresh
                // object reads 0 until the key is assigned.
                return _TimelineID;
            }
            set {
                // The equality guard means assigning the current key again never reaches the
                // change tracker. The tracker refuses edits to key members of entities it already
                // tracks as persisted, so without the guard even a same-value assignment would
                // risk that error.
                if (_TimelineID != value) {
                    // The hook receives the incoming value while `_TimelineID` still holds the old
                    // one, so an implementation can compare both; an exception thrown here stops
                    // the assignment before anything is reported or stored.
                    OnTimelineIDChanging(value);
                    // Must come before the field write so the tracker can capture the original
                    // key. The literal has to equal the property name exactly, because the tracker
                    // looks the member up by that string.
                    ReportPropertyChanging("TimelineID");
                    // For an Int32 there is no null case, and nothing here limits the range, so
                    // any int, including negatives and 0, is stored.
                    _TimelineID = StructuralObject.SetValidValue(value);
                    // Paired with the earlier Changing report. It completes the tracker's
                    // bookkeeping for the key and raises the `PropertyChanged` notification that
                    // `EntityObject` exposes to bound UI or listeners.
                    ReportPropertyChanged("TimelineID");
                    // Runs last, so an implementation observes the stored key and any notification
                    // side effects already applied.
                    OnTimelineIDChanged();
                }
            }
        }
        /// <summary>
        /// Key column, declared non-nullable in the attribute above. The only path in this class
        /// that writes it is the setter, which keeps the tracker informed.
        /// </summary>
        private global::System.Int32 _TimelineID;
        /// <summary>
        /// Partial method hooks: another part of this partial class may give them bodies; under C#
        /// rules an unimplemented partial method's calls are removed along with their argument
        /// evaluation.
        /// </summary>
        partial void OnTimelineIDChanging(global::System.Int32 value);
        partial void OnTimelineIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1833 {
            get {
                // Plain field read; the getter never touches the tracker, so reading is free of
                // side effects.
                return _UF1833;
            }
            set {
                // Unlike the key setter, there is no equality check. Assigning the same string
                // again still runs both reports and marks this property modified, so it is
                // included in the next update.
                OnUF1833Changing(value);
                ReportPropertyChanging("UF1833");
                // The `true` argument declares the column nullable, so null is accepted and stored
                // as database NULL. With `false`, `SetValidValue` would throw a
                // `ConstraintException` for null. An empty string is kept as an empty string, not
                // turned into null.
                _UF1833 = StructuralObject.SetValidValue(value, true);
                // After this call a tracked entity that was Unchanged becomes Modified with
                // `UF1833` flagged. Example: assigning "abc" records the old value, stores "abc",
                // then raises `PropertyChanged` for "UF1833".
                ReportPropertyChanged("UF1833");
                OnUF1833Changed();
            }
        }
        /// <summary>
        /// Null until assigned or loaded; null is how a NULL column value appears on this object.
        /// </summary>
        private global::System.String _UF1833;
        partial void OnUF1833Changing(global::System.String value);
        partial void OnUF1833Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1862 {
            // Returns whatever the setter or the materializer last stored, null included; callers
            // must handle null because the column is declared nullable.
            get {
                return _UF1862;
            }
            set {
                // If this hook throws, the exception leaves the setter before
                // `ReportPropertyChanging`, so neither the field nor the tracker is touched.
                OnUF1862Changing(value);
                ReportPropertyChanging("UF1862");
                // Null passes through because of the `true` flag; no length or content check is
                // made on the string here.
                _UF1862 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1862");
                OnUF1862Changed();
            }
        }
        /// <summary>
        /// Writing this field directly, instead of through `UF1862`, would change the value without
        /// telling the tracker, so the change would not be saved.
        /// </summary>
        private global::System.String _UF1862;
        partial void OnUF1862Changing(global::System.String value);
        partial void OnUF1862Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1863 {
            get {
                // No lazy behaviour for scalar columns: the value is whatever was loaded with the
                // row.
                return _UF1863;
            }
            set {
                // Same hook order as the other columns: the Changing hook sees the new value as a
                // parameter and the old one still in `_UF1863`.
                OnUF1863Changing(value);
                // The string passed must stay identical to the property name, or the tracker
                // cannot find the member in the entity's metadata.
                ReportPropertyChanging("UF1863");
                _UF1863 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1863");
                OnUF1863Changed();
            }
        }
        /// <summary>
        /// Serialized through the `DataMember` on `UF1863`, not through this field.
        /// </summary>
        private global::System.String _UF1863;
        partial void OnUF1863Changing(global::System.String value);
        partial void OnUF1863Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1868 {
            get {
                // Read-only access; a null result means either a NULL column or a value never set
                // on a new object, and the two cannot be told apart here.
                return _UF1868;
            }
            set {
                OnUF1868Changing(value);
                // Reporting before the write lets the tracker snapshot the value being replaced,
                // so the original value stays available for concurrency checks and for rejecting
                // changes.
                ReportPropertyChanging("UF1868");
                // Stores the reference as given; the `true` flag is what allows null for this
                // nullable column.
                _UF1868 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1868");
                OnUF1868Changed();
            }
        }
        /// <summary>
        /// Starts null for objects built by the factory.
        /// </summary>
        private global::System.String _UF1868;
        partial void OnUF1868Changing(global::System.String value);
        partial void OnUF1868Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1869 {
            get {
                // Getter never reports anything, so reading does not affect the entity's modified
                // state.
                return _UF1869;
            }
            set {
                // No equality guard: setting `UF1869` to its current value still marks it
                // modified.
                OnUF1869Changing(value);
                ReportPropertyChanging("UF1869");
                // A null assignment is accepted because `IsNullable=true` in the attribute and
                // `true` here agree; both must change together if the column becomes required.
                _UF1869 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1869");
                OnUF1869Changed();
            }
        }
        /// <summary>
        /// Backing store for `UF1869`; null before a value is assigned or loaded.
        /// </summary>
        private global::System.String _UF1869;
        partial void OnUF1869Changing(global::System.String value);
        partial void OnUF1869Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1870 {
            get {
                // Returns the stored reference unchanged.
                return _UF1870;
            }
            set {
                // The hook is free to inspect or reject the value by throwing; it cannot
                // substitute a different value, since the parameter is not written back.
                OnUF1870Changing(value);
                ReportPropertyChanging("UF1870");
                // The value goes through `SetValidValue`, which accepts null here because of the
                // `true` flag.
                _UF1870 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1870");
                OnUF1870Changed();
            }
        }
        /// <summary>
        /// Default null; after a save and reload it holds the column's text.
        /// </summary>
        private global::System.String _UF1870;
        partial void OnUF1870Changing(global::System.String value);
        partial void OnUF1870Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1871 {
            get {
                // Direct field read; safe to call while the entity is detached.
                return _UF1871;
            }
            set {
                // Changing and Changed calls are balanced inside this setter. Adding an early
                // return between them would leave the tracker expecting a Changed report.
                OnUF1871Changing(value);
                ReportPropertyChanging("UF1871");
                // Empty and whitespace strings are stored exactly as given; only null gets special
                // treatment.
                _UF1871 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1871");
                OnUF1871Changed();
            }
        }
        /// <summary>
        /// Only the setter above writes this field, keeping tracker state consistent.
        /// </summary>
        private global::System.String _UF1871;
        partial void OnUF1871Changing(global::System.String value);
        partial void OnUF1871Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1872 {
            get {
                // Returns the value without any trimming or conversion.
                return _UF1872;
            }
            set {
                // Runs first, before any reporting; an exception here leaves the entity exactly as
                // it was.
                OnUF1872Changing(value);
                ReportPropertyChanging("UF1872");
                // Null is allowed because the second argument is `true`.
                _UF1872 = StructuralObject.SetValidValue(value, true);
                // Raises the `PropertyChanged` event for "UF1872", which data-bound views rely on
                // to refresh.
                ReportPropertyChanged("UF1872");
                OnUF1872Changed();
            }
        }
        /// <summary>
        /// Null by default.
        /// </summary>
        private global::System.String _UF1872;
        partial void OnUF1872Changing(global::System.String value);
        partial void OnUF1872Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1873 {
            get {
                // Plain accessor; no database round trip.
                return _UF1873;
            }
            set {
                // Because there is no same-value check, binding code that writes back unchanged
                // text still flags `UF1873` as modified.
                OnUF1873Changing(value);
                ReportPropertyChanging("UF1873");
                // Null passes through unchanged, per the `true` flag.
                _UF1873 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1873");
                OnUF1873Changed();
            }
        }
        /// <summary>
        /// Field for `UF1873`; written only through the setter.
        /// </summary>
        private global::System.String _UF1873;
        partial void OnUF1873Changing(global::System.String value);
        partial void OnUF1873Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1874 {
            get {
                // Returns the cached column value.
                return _UF1874;
            }
            set {
                // The hook order matches the other columns, so logic written for one column's
                // hooks behaves the same way here.
                OnUF1874Changing(value);
                ReportPropertyChanging("UF1874");
                // With `true` set, null becomes a stored null, not an error.
                _UF1874 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1874");
                OnUF1874Changed();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.String _UF1874;
        partial void OnUF1874Changing(global::System.String value);
        partial void OnUF1874Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1875 {
            get {
                // A read never changes state.
                return _UF1875;
            }
            set {
                // The hook sees the proposed string before the tracker does.
                OnUF1875Changing(value);
                // Must name "UF1875" exactly; a typo would make the tracker reject the unknown
                // member.
                ReportPropertyChanging("UF1875");
                // The nullable flag lets callers clear the column by assigning null.
                _UF1875 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1875");
                OnUF1875Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1875;
        partial void OnUF1875Changing(global::System.String value);
        partial void OnUF1875Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1876 {
            get {
                // Returns the field directly.
                return _UF1876;
            }
            set {
                // On a detached entity the reports have no tracker to update, so only the
                // `PropertyChanged` event and the hooks have an effect.
                OnUF1876Changing(value);
                ReportPropertyChanging("UF1876");
                // Stores the string, null included, because of the `true` flag.
                _UF1876 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1876");
                OnUF1876Changed();
            }
        }
        /// <summary>
        /// Field for `UF1876`; default null.
        /// </summary>
        private global::System.String _UF1876;
        partial void OnUF1876Changing(global::System.String value);
        partial void OnUF1876Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1878 {
            get {
                // No conversion on read.
                return _UF1878;
            }
            set {
                // The Changing hook may throw to veto the assignment; nothing is stored in that
                // case.
                OnUF1878Changing(value);
                ReportPropertyChanging("UF1878");
                // Accepts null since the column is nullable.
                _UF1878 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1878");
                OnUF1878Changed();
            }
        }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private global::System.String _UF1878;
        partial void OnUF1878Changing(global::System.String value);
        partial void OnUF1878Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1879 {
            get {
                // Simple read of `_UF1879`.
                return _UF1879;
            }
            set {
                OnUF1879Changing(value);
                // Reported before the write so the tracker keeps the pre-change value.
                ReportPropertyChanging("UF1879");
                // The `true` flag keeps null legal for this column.
                _UF1879 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1879");
                OnUF1879Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1879;
        partial void OnUF1879Changing(global::System.String value);
        partial void OnUF1879Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1880 {
            get {
                // Returns what was stored, null included.
                return _UF1880;
            }
            set {
                // Assigning an unchanged value still runs the whole notification chain, since no
                // comparison is made.
                OnUF1880Changing(value);
                ReportPropertyChanging("UF1880");
                // Null stored as is.
                _UF1880 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1880");
                OnUF1880Changed();
            }
        }
        /// <summary>
        /// Field for `UF1880`.
        /// </summary>
        private global::System.String _UF1880;
        partial void OnUF1880Changing(global::System.String value);
        partial void OnUF1880Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1881 {
            get {
                // Direct read.
                return _UF1881;
            }
            set {
                // Runs before reporting; a throwing hook stops the update.
                OnUF1881Changing(value);
                ReportPropertyChanging("UF1881");
                // Nullable column, so null passes.
                _UF1881 = StructuralObject.SetValidValue(value, true);
                // Marks `UF1881` modified on a tracked entity and raises `PropertyChanged`.
                ReportPropertyChanged("UF1881");
                OnUF1881Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1881;
        partial void OnUF1881Changing(global::System.String value);
        partial void OnUF1881Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1882 {
            get {
                // Plain accessor.
                return _UF1882;
            }
            set {
                // No equality guard here, unlike `TimelineID`.
                OnUF1882Changing(value);
                ReportPropertyChanging("UF1882");
                // Null permitted by the `true` argument.
                _UF1882 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1882");
                OnUF1882Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1882;
        partial void OnUF1882Changing(global::System.String value);
        partial void OnUF1882Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1883 {
            get {
                // Returns the cached value.
                return _UF1883;
            }
            set {
                // The hook receives the new value while the field still holds the old one.
                OnUF1883Changing(value);
                ReportPropertyChanging("UF1883");
                // Null is stored without error.
                _UF1883 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1883");
                OnUF1883Changed();
            }
        }
        /// <summary>
        /// Field for `UF1883`.
        /// </summary>
        private global::System.String _UF1883;
        partial void OnUF1883Changing(global::System.String value);
        partial void OnUF1883Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1884 {
            get {
                // Read has no side effects.
                return _UF1884;
            }
            set {
                // The same pattern as the other string columns; behaviour matches them exactly.
                OnUF1884Changing(value);
                // The literal must match the property name for the tracker lookup.
                ReportPropertyChanging("UF1884");
                // Null allowed.
                _UF1884 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1884");
                OnUF1884Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1884;
        partial void OnUF1884Changing(global::System.String value);
        partial void OnUF1884Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1885 {
            get {
                // Direct read of `_UF1885`.
                return _UF1885;
            }
            set {
                // No value comparison, so every assignment marks the property modified.
                OnUF1885Changing(value);
                ReportPropertyChanging("UF1885");
                // Null accepted because the column is nullable.
                _UF1885 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1885");
                OnUF1885Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1885;
        partial void OnUF1885Changing(global::System.String value);
        partial void OnUF1885Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1886 {
            get {
                // Returns the stored string.
                return _UF1886;
            }
            set {
                // A throwing hook aborts before the tracker is told.
                OnUF1886Changing(value);
                ReportPropertyChanging("UF1886");
                // Null stored as given.
                _UF1886 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1886");
                OnUF1886Changed();
            }
        }
        /// <summary>
        /// Field for `UF1886`.
        /// </summary>
        private global::System.String _UF1886;
        partial void OnUF1886Changing(global::System.String value);
        partial void OnUF1886Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1887 {
            get {
                // Plain read.
                return _UF1887;
            }
            set {
                OnUF1887Changing(value);
                // Reported first so the original value is kept.
                ReportPropertyChanging("UF1887");
                // Null passes because of the `true` flag.
                _UF1887 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1887");
                OnUF1887Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1887;
        partial void OnUF1887Changing(global::System.String value);
        partial void OnUF1887Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1888 {
            get {
                // Direct field read.
                return _UF1888;
            }
            set {
                // Runs before any tracking call.
                OnUF1888Changing(value);
                ReportPropertyChanging("UF1888");
                // Null allowed.
                _UF1888 = StructuralObject.SetValidValue(value, true);
                // Flags `UF1888` modified and notifies listeners.
                ReportPropertyChanged("UF1888");
                OnUF1888Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1888;
        partial void OnUF1888Changing(global::System.String value);
        partial void OnUF1888Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1889 {
            get {
                // Returns the field value.
                return _UF1889;
            }
            set {
                // No equality guard on this setter.
                OnUF1889Changing(value);
                ReportPropertyChanging("UF1889");
                // Null accepted for this nullable column.
                _UF1889 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1889");
                OnUF1889Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1889;
        partial void OnUF1889Changing(global::System.String value);
        partial void OnUF1889Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1890 {
            get {
                // Simple getter.
                return _UF1890;
            }
            set {
                // The hook sees old and new values side by side.
                OnUF1890Changing(value);
                ReportPropertyChanging("UF1890");
                // Null is stored as database NULL on save.
                _UF1890 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1890");
                OnUF1890Changed();
            }
        }
        /// <summary>
        /// Field for `UF1890`.
        /// </summary>
        private global::System.String _UF1890;
        partial void OnUF1890Changing(global::System.String value);
        partial void OnUF1890Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1891 {
            get {
                // Read only.
                return _UF1891;
            }
            set {
                // Assigning the same value still counts as a modification.
                OnUF1891Changing(value);
                ReportPropertyChanging("UF1891");
                // The `true` flag permits null.
                _UF1891 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1891");
                OnUF1891Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1891;
        partial void OnUF1891Changing(global::System.String value);
        partial void OnUF1891Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1892 {
            get {
                // Returns the stored value.
                return _UF1892;
            }
            set {
                // A throwing hook leaves the entity untouched.
                OnUF1892Changing(value);
                ReportPropertyChanging("UF1892");
                // Null passes.
                _UF1892 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1892");
                OnUF1892Changed();
            }
        }
        /// <summary>
        /// Field for `UF1892`.
        /// </summary>
        private global::System.String _UF1892;
        partial void OnUF1892Changing(global::System.String value);
        partial void OnUF1892Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1894 {
            get {
                // Direct read.
                return _UF1894;
            }
            set {
                // Runs before the tracker is informed.
                OnUF1894Changing(value);
                ReportPropertyChanging("UF1894");
                // Null allowed because the column is nullable.
                _UF1894 = StructuralObject.SetValidValue(value, true);
                // Completes the report pair for "UF1894".
                ReportPropertyChanged("UF1894");
                OnUF1894Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1894;
        partial void OnUF1894Changing(global::System.String value);
        partial void OnUF1894Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1895 {
            get {
                // Returns `_UF1895`.
                return _UF1895;
            }
            set {
                // No comparison with the current value.
                OnUF1895Changing(value);
                ReportPropertyChanging("UF1895");
                // Null stored unchanged.
                _UF1895 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1895");
                OnUF1895Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1895;
        partial void OnUF1895Changing(global::System.String value);
        partial void OnUF1895Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1896 {
            get {
                // Plain getter.
                return _UF1896;
            }
            set {
                // The hook gets the proposed value first.
                OnUF1896Changing(value);
                // The name literal must equal "UF1896" for the lookup to succeed.
                ReportPropertyChanging("UF1896");
                // Null accepted.
                _UF1896 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1896");
                OnUF1896Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1896;
        partial void OnUF1896Changing(global::System.String value);
        partial void OnUF1896Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1897 {
            get {
                // Direct read.
                return _UF1897;
            }
            set {
                // Same-value writes still mark the column modified.
                OnUF1897Changing(value);
                ReportPropertyChanging("UF1897");
                // The nullable flag allows null.
                _UF1897 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1897");
                OnUF1897Changed();
            }
        }
        /// <summary>
        /// Field for `UF1897`.
        /// </summary>
        private global::System.String _UF1897;
        partial void OnUF1897Changing(global::System.String value);
        partial void OnUF1897Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1898 {
            get {
                // Returns the stored string.
                return _UF1898;
            }
            set {
                // A throwing hook cancels the change.
                OnUF1898Changing(value);
                ReportPropertyChanging("UF1898");
                // Null passes through.
                _UF1898 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1898");
                OnUF1898Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1898;
        partial void OnUF1898Changing(global::System.String value);
        partial void OnUF1898Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1899 {
            get {
                // Read without side effects.
                return _UF1899;
            }
            set {
                // Runs before reporting.
                OnUF1899Changing(value);
                ReportPropertyChanging("UF1899");
                // Null allowed.
                _UF1899 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1899");
                OnUF1899Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1899;
        partial void OnUF1899Changing(global::System.String value);
        partial void OnUF1899Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1900 {
            get {
                // Direct field read.
                return _UF1900;
            }
            set {
                // No equality guard.
                OnUF1900Changing(value);
                ReportPropertyChanging("UF1900");
                // Null is stored as given.
                _UF1900 = StructuralObject.SetValidValue(value, true);
                // Raises `PropertyChanged` for "UF1900".
                ReportPropertyChanged("UF1900");
                OnUF1900Changed();
            }
        }
        /// <summary>
        /// Field for `UF1900`.
        /// </summary>
        private global::System.String _UF1900;
        partial void OnUF1900Changing(global::System.String value);
        partial void OnUF1900Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1901 {
            get {
                // Plain getter.
                return _UF1901;
            }
            set {
                // The hook sees the new value before it is stored.
                OnUF1901Changing(value);
                ReportPropertyChanging("UF1901");
                // Null accepted by the `true` flag.
                _UF1901 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1901");
                OnUF1901Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1901;
        partial void OnUF1901Changing(global::System.String value);
        partial void OnUF1901Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1902 {
            get {
                // Returns `_UF1902`.
                return _UF1902;
            }
            set {
                // Every assignment reports, whether or not the value differs.
                OnUF1902Changing(value);
                ReportPropertyChanging("UF1902");
                // Null permitted.
                _UF1902 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1902");
                OnUF1902Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1902;
        partial void OnUF1902Changing(global::System.String value);
        partial void OnUF1902Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1903 {
            get {
                // Direct read.
                return _UF1903;
            }
            set {
                // A throwing hook stops the update before tracking.
                OnUF1903Changing(value);
                ReportPropertyChanging("UF1903");
                // Null is stored.
                _UF1903 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1903");
                OnUF1903Changed();
            }
        }
        /// <summary>
        /// Field for `UF1903`.
        /// </summary>
        private global::System.String _UF1903;
        partial void OnUF1903Changing(global::System.String value);
        partial void OnUF1903Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1904 {
            get {
                // Returns the stored value.
                return _UF1904;
            }
            set {
                // Runs first in the chain.
                OnUF1904Changing(value);
                ReportPropertyChanging("UF1904");
                // Null accepted.
                _UF1904 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1904");
                OnUF1904Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1904;
        partial void OnUF1904Changing(global::System.String value);
        partial void OnUF1904Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1905 {
            get {
                // Plain read.
                return _UF1905;
            }
            set {
                // No comparison with the old value.
                OnUF1905Changing(value);
                ReportPropertyChanging("UF1905");
                // The nullable flag keeps null legal.
                _UF1905 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1905");
                OnUF1905Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1905;
        partial void OnUF1905Changing(global::System.String value);
        partial void OnUF1905Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1907 {
            get {
                // Returns `_UF1907`.
                return _UF1907;
            }
            set {
                // The hook sees old and new together.
                OnUF1907Changing(value);
                ReportPropertyChanging("UF1907");
                // Null stored as given.
                _UF1907 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1907");
                OnUF1907Changed();
            }
        }
        /// <summary>
        /// Field for `UF1907`.
        /// </summary>
        private global::System.String _UF1907;
        partial void OnUF1907Changing(global::System.String value);
        partial void OnUF1907Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1908 {
            get {
                // Direct read.
                return _UF1908;
            }
            set {
                // Repeated writes of the same text still mark the column modified.
                OnUF1908Changing(value);
                ReportPropertyChanging("UF1908");
                // Null passes.
                _UF1908 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1908");
                OnUF1908Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1908;
        partial void OnUF1908Changing(global::System.String value);
        partial void OnUF1908Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1909 {
            get {
                // Returns the stored string.
                return _UF1909;
            }
            set {
                // A throwing hook vetoes the change.
                OnUF1909Changing(value);
                ReportPropertyChanging("UF1909");
                // Null accepted.
                _UF1909 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1909");
                OnUF1909Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1909;
        partial void OnUF1909Changing(global::System.String value);
        partial void OnUF1909Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1910 {
            get {
                // Plain getter.
                return _UF1910;
            }
            set {
                // Runs before the tracker is told.
                OnUF1910Changing(value);
                ReportPropertyChanging("UF1910");
                // Null is permitted.
                _UF1910 = StructuralObject.SetValidValue(value, true);
                // Marks "UF1910" modified on a tracked entity.
                ReportPropertyChanged("UF1910");
                OnUF1910Changed();
            }
        }
        /// <summary>
        /// Field for `UF1910`.
        /// </summary>
        private global::System.String _UF1910;
        partial void OnUF1910Changing(global::System.String value);
        partial void OnUF1910Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1911 {
            get {
                // Direct read.
                return _UF1911;
            }
            set {
                // No equality guard.
                OnUF1911Changing(value);
                ReportPropertyChanging("UF1911");
                // Null stored.
                _UF1911 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1911");
                OnUF1911Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1911;
        partial void OnUF1911Changing(global::System.String value);
        partial void OnUF1911Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1912 {
            get {
                // Returns `_UF1912`.
                return _UF1912;
            }
            set {
                // The hook receives the proposed value.
                OnUF1912Changing(value);
                ReportPropertyChanging("UF1912");
                // Null accepted because the column is nullable.
                _UF1912 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1912");
                OnUF1912Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1912;
        partial void OnUF1912Changing(global::System.String value);
        partial void OnUF1912Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1916 {
            get {
                // Plain read.
                return _UF1916;
            }
            set {
                // Same-value assignments are not filtered out.
                OnUF1916Changing(value);
                ReportPropertyChanging("UF1916");
                // Null passes through.
                _UF1916 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1916");
                OnUF1916Changed();
            }
        }
        /// <summary>
        /// Field for `UF1916`.
        /// </summary>
        private global::System.String _UF1916;
        partial void OnUF1916Changing(global::System.String value);
        partial void OnUF1916Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1917 {
            get {
                // Returns the stored value.
                return _UF1917;
            }
            set {
                // A throwing hook leaves the entity unchanged.
                OnUF1917Changing(value);
                ReportPropertyChanging("UF1917");
                // Null allowed.
                _UF1917 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1917");
                OnUF1917Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1917;
        partial void OnUF1917Changing(global::System.String value);
        partial void OnUF1917Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1918 {
            get {
                // Direct read.
                return _UF1918;
            }
            set {
                // Runs before reporting.
                OnUF1918Changing(value);
                ReportPropertyChanging("UF1918");
                // Null stored as given.
                _UF1918 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1918");
                OnUF1918Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1918;
        partial void OnUF1918Changing(global::System.String value);
        partial void OnUF1918Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1920 {
            get {
                // Plain getter.
                return _UF1920;
            }
            set {
                // No comparison with the current value.
                OnUF1920Changing(value);
                ReportPropertyChanging("UF1920");
                // The nullable flag permits null.
                _UF1920 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1920");
                OnUF1920Changed();
            }
        }
        /// <summary>
        /// Field for `UF1920`.
        /// </summary>
        private global::System.String _UF1920;
        partial void OnUF1920Changing(global::System.String value);
        partial void OnUF1920Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1921 {
            get {
                // Returns `_UF1921`.
                return _UF1921;
            }
            set {
                // The hook sees the new value first.
                OnUF1921Changing(value);
                ReportPropertyChanging("UF1921");
                // Null accepted.
                _UF1921 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1921");
                OnUF1921Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1921;
        partial void OnUF1921Changing(global::System.String value);
        partial void OnUF1921Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1922 {
            get {
                // Direct read.
                return _UF1922;
            }
            set {
                // Every assignment reports a change.
                OnUF1922Changing(value);
                ReportPropertyChanging("UF1922");
                // Null passes.
                _UF1922 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1922");
                OnUF1922Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1922;
        partial void OnUF1922Changing(global::System.String value);
        partial void OnUF1922Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1926 {
            get {
                // Returns the stored string.
                return _UF1926;
            }
            set {
                // A throwing hook cancels the assignment.
                OnUF1926Changing(value);
                ReportPropertyChanging("UF1926");
                // Null stored.
                _UF1926 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1926");
                OnUF1926Changed();
            }
        }
        /// <summary>
        /// Field for `UF1926`.
        /// </summary>
        private global::System.String _UF1926;
        partial void OnUF1926Changing(global::System.String value);
        partial void OnUF1926Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1927 {
            get {
                // Plain read.
                return _UF1927;
            }
            set {
                // Runs before tracking.
                OnUF1927Changing(value);
                ReportPropertyChanging("UF1927");
                // Null allowed.
                _UF1927 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1927");
                OnUF1927Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1927;
        partial void OnUF1927Changing(global::System.String value);
        partial void OnUF1927Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1928 {
            get {
                // Direct read.
                return _UF1928;
            }
            set {
                // No equality guard.
                OnUF1928Changing(value);
                ReportPropertyChanging("UF1928");
                // Null accepted by the `true` flag.
                _UF1928 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1928");
                OnUF1928Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1928;
        partial void OnUF1928Changing(global::System.String value);
        partial void OnUF1928Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1930 {
            get {
                // Returns `_UF1930`.
                return _UF1930;
            }
            set {
                // The hook sees old and new values.
                OnUF1930Changing(value);
                ReportPropertyChanging("UF1930");
                // Null stored as given.
                _UF1930 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1930");
                OnUF1930Changed();
            }
        }
        /// <summary>
        /// Field for `UF1930`.
        /// </summary>
        private global::System.String _UF1930;
        partial void OnUF1930Changing(global::System.String value);
        partial void OnUF1930Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1931 {
            get {
                // Plain getter.
                return _UF1931;
            }
            set {
                // Same-value writes still mark the column modified.
                OnUF1931Changing(value);
                ReportPropertyChanging("UF1931");
                // Null permitted.
                _UF1931 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1931");
                OnUF1931Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1931;
        partial void OnUF1931Changing(global::System.String value);
        partial void OnUF1931Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1932 {
            get {
                // Returns the stored value.
                return _UF1932;
            }
            set {
                // A throwing hook stops the change.
                OnUF1932Changing(value);
                ReportPropertyChanging("UF1932");
                // Null passes.
                _UF1932 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1932");
                OnUF1932Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1932;
        partial void OnUF1932Changing(global::System.String value);
        partial void OnUF1932Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1933 {
            get {
                // Direct read.
                return _UF1933;
            }
            set {
                // Runs first.
                OnUF1933Changing(value);
                ReportPropertyChanging("UF1933");
                // Null accepted.
                _UF1933 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1933");
                OnUF1933Changed();
            }
        }
        /// <summary>
        /// Field for `UF1933`.
        /// </summary>
        private global::System.String _UF1933;
        partial void OnUF1933Changing(global::System.String value);
        partial void OnUF1933Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1937 {
            get {
                // Plain read.
                return _UF1937;
            }
            set {
                // No comparison with the old value.
                OnUF1937Changing(value);
                ReportPropertyChanging("UF1937");
                // Null stored.
                _UF1937 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1937");
                OnUF1937Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1937;
        partial void OnUF1937Changing(global::System.String value);
        partial void OnUF1937Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1938 {
            get {
                // Returns `_UF1938`.
                return _UF1938;
            }
            set {
                // The hook receives the proposed value.
                OnUF1938Changing(value);
                ReportPropertyChanging("UF1938");
                // The nullable flag allows null.
                _UF1938 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1938");
                OnUF1938Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1938;
        partial void OnUF1938Changing(global::System.String value);
        partial void OnUF1938Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1939 {
            get {
                // Direct read.
                return _UF1939;
            }
            set {
                // Every assignment reports.
                OnUF1939Changing(value);
                ReportPropertyChanging("UF1939");
                // Null passes.
                _UF1939 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1939");
                OnUF1939Changed();
            }
        }
        /// <summary>
        /// Field for `UF1939`.
        /// </summary>
        private global::System.String _UF1939;
        partial void OnUF1939Changing(global::System.String value);
        partial void OnUF1939Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1940 {
            get {
                // Returns the stored string.
                return _UF1940;
            }
            set {
                // A throwing hook vetoes the change.
                OnUF1940Changing(value);
                ReportPropertyChanging("UF1940");
                // Null allowed.
                _UF1940 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1940");
                OnUF1940Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1940;
        partial void OnUF1940Changing(global::System.String value);
        partial void OnUF1940Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1941 {
            get {
                // Plain getter.
                return _UF1941;
            }
            set {
                // Runs before tracking.
                OnUF1941Changing(value);
                ReportPropertyChanging("UF1941");
                // Null stored as given.
                _UF1941 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1941");
                OnUF1941Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1941;
        partial void OnUF1941Changing(global::System.String value);
        partial void OnUF1941Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1942 {
            get {
                // Direct read.
                return _UF1942;
            }
            set {
                // No equality guard.
                OnUF1942Changing(value);
                ReportPropertyChanging("UF1942");
                // Null accepted.
                _UF1942 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1942");
                OnUF1942Changed();
            }
        }
        /// <summary>
        /// Field for `UF1942`.
        /// </summary>
        private global::System.String _UF1942;
        partial void OnUF1942Changing(global::System.String value);
        partial void OnUF1942Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1943 {
            get {
                // Returns `_UF1943`.
                return _UF1943;
            }
            set {
                // The hook sees the new value first.
                OnUF1943Changing(value);
                ReportPropertyChanging("UF1943");
                // Null permitted.
                _UF1943 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1943");
                OnUF1943Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1943;
        partial void OnUF1943Changing(global::System.String value);
        partial void OnUF1943Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1944 {
            get {
                // Plain read.
                return _UF1944;
            }
            set {
                // Same-value writes are reported too.
                OnUF1944Changing(value);
                ReportPropertyChanging("UF1944");
                // Null stored.
                _UF1944 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1944");
                OnUF1944Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1944;
        partial void OnUF1944Changing(global::System.String value);
        partial void OnUF1944Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1945 {
            get {
                // Returns the stored value.
                return _UF1945;
            }
            set {
                // A throwing hook leaves the entity as it was.
                OnUF1945Changing(value);
                ReportPropertyChanging("UF1945");
                // Null passes.
                _UF1945 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1945");
                OnUF1945Changed();
            }
        }
        /// <summary>
        /// Field for `UF1945`.
        /// </summary>
        private global::System.String _UF1945;
        partial void OnUF1945Changing(global::System.String value);
        partial void OnUF1945Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1946 {
            get {
                // Direct read.
                return _UF1946;
            }
            set {
                // Runs before reporting.
                OnUF1946Changing(value);
                ReportPropertyChanging("UF1946");
                // Null accepted.
                _UF1946 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1946");
                OnUF1946Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1946;
        partial void OnUF1946Changing(global::System.String value);
        partial void OnUF1946Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1947 {
            get {
                // Plain getter.
                return _UF1947;
            }
            set {
                // No comparison with the current value.
                OnUF1947Changing(value);
                ReportPropertyChanging("UF1947");
                // Null allowed.
                _UF1947 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1947");
                OnUF1947Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1947;
        partial void OnUF1947Changing(global::System.String value);
        partial void OnUF1947Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1948 {
            get {
                // Returns `_UF1948`.
                return _UF1948;
            }
            set {
                // The hook receives the proposed value.
                OnUF1948Changing(value);
                ReportPropertyChanging("UF1948");
                // Null stored as given.
                _UF1948 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1948");
                OnUF1948Changed();
            }
        }
        /// <summary>
        /// Field for `UF1948`.
        /// </summary>
        private global::System.String _UF1948;
        partial void OnUF1948Changing(global::System.String value);
        partial void OnUF1948Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1949 {
            get {
                // Direct read.
                return _UF1949;
            }
            set {
                // Every assignment reports.
                OnUF1949Changing(value);
                ReportPropertyChanging("UF1949");
                // The nullable flag permits null.
                _UF1949 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1949");
                OnUF1949Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1949;
        partial void OnUF1949Changing(global::System.String value);
        partial void OnUF1949Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1954 {
            get {
                // Returns the stored string.
                return _UF1954;
            }
            set {
                // A throwing hook cancels the change.
                OnUF1954Changing(value);
                ReportPropertyChanging("UF1954");
                // Null passes.
                _UF1954 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1954");
                OnUF1954Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1954;
        partial void OnUF1954Changing(global::System.String value);
        partial void OnUF1954Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1955 {
            get {
                // Plain read.
                return _UF1955;
            }
            set {
                // Runs first.
                OnUF1955Changing(value);
                ReportPropertyChanging("UF1955");
                // Null accepted.
                _UF1955 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1955");
                OnUF1955Changed();
            }
        }
        /// <summary>
        /// Field for `UF1955`.
        /// </summary>
        private global::System.String _UF1955;
        partial void OnUF1955Changing(global::System.String value);
        partial void OnUF1955Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1956 {
            get {
                // Direct read.
                return _UF1956;
            }
            set {
                // No equality guard.
                OnUF1956Changing(value);
                ReportPropertyChanging("UF1956");
                // Null stored.
                _UF1956 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1956");
                OnUF1956Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1956;
        partial void OnUF1956Changing(global::System.String value);
        partial void OnUF1956Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1961 {
            get {
                // Returns `_UF1961`.
                return _UF1961;
            }
            set {
                // The hook sees old and new values.
                OnUF1961Changing(value);
                ReportPropertyChanging("UF1961");
                // Null allowed.
                _UF1961 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1961");
                OnUF1961Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1961;
        partial void OnUF1961Changing(global::System.String value);
        partial void OnUF1961Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1962 {
            get {
                // Plain getter.
                return _UF1962;
            }
            set {
                // Same-value writes are still reported.
                OnUF1962Changing(value);
                ReportPropertyChanging("UF1962");
                // Null passes.
                _UF1962 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1962");
                OnUF1962Changed();
            }
        }
        /// <summary>
        /// Field for `UF1962`.
        /// </summary>
        private global::System.String _UF1962;
        partial void OnUF1962Changing(global::System.String value);
        partial void OnUF1962Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1965 {
            get {
                // Returns the stored value.
                return _UF1965;
            }
            set {
                // A throwing hook vetoes the change.
                OnUF1965Changing(value);
                ReportPropertyChanging("UF1965");
                // Null accepted.
                _UF1965 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1965");
                OnUF1965Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1965;
        partial void OnUF1965Changing(global::System.String value);
        partial void OnUF1965Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1966 {
            get {
                // Direct read.
                return _UF1966;
            }
            set {
                // Runs before tracking.
                OnUF1966Changing(value);
                ReportPropertyChanging("UF1966");
                // Null stored as given.
                _UF1966 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1966");
                OnUF1966Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1966;
        partial void OnUF1966Changing(global::System.String value);
        partial void OnUF1966Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1967 {
            get {
                // Plain read.
                return _UF1967;
            }
            set {
                // No comparison with the old value.
                OnUF1967Changing(value);
                ReportPropertyChanging("UF1967");
                // Null permitted.
                _UF1967 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1967");
                OnUF1967Changed();
            }
        }
        /// <summary>
        /// Field for `UF1967`.
        /// </summary>
        private global::System.String _UF1967;
        partial void OnUF1967Changing(global::System.String value);
        partial void OnUF1967Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1968 {
            get {
                // Returns `_UF1968`.
                return _UF1968;
            }
            set {
                // The hook receives the proposed value.
                OnUF1968Changing(value);
                ReportPropertyChanging("UF1968");
                // Null passes.
                _UF1968 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1968");
                OnUF1968Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1968;
        partial void OnUF1968Changing(global::System.String value);
        partial void OnUF1968Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1969 {
            get {
                // Direct read.
                return _UF1969;
            }
            set {
                // Every assignment reports.
                OnUF1969Changing(value);
                ReportPropertyChanging("UF1969");
                // Null accepted.
                _UF1969 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1969");
                OnUF1969Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1969;
        partial void OnUF1969Changing(global::System.String value);
        partial void OnUF1969Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1970 {
            get {
                // Returns the stored string.
                return _UF1970;
            }
            set {
                // A throwing hook cancels the change.
                OnUF1970Changing(value);
                ReportPropertyChanging("UF1970");
                // Null stored.
                _UF1970 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1970");
                OnUF1970Changed();
            }
        }
        /// <summary>
        /// Field for `UF1970`.
        /// </summary>
        private global::System.String _UF1970;
        partial void OnUF1970Changing(global::System.String value);
        partial void OnUF1970Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1971 {
            get {
                // Plain getter.
                return _UF1971;
            }
            set {
                // Runs before reporting; this is the last string column before the numeric and
                // date columns.
                OnUF1971Changing(value);
                ReportPropertyChanging("UF1971");
                // Null allowed.
                _UF1971 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1971");
                OnUF1971Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.String _UF1971;
        partial void OnUF1971Changing(global::System.String value);
        partial void OnUF1971Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1989 {
            get {
                // Returns a `Nullable<Int64>`; callers must check `HasValue`, since null stands
                // for a NULL column.
                return _UF1989;
            }
            set {
                // No equality guard: assigning the same number still marks `UF1989` modified.
                OnUF1989Changing(value);
                ReportPropertyChanging("UF1989");
                // The one-argument overload is used because nullability is carried by the
                // `Nullable` type itself. No range check is made here, so values up to
                // `Int64.MaxValue` are stored.
                _UF1989 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1989");
                OnUF1989Changed();
            }
        }
        /// <summary>
        /// Starts as null, not 0, so an unset value is distinct from zero.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _UF1989;
        partial void OnUF1989Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1989Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1990 {
            get {
                // Returns a nullable `DateTime`; null means no date is stored.
                return _UF1990;
            }
            set {
                // The hook sees the new date before it is stored.
                OnUF1990Changing(value);
                ReportPropertyChanging("UF1990");
                // Nothing in this setter checks the date's range or `DateTimeKind`, so the value
                // goes to the tracker as supplied.
                _UF1990 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1990");
                OnUF1990Changed();
            }
        }
        /// <summary>
        /// Default null until a date is assigned or loaded.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1990;
        partial void OnUF1990Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1990Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF1995 {
            get {
                // Another nullable Int64 column; check `HasValue` before using `.Value`, which
                // throws on null.
                return _UF1995;
            }
            set {
                // Every assignment reports, including one that repeats the current number.
                OnUF1995Changing(value);
                ReportPropertyChanging("UF1995");
                // Null clears the column; any long is accepted.
                _UF1995 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1995");
                OnUF1995Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _UF1995;
        partial void OnUF1995Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF1995Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF1996 {
            get {
                // Nullable `DateTime` read straight from the field.
                return _UF1996;
            }
            set {
                // A throwing hook prevents the date from being stored or reported.
                OnUF1996Changing(value);
                ReportPropertyChanging("UF1996");
                // No range or `DateTimeKind` check is made in this setter.
                _UF1996 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1996");
                OnUF1996Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF1996;
        partial void OnUF1996Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF1996Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF1997 {
            get {
                // A nullable Int32, narrower than the Int64 columns above; assigning a long needs
                // an explicit cast at the call site.
                return _UF1997;
            }
            set {
                // No equality guard, unlike the non-nullable Int32 key.
                OnUF1997Changing(value);
                ReportPropertyChanging("UF1997");
                // Null is accepted and stored as NULL.
                _UF1997 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1997");
                OnUF1997Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _UF1997;
        partial void OnUF1997Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnUF1997Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> UF2002 {
            get {
                // Nullable Int64 read.
                return _UF2002;
            }
            set {
                // The hook receives the new value first.
                OnUF2002Changing(value);
                ReportPropertyChanging("UF2002");
                // Any long, or null, is stored.
                _UF2002 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2002");
                OnUF2002Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.Nullable<global::System.Int64> _UF2002;
        partial void OnUF2002Changing(global::System.Nullable<global::System.Int64> value);
        partial void OnUF2002Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> UF2004 {
            get {
                // Nullable Int32 read.
                return _UF2004;
            }
            set {
                // Same-value writes still reach the tracker.
                OnUF2004Changing(value);
                ReportPropertyChanging("UF2004");
                // Null accepted; no range check beyond the Int32 type.
                _UF2004 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2004");
                OnUF2004Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.Nullable<global::System.Int32> _UF2004;
        partial void OnUF2004Changing(global::System.Nullable<global::System.Int32> value);
        partial void OnUF2004Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> UF2139 {
            get {
                // Nullable `DateTime`, the last scalar column of the entity.
                return _UF2139;
            }
            set {
                // Runs before the tracker sees the change.
                OnUF2139Changing(value);
                ReportPropertyChanging("UF2139");
                // The date goes to the tracker with no range or `DateTimeKind` check in this
                // setter.
                _UF2139 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2139");
                OnUF2139Changed();
            }
        }
        /// <summary>
        /// Default null.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _UF2139;
        partial void OnUF2139Changing(global::System.Nullable<global::System.DateTime> value);
        partial void OnUF2139Changed();

        #endregion
    
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFTimelin__Timel__124119A8", "TimeLine")]
        public TimeLine TimeLine {
            // The `XmlIgnore` and `SoapIgnore` attributes keep this object out of XML and SOAP
            // serialization, while `DataMember` still includes it in data-contract serialization.
            get {
                // Returns the related `TimeLine` if it is attached or loaded, otherwise null;
                // nothing here loads it from the database.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__124119A8", "TimeLine").Value;
            }
            // Setting a `TimeLine` links this entity to it through the association, and setting
            // null removes the link. The association name and the "TimeLine" role must match the
            // model exactly, as in the getter.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__124119A8", "TimeLine").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TimeLine> TimeLineReference {
            // The `Browsable(false)` attribute hides this wrapper from designer property grids; it
            // exposes the `EntityReference` so callers can check `IsLoaded`, call `Load`, or read
            // the related key.
            get {
                // Returns the same reference object that `TimeLine` reads through, so changes made
                // via either member are visible in both.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__124119A8", "TimeLine");
            }
            // Used mainly when an entity is rebuilt from serialized data. The incoming reference
            // is adopted through `InitializeRelatedReference` rather than by copying a value.
            set {
                // A null reference is ignored, so assigning null here leaves the current
                // relationship in place; to clear it, set `TimeLine` to null instead.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__124119A8", "TimeLine", value);
                }
            }
        }
        #endregion
    }
}
