/*
 * Represents one row of the UFLogsheet_4 entity set in the DAExpression model as a change-tracked
 * object for the Entity Framework ObjectContext API. Each column lives in a private backing field
 * and is exposed through a property whose setter reports the change before and after writing, so
 * an attached context can capture the original value and learn which member changed. LogsheetID is
 * the single key and the single non-nullable column; every other scalar column is a nullable
 * string, int, long or DateTime. The Logsheet navigation and its EntityReference have no field and
 * go through the relationship manager. The class is marked for data-contract serialization with
 * object references preserved.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFLogsheet_4")]
    [DataContractAttribute(IsReference=true)]
    public class UFLogsheet_4 : EntityObject {
        /// <summary>
        /// Backing store for the entity key. It starts at 0 on any new instance, which matters
        /// because the LogsheetID setter skips its notifications when the incoming value equals the
        /// stored one.
        /// </summary>
        private int _LogsheetID;
        /// <summary>
        /// String backing fields such as this one start as null and stay null until a setter runs
        /// or the context fills the object from a row; the getters hand them back unchanged.
        /// </summary>
        private string _UF1950;
        private string _UF1957;
        private string _UF1972;
        private string _UF1973;
        private string _UF1974;
        private string _UF1975;
        private string _UF1976;
        private string _UF1977;
        private string _UF1978;
        private string _UF1979;
        private string _UF1980;
        private string _UF1981;
        private string _UF1984;
        private string _UF1985;
        private string _UF1986;
        private string _UF1987;
        private string _UF1988;
        private string _UF1992;
        private string _UF1993;
        private string _UF1994;
        private string _UF1998;
        private string _UF1999;
        private string _UF2000;
        private string _UF2001;
        /// <summary>
        /// Nullable DateTime backing fields begin as null, so a freshly built object reports no
        /// date for these columns until one is assigned.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2003;
        private string _UF2005;
        private string _UF2006;
        /// <summary>
        /// Nullable int backing fields default to null rather than 0, which lets callers tell an
        /// unset column from a stored zero.
        /// </summary>
        private Nullable<int> _UF2007;
        private Nullable<int> _UF2008;
        private string _UF2009;
        private string _UF2010;
        private string _UF2011;
        /// <summary>
        /// Nullable long backing fields also start null, and their setters apply no range check of
        /// their own.
        /// </summary>
        private Nullable<long> _UF2012;
        private Nullable<global::System.DateTime> _UF2013;
        private Nullable<int> _UF2014;
        private string _UF2015;
        private string _UF2016;
        private string _UF2017;
        private Nullable<long> _UF2018;
        private Nullable<global::System.DateTime> _UF2019;
        private Nullable<int> _UF2020;
        private string _UF2021;
        private string _UF2022;
        private string _UF2023;
        private Nullable<long> _UF2024;
        private Nullable<int> _UF2025;
        private string _UF2026;
        private string _UF2027;
        private string _UF2028;
        private Nullable<long> _UF2029;
        private Nullable<global::System.DateTime> _UF2030;
        private Nullable<int> _UF2031;
        private Nullable<global::System.DateTime> _UF2032;
        private string _UF2033;
        private string _UF2034;
        private string _UF2035;
        private string _UF2036;
        private Nullable<long> _UF2037;
        private Nullable<global::System.DateTime> _UF2038;
        private Nullable<int> _UF2039;
        private string _UF2040;
        private string _UF2041;
        private string _UF2042;
        private string _UF2043;
        private string _UF2044;
        private Nullable<long> _UF2045;
        private Nullable<int> _UF2046;
        private string _UF2047;
        private string _UF2048;
        private string _UF2049;
        private string _UF2050;
        private Nullable<long> _UF2051;
        private Nullable<global::System.DateTime> _UF2052;
        private Nullable<int> _UF2053;
        private string _UF2054;
        private string _UF2055;
        private string _UF2056;
        private Nullable<long> _UF2057;
        private Nullable<global::System.DateTime> _UF2058;
        private Nullable<int> _UF2059;
        private string _UF2060;
        private string _UF2061;
        private string _UF2062;
        private string _UF2063;
        private string _UF2064;
        private string _UF2065;
        private string _UF2066;
        private Nullable<long> _UF2068;
        private Nullable<global::System.DateTime> _UF2069;
        private Nullable<int> _UF2070;
        private string _UF2071;
        private Nullable<global::System.DateTime> _UF2073;
        private string _UF2074;
        private string _UF2075;
        private string _UF2076;
        private string _UF2077;
        private Nullable<long> _UF2079;
        private Nullable<global::System.DateTime> _UF2080;
        private Nullable<int> _UF2081;
        private string _UF2082;
        private string _UF2084;
        private Nullable<global::System.DateTime> _UF2085;
        private Nullable<int> _UF2086;
        private string _UF2087;
        private string _UF2088;
        private Nullable<long> _UF2090;
        private Nullable<global::System.DateTime> _UF2091;
        private Nullable<int> _UF2092;
        private string _UF2093;
        private string _UF2095;
        private Nullable<global::System.DateTime> _UF2096;
        private Nullable<int> _UF2097;
        private string _UF2098;
        private string _UF2099;
        private string _UF2100;
        private Nullable<long> _UF2104;
        private Nullable<global::System.DateTime> _UF2105;
        private Nullable<int> _UF2106;
        private Nullable<long> _UF2110;
        /// <summary>
        /// Last scalar backing field. The Logsheet navigation further down has no field and is held
        /// by the relationship manager instead.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2111;
        /// <summary>
        /// Create a new UFLogsheet_4 object.
        /// </summary>
        /// <param name="logsheetID">Initial value of the LogsheetID property.</param>
        public static UFLogsheet_4 CreateUFLogsheet_4(int logsheetID) {
            // The parameterless constructor is used, so every scalar column other than the key is
            // null when this factory returns.
            UFLogsheet_4 ufLogsheet_4 = new UFLogsheet_4();
            // Assigning through the property rather than the field means notifications can fire.
            // With logsheetID 0 the setter's equality check against the default 0 skips them,
            // while 42 raises Changing, stores 42, then raises Changed.
            ufLogsheet_4.LogsheetID = logsheetID;
            // The returned object is not in any context; it is tracked only once the caller adds
            // or attaches it, and its Logsheet reference is still empty.
            return ufLogsheet_4;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int LogsheetID {
            // Plain read of the key field, with no lookup or load.
            get {
                return this._LogsheetID;
            }
            set {
                // The equality guard makes reassigning the same key a no-op. Setting 12 on an
                // object already holding 12 raises no events and leaves change tracking untouched;
                // the non-key setters below have no such guard.
                if (this._LogsheetID != value) {
                    // Reported before the write so an attached context sees the key change first.
                    // Because it precedes the assignment, if this report throws, the old key stays
                    // in the field.
                    this.ReportPropertyChanging("LogsheetID");
                    // The overload for a non-nullable int returns the value it is given, so no
                    // sign or range check is applied to the key here.
                    this._LogsheetID = StructuralObject.SetValidValue(value);
                    // Raises PropertyChanged only after the field holds the new key, so a handler
                    // that reads LogsheetID sees the updated number.
                    this.ReportPropertyChanged("LogsheetID");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1950 {
            get {
                return this._UF1950;
            }
            // Unlike the key setter, this one has no equality check. Assigning "x" twice in a row
            // raises Changing and Changed twice each, four notifications in all.
            set {
                this.ReportPropertyChanging("UF1950");
                // The second argument true declares the value nullable, so null is stored as is;
                // with false the same library call would reject null with an exception.
                this._UF1950 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1950");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1957 {
            get {
                return this._UF1957;
            }
            set {
                // Changing is reported before the field is overwritten so an attached context can
                // capture the current string as the original value of UF1957.
                this.ReportPropertyChanging("UF1957");
                this._UF1957 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1957");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1972 {
            get {
                return this._UF1972;
            }
            set {
                this.ReportPropertyChanging("UF1972");
                this._UF1972 = StructuralObject.SetValidValue(value, true);
                // Reported after the write; an attached context learns that UF1972 changed, and
                // PropertyChanged subscribers receive that name.
                this.ReportPropertyChanged("UF1972");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1973 {
            get {
                return this._UF1973;
            }
            set {
                this.ReportPropertyChanging("UF1973");
                // An empty string is kept as an empty string and stays distinct from null, because
                // the nullable check only tests for null.
                this._UF1973 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1973");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1974 {
            get {
                return this._UF1974;
            }
            set {
                // The literal must match the property name exactly, since the change tracker finds
                // the member by this string.
                this.ReportPropertyChanging("UF1974");
                this._UF1974 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1974");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1975 {
            get {
                return this._UF1975;
            }
            set {
                this.ReportPropertyChanging("UF1975");
                // No length or format check runs in this setter; whatever string is assigned is
                // held in the field exactly as given.
                this._UF1975 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1975");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1976 {
            // Returns the backing field directly, with no lookup or load, so repeated reads give
            // the same reference.
            get {
                return this._UF1976;
            }
            set {
                this.ReportPropertyChanging("UF1976");
                this._UF1976 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1976");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1977 {
            get {
                return this._UF1977;
            }
            // Data-contract deserialization fills this DataMember through the setter, so a
            // deserialized instance raises these notifications for each member it fills.
            set {
                this.ReportPropertyChanging("UF1977");
                this._UF1977 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1977");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1978 {
            get {
                return this._UF1978;
            }
            set {
                this.ReportPropertyChanging("UF1978");
                // Storing null here, even when the field is already null as on a new object, still
                // raises both notifications, since nothing compares old and new values.
                this._UF1978 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1978");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1979 {
            get {
                return this._UF1979;
            }
            set {
                // Changing must come before the assignment; if the two were swapped, the tracker
                // would capture the new string as the original and the real old value would be
                // lost.
                this.ReportPropertyChanging("UF1979");
                this._UF1979 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1979");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1980 {
            get {
                return this._UF1980;
            }
            set {
                this.ReportPropertyChanging("UF1980");
                this._UF1980 = StructuralObject.SetValidValue(value, true);
                // PropertyChanged listeners are notified only here, after the field already holds
                // the new text.
                this.ReportPropertyChanged("UF1980");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1981 {
            get {
                return this._UF1981;
            }
            // Each assignment notifies regardless of value, so code that copies every column in a
            // loop raises a Changing/Changed pair for each one, even those left unchanged.
            set {
                this.ReportPropertyChanging("UF1981");
                this._UF1981 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1981");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1984 {
            get {
                return this._UF1984;
            }
            set {
                this.ReportPropertyChanging("UF1984");
                // The reference is kept as passed; strings are immutable, so nothing done
                // elsewhere can alter the text this field holds.
                this._UF1984 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1984");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1985 {
            get {
                return this._UF1985;
            }
            set {
                // Changing is raised first so INotifyPropertyChanging subscribers can still read
                // the outgoing value through the getter.
                this.ReportPropertyChanging("UF1985");
                this._UF1985 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1985");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1986 {
            get {
                return this._UF1986;
            }
            set {
                this.ReportPropertyChanging("UF1986");
                // Null and any other string are both accepted without conversion, matching
                // IsNullable=true on the attribute above.
                this._UF1986 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1986");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1987 {
            get {
                return this._UF1987;
            }
            // No guard compares old and new values, so setting UF1987 to its current value still
            // produces one Changing and one Changed report.
            set {
                this.ReportPropertyChanging("UF1987");
                this._UF1987 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1987");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1988 {
            get {
                return this._UF1988;
            }
            set {
                this.ReportPropertyChanging("UF1988");
                this._UF1988 = StructuralObject.SetValidValue(value, true);
                // After this call the field and the notification agree; a handler reading UF1988
                // sees the text just assigned.
                this.ReportPropertyChanged("UF1988");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1992 {
            get {
                return this._UF1992;
            }
            // If ReportPropertyChanging throws, the assignment below never runs and the field
            // keeps its previous string.
            set {
                this.ReportPropertyChanging("UF1992");
                this._UF1992 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1992");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1993 {
            get {
                return this._UF1993;
            }
            set {
                this.ReportPropertyChanging("UF1993");
                // Passing true is what lets this column accept null, in step with IsNullable=true
                // declared on the property.
                this._UF1993 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1993");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1994 {
            get {
                return this._UF1994;
            }
            set {
                // The name string tells the context which mapped member changed; it has to stay in
                // step with the property name if the property is ever renamed.
                this.ReportPropertyChanging("UF1994");
                this._UF1994 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1994");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1998 {
            // The getter has no side effects and raises no events; only the setter takes part in
            // change tracking.
            get {
                return this._UF1998;
            }
            set {
                this.ReportPropertyChanging("UF1998");
                this._UF1998 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1998");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1999 {
            get {
                return this._UF1999;
            }
            set {
                this.ReportPropertyChanging("UF1999");
                this._UF1999 = StructuralObject.SetValidValue(value, true);
                // Completes the pair opened above; when nothing throws, each call to this setter
                // produces exactly one Changing and one Changed.
                this.ReportPropertyChanged("UF1999");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2000 {
            get {
                return this._UF2000;
            }
            set {
                this.ReportPropertyChanging("UF2000");
                // The string is stored without trimming or case changes, so "  a " is kept with
                // its surrounding spaces.
                this._UF2000 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2000");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2001 {
            get {
                return this._UF2001;
            }
            // Like the other string setters, there is no equality guard, so assigning the value
            // already held still notifies.
            set {
                this.ReportPropertyChanging("UF2001");
                this._UF2001 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2001");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2003 {
            get {
                return this._UF2003;
            }
            set {
                this.ReportPropertyChanging("UF2003");
                // The nullable DateTime overload accepts null, which clears the date; no other
                // check is made in this setter.
                this._UF2003 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2003");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2005 {
            get {
                return this._UF2005;
            }
            set {
                // Reported before the write so the tracker can snapshot the old text of UF2005.
                this.ReportPropertyChanging("UF2005");
                this._UF2005 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2005");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2006 {
            get {
                return this._UF2006;
            }
            set {
                this.ReportPropertyChanging("UF2006");
                this._UF2006 = StructuralObject.SetValidValue(value, true);
                // Raises PropertyChanged for UF2006 once the new value is in place.
                this.ReportPropertyChanged("UF2006");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2007 {
            get {
                return this._UF2007;
            }
            set {
                this.ReportPropertyChanging("UF2007");
                // The nullable int overload lets null through, so UF2007 can return to no value
                // after holding a number; reading it then gives a Nullable whose HasValue is
                // false.
                this._UF2007 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2007");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2008 {
            // Returns null on an object built by CreateUFLogsheet_4, not 0; callers needing a
            // number must check HasValue or use GetValueOrDefault.
            get {
                return this._UF2008;
            }
            set {
                this.ReportPropertyChanging("UF2008");
                this._UF2008 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2008");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2009 {
            get {
                return this._UF2009;
            }
            // No equality check, so assigning the same string again notifies again.
            set {
                this.ReportPropertyChanging("UF2009");
                this._UF2009 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2009");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2010 {
            get {
                return this._UF2010;
            }
            set {
                this.ReportPropertyChanging("UF2010");
                // The true flag allows null; null and "" remain two different stored states.
                this._UF2010 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2010");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2011 {
            get {
                return this._UF2011;
            }
            set {
                // The literal must match the property so the change is reported under UF2011.
                this.ReportPropertyChanging("UF2011");
                this._UF2011 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2011");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2012 {
            get {
                return this._UF2012;
            }
            set {
                this.ReportPropertyChanging("UF2012");
                // No range check is made, so any value from long.MinValue to long.MaxValue, or
                // null, is stored.
                this._UF2012 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2012");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2013 {
            get {
                return this._UF2013;
            }
            // No equality guard here either; setting the same date twice raises four
            // notifications.
            set {
                this.ReportPropertyChanging("UF2013");
                this._UF2013 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2013");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2014 {
            get {
                return this._UF2014;
            }
            set {
                // Changing precedes the write, so an attached context still reads the old number,
                // say 3, as the original before 4 replaces it.
                this.ReportPropertyChanging("UF2014");
                this._UF2014 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2014");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2015 {
            get {
                return this._UF2015;
            }
            set {
                this.ReportPropertyChanging("UF2015");
                // Nullable string column; null is a legal value and is stored without complaint.
                this._UF2015 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2015");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2016 {
            get {
                return this._UF2016;
            }
            set {
                this.ReportPropertyChanging("UF2016");
                this._UF2016 = StructuralObject.SetValidValue(value, true);
                // Changed is raised only after the field is updated.
                this.ReportPropertyChanged("UF2016");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2017 {
            // Plain read of the backing field.
            get {
                return this._UF2017;
            }
            set {
                this.ReportPropertyChanging("UF2017");
                this._UF2017 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2017");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2018 {
            // Returns the nullable long as stored; null means never set or cleared.
            get {
                return this._UF2018;
            }
            set {
                this.ReportPropertyChanging("UF2018");
                this._UF2018 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2018");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2019 {
            get {
                return this._UF2019;
            }
            set {
                this.ReportPropertyChanging("UF2019");
                // Null clears the date; there is no fallback to a default date.
                this._UF2019 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2019");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2020 {
            get {
                return this._UF2020;
            }
            set {
                this.ReportPropertyChanging("UF2020");
                // After the field write, PropertyChanged listeners receive the name UF2020.
                this._UF2020 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2020");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2021 {
            get {
                return this._UF2021;
            }
            // Starts the change report for UF2021 while the field still holds the outgoing value.
            set {
                this.ReportPropertyChanging("UF2021");
                this._UF2021 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2021");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2022 {
            get {
                return this._UF2022;
            }
            set {
                this.ReportPropertyChanging("UF2022");
                // Null is permitted by the true flag, in step with IsNullable=true on the
                // attribute.
                this._UF2022 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2022");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2023 {
            get {
                return this._UF2023;
            }
            set {
                this.ReportPropertyChanging("UF2023");
                this._UF2023 = StructuralObject.SetValidValue(value, true);
                // Reported after storing, so the context is told UF2023 changed only once the new
                // text is readable.
                this.ReportPropertyChanged("UF2023");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2024 {
            get {
                return this._UF2024;
            }
            set {
                this.ReportPropertyChanging("UF2024");
                // Any long, negatives included, or null passes straight through to the field.
                this._UF2024 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2024");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2025 {
            get {
                return this._UF2025;
            }
            // No guard, so reassigning 7 when 7 is already held still raises Changing and then
            // Changed.
            set {
                this.ReportPropertyChanging("UF2025");
                this._UF2025 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2025");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2026 {
            get {
                return this._UF2026;
            }
            set {
                // Change reporting begins here, before the field is touched.
                this.ReportPropertyChanging("UF2026");
                this._UF2026 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2026");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2027 {
            get {
                return this._UF2027;
            }
            set {
                this.ReportPropertyChanging("UF2027");
                // Text is stored as passed, without any normalization.
                this._UF2027 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2027");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2028 {
            // Direct read of the backing field.
            get {
                return this._UF2028;
            }
            set {
                this.ReportPropertyChanging("UF2028");
                this._UF2028 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2028");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2029 {
            get {
                return this._UF2029;
            }
            set {
                this.ReportPropertyChanging("UF2029");
                // The nullable long passes through unchanged; null clears the column.
                this._UF2029 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2029");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2030 {
            get {
                return this._UF2030;
            }
            // Null is accepted; an unset date reads back as null, not DateTime.MinValue.
            set {
                this.ReportPropertyChanging("UF2030");
                this._UF2030 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2030");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2031 {
            get {
                return this._UF2031;
            }
            set {
                this.ReportPropertyChanging("UF2031");
                this._UF2031 = StructuralObject.SetValidValue(value);
                // Listeners are notified after the new number is stored.
                this.ReportPropertyChanged("UF2031");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2032 {
            get {
                return this._UF2032;
            }
            set {
                // Changing comes first so the old date can be captured as the original by an
                // attached context.
                this.ReportPropertyChanging("UF2032");
                this._UF2032 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2032");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2033 {
            get {
                return this._UF2033;
            }
            set {
                this.ReportPropertyChanging("UF2033");
                // Null is allowed by the true flag.
                this._UF2033 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2033");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2034 {
            get {
                return this._UF2034;
            }
            // No comparison with the current string is made before notifying.
            set {
                this.ReportPropertyChanging("UF2034");
                this._UF2034 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2034");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2035 {
            get {
                return this._UF2035;
            }
            set {
                // The property name literal identifies this member to the change tracker.
                this.ReportPropertyChanging("UF2035");
                this._UF2035 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2035");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2036 {
            get {
                return this._UF2036;
            }
            set {
                this.ReportPropertyChanging("UF2036");
                this._UF2036 = StructuralObject.SetValidValue(value, true);
                // After the write, handlers reading UF2036 see the new text.
                this.ReportPropertyChanged("UF2036");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2037 {
            get {
                return this._UF2037;
            }
            set {
                this.ReportPropertyChanging("UF2037");
                // No range check; null stores an empty nullable.
                this._UF2037 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2037");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2038 {
            // Returns the nullable date exactly as stored.
            get {
                return this._UF2038;
            }
            set {
                this.ReportPropertyChanging("UF2038");
                this._UF2038 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2038");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2039 {
            get {
                return this._UF2039;
            }
            set {
                // Reported before the write so the tracker sees the old number.
                this.ReportPropertyChanging("UF2039");
                this._UF2039 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2039");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2040 {
            get {
                return this._UF2040;
            }
            set {
                this.ReportPropertyChanging("UF2040");
                // Nullable string accepted without conversion.
                this._UF2040 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2040");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2041 {
            get {
                return this._UF2041;
            }
            // Each assignment notifies, even when the value does not change.
            set {
                this.ReportPropertyChanging("UF2041");
                this._UF2041 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2041");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2042 {
            get {
                return this._UF2042;
            }
            set {
                this.ReportPropertyChanging("UF2042");
                this._UF2042 = StructuralObject.SetValidValue(value, true);
                // Changed is raised once the field is updated.
                this.ReportPropertyChanged("UF2042");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2043 {
            get {
                return this._UF2043;
            }
            set {
                // This string must match the property name for the tracker to find the member.
                this.ReportPropertyChanging("UF2043");
                this._UF2043 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2043");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2044 {
            get {
                return this._UF2044;
            }
            set {
                this.ReportPropertyChanging("UF2044");
                // Null and "" are both stored as given and stay distinct.
                this._UF2044 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2044");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2045 {
            get {
                return this._UF2045;
            }
            // No guard, so assigning the current value, say 100, still raises both notifications.
            set {
                this.ReportPropertyChanging("UF2045");
                this._UF2045 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2045");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2046 {
            get {
                return this._UF2046;
            }
            set {
                this.ReportPropertyChanging("UF2046");
                // The nullable int overload accepts null, which clears the column.
                this._UF2046 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2046");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2047 {
            get {
                return this._UF2047;
            }
            set {
                // Changing before the write so the old text is still readable when it is reported.
                this.ReportPropertyChanging("UF2047");
                this._UF2047 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2047");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2048 {
            // Direct read of the backing field.
            get {
                return this._UF2048;
            }
            set {
                this.ReportPropertyChanging("UF2048");
                this._UF2048 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2048");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2049 {
            get {
                return this._UF2049;
            }
            set {
                this.ReportPropertyChanging("UF2049");
                // The true flag lets this column hold null.
                this._UF2049 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2049");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2050 {
            get {
                return this._UF2050;
            }
            set {
                this.ReportPropertyChanging("UF2050");
                this._UF2050 = StructuralObject.SetValidValue(value, true);
                // Changed is raised after the write.
                this.ReportPropertyChanged("UF2050");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2051 {
            get {
                return this._UF2051;
            }
            set {
                this.ReportPropertyChanging("UF2051");
                // The long passes through with no range check.
                this._UF2051 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2051");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2052 {
            get {
                return this._UF2052;
            }
            // No equality guard; the same date assigned again still notifies.
            set {
                this.ReportPropertyChanging("UF2052");
                this._UF2052 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2052");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2053 {
            // Reads back null for a column never set.
            get {
                return this._UF2053;
            }
            set {
                this.ReportPropertyChanging("UF2053");
                this._UF2053 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2053");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2054 {
            get {
                return this._UF2054;
            }
            set {
                // Changing is reported first, while the field still has the old text.
                this.ReportPropertyChanging("UF2054");
                this._UF2054 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2054");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2055 {
            get {
                return this._UF2055;
            }
            set {
                this.ReportPropertyChanging("UF2055");
                // Null is allowed.
                this._UF2055 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2055");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2056 {
            get {
                return this._UF2056;
            }
            set {
                this.ReportPropertyChanging("UF2056");
                this._UF2056 = StructuralObject.SetValidValue(value, true);
                // Changed is reported once the new text is in the field.
                this.ReportPropertyChanged("UF2056");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2057 {
            get {
                return this._UF2057;
            }
            // No guard, so every assignment notifies.
            set {
                this.ReportPropertyChanging("UF2057");
                this._UF2057 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2057");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2058 {
            get {
                return this._UF2058;
            }
            set {
                this.ReportPropertyChanging("UF2058");
                // Null clears the date.
                this._UF2058 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2058");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2059 {
            get {
                return this._UF2059;
            }
            set {
                this.ReportPropertyChanging("UF2059");
                this._UF2059 = StructuralObject.SetValidValue(value);
                // Changed after the new number is stored.
                this.ReportPropertyChanged("UF2059");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2060 {
            get {
                return this._UF2060;
            }
            set {
                // Changing before the field is overwritten.
                this.ReportPropertyChanging("UF2060");
                this._UF2060 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2060");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2061 {
            get {
                return this._UF2061;
            }
            set {
                this.ReportPropertyChanging("UF2061");
                // The true flag permits null.
                this._UF2061 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2061");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2062 {
            get {
                return this._UF2062;
            }
            // No equality check before notifying.
            set {
                this.ReportPropertyChanging("UF2062");
                this._UF2062 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2062");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2063 {
            get {
                return this._UF2063;
            }
            set {
                this.ReportPropertyChanging("UF2063");
                this._UF2063 = StructuralObject.SetValidValue(value, true);
                // Changed once the field holds the new text.
                this.ReportPropertyChanged("UF2063");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2064 {
            get {
                return this._UF2064;
            }
            set {
                // The name literal must match the property.
                this.ReportPropertyChanging("UF2064");
                this._UF2064 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2064");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2065 {
            get {
                return this._UF2065;
            }
            set {
                this.ReportPropertyChanging("UF2065");
                // The string is stored exactly as given.
                this._UF2065 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2065");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2066 {
            // Direct read of the backing field.
            get {
                return this._UF2066;
            }
            set {
                this.ReportPropertyChanging("UF2066");
                this._UF2066 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2066");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2068 {
            get {
                return this._UF2068;
            }
            set {
                this.ReportPropertyChanging("UF2068");
                // The nullable long passes through unchanged.
                this._UF2068 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2068");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2069 {
            get {
                return this._UF2069;
            }
            set {
                // Changing before the write so the old date is still readable.
                this.ReportPropertyChanging("UF2069");
                this._UF2069 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2069");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2070 {
            get {
                return this._UF2070;
            }
            set {
                this.ReportPropertyChanging("UF2070");
                this._UF2070 = StructuralObject.SetValidValue(value);
                // Changed after the field is updated.
                this.ReportPropertyChanged("UF2070");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2071 {
            get {
                return this._UF2071;
            }
            set {
                this.ReportPropertyChanging("UF2071");
                // The true flag allows null.
                this._UF2071 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2071");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2073 {
            get {
                return this._UF2073;
            }
            // No equality guard on this date setter.
            set {
                this.ReportPropertyChanging("UF2073");
                this._UF2073 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2073");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2074 {
            get {
                return this._UF2074;
            }
            set {
                // Changing before the write.
                this.ReportPropertyChanging("UF2074");
                this._UF2074 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2074");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2075 {
            get {
                return this._UF2075;
            }
            set {
                this.ReportPropertyChanging("UF2075");
                // Null is permitted by the true flag.
                this._UF2075 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2075");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2076 {
            get {
                return this._UF2076;
            }
            set {
                this.ReportPropertyChanging("UF2076");
                this._UF2076 = StructuralObject.SetValidValue(value, true);
                // Changed after the write.
                this.ReportPropertyChanged("UF2076");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2077 {
            get {
                return this._UF2077;
            }
            // No guard, so unchanged values still notify.
            set {
                this.ReportPropertyChanging("UF2077");
                this._UF2077 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2077");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2079 {
            get {
                return this._UF2079;
            }
            set {
                this.ReportPropertyChanging("UF2079");
                // The long passes through with no range check.
                this._UF2079 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2079");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2080 {
            // Returns the stored nullable date.
            get {
                return this._UF2080;
            }
            set {
                this.ReportPropertyChanging("UF2080");
                this._UF2080 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2080");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2081 {
            get {
                return this._UF2081;
            }
            set {
                // Changing first, while the old number is still in place.
                this.ReportPropertyChanging("UF2081");
                this._UF2081 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2081");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2082 {
            get {
                return this._UF2082;
            }
            set {
                this.ReportPropertyChanging("UF2082");
                // The true flag lets null through.
                this._UF2082 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2082");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2084 {
            get {
                return this._UF2084;
            }
            set {
                this.ReportPropertyChanging("UF2084");
                this._UF2084 = StructuralObject.SetValidValue(value, true);
                // Changed after the new text is stored.
                this.ReportPropertyChanged("UF2084");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2085 {
            get {
                return this._UF2085;
            }
            set {
                this.ReportPropertyChanging("UF2085");
                // Null clears the date.
                this._UF2085 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2085");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2086 {
            get {
                return this._UF2086;
            }
            // No equality guard on this int setter.
            set {
                this.ReportPropertyChanging("UF2086");
                this._UF2086 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2086");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2087 {
            get {
                return this._UF2087;
            }
            set {
                // Changing before the field changes.
                this.ReportPropertyChanging("UF2087");
                this._UF2087 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2087");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2088 {
            get {
                return this._UF2088;
            }
            set {
                this.ReportPropertyChanging("UF2088");
                // The true flag permits null.
                this._UF2088 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2088");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2090 {
            get {
                return this._UF2090;
            }
            set {
                this.ReportPropertyChanging("UF2090");
                // The nullable long passes through unchanged.
                this._UF2090 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2090");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2091 {
            get {
                return this._UF2091;
            }
            set {
                this.ReportPropertyChanging("UF2091");
                this._UF2091 = StructuralObject.SetValidValue(value);
                // Changed after the new date is stored.
                this.ReportPropertyChanged("UF2091");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2092 {
            // Reads back null when the column was never set.
            get {
                return this._UF2092;
            }
            set {
                this.ReportPropertyChanging("UF2092");
                this._UF2092 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2092");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2093 {
            get {
                return this._UF2093;
            }
            set {
                this.ReportPropertyChanging("UF2093");
                // Null is allowed by the true flag.
                this._UF2093 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2093");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2095 {
            get {
                return this._UF2095;
            }
            // No comparison with the current value before notifying.
            set {
                this.ReportPropertyChanging("UF2095");
                this._UF2095 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2095");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2096 {
            get {
                return this._UF2096;
            }
            set {
                // Changing before the write, so the old date can be captured.
                this.ReportPropertyChanging("UF2096");
                this._UF2096 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2096");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2097 {
            get {
                return this._UF2097;
            }
            set {
                this.ReportPropertyChanging("UF2097");
                // The nullable int overload accepts null.
                this._UF2097 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2097");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2098 {
            get {
                return this._UF2098;
            }
            set {
                this.ReportPropertyChanging("UF2098");
                this._UF2098 = StructuralObject.SetValidValue(value, true);
                // Changed after the field is updated.
                this.ReportPropertyChanged("UF2098");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2099 {
            get {
                return this._UF2099;
            }
            set {
                // The name literal must match this property.
                this.ReportPropertyChanging("UF2099");
                this._UF2099 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2099");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2100 {
            get {
                return this._UF2100;
            }
            set {
                this.ReportPropertyChanging("UF2100");
                // The true flag allows null here as well.
                this._UF2100 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF2100");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2104 {
            get {
                return this._UF2104;
            }
            // No guard, so reassigning the same long still notifies twice.
            set {
                this.ReportPropertyChanging("UF2104");
                this._UF2104 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2104");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2105 {
            get {
                return this._UF2105;
            }
            set {
                this.ReportPropertyChanging("UF2105");
                // Null clears the date.
                this._UF2105 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2105");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2106 {
            get {
                return this._UF2106;
            }
            set {
                this.ReportPropertyChanging("UF2106");
                this._UF2106 = StructuralObject.SetValidValue(value);
                // Changed once the new number is stored.
                this.ReportPropertyChanged("UF2106");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2110 {
            get {
                return this._UF2110;
            }
            set {
                this.ReportPropertyChanging("UF2110");
                // Any long or null is stored without a range check.
                this._UF2110 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2110");
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2111 {
            get {
                return this._UF2111;
            }
            // Last scalar setter; it follows the same Changing, store, Changed order as the
            // others.
            set {
                this.ReportPropertyChanging("UF2111");
                this._UF2111 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF2111");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLogshee__Logsh__2553EE1C", "Logsheet")]
        public Logsheet Logsheet {
            // Resolves the reference through the relationship manager on each access rather than a
            // cached field.
            get {
                // Value is the related Logsheet, or null when the reference holds none; the
                // association name and the role name "Logsheet" must match the model for the
                // lookup to succeed. LogsheetReference.Load() fetches it explicitly.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__2553EE1C", "Logsheet").Value;
            }
            // Assigning Value changes the relationship held by this entity's reference; assigning
            // null removes the link to the current Logsheet.
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__2553EE1C", "Logsheet").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Logsheet> LogsheetReference {
            // Exposes the EntityReference itself so callers can call Load, test IsLoaded or read
            // EntityKey for the related Logsheet without going through Value.
            get {
                // Uses the same association and role strings as the Logsheet property, so both
                // views share one reference object.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__2553EE1C", "Logsheet");
            }
            // A null assignment is ignored and the current reference is kept, so this setter never
            // clears the relationship; assigning null to Logsheet does that.
            set {
                // InitializeRelatedReference binds a reference object not yet tied to a
                // relationship, such as one built during data-contract deserialization of this
                // DataMember.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__2553EE1C", "Logsheet", value);
                }
            }
        }
    }
}
