/*
 * Defines an Entity Framework entity that carries one integer key, DC_ProductionID, a long run of
 * optional scalar columns typed as string, nullable DateTime, nullable Int32 or nullable Int64,
 * and a single-valued link to a DC_Production entity. Every scalar setter wraps the field write
 * between ReportPropertyChanging and ReportPropertyChanged, so the object context's change tracker
 * and any PropertyChanged listeners see the edit. The key setter is the only one that skips
 * reporting when the value is unchanged. The two navigation members have no field of their own and
 * read and write through the RelationshipManager. The static factory builds a new, unattached
 * instance with only the key set.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// EdmEntityTypeAttribute ties this CLR class to the conceptual-model entity type named by
    /// NamespaceName and Name, and the model looks the type up by those strings, so they must match
    /// the model. Serializable lets binary serialization copy the private fields. DataContract with
    /// IsReference=true makes the data-contract serializer write each object once and refer back to
    /// it afterwards, so object graphs with shared objects or cycles serialize without endless
    /// recursion.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFDC_Production_4")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UFDC_Production_4 : EntityObject
    {
        /// <summary>
        /// EntityKeyProperty=true makes DC_ProductionID the entity key, and the object context
        /// builds the EntityKey and its identity lookups from this value. IsNullable=false says the
        /// member is never null, which the non-nullable Int32 type also guarantees.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 DC_ProductionID
        {
            get
            {
                return _DC_ProductionID;
            }
            set
            {
                // Only the key setter compares before reporting. Assigning the value already held,
                // for example 12 over 12, returns without touching the change tracker. This
                // matters because the Entity Framework refuses a reported change to a key member
                // once the entity is tracked and not newly added, so a same-value assignment would
                // otherwise fail.
                if (_DC_ProductionID != value)
                {
                    // The string passed must equal the property name exactly, because the tracker
                    // resolves the member by this name and PropertyChanged listeners match on it.
                    ReportPropertyChanging("DC_ProductionID");
                    // The Int32 overload of SetValidValue has no null case to test, so the value
                    // passes through unchanged, and 0 and negative keys are accepted here.
                    _DC_ProductionID = StructuralObject.SetValidValue(value);
                    // This is reported after the field holds the new value, so a PropertyChanged
                    // handler that reads DC_ProductionID sees the updated key and not the old one.
                    ReportPropertyChanged("DC_ProductionID");
                }
            }
        }
        /// <summary>
        /// Defaults to 0 on a new instance, and the setter's equality test compares against that
        /// default on the first assignment.
        /// </summary>
        private Int32 _DC_ProductionID;
    
        /// <summary>
        /// IsNullable=true lets the model hold null for UF1950. The setter matches this by passing
        /// true as SetValidValue's second argument, so null is accepted both when rows are read and
        /// when callers assign.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1950
        {
            get
            {
                return _UF1950;
            }
            set
            {
                // Unlike the key setter, this setter has no equality test. Assigning "X" over "X"
                // still reports Changing and Changed, and PropertyChanged fires even though the
                // value stayed the same.
                ReportPropertyChanging("UF1950");
                // With the flag true, SetValidValue returns the string as given, null included.
                // With false, a null would raise a ConstraintException before the field was
                // written.
                _UF1950 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1950");
            }
        }
        /// <summary>
        /// Null on a new instance, so UF1950 reads null until a row is loaded into it or a caller
        /// assigns a value.
        /// </summary>
        private String _UF1950;
    
        /// <summary>
        /// DataMemberAttribute puts UF1957 into the data contract. Under DataContractAttribute only
        /// marked members are serialized, so without this attribute the value would be left out of
        /// WCF messages.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1957
        {
            get
            {
                return _UF1957;
            }
            set
            {
                // The change is reported before the write, so the state entry still sees the old
                // value and can keep it as the original value for the update it builds later.
                ReportPropertyChanging("UF1957");
                _UF1957 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1957");
            }
        }
        private String _UF1957;
    
        /// <summary>
        /// Null and the empty string stay distinct for UF1972 because SetValidValue passes ""
        /// through without converting it. A caller that wants a database null must assign null, not
        /// "".
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1972
        {
            get
            {
                return _UF1972;
            }
            set
            {
                // The name is a literal, not a computed value. If the property is renamed, this
                // literal and the one in ReportPropertyChanged must change with it, or the tracker
                // and listeners look for a member that doesn't exist.
                ReportPropertyChanging("UF1972");
                _UF1972 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1972");
            }
        }
        private String _UF1972;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1973
        {
            get
            {
                return _UF1973;
            }
            set
            {
                // If this call throws, the assignment below never runs, so UF1973 keeps its
                // previous value and no PropertyChanged is raised for it.
                ReportPropertyChanging("UF1973");
                _UF1973 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1973");
            }
        }
        private String _UF1973;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1974
        {
            get
            {
                return _UF1974;
            }
            set
            {
                // Trace for setting "B" while "A" is held: Changing is reported with "A" still in
                // the field, the field becomes "B", then Changed is reported and listeners read
                // "B".
                ReportPropertyChanging("UF1974");
                _UF1974 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1974");
            }
        }
        private String _UF1974;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1975
        {
            get
            {
                return _UF1975;
            }
            set
            {
                ReportPropertyChanging("UF1975");
                // No trimming, length check or case change is applied, so a string of any length
                // is stored here and this code enforces no column-size limit.
                _UF1975 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1975");
            }
        }
        private String _UF1975;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1976
        {
            get
            {
                return _UF1976;
            }
            set
            {
                ReportPropertyChanging("UF1976");
                // Strings are immutable, so keeping the caller's reference in the field cannot let
                // the caller alter UF1976 later without going through this setter.
                _UF1976 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1976");
            }
        }
        private String _UF1976;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1977
        {
            get
            {
                return _UF1977;
            }
            set
            {
                // Setting null while "A" is held follows the same steps as any other value: report
                // Changing, store null, report Changed. IsNullable=true lets the model carry that
                // null.
                ReportPropertyChanging("UF1977");
                _UF1977 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1977");
            }
        }
        private String _UF1977;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1978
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
        /// <summary>
        /// Binary deserialization, enabled by Serializable on the class, restores private fields
        /// such as _UF1978 directly and does not run the setter, so it reports no change for the
        /// restored values.
        /// </summary>
        private String _UF1978;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1979
        {
            get
            {
                return _UF1979;
            }
            set
            {
                // The name reported here is also the PropertyName of the PropertyChanged event, so
                // a binding to UF1979 refreshes only because this literal matches the property
                // name.
                ReportPropertyChanging("UF1979");
                _UF1979 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1979");
            }
        }
        private String _UF1979;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1980
        {
            get
            {
                // The getter only returns the field, so reading UF1980 never reports a change or
                // touches the tracker.
                return _UF1980;
            }
            set
            {
                ReportPropertyChanging("UF1980");
                _UF1980 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1980");
            }
        }
        private String _UF1980;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1981
        {
            get
            {
                return _UF1981;
            }
            set
            {
                // When the entity is not attached to an object context, there is no state entry to
                // update. The report calls then only raise the change events, and the value is
                // still stored.
                ReportPropertyChanging("UF1981");
                _UF1981 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1981");
            }
        }
        private String _UF1981;
    
        /// <summary>
        /// EdmScalarPropertyAttribute carries no column name, so the CLR property name UF1984 is
        /// the name the model maps. Renaming the property alone breaks its link to the conceptual
        /// property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1984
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
        private String _UF1984;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1985
        {
            get
            {
                return _UF1985;
            }
            set
            {
                ReportPropertyChanging("UF1985");
                // With isNullable true this call cannot throw for any string. So once
                // ReportPropertyChanging succeeds, the write and ReportPropertyChanged always
                // follow.
                _UF1985 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1985");
            }
        }
        private String _UF1985;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1986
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
        /// <summary>
        /// The field is private, so code outside the class changes it through the setter above,
        /// where the change reporting happens.
        /// </summary>
        private String _UF1986;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1987
        {
            get
            {
                return _UF1987;
            }
            set
            {
                ReportPropertyChanging("UF1987");
                _UF1987 = StructuralObject.SetValidValue(value, true);
                // PropertyChanged handlers run synchronously inside ReportPropertyChanged. If one
                // throws, the exception leaves this setter after the field already holds the new
                // value.
                ReportPropertyChanged("UF1987");
            }
        }
        private String _UF1987;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1988
        {
            get
            {
                return _UF1988;
            }
            set
            {
                // For an entity tracked in the Unchanged state, this report moves it to Modified,
                // so the next SaveChanges includes UF1988 in an update.
                ReportPropertyChanging("UF1988");
                _UF1988 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1988");
            }
        }
        private String _UF1988;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1992
        {
            get
            {
                // In a LINQ to Entities query, a reference to UF1992 becomes the mapped column in
                // the generated SQL and this getter does not run. It runs only on materialized
                // objects.
                return _UF1992;
            }
            set
            {
                ReportPropertyChanging("UF1992");
                _UF1992 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1992");
            }
        }
        private String _UF1992;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1993
        {
            get
            {
                return _UF1993;
            }
            set
            {
                ReportPropertyChanging("UF1993");
                // Data-contract deserialization goes through this setter because the property
                // carries DataMemberAttribute, so each restored value is reported as a change,
                // unlike the direct field restore of binary deserialization.
                _UF1993 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1993");
            }
        }
        private String _UF1993;
    
        /// <summary>
        /// XmlSerializer also picks up UF1994 because it is a public read-write property. Only the
        /// navigation members further down are excluded from XML, by XmlIgnoreAttribute.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1994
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
        private String _UF1994;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1998
        {
            get
            {
                return _UF1998;
            }
            set
            {
                // An object initializer such as new UFDC_Production_4 { UF1998 = "A" } runs this
                // setter on an unattached instance. Only the events fire, and no context records
                // anything until the object is added to one.
                ReportPropertyChanging("UF1998");
                _UF1998 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1998");
            }
        }
        private String _UF1998;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF1999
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
        private String _UF1999;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2000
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
        private String _UF2000;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2001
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
        private String _UF2001;
    
        /// <summary>
        /// This is the first Nullable&lt;DateTime&gt; member. Its SetValidValue overload takes no
        /// nullability flag, so null and every DateTime from DateTime.MinValue upward are stored as
        /// given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2003
        {
            get
            {
                return _UF2003;
            }
            set
            {
                ReportPropertyChanging("UF2003");
                // The DateTime keeps the Kind it was assigned with, and no time-zone conversion
                // happens. A Local value and a Utc value showing the same clock time are stored as
                // they arrive.
                _UF2003 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2003");
            }
        }
        /// <summary>
        /// Null on a new instance, so HasValue is false until a value is assigned or loaded.
        /// </summary>
        private Nullable<System.DateTime> _UF2003;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2005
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
        private String _UF2005;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2006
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
        private String _UF2006;
    
        /// <summary>
        /// Nullable&lt;Int32&gt; holds null or any value from -2,147,483,648 to 2,147,483,647.
        /// Assigning 7 stores 7 with HasValue true, and assigning null clears it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2007
        {
            get
            {
                return _UF2007;
            }
            set
            {
                ReportPropertyChanging("UF2007");
                // For a nullable value type, SetValidValue checks nothing and returns its
                // argument, so there is no range check beyond what Int32 itself allows.
                _UF2007 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2007");
            }
        }
        private Nullable<Int32> _UF2007;
    
        /// <summary>
        /// GetValueOrDefault on UF2008 returns 0 for null, which looks the same as a stored 0. Only
        /// HasValue tells the two apart.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2008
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
        private Nullable<Int32> _UF2008;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2009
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
        private String _UF2009;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2010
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
        private String _UF2010;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2011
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
        private String _UF2011;
    
        /// <summary>
        /// Nullable&lt;Int64&gt; reaches 9,223,372,036,854,775,807. A value such as 3,000,000,000
        /// fits here but not in Int32 members such as UF2007.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int64> UF2012
        {
            get
            {
                return _UF2012;
            }
            set
            {
                ReportPropertyChanging("UF2012");
                // An int such as 5 converts implicitly to Int64 on assignment, so callers can set
                // UF2012 from either integer type without a cast.
                _UF2012 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2012");
            }
        }
        private Nullable<Int64> _UF2012;
    
        /// <summary>
        /// Ordering comparisons with a null UF2013 are false in C#: UF2013 &lt; someDate and UF2013
        /// &gt;= someDate both evaluate to false when UF2013 has no value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2013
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
        private Nullable<System.DateTime> _UF2013;
    
        /// <summary>
        /// Copying UF2012 into UF2014 needs an explicit narrowing cast. Unchecked, 3,000,000,000
        /// becomes -1,294,967,296, because 3,000,000,000 minus 4,294,967,296 is that value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2014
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
        private Nullable<Int32> _UF2014;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2015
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
        private String _UF2015;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2016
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
        private String _UF2016;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2017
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
        private String _UF2017;
    
        /// <summary>
        /// Arithmetic on UF2018 is lifted: UF2018 + 1 is null when UF2018 is null, and 11 when it
        /// holds 10.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int64> UF2018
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
        private Nullable<Int64> _UF2018;
    
        /// <summary>
        /// Reading UF2019.Value while it is null throws InvalidOperationException. HasValue avoids
        /// that, and so does GetValueOrDefault, which returns DateTime.MinValue for a missing
        /// value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2019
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
        private Nullable<System.DateTime> _UF2019;
    
        /// <summary>
        /// Two null UF2020 values compare equal with == in C#, and null == 0 is false, so null and
        /// zero stay distinct in in-memory comparisons.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2020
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
        private Nullable<Int32> _UF2020;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2021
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
        private String _UF2021;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2022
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
        private String _UF2022;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2023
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
        private String _UF2023;
    
        /// <summary>
        /// Boxing UF2024 while it is null yields a null reference, not a boxed Nullable, so code
        /// that handles property values as object sees null for a missing value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int64> UF2024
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
        private Nullable<Int64> _UF2024;
    
        /// <summary>
        /// The ?? operator supplies a fallback: UF2025 ?? -1 is -1 when UF2025 is null and 4 when
        /// it holds 4.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2025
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
        private Nullable<Int32> _UF2025;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2026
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
        private String _UF2026;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2027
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
        private String _UF2027;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2028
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
        private String _UF2028;
    
        /// <summary>
        /// A checked cast of UF2029 to int throws OverflowException for 3,000,000,000, while an
        /// unchecked cast wraps the value instead.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int64> UF2029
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
        private Nullable<Int64> _UF2029;
    
        /// <summary>
        /// A DateTime counts in ticks of 100 nanoseconds, and this setter keeps the value at full
        /// tick precision. Nothing here rounds it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2030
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
        private Nullable<System.DateTime> _UF2030;
    
        /// <summary>
        /// Assigning 0 stores a real 0 with HasValue true, which differs from the null every new
        /// instance starts with.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2031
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
        private Nullable<Int32> _UF2031;
    
        /// <summary>
        /// Subtracting two DateTime? values yields a TimeSpan?, so UF2032 - UF2030 is null when
        /// either member is null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2032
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
        private Nullable<System.DateTime> _UF2032;
    
        /// <summary>
        /// String concatenation treats a null member as empty, so "A" + UF2033 is "A" when UF2033
        /// is null, even though the member itself still reads null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2033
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
        private String _UF2033;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2034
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
        private String _UF2034;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2035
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
        private String _UF2035;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2036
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
        private String _UF2036;
    
        /// <summary>
        /// Testing UF2037 &gt; 0 is false both for null and for 0, so that test alone cannot tell
        /// the two apart. HasValue can.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int64> UF2037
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
        private Nullable<Int64> _UF2037;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2038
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
        private Nullable<System.DateTime> _UF2038;
    
        /// <summary>
        /// The setter accepts negative numbers: -1 is stored as -1, with no sign check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2039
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
        private Nullable<Int32> _UF2039;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2040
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
        private String _UF2040;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2041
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
        private String _UF2041;
    
        /// <summary>
        /// A null UF2042 can be read without error, but calling a member on it, such as
        /// UF2042.Length, throws NullReferenceException.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2042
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
        private String _UF2042;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2043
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
        private String _UF2043;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2044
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
        private String _UF2044;
    
        /// <summary>
        /// Int64.MaxValue is 9,223,372,036,854,775,807. Adding 1 in unchecked code wraps to
        /// Int64.MinValue, so arithmetic on UF2045 near that limit wraps unless it is done in a
        /// checked context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int64> UF2045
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
        private Nullable<Int64> _UF2045;
    
        /// <summary>
        /// UF2046++ reads through the getter and writes back through the setter. It therefore
        /// reports a change even when UF2046 is null, since null plus one is null and that null is
        /// assigned back.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2046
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
        private Nullable<Int32> _UF2046;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2047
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
        private String _UF2047;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2048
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
        private String _UF2048;
    
        /// <summary>
        /// string.IsNullOrEmpty(UF2049) is true both for null and for "", the two states this
        /// setter keeps apart.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2049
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
        private String _UF2049;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2050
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
        private String _UF2050;
    
        /// <summary>
        /// Comparing UF2051 == 5 needs no cast, because the int 5 is lifted, and the result is true
        /// only when UF2051 holds 5.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int64> UF2051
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
        private Nullable<Int64> _UF2051;
    
        /// <summary>
        /// Adding a TimeSpan is lifted too: UF2052 + TimeSpan.FromDays(1) is null when UF2052 is
        /// null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2052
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
        private Nullable<System.DateTime> _UF2052;
    
        /// <summary>
        /// Sorting in memory with OrderBy(x =&gt; x.UF2053) places null values first, because
        /// Comparer&lt;int?&gt;.Default ranks null below any number.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2053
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
        private Nullable<Int32> _UF2053;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2054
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
        private String _UF2054;
    
        /// <summary>
        /// The PropertyChanged event for UF2055 carries only the name, not the old or new value, so
        /// a handler must read the property to see what it became.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2055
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
        private String _UF2055;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2056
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
        private String _UF2056;
    
        /// <summary>
        /// Calling ToString on UF2057 while it is null returns an empty string instead of throwing,
        /// because Nullable&lt;T&gt;.ToString handles the missing value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int64> UF2057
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
        private Nullable<Int64> _UF2057;
    
        /// <summary>
        /// DateTime equality compares ticks only and ignores Kind, so a Local and a Utc value with
        /// the same ticks compare equal although they describe different instants.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2058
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
        private Nullable<System.DateTime> _UF2058;
    
        /// <summary>
        /// LINQ Max and Min over a sequence of UF2059 values skip nulls, and return null only when
        /// every element is null or the sequence is empty.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2059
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
        private Nullable<Int32> _UF2059;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2060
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
        private String _UF2060;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2061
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
        private String _UF2061;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2062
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
        private String _UF2062;
    
        /// <summary>
        /// Assigning the same string twice in a row gives two Changing/Changed pairs, and only the
        /// last assignment's value remains in the field.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2063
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
        private String _UF2063;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2064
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
        private String _UF2064;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2065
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
        private String _UF2065;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2066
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
        private String _UF2066;
    
        /// <summary>
        /// LINQ Sum over UF2068 values skips nulls: summing 5, null and 7 gives 12.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int64> UF2068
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
        private Nullable<Int64> _UF2068;
    
        /// <summary>
        /// UF2069 == null is true exactly when HasValue is false, so either test can guard a read
        /// of Value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2069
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
        private Nullable<System.DateTime> _UF2069;
    
        /// <summary>
        /// LINQ Average over UF2070 values also ignores nulls: 2, null and 4 average to 3, not 2.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2070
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
        private Nullable<Int32> _UF2070;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2071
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
        private String _UF2071;
    
        /// <summary>
        /// No ordering is kept between the DateTime members. UF2073 may be earlier or later than
        /// any of the others, because each setter checks only its own value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2073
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
        private Nullable<System.DateTime> _UF2073;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2074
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
        private String _UF2074;
    
        /// <summary>
        /// Comparing with == uses ordinal, case-sensitive string comparison in C#, so "a" and "A"
        /// count as different values of UF2075 in memory.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2075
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
        private String _UF2075;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2076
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
        private String _UF2076;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2077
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
        private String _UF2077;
    
        /// <summary>
        /// The explicit cast (int?)UF2079 gives null when UF2079 is null and otherwise narrows the
        /// number, wrapping in unchecked code.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int64> UF2079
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
        private Nullable<Int64> _UF2079;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2080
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
        private Nullable<System.DateTime> _UF2080;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2081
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
        private Nullable<Int32> _UF2081;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2082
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
        private String _UF2082;
    
        /// <summary>
        /// OrderBy on a string member uses culture-aware comparison by default and puts null before
        /// every non-null string.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2084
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
        private String _UF2084;
    
        /// <summary>
        /// UF2085.Value.AddDays(1) returns a new DateTime and leaves UF2085 unchanged until the
        /// result is assigned back through this setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2085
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
        private Nullable<System.DateTime> _UF2085;
    
        /// <summary>
        /// UF2086 + 1 when it holds 2,147,483,647 wraps to -2,147,483,648 in unchecked code, before
        /// the sum is assigned anywhere.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2086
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
        private Nullable<Int32> _UF2086;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2087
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
        private String _UF2087;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2088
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
        private String _UF2088;
    
        /// <summary>
        /// Integer division truncates: when UF2090 holds 7, UF2090 / 2 is 3 and the fractional part
        /// is dropped.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int64> UF2090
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
        private Nullable<Int64> _UF2090;
    
        /// <summary>
        /// Differences are computed in ticks, so two DateTime values 36,000,000,000 ticks apart
        /// differ by one hour.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2091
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
        private Nullable<System.DateTime> _UF2091;
    
        /// <summary>
        /// Casting UF2092 to long? widens without loss: 2,147,483,647 stays 2,147,483,647, and null
        /// stays null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2092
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
        private Nullable<Int32> _UF2092;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2093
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
        private String _UF2093;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2095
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
        private String _UF2095;
    
        /// <summary>
        /// UF2096.Equals(null) is true when HasValue is false and does not throw, because
        /// Nullable&lt;T&gt;.Equals handles the missing value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2096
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
        private Nullable<System.DateTime> _UF2096;
    
        /// <summary>
        /// UF2097.GetValueOrDefault(10) gives 10 for null and the stored value otherwise, for
        /// example 3 when UF2097 holds 3.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2097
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
        private Nullable<Int32> _UF2097;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2098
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
        private String _UF2098;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2099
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
        private String _UF2099;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String UF2100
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
        private String _UF2100;
    
        /// <summary>
        /// The data-contract serializer writes a null UF2104 as a nil element and a present value
        /// as a number, so the difference between missing and 0 survives a round trip.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int64> UF2104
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
        private Nullable<Int64> _UF2104;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2105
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
        private Nullable<System.DateTime> _UF2105;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> UF2106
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
        private Nullable<Int32> _UF2106;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int64> UF2110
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
        private Nullable<Int64> _UF2110;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> UF2111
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
        /// Null on a new instance like every optional member. The factory below sets only the key,
        /// so all of these fields start out empty.
        /// </summary>
        private Nullable<System.DateTime> _UF2111;

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep XmlSerializer and SOAP serialization from walking into the
        /// related DC_Production. DataMember keeps the link in the data contract, where the class's
        /// IsReference=true setting writes repeated objects as references.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFDC_Prod__DC_Pr__349631AC", "DC_Production")]
        public DC_Production DC_Production
        {
            get
            {
                // Reads through the RelationshipManager, not a field. GetRelatedReference finds
                // the EntityReference for the named relationship and the DC_Production role, and
                // its Value is null when no related entity is set or the related entity hasn't
                // been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__349631AC", "DC_Production").Value;
            }
            // Assigning sets the related end's Value: a DC_Production object links this entity to
            // it, and null removes the existing link. The relationship string here must equal the
            // one in the getter and in DC_ProductionReference.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__349631AC", "DC_Production").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides this member from designers and property grids. The
        /// EntityReference it returns exposes Load and IsLoaded, so callers can fetch the related
        /// DC_Production explicitly and check whether that has already happened.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DC_Production> DC_ProductionReference
        {
            get
            {
                // Returns the EntityReference whose Value the DC_Production property reads, so
                // loading through it makes DC_Production return the loaded entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__349631AC", "DC_Production");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. A
                // non-null one goes to InitializeRelatedReference, which is the path data-contract
                // deserialization takes, since this property carries DataMemberAttribute and the
                // serializer sets it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__349631AC", "DC_Production", value);
                }
            }
        }

        #endregion
        #region Factory Method
        /// <summary>
        /// Create a new UFDC_Production_4 object.
        /// </summary>
        /// <param name="dC_ProductionID">Initial value of the DC_ProductionID property.</param>
        public static UFDC_Production_4 CreateUFDC_Production_4(Int32 dC_ProductionID)
        {
            // Built with the parameterless constructor, so every member except the key keeps its
            // default value of null.
            UFDC_Production_4 uFDC_Production_4 = new UFDC_Production_4();
            // Goes through the key setter. Because the field starts at 0,
            // CreateUFDC_Production_4(5) reports a change and stores 5, while
            // CreateUFDC_Production_4(0) finds the values equal and reports nothing. Either way
            // the key reads back as passed.
            uFDC_Production_4.DC_ProductionID = dC_ProductionID;
            // The instance is not attached to any object context, so it has to be added to one
            // before SaveChanges can insert it.
            return uFDC_Production_4;
        }

        #endregion

    }
}
