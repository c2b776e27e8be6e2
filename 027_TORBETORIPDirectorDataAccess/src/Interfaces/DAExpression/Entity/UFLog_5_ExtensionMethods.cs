/*
 * Defines an Entity Framework entity mapped to the conceptual type UFLog_5. It holds an Int32 key
 * named LogID, many nullable string, Int32, Int64 and DateTime columns, and a link to one Log
 * entity. Values enter through the static factory or the property setters. Each setter runs the
 * same sequence: a partial hook, a change report, validation through SetValidValue, a second
 * change report and a second hook, so an attached context and any PropertyChanged listener see
 * every assignment. The Log and LogReference properties share one RelationshipManager reference,
 * picked by a relationship name and a target role.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
using TORBETOR.IPDirector.DataAccess.DAExpression;
using System;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Data.Objects.DataClasses;
using System.ComponentModel;

/// <summary>
/// No Metadata Documentation available.
/// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFLog_5")]
    public partial class UFLog_5 : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UFLog_5 object.
        /// </summary>
        /// <param name="logID">Initial value of the LogID property.</param>
        public static UFLog_5 CreateUFLog_5(global::System.Int32 logID)
        {
            // The parameterless constructor leaves every non-key property at its default, so all
            // string and Nullable fields start as null and the Log reference is empty until it is
            // set.
            UFLog_5 uFLog_5 = new UFLog_5();
            // Assigns through the setter rather than the field, so the hooks and change reports
            // run. Because a new object's _LogID is 0, CreateUFLog_5(0) is skipped by the setter's
            // inequality guard and raises no notifications, while CreateUFLog_5(5) raises them
            // once.
            uFLog_5.LogID = logID;
            // The returned object is detached: nothing here adds it to an ObjectContext or relates
            // it to a Log.
            return uFLog_5;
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
                // Returns the backing field directly; reading the key triggers no loading or
                // tracking work.
                return _LogID;
            }
            set
            {
                // Only this setter compares before acting. Assigning 7 when _LogID is already 7
                // skips the hooks and both change reports, whereas every other setter in this
                // class reports a change even when the new value equals the old one.
                if (_LogID != value)
                {
                    // Runs while _LogID still holds the old value, so a partial implementation can
                    // compare old and new. An exception thrown here stops the assignment before
                    // the change tracker hears anything.
                    OnLogIDChanging(value);
                    // ReportPropertyChanging and ReportPropertyChanged must bracket the field
                    // write in this order, so the tracker and PropertyChanging listeners act
                    // before the old value is lost. The string literal names the member and has to
                    // match the property name.
                    ReportPropertyChanging("LogID");
                    // The Int32 overload of SetValidValue has no nullability flag and returns the
                    // value unchanged, so any Int32, negative numbers included, is stored as
                    // given.
                    _LogID = StructuralObject.SetValidValue(value);
                    // Raised only after the field holds the new key, so PropertyChanged listeners
                    // that read LogID see the updated value.
                    ReportPropertyChanged("LogID");
                    // Runs last. If an implementation throws here, the field has already changed
                    // and both reports have already been raised, so nothing is rolled back.
                    OnLogIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the entity key (EntityKeyProperty=true). It is 0 until the factory or
        /// the setter assigns it.
        /// </summary>
        private global::System.Int32 _LogID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2067
        {
            get
            {
                // Plain field read, with no lazy loading and no tracking.
                return _UF2067;
            }
            set
            {
                // Unlike LogID there is no equality guard, so writing the same string twice runs
                // both hooks and both reports twice.
                OnUF2067Changing(value);
                ReportPropertyChanging("UF2067");
                // The second argument, true, marks the column as nullable, so null is stored as
                // null; with false, SetValidValue would throw on null. An empty string is kept as
                // empty, and no trimming or length check happens here.
                _UF2067 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2067");
                OnUF2067Changed();
            }
        }
        /// <summary>
        /// Starts as null, which matches IsNullable=true on the mapping attribute.
        /// </summary>
        private global::System.String _UF2067;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2072
        {
            get
            {
                return _UF2072;
            }
            set
            {
                // The Changing hook receives the incoming string, which may be null, before the
                // field changes. This hook and OnUF2072Changed are where checks for this column
                // can be added in another part of the partial class.
                OnUF2072Changing(value);
                ReportPropertyChanging("UF2072");
                // Accepts null, an empty string or any length of text unchanged; any limit set by
                // the store column is not enforced at this point.
                _UF2072 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2072");
                OnUF2072Changed();
            }
        }
        /// <summary>
        /// Null by default, and serialized under DataMember like every other column here.
        /// </summary>
        private global::System.String _UF2072;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2078
        {
            get
            {
                return _UF2078;
            }
            set
            {
                // An exception thrown from OnUF2078Changing leaves _UF2078 and the tracker
                // untouched, because nothing after the hook runs.
                OnUF2078Changing(value);
                ReportPropertyChanging("UF2078");
                // Accepts null, as the IsNullable=true mapping allows.
                _UF2078 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2078");
                OnUF2078Changed();
            }
        }
        /// <summary>
        /// Backing field that the getter returns and only the setter writes.
        /// </summary>
        private global::System.String _UF2078;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2083
        {
            get
            {
                return _UF2083;
            }
            set
            {
                // Same five-step order as the other string setters. The hooks come outside the
                // report pair, so a Changing hook runs before listeners are told and a Changed
                // hook runs after.
                OnUF2083Changing(value);
                ReportPropertyChanging("UF2083");
                _UF2083 = StructuralObject.SetValidValue(value, true);
                // Must use the same literal as the preceding ReportPropertyChanging, because the
                // tracker pairs the two calls by member name; renaming the property means changing
                // both literals.
                ReportPropertyChanged("UF2083");
                OnUF2083Changed();
            }
        }
        private global::System.String _UF2083;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2089
        {
            get
            {
                return _UF2089;
            }
            set
            {
                // No comparison with the current value, so resetting UF2089 to its present text
                // still raises PropertyChanging and PropertyChanged.
                OnUF2089Changing(value);
                ReportPropertyChanging("UF2089");
                // The nullable-string overload returns the value as passed, so the field may hold
                // null after this line.
                _UF2089 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2089");
                OnUF2089Changed();
            }
        }
        private global::System.String _UF2089;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2094
        {
            get
            {
                return _UF2094;
            }
            set
            {
                // The Changing hook sees the new value while the getter still returns the old one.
                OnUF2094Changing(value);
                ReportPropertyChanging("UF2094");
                _UF2094 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2094");
                // Runs after the field update and both reports, so an implementation that reads
                // UF2094 gets the new value.
                OnUF2094Changed();
            }
        }
        private global::System.String _UF2094;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2101
        {
            get
            {
                return _UF2101;
            }
            set
            {
                // Same unguarded sequence as UF2067; a caller that wants to avoid spurious change
                // events must compare values itself before assigning.
                OnUF2101Changing(value);
                ReportPropertyChanging("UF2101");
                // Null passes because of the true flag; the text is stored exactly as received.
                _UF2101 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2101");
                OnUF2101Changed();
            }
        }
        private global::System.String _UF2101;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2102
        {
            get
            {
                return _UF2102;
            }
            set
            {
                // Each string column follows this same pattern; only the literal name and the hook
                // pair differ.
                OnUF2102Changing(value);
                ReportPropertyChanging("UF2102");
                // SetValidValue with isNullable true does not throw for any string input.
                _UF2102 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2102");
                OnUF2102Changed();
            }
        }
        private global::System.String _UF2102;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2103
        {
            get
            {
                return _UF2103;
            }
            set
            {
                // The hook runs before ReportPropertyChanging, so a validation failure thrown here
                // produces no PropertyChanging event.
                OnUF2103Changing(value);
                ReportPropertyChanging("UF2103");
                // Stores the string as given, with no normalization of case or whitespace.
                _UF2103 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2103");
                OnUF2103Changed();
            }
        }
        private global::System.String _UF2103;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2107
        {
            get
            {
                return _UF2107;
            }
            set
            {
                // Assigning a new value raises events even on a detached entity, since
                // PropertyChanged listeners are notified whether or not a context tracks the
                // object.
                OnUF2107Changing(value);
                ReportPropertyChanging("UF2107");
                // With the nullable flag set, the only outcome is that the value is stored; there
                // is no rejection path here.
                _UF2107 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2107");
                OnUF2107Changed();
            }
        }
        private global::System.String _UF2107;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2108
        {
            get
            {
                return _UF2108;
            }
            set
            {
                // The Changing and Changed hooks bracket the two reports in that order.
                OnUF2108Changing(value);
                ReportPropertyChanging("UF2108");
                // Stores null or text unchanged, as with every string column in this class.
                _UF2108 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2108");
                OnUF2108Changed();
            }
        }
        private global::System.String _UF2108;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2109
        {
            get
            {
                return _UF2109;
            }
            set
            {
                // The property name passed to ReportPropertyChanging must match the declared
                // property, so the tracker finds the UF2109 member.
                OnUF2109Changing(value);
                ReportPropertyChanging("UF2109");
                // An empty string and null are stored as distinct values; neither is converted to
                // the other.
                _UF2109 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2109");
                OnUF2109Changed();
            }
        }
        private global::System.String _UF2109;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2112
        {
            get
            {
                return _UF2112;
            }
            set
            {
                // First Nullable<Int32> column: the hook parameter type must match Nullable<Int32>
                // for an implementation to bind.
                OnUF2112Changing(value);
                ReportPropertyChanging("UF2112");
                // The Nullable<Int32> overload takes no nullability flag and returns the value as
                // is, so both null and any Int32 are accepted.
                _UF2112 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2112");
                OnUF2112Changed();
            }
        }
        /// <summary>
        /// Holds null until a value is assigned, because Nullable&lt;Int32&gt; defaults to no
        /// value.
        /// </summary>
        private Nullable<global::System.Int32> _UF2112;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2113
        {
            get
            {
                return _UF2113;
            }
            set
            {
                // Back to the string pattern; as before, there is no equality guard.
                OnUF2113Changing(value);
                ReportPropertyChanging("UF2113");
                // The true flag permits null here as in the other string setters.
                _UF2113 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2113");
                OnUF2113Changed();
            }
        }
        private global::System.String _UF2113;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2114
        {
            get
            {
                return _UF2114;
            }
            set
            {
                // Hooks and reports run in the same fixed order as for UF2113.
                OnUF2114Changing(value);
                ReportPropertyChanging("UF2114");
                // Stores the string unchanged.
                _UF2114 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2114");
                OnUF2114Changed();
            }
        }
        private global::System.String _UF2114;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2115
        {
            get
            {
                return _UF2115;
            }
            set
            {
                // The hook receives a Nullable<DateTime>, so an implementation must handle the
                // no-value case as well as a date.
                OnUF2115Changing(value);
                ReportPropertyChanging("UF2115");
                // The DateTime? overload returns the value unchanged, including its Kind; no
                // conversion to local or UTC time and no range check happen here.
                _UF2115 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2115");
                OnUF2115Changed();
            }
        }
        /// <summary>
        /// Null by default; a DateTime value that has been set keeps whatever Kind the caller
        /// supplied.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2115;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2116
        {
            get
            {
                return _UF2116;
            }
            set
            {
                // Nullable<Int32> again: the hook signature uses Nullable<Int32>, not Int32.
                OnUF2116Changing(value);
                ReportPropertyChanging("UF2116");
                // Passes null, zero and negative numbers through unchanged.
                _UF2116 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2116");
                OnUF2116Changed();
            }
        }
        private Nullable<global::System.Int32> _UF2116;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2117
        {
            get
            {
                return _UF2117;
            }
            set
            {
                // String column with the usual unguarded five-step setter.
                OnUF2117Changing(value);
                ReportPropertyChanging("UF2117");
                // The true flag means a null assignment is stored rather than rejected.
                _UF2117 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2117");
                OnUF2117Changed();
            }
        }
        private global::System.String _UF2117;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2118
        {
            get
            {
                return _UF2118;
            }
            set
            {
                // First Int64 column: the hook parameter is Nullable<Int64>, so values beyond the
                // Int32 range reach it intact.
                OnUF2118Changing(value);
                ReportPropertyChanging("UF2118");
                // The Nullable<Int64> overload returns the value as is; a value such as 5000000000
                // is stored without truncation.
                _UF2118 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2118");
                OnUF2118Changed();
            }
        }
        /// <summary>
        /// Holds null until assigned.
        /// </summary>
        private Nullable<global::System.Int64> _UF2118;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2119
        {
            get
            {
                return _UF2119;
            }
            set
            {
                // Same unguarded pattern as the other string columns.
                OnUF2119Changing(value);
                ReportPropertyChanging("UF2119");
                // Stores null or text as passed.
                _UF2119 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2119");
                OnUF2119Changed();
            }
        }
        private global::System.String _UF2119;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2120
        {
            get
            {
                return _UF2120;
            }
            set
            {
                // Writing an unchanged value still raises PropertyChanged for UF2120.
                OnUF2120Changing(value);
                ReportPropertyChanging("UF2120");
                // No validation beyond the nullable flag.
                _UF2120 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2120");
                OnUF2120Changed();
            }
        }
        private global::System.String _UF2120;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2121
        {
            get
            {
                return _UF2121;
            }
            set
            {
                // Nullable<Int64> column; the Changing hook can reject a value by throwing before
                // any report is raised.
                OnUF2121Changing(value);
                ReportPropertyChanging("UF2121");
                // Returns the long or null unchanged.
                _UF2121 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2121");
                OnUF2121Changed();
            }
        }
        private Nullable<global::System.Int64> _UF2121;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2122
        {
            get
            {
                return _UF2122;
            }
            set
            {
                // String setter; the name literal must stay in step with the property name.
                OnUF2122Changing(value);
                ReportPropertyChanging("UF2122");
                // Null accepted because of the true flag.
                _UF2122 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2122");
                OnUF2122Changed();
            }
        }
        private global::System.String _UF2122;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2123
        {
            get
            {
                return _UF2123;
            }
            set
            {
                // Same ordering rule: the Changing hook comes before the first report.
                OnUF2123Changing(value);
                ReportPropertyChanging("UF2123");
                // The string is stored verbatim.
                _UF2123 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2123");
                OnUF2123Changed();
            }
        }
        private global::System.String _UF2123;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2124
        {
            get
            {
                return _UF2124;
            }
            set
            {
                // Third Nullable<Int64> column, handled like UF2118 and UF2121.
                OnUF2124Changing(value);
                ReportPropertyChanging("UF2124");
                // No range or sign check: any Int64 value or null is stored.
                _UF2124 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2124");
                OnUF2124Changed();
            }
        }
        private Nullable<global::System.Int64> _UF2124;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2125
        {
            get
            {
                return _UF2125;
            }
            set
            {
                // Unguarded setter, as for every string column here.
                OnUF2125Changing(value);
                ReportPropertyChanging("UF2125");
                // Null and empty strings are both kept as given.
                _UF2125 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2125");
                OnUF2125Changed();
            }
        }
        private global::System.String _UF2125;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2126
        {
            get
            {
                return _UF2126;
            }
            set
            {
                // The hook receives the value before it is validated and stored.
                OnUF2126Changing(value);
                ReportPropertyChanging("UF2126");
                // With isNullable true this call cannot reject the value.
                _UF2126 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2126");
                OnUF2126Changed();
            }
        }
        private global::System.String _UF2126;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2127
        {
            get
            {
                return _UF2127;
            }
            set
            {
                // Repeated assignments of the same text each raise both change reports.
                OnUF2127Changing(value);
                ReportPropertyChanging("UF2127");
                // Stores the incoming string unchanged.
                _UF2127 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2127");
                OnUF2127Changed();
            }
        }
        private global::System.String _UF2127;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2128
        {
            get
            {
                return _UF2128;
            }
            set
            {
                // The Changing hook precedes ReportPropertyChanging, so listeners hear nothing if
                // the hook throws.
                OnUF2128Changing(value);
                ReportPropertyChanging("UF2128");
                // Null accepted.
                _UF2128 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2128");
                OnUF2128Changed();
            }
        }
        private global::System.String _UF2128;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2129
        {
            get
            {
                return _UF2129;
            }
            set
            {
                // Same five-step sequence as the other string columns.
                OnUF2129Changing(value);
                ReportPropertyChanging("UF2129");
                // The string is kept as passed.
                _UF2129 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2129");
                OnUF2129Changed();
            }
        }
        private global::System.String _UF2129;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2130
        {
            get
            {
                return _UF2130;
            }
            set
            {
                // The name literal identifies the member to the tracker and must match UF2130.
                OnUF2130Changing(value);
                ReportPropertyChanging("UF2130");
                // No trimming or length enforcement.
                _UF2130 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2130");
                OnUF2130Changed();
            }
        }
        private global::System.String _UF2130;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2131
        {
            get
            {
                return _UF2131;
            }
            set
            {
                // Unguarded: the setter never compares with the current value.
                OnUF2131Changing(value);
                ReportPropertyChanging("UF2131");
                // Null accepted through the true flag.
                _UF2131 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2131");
                OnUF2131Changed();
            }
        }
        private global::System.String _UF2131;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2132
        {
            get
            {
                return _UF2132;
            }
            set
            {
                // The Changed hook at the end sees the committed value.
                OnUF2132Changing(value);
                ReportPropertyChanging("UF2132");
                // Stores the string as given.
                _UF2132 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2132");
                OnUF2132Changed();
            }
        }
        private global::System.String _UF2132;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2133
        {
            get
            {
                return _UF2133;
            }
            set
            {
                // Same ordering and nullability as the preceding string columns.
                OnUF2133Changing(value);
                ReportPropertyChanging("UF2133");
                // Null and text pass unchanged.
                _UF2133 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2133");
                OnUF2133Changed();
            }
        }
        private global::System.String _UF2133;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2134
        {
            get
            {
                return _UF2134;
            }
            set
            {
                // An exception from the Changing hook leaves the field and the tracker as they
                // were.
                OnUF2134Changing(value);
                ReportPropertyChanging("UF2134");
                // Stores null or text.
                _UF2134 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2134");
                OnUF2134Changed();
            }
        }
        private global::System.String _UF2134;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2135
        {
            get
            {
                return _UF2135;
            }
            set
            {
                // Unguarded string setter.
                OnUF2135Changing(value);
                ReportPropertyChanging("UF2135");
                // The true flag allows null.
                _UF2135 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2135");
                OnUF2135Changed();
            }
        }
        private global::System.String _UF2135;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2136
        {
            get
            {
                return _UF2136;
            }
            set
            {
                // Hooks and reports follow the same order as for every column.
                OnUF2136Changing(value);
                ReportPropertyChanging("UF2136");
                // The value is stored verbatim.
                _UF2136 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2136");
                OnUF2136Changed();
            }
        }
        private global::System.String _UF2136;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2137
        {
            get
            {
                return _UF2137;
            }
            set
            {
                // Assigning the current value again still raises both reports.
                OnUF2137Changing(value);
                ReportPropertyChanging("UF2137");
                // No validation beyond allowing null.
                _UF2137 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2137");
                OnUF2137Changed();
            }
        }
        private global::System.String _UF2137;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2138
        {
            get
            {
                return _UF2138;
            }
            set
            {
                // Same pattern; the literal must match the property name.
                OnUF2138Changing(value);
                ReportPropertyChanging("UF2138");
                // Null accepted.
                _UF2138 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2138");
                OnUF2138Changed();
            }
        }
        private global::System.String _UF2138;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2140
        {
            get
            {
                return _UF2140;
            }
            set
            {
                // String setter with the usual order of hooks and reports.
                OnUF2140Changing(value);
                ReportPropertyChanging("UF2140");
                // Stores the value unchanged.
                _UF2140 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2140");
                OnUF2140Changed();
            }
        }
        private global::System.String _UF2140;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF2141
        {
            get
            {
                return _UF2141;
            }
            set
            {
                // Last scalar column; it uses the same unguarded sequence as the other string
                // properties.
                OnUF2141Changing(value);
                ReportPropertyChanging("UF2141");
                // The true flag lets null through, so the field may hold null.
                _UF2141 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2141");
                OnUF2141Changed();
            }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private global::System.String _UF2141;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLog_5__LogID__58D39222", "Log")]
        public Log Log
        {
            get
            {
                // Looks up the reference by relationship name and role on every call and returns
                // its Value. The result is null when no Log is related or when the related Log has
                // not been loaded, because nothing here calls Load.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_5__LogID__58D39222", "Log").Value;
            }
            // Assigning sets the Value of the same EntityReference, so it replaces the related
            // Log; assigning null clears the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_5__LogID__58D39222", "Log").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Log> LogReference
        {
            get
            {
                // Returns the EntityReference itself, which lets callers check IsLoaded or call
                // Load before reading Log.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_5__LogID__58D39222", "Log");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place. A
                // non-null reference is adopted through InitializeRelatedReference, and because
                // the property carries DataMember this setter is the path a deserializer uses to
                // restore it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_5__LogID__58D39222", "Log", value);
                }
            }
        }
    
        #endregion

        #region Changed and Changing methods

        #region Primitive Properties
        /// <summary>
        /// These are declarations only. By C# rules, a partial method with no implementing
        /// declaration is removed together with every call to it, so the setters' hook calls do
        /// nothing unless another part of this partial class implements them. Partial methods must
        /// return void.
        /// </summary>
        partial void OnLogIDChanging(global::System.Int32 value);
        partial void OnLogIDChanged();
        /// <summary>
        /// String hooks receive the raw incoming value, null included, before SetValidValue runs.
        /// </summary>
        partial void OnUF2067Changing(global::System.String value);
        partial void OnUF2067Changed();
        partial void OnUF2072Changing(global::System.String value);
        partial void OnUF2072Changed();
        partial void OnUF2078Changing(global::System.String value);
        partial void OnUF2078Changed();
        partial void OnUF2083Changing(global::System.String value);
        partial void OnUF2083Changed();
        partial void OnUF2089Changing(global::System.String value);
        partial void OnUF2089Changed();
        partial void OnUF2094Changing(global::System.String value);
        partial void OnUF2094Changed();
        partial void OnUF2101Changing(global::System.String value);
        partial void OnUF2101Changed();
        partial void OnUF2102Changing(global::System.String value);
        partial void OnUF2102Changed();
        partial void OnUF2103Changing(global::System.String value);
        partial void OnUF2103Changed();
        partial void OnUF2107Changing(global::System.String value);
        partial void OnUF2107Changed();
        partial void OnUF2108Changing(global::System.String value);
        partial void OnUF2108Changed();
        partial void OnUF2109Changing(global::System.String value);
        partial void OnUF2109Changed();
        /// <summary>
        /// An implementation has to use Nullable&lt;Int32&gt; exactly to match this declaration.
        /// </summary>
        partial void OnUF2112Changing(Nullable<global::System.Int32> value);
        partial void OnUF2112Changed();
        partial void OnUF2113Changing(global::System.String value);
        partial void OnUF2113Changed();
        partial void OnUF2114Changing(global::System.String value);
        partial void OnUF2114Changed();
        /// <summary>
        /// The DateTime hook takes Nullable&lt;DateTime&gt;, so an implementation must allow for
        /// null.
        /// </summary>
        partial void OnUF2115Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2115Changed();
        partial void OnUF2116Changing(Nullable<global::System.Int32> value);
        partial void OnUF2116Changed();
        partial void OnUF2117Changing(global::System.String value);
        partial void OnUF2117Changed();
        /// <summary>
        /// The Int64 hooks take Nullable&lt;Int64&gt;, so an implementation must use that type.
        /// </summary>
        partial void OnUF2118Changing(Nullable<global::System.Int64> value);
        partial void OnUF2118Changed();
        partial void OnUF2119Changing(global::System.String value);
        partial void OnUF2119Changed();
        partial void OnUF2120Changing(global::System.String value);
        partial void OnUF2120Changed();
        partial void OnUF2121Changing(Nullable<global::System.Int64> value);
        partial void OnUF2121Changed();
        partial void OnUF2122Changing(global::System.String value);
        partial void OnUF2122Changed();
        partial void OnUF2123Changing(global::System.String value);
        partial void OnUF2123Changed();
        partial void OnUF2124Changing(Nullable<global::System.Int64> value);
        partial void OnUF2124Changed();
        partial void OnUF2125Changing(global::System.String value);
        partial void OnUF2125Changed();
        partial void OnUF2126Changing(global::System.String value);
        partial void OnUF2126Changed();
        partial void OnUF2127Changing(global::System.String value);
        partial void OnUF2127Changed();
        partial void OnUF2128Changing(global::System.String value);
        partial void OnUF2128Changed();
        partial void OnUF2129Changing(global::System.String value);
        partial void OnUF2129Changed();
        partial void OnUF2130Changing(global::System.String value);
        partial void OnUF2130Changed();
        partial void OnUF2131Changing(global::System.String value);
        partial void OnUF2131Changed();
        partial void OnUF2132Changing(global::System.String value);
        partial void OnUF2132Changed();
        partial void OnUF2133Changing(global::System.String value);
        partial void OnUF2133Changed();
        partial void OnUF2134Changing(global::System.String value);
        partial void OnUF2134Changed();
        partial void OnUF2135Changing(global::System.String value);
        partial void OnUF2135Changed();
        partial void OnUF2136Changing(global::System.String value);
        partial void OnUF2136Changed();
        partial void OnUF2137Changing(global::System.String value);
        partial void OnUF2137Changed();
        partial void OnUF2138Changing(global::System.String value);
        partial void OnUF2138Changed();
        partial void OnUF2140Changing(global::System.String value);
        partial void OnUF2140Changed();
        /// <summary>
        /// The last hook pair; every scalar property declared above has one Changing and one
        /// Changed declaration here.
        /// </summary>
        partial void OnUF2141Changing(global::System.String value);
        partial void OnUF2141Changed();
        #endregion
        #endregion

    }
    
}
