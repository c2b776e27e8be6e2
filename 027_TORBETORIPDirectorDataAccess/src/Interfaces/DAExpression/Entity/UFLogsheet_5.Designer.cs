using System;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFLogsheet_5")]
	public partial class UFLogsheet_5 : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
	
		/// <summary>
		/// Create a new UFLogsheet_5 object.
		/// </summary>
		/// <param name="logsheetID">Initial value of the LogsheetID property.</param>
		public static UFLogsheet_5 CreateUFLogsheet_5(global::System.Int32 logsheetID)
		{
			UFLogsheet_5 uFLogsheet_5 = new UFLogsheet_5();
			uFLogsheet_5.LogsheetID = logsheetID;
			return uFLogsheet_5;
		}

		#endregion
		#region Primitive Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Int32 LogsheetID
		{
			get
			{
				return this._LogsheetID;
			}
			set
			{
				if (this._LogsheetID != value)
				{
					this.OnLogsheetIDChanging(value);
					this.ReportPropertyChanging("LogsheetID");
					this._LogsheetID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
					this.ReportPropertyChanged("LogsheetID");
					this.OnLogsheetIDChanged();
				}
			}
		}
		private global::System.Int32 _LogsheetID;
		partial void OnLogsheetIDChanging(global::System.Int32 value);
		partial void OnLogsheetIDChanged();

		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2067
		{
			get
			{
				return this._UF2067;
			}
			set
			{
				this.OnUF2067Changing(value);
				this.ReportPropertyChanging("UF2067");
				this._UF2067 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2067");
				this.OnUF2067Changed();
			}
		}
		private global::System.String _UF2067;
		partial void OnUF2067Changing(global::System.String value);
		partial void OnUF2067Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2072
		{
			get
			{
				return this._UF2072;
			}
			set
			{
				this.OnUF2072Changing(value);
				this.ReportPropertyChanging("UF2072");
				this._UF2072 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2072");
				this.OnUF2072Changed();
			}
		}
		private global::System.String _UF2072;
		partial void OnUF2072Changing(global::System.String value);
		partial void OnUF2072Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2078
		{
			get
			{
				return this._UF2078;
			}
			set
			{
				this.OnUF2078Changing(value);
				this.ReportPropertyChanging("UF2078");
				this._UF2078 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2078");
				this.OnUF2078Changed();
			}
		}
		private global::System.String _UF2078;
		partial void OnUF2078Changing(global::System.String value);
		partial void OnUF2078Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2083
		{
			get
			{
				return this._UF2083;
			}
			set
			{
				this.OnUF2083Changing(value);
				this.ReportPropertyChanging("UF2083");
				this._UF2083 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2083");
				this.OnUF2083Changed();
			}
		}
		private global::System.String _UF2083;
		partial void OnUF2083Changing(global::System.String value);
		partial void OnUF2083Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2089
		{
			get
			{
				return this._UF2089;
			}
			set
			{
				this.OnUF2089Changing(value);
				this.ReportPropertyChanging("UF2089");
				this._UF2089 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2089");
				this.OnUF2089Changed();
			}
		}
		private global::System.String _UF2089;
		partial void OnUF2089Changing(global::System.String value);
		partial void OnUF2089Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2094
		{
			get
			{
				return this._UF2094;
			}
			set
			{
				this.OnUF2094Changing(value);
				this.ReportPropertyChanging("UF2094");
				this._UF2094 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2094");
				this.OnUF2094Changed();
			}
		}
		private global::System.String _UF2094;
		partial void OnUF2094Changing(global::System.String value);
		partial void OnUF2094Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2101
		{
			get
			{
				return this._UF2101;
			}
			set
			{
				this.OnUF2101Changing(value);
				this.ReportPropertyChanging("UF2101");
				this._UF2101 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2101");
				this.OnUF2101Changed();
			}
		}
		private global::System.String _UF2101;
		partial void OnUF2101Changing(global::System.String value);
		partial void OnUF2101Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2102
		{
			get
			{
				return this._UF2102;
			}
			set
			{
				this.OnUF2102Changing(value);
				this.ReportPropertyChanging("UF2102");
				this._UF2102 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2102");
				this.OnUF2102Changed();
			}
		}
		private global::System.String _UF2102;
		partial void OnUF2102Changing(global::System.String value);
		partial void OnUF2102Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2103
		{
			get
			{
				return this._UF2103;
			}
			set
			{
				this.OnUF2103Changing(value);
				this.ReportPropertyChanging("UF2103");
				this._UF2103 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2103");
				this.OnUF2103Changed();
			}
		}
		private global::System.String _UF2103;
		partial void OnUF2103Changing(global::System.String value);
		partial void OnUF2103Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2107
		{
			get
			{
				return this._UF2107;
			}
			set
			{
				this.OnUF2107Changing(value);
				this.ReportPropertyChanging("UF2107");
				this._UF2107 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2107");
				this.OnUF2107Changed();
			}
		}
		private global::System.String _UF2107;
		partial void OnUF2107Changing(global::System.String value);
		partial void OnUF2107Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2108
		{
			get
			{
				return this._UF2108;
			}
			set
			{
				this.OnUF2108Changing(value);
				this.ReportPropertyChanging("UF2108");
				this._UF2108 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2108");
				this.OnUF2108Changed();
			}
		}
		private global::System.String _UF2108;
		partial void OnUF2108Changing(global::System.String value);
		partial void OnUF2108Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2109
		{
			get
			{
				return this._UF2109;
			}
			set
			{
				this.OnUF2109Changing(value);
				this.ReportPropertyChanging("UF2109");
				this._UF2109 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2109");
				this.OnUF2109Changed();
			}
		}
		private global::System.String _UF2109;
		partial void OnUF2109Changing(global::System.String value);
		partial void OnUF2109Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Int32> UF2112
		{
			get
			{
				return this._UF2112;
			}
			set
			{
				this.OnUF2112Changing(value);
				this.ReportPropertyChanging("UF2112");
				this._UF2112 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("UF2112");
				this.OnUF2112Changed();
			}
		}
		private Nullable<global::System.Int32> _UF2112;
		partial void OnUF2112Changing(Nullable<global::System.Int32> value);
		partial void OnUF2112Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2113
		{
			get
			{
				return this._UF2113;
			}
			set
			{
				this.OnUF2113Changing(value);
				this.ReportPropertyChanging("UF2113");
				this._UF2113 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2113");
				this.OnUF2113Changed();
			}
		}
		private global::System.String _UF2113;
		partial void OnUF2113Changing(global::System.String value);
		partial void OnUF2113Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2114
		{
			get
			{
				return this._UF2114;
			}
			set
			{
				this.OnUF2114Changing(value);
				this.ReportPropertyChanging("UF2114");
				this._UF2114 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2114");
				this.OnUF2114Changed();
			}
		}
		private global::System.String _UF2114;
		partial void OnUF2114Changing(global::System.String value);
		partial void OnUF2114Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.DateTime> UF2115
		{
			get
			{
				return this._UF2115;
			}
			set
			{
				this.OnUF2115Changing(value);
				this.ReportPropertyChanging("UF2115");
				this._UF2115 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("UF2115");
				this.OnUF2115Changed();
			}
		}
		private Nullable<global::System.DateTime> _UF2115;
		partial void OnUF2115Changing(Nullable<global::System.DateTime> value);
		partial void OnUF2115Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Int32> UF2116
		{
			get
			{
				return this._UF2116;
			}
			set
			{
				this.OnUF2116Changing(value);
				this.ReportPropertyChanging("UF2116");
				this._UF2116 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("UF2116");
				this.OnUF2116Changed();
			}
		}
		private Nullable<global::System.Int32> _UF2116;
		partial void OnUF2116Changing(Nullable<global::System.Int32> value);
		partial void OnUF2116Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2117
		{
			get
			{
				return this._UF2117;
			}
			set
			{
				this.OnUF2117Changing(value);
				this.ReportPropertyChanging("UF2117");
				this._UF2117 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2117");
				this.OnUF2117Changed();
			}
		}
		private global::System.String _UF2117;
		partial void OnUF2117Changing(global::System.String value);
		partial void OnUF2117Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Int64> UF2118
		{
			get
			{
				return this._UF2118;
			}
			set
			{
				this.OnUF2118Changing(value);
				this.ReportPropertyChanging("UF2118");
				this._UF2118 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("UF2118");
				this.OnUF2118Changed();
			}
		}
		private Nullable<global::System.Int64> _UF2118;
		partial void OnUF2118Changing(Nullable<global::System.Int64> value);
		partial void OnUF2118Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2119
		{
			get
			{
				return this._UF2119;
			}
			set
			{
				this.OnUF2119Changing(value);
				this.ReportPropertyChanging("UF2119");
				this._UF2119 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2119");
				this.OnUF2119Changed();
			}
		}
		private global::System.String _UF2119;
		partial void OnUF2119Changing(global::System.String value);
		partial void OnUF2119Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2120
		{
			get
			{
				return this._UF2120;
			}
			set
			{
				this.OnUF2120Changing(value);
				this.ReportPropertyChanging("UF2120");
				this._UF2120 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2120");
				this.OnUF2120Changed();
			}
		}
		private global::System.String _UF2120;
		partial void OnUF2120Changing(global::System.String value);
		partial void OnUF2120Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Int64> UF2121
		{
			get
			{
				return this._UF2121;
			}
			set
			{
				this.OnUF2121Changing(value);
				this.ReportPropertyChanging("UF2121");
				this._UF2121 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("UF2121");
				this.OnUF2121Changed();
			}
		}
		private Nullable<global::System.Int64> _UF2121;
		partial void OnUF2121Changing(Nullable<global::System.Int64> value);
		partial void OnUF2121Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2122
		{
			get
			{
				return this._UF2122;
			}
			set
			{
				this.OnUF2122Changing(value);
				this.ReportPropertyChanging("UF2122");
				this._UF2122 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2122");
				this.OnUF2122Changed();
			}
		}
		private global::System.String _UF2122;
		partial void OnUF2122Changing(global::System.String value);
		partial void OnUF2122Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2123
		{
			get
			{
				return this._UF2123;
			}
			set
			{
				this.OnUF2123Changing(value);
				this.ReportPropertyChanging("UF2123");
				this._UF2123 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2123");
				this.OnUF2123Changed();
			}
		}
		private global::System.String _UF2123;
		partial void OnUF2123Changing(global::System.String value);
		partial void OnUF2123Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Nullable<global::System.Int64> UF2124
		{
			get
			{
				return this._UF2124;
			}
			set
			{
				this.OnUF2124Changing(value);
				this.ReportPropertyChanging("UF2124");
				this._UF2124 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
				this.ReportPropertyChanged("UF2124");
				this.OnUF2124Changed();
			}
		}
		private Nullable<global::System.Int64> _UF2124;
		partial void OnUF2124Changing(Nullable<global::System.Int64> value);
		partial void OnUF2124Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2125
		{
			get
			{
				return this._UF2125;
			}
			set
			{
				this.OnUF2125Changing(value);
				this.ReportPropertyChanging("UF2125");
				this._UF2125 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2125");
				this.OnUF2125Changed();
			}
		}
		private global::System.String _UF2125;
		partial void OnUF2125Changing(global::System.String value);
		partial void OnUF2125Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2126
		{
			get
			{
				return this._UF2126;
			}
			set
			{
				this.OnUF2126Changing(value);
				this.ReportPropertyChanging("UF2126");
				this._UF2126 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2126");
				this.OnUF2126Changed();
			}
		}
		private global::System.String _UF2126;
		partial void OnUF2126Changing(global::System.String value);
		partial void OnUF2126Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2127
		{
			get
			{
				return this._UF2127;
			}
			set
			{
				this.OnUF2127Changing(value);
				this.ReportPropertyChanging("UF2127");
				this._UF2127 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2127");
				this.OnUF2127Changed();
			}
		}
		private global::System.String _UF2127;
		partial void OnUF2127Changing(global::System.String value);
		partial void OnUF2127Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2128
		{
			get
			{
				return this._UF2128;
			}
			set
			{
				this.OnUF2128Changing(value);
				this.ReportPropertyChanging("UF2128");
				this._UF2128 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2128");
				this.OnUF2128Changed();
			}
		}
		private global::System.String _UF2128;
		partial void OnUF2128Changing(global::System.String value);
		partial void OnUF2128Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2129
		{
			get
			{
				return this._UF2129;
			}
			set
			{
				this.OnUF2129Changing(value);
				this.ReportPropertyChanging("UF2129");
				this._UF2129 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2129");
				this.OnUF2129Changed();
			}
		}
		private global::System.String _UF2129;
		partial void OnUF2129Changing(global::System.String value);
		partial void OnUF2129Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2130
		{
			get
			{
				return this._UF2130;
			}
			set
			{
				this.OnUF2130Changing(value);
				this.ReportPropertyChanging("UF2130");
				this._UF2130 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2130");
				this.OnUF2130Changed();
			}
		}
		private global::System.String _UF2130;
		partial void OnUF2130Changing(global::System.String value);
		partial void OnUF2130Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2131
		{
			get
			{
				return this._UF2131;
			}
			set
			{
				this.OnUF2131Changing(value);
				this.ReportPropertyChanging("UF2131");
				this._UF2131 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2131");
				this.OnUF2131Changed();
			}
		}
		private global::System.String _UF2131;
		partial void OnUF2131Changing(global::System.String value);
		partial void OnUF2131Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2132
		{
			get
			{
				return this._UF2132;
			}
			set
			{
				this.OnUF2132Changing(value);
				this.ReportPropertyChanging("UF2132");
				this._UF2132 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2132");
				this.OnUF2132Changed();
			}
		}
		private global::System.String _UF2132;
		partial void OnUF2132Changing(global::System.String value);
		partial void OnUF2132Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2133
		{
			get
			{
				return this._UF2133;
			}
			set
			{
				this.OnUF2133Changing(value);
				this.ReportPropertyChanging("UF2133");
				this._UF2133 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2133");
				this.OnUF2133Changed();
			}
		}
		private global::System.String _UF2133;
		partial void OnUF2133Changing(global::System.String value);
		partial void OnUF2133Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2134
		{
			get
			{
				return this._UF2134;
			}
			set
			{
				this.OnUF2134Changing(value);
				this.ReportPropertyChanging("UF2134");
				this._UF2134 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2134");
				this.OnUF2134Changed();
			}
		}
		private global::System.String _UF2134;
		partial void OnUF2134Changing(global::System.String value);
		partial void OnUF2134Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2135
		{
			get
			{
				return this._UF2135;
			}
			set
			{
				this.OnUF2135Changing(value);
				this.ReportPropertyChanging("UF2135");
				this._UF2135 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2135");
				this.OnUF2135Changed();
			}
		}
		private global::System.String _UF2135;
		partial void OnUF2135Changing(global::System.String value);
		partial void OnUF2135Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2136
		{
			get
			{
				return this._UF2136;
			}
			set
			{
				this.OnUF2136Changing(value);
				this.ReportPropertyChanging("UF2136");
				this._UF2136 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2136");
				this.OnUF2136Changed();
			}
		}
		private global::System.String _UF2136;
		partial void OnUF2136Changing(global::System.String value);
		partial void OnUF2136Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2137
		{
			get
			{
				return this._UF2137;
			}
			set
			{
				this.OnUF2137Changing(value);
				this.ReportPropertyChanging("UF2137");
				this._UF2137 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2137");
				this.OnUF2137Changed();
			}
		}
		private global::System.String _UF2137;
		partial void OnUF2137Changing(global::System.String value);
		partial void OnUF2137Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2138
		{
			get
			{
				return this._UF2138;
			}
			set
			{
				this.OnUF2138Changing(value);
				this.ReportPropertyChanging("UF2138");
				this._UF2138 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2138");
				this.OnUF2138Changed();
			}
		}
		private global::System.String _UF2138;
		partial void OnUF2138Changing(global::System.String value);
		partial void OnUF2138Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2140
		{
			get
			{
				return this._UF2140;
			}
			set
			{
				this.OnUF2140Changing(value);
				this.ReportPropertyChanging("UF2140");
				this._UF2140 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2140");
				this.OnUF2140Changed();
			}
		}
		private global::System.String _UF2140;
		partial void OnUF2140Changing(global::System.String value);
		partial void OnUF2140Changed();

		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String UF2141
		{
			get
			{
				return this._UF2141;
			}
			set
			{
				this.OnUF2141Changing(value);
				this.ReportPropertyChanging("UF2141");
				this._UF2141 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
				this.ReportPropertyChanged("UF2141");
				this.OnUF2141Changed();
			}
		}
		private global::System.String _UF2141;
		partial void OnUF2141Changing(global::System.String value);
		partial void OnUF2141Changed();

		#endregion
		#region Navigation Properties
	
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLogshee__Logsh__5CA42306", "Logsheet")]
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Logsheet Logsheet
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__5CA42306", "Logsheet").Value;
			}
			set
			{
				((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__5CA42306", "Logsheet").Value = value;
			}
		}
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.Browsable(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<Logsheet> LogsheetReference
		{
			get
			{
				return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__5CA42306", "Logsheet");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__5CA42306", "Logsheet", value);
				}
			}
		}

		#endregion
	}
}
