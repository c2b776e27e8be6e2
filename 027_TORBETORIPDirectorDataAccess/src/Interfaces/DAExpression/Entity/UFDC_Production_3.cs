/*
 * Maps one database row into an Entity Framework `EntityObject`: an integer key `DC_ProductionID`,
 * a long run of nullable string columns, a few nullable long, int and DateTime columns, and a
 * single reference to a related `DC_Production` entity. Every scalar setter runs the same three
 * steps: `ReportPropertyChanging`, then the store through `StructuralObject.SetValidValue`, then
 * `ReportPropertyChanged`. A context tracking the object relies on that order to keep original
 * values and mark columns modified. `CreateUFDC_Production_3` builds a detached instance with only
 * the key set. The two navigation properties share one relationship name and role through the
 * `RelationshipManager`, so they see the same link. `DataContract` with `IsReference=true` and
 * `Serializable` let the entity cross WCF or binary serialization boundaries.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFDC_Production_3")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UFDC_Production_3 : EntityObject
    {
        /// <summary>
        /// Backing field of the entity key. It holds the `int` default of 0 until the factory or
        /// the property setter assigns a value.
        /// </summary>
        private int _DC_ProductionID;
        /// <summary>
        /// Backing field for a nullable string column. Null stands for a database NULL, and the
        /// matching setter passes null through unchanged.
        /// </summary>
        private string _UF1833;
        private string _UF1862;
        private string _UF1863;
        private string _UF1868;
        private string _UF1869;
        private string _UF1870;
        private string _UF1871;
        private string _UF1872;
        private string _UF1873;
        private string _UF1874;
        private string _UF1875;
        private string _UF1876;
        private string _UF1878;
        private string _UF1879;
        private string _UF1880;
        private string _UF1881;
        private string _UF1882;
        private string _UF1883;
        private string _UF1884;
        private string _UF1885;
        private string _UF1886;
        private string _UF1887;
        private string _UF1888;
        private string _UF1889;
        private string _UF1890;
        private string _UF1891;
        private string _UF1892;
        private string _UF1894;
        private string _UF1895;
        private string _UF1896;
        private string _UF1897;
        private string _UF1898;
        private string _UF1899;
        private string _UF1900;
        private string _UF1901;
        private string _UF1902;
        private string _UF1903;
        private string _UF1904;
        private string _UF1905;
        private string _UF1907;
        private string _UF1908;
        private string _UF1909;
        private string _UF1910;
        private string _UF1911;
        private string _UF1912;
        private string _UF1916;
        private string _UF1917;
        private string _UF1918;
        private string _UF1920;
        private string _UF1921;
        private string _UF1922;
        private string _UF1926;
        private string _UF1927;
        private string _UF1928;
        private string _UF1930;
        private string _UF1931;
        private string _UF1932;
        private string _UF1933;
        private string _UF1937;
        private string _UF1938;
        private string _UF1939;
        private string _UF1940;
        private string _UF1941;
        private string _UF1942;
        private string _UF1943;
        private string _UF1944;
        private string _UF1945;
        private string _UF1946;
        private string _UF1947;
        private string _UF1948;
        private string _UF1949;
        private string _UF1954;
        private string _UF1955;
        private string _UF1956;
        private string _UF1961;
        private string _UF1962;
        private string _UF1965;
        private string _UF1966;
        private string _UF1967;
        private string _UF1968;
        private string _UF1969;
        private string _UF1970;
        private string _UF1971;
        /// <summary>
        /// Nullable value-type fields start the same way the string fields do: with no value, which
        /// maps to NULL in the row.
        /// </summary>
        private Nullable<long> _UF1989;
        /// <summary>
        /// Nullable DateTime field. Its setter applies no conversion of its own before storing.
        /// </summary>
        private Nullable<global::System.DateTime> _UF1990;
        private Nullable<long> _UF1995;
        private Nullable<global::System.DateTime> _UF1996;
        /// <summary>
        /// Nullable `int` field. Its property accepts only `Int32` values, so a `long` must be cast
        /// explicitly before assignment.
        /// </summary>
        private Nullable<int> _UF1997;
        private Nullable<long> _UF2002;
        private Nullable<int> _UF2004;
        /// <summary>
        /// Last scalar backing field. The navigation properties below keep no field here; their
        /// state lives in the relationship manager.
        /// </summary>
        private Nullable<global::System.DateTime> _UF2139;
    
    	#region Factory Method
    
    	/// <summary>
    	/// Create a new UFDC_Production_3 object.
    	/// </summary>
    	/// <param name="dC_ProductionID">Initial value of the DC_ProductionID property.</param>
    	public static UFDC_Production_3 CreateUFDC_Production_3(global::System.Int32 dC_ProductionID)
    	{
    		// The parameterless constructor leaves every string null and every nullable field
    		// without a value. The new object is not attached to any context.
    		UFDC_Production_3 uFDC_Production_3 = new UFDC_Production_3();
    		// Assignment goes through the property, not the field, so the key setter's equality
    		// guard applies. For example, a key of 0 equals the default, so nothing is reported. A
    		// key of 42 raises Changing and Changed and stores 42.
    		uFDC_Production_3.DC_ProductionID = dC_ProductionID;
    		// The caller gets a detached entity. It must be added or attached to a context before
    		// `SaveChanges` will insert it.
    		return uFDC_Production_3;
    	}

    	#endregion

        #region Primitive Properties
    
    	/// <summary>
    	/// `EntityKeyProperty=true` makes this the identity the context uses to match objects to
    	/// rows. `IsNullable=false` fits the non-nullable `int` type.
    	/// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    	[DataMemberAttribute()]
    	public global::System.Int32 DC_ProductionID
    	{
    		get
    		{
    			// The getter returns the stored key directly, with no lookup and no side effect.
    			return _DC_ProductionID;
    		}
    		set
    		{
    			// Unlike every other scalar setter in the class, this one skips both notifications
    			// when the new key equals the current one. Re-assigning the same key therefore
    			// neither touches change tracking nor raises events.
    			if (_DC_ProductionID != value)
    			{
    				// Changing must be reported before the field changes, so the tracker can
    				// capture the value being replaced.
    				ReportPropertyChanging("DC_ProductionID");
    				// For a non-nullable `int`, `SetValidValue` has no null to check and hands
    				// back the same value.
    				_DC_ProductionID = StructuralObject.SetValidValue(value);
    				// Reporting after the store lets listeners and the tracker read the new key.
    				ReportPropertyChanged("DC_ProductionID");
    			}
    		}
    	}

    	/// <summary>
    	/// `IsNullable=true` here agrees with the `true` passed to `SetValidValue` in the setter.
    	/// Together they allow null in this column.
    	/// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
    	public global::System.String UF1833
    	{
    		get
    		{
    			// The getter returns the stored string reference as it is, with no trimming or
    			// copying, since strings are immutable.
    			return _UF1833;
    		}
    		set
    		{
    			// There is no equality guard. Assigning "abc" to a property that already holds
    			// "abc" still reports Changing and Changed.
    			ReportPropertyChanging("UF1833");
    			// With `isNullable` set to `true`, `SetValidValue` accepts null and returns it.
    			// Any non-null string, including "", is returned unchanged.
    			_UF1833 = StructuralObject.SetValidValue(value, true);
    			// The Changed report comes only after the field holds the new value, so handlers
    			// reading `UF1833` see the update.
    			ReportPropertyChanged("UF1833");
    		}
    	}

    	/// <summary>
    	/// This string property and each one after it through `UF1971` repeat the same get and set
    	/// pattern. Only the field and the name string differ.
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
    			// The string passed to `ReportPropertyChanging` and `ReportPropertyChanged` names
    			// the member the tracker records. It has to equal the property's own name, here
    			// `UF1862`.
    			ReportPropertyChanging("UF1862");
    			_UF1862 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1862");
    		}
    	}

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
    			ReportPropertyChanging("UF1863");
    			// The empty string and null stay distinct. Setting "" stores "", which is saved as
    			// an empty value rather than NULL.
    			_UF1863 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1863");
    		}
    	}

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
    			ReportPropertyChanging("UF1868");
    			// For a detached instance the report calls only raise the `PropertyChanging` and
    			// `PropertyChanged` events that `EntityObject` implements. No context state is
    			// touched.
    			_UF1868 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1868");
    		}
    	}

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
    			ReportPropertyChanging("UF1869");
    			// When the instance is attached and Unchanged, this call moves the entity to
    			// Modified even if the new value equals the old one, because nothing compares them
    			// first.
    			_UF1869 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1869");
    		}
    	}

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
    			ReportPropertyChanging("UF1870");
    			// The events fire synchronously on the calling thread, in the order Changing,
    			// store, Changed.
    			_UF1870 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1870");
    		}
    	}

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
    			ReportPropertyChanging("UF1871");
    			// With `true` passed as the nullable flag, `SetValidValue` has no failing case for
    			// strings. Changing is therefore always followed by the store and by Changed.
    			_UF1871 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1871");
    		}
    	}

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
    			ReportPropertyChanging("UF1872");
    			// No length or format check runs in this setter. Any limit the column imposes
    			// shows up only when the change is written to the database.
    			_UF1872 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1872");
    		}
    	}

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
    			ReportPropertyChanging("UF1873");
    			// Example: with an attached, unchanged entity, setting `UF1873` to "x" records the
    			// old value on Changing, stores "x", and marks `UF1873` modified on Changed.
    			// `SaveChanges` then includes this column.
    			_UF1873 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1873");
    		}
    	}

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
    			ReportPropertyChanging("UF1874");
    			// Binding clients that listen to `PropertyChanged` receive "UF1874" as the
    			// property name, so a UI bound to this property refreshes after each assignment.
    			_UF1874 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1874");
    		}
    	}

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
    			ReportPropertyChanging("UF1875");
    			// `DataMemberAttribute` on the property means `DataContractSerializer` writes and
    			// reads it through this getter and setter. A null value travels as nil.
    			_UF1875 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1875");
    		}
    	}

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
    			ReportPropertyChanging("UF1876");
    			// Deserializing through the setter also runs the report calls. On a detached
    			// object those calls only raise events.
    			_UF1876 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1876");
    		}
    	}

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
    			ReportPropertyChanging("UF1878");
    			// Reading the property several times without an assignment in between returns the
    			// same reference each time.
    			_UF1878 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1878");
    		}
    	}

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
    			ReportPropertyChanging("UF1879");
    			// Assigning null clears the value. After `SaveChanges` on an attached entity, the
    			// column holds NULL.
    			_UF1879 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1879");
    		}
    	}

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
    			ReportPropertyChanging("UF1880");
    			// Leading and trailing spaces are kept. " a " is stored and later saved exactly as
    			// given.
    			_UF1880 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1880");
    		}
    	}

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
    			ReportPropertyChanging("UF1881");
    			// Binary serialization under `[Serializable]` copies the backing field `_UF1881`
    			// directly, without calling this setter.
    			_UF1881 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1881");
    		}
    	}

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
    			ReportPropertyChanging("UF1882");
    			_UF1882 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1882");
    		}
    	}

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
    			ReportPropertyChanging("UF1883");
    			// Assigning the string the property already holds is not a no-op on an attached
    			// entity: it still flags `UF1883` as modified.
    			_UF1883 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1883");
    		}
    	}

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
    			ReportPropertyChanging("UF1885");
    			// Within the pattern only the order matters: Changing, then store, then Changed.
    			// Moving the field write before Changing would let the tracker capture the new
    			// value as the original.
    			_UF1885 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1885");
    		}
    	}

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
    			ReportPropertyChanging("UF1887");
    			_UF1887 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1887");
    		}
    	}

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
    			ReportPropertyChanging("UF1889");
    			// Example: set `UF1889` to null, then to "y". Each assignment produces its own
    			// Changing and Changed pair, and the tracker keeps the value from before the first
    			// change as the original.
    			_UF1889 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1889");
    		}
    	}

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
    			ReportPropertyChanging("UF1892");
    			_UF1892 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1892");
    		}
    	}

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
    			ReportPropertyChanging("UF1895");
    			// Because setters never compare old and new values, copying every property from
    			// one entity onto another marks every copied column modified, including those that
    			// already matched.
    			_UF1895 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1895");
    		}
    	}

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
    			ReportPropertyChanging("UF1897");
    			_UF1897 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1897");
    		}
    	}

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
    			ReportPropertyChanging("UF1899");
    			_UF1899 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1899");
    		}
    	}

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
    			// Each assignment to `UF1901` raises two events, so bulk updates across many
    			// string properties raise two events per property.
    			_UF1901 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1901");
    		}
    	}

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
    			// Null and non-null are both accepted here, so validation of allowed values has to
    			// happen in the caller before assignment.
    			_UF1908 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1908");
    		}
    	}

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
    			// Example: with `UF1917` holding "a", assigning "b" and then "a" again leaves the
    			// field at "a". The entity stays marked Modified because the intermediate change
    			// was reported.
    			_UF1917 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1917");
    		}
    	}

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
    			// The getter exposes only the field. Nothing here loads or refreshes the value
    			// from the database.
    			_UF1927 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1927");
    		}
    	}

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
    			// Exceptions thrown by a `PropertyChanging` handler escape before the store runs,
    			// so the field keeps its old value in that case.
    			_UF1937 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1937");
    		}
    	}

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
    			// A handler that throws on `PropertyChanged` does so after the new value is
    			// already stored, so the field holds the update even though the call fails.
    			_UF1943 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1943");
    		}
    	}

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
    			// The same nullable-string rules apply to this group of properties: null is
    			// allowed, "" is kept, and every assignment is reported.
    			_UF1954 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1954");
    		}
    	}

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
    			// Assigning from a stale copy of the entity still overwrites the field, because
    			// there is no concurrency check at the property level.
    			_UF1966 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1966");
    		}
    	}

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
    			ReportPropertyChanging("UF1971");
    			// This is the last string column. The properties that follow switch to nullable
    			// value types and use the `SetValidValue` overload without a nullable flag.
    			_UF1971 = StructuralObject.SetValidValue(value, true);
    			ReportPropertyChanged("UF1971");
    		}
    	}

    	/// <summary>
    	/// `IsNullable=true` matches `Nullable&lt;Int64&gt;`. The overload used in the setter needs
    	/// no flag because null is part of the type.
    	/// </summary>
    	[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    	[DataMemberAttribute()]
    	public Nullable<global::System.Int64> UF1989
    	{
    		get
    		{
    			// Reading returns a copy of the nullable struct. Changing the copy never alters
    			// the entity.
    			return _UF1989;
    		}
    		set
    		{
    			ReportPropertyChanging("UF1989");
    			// Example: assigning 5L stores a value with `HasValue` true. Assigning null stores
    			// no value, which is saved as NULL.
    			_UF1989 = StructuralObject.SetValidValue(value);
    			ReportPropertyChanged("UF1989");
    		}
    	}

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
    			// The nullable DateTime is stored as passed in by `SetValidValue`, and the usual
    			// Changing and Changed pair surrounds it.
    			_UF1990 = StructuralObject.SetValidValue(value);
    			ReportPropertyChanged("UF1990");
    		}
    	}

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
    			// Values span the full `Int64` range. Callers holding an `int` convert to `long`
    			// implicitly.
    			_UF1995 = StructuralObject.SetValidValue(value);
    			ReportPropertyChanged("UF1995");
    		}
    	}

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
    			ReportPropertyChanging("UF1996");
    			// As with the other DateTime property, assigning null removes the value and
    			// reports the change.
    			_UF1996 = StructuralObject.SetValidValue(value);
    			ReportPropertyChanged("UF1996");
    		}
    	}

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
    			// Only `Int32` values fit here. A `long` larger than `int.MaxValue` has to be
    			// handled by the caller before the cast.
    			_UF1997 = StructuralObject.SetValidValue(value);
    			ReportPropertyChanged("UF1997");
    		}
    	}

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
    			// Like the other nullable setters, this one reports a change even when the new
    			// value equals the old one.
    			_UF2002 = StructuralObject.SetValidValue(value);
    			ReportPropertyChanged("UF2002");
    		}
    	}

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
    			// Nullable `Int32` column. Null and any `int` are accepted without further checks.
    			_UF2004 = StructuralObject.SetValidValue(value);
    			ReportPropertyChanged("UF2004");
    		}
    	}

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
    			// Last scalar column. Everything below works through the relationship manager
    			// instead of backing fields.
    			_UF2139 = StructuralObject.SetValidValue(value);
    			ReportPropertyChanged("UF2139");
    		}
    	}

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFDC_Prod__DC_Pr__19E23B70", "DC_Production")]
        public DC_Production DC_Production
        {
            // The relationship name and role passed here must match the association declared on
            // the class attribute. Otherwise no reference is found.
            get
            {
                // `Value` is null when no related `DC_Production` has been loaded or attached.
                // `DC_ProductionReference.Load()` fetches it from the database.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__19E23B70", "DC_Production").Value;
            }
            // Assigning an entity links this row to it through the shared reference. Assigning
            // null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__19E23B70", "DC_Production").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DC_Production> DC_ProductionReference
        {
            get
            {
                // This returns the same `EntityReference` the `DC_Production` property reads and
                // writes. Setting one is therefore visible through the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__19E23B70", "DC_Production");
            }
            // `DataContract` deserialization can use this setter to restore the reference object
            // itself along with its related entity.
            set
            {
                // A null reference is ignored and the current relationship stays in place. Only a
                // non-null value is handed to `InitializeRelatedReference` under the same
                // relationship name and role.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__19E23B70", "DC_Production", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
}
