/*
 * Defines an Entity Framework entity that carries one timeline key and a long row of optional
 * values, each mapped to a scalar property of the model entity type named in the attributes above
 * the class. Every scalar property stores into its own private field and wraps the store in
 * ReportPropertyChanging and ReportPropertyChanged. As a result, an ObjectContext tracking the
 * object sees each edit, and listeners receive change events. The static factory builds an
 * instance with only the key set. Two navigation properties read and write, through the
 * relationship manager, the same single-valued TimeLine end of one relationship, and the class is
 * marked for both binary and data contract serialization.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
	/// <summary>
	/// Serializable allows binary serialization of the fields. DataContract with IsReference=true
	/// makes the data contract serializer write each instance once and refer back to it by id, so
	/// an entity reached twice in one serialized graph comes back as one object rather than two
	/// copies. Only members marked DataMember take part in the data contract form.
	/// </summary>
	[Serializable,
	 DataContract(IsReference=true)]
	[EdmEntityType(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFTimeline_4")]
	public class UFTimeline_4 : EntityObject
	{
		/// <summary>
		/// Backing field for the entity key. As an int it cannot be null, and it holds 0 until a
		/// key is assigned through TimelineID.
		/// </summary>
		private int _TimelineID;
		/// <summary>
		/// String backing fields start as null, and null is the stored state for an absent value.
		/// Their setters accept null because they pass true as the nullable flag to SetValidValue.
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
		/// Nullable DateTime fields hold null when no date is set. HasValue separates a missing
		/// date from DateTime.MinValue, which counts here as a real value.
		/// </summary>
		private Nullable<System.DateTime> _UF2003;
		private string _UF2005;
		private string _UF2006;
		/// <summary>
		/// Nullable int field in which null and 0 are different states. Callers need HasValue or a
		/// null check before reading Value, because Value throws when the field is null.
		/// </summary>
		private Nullable<int> _UF2007;
		private Nullable<int> _UF2008;
		private string _UF2009;
		private string _UF2010;
		private string _UF2011;
		/// <summary>
		/// Nullable long field holding a 64-bit value, so a number above int.MaxValue (2147483647),
		/// for example 3000000000, fits without overflow. Null means no value.
		/// </summary>
		private Nullable<long> _UF2012;
		private Nullable<System.DateTime> _UF2013;
		private Nullable<int> _UF2014;
		private string _UF2015;
		private string _UF2016;
		private string _UF2017;
		private Nullable<long> _UF2018;
		private Nullable<System.DateTime> _UF2019;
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
		private Nullable<System.DateTime> _UF2030;
		private Nullable<int> _UF2031;
		private Nullable<System.DateTime> _UF2032;
		private string _UF2033;
		private string _UF2034;
		private string _UF2035;
		private string _UF2036;
		private Nullable<long> _UF2037;
		private Nullable<System.DateTime> _UF2038;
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
		private Nullable<System.DateTime> _UF2052;
		private Nullable<int> _UF2053;
		private string _UF2054;
		private string _UF2055;
		private string _UF2056;
		private Nullable<long> _UF2057;
		private Nullable<System.DateTime> _UF2058;
		private Nullable<int> _UF2059;
		private string _UF2060;
		private string _UF2061;
		private string _UF2062;
		private string _UF2063;
		private string _UF2064;
		private string _UF2065;
		private string _UF2066;
		private Nullable<long> _UF2068;
		private Nullable<System.DateTime> _UF2069;
		private Nullable<int> _UF2070;
		private string _UF2071;
		private Nullable<System.DateTime> _UF2073;
		private string _UF2074;
		private string _UF2075;
		private string _UF2076;
		private string _UF2077;
		private Nullable<long> _UF2079;
		private Nullable<System.DateTime> _UF2080;
		private Nullable<int> _UF2081;
		private string _UF2082;
		private string _UF2084;
		private Nullable<System.DateTime> _UF2085;
		private Nullable<int> _UF2086;
		private string _UF2087;
		private string _UF2088;
		private Nullable<long> _UF2090;
		private Nullable<System.DateTime> _UF2091;
		private Nullable<int> _UF2092;
		private string _UF2093;
		private string _UF2095;
		private Nullable<System.DateTime> _UF2096;
		private Nullable<int> _UF2097;
		private string _UF2098;
		private string _UF2099;
		private string _UF2100;
		private Nullable<long> _UF2104;
		private Nullable<System.DateTime> _UF2105;
		private Nullable<int> _UF2106;
		private Nullable<long> _UF2110;
		private Nullable<System.DateTime> _UF2111;

		/// <summary>
		/// Method for creating a new instance of the UFTimeline_4 class.
		/// </summary>
		public static UFTimeline_4 CreateUFTimeline_4(int timelineID)
		{
			// The object initializer runs the TimelineID setter after construction. With
			// timelineID 0, the setter's equality test finds the field already at 0 and reports
			// nothing. With 42, it raises one changing and one changed notification for
			// TimelineID. Every other property stays null, and no TimeLine is related.
			return new UFTimeline_4
			{
				TimelineID = timelineID
			};
		}

		#region Primitive Properties

		/// <summary>
		/// This is the only property with EntityKeyProperty true and IsNullable false, and the
		/// object's EntityKey is built from it. Two entities with equal TimelineID values therefore
		/// cannot both be attached to one context. DataMember makes the key travel with the entity
		/// in data contract form.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
		public int TimelineID
		{
			// Returns the field as stored; reading never runs a query or raises a notification.
			get
			{
				return _TimelineID;
			}
			set
			{
				// Unlike the other setters, this one reports only a real change. For example,
				// assigning 7 when the field already holds 7 skips both reports, so no edit of the
				// key is recorded and no events fire.
				if (_TimelineID != value)
				{
					// ReportPropertyChanging must run before the field changes, so that the change
					// tracker and PropertyChanging listeners still see the old value.
					// ReportPropertyChanged afterwards lets them read the new one. Swapping the
					// order would show them the new value both times.
					ReportPropertyChanging("TimelineID");
					// The int overload of SetValidValue takes no nullable flag because an int
					// cannot be null. The value passes through as given, so 0 and negative numbers
					// are accepted as keys here.
					_TimelineID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("TimelineID");
				}
			}
		}

		/// <summary>
		/// IsNullable=true in the mapping agrees with the true flag this setter passes to
		/// SetValidValue. If either is switched to false, the other has to follow, or the model and
		/// the setter disagree about null.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public string UF1950
		{
			get
			{
				return _UF1950;
			}
			// There is no equality test here, so every assignment is reported. Setting UF1950 to
			// "A" twice gives two changing/changed pairs, and on an entity tracked by a context
			// the property is treated as modified even though its value did not change.
			set
			{
				// The string passed must spell the property name exactly as the model declares it,
				// and the compiler cannot check it. A copied block with a stale name would report
				// the change against a different property.
				ReportPropertyChanging("UF1950");
				// Passing true tells SetValidValue that null is allowed; with false, a null would
				// raise a constraint exception instead of being stored. Only null is checked, so
				// empty strings, whitespace and strings of any length are stored unchanged. Length
				// limits of the store are not enforced here.
				_UF1950 = StructuralObject.SetValidValue(value, true);
				// Raised after the assignment, so PropertyChanged handlers that read UF1950 get
				// the new value.
				ReportPropertyChanged("UF1950");
			}
		}

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

        /// <summary>
        /// DataMember comes first on some properties and EdmScalarProperty on others. Attribute
        /// order has no effect on mapping or serialization.
        /// </summary>
        [DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

        [DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

        [DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		/// <summary>
		/// Because DataMember sits on the property, the data contract serializer calls this setter
		/// when deserializing. A freshly deserialized entity therefore raises changing and changed
		/// notifications for each member it reads.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

        [DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		/// <summary>
		/// The nullable DateTime overload of SetValidValue has no flag because the type itself
		/// admits null. Assigning null clears the date, and that is still reported as a change.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public Nullable<System.DateTime> UF2003
		{
			get
			{
				return _UF2003;
			}
			set
			{
				ReportPropertyChanging("UF2003");
				// The stored DateTime keeps the Kind and precision the caller supplied. Nothing in
				// this setter converts time zones or rounds the value.
				_UF2003 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("UF2003");
			}
		}

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

        [DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		/// <summary>
		/// Nullable int property: a caller can set null to clear the value, and reading it back
		/// yields null rather than 0.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<int> UF2007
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<int> UF2008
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

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		/// <summary>
		/// Nullable long property whose values keep their full 64-bit range through the setter; for
		/// example, 5000000000 is stored as is.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public Nullable<long> UF2012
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

		/// <summary>
		/// Reading a nullable DateTime returns a copy of the struct, so changing the returned value
		/// cannot alter the entity; only this setter can.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

        [DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<int> UF2014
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public Nullable<long> UF2018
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

        [DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public Nullable<int> UF2020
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public Nullable<long> UF2024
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<int> UF2025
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<long> UF2029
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<int> UF2031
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

		/// <summary>
		/// The class enforces no ordering or relation between any of its date values. Each setter
		/// checks only its own value, so one date may be later or earlier than another without any
		/// error.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

        [DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		/// <summary>
		/// When the entity is attached to no context, the report calls still raise PropertyChanging
		/// and PropertyChanged, but no tracker state is updated.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public Nullable<long> UF2037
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

        [DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<int> UF2039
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		/// <summary>
		/// If a PropertyChanging handler throws, the field keeps its old value, because the
		/// assignment after ReportPropertyChanging has not run yet.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public Nullable<long> UF2045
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public Nullable<int> UF2046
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<long> UF2051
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public Nullable<int> UF2053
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

        [DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<long> UF2057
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

        [DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<int> UF2059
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

		/// <summary>
		/// Listeners receive the string passed to the report calls as PropertyName. Handlers that
		/// filter by name must therefore compare against "UF2060" exactly, matching case.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		/// <summary>
		/// The values of the long, DateTime and int properties are independent; setting one never
		/// changes or clears another.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public Nullable<long> UF2068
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

        [DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<int> UF2070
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public Nullable<long> UF2079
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

        [DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<int> UF2081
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<int> UF2086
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public Nullable<long> UF2090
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<int> UF2092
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<int> UF2097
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		/// <summary>
		/// A new scalar property needs a backing field, both attributes and matching report strings
		/// together. A property without EdmScalarProperty takes no part in the mapping, and one
		/// without DataMember is left out of data contract output.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<long> UF2104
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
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

		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<int> UF2106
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
		/// Renaming a property changes its data contract member name and its mapping name at once.
		/// Serialized data and the model have to follow such a rename.
		/// </summary>
		[DataMember]
		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		public Nullable<long> UF2110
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

		[EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
		[DataMember]
		public Nullable<System.DateTime> UF2111
		{
			get
			{
				return _UF2111;
			}
			set
			{
				// The nullable overload accepts null, so a null value cannot interrupt the pair of
				// reports here. ReportPropertyChanging is followed by ReportPropertyChanged unless
				// a handler or the tracker throws.
				ReportPropertyChanging("UF2111");
				_UF2111 = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("UF2111");
			}
		}
		

		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// DataMember keeps the related TimeLine in data contract output, while XmlIgnore and
		/// SoapIgnore leave it out of XML serializer and SOAP output.
		/// EdmRelationshipNavigationProperty ties the property to the named relationship and its
		/// TimeLine end.
		/// </summary>
		[DataMember]
		[XmlIgnore]
		[SoapIgnore]
		[EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFTimelin__Timel__2CF50FE4", "TimeLine")]
		public TimeLine TimeLine
		{
			get
			{
				// The cast reaches the RelationshipManager that EntityObject exposes through
				// IEntityWithRelationships. GetRelatedReference returns the reference for the
				// TimeLine end, and its Value is null when nothing is related or the related
				// entity has not been loaded.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__2CF50FE4", "TimeLine").Value;
			}
			// Assigning Value sets or replaces the related TimeLine, and assigning null removes
			// the relationship. On a tracked entity, the context records the relationship change.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__2CF50FE4", "TimeLine").Value = value;
			}
		}
        
		/// <summary>
		/// Exposes the reference object itself, so callers can use members such as Load and
		/// IsLoaded. Browsable(false) hides it from property grids, and DataMember lets the
		/// reference travel with the entity in data contract form.
		/// </summary>
		[DataMember]
		[Browsable(false)]
		public EntityReference<TimeLine> TimeLineReference
		{
			get
			{
				// Uses the same relationship name and role as TimeLine, so both properties work on
				// one shared reference. The four copies of this relationship string must stay
				// identical.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__2CF50FE4", "TimeLine");
			}
			set
			{
				// Null assignments are ignored, so the existing reference stays in place. A
				// non-null value goes to InitializeRelatedReference, which installs a reference
				// object created elsewhere as this entity's reference for the TimeLine end. Since
				// the property is a DataMember, this is the path a reference read back by the data
				// contract serializer takes.
				if (value != null)
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__2CF50FE4", "TimeLine", value);
				}
			}
		}
		
		#endregion
	}
}
