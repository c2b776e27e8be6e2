/*
 * Defines an Entity Framework entity, derived from EntityObject, for one row identified by the
 * integer key DC_ProductionID and carrying many nullable string, integer, long and date columns.
 * It also has a navigation to a DC_Production entity through one named association. Every scalar
 * setter brackets its field write with ReportPropertyChanging and ReportPropertyChanged, so a
 * context tracking the object can record original and current values. Both navigation members read
 * the same EntityReference from the RelationshipManager, so loading or assigning through one is
 * visible through the other. DataContract with IsReference=true keeps shared references when
 * serialized, so a cycle through DC_Production does not repeat objects.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
	using System;
	using System.ComponentModel;
	using System.Data.Objects.DataClasses;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	
	/// <Summary>
	/// No Metadata Documentation available.
	/// </Summary>
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	[EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFDC_Production_5")]
	public class UFDC_Production_5: EntityObject
	{
		#region Factory Method
		/// <summary>
		/// Builds a detached entity with only the key filled in; every other scalar stays null and
		/// the navigation is empty. The caller still has to add it to a context before a save can
		/// insert it.
		/// </summary>
		public static UFDC_Production_5 CreateUFDC_Production_5(int dC_ProductionID)
        {
            // The initializer goes through the key setter. CreateUFDC_Production_5(42) finds the
            // field at 0, raises both notifications and stores 42. CreateUFDC_Production_5(0)
            // matches the default 0, so the setter skips everything and the field stays 0.
            return new UFDC_Production_5 { DC_ProductionID = dC_ProductionID };
        }
        #endregion
			#region Primitive Properties
		
		/// <summary>
		/// Marked as the entity key and non-nullable, so this value is what identifies the object
		/// in the context's identity map and is never null.
		/// </summary>
		[DataMemberAttribute()]
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		public int DC_ProductionID
		{
			// Plain read of the backing field, with no tracker call, so reads never mark the
			// entity modified.
			get
			{
				return _DC_ProductionID;
			}
			// Unlike the other scalar setters, this one compares before reporting. Assigning the
			// current value raises no events and does not flag the key as changed.
			set
			{
                
               // With the check, setting the key to 7 when it is already 7 does nothing. Setting
               // it to 8 runs the full Changing, assign, Changed sequence.
               if (_DC_ProductionID != value)
                {
                    // The name string must be the exact mapped property name, because the change
                    // tracker looks up the member by it.
                    ReportPropertyChanging("DC_ProductionID");
                    // For a plain int, SetValidValue has nothing to validate and returns the value
                    // as given. It is kept so the setter matches the pattern of the others.
                    _DC_ProductionID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DC_ProductionID");
                }
            }
		}
		/// <summary>
		/// Holds 0 until the key is set through the factory, the setter, or materialization from a
		/// query.
		/// </summary>
		private int _DC_ProductionID;
  
    	
    	/// <summary>
    	/// First of the nullable string columns. Each one has a DataMember, so DataContract
    	/// serialization carries it along with the key.
    	/// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2067
    	{
    		// Returns whatever was last stored, including null for a column never set or loaded as
    		// NULL.
    		get
    		{
    			return _UF2067;
    		}
    		// No equality check here. Assigning the same string again still raises both
    		// notifications.
    		set
    		{
    			// Changing must come before the write so the tracker can snapshot the original
    			// value. A Changed call without a preceding Changing makes Entity Framework throw.
    			ReportPropertyChanging("UF2067");
    			// The second argument, true, declares the column nullable, so null is accepted.
    			// With false, SetValidValue would reject null with a ConstraintException.
    			_UF2067 = StructuralObject.SetValidValue(value, true);
    			// Called after the field holds the new value, so the tracker records it as the
    			// current value of the member.
    			ReportPropertyChanged("UF2067");
    		}
    	}
    	/// <summary>
    	/// Backing field starts as null.
    	/// </summary>
    	private global::System.String _UF2067;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2072
    	{
    		get
    		{
    			return _UF2072;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2072");
    			_UF2072 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2072");
    		}
    	}
    	private global::System.String _UF2072;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2078
    	{
    		get
    		{
    			return _UF2078;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2078");
    			// Same sequence as the other string setters. Only the member name passed to the
    			// tracker differs, and it must stay in step with the property name if the property
    			// is renamed.
    			_UF2078 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2078");
    		}
    	}
    	private global::System.String _UF2078;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2083
    	{
    		get
    		{
    			return _UF2083;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2083");
    			// An empty string is stored as is; only null is treated as a missing value by this
    			// nullable setter.
    			_UF2083 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2083");
    		}
    	}
    	private global::System.String _UF2083;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2089
    	{
    		get
    		{
    			return _UF2089;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2089");
    			// If the string passed here and the property name drift apart, the tracker reports
    			// the change against the wrong member or fails to find it.
    			_UF2089 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2089");
    		}
    	}
    	private global::System.String _UF2089;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2094
    	{
    		get
    		{
    			return _UF2094;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2094");
    			// Reading before any assignment or materialization returns null.
    			_UF2094 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2094");
    		}
    	}
    	private global::System.String _UF2094;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2101
    	{
    		get
    		{
    			return _UF2101;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2101");
    			// Same nullable-string pattern; the order Changing, assign, Changed applies here
    			// too.
    			_UF2101 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2101");
    		}
    	}
    	private global::System.String _UF2101;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2102
    	{
    		get
    		{
    			return _UF2102;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2102");
    			// Each scalar reports separately, so setting several properties in a row produces
    			// one Changing/Changed pair per property.
    			_UF2102 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2102");
    		}
    	}
    	private global::System.String _UF2102;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2103
    	{
    		get
    		{
    			return _UF2103;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2103");
    			// Strings are immutable, so storing the reference passed in cannot be altered
    			// later by the caller.
    			_UF2103 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2103");
    		}
    	}
    	private global::System.String _UF2103;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2107
    	{
    		get
    		{
    			return _UF2107;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2107");
    			// Same nullable-string setter; null is allowed because of the true flag.
    			_UF2107 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2107");
    		}
    	}
    	private global::System.String _UF2107;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2108
    	{
    		get
    		{
    			return _UF2108;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2108");
    			// Same bracketing of the write between the two tracker calls.
    			_UF2108 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2108");
    		}
    	}
    	private global::System.String _UF2108;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2109
    	{
    		get
    		{
    			return _UF2109;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2109");
    			// Same pattern as the surrounding string columns.
    			_UF2109 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2109");
    		}
    	}
    	private global::System.String _UF2109;
    	

    	
    	/// <summary>
    	/// First nullable integer column; null stands for a missing value rather than 0.
    	/// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.Nullable<System.Int32> UF2112
    	{
    		get
    		{
    			return _UF2112;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2112");
    			// The nullable-int overload of SetValidValue takes no isNullable flag, since
    			// nullability comes from the type. Both null and any int pass through unchanged.
    			_UF2112 = StructuralObject.SetValidValue(value);
    			ReportPropertyChanged("UF2112");
    		}
    	}
    	/// <summary>
    	/// Defaults to null, not 0, so a row loaded with NULL stays distinguishable from one
    	/// holding 0.
    	/// </summary>
    	private global::System.Nullable<System.Int32> _UF2112;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2113
    	{
    		get
    		{
    			return _UF2113;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2113");
    			// Back to the string form, which passes true so that null is accepted.
    			_UF2113 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2113");
    		}
    	}
    	private global::System.String _UF2113;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2114
    	{
    		get
    		{
    			return _UF2114;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2114");
    			// Same tracker bracketing as every other scalar setter here.
    			_UF2114 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2114");
    		}
    	}
    	private global::System.String _UF2114;
    	

    	
    	/// <summary>
    	/// Nullable date column; null means no date is stored.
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
    			ReportPropertyChanging("UF2115");
    			// The nullable DateTime overload passes the value through, including null, and
    			// performs no range or kind adjustment here.
    			_UF2115 = StructuralObject.SetValidValue(value);
    			ReportPropertyChanged("UF2115");
    		}
    	}
    	private global::System.Nullable<System.DateTime> _UF2115;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.Nullable<System.Int32> UF2116
    	{
    		get
    		{
    			return _UF2116;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2116");
    			// Nullable int column handled the same way as UF2112.
    			_UF2116 = StructuralObject.SetValidValue(value);
    			ReportPropertyChanged("UF2116");
    		}
    	}
    	private global::System.Nullable<System.Int32> _UF2116;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2117
    	{
    		get
    		{
    			return _UF2117;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2117");
    			// Same nullable-string setter.
    			_UF2117 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2117");
    		}
    	}
    	private global::System.String _UF2117;
    	

    	
    	/// <summary>
    	/// Nullable 64-bit column; the long overload of SetValidValue is chosen by the parameter
    	/// type, not a flag.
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
    			ReportPropertyChanging("UF2118");
    			// A value beyond the int range, such as 5000000000, is kept intact because both
    			// the field and the setter use Int64.
    			_UF2118 = StructuralObject.SetValidValue(value);
    			ReportPropertyChanged("UF2118");
    		}
    	}
    	private global::System.Nullable<System.Int64> _UF2118;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2119
    	{
    		get
    		{
    			return _UF2119;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2119");
    			// Same string pattern with nullable validation.
    			_UF2119 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2119");
    		}
    	}
    	private global::System.String _UF2119;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2120
    	{
    		get
    		{
    			return _UF2120;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2120");
    			// Same string pattern with nullable validation.
    			_UF2120 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2120");
    		}
    	}
    	private global::System.String _UF2120;
    	

    	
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
    			ReportPropertyChanging("UF2121");
    			// Same Int64 handling as UF2118.
    			_UF2121 = StructuralObject.SetValidValue(value);
    			ReportPropertyChanged("UF2121");
    		}
    	}
    	private global::System.Nullable<System.Int64> _UF2121;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2122
    	{
    		get
    		{
    			return _UF2122;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2122");
    			// Same string pattern.
    			_UF2122 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2122");
    		}
    	}
    	private global::System.String _UF2122;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2123
    	{
    		get
    		{
    			return _UF2123;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2123");
    			// Same string pattern.
    			_UF2123 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2123");
    		}
    	}
    	private global::System.String _UF2123;
    	

    	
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
    			ReportPropertyChanging("UF2124");
    			// Same Int64 handling; null is allowed through the nullable type.
    			_UF2124 = StructuralObject.SetValidValue(value);
    			ReportPropertyChanged("UF2124");
    		}
    	}
    	private global::System.Nullable<System.Int64> _UF2124;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2125
    	{
    		get
    		{
    			return _UF2125;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2125");
    			// Same string pattern.
    			_UF2125 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2125");
    		}
    	}
    	private global::System.String _UF2125;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2126
    	{
    		get
    		{
    			return _UF2126;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2126");
    			// Same string pattern.
    			_UF2126 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2126");
    		}
    	}
    	private global::System.String _UF2126;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2127
    	{
    		get
    		{
    			return _UF2127;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2127");
    			// Same string pattern.
    			_UF2127 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2127");
    		}
    	}
    	private global::System.String _UF2127;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2128
    	{
    		get
    		{
    			return _UF2128;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2128");
    			// Same string pattern.
    			_UF2128 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2128");
    		}
    	}
    	private global::System.String _UF2128;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2129
    	{
    		get
    		{
    			return _UF2129;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2129");
    			// Same string pattern.
    			_UF2129 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2129");
    		}
    	}
    	private global::System.String _UF2129;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2130
    	{
    		get
    		{
    			return _UF2130;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2130");
    			// Same string pattern.
    			_UF2130 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2130");
    		}
    	}
    	private global::System.String _UF2130;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2131
    	{
    		get
    		{
    			return _UF2131;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2131");
    			// Same string pattern.
    			_UF2131 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2131");
    		}
    	}
    	private global::System.String _UF2131;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2132
    	{
    		get
    		{
    			return _UF2132;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2132");
    			// Same string pattern.
    			_UF2132 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2132");
    		}
    	}
    	private global::System.String _UF2132;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2133
    	{
    		get
    		{
    			return _UF2133;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2133");
    			// Same string pattern.
    			_UF2133 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2133");
    		}
    	}
    	private global::System.String _UF2133;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2134
    	{
    		get
    		{
    			return _UF2134;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2134");
    			// Same string pattern.
    			_UF2134 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2134");
    		}
    	}
    	private global::System.String _UF2134;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2135
    	{
    		get
    		{
    			return _UF2135;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2135");
    			// Same string pattern.
    			_UF2135 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2135");
    		}
    	}
    	private global::System.String _UF2135;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2136
    	{
    		get
    		{
    			return _UF2136;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2136");
    			// Same string pattern.
    			_UF2136 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2136");
    		}
    	}
    	private global::System.String _UF2136;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2137
    	{
    		get
    		{
    			return _UF2137;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2137");
    			// Same string pattern.
    			_UF2137 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2137");
    		}
    	}
    	private global::System.String _UF2137;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2138
    	{
    		get
    		{
    			return _UF2138;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2138");
    			// Same string pattern.
    			_UF2138 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2138");
    		}
    	}
    	private global::System.String _UF2138;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2140
    	{
    		get
    		{
    			return _UF2140;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2140");
    			// Same string pattern.
    			_UF2140 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2140");
    		}
    	}
    	private global::System.String _UF2140;
    	

    	
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
    	public System.String UF2141
    	{
    		get
    		{
    			return _UF2141;
    		}
    		set
    		{
    			ReportPropertyChanging("UF2141");
    			// Last scalar column. Like the others, it raises notifications even when the value
    			// is unchanged.
    			_UF2141 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF2141");
    		}
    	}
    	/// <summary>
    	/// Backing field for the last scalar, null until set or loaded.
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
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFDC_Prod__DC_Pr__6BE66696", "DC_Production")]
        public DC_Production DC_Production
        {
            // The XmlIgnore and SoapIgnore attributes keep the related entity out of XML and SOAP
            // output. DataMember still includes it in DataContract serialization, where
            // IsReference handles back-references.
            get
            {
    
                // GetRelatedReference finds the EntityReference by the qualified association name
                // and target role. Value is null when no related entity is set or loaded. The name
                // must match the association in the attribute above, or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__6BE66696", "DC_Production").Value;
                
            }
            // Assigning Value sets or replaces the single related DC_Production through the same
            // reference object that DC_ProductionReference exposes.
            set
            {
    
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__6BE66696", "DC_Production").Value = value;
               
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DC_Production> DC_ProductionReference
        {
            // Returns the same EntityReference used by the DC_Production property. Calling Load or
            // checking IsLoaded on it affects what that property returns.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__6BE66696", "DC_Production");
            }
            // This setter exists so DataContract deserialization, enabled by DataMember, can
            // restore a reference object onto the entity.
            set
            {
                // A null assignment is ignored, so this setter cannot clear the relationship.
                // Clearing goes through DC_Production instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__6BE66696", "DC_Production", value);
                }
            }
        }

        #endregion
	}
}
