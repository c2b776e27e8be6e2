using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity {
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFDC_Production_2")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UFDC_Production_2 : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new UFDC_Production_2 object.
        /// </summary>
        /// <param name="dC_ProductionID">Initial value of the DC_ProductionID property.</param>
        public static UFDC_Production_2 CreateUFDC_Production_2(global::System.Int32 dC_ProductionID) {
            UFDC_Production_2 uFDC_Production_2 = new UFDC_Production_2();
            uFDC_Production_2.DC_ProductionID = dC_ProductionID;
            return uFDC_Production_2;
        }

        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DC_ProductionID
        {
            get
            {
                return _DC_ProductionID;
            }
            set
            {
                if (_DC_ProductionID != value)
                {
                    this.ReportPropertyChanging("DC_ProductionID");
                    _DC_ProductionID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("DC_ProductionID");
                }
            }
        }
        private global::System.Int32 _DC_ProductionID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1719
        {
            get
            {
                return _UF1719;
            }
            set
            {
                this.ReportPropertyChanging("UF1719");
                _UF1719 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1719");
            }
        }
        private global::System.String _UF1719;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1720
        {
            get
            {
                return _UF1720;
            }
            set
            {
                this.ReportPropertyChanging("UF1720");
                _UF1720 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1720");
            }
        }
        private global::System.String _UF1720;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1721
        {
            get
            {
                return _UF1721;
            }
            set
            {
                this.ReportPropertyChanging("UF1721");
                _UF1721 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1721");
            }
        }
        private global::System.String _UF1721;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1722
        {
            get
            {
                return _UF1722;
            }
            set
            {
                this.ReportPropertyChanging("UF1722");
                _UF1722 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1722");
            }
        }
        private global::System.String _UF1722;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1723
        {
            get
            {
                return _UF1723;
            }
            set
            {
                this.ReportPropertyChanging("UF1723");
                _UF1723 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1723");
            }
        }
        private global::System.String _UF1723;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1724
        {
            get
            {
                return _UF1724;
            }
            set
            {
                this.ReportPropertyChanging("UF1724");
                _UF1724 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1724");
            }
        }
        private global::System.String _UF1724;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1725
        {
            get
            {
                return _UF1725;
            }
            set
            {
                this.ReportPropertyChanging("UF1725");
                _UF1725 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1725");
            }
        }
        private global::System.String _UF1725;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1726
        {
            get
            {
                return _UF1726;
            }
            set
            {
                this.ReportPropertyChanging("UF1726");
                _UF1726 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1726");
            }
        }
        private global::System.String _UF1726;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1727
        {
            get
            {
                return _UF1727;
            }
            set
            {
                this.ReportPropertyChanging("UF1727");
                _UF1727 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1727");
            }
        }
        private global::System.String _UF1727;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1728
        {
            get
            {
                return _UF1728;
            }
            set
            {
                this.ReportPropertyChanging("UF1728");
                _UF1728 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1728");
            }
        }
        private global::System.String _UF1728;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1732
        {
            get
            {
                return _UF1732;
            }
            set
            {
                this.ReportPropertyChanging("UF1732");
                _UF1732 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1732");
            }
        }
        private global::System.String _UF1732;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1733
        {
            get
            {
                return _UF1733;
            }
            set
            {
                this.ReportPropertyChanging("UF1733");
                _UF1733 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1733");
            }
        }
        private global::System.String _UF1733;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1734
        {
            get
            {
                return _UF1734;
            }
            set
            {
                this.ReportPropertyChanging("UF1734");
                _UF1734 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1734");
            }
        }
        private global::System.String _UF1734;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1738
        {
            get
            {
                return _UF1738;
            }
            set
            {
                this.ReportPropertyChanging("UF1738");
                _UF1738 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1738");
            }
        }
        private global::System.String _UF1738;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1739
        {
            get
            {
                return _UF1739;
            }
            set
            {
                this.ReportPropertyChanging("UF1739");
                _UF1739 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1739");
            }
        }
        private global::System.String _UF1739;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1740
        {
            get
            {
                return _UF1740;
            }
            set
            {
                this.ReportPropertyChanging("UF1740");
                _UF1740 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1740");
            }
        }
        private global::System.String _UF1740;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1742
        {
            get
            {
                return _UF1742;
            }
            set
            {
                this.ReportPropertyChanging("UF1742");
                _UF1742 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1742");
            }
        }
        private Nullable<global::System.Int64> _UF1742;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1744
        {
            get
            {
                return _UF1744;
            }
            set
            {
                this.ReportPropertyChanging("UF1744");
                _UF1744 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1744");
            }
        }
        private global::System.String _UF1744;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1745
        {
            get
            {
                return _UF1745;
            }
            set
            {
                this.ReportPropertyChanging("UF1745");
                _UF1745 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1745");
            }
        }
        private global::System.String _UF1745;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1746
        {
            get
            {
                return _UF1746;
            }
            set
            {
                this.ReportPropertyChanging("UF1746");
                _UF1746 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1746");
            }
        }
        private global::System.String _UF1746;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1747
        {
            get
            {
                return _UF1747;
            }
            set
            {
                this.ReportPropertyChanging("UF1747");
                _UF1747 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1747");
            }
        }
        private Nullable<global::System.DateTime> _UF1747;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1748
        {
            get
            {
                return _UF1748;
            }
            set
            {
                this.ReportPropertyChanging("UF1748");
                _UF1748 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1748");
            }
        }
        private Nullable<global::System.Int64> _UF1748;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1749
        {
            get
            {
                return _UF1749;
            }
            set
            {
                this.ReportPropertyChanging("UF1749");
                _UF1749 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1749");
            }
        }
        private Nullable<global::System.Int32> _UF1749;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1750
        {
            get
            {
                return _UF1750;
            }
            set
            {
                this.ReportPropertyChanging("UF1750");
                _UF1750 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1750");
            }
        }
        private global::System.String _UF1750;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1751
        {
            get
            {
                return _UF1751;
            }
            set
            {
                this.ReportPropertyChanging("UF1751");
                _UF1751 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1751");
            }
        }
        private global::System.String _UF1751;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1752
        {
            get
            {
                return _UF1752;
            }
            set
            {
                this.ReportPropertyChanging("UF1752");
                _UF1752 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1752");
            }
        }
        private global::System.String _UF1752;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1753
        {
            get
            {
                return _UF1753;
            }
            set
            {
                this.ReportPropertyChanging("UF1753");
                _UF1753 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1753");
            }
        }
        private Nullable<global::System.Int64> _UF1753;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1754
        {
            get
            {
                return _UF1754;
            }
            set
            {
                this.ReportPropertyChanging("UF1754");
                _UF1754 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1754");
            }
        }
        private Nullable<global::System.DateTime> _UF1754;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1755
        {
            get
            {
                return _UF1755;
            }
            set
            {
                this.ReportPropertyChanging("UF1755");
                _UF1755 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1755");
            }
        }
        private Nullable<global::System.Int32> _UF1755;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1756
        {
            get
            {
                return _UF1756;
            }
            set
            {
                this.ReportPropertyChanging("UF1756");
                _UF1756 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1756");
            }
        }
        private global::System.String _UF1756;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1757
        {
            get
            {
                return _UF1757;
            }
            set
            {
                this.ReportPropertyChanging("UF1757");
                _UF1757 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1757");
            }
        }
        private Nullable<global::System.DateTime> _UF1757;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1758
        {
            get
            {
                return _UF1758;
            }
            set
            {
                this.ReportPropertyChanging("UF1758");
                _UF1758 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1758");
            }
        }
        private Nullable<global::System.Int32> _UF1758;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1759
        {
            get
            {
                return _UF1759;
            }
            set
            {
                this.ReportPropertyChanging("UF1759");
                _UF1759 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1759");
            }
        }
        private Nullable<global::System.Int64> _UF1759;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1760
        {
            get
            {
                return _UF1760;
            }
            set
            {
                this.ReportPropertyChanging("UF1760");
                _UF1760 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1760");
            }
        }
        private global::System.String _UF1760;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1761
        {
            get
            {
                return _UF1761;
            }
            set
            {
                this.ReportPropertyChanging("UF1761");
                _UF1761 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1761");
            }
        }
        private global::System.String _UF1761;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1762
        {
            get
            {
                return _UF1762;
            }
            set
            {
                this.ReportPropertyChanging("UF1762");
                _UF1762 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1762");
            }
        }
        private global::System.String _UF1762;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1763
        {
            get
            {
                return _UF1763;
            }
            set
            {
                this.ReportPropertyChanging("UF1763");
                _UF1763 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1763");
            }
        }
        private global::System.String _UF1763;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1764
        {
            get
            {
                return _UF1764;
            }
            set
            {
                this.ReportPropertyChanging("UF1764");
                _UF1764 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1764");
            }
        }
        private Nullable<global::System.DateTime> _UF1764;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1765
        {
            get
            {
                return _UF1765;
            }
            set
            {
                this.ReportPropertyChanging("UF1765");
                _UF1765 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1765");
            }
        }
        private Nullable<global::System.Int64> _UF1765;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1766
        {
            get
            {
                return _UF1766;
            }
            set
            {
                this.ReportPropertyChanging("UF1766");
                _UF1766 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1766");
            }
        }
        private Nullable<global::System.Int32> _UF1766;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1767
        {
            get
            {
                return _UF1767;
            }
            set
            {
                this.ReportPropertyChanging("UF1767");
                _UF1767 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1767");
            }
        }
        private global::System.String _UF1767;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1768
        {
            get
            {
                return _UF1768;
            }
            set
            {
                this.ReportPropertyChanging("UF1768");
                _UF1768 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1768");
            }
        }
        private global::System.String _UF1768;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1769
        {
            get
            {
                return _UF1769;
            }
            set
            {
                this.ReportPropertyChanging("UF1769");
                _UF1769 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1769");
            }
        }
        private global::System.String _UF1769;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1770
        {
            get
            {
                return _UF1770;
            }
            set
            {
                this.ReportPropertyChanging("UF1770");
                _UF1770 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1770");
            }
        }
        private Nullable<global::System.Int64> _UF1770;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1771
        {
            get
            {
                return _UF1771;
            }
            set
            {
                this.ReportPropertyChanging("UF1771");
                _UF1771 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1771");
            }
        }
        private Nullable<global::System.DateTime> _UF1771;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1772
        {
            get
            {
                return _UF1772;
            }
            set
            {
                this.ReportPropertyChanging("UF1772");
                _UF1772 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1772");
            }
        }
        private Nullable<global::System.Int32> _UF1772;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1773
        {
            get
            {
                return _UF1773;
            }
            set
            {
                this.ReportPropertyChanging("UF1773");
                _UF1773 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1773");
            }
        }
        private global::System.String _UF1773;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1774
        {
            get
            {
                return _UF1774;
            }
            set
            {
                this.ReportPropertyChanging("UF1774");
                _UF1774 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1774");
            }
        }
        private global::System.String _UF1774;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1775
        {
            get
            {
                return _UF1775;
            }
            set
            {
                this.ReportPropertyChanging("UF1775");
                _UF1775 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1775");
            }
        }
        private global::System.String _UF1775;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1776
        {
            get
            {
                return _UF1776;
            }
            set
            {
                this.ReportPropertyChanging("UF1776");
                _UF1776 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1776");
            }
        }
        private Nullable<global::System.DateTime> _UF1776;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1777
        {
            get
            {
                return _UF1777;
            }
            set
            {
                this.ReportPropertyChanging("UF1777");
                _UF1777 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1777");
            }
        }
        private Nullable<global::System.Int64> _UF1777;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1778
        {
            get
            {
                return _UF1778;
            }
            set
            {
                this.ReportPropertyChanging("UF1778");
                _UF1778 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1778");
            }
        }
        private Nullable<global::System.Int32> _UF1778;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1779
        {
            get
            {
                return _UF1779;
            }
            set
            {
                this.ReportPropertyChanging("UF1779");
                _UF1779 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1779");
            }
        }
        private global::System.String _UF1779;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1780
        {
            get
            {
                return _UF1780;
            }
            set
            {
                this.ReportPropertyChanging("UF1780");
                _UF1780 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1780");
            }
        }
        private global::System.String _UF1780;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1781
        {
            get
            {
                return _UF1781;
            }
            set
            {
                this.ReportPropertyChanging("UF1781");
                _UF1781 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1781");
            }
        }
        private global::System.String _UF1781;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1782
        {
            get
            {
                return _UF1782;
            }
            set
            {
                this.ReportPropertyChanging("UF1782");
                _UF1782 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1782");
            }
        }
        private Nullable<global::System.Int64> _UF1782;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1783
        {
            get
            {
                return _UF1783;
            }
            set
            {
                this.ReportPropertyChanging("UF1783");
                _UF1783 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1783");
            }
        }
        private Nullable<global::System.DateTime> _UF1783;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1784
        {
            get
            {
                return _UF1784;
            }
            set
            {
                this.ReportPropertyChanging("UF1784");
                _UF1784 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1784");
            }
        }
        private Nullable<global::System.Int32> _UF1784;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1785
        {
            get
            {
                return _UF1785;
            }
            set
            {
                this.ReportPropertyChanging("UF1785");
                _UF1785 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1785");
            }
        }
        private global::System.String _UF1785;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1786
        {
            get
            {
                return _UF1786;
            }
            set
            {
                this.ReportPropertyChanging("UF1786");
                _UF1786 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1786");
            }
        }
        private global::System.String _UF1786;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1787
        {
            get
            {
                return _UF1787;
            }
            set
            {
                this.ReportPropertyChanging("UF1787");
                _UF1787 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1787");
            }
        }
        private global::System.String _UF1787;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1788
        {
            get
            {
                return _UF1788;
            }
            set
            {
                this.ReportPropertyChanging("UF1788");
                _UF1788 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1788");
            }
        }
        private Nullable<global::System.DateTime> _UF1788;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1789
        {
            get
            {
                return _UF1789;
            }
            set
            {
                this.ReportPropertyChanging("UF1789");
                _UF1789 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1789");
            }
        }
        private Nullable<global::System.Int64> _UF1789;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1790
        {
            get
            {
                return _UF1790;
            }
            set
            {
                this.ReportPropertyChanging("UF1790");
                _UF1790 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1790");
            }
        }
        private Nullable<global::System.Int32> _UF1790;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1791
        {
            get
            {
                return _UF1791;
            }
            set
            {
                this.ReportPropertyChanging("UF1791");
                _UF1791 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1791");
            }
        }
        private global::System.String _UF1791;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1792
        {
            get
            {
                return _UF1792;
            }
            set
            {
                this.ReportPropertyChanging("UF1792");
                _UF1792 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1792");
            }
        }
        private global::System.String _UF1792;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1793
        {
            get
            {
                return _UF1793;
            }
            set
            {
                this.ReportPropertyChanging("UF1793");
                _UF1793 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1793");
            }
        }
        private global::System.String _UF1793;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1794
        {
            get
            {
                return _UF1794;
            }
            set
            {
                this.ReportPropertyChanging("UF1794");
                _UF1794 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1794");
            }
        }
        private Nullable<global::System.DateTime> _UF1794;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1795
        {
            get
            {
                return _UF1795;
            }
            set
            {
                this.ReportPropertyChanging("UF1795");
                _UF1795 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1795");
            }
        }
        private Nullable<global::System.Int64> _UF1795;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1796
        {
            get
            {
                return _UF1796;
            }
            set
            {
                this.ReportPropertyChanging("UF1796");
                _UF1796 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1796");
            }
        }
        private Nullable<global::System.Int32> _UF1796;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1797
        {
            get
            {
                return _UF1797;
            }
            set
            {
                this.ReportPropertyChanging("UF1797");
                _UF1797 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1797");
            }
        }
        private global::System.String _UF1797;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1798
        {
            get
            {
                return _UF1798;
            }
            set
            {
                this.ReportPropertyChanging("UF1798");
                _UF1798 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1798");
            }
        }
        private global::System.String _UF1798;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1799
        {
            get
            {
                return _UF1799;
            }
            set
            {
                this.ReportPropertyChanging("UF1799");
                _UF1799 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1799");
            }
        }
        private global::System.String _UF1799;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1800
        {
            get
            {
                return _UF1800;
            }
            set
            {
                this.ReportPropertyChanging("UF1800");
                _UF1800 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1800");
            }
        }
        private Nullable<global::System.Int32> _UF1800;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1801
        {
            get
            {
                return _UF1801;
            }
            set
            {
                this.ReportPropertyChanging("UF1801");
                _UF1801 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1801");
            }
        }
        private global::System.String _UF1801;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1802
        {
            get
            {
                return _UF1802;
            }
            set
            {
                this.ReportPropertyChanging("UF1802");
                _UF1802 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1802");
            }
        }
        private Nullable<global::System.DateTime> _UF1802;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1803
        {
            get
            {
                return _UF1803;
            }
            set
            {
                this.ReportPropertyChanging("UF1803");
                _UF1803 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1803");
            }
        }
        private global::System.String _UF1803;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1804
        {
            get
            {
                return _UF1804;
            }
            set
            {
                this.ReportPropertyChanging("UF1804");
                _UF1804 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1804");
            }
        }
        private global::System.String _UF1804;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1805
        {
            get
            {
                return _UF1805;
            }
            set
            {
                this.ReportPropertyChanging("UF1805");
                _UF1805 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1805");
            }
        }
        private global::System.String _UF1805;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1806
        {
            get
            {
                return _UF1806;
            }
            set
            {
                this.ReportPropertyChanging("UF1806");
                _UF1806 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1806");
            }
        }
        private global::System.String _UF1806;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1807
        {
            get
            {
                return _UF1807;
            }
            set
            {
                this.ReportPropertyChanging("UF1807");
                _UF1807 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1807");
            }
        }
        private global::System.String _UF1807;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1808
        {
            get
            {
                return _UF1808;
            }
            set
            {
                this.ReportPropertyChanging("UF1808");
                _UF1808 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1808");
            }
        }
        private global::System.String _UF1808;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1809
        {
            get
            {
                return _UF1809;
            }
            set
            {
                this.ReportPropertyChanging("UF1809");
                _UF1809 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1809");
            }
        }
        private global::System.String _UF1809;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1810
        {
            get
            {
                return _UF1810;
            }
            set
            {
                this.ReportPropertyChanging("UF1810");
                _UF1810 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1810");
            }
        }
        private Nullable<global::System.Int64> _UF1810;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1811
        {
            get
            {
                return _UF1811;
            }
            set
            {
                this.ReportPropertyChanging("UF1811");
                _UF1811 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1811");
            }
        }
        private global::System.String _UF1811;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1812
        {
            get
            {
                return _UF1812;
            }
            set
            {
                this.ReportPropertyChanging("UF1812");
                _UF1812 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1812");
            }
        }
        private global::System.String _UF1812;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1813
        {
            get
            {
                return _UF1813;
            }
            set
            {
                this.ReportPropertyChanging("UF1813");
                _UF1813 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1813");
            }
        }
        private global::System.String _UF1813;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1814
        {
            get
            {
                return _UF1814;
            }
            set
            {
                this.ReportPropertyChanging("UF1814");
                _UF1814 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1814");
            }
        }
        private global::System.String _UF1814;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1815
        {
            get
            {
                return _UF1815;
            }
            set
            {
                this.ReportPropertyChanging("UF1815");
                _UF1815 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1815");
            }
        }
        private global::System.String _UF1815;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1816
        {
            get
            {
                return _UF1816;
            }
            set
            {
                this.ReportPropertyChanging("UF1816");
                _UF1816 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1816");
            }
        }
        private global::System.String _UF1816;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1817
        {
            get
            {
                return _UF1817;
            }
            set
            {
                this.ReportPropertyChanging("UF1817");
                _UF1817 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1817");
            }
        }
        private global::System.String _UF1817;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1818
        {
            get
            {
                return _UF1818;
            }
            set
            {
                this.ReportPropertyChanging("UF1818");
                _UF1818 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1818");
            }
        }
        private Nullable<global::System.DateTime> _UF1818;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1819
        {
            get
            {
                return _UF1819;
            }
            set
            {
                this.ReportPropertyChanging("UF1819");
                _UF1819 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1819");
            }
        }
        private global::System.String _UF1819;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1820
        {
            get
            {
                return _UF1820;
            }
            set
            {
                this.ReportPropertyChanging("UF1820");
                _UF1820 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1820");
            }
        }
        private global::System.String _UF1820;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1821
        {
            get
            {
                return _UF1821;
            }
            set
            {
                this.ReportPropertyChanging("UF1821");
                _UF1821 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1821");
            }
        }
        private Nullable<global::System.DateTime> _UF1821;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1822
        {
            get
            {
                return _UF1822;
            }
            set
            {
                this.ReportPropertyChanging("UF1822");
                _UF1822 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1822");
            }
        }
        private global::System.String _UF1822;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1823
        {
            get
            {
                return _UF1823;
            }
            set
            {
                this.ReportPropertyChanging("UF1823");
                _UF1823 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1823");
            }
        }
        private global::System.String _UF1823;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1824
        {
            get
            {
                return _UF1824;
            }
            set
            {
                this.ReportPropertyChanging("UF1824");
                _UF1824 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1824");
            }
        }
        private global::System.String _UF1824;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1825
        {
            get
            {
                return _UF1825;
            }
            set
            {
                this.ReportPropertyChanging("UF1825");
                _UF1825 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1825");
            }
        }
        private global::System.String _UF1825;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1826
        {
            get
            {
                return _UF1826;
            }
            set
            {
                this.ReportPropertyChanging("UF1826");
                _UF1826 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1826");
            }
        }
        private Nullable<global::System.Int64> _UF1826;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1827
        {
            get
            {
                return _UF1827;
            }
            set
            {
                this.ReportPropertyChanging("UF1827");
                _UF1827 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1827");
            }
        }
        private global::System.String _UF1827;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1828
        {
            get
            {
                return _UF1828;
            }
            set
            {
                this.ReportPropertyChanging("UF1828");
                _UF1828 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1828");
            }
        }
        private Nullable<global::System.Int64> _UF1828;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1829
        {
            get
            {
                return _UF1829;
            }
            set
            {
                this.ReportPropertyChanging("UF1829");
                _UF1829 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1829");
            }
        }
        private Nullable<global::System.Int64> _UF1829;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1830
        {
            get
            {
                return _UF1830;
            }
            set
            {
                this.ReportPropertyChanging("UF1830");
                _UF1830 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1830");
            }
        }
        private Nullable<global::System.DateTime> _UF1830;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1831
        {
            get
            {
                return _UF1831;
            }
            set
            {
                this.ReportPropertyChanging("UF1831");
                _UF1831 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1831");
            }
        }
        private Nullable<global::System.Int32> _UF1831;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1832
        {
            get
            {
                return _UF1832;
            }
            set
            {
                this.ReportPropertyChanging("UF1832");
                _UF1832 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1832");
            }
        }
        private global::System.String _UF1832;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1834
        {
            get
            {
                return _UF1834;
            }
            set
            {
                this.ReportPropertyChanging("UF1834");
                _UF1834 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1834");
            }
        }
        private global::System.String _UF1834;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1835
        {
            get
            {
                return _UF1835;
            }
            set
            {
                this.ReportPropertyChanging("UF1835");
                _UF1835 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1835");
            }
        }
        private Nullable<global::System.DateTime> _UF1835;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1836
        {
            get
            {
                return _UF1836;
            }
            set
            {
                this.ReportPropertyChanging("UF1836");
                _UF1836 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1836");
            }
        }
        private Nullable<global::System.DateTime> _UF1836;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1837
        {
            get
            {
                return _UF1837;
            }
            set
            {
                this.ReportPropertyChanging("UF1837");
                _UF1837 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1837");
            }
        }
        private Nullable<global::System.Int32> _UF1837;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1838
        {
            get
            {
                return _UF1838;
            }
            set
            {
                this.ReportPropertyChanging("UF1838");
                _UF1838 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1838");
            }
        }
        private global::System.String _UF1838;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1839
        {
            get
            {
                return _UF1839;
            }
            set
            {
                this.ReportPropertyChanging("UF1839");
                _UF1839 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1839");
            }
        }
        private global::System.String _UF1839;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1840
        {
            get
            {
                return _UF1840;
            }
            set
            {
                this.ReportPropertyChanging("UF1840");
                _UF1840 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1840");
            }
        }
        private Nullable<global::System.Int64> _UF1840;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1841
        {
            get
            {
                return _UF1841;
            }
            set
            {
                this.ReportPropertyChanging("UF1841");
                _UF1841 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1841");
            }
        }
        private Nullable<global::System.Int64> _UF1841;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1843
        {
            get
            {
                return _UF1843;
            }
            set
            {
                this.ReportPropertyChanging("UF1843");
                _UF1843 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1843");
            }
        }
        private global::System.String _UF1843;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1844
        {
            get
            {
                return _UF1844;
            }
            set
            {
                this.ReportPropertyChanging("UF1844");
                _UF1844 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1844");
            }
        }
        private global::System.String _UF1844;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1849
        {
            get
            {
                return _UF1849;
            }
            set
            {
                this.ReportPropertyChanging("UF1849");
                _UF1849 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1849");
            }
        }
        private global::System.String _UF1849;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1850
        {
            get
            {
                return _UF1850;
            }
            set
            {
                this.ReportPropertyChanging("UF1850");
                _UF1850 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1850");
            }
        }
        private global::System.String _UF1850;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1854
        {
            get
            {
                return _UF1854;
            }
            set
            {
                this.ReportPropertyChanging("UF1854");
                _UF1854 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1854");
            }
        }
        private global::System.String _UF1854;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1855
        {
            get
            {
                return _UF1855;
            }
            set
            {
                this.ReportPropertyChanging("UF1855");
                _UF1855 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1855");
            }
        }
        private global::System.String _UF1855;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1856
        {
            get
            {
                return _UF1856;
            }
            set
            {
                this.ReportPropertyChanging("UF1856");
                _UF1856 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1856");
            }
        }
        private global::System.String _UF1856;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1857
        {
            get
            {
                return _UF1857;
            }
            set
            {
                this.ReportPropertyChanging("UF1857");
                _UF1857 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1857");
            }
        }
        private global::System.String _UF1857;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1860
        {
            get
            {
                return _UF1860;
            }
            set
            {
                this.ReportPropertyChanging("UF1860");
                _UF1860 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1860");
            }
        }
        private global::System.String _UF1860;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1861
        {
            get
            {
                return _UF1861;
            }
            set
            {
                this.ReportPropertyChanging("UF1861");
                _UF1861 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1861");
            }
        }
        private global::System.String _UF1861;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1867
        {
            get
            {
                return _UF1867;
            }
            set
            {
                this.ReportPropertyChanging("UF1867");
                _UF1867 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1867");
            }
        }
        private global::System.String _UF1867;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1914
        {
            get
            {
                return _UF1914;
            }
            set
            {
                this.ReportPropertyChanging("UF1914");
                _UF1914 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1914");
            }
        }
        private Nullable<global::System.Int64> _UF1914;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1915
        {
            get
            {
                return _UF1915;
            }
            set
            {
                this.ReportPropertyChanging("UF1915");
                _UF1915 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1915");
            }
        }
        private Nullable<global::System.Int64> _UF1915;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1919
        {
            get
            {
                return _UF1919;
            }
            set
            {
                this.ReportPropertyChanging("UF1919");
                _UF1919 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1919");
            }
        }
        private Nullable<global::System.DateTime> _UF1919;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1923
        {
            get
            {
                return _UF1923;
            }
            set
            {
                this.ReportPropertyChanging("UF1923");
                _UF1923 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1923");
            }
        }
        private Nullable<global::System.Int64> _UF1923;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1924
        {
            get
            {
                return _UF1924;
            }
            set
            {
                this.ReportPropertyChanging("UF1924");
                _UF1924 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1924");
            }
        }
        private Nullable<global::System.DateTime> _UF1924;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1929
        {
            get
            {
                return _UF1929;
            }
            set
            {
                this.ReportPropertyChanging("UF1929");
                _UF1929 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1929");
            }
        }
        private Nullable<global::System.Int64> _UF1929;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1934
        {
            get
            {
                return _UF1934;
            }
            set
            {
                this.ReportPropertyChanging("UF1934");
                _UF1934 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1934");
            }
        }
        private Nullable<global::System.Int64> _UF1934;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1935
        {
            get
            {
                return _UF1935;
            }
            set
            {
                this.ReportPropertyChanging("UF1935");
                _UF1935 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1935");
            }
        }
        private Nullable<global::System.DateTime> _UF1935;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1936
        {
            get
            {
                return _UF1936;
            }
            set
            {
                this.ReportPropertyChanging("UF1936");
                _UF1936 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1936");
            }
        }
        private Nullable<global::System.Int32> _UF1936;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1951
        {
            get
            {
                return _UF1951;
            }
            set
            {
                this.ReportPropertyChanging("UF1951");
                _UF1951 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1951");
            }
        }
        private Nullable<global::System.Int64> _UF1951;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1952
        {
            get
            {
                return _UF1952;
            }
            set
            {
                this.ReportPropertyChanging("UF1952");
                _UF1952 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1952");
            }
        }
        private Nullable<global::System.DateTime> _UF1952;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1953
        {
            get
            {
                return _UF1953;
            }
            set
            {
                this.ReportPropertyChanging("UF1953");
                _UF1953 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1953");
            }
        }
        private Nullable<global::System.Int32> _UF1953;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1958
        {
            get
            {
                return _UF1958;
            }
            set
            {
                this.ReportPropertyChanging("UF1958");
                _UF1958 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1958");
            }
        }
        private Nullable<global::System.Int64> _UF1958;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1959
        {
            get
            {
                return _UF1959;
            }
            set
            {
                this.ReportPropertyChanging("UF1959");
                _UF1959 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1959");
            }
        }
        private Nullable<global::System.DateTime> _UF1959;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1960
        {
            get
            {
                return _UF1960;
            }
            set
            {
                this.ReportPropertyChanging("UF1960");
                _UF1960 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1960");
            }
        }
        private Nullable<global::System.Int32> _UF1960;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1963
        {
            get
            {
                return _UF1963;
            }
            set
            {
                this.ReportPropertyChanging("UF1963");
                _UF1963 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1963");
            }
        }
        private Nullable<global::System.DateTime> _UF1963;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1964
        {
            get
            {
                return _UF1964;
            }
            set
            {
                this.ReportPropertyChanging("UF1964");
                _UF1964 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1964");
            }
        }
        private Nullable<global::System.Int32> _UF1964;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1982
        {
            get
            {
                return _UF1982;
            }
            set
            {
                this.ReportPropertyChanging("UF1982");
                _UF1982 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1982");
            }
        }
        private Nullable<global::System.Int64> _UF1982;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1983
        {
            get
            {
                return _UF1983;
            }
            set
            {
                this.ReportPropertyChanging("UF1983");
                _UF1983 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1983");
            }
        }
        private Nullable<global::System.Int32> _UF1983;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1991
        {
            get
            {
                return _UF1991;
            }
            set
            {
                this.ReportPropertyChanging("UF1991");
                _UF1991 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1991");
            }
        }
        private Nullable<global::System.Int32> _UF1991;
    
        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFDC_Prod__DC_Pr__7A699017", "DC_Production")]
        public DC_Production DC_Production
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__7A699017", "DC_Production").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__7A699017", "DC_Production").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DC_Production> DC_ProductionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__7A699017", "DC_Production");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DC_Production>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFDC_Prod__DC_Pr__7A699017", "DC_Production", value);
                }
            }
        }

        #endregion
    }
}
