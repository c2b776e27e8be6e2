/*
 * Maps the UFEdit_4 type of the DAExpression entity model onto an EntityObject: an Int32 key
 * EditID, a long run of nullable String, Int32, Int64 and DateTime scalars, and a navigation to
 * the related Edit entity. Each scalar setter runs the same sequence: a partial Changing hook,
 * ReportPropertyChanging, a write to the private field through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then a partial Changed hook. That sequence keeps the ObjectContext change
 * tracker and any PropertyChanging/PropertyChanged listeners told of every assignment.
 * CreateUFEdit_4 sets the key, which is the only property marked non-nullable, and leaves every
 * other property null. Edit and EditReference both reach the same EntityReference through the
 * relationship manager, keyed by one association name and role string.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFEdit_4")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class UFEdit_4 : EntityObject {
        /// <summary>
        /// 创建新的 UFEdit_4 对象。
        /// </summary>
        /// <param name="editID">EditID 属性的初始值。</param>
        public static UFEdit_4 CreateUFEdit_4(global::System.Int32 editID) {
            // The parameterless constructor leaves _EditID at 0 and every other backing field at
            // null, because strings and Nullable<T> fields default to null.
            UFEdit_4 uFEdit_4 = new UFEdit_4();
            // The assignment goes through the EditID setter rather than the field, so the hooks
            // and change reports run. Its inequality guard has an edge case here:
            // CreateUFEdit_4(0) matches the default 0 and skips the whole setter body, while
            // CreateUFEdit_4(42) sees 0 != 42 and runs OnEditIDChanging(42), both reports and
            // OnEditIDChanged.
            uFEdit_4.EditID = editID;
            // The returned entity is not attached to any context. A caller that wants it saved
            // must add it to an ObjectContext, and only EditID is filled in; all the nullable
            // properties are still null.
            return uFEdit_4;
        }
        #region 原始值属性
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 EditID {
            // EditID is the entity key, as EntityKeyProperty=true marks it. The getter reads the
            // field directly, so reading never notifies the change tracker.
            get {
                return _EditID;
            }
            // EditID is the one setter with an equality guard. Assigning the value it already
            // holds does nothing: no hooks and no reports.
            set {
                // The guard matters for a key. Once the entity is attached to a context, the
                // tracker rejects key changes when ReportPropertyChanging runs. Because of the
                // guard, writing back the same key, as a round trip through a form or a serializer
                // can do, never reaches that check.
                if (_EditID != value) {
                    // The hook runs before the tracker is told anything. An implementation in
                    // another part of this partial class can throw to refuse the new key, leaving
                    // both _EditID and the tracker untouched.
                    OnEditIDChanging(value);
                    // This report must come before the field write. The tracker pairs it with the
                    // ReportPropertyChanged call below, and for an attached entity this is the
                    // point where a key change is refused.
                    ReportPropertyChanging("EditID");
                    // The Int32 overload of SetValidValue has no null case to check, so the value
                    // is stored as given. For example, 42 is stored as 42.
                    _EditID = StructuralObject.SetValidValue(value);
                    // The literal "EditID" must match the property name exactly, since the tracker
                    // and the PropertyChanged event both identify the member by this string.
                    // Renaming the property without this literal breaks change reporting at run
                    // time, not at compile time.
                    ReportPropertyChanged("EditID");
                    // The Changed hook runs last, so an implementation that reads EditID sees the
                    // new value, and the tracker has already recorded the change.
                    OnEditIDChanged();
                }
            }
        }
        /// <summary>
        /// This is the only non-nullable scalar backing field. Its default of 0 is a legal key
        /// value, which is why the setter guard can skip the first assignment when the key is 0.
        /// </summary>
        private global::System.Int32 _EditID;
        /// <summary>
        /// A partial method with no implementing declaration is removed by the compiler together
        /// with its call and the evaluation of its arguments, so these hooks cost nothing unless
        /// another part of UFEdit_4 supplies a body.
        /// </summary>
        partial void OnEditIDChanging(global::System.Int32 value);
        /// <summary>
        /// The partial method is implicitly private and returns void. An implementation can react
        /// to the new key but cannot replace it.
        /// </summary>
        partial void OnEditIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1950 {
            // UF1950 is nullable per its EdmScalarPropertyAttribute. The getter returns the stored
            // reference as is: null when unset, and an empty string stays an empty string.
            get {
                return _UF1950;
            }
            // Unlike EditID, this setter has no equality check. Assigning the current value again
            // still runs both hooks and both reports.
            set {
                // OnUF1950Changing receives the incoming value while _UF1950 still holds the old
                // one, so an implementation can compare the two or throw to refuse the change
                // before any notification goes out.
                OnUF1950Changing(value);
                // Calling ReportPropertyChanging before the write lets the tracker and
                // PropertyChanging subscribers see the old value. The matching
                // ReportPropertyChanged must follow, so the two calls have to stay in this order
                // around the assignment.
                ReportPropertyChanging("UF1950");
                // The true argument tells SetValidValue that null is allowed, so null passes
                // through; with false a null string would raise a constraint exception. An empty
                // string "" is stored as "", not turned into null.
                _UF1950 = StructuralObject.SetValidValue(value, true);
                // After this report the tracker records UF1950 as changed, and PropertyChanged is
                // raised for data-bound listeners.
                ReportPropertyChanged("UF1950");
                // The Changed hook sees the new value in _UF1950 and runs after the change has
                // been reported. An exception thrown here does not undo the write.
                OnUF1950Changed();
            }
        }
        /// <summary>
        /// The private field is the value that binary serialization under [Serializable] writes and
        /// restores. That path bypasses the setter, so no hooks or change reports run for it.
        /// </summary>
        private global::System.String _UF1950;
        /// <summary>
        /// The implementing declaration must use the same String parameter type, or it will not
        /// bind to this partial method.
        /// </summary>
        partial void OnUF1950Changing(global::System.String value);
        /// <summary>
        /// If there is no body, the call in the setter is removed at compile time.
        /// </summary>
        partial void OnUF1950Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF1957 {
            // The getter has no side effects. Reading UF1957 from a tracked or detached entity
            // behaves the same way.
            get {
                return _UF1957;
            }
            // DataMemberAttribute sits on the property, not the field, so DataContractSerializer
            // fills UF1957 through this setter when it deserializes. The hooks and
            // ReportPropertyChanging/ReportPropertyChanged then run on an entity that is usually
            // not attached to any context.
            set {
                // If OnUF1957Changing throws, the exception leaves the setter before any report,
                // so the entity stays exactly as it was.
                OnUF1957Changing(value);
                ReportPropertyChanging("UF1957");
                // Passing true keeps null legal for UF1957, matching IsNullable=true on the
                // attribute above.
                _UF1957 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1957");
                OnUF1957Changed();
            }
        }
        /// <summary>
        /// Writing _UF1957 directly from another member of this partial class would skip
        /// ReportPropertyChanging/ReportPropertyChanged, and the tracker would not learn of the
        /// change.
        /// </summary>
        private global::System.String _UF1957;
        partial void OnUF1957Changing(global::System.String value);
        partial void OnUF1957Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF1972 {
            // UF1972 returns whatever string was last set through the setter, by deserialization,
            // or through its backing field.
            get {
                return _UF1972;
            }
            // Each assignment, including one of the same string, goes through the full sequence.
            // For example, setting "x" twice reports two changes.
            set {
                OnUF1972Changing(value);
                ReportPropertyChanging("UF1972");
                // SetValidValue with true returns the value unchanged, so the stored reference is
                // the same string object the caller passed in.
                _UF1972 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1972");
                // The Changed hook gives an implementation a place to react to UF1972 after the
                // tracker already holds the new value.
                OnUF1972Changed();
            }
        }
        private global::System.String _UF1972;
        partial void OnUF1972Changing(global::System.String value);
        partial void OnUF1972Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF1973 {
            // The getter of UF1973 does not trigger any loading or tracking. The value comes
            // straight from _UF1973.
            get {
                return _UF1973;
            }
            // The order inside the setter is fixed: hook, report changing, write, report changed,
            // hook. Moving the write before ReportPropertyChanging would hide the old value from
            // PropertyChanging subscribers and break the tracker's pairing of the two reports.
            set {
                OnUF1973Changing(value);
                ReportPropertyChanging("UF1973");
                // Null is accepted here, so clearing UF1973 is done by assigning null.
                _UF1973 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1973");
                OnUF1973Changed();
            }
        }
        private global::System.String _UF1973;
        partial void OnUF1973Changing(global::System.String value);
        partial void OnUF1973Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1974 {
            // UF1974 has no default other than null, so a new entity from CreateUFEdit_4 reads
            // null here until something assigns it.
            get {
                return _UF1974;
            }
            // No trimming, length check or other transformation happens in this setter. Any length
            // limit on UF1974 lies in the model or the database, not here.
            set {
                OnUF1974Changing(value);
                ReportPropertyChanging("UF1974");
                // The nullable flag is true, so a null UF1974 is stored without complaint.
                _UF1974 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1974");
                OnUF1974Changed();
            }
        }
        private global::System.String _UF1974;
        partial void OnUF1974Changing(global::System.String value);
        partial void OnUF1974Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1975 {
            // The getter returns _UF1975 directly, as for every other scalar in this class.
            get {
                return _UF1975;
            }
            // The UF1975 setter does not compare old and new values, so listeners must not assume
            // a PropertyChanged event means the content differs.
            set {
                // A hook implementation cannot swap in another value, because the parameter is
                // passed by value and the setter writes the original value afterward.
                OnUF1975Changing(value);
                ReportPropertyChanging("UF1975");
                // The true argument is the only difference between this String pattern and the
                // Nullable<T> setters, which call the one-argument SetValidValue overload.
                _UF1975 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1975");
                OnUF1975Changed();
            }
        }
        private global::System.String _UF1975;
        partial void OnUF1975Changing(global::System.String value);
        partial void OnUF1975Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF1976 {
            // UF1976 is exposed to WCF through DataMemberAttribute. Because
            // DataContract(IsReference=true) is set on the class, the serializer tracks object
            // identity for the entity as a whole.
            get {
                return _UF1976;
            }
            // Deserialization, data binding and direct code all enter through this same setter
            // body.
            set {
                OnUF1976Changing(value);
                ReportPropertyChanging("UF1976");
                // Null passes validation because the second argument is true.
                _UF1976 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1976");
                OnUF1976Changed();
            }
        }
        private global::System.String _UF1976;
        partial void OnUF1976Changing(global::System.String value);
        partial void OnUF1976Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1977 {
            // Reading UF1977 is constant-time and does not consult the relationship manager or the
            // context.
            get {
                return _UF1977;
            }
            // Both hooks are optional partial methods. Without implementations, the setter reduces
            // to the two reports around the field write.
            set {
                OnUF1977Changing(value);
                ReportPropertyChanging("UF1977");
                // Null and "" stay distinct after this call.
                _UF1977 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1977");
                OnUF1977Changed();
            }
        }
        private global::System.String _UF1977;
        partial void OnUF1977Changing(global::System.String value);
        partial void OnUF1977Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF1978 {
            // The UF1978 getter returns the field even when the entity is detached.
            get {
                return _UF1978;
            }
            // On a detached entity, ReportPropertyChanging/ReportPropertyChanged still raise
            // PropertyChanging/PropertyChanged, but there is no context entry to mark as modified.
            set {
                OnUF1978Changing(value);
                ReportPropertyChanging("UF1978");
                // SetValidValue(value, true) accepts any string, including null.
                _UF1978 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1978");
                OnUF1978Changed();
            }
        }
        private global::System.String _UF1978;
        partial void OnUF1978Changing(global::System.String value);
        partial void OnUF1978Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF1979 {
            // UF1979 carries no key role; only EditID is marked EntityKeyProperty=true.
            get {
                return _UF1979;
            }
            // A caller that assigns UF1979 inside a loop triggers one report pair per assignment.
            set {
                OnUF1979Changing(value);
                ReportPropertyChanging("UF1979");
                // The stored value is exactly the argument, with no copy or normalization in this
                // code.
                _UF1979 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1979");
                OnUF1979Changed();
            }
        }
        private global::System.String _UF1979;
        partial void OnUF1979Changing(global::System.String value);
        partial void OnUF1979Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF1980 {
            // The getter returns null until UF1980 is set.
            get {
                return _UF1980;
            }
            // The setter's report literal "UF1980" must be changed together with the property name
            // if the property is renamed.
            set {
                OnUF1980Changing(value);
                ReportPropertyChanging("UF1980");
                // Null is allowed here.
                _UF1980 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1980");
                OnUF1980Changed();
            }
        }
        private global::System.String _UF1980;
        partial void OnUF1980Changing(global::System.String value);
        partial void OnUF1980Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1981 {
            // UF1981 follows the same nullable String pattern as UF1950.
            get {
                return _UF1981;
            }
            // The Changing hook sees the pending UF1981 value before the tracker does.
            set {
                OnUF1981Changing(value);
                ReportPropertyChanging("UF1981");
                // Because null is allowed, SetValidValue never throws for this property.
                _UF1981 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1981");
                OnUF1981Changed();
            }
        }
        private global::System.String _UF1981;
        partial void OnUF1981Changing(global::System.String value);
        partial void OnUF1981Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1984 {
            // Reading UF1984 has no side effects.
            get {
                return _UF1984;
            }
            // Setting UF1984 on an attached entity makes the tracker record it as a modified
            // property when ReportPropertyChanged runs.
            set {
                OnUF1984Changing(value);
                ReportPropertyChanging("UF1984");
                // The value is stored unchanged.
                _UF1984 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1984");
                OnUF1984Changed();
            }
        }
        private global::System.String _UF1984;
        partial void OnUF1984Changing(global::System.String value);
        partial void OnUF1984Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF1985 {
            // UF1985 returns its backing field.
            get {
                return _UF1985;
            }
            // As with the other non-key setters, there is no early return for an equal value.
            set {
                OnUF1985Changing(value);
                ReportPropertyChanging("UF1985");
                // The nullable flag permits clearing UF1985 with null.
                _UF1985 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1985");
                OnUF1985Changed();
            }
        }
        private global::System.String _UF1985;
        partial void OnUF1985Changing(global::System.String value);
        partial void OnUF1985Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1986 {
            // UF1986 reads straight from _UF1986.
            get {
                return _UF1986;
            }
            // The sequence guarantees PropertyChanging fires while the old UF1986 is still visible
            // and PropertyChanged fires once the new one is in place.
            set {
                OnUF1986Changing(value);
                ReportPropertyChanging("UF1986");
                // No validation beyond the null rule is applied.
                _UF1986 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1986");
                OnUF1986Changed();
            }
        }
        private global::System.String _UF1986;
        partial void OnUF1986Changing(global::System.String value);
        partial void OnUF1986Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1987 {
            // The UF1987 getter never throws.
            get {
                return _UF1987;
            }
            // Exceptions can come from the hooks or from the reports, and any failure before the
            // write leaves _UF1987 unchanged.
            set {
                OnUF1987Changing(value);
                ReportPropertyChanging("UF1987");
                // The true flag matches IsNullable=true on the attribute.
                _UF1987 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1987");
                OnUF1987Changed();
            }
        }
        private global::System.String _UF1987;
        partial void OnUF1987Changing(global::System.String value);
        partial void OnUF1987Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF1988 {
            // UF1988 defaults to null.
            get {
                return _UF1988;
            }
            // A data-binding source that writes back unchanged text still runs this whole setter
            // for UF1988.
            set {
                OnUF1988Changing(value);
                ReportPropertyChanging("UF1988");
                // The value is stored as passed.
                _UF1988 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1988");
                OnUF1988Changed();
            }
        }
        private global::System.String _UF1988;
        partial void OnUF1988Changing(global::System.String value);
        partial void OnUF1988Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF1992 {
            // UF1992 is read from its field without tracking.
            get {
                return _UF1992;
            }
            // The Changing hook for UF1992 runs before the tracker hears of the change.
            set {
                OnUF1992Changing(value);
                ReportPropertyChanging("UF1992");
                // Null is a valid stored value.
                _UF1992 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1992");
                OnUF1992Changed();
            }
        }
        private global::System.String _UF1992;
        partial void OnUF1992Changing(global::System.String value);
        partial void OnUF1992Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1993 {
            // UF1993 returns the current field value.
            get {
                return _UF1993;
            }
            // The order of the reports around the write is required for UF1993, as it is for every
            // scalar setter.
            set {
                OnUF1993Changing(value);
                ReportPropertyChanging("UF1993");
                // The nullable flag is true.
                _UF1993 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1993");
                OnUF1993Changed();
            }
        }
        private global::System.String _UF1993;
        partial void OnUF1993Changing(global::System.String value);
        partial void OnUF1993Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF1994 {
            // UF1994 has no side effect on read.
            get {
                return _UF1994;
            }
            // There is no equality check for UF1994.
            set {
                OnUF1994Changing(value);
                ReportPropertyChanging("UF1994");
                // Null passes.
                _UF1994 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1994");
                OnUF1994Changed();
            }
        }
        private global::System.String _UF1994;
        partial void OnUF1994Changing(global::System.String value);
        partial void OnUF1994Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF1998 {
            // UF1998 returns its field.
            get {
                return _UF1998;
            }
            // The hooks for UF1998 are optional partial methods.
            set {
                OnUF1998Changing(value);
                ReportPropertyChanging("UF1998");
                // The string is stored unchanged.
                _UF1998 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1998");
                OnUF1998Changed();
            }
        }
        private global::System.String _UF1998;
        partial void OnUF1998Changing(global::System.String value);
        partial void OnUF1998Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1999 {
            // UF1999 reads its field directly.
            get {
                return _UF1999;
            }
            // After the setter finishes, both PropertyChanging and PropertyChanged have been
            // raised once with the name "UF1999".
            set {
                OnUF1999Changing(value);
                ReportPropertyChanging("UF1999");
                // Null is allowed.
                _UF1999 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1999");
                OnUF1999Changed();
            }
        }
        private global::System.String _UF1999;
        partial void OnUF1999Changing(global::System.String value);
        partial void OnUF1999Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2000 {
            // UF2000 returns the field.
            get {
                return _UF2000;
            }
            // The setter reports the change even when the value is the same.
            set {
                OnUF2000Changing(value);
                ReportPropertyChanging("UF2000");
                // Null passes validation.
                _UF2000 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2000");
                OnUF2000Changed();
            }
        }
        private global::System.String _UF2000;
        partial void OnUF2000Changing(global::System.String value);
        partial void OnUF2000Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2001 {
            // UF2001 reads from _UF2001.
            get {
                return _UF2001;
            }
            // The Changing hook can refuse a UF2001 value by throwing before the reports.
            set {
                OnUF2001Changing(value);
                ReportPropertyChanging("UF2001");
                // The value is stored as given.
                _UF2001 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2001");
                OnUF2001Changed();
            }
        }
        private global::System.String _UF2001;
        partial void OnUF2001Changing(global::System.String value);
        partial void OnUF2001Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> UF2003 {
            // UF2003 is a Nullable<DateTime>: null means no value, which is distinct from
            // DateTime.MinValue.
            get {
                return _UF2003;
            }
            // Nullable value-type setters use the same hook and report order as the string
            // setters.
            set {
                // The hook parameter type is Nullable<DateTime>, so an implementing declaration
                // must use that exact type.
                OnUF2003Changing(value);
                ReportPropertyChanging("UF2003");
                // The single-argument SetValidValue overload for a nullable value type returns the
                // value it was given, null included, so no nullability flag is needed here. The
                // DateTime, including its Kind, is stored as passed; no time-zone conversion
                // happens in this code.
                _UF2003 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2003");
                OnUF2003Changed();
            }
        }
        /// <summary>
        /// The backing field starts null, so UF2003 has no value until one is assigned.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2003;
        partial void OnUF2003Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2003Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2005 {
            // UF2005 is a nullable string and returns its field.
            get {
                return _UF2005;
            }
            // The setter has the same unguarded sequence as UF1950.
            set {
                OnUF2005Changing(value);
                ReportPropertyChanging("UF2005");
                // The nullable flag is true.
                _UF2005 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2005");
                OnUF2005Changed();
            }
        }
        private global::System.String _UF2005;
        partial void OnUF2005Changing(global::System.String value);
        partial void OnUF2005Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2006 {
            // UF2006 reads from its field.
            get {
                return _UF2006;
            }
            // The UF2006 setter reports every assignment.
            set {
                OnUF2006Changing(value);
                ReportPropertyChanging("UF2006");
                // Null is accepted.
                _UF2006 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2006");
                OnUF2006Changed();
            }
        }
        private global::System.String _UF2006;
        partial void OnUF2006Changing(global::System.String value);
        partial void OnUF2006Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2007 {
            // UF2007 is a Nullable<Int32>. A reader must check HasValue or compare with null,
            // because null and 0 are different states here.
            get {
                return _UF2007;
            }
            // Assigning 0 stores a value with HasValue true, while assigning null clears it. Both
            // go through the same reports.
            set {
                OnUF2007Changing(value);
                ReportPropertyChanging("UF2007");
                // The one-argument SetValidValue overload accepts null for Nullable<Int32>, so
                // there is no flag as in the string setters.
                _UF2007 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2007");
                OnUF2007Changed();
            }
        }
        /// <summary>
        /// The field defaults to null, not 0.
        /// </summary>
        private Nullable<global::System.Int32> _UF2007;
        partial void OnUF2007Changing(Nullable<global::System.Int32> value);
        partial void OnUF2007Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> UF2008 {
            // UF2008 is a nullable Int32, so its range is -2147483648 to 2147483647 when set.
            get {
                return _UF2008;
            }
            // The UF2008 setter runs hooks and reports for each assignment.
            set {
                OnUF2008Changing(value);
                ReportPropertyChanging("UF2008");
                // The value is passed through unchanged.
                _UF2008 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2008");
                OnUF2008Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2008;
        partial void OnUF2008Changing(Nullable<global::System.Int32> value);
        partial void OnUF2008Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2009 {
            // UF2009 is a nullable string.
            get {
                return _UF2009;
            }
            // The setter for UF2009 has no equality guard.
            set {
                OnUF2009Changing(value);
                ReportPropertyChanging("UF2009");
                // Null is allowed.
                _UF2009 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2009");
                OnUF2009Changed();
            }
        }
        private global::System.String _UF2009;
        partial void OnUF2009Changing(global::System.String value);
        partial void OnUF2009Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2010 {
            // UF2010 returns its field.
            get {
                return _UF2010;
            }
            // The hooks for UF2010 run around the reports.
            set {
                OnUF2010Changing(value);
                ReportPropertyChanging("UF2010");
                // The true flag keeps null legal.
                _UF2010 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2010");
                OnUF2010Changed();
            }
        }
        private global::System.String _UF2010;
        partial void OnUF2010Changing(global::System.String value);
        partial void OnUF2010Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2011 {
            // UF2011 reads its field.
            get {
                return _UF2011;
            }
            // Each assignment reports a change.
            set {
                OnUF2011Changing(value);
                ReportPropertyChanging("UF2011");
                // The string is stored unchanged.
                _UF2011 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2011");
                OnUF2011Changed();
            }
        }
        private global::System.String _UF2011;
        partial void OnUF2011Changing(global::System.String value);
        partial void OnUF2011Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2012 {
            // UF2012 is a Nullable<Int64>, so a value such as 3000000000, which exceeds
            // Int32.MaxValue 2147483647, fits here but would not fit the Int32 properties.
            get {
                return _UF2012;
            }
            // The UF2012 setter follows the nullable value-type pattern.
            set {
                OnUF2012Changing(value);
                ReportPropertyChanging("UF2012");
                // The one-argument SetValidValue returns the value, null included.
                _UF2012 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2012");
                OnUF2012Changed();
            }
        }
        /// <summary>
        /// The field defaults to null.
        /// </summary>
        private Nullable<global::System.Int64> _UF2012;
        partial void OnUF2012Changing(Nullable<global::System.Int64> value);
        partial void OnUF2012Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> UF2013 {
            // UF2013 is a nullable DateTime.
            get {
                return _UF2013;
            }
            // Every assignment of UF2013 reports a change.
            set {
                OnUF2013Changing(value);
                ReportPropertyChanging("UF2013");
                // The DateTime is stored as passed, with no conversion.
                _UF2013 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2013");
                OnUF2013Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2013;
        partial void OnUF2013Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2013Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> UF2014 {
            // UF2014 is a nullable Int32; null and 0 stay distinct.
            get {
                return _UF2014;
            }
            // The hook and report order is the same as in the other setters.
            set {
                OnUF2014Changing(value);
                ReportPropertyChanging("UF2014");
                // The value is passed through unchanged.
                _UF2014 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2014");
                OnUF2014Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2014;
        partial void OnUF2014Changing(Nullable<global::System.Int32> value);
        partial void OnUF2014Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2015 {
            // UF2015 is a nullable string.
            get {
                return _UF2015;
            }
            // The setter does not check for an equal value.
            set {
                OnUF2015Changing(value);
                ReportPropertyChanging("UF2015");
                // Null passes.
                _UF2015 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2015");
                OnUF2015Changed();
            }
        }
        private global::System.String _UF2015;
        partial void OnUF2015Changing(global::System.String value);
        partial void OnUF2015Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2016 {
            // UF2016 returns its field.
            get {
                return _UF2016;
            }
            // Hooks run before and after the reports.
            set {
                OnUF2016Changing(value);
                ReportPropertyChanging("UF2016");
                // Null is allowed.
                _UF2016 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2016");
                OnUF2016Changed();
            }
        }
        private global::System.String _UF2016;
        partial void OnUF2016Changing(global::System.String value);
        partial void OnUF2016Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2017 {
            // UF2017 reads its field.
            get {
                return _UF2017;
            }
            // Each write reports UF2017 as changed.
            set {
                OnUF2017Changing(value);
                ReportPropertyChanging("UF2017");
                // The value is stored as given.
                _UF2017 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2017");
                OnUF2017Changed();
            }
        }
        private global::System.String _UF2017;
        partial void OnUF2017Changing(global::System.String value);
        partial void OnUF2017Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> UF2018 {
            // UF2018 is a nullable Int64.
            get {
                return _UF2018;
            }
            // The setter follows the nullable value-type pattern.
            set {
                OnUF2018Changing(value);
                ReportPropertyChanging("UF2018");
                // Null is allowed by the nullable overload.
                _UF2018 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2018");
                OnUF2018Changed();
            }
        }
        private Nullable<global::System.Int64> _UF2018;
        partial void OnUF2018Changing(Nullable<global::System.Int64> value);
        partial void OnUF2018Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2019 {
            // UF2019 is a nullable DateTime.
            get {
                return _UF2019;
            }
            // Assigning the same date again still reports a change.
            set {
                OnUF2019Changing(value);
                ReportPropertyChanging("UF2019");
                // The DateTime is stored unchanged.
                _UF2019 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2019");
                OnUF2019Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2019;
        partial void OnUF2019Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2019Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> UF2020 {
            // UF2020 is a nullable Int32.
            get {
                return _UF2020;
            }
            // The reports surround the write.
            set {
                OnUF2020Changing(value);
                ReportPropertyChanging("UF2020");
                // The value is passed through.
                _UF2020 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2020");
                OnUF2020Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2020;
        partial void OnUF2020Changing(Nullable<global::System.Int32> value);
        partial void OnUF2020Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2021 {
            // UF2021 is a nullable string.
            get {
                return _UF2021;
            }
            // There is no equality guard.
            set {
                OnUF2021Changing(value);
                ReportPropertyChanging("UF2021");
                // The true flag allows null.
                _UF2021 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2021");
                OnUF2021Changed();
            }
        }
        private global::System.String _UF2021;
        partial void OnUF2021Changing(global::System.String value);
        partial void OnUF2021Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2022 {
            // UF2022 returns its field.
            get {
                return _UF2022;
            }
            // The hooks are optional.
            set {
                OnUF2022Changing(value);
                ReportPropertyChanging("UF2022");
                // Null passes.
                _UF2022 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2022");
                OnUF2022Changed();
            }
        }
        private global::System.String _UF2022;
        partial void OnUF2022Changing(global::System.String value);
        partial void OnUF2022Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2023 {
            // UF2023 reads its field.
            get {
                return _UF2023;
            }
            // Each assignment reports a change.
            set {
                OnUF2023Changing(value);
                ReportPropertyChanging("UF2023");
                // The string is stored unchanged.
                _UF2023 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2023");
                OnUF2023Changed();
            }
        }
        private global::System.String _UF2023;
        partial void OnUF2023Changing(global::System.String value);
        partial void OnUF2023Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> UF2024 {
            // UF2024 is a nullable Int64.
            get {
                return _UF2024;
            }
            // The setter follows the same pattern as UF2012.
            set {
                OnUF2024Changing(value);
                ReportPropertyChanging("UF2024");
                // The value, including null, is passed through.
                _UF2024 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2024");
                OnUF2024Changed();
            }
        }
        private Nullable<global::System.Int64> _UF2024;
        partial void OnUF2024Changing(Nullable<global::System.Int64> value);
        partial void OnUF2024Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2025 {
            // UF2025 is a nullable Int32.
            get {
                return _UF2025;
            }
            // The hooks and reports run on each assignment.
            set {
                OnUF2025Changing(value);
                ReportPropertyChanging("UF2025");
                // The value is stored as given.
                _UF2025 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2025");
                OnUF2025Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2025;
        partial void OnUF2025Changing(Nullable<global::System.Int32> value);
        partial void OnUF2025Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2026 {
            // UF2026 is a nullable string.
            get {
                return _UF2026;
            }
            // The setter is unguarded.
            set {
                OnUF2026Changing(value);
                ReportPropertyChanging("UF2026");
                // Null is allowed.
                _UF2026 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2026");
                OnUF2026Changed();
            }
        }
        private global::System.String _UF2026;
        partial void OnUF2026Changing(global::System.String value);
        partial void OnUF2026Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2027 {
            // UF2027 returns its field.
            get {
                return _UF2027;
            }
            // The change is reported for every write.
            set {
                OnUF2027Changing(value);
                ReportPropertyChanging("UF2027");
                // Null passes.
                _UF2027 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2027");
                OnUF2027Changed();
            }
        }
        private global::System.String _UF2027;
        partial void OnUF2027Changing(global::System.String value);
        partial void OnUF2027Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2028 {
            // UF2028 reads its field.
            get {
                return _UF2028;
            }
            // The hooks run around the reports.
            set {
                OnUF2028Changing(value);
                ReportPropertyChanging("UF2028");
                // The value is stored unchanged.
                _UF2028 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2028");
                OnUF2028Changed();
            }
        }
        private global::System.String _UF2028;
        partial void OnUF2028Changing(global::System.String value);
        partial void OnUF2028Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2029 {
            // UF2029 is a nullable Int64.
            get {
                return _UF2029;
            }
            // The nullable value-type pattern applies.
            set {
                OnUF2029Changing(value);
                ReportPropertyChanging("UF2029");
                // The value is passed through.
                _UF2029 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2029");
                OnUF2029Changed();
            }
        }
        private Nullable<global::System.Int64> _UF2029;
        partial void OnUF2029Changing(Nullable<global::System.Int64> value);
        partial void OnUF2029Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> UF2030 {
            // UF2030 is a nullable DateTime.
            get {
                return _UF2030;
            }
            // Each assignment reports a change.
            set {
                OnUF2030Changing(value);
                ReportPropertyChanging("UF2030");
                // No conversion is applied.
                _UF2030 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2030");
                OnUF2030Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2030;
        partial void OnUF2030Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2030Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2031 {
            // UF2031 is a nullable Int32.
            get {
                return _UF2031;
            }
            // The setter is unguarded.
            set {
                OnUF2031Changing(value);
                ReportPropertyChanging("UF2031");
                // The value is passed through.
                _UF2031 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2031");
                OnUF2031Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2031;
        partial void OnUF2031Changing(Nullable<global::System.Int32> value);
        partial void OnUF2031Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2032 {
            // UF2032 is a nullable DateTime.
            get {
                return _UF2032;
            }
            // The reports surround the write.
            set {
                OnUF2032Changing(value);
                ReportPropertyChanging("UF2032");
                // The value is stored as given.
                _UF2032 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2032");
                OnUF2032Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2032;
        partial void OnUF2032Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2032Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2033 {
            // UF2033 is a nullable string.
            get {
                return _UF2033;
            }
            // The setter is unguarded.
            set {
                OnUF2033Changing(value);
                ReportPropertyChanging("UF2033");
                // Null is allowed.
                _UF2033 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2033");
                OnUF2033Changed();
            }
        }
        private global::System.String _UF2033;
        partial void OnUF2033Changing(global::System.String value);
        partial void OnUF2033Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2034 {
            // UF2034 returns its field.
            get {
                return _UF2034;
            }
            // The hooks are optional.
            set {
                OnUF2034Changing(value);
                ReportPropertyChanging("UF2034");
                // Null passes.
                _UF2034 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2034");
                OnUF2034Changed();
            }
        }
        private global::System.String _UF2034;
        partial void OnUF2034Changing(global::System.String value);
        partial void OnUF2034Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2035 {
            // UF2035 reads its field.
            get {
                return _UF2035;
            }
            // Each write is reported.
            set {
                OnUF2035Changing(value);
                ReportPropertyChanging("UF2035");
                // The value is stored unchanged.
                _UF2035 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2035");
                OnUF2035Changed();
            }
        }
        private global::System.String _UF2035;
        partial void OnUF2035Changing(global::System.String value);
        partial void OnUF2035Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2036 {
            // UF2036 returns its field.
            get {
                return _UF2036;
            }
            // The setter is unguarded.
            set {
                OnUF2036Changing(value);
                ReportPropertyChanging("UF2036");
                // Null is allowed.
                _UF2036 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2036");
                OnUF2036Changed();
            }
        }
        private global::System.String _UF2036;
        partial void OnUF2036Changing(global::System.String value);
        partial void OnUF2036Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> UF2037 {
            // UF2037 is a nullable Int64.
            get {
                return _UF2037;
            }
            // The nullable value-type pattern applies.
            set {
                OnUF2037Changing(value);
                ReportPropertyChanging("UF2037");
                // The value is passed through.
                _UF2037 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2037");
                OnUF2037Changed();
            }
        }
        private Nullable<global::System.Int64> _UF2037;
        partial void OnUF2037Changing(Nullable<global::System.Int64> value);
        partial void OnUF2037Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> UF2038 {
            // UF2038 is a nullable DateTime.
            get {
                return _UF2038;
            }
            // Each assignment is reported.
            set {
                OnUF2038Changing(value);
                ReportPropertyChanging("UF2038");
                // No conversion is applied.
                _UF2038 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2038");
                OnUF2038Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2038;
        partial void OnUF2038Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2038Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> UF2039 {
            // UF2039 is a nullable Int32.
            get {
                return _UF2039;
            }
            // The reports surround the write.
            set {
                OnUF2039Changing(value);
                ReportPropertyChanging("UF2039");
                // The value is passed through.
                _UF2039 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2039");
                OnUF2039Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2039;
        partial void OnUF2039Changing(Nullable<global::System.Int32> value);
        partial void OnUF2039Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2040 {
            // UF2040 is a nullable string.
            get {
                return _UF2040;
            }
            // The setter is unguarded.
            set {
                OnUF2040Changing(value);
                ReportPropertyChanging("UF2040");
                // Null is allowed.
                _UF2040 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2040");
                OnUF2040Changed();
            }
        }
        private global::System.String _UF2040;
        partial void OnUF2040Changing(global::System.String value);
        partial void OnUF2040Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2041 {
            // UF2041 returns its field.
            get {
                return _UF2041;
            }
            // The hooks run around the reports.
            set {
                OnUF2041Changing(value);
                ReportPropertyChanging("UF2041");
                // Null passes.
                _UF2041 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2041");
                OnUF2041Changed();
            }
        }
        private global::System.String _UF2041;
        partial void OnUF2041Changing(global::System.String value);
        partial void OnUF2041Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2042 {
            // UF2042 reads its field.
            get {
                return _UF2042;
            }
            // Each write is reported.
            set {
                OnUF2042Changing(value);
                ReportPropertyChanging("UF2042");
                // The value is stored unchanged.
                _UF2042 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2042");
                OnUF2042Changed();
            }
        }
        private global::System.String _UF2042;
        partial void OnUF2042Changing(global::System.String value);
        partial void OnUF2042Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2043 {
            // UF2043 returns its field.
            get {
                return _UF2043;
            }
            // The setter is unguarded.
            set {
                OnUF2043Changing(value);
                ReportPropertyChanging("UF2043");
                // Null is allowed.
                _UF2043 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2043");
                OnUF2043Changed();
            }
        }
        private global::System.String _UF2043;
        partial void OnUF2043Changing(global::System.String value);
        partial void OnUF2043Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2044 {
            // UF2044 reads its field.
            get {
                return _UF2044;
            }
            // The hooks are optional.
            set {
                OnUF2044Changing(value);
                ReportPropertyChanging("UF2044");
                // Null passes.
                _UF2044 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2044");
                OnUF2044Changed();
            }
        }
        private global::System.String _UF2044;
        partial void OnUF2044Changing(global::System.String value);
        partial void OnUF2044Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2045 {
            // UF2045 is a nullable Int64.
            get {
                return _UF2045;
            }
            // The nullable value-type pattern applies.
            set {
                OnUF2045Changing(value);
                ReportPropertyChanging("UF2045");
                // The value is passed through.
                _UF2045 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2045");
                OnUF2045Changed();
            }
        }
        private Nullable<global::System.Int64> _UF2045;
        partial void OnUF2045Changing(Nullable<global::System.Int64> value);
        partial void OnUF2045Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> UF2046 {
            // UF2046 is a nullable Int32.
            get {
                return _UF2046;
            }
            // Each assignment is reported.
            set {
                OnUF2046Changing(value);
                ReportPropertyChanging("UF2046");
                // The value is passed through.
                _UF2046 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2046");
                OnUF2046Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2046;
        partial void OnUF2046Changing(Nullable<global::System.Int32> value);
        partial void OnUF2046Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2047 {
            // UF2047 is a nullable string.
            get {
                return _UF2047;
            }
            // The setter is unguarded.
            set {
                OnUF2047Changing(value);
                ReportPropertyChanging("UF2047");
                // Null is allowed.
                _UF2047 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2047");
                OnUF2047Changed();
            }
        }
        private global::System.String _UF2047;
        partial void OnUF2047Changing(global::System.String value);
        partial void OnUF2047Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2048 {
            // UF2048 returns its field.
            get {
                return _UF2048;
            }
            // The reports surround the write.
            set {
                OnUF2048Changing(value);
                ReportPropertyChanging("UF2048");
                // Null passes.
                _UF2048 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2048");
                OnUF2048Changed();
            }
        }
        private global::System.String _UF2048;
        partial void OnUF2048Changing(global::System.String value);
        partial void OnUF2048Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2049 {
            // UF2049 reads its field.
            get {
                return _UF2049;
            }
            // Each write is reported.
            set {
                OnUF2049Changing(value);
                ReportPropertyChanging("UF2049");
                // The value is stored unchanged.
                _UF2049 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2049");
                OnUF2049Changed();
            }
        }
        private global::System.String _UF2049;
        partial void OnUF2049Changing(global::System.String value);
        partial void OnUF2049Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2050 {
            // UF2050 returns its field.
            get {
                return _UF2050;
            }
            // The setter is unguarded.
            set {
                OnUF2050Changing(value);
                ReportPropertyChanging("UF2050");
                // Null is allowed.
                _UF2050 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2050");
                OnUF2050Changed();
            }
        }
        private global::System.String _UF2050;
        partial void OnUF2050Changing(global::System.String value);
        partial void OnUF2050Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2051 {
            // UF2051 is a nullable Int64.
            get {
                return _UF2051;
            }
            // The nullable value-type pattern applies.
            set {
                OnUF2051Changing(value);
                ReportPropertyChanging("UF2051");
                // The value is passed through.
                _UF2051 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2051");
                OnUF2051Changed();
            }
        }
        private Nullable<global::System.Int64> _UF2051;
        partial void OnUF2051Changing(Nullable<global::System.Int64> value);
        partial void OnUF2051Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> UF2052 {
            // UF2052 is a nullable DateTime.
            get {
                return _UF2052;
            }
            // Each assignment is reported.
            set {
                OnUF2052Changing(value);
                ReportPropertyChanging("UF2052");
                // No conversion is applied.
                _UF2052 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2052");
                OnUF2052Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2052;
        partial void OnUF2052Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2052Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2053 {
            // UF2053 is a nullable Int32.
            get {
                return _UF2053;
            }
            // The reports surround the write.
            set {
                OnUF2053Changing(value);
                ReportPropertyChanging("UF2053");
                // The value is passed through.
                _UF2053 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2053");
                OnUF2053Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2053;
        partial void OnUF2053Changing(Nullable<global::System.Int32> value);
        partial void OnUF2053Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2054 {
            // UF2054 is a nullable string.
            get {
                return _UF2054;
            }
            // The setter is unguarded.
            set {
                OnUF2054Changing(value);
                ReportPropertyChanging("UF2054");
                // Null is allowed.
                _UF2054 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2054");
                OnUF2054Changed();
            }
        }
        private global::System.String _UF2054;
        partial void OnUF2054Changing(global::System.String value);
        partial void OnUF2054Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2055 {
            // UF2055 returns its field.
            get {
                return _UF2055;
            }
            // The hooks are optional.
            set {
                OnUF2055Changing(value);
                ReportPropertyChanging("UF2055");
                // Null passes.
                _UF2055 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2055");
                OnUF2055Changed();
            }
        }
        private global::System.String _UF2055;
        partial void OnUF2055Changing(global::System.String value);
        partial void OnUF2055Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2056 {
            // UF2056 reads its field.
            get {
                return _UF2056;
            }
            // Each write is reported.
            set {
                OnUF2056Changing(value);
                ReportPropertyChanging("UF2056");
                // The value is stored unchanged.
                _UF2056 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2056");
                OnUF2056Changed();
            }
        }
        private global::System.String _UF2056;
        partial void OnUF2056Changing(global::System.String value);
        partial void OnUF2056Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2057 {
            // UF2057 is a nullable Int64.
            get {
                return _UF2057;
            }
            // The nullable value-type pattern applies.
            set {
                OnUF2057Changing(value);
                ReportPropertyChanging("UF2057");
                // The value is passed through.
                _UF2057 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2057");
                OnUF2057Changed();
            }
        }
        private Nullable<global::System.Int64> _UF2057;
        partial void OnUF2057Changing(Nullable<global::System.Int64> value);
        partial void OnUF2057Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> UF2058 {
            // UF2058 is a nullable DateTime.
            get {
                return _UF2058;
            }
            // Each assignment is reported.
            set {
                OnUF2058Changing(value);
                ReportPropertyChanging("UF2058");
                // No conversion is applied.
                _UF2058 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2058");
                OnUF2058Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2058;
        partial void OnUF2058Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2058Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> UF2059 {
            // UF2059 is a nullable Int32.
            get {
                return _UF2059;
            }
            // The reports surround the write.
            set {
                OnUF2059Changing(value);
                ReportPropertyChanging("UF2059");
                // The value is passed through.
                _UF2059 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2059");
                OnUF2059Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2059;
        partial void OnUF2059Changing(Nullable<global::System.Int32> value);
        partial void OnUF2059Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2060 {
            // UF2060 is a nullable string.
            get {
                return _UF2060;
            }
            // The setter is unguarded.
            set {
                OnUF2060Changing(value);
                ReportPropertyChanging("UF2060");
                // Null is allowed.
                _UF2060 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2060");
                OnUF2060Changed();
            }
        }
        private global::System.String _UF2060;
        partial void OnUF2060Changing(global::System.String value);
        partial void OnUF2060Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2061 {
            // UF2061 returns its field.
            get {
                return _UF2061;
            }
            // The hooks run around the reports.
            set {
                OnUF2061Changing(value);
                ReportPropertyChanging("UF2061");
                // Null passes.
                _UF2061 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2061");
                OnUF2061Changed();
            }
        }
        private global::System.String _UF2061;
        partial void OnUF2061Changing(global::System.String value);
        partial void OnUF2061Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2062 {
            // UF2062 reads its field.
            get {
                return _UF2062;
            }
            // Each write is reported.
            set {
                OnUF2062Changing(value);
                ReportPropertyChanging("UF2062");
                // The value is stored unchanged.
                _UF2062 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2062");
                OnUF2062Changed();
            }
        }
        private global::System.String _UF2062;
        partial void OnUF2062Changing(global::System.String value);
        partial void OnUF2062Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2063 {
            // UF2063 returns its field.
            get {
                return _UF2063;
            }
            // The setter is unguarded.
            set {
                OnUF2063Changing(value);
                ReportPropertyChanging("UF2063");
                // Null is allowed.
                _UF2063 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2063");
                OnUF2063Changed();
            }
        }
        private global::System.String _UF2063;
        partial void OnUF2063Changing(global::System.String value);
        partial void OnUF2063Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2064 {
            // UF2064 reads its field.
            get {
                return _UF2064;
            }
            // The hooks are optional.
            set {
                OnUF2064Changing(value);
                ReportPropertyChanging("UF2064");
                // Null passes.
                _UF2064 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2064");
                OnUF2064Changed();
            }
        }
        private global::System.String _UF2064;
        partial void OnUF2064Changing(global::System.String value);
        partial void OnUF2064Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2065 {
            // UF2065 returns its field.
            get {
                return _UF2065;
            }
            // Each write is reported.
            set {
                OnUF2065Changing(value);
                ReportPropertyChanging("UF2065");
                // The value is stored unchanged.
                _UF2065 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2065");
                OnUF2065Changed();
            }
        }
        private global::System.String _UF2065;
        partial void OnUF2065Changing(global::System.String value);
        partial void OnUF2065Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2066 {
            // UF2066 reads its field.
            get {
                return _UF2066;
            }
            // The setter is unguarded.
            set {
                OnUF2066Changing(value);
                ReportPropertyChanging("UF2066");
                // Null is allowed.
                _UF2066 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2066");
                OnUF2066Changed();
            }
        }
        private global::System.String _UF2066;
        partial void OnUF2066Changing(global::System.String value);
        partial void OnUF2066Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> UF2068 {
            // UF2068 is a nullable Int64.
            get {
                return _UF2068;
            }
            // The nullable value-type pattern applies.
            set {
                OnUF2068Changing(value);
                ReportPropertyChanging("UF2068");
                // The value is passed through.
                _UF2068 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2068");
                OnUF2068Changed();
            }
        }
        private Nullable<global::System.Int64> _UF2068;
        partial void OnUF2068Changing(Nullable<global::System.Int64> value);
        partial void OnUF2068Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> UF2069 {
            // UF2069 is a nullable DateTime.
            get {
                return _UF2069;
            }
            // Each assignment is reported.
            set {
                OnUF2069Changing(value);
                ReportPropertyChanging("UF2069");
                // No conversion is applied.
                _UF2069 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2069");
                OnUF2069Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2069;
        partial void OnUF2069Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2069Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> UF2070 {
            // UF2070 is a nullable Int32.
            get {
                return _UF2070;
            }
            // The reports surround the write.
            set {
                OnUF2070Changing(value);
                ReportPropertyChanging("UF2070");
                // The value is passed through.
                _UF2070 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2070");
                OnUF2070Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2070;
        partial void OnUF2070Changing(Nullable<global::System.Int32> value);
        partial void OnUF2070Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2071 {
            // UF2071 is a nullable string.
            get {
                return _UF2071;
            }
            // The setter is unguarded.
            set {
                OnUF2071Changing(value);
                ReportPropertyChanging("UF2071");
                // Null is allowed.
                _UF2071 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2071");
                OnUF2071Changed();
            }
        }
        private global::System.String _UF2071;
        partial void OnUF2071Changing(global::System.String value);
        partial void OnUF2071Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> UF2073 {
            // UF2073 is a nullable DateTime.
            get {
                return _UF2073;
            }
            // Each assignment is reported.
            set {
                OnUF2073Changing(value);
                ReportPropertyChanging("UF2073");
                // No conversion is applied.
                _UF2073 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2073");
                OnUF2073Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2073;
        partial void OnUF2073Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2073Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2074 {
            // UF2074 is a nullable string.
            get {
                return _UF2074;
            }
            // The setter is unguarded.
            set {
                OnUF2074Changing(value);
                ReportPropertyChanging("UF2074");
                // Null is allowed.
                _UF2074 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2074");
                OnUF2074Changed();
            }
        }
        private global::System.String _UF2074;
        partial void OnUF2074Changing(global::System.String value);
        partial void OnUF2074Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2075 {
            // UF2075 returns its field.
            get {
                return _UF2075;
            }
            // The hooks are optional.
            set {
                OnUF2075Changing(value);
                ReportPropertyChanging("UF2075");
                // Null passes.
                _UF2075 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2075");
                OnUF2075Changed();
            }
        }
        private global::System.String _UF2075;
        partial void OnUF2075Changing(global::System.String value);
        partial void OnUF2075Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2076 {
            // UF2076 reads its field.
            get {
                return _UF2076;
            }
            // Each write is reported.
            set {
                OnUF2076Changing(value);
                ReportPropertyChanging("UF2076");
                // The value is stored unchanged.
                _UF2076 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2076");
                OnUF2076Changed();
            }
        }
        private global::System.String _UF2076;
        partial void OnUF2076Changing(global::System.String value);
        partial void OnUF2076Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2077 {
            // UF2077 returns its field.
            get {
                return _UF2077;
            }
            // The setter is unguarded.
            set {
                OnUF2077Changing(value);
                ReportPropertyChanging("UF2077");
                // Null is allowed.
                _UF2077 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2077");
                OnUF2077Changed();
            }
        }
        private global::System.String _UF2077;
        partial void OnUF2077Changing(global::System.String value);
        partial void OnUF2077Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> UF2079 {
            // UF2079 is a nullable Int64.
            get {
                return _UF2079;
            }
            // The nullable value-type pattern applies.
            set {
                OnUF2079Changing(value);
                ReportPropertyChanging("UF2079");
                // The value is passed through.
                _UF2079 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2079");
                OnUF2079Changed();
            }
        }
        private Nullable<global::System.Int64> _UF2079;
        partial void OnUF2079Changing(Nullable<global::System.Int64> value);
        partial void OnUF2079Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> UF2080 {
            // UF2080 is a nullable DateTime.
            get {
                return _UF2080;
            }
            // Each assignment is reported.
            set {
                OnUF2080Changing(value);
                ReportPropertyChanging("UF2080");
                // No conversion is applied.
                _UF2080 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2080");
                OnUF2080Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2080;
        partial void OnUF2080Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2080Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> UF2081 {
            // UF2081 is a nullable Int32.
            get {
                return _UF2081;
            }
            // The reports surround the write.
            set {
                OnUF2081Changing(value);
                ReportPropertyChanging("UF2081");
                // The value is passed through.
                _UF2081 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2081");
                OnUF2081Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2081;
        partial void OnUF2081Changing(Nullable<global::System.Int32> value);
        partial void OnUF2081Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2082 {
            // UF2082 is a nullable string.
            get {
                return _UF2082;
            }
            // The setter is unguarded.
            set {
                OnUF2082Changing(value);
                ReportPropertyChanging("UF2082");
                // Null is allowed.
                _UF2082 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2082");
                OnUF2082Changed();
            }
        }
        private global::System.String _UF2082;
        partial void OnUF2082Changing(global::System.String value);
        partial void OnUF2082Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2084 {
            // UF2084 is a nullable string.
            get {
                return _UF2084;
            }
            // Each write is reported.
            set {
                OnUF2084Changing(value);
                ReportPropertyChanging("UF2084");
                // Null passes.
                _UF2084 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2084");
                OnUF2084Changed();
            }
        }
        private global::System.String _UF2084;
        partial void OnUF2084Changing(global::System.String value);
        partial void OnUF2084Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> UF2085 {
            // UF2085 is a nullable DateTime.
            get {
                return _UF2085;
            }
            // Each assignment is reported.
            set {
                OnUF2085Changing(value);
                ReportPropertyChanging("UF2085");
                // No conversion is applied.
                _UF2085 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2085");
                OnUF2085Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2085;
        partial void OnUF2085Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2085Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> UF2086 {
            // UF2086 is a nullable Int32.
            get {
                return _UF2086;
            }
            // The reports surround the write.
            set {
                OnUF2086Changing(value);
                ReportPropertyChanging("UF2086");
                // The value is passed through.
                _UF2086 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2086");
                OnUF2086Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2086;
        partial void OnUF2086Changing(Nullable<global::System.Int32> value);
        partial void OnUF2086Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2087 {
            // UF2087 is a nullable string.
            get {
                return _UF2087;
            }
            // The setter is unguarded.
            set {
                OnUF2087Changing(value);
                ReportPropertyChanging("UF2087");
                // Null is allowed.
                _UF2087 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2087");
                OnUF2087Changed();
            }
        }
        private global::System.String _UF2087;
        partial void OnUF2087Changing(global::System.String value);
        partial void OnUF2087Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2088 {
            // UF2088 returns its field.
            get {
                return _UF2088;
            }
            // The hooks are optional.
            set {
                OnUF2088Changing(value);
                ReportPropertyChanging("UF2088");
                // Null passes.
                _UF2088 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2088");
                OnUF2088Changed();
            }
        }
        private global::System.String _UF2088;
        partial void OnUF2088Changing(global::System.String value);
        partial void OnUF2088Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2090 {
            // UF2090 is a nullable Int64.
            get {
                return _UF2090;
            }
            // The nullable value-type pattern applies.
            set {
                OnUF2090Changing(value);
                ReportPropertyChanging("UF2090");
                // The value is passed through.
                _UF2090 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2090");
                OnUF2090Changed();
            }
        }
        private Nullable<global::System.Int64> _UF2090;
        partial void OnUF2090Changing(Nullable<global::System.Int64> value);
        partial void OnUF2090Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2091 {
            // UF2091 is a nullable DateTime.
            get {
                return _UF2091;
            }
            // Each assignment is reported.
            set {
                OnUF2091Changing(value);
                ReportPropertyChanging("UF2091");
                // No conversion is applied.
                _UF2091 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2091");
                OnUF2091Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2091;
        partial void OnUF2091Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2091Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> UF2092 {
            // UF2092 is a nullable Int32.
            get {
                return _UF2092;
            }
            // The reports surround the write.
            set {
                OnUF2092Changing(value);
                ReportPropertyChanging("UF2092");
                // The value is passed through.
                _UF2092 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2092");
                OnUF2092Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2092;
        partial void OnUF2092Changing(Nullable<global::System.Int32> value);
        partial void OnUF2092Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2093 {
            // UF2093 is a nullable string.
            get {
                return _UF2093;
            }
            // The setter is unguarded.
            set {
                OnUF2093Changing(value);
                ReportPropertyChanging("UF2093");
                // Null is allowed.
                _UF2093 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2093");
                OnUF2093Changed();
            }
        }
        private global::System.String _UF2093;
        partial void OnUF2093Changing(global::System.String value);
        partial void OnUF2093Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2095 {
            // UF2095 is a nullable string.
            get {
                return _UF2095;
            }
            // Each write is reported.
            set {
                OnUF2095Changing(value);
                ReportPropertyChanging("UF2095");
                // Null passes.
                _UF2095 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2095");
                OnUF2095Changed();
            }
        }
        private global::System.String _UF2095;
        partial void OnUF2095Changing(global::System.String value);
        partial void OnUF2095Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> UF2096 {
            // UF2096 is a nullable DateTime.
            get {
                return _UF2096;
            }
            // Each assignment is reported.
            set {
                OnUF2096Changing(value);
                ReportPropertyChanging("UF2096");
                // No conversion is applied.
                _UF2096 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2096");
                OnUF2096Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2096;
        partial void OnUF2096Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2096Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> UF2097 {
            // UF2097 is a nullable Int32.
            get {
                return _UF2097;
            }
            // The reports surround the write.
            set {
                OnUF2097Changing(value);
                ReportPropertyChanging("UF2097");
                // The value is passed through.
                _UF2097 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2097");
                OnUF2097Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2097;
        partial void OnUF2097Changing(Nullable<global::System.Int32> value);
        partial void OnUF2097Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2098 {
            // UF2098 is a nullable string.
            get {
                return _UF2098;
            }
            // The setter is unguarded.
            set {
                OnUF2098Changing(value);
                ReportPropertyChanging("UF2098");
                // Null is allowed.
                _UF2098 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2098");
                OnUF2098Changed();
            }
        }
        private global::System.String _UF2098;
        partial void OnUF2098Changing(global::System.String value);
        partial void OnUF2098Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2099 {
            // UF2099 returns its field.
            get {
                return _UF2099;
            }
            // The hooks are optional.
            set {
                OnUF2099Changing(value);
                ReportPropertyChanging("UF2099");
                // Null passes.
                _UF2099 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2099");
                OnUF2099Changed();
            }
        }
        private global::System.String _UF2099;
        partial void OnUF2099Changing(global::System.String value);
        partial void OnUF2099Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String UF2100 {
            // UF2100 reads its field.
            get {
                return _UF2100;
            }
            // Each write is reported.
            set {
                OnUF2100Changing(value);
                ReportPropertyChanging("UF2100");
                // The value is stored unchanged.
                _UF2100 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2100");
                OnUF2100Changed();
            }
        }
        private global::System.String _UF2100;
        partial void OnUF2100Changing(global::System.String value);
        partial void OnUF2100Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> UF2104 {
            // UF2104 is a nullable Int64.
            get {
                return _UF2104;
            }
            // The nullable value-type pattern applies.
            set {
                OnUF2104Changing(value);
                ReportPropertyChanging("UF2104");
                // The value is passed through.
                _UF2104 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2104");
                OnUF2104Changed();
            }
        }
        private Nullable<global::System.Int64> _UF2104;
        partial void OnUF2104Changing(Nullable<global::System.Int64> value);
        partial void OnUF2104Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> UF2105 {
            // UF2105 is a nullable DateTime.
            get {
                return _UF2105;
            }
            // Each assignment is reported.
            set {
                OnUF2105Changing(value);
                ReportPropertyChanging("UF2105");
                // No conversion is applied.
                _UF2105 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2105");
                OnUF2105Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2105;
        partial void OnUF2105Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2105Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2106 {
            // UF2106 is a nullable Int32.
            get {
                return _UF2106;
            }
            // The reports surround the write.
            set {
                OnUF2106Changing(value);
                ReportPropertyChanging("UF2106");
                // The value is passed through.
                _UF2106 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2106");
                OnUF2106Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2106;
        partial void OnUF2106Changing(Nullable<global::System.Int32> value);
        partial void OnUF2106Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int64> UF2110 {
            // UF2110 is a nullable Int64.
            get {
                return _UF2110;
            }
            // The nullable value-type pattern applies.
            set {
                OnUF2110Changing(value);
                ReportPropertyChanging("UF2110");
                // The value is passed through.
                _UF2110 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2110");
                OnUF2110Changed();
            }
        }
        private Nullable<global::System.Int64> _UF2110;
        partial void OnUF2110Changing(Nullable<global::System.Int64> value);
        partial void OnUF2110Changed();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> UF2111 {
            // UF2111 is a nullable DateTime and the last scalar before the navigation members.
            get {
                return _UF2111;
            }
            // Each assignment is reported.
            set {
                OnUF2111Changing(value);
                ReportPropertyChanging("UF2111");
                // No conversion is applied.
                _UF2111 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2111");
                OnUF2111Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2111;
        partial void OnUF2111Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2111Changed();
        #endregion
      
        #region 导航属性
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFEdit_4__EditID__30C5A0C8", "Edit")]
        public Edit Edit {
            // Edit is a convenience wrapper over the EntityReference<Edit> that EditReference
            // exposes. XmlIgnore and SoapIgnore keep XML and SOAP serializers from following it,
            // while DataMember still includes it for DataContract serialization, where
            // IsReference=true on the class preserves shared references between the two ends.
            get {
                // The association name and role "Edit" must match the
                // EdmRelationshipNavigationPropertyAttribute above and the literals in the setter
                // and in EditReference. The getter returns whatever Edit the reference currently
                // holds, which is null when none is attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_4__EditID__30C5A0C8", "Edit").Value;
            }
            // Assigning Value changes the relationship through the relationship manager, so the
            // change is tracked like any relationship change, and assigning null removes the
            // related Edit from this reference.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_4__EditID__30C5A0C8", "Edit").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Edit> EditReference {
            // EditReference exposes the EntityReference<Edit> itself, for calls such as Load or
            // for reading its EntityKey. BrowsableAttribute(false) hides it from property grids.
            get {
                // The getter uses the same association name and role as Edit, so both members
                // always work on one shared reference object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_4__EditID__30C5A0C8", "Edit");
            }
            // The setter is for deserialization: DataMember makes DataContractSerializer assign a
            // deserialized EntityReference here, and InitializeRelatedReference attaches it to
            // this entity's relationship manager.
            set {
                // A null assignment is ignored, so setting EditReference to null neither clears
                // nor replaces the existing reference. To detach the related Edit, set Edit to
                // null instead.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_4__EditID__30C5A0C8", "Edit", value);
                }
            }
        }
        #endregion
    }
}
