namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable]
    [EdmEntityType(NamespaceName = "TORBETOR.IPDirector.DataAccess.DAExpression", Name = "UFTimeline_2")]
    public partial class UFTimeline_2 : EntityObject
    {
        private const string TimeLineRelationship = "TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFTimelin__Timel__72C86E4F";

        public static UFTimeline_2 CreateUFTimeline_2(int timelineID)
        {
            UFTimeline_2 uFTimeline_2 = new UFTimeline_2();
            uFTimeline_2.TimelineID = timelineID;
            return uFTimeline_2;
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int TimelineID
        {
            get { return _TimelineID; }
            set
            {
                if (_TimelineID != value)
                {
                    ReportPropertyChanging("TimelineID");
                    _TimelineID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("TimelineID");
                }
            }
        }
        private int _TimelineID;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1719
        {
            get { return _UF1719; }
            set
            {
                ReportPropertyChanging("UF1719");
                _UF1719 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1719");
            }
        }
        private string _UF1719;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1720
        {
            get { return _UF1720; }
            set
            {
                ReportPropertyChanging("UF1720");
                _UF1720 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1720");
            }
        }
        private string _UF1720;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1721
        {
            get { return _UF1721; }
            set
            {
                ReportPropertyChanging("UF1721");
                _UF1721 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1721");
            }
        }
        private string _UF1721;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1722
        {
            get { return _UF1722; }
            set
            {
                ReportPropertyChanging("UF1722");
                _UF1722 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1722");
            }
        }
        private string _UF1722;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1723
        {
            get { return _UF1723; }
            set
            {
                ReportPropertyChanging("UF1723");
                _UF1723 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1723");
            }
        }
        private string _UF1723;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1724
        {
            get { return _UF1724; }
            set
            {
                ReportPropertyChanging("UF1724");
                _UF1724 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1724");
            }
        }
        private string _UF1724;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1725
        {
            get { return _UF1725; }
            set
            {
                ReportPropertyChanging("UF1725");
                _UF1725 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1725");
            }
        }
        private string _UF1725;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1726
        {
            get { return _UF1726; }
            set
            {
                ReportPropertyChanging("UF1726");
                _UF1726 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1726");
            }
        }
        private string _UF1726;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1727
        {
            get { return _UF1727; }
            set
            {
                ReportPropertyChanging("UF1727");
                _UF1727 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1727");
            }
        }
        private string _UF1727;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1728
        {
            get { return _UF1728; }
            set
            {
                ReportPropertyChanging("UF1728");
                _UF1728 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1728");
            }
        }
        private string _UF1728;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1732
        {
            get { return _UF1732; }
            set
            {
                ReportPropertyChanging("UF1732");
                _UF1732 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1732");
            }
        }
        private string _UF1732;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1733
        {
            get { return _UF1733; }
            set
            {
                ReportPropertyChanging("UF1733");
                _UF1733 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1733");
            }
        }
        private string _UF1733;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1734
        {
            get { return _UF1734; }
            set
            {
                ReportPropertyChanging("UF1734");
                _UF1734 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1734");
            }
        }
        private string _UF1734;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1738
        {
            get { return _UF1738; }
            set
            {
                ReportPropertyChanging("UF1738");
                _UF1738 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1738");
            }
        }
        private string _UF1738;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1739
        {
            get { return _UF1739; }
            set
            {
                ReportPropertyChanging("UF1739");
                _UF1739 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1739");
            }
        }
        private string _UF1739;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1740
        {
            get { return _UF1740; }
            set
            {
                ReportPropertyChanging("UF1740");
                _UF1740 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1740");
            }
        }
        private string _UF1740;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1742
        {
            get { return _UF1742; }
            set
            {
                ReportPropertyChanging("UF1742");
                _UF1742 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1742");
            }
        }
        private Nullable<long> _UF1742;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1744
        {
            get { return _UF1744; }
            set
            {
                ReportPropertyChanging("UF1744");
                _UF1744 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1744");
            }
        }
        private string _UF1744;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1745
        {
            get { return _UF1745; }
            set
            {
                ReportPropertyChanging("UF1745");
                _UF1745 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1745");
            }
        }
        private string _UF1745;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1746
        {
            get { return _UF1746; }
            set
            {
                ReportPropertyChanging("UF1746");
                _UF1746 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1746");
            }
        }
        private string _UF1746;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1747
        {
            get { return _UF1747; }
            set
            {
                ReportPropertyChanging("UF1747");
                _UF1747 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1747");
            }
        }
        private Nullable<DateTime> _UF1747;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1748
        {
            get { return _UF1748; }
            set
            {
                ReportPropertyChanging("UF1748");
                _UF1748 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1748");
            }
        }
        private Nullable<long> _UF1748;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1749
        {
            get { return _UF1749; }
            set
            {
                ReportPropertyChanging("UF1749");
                _UF1749 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1749");
            }
        }
        private Nullable<int> _UF1749;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1750
        {
            get { return _UF1750; }
            set
            {
                ReportPropertyChanging("UF1750");
                _UF1750 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1750");
            }
        }
        private string _UF1750;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1751
        {
            get { return _UF1751; }
            set
            {
                ReportPropertyChanging("UF1751");
                _UF1751 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1751");
            }
        }
        private string _UF1751;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1752
        {
            get { return _UF1752; }
            set
            {
                ReportPropertyChanging("UF1752");
                _UF1752 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1752");
            }
        }
        private string _UF1752;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1753
        {
            get { return _UF1753; }
            set
            {
                ReportPropertyChanging("UF1753");
                _UF1753 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1753");
            }
        }
        private Nullable<long> _UF1753;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1754
        {
            get { return _UF1754; }
            set
            {
                ReportPropertyChanging("UF1754");
                _UF1754 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1754");
            }
        }
        private Nullable<DateTime> _UF1754;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1755
        {
            get { return _UF1755; }
            set
            {
                ReportPropertyChanging("UF1755");
                _UF1755 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1755");
            }
        }
        private Nullable<int> _UF1755;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1756
        {
            get { return _UF1756; }
            set
            {
                ReportPropertyChanging("UF1756");
                _UF1756 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1756");
            }
        }
        private string _UF1756;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1757
        {
            get { return _UF1757; }
            set
            {
                ReportPropertyChanging("UF1757");
                _UF1757 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1757");
            }
        }
        private Nullable<DateTime> _UF1757;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1758
        {
            get { return _UF1758; }
            set
            {
                ReportPropertyChanging("UF1758");
                _UF1758 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1758");
            }
        }
        private Nullable<int> _UF1758;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1759
        {
            get { return _UF1759; }
            set
            {
                ReportPropertyChanging("UF1759");
                _UF1759 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1759");
            }
        }
        private Nullable<long> _UF1759;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1760
        {
            get { return _UF1760; }
            set
            {
                ReportPropertyChanging("UF1760");
                _UF1760 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1760");
            }
        }
        private string _UF1760;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1761
        {
            get { return _UF1761; }
            set
            {
                ReportPropertyChanging("UF1761");
                _UF1761 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1761");
            }
        }
        private string _UF1761;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1762
        {
            get { return _UF1762; }
            set
            {
                ReportPropertyChanging("UF1762");
                _UF1762 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1762");
            }
        }
        private string _UF1762;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1763
        {
            get { return _UF1763; }
            set
            {
                ReportPropertyChanging("UF1763");
                _UF1763 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1763");
            }
        }
        private string _UF1763;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1764
        {
            get { return _UF1764; }
            set
            {
                ReportPropertyChanging("UF1764");
                _UF1764 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1764");
            }
        }
        private Nullable<DateTime> _UF1764;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1765
        {
            get { return _UF1765; }
            set
            {
                ReportPropertyChanging("UF1765");
                _UF1765 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1765");
            }
        }
        private Nullable<long> _UF1765;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1766
        {
            get { return _UF1766; }
            set
            {
                ReportPropertyChanging("UF1766");
                _UF1766 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1766");
            }
        }
        private Nullable<int> _UF1766;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1767
        {
            get { return _UF1767; }
            set
            {
                ReportPropertyChanging("UF1767");
                _UF1767 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1767");
            }
        }
        private string _UF1767;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1768
        {
            get { return _UF1768; }
            set
            {
                ReportPropertyChanging("UF1768");
                _UF1768 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1768");
            }
        }
        private string _UF1768;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1769
        {
            get { return _UF1769; }
            set
            {
                ReportPropertyChanging("UF1769");
                _UF1769 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1769");
            }
        }
        private string _UF1769;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1770
        {
            get { return _UF1770; }
            set
            {
                ReportPropertyChanging("UF1770");
                _UF1770 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1770");
            }
        }
        private Nullable<long> _UF1770;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1771
        {
            get { return _UF1771; }
            set
            {
                ReportPropertyChanging("UF1771");
                _UF1771 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1771");
            }
        }
        private Nullable<DateTime> _UF1771;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1772
        {
            get { return _UF1772; }
            set
            {
                ReportPropertyChanging("UF1772");
                _UF1772 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1772");
            }
        }
        private Nullable<int> _UF1772;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1773
        {
            get { return _UF1773; }
            set
            {
                ReportPropertyChanging("UF1773");
                _UF1773 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1773");
            }
        }
        private string _UF1773;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1774
        {
            get { return _UF1774; }
            set
            {
                ReportPropertyChanging("UF1774");
                _UF1774 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1774");
            }
        }
        private string _UF1774;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1775
        {
            get { return _UF1775; }
            set
            {
                ReportPropertyChanging("UF1775");
                _UF1775 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1775");
            }
        }
        private string _UF1775;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1776
        {
            get { return _UF1776; }
            set
            {
                ReportPropertyChanging("UF1776");
                _UF1776 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1776");
            }
        }
        private Nullable<DateTime> _UF1776;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1777
        {
            get { return _UF1777; }
            set
            {
                ReportPropertyChanging("UF1777");
                _UF1777 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1777");
            }
        }
        private Nullable<long> _UF1777;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1778
        {
            get { return _UF1778; }
            set
            {
                ReportPropertyChanging("UF1778");
                _UF1778 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1778");
            }
        }
        private Nullable<int> _UF1778;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1779
        {
            get { return _UF1779; }
            set
            {
                ReportPropertyChanging("UF1779");
                _UF1779 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1779");
            }
        }
        private string _UF1779;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1780
        {
            get { return _UF1780; }
            set
            {
                ReportPropertyChanging("UF1780");
                _UF1780 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1780");
            }
        }
        private string _UF1780;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1781
        {
            get { return _UF1781; }
            set
            {
                ReportPropertyChanging("UF1781");
                _UF1781 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1781");
            }
        }
        private string _UF1781;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1782
        {
            get { return _UF1782; }
            set
            {
                ReportPropertyChanging("UF1782");
                _UF1782 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1782");
            }
        }
        private Nullable<long> _UF1782;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1783
        {
            get { return _UF1783; }
            set
            {
                ReportPropertyChanging("UF1783");
                _UF1783 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1783");
            }
        }
        private Nullable<DateTime> _UF1783;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1784
        {
            get { return _UF1784; }
            set
            {
                ReportPropertyChanging("UF1784");
                _UF1784 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1784");
            }
        }
        private Nullable<int> _UF1784;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1785
        {
            get { return _UF1785; }
            set
            {
                ReportPropertyChanging("UF1785");
                _UF1785 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1785");
            }
        }
        private string _UF1785;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1786
        {
            get { return _UF1786; }
            set
            {
                ReportPropertyChanging("UF1786");
                _UF1786 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1786");
            }
        }
        private string _UF1786;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1787
        {
            get { return _UF1787; }
            set
            {
                ReportPropertyChanging("UF1787");
                _UF1787 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1787");
            }
        }
        private string _UF1787;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1788
        {
            get { return _UF1788; }
            set
            {
                ReportPropertyChanging("UF1788");
                _UF1788 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1788");
            }
        }
        private Nullable<DateTime> _UF1788;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1789
        {
            get { return _UF1789; }
            set
            {
                ReportPropertyChanging("UF1789");
                _UF1789 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1789");
            }
        }
        private Nullable<long> _UF1789;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1790
        {
            get { return _UF1790; }
            set
            {
                ReportPropertyChanging("UF1790");
                _UF1790 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1790");
            }
        }
        private Nullable<int> _UF1790;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1791
        {
            get { return _UF1791; }
            set
            {
                ReportPropertyChanging("UF1791");
                _UF1791 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1791");
            }
        }
        private string _UF1791;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1792
        {
            get { return _UF1792; }
            set
            {
                ReportPropertyChanging("UF1792");
                _UF1792 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1792");
            }
        }
        private string _UF1792;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1793
        {
            get { return _UF1793; }
            set
            {
                ReportPropertyChanging("UF1793");
                _UF1793 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1793");
            }
        }
        private string _UF1793;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1794
        {
            get { return _UF1794; }
            set
            {
                ReportPropertyChanging("UF1794");
                _UF1794 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1794");
            }
        }
        private Nullable<DateTime> _UF1794;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1795
        {
            get { return _UF1795; }
            set
            {
                ReportPropertyChanging("UF1795");
                _UF1795 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1795");
            }
        }
        private Nullable<long> _UF1795;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1796
        {
            get { return _UF1796; }
            set
            {
                ReportPropertyChanging("UF1796");
                _UF1796 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1796");
            }
        }
        private Nullable<int> _UF1796;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1797
        {
            get { return _UF1797; }
            set
            {
                ReportPropertyChanging("UF1797");
                _UF1797 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1797");
            }
        }
        private string _UF1797;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1798
        {
            get { return _UF1798; }
            set
            {
                ReportPropertyChanging("UF1798");
                _UF1798 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1798");
            }
        }
        private string _UF1798;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1799
        {
            get { return _UF1799; }
            set
            {
                ReportPropertyChanging("UF1799");
                _UF1799 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1799");
            }
        }
        private string _UF1799;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1800
        {
            get { return _UF1800; }
            set
            {
                ReportPropertyChanging("UF1800");
                _UF1800 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1800");
            }
        }
        private Nullable<int> _UF1800;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1801
        {
            get { return _UF1801; }
            set
            {
                ReportPropertyChanging("UF1801");
                _UF1801 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1801");
            }
        }
        private string _UF1801;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1802
        {
            get { return _UF1802; }
            set
            {
                ReportPropertyChanging("UF1802");
                _UF1802 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1802");
            }
        }
        private Nullable<DateTime> _UF1802;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1803
        {
            get { return _UF1803; }
            set
            {
                ReportPropertyChanging("UF1803");
                _UF1803 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1803");
            }
        }
        private string _UF1803;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1804
        {
            get { return _UF1804; }
            set
            {
                ReportPropertyChanging("UF1804");
                _UF1804 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1804");
            }
        }
        private string _UF1804;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1805
        {
            get { return _UF1805; }
            set
            {
                ReportPropertyChanging("UF1805");
                _UF1805 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1805");
            }
        }
        private string _UF1805;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1806
        {
            get { return _UF1806; }
            set
            {
                ReportPropertyChanging("UF1806");
                _UF1806 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1806");
            }
        }
        private string _UF1806;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1807
        {
            get { return _UF1807; }
            set
            {
                ReportPropertyChanging("UF1807");
                _UF1807 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1807");
            }
        }
        private string _UF1807;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1808
        {
            get { return _UF1808; }
            set
            {
                ReportPropertyChanging("UF1808");
                _UF1808 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1808");
            }
        }
        private string _UF1808;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1809
        {
            get { return _UF1809; }
            set
            {
                ReportPropertyChanging("UF1809");
                _UF1809 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1809");
            }
        }
        private string _UF1809;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1810
        {
            get { return _UF1810; }
            set
            {
                ReportPropertyChanging("UF1810");
                _UF1810 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1810");
            }
        }
        private Nullable<long> _UF1810;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1811
        {
            get { return _UF1811; }
            set
            {
                ReportPropertyChanging("UF1811");
                _UF1811 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1811");
            }
        }
        private string _UF1811;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1812
        {
            get { return _UF1812; }
            set
            {
                ReportPropertyChanging("UF1812");
                _UF1812 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1812");
            }
        }
        private string _UF1812;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1813
        {
            get { return _UF1813; }
            set
            {
                ReportPropertyChanging("UF1813");
                _UF1813 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1813");
            }
        }
        private string _UF1813;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1814
        {
            get { return _UF1814; }
            set
            {
                ReportPropertyChanging("UF1814");
                _UF1814 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1814");
            }
        }
        private string _UF1814;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1815
        {
            get { return _UF1815; }
            set
            {
                ReportPropertyChanging("UF1815");
                _UF1815 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1815");
            }
        }
        private string _UF1815;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1816
        {
            get { return _UF1816; }
            set
            {
                ReportPropertyChanging("UF1816");
                _UF1816 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1816");
            }
        }
        private string _UF1816;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1817
        {
            get { return _UF1817; }
            set
            {
                ReportPropertyChanging("UF1817");
                _UF1817 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1817");
            }
        }
        private string _UF1817;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1818
        {
            get { return _UF1818; }
            set
            {
                ReportPropertyChanging("UF1818");
                _UF1818 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1818");
            }
        }
        private Nullable<DateTime> _UF1818;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1819
        {
            get { return _UF1819; }
            set
            {
                ReportPropertyChanging("UF1819");
                _UF1819 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1819");
            }
        }
        private string _UF1819;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1820
        {
            get { return _UF1820; }
            set
            {
                ReportPropertyChanging("UF1820");
                _UF1820 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1820");
            }
        }
        private string _UF1820;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1821
        {
            get { return _UF1821; }
            set
            {
                ReportPropertyChanging("UF1821");
                _UF1821 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1821");
            }
        }
        private Nullable<DateTime> _UF1821;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1822
        {
            get { return _UF1822; }
            set
            {
                ReportPropertyChanging("UF1822");
                _UF1822 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1822");
            }
        }
        private string _UF1822;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1823
        {
            get { return _UF1823; }
            set
            {
                ReportPropertyChanging("UF1823");
                _UF1823 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1823");
            }
        }
        private string _UF1823;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1824
        {
            get { return _UF1824; }
            set
            {
                ReportPropertyChanging("UF1824");
                _UF1824 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1824");
            }
        }
        private string _UF1824;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1825
        {
            get { return _UF1825; }
            set
            {
                ReportPropertyChanging("UF1825");
                _UF1825 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1825");
            }
        }
        private string _UF1825;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1826
        {
            get { return _UF1826; }
            set
            {
                ReportPropertyChanging("UF1826");
                _UF1826 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1826");
            }
        }
        private Nullable<long> _UF1826;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1827
        {
            get { return _UF1827; }
            set
            {
                ReportPropertyChanging("UF1827");
                _UF1827 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1827");
            }
        }
        private string _UF1827;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1828
        {
            get { return _UF1828; }
            set
            {
                ReportPropertyChanging("UF1828");
                _UF1828 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1828");
            }
        }
        private Nullable<long> _UF1828;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1829
        {
            get { return _UF1829; }
            set
            {
                ReportPropertyChanging("UF1829");
                _UF1829 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1829");
            }
        }
        private Nullable<long> _UF1829;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1830
        {
            get { return _UF1830; }
            set
            {
                ReportPropertyChanging("UF1830");
                _UF1830 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1830");
            }
        }
        private Nullable<DateTime> _UF1830;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1831
        {
            get { return _UF1831; }
            set
            {
                ReportPropertyChanging("UF1831");
                _UF1831 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1831");
            }
        }
        private Nullable<int> _UF1831;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1832
        {
            get { return _UF1832; }
            set
            {
                ReportPropertyChanging("UF1832");
                _UF1832 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1832");
            }
        }
        private string _UF1832;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1834
        {
            get { return _UF1834; }
            set
            {
                ReportPropertyChanging("UF1834");
                _UF1834 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1834");
            }
        }
        private string _UF1834;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1835
        {
            get { return _UF1835; }
            set
            {
                ReportPropertyChanging("UF1835");
                _UF1835 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1835");
            }
        }
        private Nullable<DateTime> _UF1835;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1836
        {
            get { return _UF1836; }
            set
            {
                ReportPropertyChanging("UF1836");
                _UF1836 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1836");
            }
        }
        private Nullable<DateTime> _UF1836;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1837
        {
            get { return _UF1837; }
            set
            {
                ReportPropertyChanging("UF1837");
                _UF1837 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1837");
            }
        }
        private Nullable<int> _UF1837;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1838
        {
            get { return _UF1838; }
            set
            {
                ReportPropertyChanging("UF1838");
                _UF1838 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1838");
            }
        }
        private string _UF1838;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1839
        {
            get { return _UF1839; }
            set
            {
                ReportPropertyChanging("UF1839");
                _UF1839 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1839");
            }
        }
        private string _UF1839;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1840
        {
            get { return _UF1840; }
            set
            {
                ReportPropertyChanging("UF1840");
                _UF1840 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1840");
            }
        }
        private Nullable<long> _UF1840;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1841
        {
            get { return _UF1841; }
            set
            {
                ReportPropertyChanging("UF1841");
                _UF1841 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1841");
            }
        }
        private Nullable<long> _UF1841;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1843
        {
            get { return _UF1843; }
            set
            {
                ReportPropertyChanging("UF1843");
                _UF1843 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1843");
            }
        }
        private string _UF1843;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1844
        {
            get { return _UF1844; }
            set
            {
                ReportPropertyChanging("UF1844");
                _UF1844 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1844");
            }
        }
        private string _UF1844;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1849
        {
            get { return _UF1849; }
            set
            {
                ReportPropertyChanging("UF1849");
                _UF1849 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1849");
            }
        }
        private string _UF1849;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1850
        {
            get { return _UF1850; }
            set
            {
                ReportPropertyChanging("UF1850");
                _UF1850 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1850");
            }
        }
        private string _UF1850;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1854
        {
            get { return _UF1854; }
            set
            {
                ReportPropertyChanging("UF1854");
                _UF1854 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1854");
            }
        }
        private string _UF1854;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1855
        {
            get { return _UF1855; }
            set
            {
                ReportPropertyChanging("UF1855");
                _UF1855 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1855");
            }
        }
        private string _UF1855;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1856
        {
            get { return _UF1856; }
            set
            {
                ReportPropertyChanging("UF1856");
                _UF1856 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1856");
            }
        }
        private string _UF1856;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1857
        {
            get { return _UF1857; }
            set
            {
                ReportPropertyChanging("UF1857");
                _UF1857 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1857");
            }
        }
        private string _UF1857;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1860
        {
            get { return _UF1860; }
            set
            {
                ReportPropertyChanging("UF1860");
                _UF1860 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1860");
            }
        }
        private string _UF1860;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1861
        {
            get { return _UF1861; }
            set
            {
                ReportPropertyChanging("UF1861");
                _UF1861 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1861");
            }
        }
        private string _UF1861;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string UF1867
        {
            get { return _UF1867; }
            set
            {
                ReportPropertyChanging("UF1867");
                _UF1867 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1867");
            }
        }
        private string _UF1867;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1914
        {
            get { return _UF1914; }
            set
            {
                ReportPropertyChanging("UF1914");
                _UF1914 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1914");
            }
        }
        private Nullable<long> _UF1914;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1915
        {
            get { return _UF1915; }
            set
            {
                ReportPropertyChanging("UF1915");
                _UF1915 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1915");
            }
        }
        private Nullable<long> _UF1915;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1919
        {
            get { return _UF1919; }
            set
            {
                ReportPropertyChanging("UF1919");
                _UF1919 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1919");
            }
        }
        private Nullable<DateTime> _UF1919;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1923
        {
            get { return _UF1923; }
            set
            {
                ReportPropertyChanging("UF1923");
                _UF1923 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1923");
            }
        }
        private Nullable<long> _UF1923;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1924
        {
            get { return _UF1924; }
            set
            {
                ReportPropertyChanging("UF1924");
                _UF1924 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1924");
            }
        }
        private Nullable<DateTime> _UF1924;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1929
        {
            get { return _UF1929; }
            set
            {
                ReportPropertyChanging("UF1929");
                _UF1929 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1929");
            }
        }
        private Nullable<long> _UF1929;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1934
        {
            get { return _UF1934; }
            set
            {
                ReportPropertyChanging("UF1934");
                _UF1934 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1934");
            }
        }
        private Nullable<long> _UF1934;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1935
        {
            get { return _UF1935; }
            set
            {
                ReportPropertyChanging("UF1935");
                _UF1935 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1935");
            }
        }
        private Nullable<DateTime> _UF1935;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1936
        {
            get { return _UF1936; }
            set
            {
                ReportPropertyChanging("UF1936");
                _UF1936 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1936");
            }
        }
        private Nullable<int> _UF1936;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1951
        {
            get { return _UF1951; }
            set
            {
                ReportPropertyChanging("UF1951");
                _UF1951 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1951");
            }
        }
        private Nullable<long> _UF1951;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1952
        {
            get { return _UF1952; }
            set
            {
                ReportPropertyChanging("UF1952");
                _UF1952 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1952");
            }
        }
        private Nullable<DateTime> _UF1952;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1953
        {
            get { return _UF1953; }
            set
            {
                ReportPropertyChanging("UF1953");
                _UF1953 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1953");
            }
        }
        private Nullable<int> _UF1953;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1958
        {
            get { return _UF1958; }
            set
            {
                ReportPropertyChanging("UF1958");
                _UF1958 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1958");
            }
        }
        private Nullable<long> _UF1958;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1959
        {
            get { return _UF1959; }
            set
            {
                ReportPropertyChanging("UF1959");
                _UF1959 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1959");
            }
        }
        private Nullable<DateTime> _UF1959;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1960
        {
            get { return _UF1960; }
            set
            {
                ReportPropertyChanging("UF1960");
                _UF1960 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1960");
            }
        }
        private Nullable<int> _UF1960;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<DateTime> UF1963
        {
            get { return _UF1963; }
            set
            {
                ReportPropertyChanging("UF1963");
                _UF1963 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1963");
            }
        }
        private Nullable<DateTime> _UF1963;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1964
        {
            get { return _UF1964; }
            set
            {
                ReportPropertyChanging("UF1964");
                _UF1964 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1964");
            }
        }
        private Nullable<int> _UF1964;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<long> UF1982
        {
            get { return _UF1982; }
            set
            {
                ReportPropertyChanging("UF1982");
                _UF1982 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1982");
            }
        }
        private Nullable<long> _UF1982;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1983
        {
            get { return _UF1983; }
            set
            {
                ReportPropertyChanging("UF1983");
                _UF1983 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1983");
            }
        }
        private Nullable<int> _UF1983;

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> UF1991
        {
            get { return _UF1991; }
            set
            {
                ReportPropertyChanging("UF1991");
                _UF1991 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1991");
            }
        }
        private Nullable<int> _UF1991;

        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFTimelin__Timel__72C86E4F", "TimeLine")]
        public TimeLine TimeLine
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>(TimeLineRelationship, "TimeLine").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>(TimeLineRelationship, "TimeLine").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<TimeLine> TimeLineReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TimeLine>(TimeLineRelationship, "TimeLine");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TimeLine>(TimeLineRelationship, "TimeLine", value);
                }
            }
        }
    }
}
