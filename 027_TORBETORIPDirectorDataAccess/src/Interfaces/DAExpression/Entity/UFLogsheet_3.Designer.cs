using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFLogsheet_3")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UFLogsheet_3 : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new UFLogsheet_3 object.
        /// </summary>
        /// <param name="logsheetID">Initial value of the LogsheetID property.</param>
        public static UFLogsheet_3 CreateUFLogsheet_3(global::System.Int32 logsheetID)
        {
            UFLogsheet_3 uFLogsheet_3 = new UFLogsheet_3();
            uFLogsheet_3.LogsheetID = logsheetID;
            return uFLogsheet_3;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 LogsheetID
        {
            get
            {
                return _LogsheetID;
            }
            set
            {
                if (_LogsheetID != value)
                {
                    ReportPropertyChanging("LogsheetID");
                    _LogsheetID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogsheetID");
                }
            }
        }
        private global::System.Int32 _LogsheetID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1833
        {
            get
            {
                return _UF1833;
            }
            set
            {
                ReportPropertyChanging("UF1833");
                _UF1833 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1833");
            }
        }
        private global::System.String _UF1833;
        
        /// <summary>
        /// No Metadata Documentation available.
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
                ReportPropertyChanging("UF1862");
                _UF1862 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1862");
            }
        }
        private global::System.String _UF1862;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1863 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1863");
            }
        }
        private global::System.String _UF1863;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1868 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1868");
            }
        }
        private global::System.String _UF1868;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1869 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1869");
            }
        }
        private global::System.String _UF1869;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1870 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1870");
            }
        }
        private global::System.String _UF1870;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1871 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1871");
            }
        }
        private global::System.String _UF1871;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1872 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1872");
            }
        }
        private global::System.String _UF1872;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1873 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1873");
            }
        }
        private global::System.String _UF1873;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1874 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1874");
            }
        }
        private global::System.String _UF1874;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1875 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1875");
            }
        }
        private global::System.String _UF1875;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1876 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1876");
            }
        }
        private global::System.String _UF1876;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1878 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1878");
            }
        }
        private global::System.String _UF1878;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1879 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1879");
            }
        }
        private global::System.String _UF1879;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1880 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1880");
            }
        }
        private global::System.String _UF1880;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1881 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1881");
            }
        }
        private global::System.String _UF1881;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1882;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1883 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1883");
            }
        }
        private global::System.String _UF1883;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1884;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1885 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1885");
            }
        }
        private global::System.String _UF1885;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1886;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1887;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1888;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1889 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1889");
            }
        }
        private global::System.String _UF1889;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1890;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1891;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1892;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1894;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1895 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1895");
            }
        }
        private global::System.String _UF1895;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1896;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1897;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1898;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1899;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1900;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1901 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1901");
            }
        }
        private global::System.String _UF1901;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1902;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1903;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1904;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1905;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1907;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1908 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1908");
            }
        }
        private global::System.String _UF1908;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1909;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1910;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1911;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1912;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1916;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1917 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1917");
            }
        }
        private global::System.String _UF1917;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1918;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1920;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1921;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1922;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1926;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1927 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1927");
            }
        }
        private global::System.String _UF1927;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1928;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1930;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1931;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1932;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1933;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1937 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1937");
            }
        }
        private global::System.String _UF1937;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1938;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1939;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1940;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1941;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1942;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1943 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1943");
            }
        }
        private global::System.String _UF1943;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1944;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1945;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1946;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1947;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1948;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1949;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1954 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1954");
            }
        }
        private global::System.String _UF1954;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1955;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1956;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1961;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1962;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1965;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1966 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1966");
            }
        }
        private global::System.String _UF1966;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1967;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1968;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1969;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
        private global::System.String _UF1970;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1971 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1971");
            }
        }
        private global::System.String _UF1971;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1989
        {
            get
            {
                return _UF1989;
            }
            set
            {
                ReportPropertyChanging("UF1989");
                _UF1989 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1989");
            }
        }
        private Nullable<global::System.Int64> _UF1989;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1990 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1990");
            }
        }
        private Nullable<global::System.DateTime> _UF1990;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1995 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1995");
            }
        }
        private Nullable<global::System.Int64> _UF1995;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1996 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1996");
            }
        }
        private Nullable<global::System.DateTime> _UF1996;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF1997 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1997");
            }
        }
        private Nullable<global::System.Int32> _UF1997;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF2002 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2002");
            }
        }
        private Nullable<global::System.Int64> _UF2002;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF2004 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2004");
            }
        }
        private Nullable<global::System.Int32> _UF2004;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                _UF2139 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF2139");
            }
        }
        private Nullable<global::System.DateTime> _UF2139;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLogshee__Logsh__0A9FF7E0", "Logsheet")]
        public Logsheet Logsheet
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__0A9FF7E0", "Logsheet").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__0A9FF7E0", "Logsheet").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Logsheet> LogsheetReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__0A9FF7E0", "Logsheet");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__0A9FF7E0", "Logsheet", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}
