using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFTimeline_5")]
    public partial class UFTimeline_5 : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UFTimeline_5 object.
        /// </summary>
        /// <param name="timelineID">Initial value of the TimelineID property.</param>
        public static UFTimeline_5 CreateUFTimeline_5(int timelineID)
        {
            UFTimeline_5 uFTimeline_5 = new UFTimeline_5();
            uFTimeline_5.TimelineID = timelineID;
            return uFTimeline_5;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int TimelineID
        {
            get
            {
                return _TimelineID;
            }
            set
            {
                if (_TimelineID != value)
                {
                    OnTimelineIDChanging(value);
                    ReportPropertyChanging("TimelineID");
                    _TimelineID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TimelineID");
                    OnTimelineIDChanged();
                }
            }
        }
        private int _TimelineID;
        partial void OnTimelineIDChanging(int value);
        partial void OnTimelineIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2067
        {
            get
            {
                return _UF2067;
            }
            set
            {
                OnUF2067Changing(value);
                ReportPropertyChanging("UF2067");
                _UF2067 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2067");
                OnUF2067Changed();
            }
        }
        private string _UF2067;
        partial void OnUF2067Changing(string value);
        partial void OnUF2067Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2072
        {
            get
            {
                return _UF2072;
            }
            set
            {
                OnUF2072Changing(value);
                ReportPropertyChanging("UF2072");
                _UF2072 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2072");
                OnUF2072Changed();
            }
        }
        private string _UF2072;
        partial void OnUF2072Changing(string value);
        partial void OnUF2072Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2078
        {
            get
            {
                return _UF2078;
            }
            set
            {
                OnUF2078Changing(value);
                ReportPropertyChanging("UF2078");
                _UF2078 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2078");
                OnUF2078Changed();
            }
        }
        private string _UF2078;
        partial void OnUF2078Changing(string value);
        partial void OnUF2078Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2083
        {
            get
            {
                return _UF2083;
            }
            set
            {
                OnUF2083Changing(value);
                ReportPropertyChanging("UF2083");
                _UF2083 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2083");
                OnUF2083Changed();
            }
        }
        private string _UF2083;
        partial void OnUF2083Changing(string value);
        partial void OnUF2083Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2089
        {
            get
            {
                return _UF2089;
            }
            set
            {
                OnUF2089Changing(value);
                ReportPropertyChanging("UF2089");
                _UF2089 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2089");
                OnUF2089Changed();
            }
        }
        private string _UF2089;
        partial void OnUF2089Changing(string value);
        partial void OnUF2089Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2094
        {
            get
            {
                return _UF2094;
            }
            set
            {
                OnUF2094Changing(value);
                ReportPropertyChanging("UF2094");
                _UF2094 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2094");
                OnUF2094Changed();
            }
        }
        private string _UF2094;
        partial void OnUF2094Changing(string value);
        partial void OnUF2094Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2101
        {
            get
            {
                return _UF2101;
            }
            set
            {
                OnUF2101Changing(value);
                ReportPropertyChanging("UF2101");
                _UF2101 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2101");
                OnUF2101Changed();
            }
        }
        private string _UF2101;
        partial void OnUF2101Changing(string value);
        partial void OnUF2101Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2102
        {
            get
            {
                return _UF2102;
            }
            set
            {
                OnUF2102Changing(value);
                ReportPropertyChanging("UF2102");
                _UF2102 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2102");
                OnUF2102Changed();
            }
        }
        private string _UF2102;
        partial void OnUF2102Changing(string value);
        partial void OnUF2102Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2103
        {
            get
            {
                return _UF2103;
            }
            set
            {
                OnUF2103Changing(value);
                ReportPropertyChanging("UF2103");
                _UF2103 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2103");
                OnUF2103Changed();
            }
        }
        private string _UF2103;
        partial void OnUF2103Changing(string value);
        partial void OnUF2103Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2107
        {
            get
            {
                return _UF2107;
            }
            set
            {
                OnUF2107Changing(value);
                ReportPropertyChanging("UF2107");
                _UF2107 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2107");
                OnUF2107Changed();
            }
        }
        private string _UF2107;
        partial void OnUF2107Changing(string value);
        partial void OnUF2107Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2108
        {
            get
            {
                return _UF2108;
            }
            set
            {
                OnUF2108Changing(value);
                ReportPropertyChanging("UF2108");
                _UF2108 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2108");
                OnUF2108Changed();
            }
        }
        private string _UF2108;
        partial void OnUF2108Changing(string value);
        partial void OnUF2108Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2109
        {
            get
            {
                return _UF2109;
            }
            set
            {
                OnUF2109Changing(value);
                ReportPropertyChanging("UF2109");
                _UF2109 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2109");
                OnUF2109Changed();
            }
        }
        private string _UF2109;
        partial void OnUF2109Changing(string value);
        partial void OnUF2109Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2112
        {
            get
            {
                return _UF2112;
            }
            set
            {
                OnUF2112Changing(value);
                ReportPropertyChanging("UF2112");
                _UF2112 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2112");
                OnUF2112Changed();
            }
        }
        private Nullable<int> _UF2112;
        partial void OnUF2112Changing(Nullable<int> value);
        partial void OnUF2112Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2113
        {
            get
            {
                return _UF2113;
            }
            set
            {
                OnUF2113Changing(value);
                ReportPropertyChanging("UF2113");
                _UF2113 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2113");
                OnUF2113Changed();
            }
        }
        private string _UF2113;
        partial void OnUF2113Changing(string value);
        partial void OnUF2113Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2114
        {
            get
            {
                return _UF2114;
            }
            set
            {
                OnUF2114Changing(value);
                ReportPropertyChanging("UF2114");
                _UF2114 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2114");
                OnUF2114Changed();
            }
        }
        private string _UF2114;
        partial void OnUF2114Changing(string value);
        partial void OnUF2114Changed();
    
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
                OnUF2115Changing(value);
                ReportPropertyChanging("UF2115");
                _UF2115 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2115");
                OnUF2115Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF2115;
        partial void OnUF2115Changing(Nullable<global::System.DateTime> value);
        partial void OnUF2115Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UF2116
        {
            get
            {
                return _UF2116;
            }
            set
            {
                OnUF2116Changing(value);
                ReportPropertyChanging("UF2116");
                _UF2116 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2116");
                OnUF2116Changed();
            }
        }
        private Nullable<int> _UF2116;
        partial void OnUF2116Changing(Nullable<int> value);
        partial void OnUF2116Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2117
        {
            get
            {
                return _UF2117;
            }
            set
            {
                OnUF2117Changing(value);
                ReportPropertyChanging("UF2117");
                _UF2117 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2117");
                OnUF2117Changed();
            }
        }
        private string _UF2117;
        partial void OnUF2117Changing(string value);
        partial void OnUF2117Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2118
        {
            get
            {
                return _UF2118;
            }
            set
            {
                OnUF2118Changing(value);
                ReportPropertyChanging("UF2118");
                _UF2118 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2118");
                OnUF2118Changed();
            }
        }
        private Nullable<long> _UF2118;
        partial void OnUF2118Changing(Nullable<long> value);
        partial void OnUF2118Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2119
        {
            get
            {
                return _UF2119;
            }
            set
            {
                OnUF2119Changing(value);
                ReportPropertyChanging("UF2119");
                _UF2119 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2119");
                OnUF2119Changed();
            }
        }
        private string _UF2119;
        partial void OnUF2119Changing(string value);
        partial void OnUF2119Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2120
        {
            get
            {
                return _UF2120;
            }
            set
            {
                OnUF2120Changing(value);
                ReportPropertyChanging("UF2120");
                _UF2120 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2120");
                OnUF2120Changed();
            }
        }
        private string _UF2120;
        partial void OnUF2120Changing(string value);
        partial void OnUF2120Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2121
        {
            get
            {
                return _UF2121;
            }
            set
            {
                OnUF2121Changing(value);
                ReportPropertyChanging("UF2121");
                _UF2121 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2121");
                OnUF2121Changed();
            }
        }
        private Nullable<long> _UF2121;
        partial void OnUF2121Changing(Nullable<long> value);
        partial void OnUF2121Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2122
        {
            get
            {
                return _UF2122;
            }
            set
            {
                OnUF2122Changing(value);
                ReportPropertyChanging("UF2122");
                _UF2122 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2122");
                OnUF2122Changed();
            }
        }
        private string _UF2122;
        partial void OnUF2122Changing(string value);
        partial void OnUF2122Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2123
        {
            get
            {
                return _UF2123;
            }
            set
            {
                OnUF2123Changing(value);
                ReportPropertyChanging("UF2123");
                _UF2123 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2123");
                OnUF2123Changed();
            }
        }
        private string _UF2123;
        partial void OnUF2123Changing(string value);
        partial void OnUF2123Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<long> UF2124
        {
            get
            {
                return _UF2124;
            }
            set
            {
                OnUF2124Changing(value);
                ReportPropertyChanging("UF2124");
                _UF2124 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2124");
                OnUF2124Changed();
            }
        }
        private Nullable<long> _UF2124;
        partial void OnUF2124Changing(Nullable<long> value);
        partial void OnUF2124Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2125
        {
            get
            {
                return _UF2125;
            }
            set
            {
                OnUF2125Changing(value);
                ReportPropertyChanging("UF2125");
                _UF2125 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2125");
                OnUF2125Changed();
            }
        }
        private string _UF2125;
        partial void OnUF2125Changing(string value);
        partial void OnUF2125Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2126
        {
            get
            {
                return _UF2126;
            }
            set
            {
                OnUF2126Changing(value);
                ReportPropertyChanging("UF2126");
                _UF2126 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2126");
                OnUF2126Changed();
            }
        }
        private string _UF2126;
        partial void OnUF2126Changing(string value);
        partial void OnUF2126Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2127
        {
            get
            {
                return _UF2127;
            }
            set
            {
                OnUF2127Changing(value);
                ReportPropertyChanging("UF2127");
                _UF2127 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2127");
                OnUF2127Changed();
            }
        }
        private string _UF2127;
        partial void OnUF2127Changing(string value);
        partial void OnUF2127Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2128
        {
            get
            {
                return _UF2128;
            }
            set
            {
                OnUF2128Changing(value);
                ReportPropertyChanging("UF2128");
                _UF2128 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2128");
                OnUF2128Changed();
            }
        }
        private string _UF2128;
        partial void OnUF2128Changing(string value);
        partial void OnUF2128Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2129
        {
            get
            {
                return _UF2129;
            }
            set
            {
                OnUF2129Changing(value);
                ReportPropertyChanging("UF2129");
                _UF2129 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2129");
                OnUF2129Changed();
            }
        }
        private string _UF2129;
        partial void OnUF2129Changing(string value);
        partial void OnUF2129Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2130
        {
            get
            {
                return _UF2130;
            }
            set
            {
                OnUF2130Changing(value);
                ReportPropertyChanging("UF2130");
                _UF2130 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2130");
                OnUF2130Changed();
            }
        }
        private string _UF2130;
        partial void OnUF2130Changing(string value);
        partial void OnUF2130Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2131
        {
            get
            {
                return _UF2131;
            }
            set
            {
                OnUF2131Changing(value);
                ReportPropertyChanging("UF2131");
                _UF2131 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2131");
                OnUF2131Changed();
            }
        }
        private string _UF2131;
        partial void OnUF2131Changing(string value);
        partial void OnUF2131Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2132
        {
            get
            {
                return _UF2132;
            }
            set
            {
                OnUF2132Changing(value);
                ReportPropertyChanging("UF2132");
                _UF2132 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2132");
                OnUF2132Changed();
            }
        }
        private string _UF2132;
        partial void OnUF2132Changing(string value);
        partial void OnUF2132Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2133
        {
            get
            {
                return _UF2133;
            }
            set
            {
                OnUF2133Changing(value);
                ReportPropertyChanging("UF2133");
                _UF2133 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2133");
                OnUF2133Changed();
            }
        }
        private string _UF2133;
        partial void OnUF2133Changing(string value);
        partial void OnUF2133Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2134
        {
            get
            {
                return _UF2134;
            }
            set
            {
                OnUF2134Changing(value);
                ReportPropertyChanging("UF2134");
                _UF2134 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2134");
                OnUF2134Changed();
            }
        }
        private string _UF2134;
        partial void OnUF2134Changing(string value);
        partial void OnUF2134Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2135
        {
            get
            {
                return _UF2135;
            }
            set
            {
                OnUF2135Changing(value);
                ReportPropertyChanging("UF2135");
                _UF2135 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2135");
                OnUF2135Changed();
            }
        }
        private string _UF2135;
        partial void OnUF2135Changing(string value);
        partial void OnUF2135Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2136
        {
            get
            {
                return _UF2136;
            }
            set
            {
                OnUF2136Changing(value);
                ReportPropertyChanging("UF2136");
                _UF2136 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2136");
                OnUF2136Changed();
            }
        }
        private string _UF2136;
        partial void OnUF2136Changing(string value);
        partial void OnUF2136Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2137
        {
            get
            {
                return _UF2137;
            }
            set
            {
                OnUF2137Changing(value);
                ReportPropertyChanging("UF2137");
                _UF2137 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2137");
                OnUF2137Changed();
            }
        }
        private string _UF2137;
        partial void OnUF2137Changing(string value);
        partial void OnUF2137Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2138
        {
            get
            {
                return _UF2138;
            }
            set
            {
                OnUF2138Changing(value);
                ReportPropertyChanging("UF2138");
                _UF2138 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2138");
                OnUF2138Changed();
            }
        }
        private string _UF2138;
        partial void OnUF2138Changing(string value);
        partial void OnUF2138Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2140
        {
            get
            {
                return _UF2140;
            }
            set
            {
                OnUF2140Changing(value);
                ReportPropertyChanging("UF2140");
                _UF2140 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2140");
                OnUF2140Changed();
            }
        }
        private string _UF2140;
        partial void OnUF2140Changing(string value);
        partial void OnUF2140Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string UF2141
        {
            get
            {
                return _UF2141;
            }
            set
            {
                OnUF2141Changing(value);
                ReportPropertyChanging("UF2141");
                _UF2141 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF2141");
                OnUF2141Changed();
            }
        }
        private string _UF2141;
        partial void OnUF2141Changing(string value);
        partial void OnUF2141Changed();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFTimelin__Timel__644544CE", "TimeLine")]
        public TimeLine TimeLine
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__644544CE", "TimeLine").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__644544CE", "TimeLine").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TimeLine> TimeLineReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__644544CE", "TimeLine");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TimeLine>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__644544CE", "TimeLine", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UserError")]
    public partial class UserError : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UserError object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="token">Initial value of the Token property.</param>
        /// <param name="errorType">Initial value of the ErrorType property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        public static UserError CreateUserError(int id, global::System.Guid token, int errorType, string description, global::System.DateTime date)
        {
            UserError userError = new UserError();
            userError.ID = id;
            userError.Token = token;
            userError.ErrorType = errorType;
            userError.Description = description;
            userError.Date = date;
            return userError;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private int _ID;
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid Token
        {
            get
            {
                return _Token;
            }
            set
            {
                OnTokenChanging(value);
                ReportPropertyChanging("Token");
                _Token = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Token");
                OnTokenChanged();
            }
        }
        private global::System.Guid _Token;
        partial void OnTokenChanging(global::System.Guid value);
        partial void OnTokenChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ErrorType
        {
            get
            {
                return _ErrorType;
            }
            set
            {
                OnErrorTypeChanging(value);
                ReportPropertyChanging("ErrorType");
                _ErrorType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ErrorType");
                OnErrorTypeChanged();
            }
        }
        private int _ErrorType;
        partial void OnErrorTypeChanging(int value);
        partial void OnErrorTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                OnDateChanging(value);
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Date");
                OnDateChanged();
            }
        }
        private global::System.DateTime _Date;
        partial void OnDateChanging(global::System.DateTime value);
        partial void OnDateChanged();

        #endregion

    }

}
