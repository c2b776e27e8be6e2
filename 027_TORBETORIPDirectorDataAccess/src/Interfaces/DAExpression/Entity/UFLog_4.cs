/*
 * Defines an Entity Framework entity object, mapped by its Edm attributes to the UFLog_4 entity
 * type of the DAExpression model: one integer key, LogID, plus a long run of optional string, int,
 * long and DateTime values. Each scalar property keeps its value in a private field and wraps
 * every write in ReportPropertyChanging and ReportPropertyChanged, so an ObjectContext tracking
 * the object records the old value and learns of the change. The Log and LogReference properties
 * resolve the same EntityReference from the RelationshipManager, using identical association and
 * role names, so a change made through either one shows through the other. New instances are
 * normally made with CreateUFLog_4, which sets only LogID because it is the one non-nullable
 * value.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// Serializable lets binary formatting copy the private fields directly. DataContract with
    /// IsReference=true makes DataContractSerializer write each object once and refer back to it
    /// afterwards, so an object graph whose members point at each other can be serialized without
    /// looping.
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFLog_4")]
    [DataContractAttribute(IsReference=true)]
    public class UFLog_4 : EntityObject
    {
        #region блоки создания

        /// <summary>
        /// Factory for a new, unattached instance. It sets only LogID, because that is the single
        /// scalar marked IsNullable=false; every other property stays null and the Log reference
        /// stays empty until assigned. No context is involved here, so the change reports inside
        /// the LogID setter only raise the property events.
        /// </summary>
        public static UFLog_4 CreateUFLog_4(global::System.Int32 logID)
        {
            UFLog_4 uFLog_4 = new UFLog_4();
            // A fresh instance starts with _LogID at 0, so the equality guard in the setter
            // decides whether anything is reported. Example: CreateUFLog_4(42) compares 0 with 42,
            // reports the change and stores 42; CreateUFLog_4(0) finds 0 equal to 0 and stores
            // nothing, leaving the same 0 without any event.
            uFLog_4.LogID = logID;
            return uFLog_4;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// The only property with EntityKeyProperty=true, so on its own it forms the EntityKey by
        /// which a context identifies this object. It is a plain int, not int?, matching
        /// IsNullable=false.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int LogID
        {
            get
            {
                return _LogID;
            }
            set
            {
                // Unlike every other setter in this class, this one skips both reports when the
                // new value equals the stored one, so re-assigning the current key raises no
                // events. When the value does differ and the object is tracked as unchanged or
                // modified, the state manager rejects the changing report with an
                // InvalidOperationException, because key values of a tracked entity cannot be
                // edited; on a new or detached object the change goes through.
                if (_LogID != value)
                {
                    // The changing report must come before the field write so a tracker can take
                    // the old value, and the changed report after it so listeners see the new one;
                    // a changed report without a preceding changing report is refused for a
                    // tracked object.
                    ReportPropertyChanging("LogID");
                    // For a non-nullable int there is nothing for SetValidValue to reject, so it
                    // hands the value back as given.
                    _LogID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogID");
                }
            }
        }
        /// <summary>
        /// Backing store of the key; holds 0 until the factory or the setter assigns it.
        /// </summary>
        private int _LogID;
        /// <summary>
        /// Backing field of the UF2104 property far below. It sits here, next to _LogID, rather
        /// than beside its property, but only UF2104's getter and setter read or write it.
        /// </summary>
        private Nullable<global::System.Int64> _UF2104;
    
        /// <summary>
        /// First of the nullable string values. Like every string property in this class it is
        /// IsNullable=true in the model, is written by DataContractSerializer because of
        /// DataMember, and has a setter that passes true to SetValidValue so that null is accepted
        /// instead of raising a constraint error.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1950
        {
            get
            {
                return _UF1950;
            }
            set
            {
                // There is no equality check here, unlike LogID: assigning the same text again
                // still sends both reports, so PropertyChanged listeners fire and a tracking
                // context is told the member changed.
                ReportPropertyChanging("UF1950");
                // SetValidValue neither trims nor checks length; the text is stored exactly as
                // passed. Example: an empty string stays an empty string and null stays null, and
                // the two remain distinct values.
                _UF1950 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1950");
            }
        }
        /// <summary>
        /// The getter reads this field directly, so code inside the class that wrote to the field
        /// instead of the property would change the value without any change report reaching
        /// listeners or a context.
        /// </summary>
        private string _UF1950;
    
        /// <summary>
        /// The setter passes the property name as a string literal, and that literal must equal the
        /// member name in the model; renaming this property means renaming the strings in both
        /// reports too, or a tracking context cannot match the report to a member.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1957
        {
            get
            {
                return _UF1957;
            }
            set
            {
                ReportPropertyChanging("UF1957");
                _UF1957 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1957");
            }
        }
        private string _UF1957;
    
        /// <summary>
        /// The getter returns the stored string straight from the field; it never touches the
        /// RelationshipManager or a database, so reading any scalar property here never triggers
        /// loading.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1972
        {
            get
            {
                return _UF1972;
            }
            set
            {
                ReportPropertyChanging("UF1972");
                _UF1972 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1972");
            }
        }
        private string _UF1972;
    
        /// <summary>
        /// DataContractSerializer assigns DataMember properties through their setters when it reads
        /// an object back, so each incoming value passes through SetValidValue and raises the
        /// change reports as it arrives.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1973
        {
            get
            {
                return _UF1973;
            }
            set
            {
                ReportPropertyChanging("UF1973");
                _UF1973 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1973");
            }
        }
        private string _UF1973;
    
        /// <summary>
        /// Binary formatting, enabled by Serializable on the class, writes and restores the private
        /// field rather than calling this property, so that path fills _UF1974 without any change
        /// report.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1974
        {
            get
            {
                return _UF1974;
            }
            set
            {
                ReportPropertyChanging("UF1974");
                _UF1974 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1974");
            }
        }
        private string _UF1974;
    
        /// <summary>
        /// Because the two reports bracket the field write, a PropertyChanging handler still sees
        /// the old value in UF1975, while a PropertyChanged handler already sees the new one.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1975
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
        private string _UF1975;
    
        /// <summary>
        /// If a PropertyChanging handler or the tracker throws from the first report, the
        /// assignment below it never runs and the property keeps its old value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1976
        {
            get
            {
                return _UF1976;
            }
            set
            {
                ReportPropertyChanging("UF1976");
                _UF1976 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1976");
            }
        }
        private string _UF1976;
    
        /// <summary>
        /// Example of the missing equality check: setting UF1977 to "a" twice raises
        /// PropertyChanged for "UF1977" twice, whereas setting LogID to 5 twice raises it only for
        /// the first assignment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1977
        {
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
        private string _UF1977;
    
        /// <summary>
        /// The EdmScalarProperty attribute is what marks this CLR property as a mapped scalar of
        /// the model type; the match is made by name, not by position in the class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1978
        {
            get
            {
                return _UF1978;
            }
            set
            {
                ReportPropertyChanging("UF1978");
                _UF1978 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1978");
            }
        }
        private string _UF1978;
    
        /// <summary>
        /// EntityKeyProperty=false keeps this value out of the EntityKey, so unlike LogID it can be
        /// changed freely while the object is tracked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1979
        {
            get
            {
                return _UF1979;
            }
            set
            {
                ReportPropertyChanging("UF1979");
                _UF1979 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1979");
            }
        }
        private string _UF1979;
    
        /// <summary>
        /// Every string member carries IsNullable=true in its attribute, matching the true flag
        /// passed to SetValidValue. At run time it is the flag, not the attribute, that decides
        /// whether null is accepted on assignment, so the two have to agree.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1980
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
        private string _UF1980;
    
        /// <summary>
        /// Strings are immutable, so a caller holding the value returned by this getter cannot
        /// alter what the entity stores; only the setter can.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1981
        {
            get
            {
                return _UF1981;
            }
            set
            {
                ReportPropertyChanging("UF1981");
                _UF1981 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1981");
            }
        }
        private string _UF1981;
    
        /// <summary>
        /// The setter is public, so any holder of the object can change the value, and a tracking
        /// context learns of it through the reports the setter sends.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1984
        {
            get
            {
                return _UF1984;
            }
            set
            {
                ReportPropertyChanging("UF1984");
                _UF1984 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1984");
            }
        }
        private string _UF1984;
    
        /// <summary>
        /// Nothing in these accessors locks; concurrent writes from several threads race on the
        /// field and on the reports, and the object is only as thread-safe as the context that
        /// tracks it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1985
        {
            get
            {
                return _UF1985;
            }
            set
            {
                ReportPropertyChanging("UF1985");
                _UF1985 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1985");
            }
        }
        private string _UF1985;
    
        /// <summary>
        /// Assigning null when the value is already null still passes both reports, just as an
        /// unchanged string does.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1986
        {
            get
            {
                return _UF1986;
            }
            set
            {
                ReportPropertyChanging("UF1986");
                _UF1986 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1986");
            }
        }
        private string _UF1986;
    
        /// <summary>
        /// DataMember without a Name serializes the value under the member name UF1987, so renaming
        /// the property also changes the name expected in serialized data.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1987
        {
            get
            {
                return _UF1987;
            }
            set
            {
                ReportPropertyChanging("UF1987");
                _UF1987 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1987");
            }
        }
        private string _UF1987;
    
        /// <summary>
        /// The getter returns null when no value has been stored, both on a fresh instance and
        /// after null was assigned; callers must handle null, since no default text is supplied.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1988
        {
            get
            {
                return _UF1988;
            }
            set
            {
                ReportPropertyChanging("UF1988");
                _UF1988 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1988");
            }
        }
        private string _UF1988;
    
        /// <summary>
        /// A PropertyChanged handler that assigns UF1992 again re-enters this setter and causes
        /// another pair of reports, because no guard stops repeated or nested assignments.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1992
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
        private string _UF1992;
    
        /// <summary>
        /// The order of properties in the class does not affect mapping; each one is matched to the
        /// model member of the same name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1993
        {
            get
            {
                return _UF1993;
            }
            set
            {
                ReportPropertyChanging("UF1993");
                _UF1993 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1993");
            }
        }
        private string _UF1993;
    
        /// <summary>
        /// With no Order set on DataMember, DataContractSerializer writes members alphabetically by
        /// name. Example: under ordinal comparison "Log", "LogID" and "LogReference" come before
        /// "UF1950", and "UF1994" comes right after "UF1993".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1994
        {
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
        private string _UF1994;
    
        /// <summary>
        /// Reading UF1998 before anything assigns it yields null, as for every string property
        /// here, since the backing field is never initialized.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1998
        {
            get
            {
                return _UF1998;
            }
            set
            {
                ReportPropertyChanging("UF1998");
                _UF1998 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1998");
            }
        }
        private string _UF1998;
    
        /// <summary>
        /// Because UF1999 is a reference type, its getter returns a shared string instance;
        /// comparing two entities' values should use string equality, not reference identity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF1999
        {
            get
            {
                return _UF1999;
            }
            set
            {
                ReportPropertyChanging("UF1999");
                _UF1999 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1999");
            }
        }
        private string _UF1999;
    
        /// <summary>
        /// The value is not validated for content or format anywhere in the setter; whatever text
        /// the caller passes is what a context will persist.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2000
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
        private string _UF2000;
    
        /// <summary>
        /// This string accessor pair follows the same changing, store, changed order as the others,
        /// which a change to any one of them must keep.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2001
        {
            get
            {
                return _UF2001;
            }
            set
            {
                ReportPropertyChanging("UF2001");
                _UF2001 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2001");
            }
        }
        private string _UF2001;
    
        /// <summary>
        /// First nullable DateTime value. The DateTime? overload of SetValidValue takes no
        /// nullability flag and returns what it is given, so both null and any date pass, with Kind
        /// and time of day unchanged.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2003
        {
            get
            {
                return _UF2003;
            }
            set
            {
                ReportPropertyChanging("UF2003");
                _UF2003 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2003");
            }
        }
        private Nullable<global::System.DateTime> _UF2003;
    
        /// <summary>
        /// Like the other strings, UF2005 reports every assignment, including repeats of the same
        /// text.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2005
        {
            get
            {
                return _UF2005;
            }
            set
            {
                ReportPropertyChanging("UF2005");
                _UF2005 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2005");
            }
        }
        private string _UF2005;
    
        /// <summary>
        /// UF2006 is a reference value; a null stored here is reported and serialized as null, not
        /// as an empty string.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2006
        {
            get
            {
                return _UF2006;
            }
            set
            {
                ReportPropertyChanging("UF2006");
                _UF2006 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2006");
            }
        }
        private string _UF2006;
    
        /// <summary>
        /// First nullable int value: it accepts null or anything in the Int32 range, and
        /// SetValidValue returns it unchanged. A long must be cast explicitly, since long does not
        /// convert implicitly to int?.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2007
        {
            get
            {
                return _UF2007;
            }
            set
            {
                ReportPropertyChanging("UF2007");
                _UF2007 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2007");
            }
        }
        private Nullable<global::System.Int32> _UF2007;
    
        /// <summary>
        /// Arithmetic on this value uses lifted operators: UF2008 + 1 is null when UF2008 is null,
        /// and 6 when it holds 5.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2008
        {
            get
            {
                return _UF2008;
            }
            set
            {
                ReportPropertyChanging("UF2008");
                _UF2008 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2008");
            }
        }
        private Nullable<global::System.Int32> _UF2008;
    
        /// <summary>
        /// String values travel through the DataMember path under their own names, so UF2009
        /// appears as a separate element in DataContract output.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2009
        {
            get
            {
                return _UF2009;
            }
            set
            {
                ReportPropertyChanging("UF2009");
                _UF2009 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2009");
            }
        }
        private string _UF2009;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2010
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
        private string _UF2010;
    
        /// <summary>
        /// As with the other strings, the IsNullable=true attribute and the true flag in the setter
        /// both allow null here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2011
        {
            get
            {
                return _UF2011;
            }
            set
            {
                ReportPropertyChanging("UF2011");
                _UF2011 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2011");
            }
        }
        private string _UF2011;
    
        /// <summary>
        /// First nullable long value. An int or int? assigns implicitly by widening. Example:
        /// UF2012 = 7 stores 7L, and assigning an int? that is null stores null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2012
        {
            get
            {
                return _UF2012;
            }
            set
            {
                ReportPropertyChanging("UF2012");
                _UF2012 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2012");
            }
        }
        private Nullable<global::System.Int64> _UF2012;
    
        /// <summary>
        /// A DateTime? holding DateTime.MinValue is a value, not null; HasValue is true for it, so
        /// callers must not treat that value as missing.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2013
        {
            get
            {
                return _UF2013;
            }
            set
            {
                ReportPropertyChanging("UF2013");
                _UF2013 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2013");
            }
        }
        private Nullable<global::System.DateTime> _UF2013;
    
        /// <summary>
        /// To read it with a fallback, use GetValueOrDefault or ??. Example: UF2014 ?? 0 is 0 when
        /// unset and 12 when it holds 12.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2014
        {
            get
            {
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
        /// UF2015 is stored verbatim; no trimming, casing or length check happens between the
        /// setter and the field.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2015
        {
            get
            {
                return _UF2015;
            }
            set
            {
                ReportPropertyChanging("UF2015");
                _UF2015 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2015");
            }
        }
        private string _UF2015;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2016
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
        private string _UF2016;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2017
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
        private string _UF2017;
    
        /// <summary>
        /// With lifted equality, two null values compare equal: UF2018 == null is true on a fresh
        /// instance, and 3L == UF2018 is false then.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2018
        {
            get
            {
                return _UF2018;
            }
            set
            {
                ReportPropertyChanging("UF2018");
                _UF2018 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2018");
            }
        }
        private Nullable<global::System.Int64> _UF2018;
    
        /// <summary>
        /// Lifted relational operators return false when either side is null. Example: UF2019 &lt;
        /// someDate and UF2019 &gt;= someDate are both false while UF2019 is null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2019
        {
            get
            {
                return _UF2019;
            }
            set
            {
                ReportPropertyChanging("UF2019");
                _UF2019 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2019");
            }
        }
        private Nullable<global::System.DateTime> _UF2019;
    
        /// <summary>
        /// Narrowing a long into this property needs a cast, and in an unchecked context
        /// out-of-range values wrap. Example: (int)3000000000L stores -1294967296.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2020
        {
            get
            {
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
        /// On an object not attached to any context, the reports in this setter only raise the
        /// property events; nothing is tracked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2021
        {
            get
            {
                return _UF2021;
            }
            set
            {
                ReportPropertyChanging("UF2021");
                _UF2021 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2021");
            }
        }
        private string _UF2021;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2022
        {
            get
            {
                return _UF2022;
            }
            set
            {
                ReportPropertyChanging("UF2022");
                _UF2022 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2022");
            }
        }
        private string _UF2022;
    
        /// <summary>
        /// Data binding through INotifyPropertyChanged picks up changes to UF2023 because the
        /// setter raises PropertyChanged with the matching name.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2023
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
        private string _UF2023;
    
        /// <summary>
        /// Sums on this value wrap in an unchecked context. Example: if UF2024 holds long.MaxValue,
        /// UF2024 + 1 yields long.MinValue rather than failing.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2024
        {
            get
            {
                return _UF2024;
            }
            set
            {
                ReportPropertyChanging("UF2024");
                _UF2024 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2024");
            }
        }
        private Nullable<global::System.Int64> _UF2024;
    
        /// <summary>
        /// UF2025 is null on a new instance, so reading .Value before assignment throws
        /// InvalidOperationException.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2025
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2026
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
        private string _UF2026;
    
        /// <summary>
        /// Concatenating a null string treats it as empty. Example: "x" + UF2027 yields "x" while
        /// UF2027 is null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2027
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
        private string _UF2027;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2028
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
        private string _UF2028;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2029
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
        /// Reading UF2030.Value throws InvalidOperationException while the value is null; HasValue
        /// should be checked first.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2030
        {
            get
            {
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
        /// An explicit cast such as (int)UF2031 throws InvalidOperationException when the value is
        /// null, the same as reading .Value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2031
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
        /// Assigning a DateTime to this property wraps it implicitly in DateTime?; assigning null
        /// clears it and is still reported.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2032
        {
            get
            {
                return _UF2032;
            }
            set
            {
                ReportPropertyChanging("UF2032");
                _UF2032 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2032");
            }
        }
        private Nullable<global::System.DateTime> _UF2032;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2033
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
        private string _UF2033;
    
        /// <summary>
        /// string.IsNullOrEmpty(UF2034) is true for both unset and empty values, which this class
        /// keeps as two distinct states.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2034
        {
            get
            {
                return _UF2034;
            }
            set
            {
                ReportPropertyChanging("UF2034");
                _UF2034 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2034");
            }
        }
        private string _UF2034;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2035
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
        private string _UF2035;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2036
        {
            get
            {
                return _UF2036;
            }
            set
            {
                ReportPropertyChanging("UF2036");
                _UF2036 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2036");
            }
        }
        private string _UF2036;
    
        /// <summary>
        /// Nullable long values, like UF2037, are passed to SetValidValue without a flag, because
        /// null is always acceptable for Nullable&lt;T&gt;.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2037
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2038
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
        /// UF2039 can hold any Int32 including negatives and zero; the setter places no range limit
        /// on it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2039
        {
            get
            {
                return _UF2039;
            }
            set
            {
                ReportPropertyChanging("UF2039");
                _UF2039 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2039");
            }
        }
        private Nullable<global::System.Int32> _UF2039;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2040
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
        private string _UF2040;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2041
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
        private string _UF2041;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2042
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
        private string _UF2042;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2043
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
        private string _UF2043;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2044
        {
            get
            {
                return _UF2044;
            }
            set
            {
                ReportPropertyChanging("UF2044");
                _UF2044 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2044");
            }
        }
        private string _UF2044;
    
        /// <summary>
        /// UF2045 reports every assignment, even of an equal number, because no comparison precedes
        /// the reports.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2045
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2046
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
        /// String values later in the class follow the same rules as the first one; UF2047 accepts
        /// null, keeps empty strings and reports repeats.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2047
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
        private string _UF2047;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2048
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
        private string _UF2048;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2049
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
        private string _UF2049;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2050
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
        private string _UF2050;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2051
        {
            get
            {
                return _UF2051;
            }
            set
            {
                ReportPropertyChanging("UF2051");
                _UF2051 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2051");
            }
        }
        private Nullable<global::System.Int64> _UF2051;
    
        /// <summary>
        /// UF2052, like every DateTime? here, keeps the DateTime exactly as given, including its
        /// Kind.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2052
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2053
        {
            get
            {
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
        /// Changing only the property name here without the two literals below would leave the
        /// reports naming a member that no longer exists.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2054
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
        private string _UF2054;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2055
        {
            get
            {
                return _UF2055;
            }
            set
            {
                ReportPropertyChanging("UF2055");
                _UF2055 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2055");
            }
        }
        private string _UF2055;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2056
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
        private string _UF2056;
    
        /// <summary>
        /// A long? assignment from an int literal widens with no loss; from a double it needs an
        /// explicit cast, which drops the fraction.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2057
        {
            get
            {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2058
        {
            get
            {
                return _UF2058;
            }
            set
            {
                ReportPropertyChanging("UF2058");
                _UF2058 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2058");
            }
        }
        private Nullable<global::System.DateTime> _UF2058;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2059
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
        /// A value of any length is stored in memory; any limit on length applies outside this
        /// class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2060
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
        private string _UF2060;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2061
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
        private string _UF2061;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2062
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
        private string _UF2062;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2063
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
        private string _UF2063;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2064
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
        private string _UF2064;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2065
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
        private string _UF2065;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2066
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
        private string _UF2066;
    
        /// <summary>
        /// UF2068 is serialized by DataContractSerializer as a nullable element, so a null value
        /// round-trips as null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2068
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2069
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2070
        {
            get
            {
                return _UF2070;
            }
            set
            {
                ReportPropertyChanging("UF2070");
                _UF2070 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2070");
            }
        }
        private Nullable<global::System.Int32> _UF2070;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2071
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
        private string _UF2071;
    
        /// <summary>
        /// UF2073 follows the pattern of the other DateTime? properties; the setter performs no
        /// conversion between local and universal time.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2073
        {
            get
            {
                return _UF2073;
            }
            set
            {
                ReportPropertyChanging("UF2073");
                _UF2073 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2073");
            }
        }
        private Nullable<global::System.DateTime> _UF2073;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2074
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
        private string _UF2074;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2075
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
        private string _UF2075;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2076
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
        private string _UF2076;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2077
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
        private string _UF2077;
    
        /// <summary>
        /// UF2079's setter calls the Nullable&lt;long&gt; overload of SetValidValue, which returns
        /// the value as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2079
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2080
        {
            get
            {
                return _UF2080;
            }
            set
            {
                ReportPropertyChanging("UF2080");
                _UF2080 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2080");
            }
        }
        private Nullable<global::System.DateTime> _UF2080;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2081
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2082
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
        private string _UF2082;
    
        /// <summary>
        /// A caller binding UF2084 in a user interface sees updates because the setter raises
        /// PropertyChanged after the field is written.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2084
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
        private string _UF2084;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2085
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2086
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2087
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
        private string _UF2087;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2088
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
        private string _UF2088;
    
        /// <summary>
        /// Both reports name "UF2090"; the changing and changed calls for a property must use the
        /// same name, or a tracking context cannot pair them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2090
        {
            get
            {
                return _UF2090;
            }
            set
            {
                ReportPropertyChanging("UF2090");
                _UF2090 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2090");
            }
        }
        private Nullable<global::System.Int64> _UF2090;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2091
        {
            get
            {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2092
        {
            get
            {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2093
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
        private string _UF2093;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2095
        {
            get
            {
                return _UF2095;
            }
            set
            {
                ReportPropertyChanging("UF2095");
                _UF2095 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2095");
            }
        }
        private string _UF2095;
    
        /// <summary>
        /// Comparing two DateTime? values with == compares the underlying DateTime ticks when both
        /// are set and is true when both are null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2096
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2097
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2098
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
        private string _UF2098;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2099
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
        private string _UF2099;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2100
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
        private string _UF2100;
    
        /// <summary>
        /// Its backing field, _UF2104, is the one declared next to _LogID near the top of the class
        /// rather than here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2104
        {
            get
            {
                return _UF2104;
            }
            set
            {
                ReportPropertyChanging("UF2104");
                // Writes the field declared near the top of the class; that declaration and this
                // property must keep the same type, Nullable<long>.
                _UF2104 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2104");
            }
        }
        /// <summary>
        /// Backing field of the UF2105 property that follows; from here on each field is declared
        /// just before its property instead of just after it, and only that property's accessors
        /// use it.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2105;
    
        /// <summary>
        /// The last properties use the same report-store-report order as the rest; their fields
        /// merely sit above them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2105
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
        /// <summary>
        /// Holds the value of UF2106, the property directly below; nothing else in the class reads
        /// or writes it.
        /// </summary>
        private Nullable<global::System.Int32> _UF2106;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF2106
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
        /// <summary>
        /// Storage for UF2110, declared ahead of the property that owns it.
        /// </summary>
        private Nullable<global::System.Int64> _UF2110;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF2110
        {
            get
            {
                return _UF2110;
            }
            set
            {
                ReportPropertyChanging("UF2110");
                _UF2110 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2110");
            }
        }
        /// <summary>
        /// Storage for UF2111, the last scalar property, declared ahead of it like the three fields
        /// before it.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2111;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF2111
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
    
        #endregion
        #region Навигация

        /// <summary>
        /// XmlIgnore and SoapIgnore keep XmlSerializer and SOAP formatting from following the
        /// related Log, while DataMember still lets DataContractSerializer include it, with
        /// IsReference on the class handling objects that refer back. The association and role
        /// named here must match the string literals repeated in the four RelationshipManager calls
        /// below; changing one without the others breaks the lookup.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLog_4__LogID__21835D38", "Log")]
        public Log Log
        {
            // Looks up the EntityReference for the association and role on every read and returns
            // its Value. That Value is null when no Log is related or it has not been loaded,
            // since this getter never loads it; EntityReference.Load on LogReference fetches it on
            // demand.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_4__LogID__21835D38", "Log").Value;
            }
            // Setting Value on the shared reference updates the relationship at this end, and
            // assigning null clears it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_4__LogID__21835D38", "Log").Value = value;
            }
        }

        #endregion
        #region Навигация (ссылка)

        
        /// <summary>
        /// Browsable(false) hides the property from designers and property grids. DataMember
        /// includes the EntityReference itself in DataContract output, so the related key can
        /// travel with the object even when the Log is not loaded.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Log> LogReference
        {
            get
            {
                // Returns the same reference object that the Log property reads through, so
                // LogReference.Value and Log give the same related Log.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_4__LogID__21835D38", "Log");
            }
            set
            {
                // A null assignment is ignored instead of clearing the relationship, so the
                // existing reference stays in place. A non-null one goes to
                // InitializeRelatedReference, which is meant for attaching a freshly deserialized
                // EntityReference to this object's RelationshipManager, not for swapping a live
                // one; to change the related Log, assign the Log property instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Log>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLog_4__LogID__21835D38", "Log", value);
                }
            }
        }

        #endregion
    
    }
}
