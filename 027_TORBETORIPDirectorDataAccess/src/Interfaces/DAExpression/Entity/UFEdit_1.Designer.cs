#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFEdit_1")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class UFEdit_1 : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UFEdit_1 object.
        /// </summary>
        /// <param name="editID">Initial value of the EditID property.</param>
        public static UFEdit_1 CreateUFEdit_1(global::System.Int32 editID)
        {
            UFEdit_1 UFEdit_1 = new UFEdit_1();
            UFEdit_1.EditID = editID;
            return UFEdit_1;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EditID
        {
            get
            {
                return _EditID;
            }
            set
            {
                if (_EditID != value)
                {
                    this.ReportPropertyChanging("EditID");
                    _EditID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("EditID");
                }
            }
        }
        private global::System.Int32 _EditID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1588
        {
            get
            {
                return _UF1588;
            }
            set
            {
                this.ReportPropertyChanging("UF1588");
                _UF1588 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1588");
            }
        }
        private global::System.String _UF1588;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1595
        {
            get
            {
                return _UF1595;
            }
            set
            {
                this.ReportPropertyChanging("UF1595");
                _UF1595 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1595");
            }
        }
        private global::System.String _UF1595;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1596
        {
            get
            {
                return _UF1596;
            }
            set
            {
                this.ReportPropertyChanging("UF1596");
                _UF1596 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1596");
            }
        }
        private global::System.String _UF1596;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1597
        {
            get
            {
                return _UF1597;
            }
            set
            {
                this.ReportPropertyChanging("UF1597");
                _UF1597 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1597");
            }
        }
        private global::System.String _UF1597;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1601
        {
            get
            {
                return _UF1601;
            }
            set
            {
                this.ReportPropertyChanging("UF1601");
                _UF1601 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1601");
            }
        }
        private global::System.String _UF1601;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1602
        {
            get
            {
                return _UF1602;
            }
            set
            {
                this.ReportPropertyChanging("UF1602");
                _UF1602 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1602");
            }
        }
        private global::System.String _UF1602;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1603
        {
            get
            {
                return _UF1603;
            }
            set
            {
                this.ReportPropertyChanging("UF1603");
                _UF1603 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1603");
            }
        }
        private global::System.String _UF1603;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1607
        {
            get
            {
                return _UF1607;
            }
            set
            {
                this.ReportPropertyChanging("UF1607");
                _UF1607 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1607");
            }
        }
        private global::System.String _UF1607;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1608
        {
            get
            {
                return _UF1608;
            }
            set
            {
                this.ReportPropertyChanging("UF1608");
                _UF1608 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1608");
            }
        }
        private global::System.String _UF1608;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1609
        {
            get
            {
                return _UF1609;
            }
            set
            {
                this.ReportPropertyChanging("UF1609");
                _UF1609 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1609");
            }
        }
        private global::System.String _UF1609;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1613
        {
            get
            {
                return _UF1613;
            }
            set
            {
                this.ReportPropertyChanging("UF1613");
                _UF1613 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1613");
            }
        }
        private global::System.String _UF1613;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1614
        {
            get
            {
                return _UF1614;
            }
            set
            {
                this.ReportPropertyChanging("UF1614");
                _UF1614 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1614");
            }
        }
        private global::System.String _UF1614;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1615
        {
            get
            {
                return _UF1615;
            }
            set
            {
                this.ReportPropertyChanging("UF1615");
                _UF1615 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1615");
            }
        }
        private global::System.String _UF1615;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1619
        {
            get
            {
                return _UF1619;
            }
            set
            {
                this.ReportPropertyChanging("UF1619");
                _UF1619 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1619");
            }
        }
        private global::System.String _UF1619;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1620
        {
            get
            {
                return _UF1620;
            }
            set
            {
                this.ReportPropertyChanging("UF1620");
                _UF1620 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1620");
            }
        }
        private global::System.String _UF1620;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1621
        {
            get
            {
                return _UF1621;
            }
            set
            {
                this.ReportPropertyChanging("UF1621");
                _UF1621 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1621");
            }
        }
        private global::System.String _UF1621;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1622
        {
            get
            {
                return _UF1622;
            }
            set
            {
                this.ReportPropertyChanging("UF1622");
                _UF1622 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1622");
            }
        }
        private global::System.String _UF1622;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1624
        {
            get
            {
                return _UF1624;
            }
            set
            {
                this.ReportPropertyChanging("UF1624");
                _UF1624 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1624");
            }
        }
        private global::System.String _UF1624;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1625
        {
            get
            {
                return _UF1625;
            }
            set
            {
                this.ReportPropertyChanging("UF1625");
                _UF1625 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1625");
            }
        }
        private global::System.String _UF1625;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1626
        {
            get
            {
                return _UF1626;
            }
            set
            {
                this.ReportPropertyChanging("UF1626");
                _UF1626 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1626");
            }
        }
        private global::System.String _UF1626;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1627
        {
            get
            {
                return _UF1627;
            }
            set
            {
                this.ReportPropertyChanging("UF1627");
                _UF1627 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1627");
            }
        }
        private global::System.String _UF1627;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1628
        {
            get
            {
                return _UF1628;
            }
            set
            {
                this.ReportPropertyChanging("UF1628");
                _UF1628 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1628");
            }
        }
        private global::System.String _UF1628;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1629
        {
            get
            {
                return _UF1629;
            }
            set
            {
                this.ReportPropertyChanging("UF1629");
                _UF1629 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1629");
            }
        }
        private global::System.String _UF1629;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1631
        {
            get
            {
                return _UF1631;
            }
            set
            {
                this.ReportPropertyChanging("UF1631");
                _UF1631 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1631");
            }
        }
        private global::System.String _UF1631;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1632
        {
            get
            {
                return _UF1632;
            }
            set
            {
                this.ReportPropertyChanging("UF1632");
                _UF1632 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1632");
            }
        }
        private global::System.String _UF1632;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1633
        {
            get
            {
                return _UF1633;
            }
            set
            {
                this.ReportPropertyChanging("UF1633");
                _UF1633 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1633");
            }
        }
        private global::System.String _UF1633;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1634
        {
            get
            {
                return _UF1634;
            }
            set
            {
                this.ReportPropertyChanging("UF1634");
                _UF1634 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1634");
            }
        }
        private global::System.String _UF1634;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1635
        {
            get
            {
                return _UF1635;
            }
            set
            {
                this.ReportPropertyChanging("UF1635");
                _UF1635 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1635");
            }
        }
        private global::System.String _UF1635;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1636
        {
            get
            {
                return _UF1636;
            }
            set
            {
                this.ReportPropertyChanging("UF1636");
                _UF1636 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1636");
            }
        }
        private global::System.String _UF1636;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1637
        {
            get
            {
                return _UF1637;
            }
            set
            {
                this.ReportPropertyChanging("UF1637");
                _UF1637 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1637");
            }
        }
        private global::System.String _UF1637;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1638
        {
            get
            {
                return _UF1638;
            }
            set
            {
                this.ReportPropertyChanging("UF1638");
                _UF1638 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1638");
            }
        }
        private global::System.String _UF1638;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1639
        {
            get
            {
                return _UF1639;
            }
            set
            {
                this.ReportPropertyChanging("UF1639");
                _UF1639 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1639");
            }
        }
        private global::System.String _UF1639;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1640
        {
            get
            {
                return _UF1640;
            }
            set
            {
                this.ReportPropertyChanging("UF1640");
                _UF1640 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1640");
            }
        }
        private global::System.String _UF1640;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1641
        {
            get
            {
                return _UF1641;
            }
            set
            {
                this.ReportPropertyChanging("UF1641");
                _UF1641 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1641");
            }
        }
        private global::System.String _UF1641;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1642
        {
            get
            {
                return _UF1642;
            }
            set
            {
                this.ReportPropertyChanging("UF1642");
                _UF1642 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1642");
            }
        }
        private Nullable<global::System.Int64> _UF1642;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1643
        {
            get
            {
                return _UF1643;
            }
            set
            {
                this.ReportPropertyChanging("UF1643");
                _UF1643 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1643");
            }
        }
        private global::System.String _UF1643;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1644
        {
            get
            {
                return _UF1644;
            }
            set
            {
                this.ReportPropertyChanging("UF1644");
                _UF1644 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1644");
            }
        }
        private Nullable<global::System.DateTime> _UF1644;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1645
        {
            get
            {
                return _UF1645;
            }
            set
            {
                this.ReportPropertyChanging("UF1645");
                _UF1645 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1645");
            }
        }
        private Nullable<global::System.Int32> _UF1645;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1646
        {
            get
            {
                return _UF1646;
            }
            set
            {
                this.ReportPropertyChanging("UF1646");
                _UF1646 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1646");
            }
        }
        private global::System.String _UF1646;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1647
        {
            get
            {
                return _UF1647;
            }
            set
            {
                this.ReportPropertyChanging("UF1647");
                _UF1647 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1647");
            }
        }
        private global::System.String _UF1647;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1648
        {
            get
            {
                return _UF1648;
            }
            set
            {
                this.ReportPropertyChanging("UF1648");
                _UF1648 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1648");
            }
        }
        private Nullable<global::System.Int64> _UF1648;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1649
        {
            get
            {
                return _UF1649;
            }
            set
            {
                this.ReportPropertyChanging("UF1649");
                _UF1649 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1649");
            }
        }
        private Nullable<global::System.DateTime> _UF1649;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1650
        {
            get
            {
                return _UF1650;
            }
            set
            {
                this.ReportPropertyChanging("UF1650");
                _UF1650 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1650");
            }
        }
        private Nullable<global::System.Int32> _UF1650;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1651
        {
            get
            {
                return _UF1651;
            }
            set
            {
                this.ReportPropertyChanging("UF1651");
                _UF1651 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1651");
            }
        }
        private global::System.String _UF1651;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1652
        {
            get
            {
                return _UF1652;
            }
            set
            {
                this.ReportPropertyChanging("UF1652");
                _UF1652 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1652");
            }
        }
        private global::System.String _UF1652;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1653
        {
            get
            {
                return _UF1653;
            }
            set
            {
                this.ReportPropertyChanging("UF1653");
                _UF1653 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1653");
            }
        }
        private global::System.String _UF1653;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1654
        {
            get
            {
                return _UF1654;
            }
            set
            {
                this.ReportPropertyChanging("UF1654");
                _UF1654 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1654");
            }
        }
        private global::System.String _UF1654;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1655
        {
            get
            {
                return _UF1655;
            }
            set
            {
                this.ReportPropertyChanging("UF1655");
                _UF1655 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1655");
            }
        }
        private global::System.String _UF1655;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1656
        {
            get
            {
                return _UF1656;
            }
            set
            {
                this.ReportPropertyChanging("UF1656");
                _UF1656 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1656");
            }
        }
        private Nullable<global::System.Int64> _UF1656;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1657
        {
            get
            {
                return _UF1657;
            }
            set
            {
                this.ReportPropertyChanging("UF1657");
                _UF1657 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1657");
            }
        }
        private Nullable<global::System.DateTime> _UF1657;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1658
        {
            get
            {
                return _UF1658;
            }
            set
            {
                this.ReportPropertyChanging("UF1658");
                _UF1658 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1658");
            }
        }
        private Nullable<global::System.Int32> _UF1658;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1659
        {
            get
            {
                return _UF1659;
            }
            set
            {
                this.ReportPropertyChanging("UF1659");
                _UF1659 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1659");
            }
        }
        private global::System.String _UF1659;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1660
        {
            get
            {
                return _UF1660;
            }
            set
            {
                this.ReportPropertyChanging("UF1660");
                _UF1660 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1660");
            }
        }
        private global::System.String _UF1660;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1661
        {
            get
            {
                return _UF1661;
            }
            set
            {
                this.ReportPropertyChanging("UF1661");
                _UF1661 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1661");
            }
        }
        private global::System.String _UF1661;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1662
        {
            get
            {
                return _UF1662;
            }
            set
            {
                this.ReportPropertyChanging("UF1662");
                _UF1662 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1662");
            }
        }
        private Nullable<global::System.Int64> _UF1662;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1663
        {
            get
            {
                return _UF1663;
            }
            set
            {
                this.ReportPropertyChanging("UF1663");
                _UF1663 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1663");
            }
        }
        private global::System.String _UF1663;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1664
        {
            get
            {
                return _UF1664;
            }
            set
            {
                this.ReportPropertyChanging("UF1664");
                _UF1664 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1664");
            }
        }
        private global::System.String _UF1664;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1665
        {
            get
            {
                return _UF1665;
            }
            set
            {
                this.ReportPropertyChanging("UF1665");
                _UF1665 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1665");
            }
        }
        private global::System.String _UF1665;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1666
        {
            get
            {
                return _UF1666;
            }
            set
            {
                this.ReportPropertyChanging("UF1666");
                _UF1666 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1666");
            }
        }
        private global::System.String _UF1666;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1667
        {
            get
            {
                return _UF1667;
            }
            set
            {
                this.ReportPropertyChanging("UF1667");
                _UF1667 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1667");
            }
        }
        private global::System.String _UF1667;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1668
        {
            get
            {
                return _UF1668;
            }
            set
            {
                this.ReportPropertyChanging("UF1668");
                _UF1668 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1668");
            }
        }
        private global::System.String _UF1668;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1669
        {
            get
            {
                return _UF1669;
            }
            set
            {
                this.ReportPropertyChanging("UF1669");
                _UF1669 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1669");
            }
        }
        private global::System.String _UF1669;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1670
        {
            get
            {
                return _UF1670;
            }
            set
            {
                this.ReportPropertyChanging("UF1670");
                _UF1670 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1670");
            }
        }
        private global::System.String _UF1670;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1671
        {
            get
            {
                return _UF1671;
            }
            set
            {
                this.ReportPropertyChanging("UF1671");
                _UF1671 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1671");
            }
        }
        private global::System.String _UF1671;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1672
        {
            get
            {
                return _UF1672;
            }
            set
            {
                this.ReportPropertyChanging("UF1672");
                _UF1672 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1672");
            }
        }
        private Nullable<global::System.Int64> _UF1672;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1673
        {
            get
            {
                return _UF1673;
            }
            set
            {
                this.ReportPropertyChanging("UF1673");
                _UF1673 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1673");
            }
        }
        private global::System.String _UF1673;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1674
        {
            get
            {
                return _UF1674;
            }
            set
            {
                this.ReportPropertyChanging("UF1674");
                _UF1674 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1674");
            }
        }
        private global::System.String _UF1674;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1675
        {
            get
            {
                return _UF1675;
            }
            set
            {
                this.ReportPropertyChanging("UF1675");
                _UF1675 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1675");
            }
        }
        private global::System.String _UF1675;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1676
        {
            get
            {
                return _UF1676;
            }
            set
            {
                this.ReportPropertyChanging("UF1676");
                _UF1676 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1676");
            }
        }
        private global::System.String _UF1676;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1677
        {
            get
            {
                return _UF1677;
            }
            set
            {
                this.ReportPropertyChanging("UF1677");
                _UF1677 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1677");
            }
        }
        private global::System.String _UF1677;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1678
        {
            get
            {
                return _UF1678;
            }
            set
            {
                this.ReportPropertyChanging("UF1678");
                _UF1678 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1678");
            }
        }
        private global::System.String _UF1678;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1679
        {
            get
            {
                return _UF1679;
            }
            set
            {
                this.ReportPropertyChanging("UF1679");
                _UF1679 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1679");
            }
        }
        private global::System.String _UF1679;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1680
        {
            get
            {
                return _UF1680;
            }
            set
            {
                this.ReportPropertyChanging("UF1680");
                _UF1680 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1680");
            }
        }
        private global::System.String _UF1680;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1681
        {
            get
            {
                return _UF1681;
            }
            set
            {
                this.ReportPropertyChanging("UF1681");
                _UF1681 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1681");
            }
        }
        private global::System.String _UF1681;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1682
        {
            get
            {
                return _UF1682;
            }
            set
            {
                this.ReportPropertyChanging("UF1682");
                _UF1682 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1682");
            }
        }
        private global::System.String _UF1682;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1683
        {
            get
            {
                return _UF1683;
            }
            set
            {
                this.ReportPropertyChanging("UF1683");
                _UF1683 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1683");
            }
        }
        private Nullable<global::System.DateTime> _UF1683;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1684
        {
            get
            {
                return _UF1684;
            }
            set
            {
                this.ReportPropertyChanging("UF1684");
                _UF1684 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1684");
            }
        }
        private Nullable<global::System.Int64> _UF1684;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1685
        {
            get
            {
                return _UF1685;
            }
            set
            {
                this.ReportPropertyChanging("UF1685");
                _UF1685 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1685");
            }
        }
        private global::System.String _UF1685;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1686
        {
            get
            {
                return _UF1686;
            }
            set
            {
                this.ReportPropertyChanging("UF1686");
                _UF1686 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1686");
            }
        }
        private global::System.String _UF1686;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1687
        {
            get
            {
                return _UF1687;
            }
            set
            {
                this.ReportPropertyChanging("UF1687");
                _UF1687 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1687");
            }
        }
        private global::System.String _UF1687;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1688
        {
            get
            {
                return _UF1688;
            }
            set
            {
                this.ReportPropertyChanging("UF1688");
                _UF1688 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1688");
            }
        }
        private global::System.String _UF1688;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1689
        {
            get
            {
                return _UF1689;
            }
            set
            {
                this.ReportPropertyChanging("UF1689");
                _UF1689 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1689");
            }
        }
        private Nullable<global::System.DateTime> _UF1689;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1690
        {
            get
            {
                return _UF1690;
            }
            set
            {
                this.ReportPropertyChanging("UF1690");
                _UF1690 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1690");
            }
        }
        private Nullable<global::System.Int64> _UF1690;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1691
        {
            get
            {
                return _UF1691;
            }
            set
            {
                this.ReportPropertyChanging("UF1691");
                _UF1691 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1691");
            }
        }
        private Nullable<global::System.Int32> _UF1691;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1692
        {
            get
            {
                return _UF1692;
            }
            set
            {
                this.ReportPropertyChanging("UF1692");
                _UF1692 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1692");
            }
        }
        private global::System.String _UF1692;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1693
        {
            get
            {
                return _UF1693;
            }
            set
            {
                this.ReportPropertyChanging("UF1693");
                _UF1693 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1693");
            }
        }
        private global::System.String _UF1693;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1694
        {
            get
            {
                return _UF1694;
            }
            set
            {
                this.ReportPropertyChanging("UF1694");
                _UF1694 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1694");
            }
        }
        private global::System.String _UF1694;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1695
        {
            get
            {
                return _UF1695;
            }
            set
            {
                this.ReportPropertyChanging("UF1695");
                _UF1695 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1695");
            }
        }
        private Nullable<global::System.Int64> _UF1695;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1696
        {
            get
            {
                return _UF1696;
            }
            set
            {
                this.ReportPropertyChanging("UF1696");
                _UF1696 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1696");
            }
        }
        private Nullable<global::System.DateTime> _UF1696;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1697
        {
            get
            {
                return _UF1697;
            }
            set
            {
                this.ReportPropertyChanging("UF1697");
                _UF1697 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1697");
            }
        }
        private Nullable<global::System.Int32> _UF1697;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1698
        {
            get
            {
                return _UF1698;
            }
            set
            {
                this.ReportPropertyChanging("UF1698");
                _UF1698 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1698");
            }
        }
        private global::System.String _UF1698;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1699
        {
            get
            {
                return _UF1699;
            }
            set
            {
                this.ReportPropertyChanging("UF1699");
                _UF1699 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1699");
            }
        }
        private global::System.String _UF1699;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1700
        {
            get
            {
                return _UF1700;
            }
            set
            {
                this.ReportPropertyChanging("UF1700");
                _UF1700 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1700");
            }
        }
        private global::System.String _UF1700;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1701
        {
            get
            {
                return _UF1701;
            }
            set
            {
                this.ReportPropertyChanging("UF1701");
                _UF1701 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1701");
            }
        }
        private global::System.String _UF1701;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1702
        {
            get
            {
                return _UF1702;
            }
            set
            {
                this.ReportPropertyChanging("UF1702");
                _UF1702 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1702");
            }
        }
        private global::System.String _UF1702;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1703
        {
            get
            {
                return _UF1703;
            }
            set
            {
                this.ReportPropertyChanging("UF1703");
                _UF1703 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1703");
            }
        }
        private global::System.String _UF1703;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1704
        {
            get
            {
                return _UF1704;
            }
            set
            {
                this.ReportPropertyChanging("UF1704");
                _UF1704 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1704");
            }
        }
        private global::System.String _UF1704;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1705
        {
            get
            {
                return _UF1705;
            }
            set
            {
                this.ReportPropertyChanging("UF1705");
                _UF1705 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1705");
            }
        }
        private global::System.String _UF1705;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1706
        {
            get
            {
                return _UF1706;
            }
            set
            {
                this.ReportPropertyChanging("UF1706");
                _UF1706 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1706");
            }
        }
        private global::System.String _UF1706;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1707
        {
            get
            {
                return _UF1707;
            }
            set
            {
                this.ReportPropertyChanging("UF1707");
                _UF1707 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1707");
            }
        }
        private global::System.String _UF1707;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1708
        {
            get
            {
                return _UF1708;
            }
            set
            {
                this.ReportPropertyChanging("UF1708");
                _UF1708 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1708");
            }
        }
        private global::System.String _UF1708;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1710
        {
            get
            {
                return _UF1710;
            }
            set
            {
                this.ReportPropertyChanging("UF1710");
                _UF1710 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1710");
            }
        }
        private global::System.String _UF1710;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1711
        {
            get
            {
                return _UF1711;
            }
            set
            {
                this.ReportPropertyChanging("UF1711");
                _UF1711 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1711");
            }
        }
        private global::System.String _UF1711;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1712
        {
            get
            {
                return _UF1712;
            }
            set
            {
                this.ReportPropertyChanging("UF1712");
                _UF1712 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1712");
            }
        }
        private global::System.String _UF1712;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1713
        {
            get
            {
                return _UF1713;
            }
            set
            {
                this.ReportPropertyChanging("UF1713");
                _UF1713 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1713");
            }
        }
        private global::System.String _UF1713;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1714
        {
            get
            {
                return _UF1714;
            }
            set
            {
                this.ReportPropertyChanging("UF1714");
                _UF1714 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1714");
            }
        }
        private global::System.String _UF1714;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1715
        {
            get
            {
                return _UF1715;
            }
            set
            {
                this.ReportPropertyChanging("UF1715");
                _UF1715 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1715");
            }
        }
        private global::System.String _UF1715;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1716
        {
            get
            {
                return _UF1716;
            }
            set
            {
                this.ReportPropertyChanging("UF1716");
                _UF1716 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1716");
            }
        }
        private global::System.String _UF1716;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1717
        {
            get
            {
                return _UF1717;
            }
            set
            {
                this.ReportPropertyChanging("UF1717");
                _UF1717 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1717");
            }
        }
        private global::System.String _UF1717;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1718
        {
            get
            {
                return _UF1718;
            }
            set
            {
                this.ReportPropertyChanging("UF1718");
                _UF1718 = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("UF1718");
            }
        }
        private global::System.String _UF1718;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1729
        {
            get
            {
                return _UF1729;
            }
            set
            {
                this.ReportPropertyChanging("UF1729");
                _UF1729 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1729");
            }
        }
        private Nullable<global::System.DateTime> _UF1729;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1730
        {
            get
            {
                return _UF1730;
            }
            set
            {
                this.ReportPropertyChanging("UF1730");
                _UF1730 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1730");
            }
        }
        private Nullable<global::System.Int64> _UF1730;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1731
        {
            get
            {
                return _UF1731;
            }
            set
            {
                this.ReportPropertyChanging("UF1731");
                _UF1731 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1731");
            }
        }
        private Nullable<global::System.Int32> _UF1731;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1735
        {
            get
            {
                return _UF1735;
            }
            set
            {
                this.ReportPropertyChanging("UF1735");
                _UF1735 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1735");
            }
        }
        private Nullable<global::System.Int64> _UF1735;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1736
        {
            get
            {
                return _UF1736;
            }
            set
            {
                this.ReportPropertyChanging("UF1736");
                _UF1736 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1736");
            }
        }
        private Nullable<global::System.DateTime> _UF1736;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1737
        {
            get
            {
                return _UF1737;
            }
            set
            {
                this.ReportPropertyChanging("UF1737");
                _UF1737 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1737");
            }
        }
        private Nullable<global::System.Int32> _UF1737;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1741
        {
            get
            {
                return _UF1741;
            }
            set
            {
                this.ReportPropertyChanging("UF1741");
                _UF1741 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1741");
            }
        }
        private Nullable<global::System.DateTime> _UF1741;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1743
        {
            get
            {
                return _UF1743;
            }
            set
            {
                this.ReportPropertyChanging("UF1743");
                _UF1743 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1743");
            }
        }
        private Nullable<global::System.Int32> _UF1743;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1842
        {
            get
            {
                return _UF1842;
            }
            set
            {
                this.ReportPropertyChanging("UF1842");
                _UF1842 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1842");
            }
        }
        private Nullable<global::System.Int64> _UF1842;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1845
        {
            get
            {
                return _UF1845;
            }
            set
            {
                this.ReportPropertyChanging("UF1845");
                _UF1845 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1845");
            }
        }
        private Nullable<global::System.Int64> _UF1845;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1846
        {
            get
            {
                return _UF1846;
            }
            set
            {
                this.ReportPropertyChanging("UF1846");
                _UF1846 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1846");
            }
        }
        private Nullable<global::System.Int32> _UF1846;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1847
        {
            get
            {
                return _UF1847;
            }
            set
            {
                this.ReportPropertyChanging("UF1847");
                _UF1847 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1847");
            }
        }
        private Nullable<global::System.DateTime> _UF1847;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1848
        {
            get
            {
                return _UF1848;
            }
            set
            {
                this.ReportPropertyChanging("UF1848");
                _UF1848 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1848");
            }
        }
        private Nullable<global::System.Int64> _UF1848;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1851
        {
            get
            {
                return _UF1851;
            }
            set
            {
                this.ReportPropertyChanging("UF1851");
                _UF1851 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1851");
            }
        }
        private Nullable<global::System.Int64> _UF1851;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1852
        {
            get
            {
                return _UF1852;
            }
            set
            {
                this.ReportPropertyChanging("UF1852");
                _UF1852 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1852");
            }
        }
        private Nullable<global::System.DateTime> _UF1852;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1853
        {
            get
            {
                return _UF1853;
            }
            set
            {
                this.ReportPropertyChanging("UF1853");
                _UF1853 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1853");
            }
        }
        private Nullable<global::System.Int64> _UF1853;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1858
        {
            get
            {
                return _UF1858;
            }
            set
            {
                this.ReportPropertyChanging("UF1858");
                _UF1858 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1858");
            }
        }
        private Nullable<global::System.Int32> _UF1858;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1859
        {
            get
            {
                return _UF1859;
            }
            set
            {
                this.ReportPropertyChanging("UF1859");
                _UF1859 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1859");
            }
        }
        private Nullable<global::System.DateTime> _UF1859;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1864
        {
            get
            {
                return _UF1864;
            }
            set
            {
                this.ReportPropertyChanging("UF1864");
                _UF1864 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1864");
            }
        }
        private Nullable<global::System.Int64> _UF1864;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1865
        {
            get
            {
                return _UF1865;
            }
            set
            {
                this.ReportPropertyChanging("UF1865");
                _UF1865 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1865");
            }
        }
        private Nullable<global::System.DateTime> _UF1865;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1866
        {
            get
            {
                return _UF1866;
            }
            set
            {
                this.ReportPropertyChanging("UF1866");
                _UF1866 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1866");
            }
        }
        private Nullable<global::System.Int32> _UF1866;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1877
        {
            get
            {
                return _UF1877;
            }
            set
            {
                this.ReportPropertyChanging("UF1877");
                _UF1877 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1877");
            }
        }
        private Nullable<global::System.DateTime> _UF1877;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1893
        {
            get
            {
                return _UF1893;
            }
            set
            {
                this.ReportPropertyChanging("UF1893");
                _UF1893 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1893");
            }
        }
        private Nullable<global::System.DateTime> _UF1893;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1906
        {
            get
            {
                return _UF1906;
            }
            set
            {
                this.ReportPropertyChanging("UF1906");
                _UF1906 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1906");
            }
        }
        private Nullable<global::System.Int64> _UF1906;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1913
        {
            get
            {
                return _UF1913;
            }
            set
            {
                this.ReportPropertyChanging("UF1913");
                _UF1913 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1913");
            }
        }
        private Nullable<global::System.DateTime> _UF1913;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1925
        {
            get
            {
                return _UF1925;
            }
            set
            {
                this.ReportPropertyChanging("UF1925");
                _UF1925 = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UF1925");
            }
        }
        private Nullable<global::System.Int32> _UF1925;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFEdit_1__EditID__3BE24DB9", "Edit")]
        public Edit Edit
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_1__EditID__3BE24DB9", "Edit").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_1__EditID__3BE24DB9", "Edit").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Edit> EditReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_1__EditID__3BE24DB9", "Edit");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Edit>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFEdit_1__EditID__3BE24DB9", "Edit", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}

#pragma warning restore 1591
