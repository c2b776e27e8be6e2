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
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="UFLogsheet_0")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class UFLogsheet_0 : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new UFLogsheet_0 object.
        /// </summary>
        /// <param name="logsheetID">Initial value of the LogsheetID property.</param>
        public static UFLogsheet_0 CreateUFLogsheet_0(int logsheetID)
        {
            UFLogsheet_0 uFLogsheet_0 = new UFLogsheet_0();
            uFLogsheet_0.LogsheetID = logsheetID;
            return uFLogsheet_0;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int LogsheetID
        {
            get
            {
                return _LogsheetID;
            }
            set
            {
                if (_LogsheetID != value)
                {
                    OnLogsheetIDChanging(value);
                    ReportPropertyChanging("LogsheetID");
                    _LogsheetID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LogsheetID");
                    OnLogsheetIDChanged();
                }
            }
        }
        private int _LogsheetID;
        partial void OnLogsheetIDChanging(global::System.Int32 value);
        partial void OnLogsheetIDChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1522
        {
            get
            {
                return _UF1522;
            }
            set
            {
                OnUF1522Changing(value);
                ReportPropertyChanging("UF1522");
                _UF1522 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1522");
                OnUF1522Changed();
            }
        }
        private global::System.String _UF1522;
        partial void OnUF1522Changing(global::System.String value);
        partial void OnUF1522Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1523
        {
            get
            {
                return _UF1523;
            }
            set
            {
                OnUF1523Changing(value);
                ReportPropertyChanging("UF1523");
                _UF1523 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1523");
                OnUF1523Changed();
            }
        }
        private global::System.String _UF1523;
        partial void OnUF1523Changing(global::System.String value);
        partial void OnUF1523Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1524
        {
            get
            {
                return _UF1524;
            }
            set
            {
                OnUF1524Changing(value);
                ReportPropertyChanging("UF1524");
                _UF1524 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1524");
                OnUF1524Changed();
            }
        }
        private global::System.String _UF1524;
        partial void OnUF1524Changing(global::System.String value);
        partial void OnUF1524Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1525
        {
            get
            {
                return _UF1525;
            }
            set
            {
                OnUF1525Changing(value);
                ReportPropertyChanging("UF1525");
                _UF1525 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1525");
                OnUF1525Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1525;
        partial void OnUF1525Changing(Nullable<global::System.Int64> value);
        partial void OnUF1525Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1526
        {
            get
            {
                return _UF1526;
            }
            set
            {
                OnUF1526Changing(value);
                ReportPropertyChanging("UF1526");
                _UF1526 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1526");
                OnUF1526Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1526;
        partial void OnUF1526Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1526Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1527
        {
            get
            {
                return _UF1527;
            }
            set
            {
                OnUF1527Changing(value);
                ReportPropertyChanging("UF1527");
                _UF1527 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1527");
                OnUF1527Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1527;
        partial void OnUF1527Changing(Nullable<global::System.Int32> value);
        partial void OnUF1527Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1528
        {
            get
            {
                return _UF1528;
            }
            set
            {
                OnUF1528Changing(value);
                ReportPropertyChanging("UF1528");
                _UF1528 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1528");
                OnUF1528Changed();
            }
        }
        private global::System.String _UF1528;
        partial void OnUF1528Changing(global::System.String value);
        partial void OnUF1528Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1529
        {
            get
            {
                return _UF1529;
            }
            set
            {
                OnUF1529Changing(value);
                ReportPropertyChanging("UF1529");
                _UF1529 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1529");
                OnUF1529Changed();
            }
        }
        private global::System.String _UF1529;
        partial void OnUF1529Changing(global::System.String value);
        partial void OnUF1529Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1530
        {
            get
            {
                return _UF1530;
            }
            set
            {
                OnUF1530Changing(value);
                ReportPropertyChanging("UF1530");
                _UF1530 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1530");
                OnUF1530Changed();
            }
        }
        private global::System.String _UF1530;
        partial void OnUF1530Changing(global::System.String value);
        partial void OnUF1530Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1531
        {
            get
            {
                return _UF1531;
            }
            set
            {
                OnUF1531Changing(value);
                ReportPropertyChanging("UF1531");
                _UF1531 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1531");
                OnUF1531Changed();
            }
        }
        private global::System.String _UF1531;
        partial void OnUF1531Changing(global::System.String value);
        partial void OnUF1531Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1532
        {
            get
            {
                return _UF1532;
            }
            set
            {
                OnUF1532Changing(value);
                ReportPropertyChanging("UF1532");
                _UF1532 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1532");
                OnUF1532Changed();
            }
        }
        private global::System.String _UF1532;
        partial void OnUF1532Changing(global::System.String value);
        partial void OnUF1532Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1533
        {
            get
            {
                return _UF1533;
            }
            set
            {
                OnUF1533Changing(value);
                ReportPropertyChanging("UF1533");
                _UF1533 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1533");
                OnUF1533Changed();
            }
        }
        private global::System.String _UF1533;
        partial void OnUF1533Changing(global::System.String value);
        partial void OnUF1533Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1534
        {
            get
            {
                return _UF1534;
            }
            set
            {
                OnUF1534Changing(value);
                ReportPropertyChanging("UF1534");
                _UF1534 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1534");
                OnUF1534Changed();
            }
        }
        private global::System.String _UF1534;
        partial void OnUF1534Changing(global::System.String value);
        partial void OnUF1534Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1535
        {
            get
            {
                return _UF1535;
            }
            set
            {
                OnUF1535Changing(value);
                ReportPropertyChanging("UF1535");
                _UF1535 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1535");
                OnUF1535Changed();
            }
        }
        private global::System.String _UF1535;
        partial void OnUF1535Changing(global::System.String value);
        partial void OnUF1535Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1536
        {
            get
            {
                return _UF1536;
            }
            set
            {
                OnUF1536Changing(value);
                ReportPropertyChanging("UF1536");
                _UF1536 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1536");
                OnUF1536Changed();
            }
        }
        private global::System.String _UF1536;
        partial void OnUF1536Changing(global::System.String value);
        partial void OnUF1536Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1537
        {
            get
            {
                return _UF1537;
            }
            set
            {
                OnUF1537Changing(value);
                ReportPropertyChanging("UF1537");
                _UF1537 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1537");
                OnUF1537Changed();
            }
        }
        private global::System.String _UF1537;
        partial void OnUF1537Changing(global::System.String value);
        partial void OnUF1537Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1538
        {
            get
            {
                return _UF1538;
            }
            set
            {
                OnUF1538Changing(value);
                ReportPropertyChanging("UF1538");
                _UF1538 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1538");
                OnUF1538Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1538;
        partial void OnUF1538Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1538Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1539
        {
            get
            {
                return _UF1539;
            }
            set
            {
                OnUF1539Changing(value);
                ReportPropertyChanging("UF1539");
                _UF1539 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1539");
                OnUF1539Changed();
            }
        }
        private global::System.String _UF1539;
        partial void OnUF1539Changing(global::System.String value);
        partial void OnUF1539Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1540
        {
            get
            {
                return _UF1540;
            }
            set
            {
                OnUF1540Changing(value);
                ReportPropertyChanging("UF1540");
                _UF1540 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1540");
                OnUF1540Changed();
            }
        }
        private global::System.String _UF1540;
        partial void OnUF1540Changing(global::System.String value);
        partial void OnUF1540Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1541
        {
            get
            {
                return _UF1541;
            }
            set
            {
                OnUF1541Changing(value);
                ReportPropertyChanging("UF1541");
                _UF1541 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1541");
                OnUF1541Changed();
            }
        }
        private global::System.String _UF1541;
        partial void OnUF1541Changing(global::System.String value);
        partial void OnUF1541Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1542
        {
            get
            {
                return _UF1542;
            }
            set
            {
                OnUF1542Changing(value);
                ReportPropertyChanging("UF1542");
                _UF1542 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1542");
                OnUF1542Changed();
            }
        }
        private global::System.String _UF1542;
        partial void OnUF1542Changing(global::System.String value);
        partial void OnUF1542Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1543
        {
            get
            {
                return _UF1543;
            }
            set
            {
                OnUF1543Changing(value);
                ReportPropertyChanging("UF1543");
                _UF1543 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1543");
                OnUF1543Changed();
            }
        }
        private global::System.String _UF1543;
        partial void OnUF1543Changing(global::System.String value);
        partial void OnUF1543Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1544
        {
            get
            {
                return _UF1544;
            }
            set
            {
                OnUF1544Changing(value);
                ReportPropertyChanging("UF1544");
                _UF1544 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1544");
                OnUF1544Changed();
            }
        }
        private global::System.String _UF1544;
        partial void OnUF1544Changing(global::System.String value);
        partial void OnUF1544Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1545
        {
            get
            {
                return _UF1545;
            }
            set
            {
                OnUF1545Changing(value);
                ReportPropertyChanging("UF1545");
                _UF1545 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1545");
                OnUF1545Changed();
            }
        }
        private global::System.String _UF1545;
        partial void OnUF1545Changing(global::System.String value);
        partial void OnUF1545Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1546
        {
            get
            {
                return _UF1546;
            }
            set
            {
                OnUF1546Changing(value);
                ReportPropertyChanging("UF1546");
                _UF1546 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1546");
                OnUF1546Changed();
            }
        }
        private global::System.String _UF1546;
        partial void OnUF1546Changing(global::System.String value);
        partial void OnUF1546Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1547
        {
            get
            {
                return _UF1547;
            }
            set
            {
                OnUF1547Changing(value);
                ReportPropertyChanging("UF1547");
                _UF1547 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1547");
                OnUF1547Changed();
            }
        }
        private global::System.String _UF1547;
        partial void OnUF1547Changing(global::System.String value);
        partial void OnUF1547Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1548
        {
            get
            {
                return _UF1548;
            }
            set
            {
                OnUF1548Changing(value);
                ReportPropertyChanging("UF1548");
                _UF1548 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1548");
                OnUF1548Changed();
            }
        }
        private global::System.String _UF1548;
        partial void OnUF1548Changing(global::System.String value);
        partial void OnUF1548Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1549
        {
            get
            {
                return _UF1549;
            }
            set
            {
                OnUF1549Changing(value);
                ReportPropertyChanging("UF1549");
                _UF1549 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1549");
                OnUF1549Changed();
            }
        }
        private global::System.String _UF1549;
        partial void OnUF1549Changing(global::System.String value);
        partial void OnUF1549Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1550
        {
            get
            {
                return _UF1550;
            }
            set
            {
                OnUF1550Changing(value);
                ReportPropertyChanging("UF1550");
                _UF1550 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1550");
                OnUF1550Changed();
            }
        }
        private global::System.String _UF1550;
        partial void OnUF1550Changing(global::System.String value);
        partial void OnUF1550Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1551
        {
            get
            {
                return _UF1551;
            }
            set
            {
                OnUF1551Changing(value);
                ReportPropertyChanging("UF1551");
                _UF1551 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1551");
                OnUF1551Changed();
            }
        }
        private global::System.String _UF1551;
        partial void OnUF1551Changing(global::System.String value);
        partial void OnUF1551Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1552
        {
            get
            {
                return _UF1552;
            }
            set
            {
                OnUF1552Changing(value);
                ReportPropertyChanging("UF1552");
                _UF1552 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1552");
                OnUF1552Changed();
            }
        }
        private global::System.String _UF1552;
        partial void OnUF1552Changing(global::System.String value);
        partial void OnUF1552Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1553
        {
            get
            {
                return _UF1553;
            }
            set
            {
                OnUF1553Changing(value);
                ReportPropertyChanging("UF1553");
                _UF1553 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1553");
                OnUF1553Changed();
            }
        }
        private global::System.String _UF1553;
        partial void OnUF1553Changing(global::System.String value);
        partial void OnUF1553Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1554
        {
            get
            {
                return _UF1554;
            }
            set
            {
                OnUF1554Changing(value);
                ReportPropertyChanging("UF1554");
                _UF1554 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1554");
                OnUF1554Changed();
            }
        }
        private global::System.String _UF1554;
        partial void OnUF1554Changing(global::System.String value);
        partial void OnUF1554Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1555
        {
            get
            {
                return _UF1555;
            }
            set
            {
                OnUF1555Changing(value);
                ReportPropertyChanging("UF1555");
                _UF1555 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1555");
                OnUF1555Changed();
            }
        }
        private global::System.String _UF1555;
        partial void OnUF1555Changing(global::System.String value);
        partial void OnUF1555Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1556
        {
            get
            {
                return _UF1556;
            }
            set
            {
                OnUF1556Changing(value);
                ReportPropertyChanging("UF1556");
                _UF1556 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1556");
                OnUF1556Changed();
            }
        }
        private global::System.String _UF1556;
        partial void OnUF1556Changing(global::System.String value);
        partial void OnUF1556Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1557
        {
            get
            {
                return _UF1557;
            }
            set
            {
                OnUF1557Changing(value);
                ReportPropertyChanging("UF1557");
                _UF1557 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1557");
                OnUF1557Changed();
            }
        }
        private global::System.String _UF1557;
        partial void OnUF1557Changing(global::System.String value);
        partial void OnUF1557Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1558
        {
            get
            {
                return _UF1558;
            }
            set
            {
                OnUF1558Changing(value);
                ReportPropertyChanging("UF1558");
                _UF1558 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1558");
                OnUF1558Changed();
            }
        }
        private global::System.String _UF1558;
        partial void OnUF1558Changing(global::System.String value);
        partial void OnUF1558Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1559
        {
            get
            {
                return _UF1559;
            }
            set
            {
                OnUF1559Changing(value);
                ReportPropertyChanging("UF1559");
                _UF1559 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1559");
                OnUF1559Changed();
            }
        }
        private global::System.String _UF1559;
        partial void OnUF1559Changing(global::System.String value);
        partial void OnUF1559Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1560
        {
            get
            {
                return _UF1560;
            }
            set
            {
                OnUF1560Changing(value);
                ReportPropertyChanging("UF1560");
                _UF1560 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1560");
                OnUF1560Changed();
            }
        }
        private global::System.String _UF1560;
        partial void OnUF1560Changing(global::System.String value);
        partial void OnUF1560Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1561
        {
            get
            {
                return _UF1561;
            }
            set
            {
                OnUF1561Changing(value);
                ReportPropertyChanging("UF1561");
                _UF1561 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1561");
                OnUF1561Changed();
            }
        }
        private global::System.String _UF1561;
        partial void OnUF1561Changing(global::System.String value);
        partial void OnUF1561Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1562
        {
            get
            {
                return _UF1562;
            }
            set
            {
                OnUF1562Changing(value);
                ReportPropertyChanging("UF1562");
                _UF1562 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1562");
                OnUF1562Changed();
            }
        }
        private global::System.String _UF1562;
        partial void OnUF1562Changing(global::System.String value);
        partial void OnUF1562Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1563
        {
            get
            {
                return _UF1563;
            }
            set
            {
                OnUF1563Changing(value);
                ReportPropertyChanging("UF1563");
                _UF1563 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1563");
                OnUF1563Changed();
            }
        }
        private global::System.String _UF1563;
        partial void OnUF1563Changing(global::System.String value);
        partial void OnUF1563Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1564
        {
            get
            {
                return _UF1564;
            }
            set
            {
                OnUF1564Changing(value);
                ReportPropertyChanging("UF1564");
                _UF1564 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1564");
                OnUF1564Changed();
            }
        }
        private global::System.String _UF1564;
        partial void OnUF1564Changing(global::System.String value);
        partial void OnUF1564Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1565
        {
            get
            {
                return _UF1565;
            }
            set
            {
                OnUF1565Changing(value);
                ReportPropertyChanging("UF1565");
                _UF1565 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1565");
                OnUF1565Changed();
            }
        }
        private global::System.String _UF1565;
        partial void OnUF1565Changing(global::System.String value);
        partial void OnUF1565Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1566
        {
            get
            {
                return _UF1566;
            }
            set
            {
                OnUF1566Changing(value);
                ReportPropertyChanging("UF1566");
                _UF1566 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1566");
                OnUF1566Changed();
            }
        }
        private global::System.String _UF1566;
        partial void OnUF1566Changing(global::System.String value);
        partial void OnUF1566Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1567
        {
            get
            {
                return _UF1567;
            }
            set
            {
                OnUF1567Changing(value);
                ReportPropertyChanging("UF1567");
                _UF1567 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1567");
                OnUF1567Changed();
            }
        }
        private global::System.String _UF1567;
        partial void OnUF1567Changing(global::System.String value);
        partial void OnUF1567Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1568
        {
            get
            {
                return _UF1568;
            }
            set
            {
                OnUF1568Changing(value);
                ReportPropertyChanging("UF1568");
                _UF1568 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1568");
                OnUF1568Changed();
            }
        }
        private global::System.String _UF1568;
        partial void OnUF1568Changing(global::System.String value);
        partial void OnUF1568Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1569
        {
            get
            {
                return _UF1569;
            }
            set
            {
                OnUF1569Changing(value);
                ReportPropertyChanging("UF1569");
                _UF1569 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1569");
                OnUF1569Changed();
            }
        }
        private global::System.String _UF1569;
        partial void OnUF1569Changing(global::System.String value);
        partial void OnUF1569Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1570
        {
            get
            {
                return _UF1570;
            }
            set
            {
                OnUF1570Changing(value);
                ReportPropertyChanging("UF1570");
                _UF1570 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1570");
                OnUF1570Changed();
            }
        }
        private global::System.String _UF1570;
        partial void OnUF1570Changing(global::System.String value);
        partial void OnUF1570Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1571
        {
            get
            {
                return _UF1571;
            }
            set
            {
                OnUF1571Changing(value);
                ReportPropertyChanging("UF1571");
                _UF1571 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1571");
                OnUF1571Changed();
            }
        }
        private global::System.String _UF1571;
        partial void OnUF1571Changing(global::System.String value);
        partial void OnUF1571Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1572
        {
            get
            {
                return _UF1572;
            }
            set
            {
                OnUF1572Changing(value);
                ReportPropertyChanging("UF1572");
                _UF1572 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1572");
                OnUF1572Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1572;
        partial void OnUF1572Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1572Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1573
        {
            get
            {
                return _UF1573;
            }
            set
            {
                OnUF1573Changing(value);
                ReportPropertyChanging("UF1573");
                _UF1573 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1573");
                OnUF1573Changed();
            }
        }
        private global::System.String _UF1573;
        partial void OnUF1573Changing(global::System.String value);
        partial void OnUF1573Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1574
        {
            get
            {
                return _UF1574;
            }
            set
            {
                OnUF1574Changing(value);
                ReportPropertyChanging("UF1574");
                _UF1574 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1574");
                OnUF1574Changed();
            }
        }
        private global::System.String _UF1574;
        partial void OnUF1574Changing(global::System.String value);
        partial void OnUF1574Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1575
        {
            get
            {
                return _UF1575;
            }
            set
            {
                OnUF1575Changing(value);
                ReportPropertyChanging("UF1575");
                _UF1575 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1575");
                OnUF1575Changed();
            }
        }
        private global::System.String _UF1575;
        partial void OnUF1575Changing(global::System.String value);
        partial void OnUF1575Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1576
        {
            get
            {
                return _UF1576;
            }
            set
            {
                OnUF1576Changing(value);
                ReportPropertyChanging("UF1576");
                _UF1576 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1576");
                OnUF1576Changed();
            }
        }
        private global::System.String _UF1576;
        partial void OnUF1576Changing(global::System.String value);
        partial void OnUF1576Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1577
        {
            get
            {
                return _UF1577;
            }
            set
            {
                OnUF1577Changing(value);
                ReportPropertyChanging("UF1577");
                _UF1577 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1577");
                OnUF1577Changed();
            }
        }
        private global::System.String _UF1577;
        partial void OnUF1577Changing(global::System.String value);
        partial void OnUF1577Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1578
        {
            get
            {
                return _UF1578;
            }
            set
            {
                OnUF1578Changing(value);
                ReportPropertyChanging("UF1578");
                _UF1578 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1578");
                OnUF1578Changed();
            }
        }
        private global::System.String _UF1578;
        partial void OnUF1578Changing(global::System.String value);
        partial void OnUF1578Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1579
        {
            get
            {
                return _UF1579;
            }
            set
            {
                OnUF1579Changing(value);
                ReportPropertyChanging("UF1579");
                _UF1579 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1579");
                OnUF1579Changed();
            }
        }
        private global::System.String _UF1579;
        partial void OnUF1579Changing(global::System.String value);
        partial void OnUF1579Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1580
        {
            get
            {
                return _UF1580;
            }
            set
            {
                OnUF1580Changing(value);
                ReportPropertyChanging("UF1580");
                _UF1580 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1580");
                OnUF1580Changed();
            }
        }
        private global::System.String _UF1580;
        partial void OnUF1580Changing(global::System.String value);
        partial void OnUF1580Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1581
        {
            get
            {
                return _UF1581;
            }
            set
            {
                OnUF1581Changing(value);
                ReportPropertyChanging("UF1581");
                _UF1581 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1581");
                OnUF1581Changed();
            }
        }
        private global::System.String _UF1581;
        partial void OnUF1581Changing(global::System.String value);
        partial void OnUF1581Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1582
        {
            get
            {
                return _UF1582;
            }
            set
            {
                OnUF1582Changing(value);
                ReportPropertyChanging("UF1582");
                _UF1582 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1582");
                OnUF1582Changed();
            }
        }
        private global::System.String _UF1582;
        partial void OnUF1582Changing(global::System.String value);
        partial void OnUF1582Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1583
        {
            get
            {
                return _UF1583;
            }
            set
            {
                OnUF1583Changing(value);
                ReportPropertyChanging("UF1583");
                _UF1583 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1583");
                OnUF1583Changed();
            }
        }
        private global::System.String _UF1583;
        partial void OnUF1583Changing(global::System.String value);
        partial void OnUF1583Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1584
        {
            get
            {
                return _UF1584;
            }
            set
            {
                OnUF1584Changing(value);
                ReportPropertyChanging("UF1584");
                _UF1584 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1584");
                OnUF1584Changed();
            }
        }
        private global::System.String _UF1584;
        partial void OnUF1584Changing(global::System.String value);
        partial void OnUF1584Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1585
        {
            get
            {
                return _UF1585;
            }
            set
            {
                OnUF1585Changing(value);
                ReportPropertyChanging("UF1585");
                _UF1585 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1585");
                OnUF1585Changed();
            }
        }
        private global::System.String _UF1585;
        partial void OnUF1585Changing(global::System.String value);
        partial void OnUF1585Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1586
        {
            get
            {
                return _UF1586;
            }
            set
            {
                OnUF1586Changing(value);
                ReportPropertyChanging("UF1586");
                _UF1586 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1586");
                OnUF1586Changed();
            }
        }
        private global::System.String _UF1586;
        partial void OnUF1586Changing(global::System.String value);
        partial void OnUF1586Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1587
        {
            get
            {
                return _UF1587;
            }
            set
            {
                OnUF1587Changing(value);
                ReportPropertyChanging("UF1587");
                _UF1587 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1587");
                OnUF1587Changed();
            }
        }
        private global::System.String _UF1587;
        partial void OnUF1587Changing(global::System.String value);
        partial void OnUF1587Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1589
        {
            get
            {
                return _UF1589;
            }
            set
            {
                OnUF1589Changing(value);
                ReportPropertyChanging("UF1589");
                _UF1589 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1589");
                OnUF1589Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1589;
        partial void OnUF1589Changing(Nullable<global::System.Int64> value);
        partial void OnUF1589Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1590
        {
            get
            {
                return _UF1590;
            }
            set
            {
                OnUF1590Changing(value);
                ReportPropertyChanging("UF1590");
                _UF1590 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1590");
                OnUF1590Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1590;
        partial void OnUF1590Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1590Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1591
        {
            get
            {
                return _UF1591;
            }
            set
            {
                OnUF1591Changing(value);
                ReportPropertyChanging("UF1591");
                _UF1591 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1591");
                OnUF1591Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1591;
        partial void OnUF1591Changing(Nullable<global::System.Int32> value);
        partial void OnUF1591Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1592
        {
            get
            {
                return _UF1592;
            }
            set
            {
                OnUF1592Changing(value);
                ReportPropertyChanging("UF1592");
                _UF1592 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1592");
                OnUF1592Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1592;
        partial void OnUF1592Changing(Nullable<global::System.Int32> value);
        partial void OnUF1592Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1593
        {
            get
            {
                return _UF1593;
            }
            set
            {
                OnUF1593Changing(value);
                ReportPropertyChanging("UF1593");
                _UF1593 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1593");
                OnUF1593Changed();
            }
        }
        private global::System.String _UF1593;
        partial void OnUF1593Changing(global::System.String value);
        partial void OnUF1593Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String UF1594
        {
            get
            {
                return _UF1594;
            }
            set
            {
                OnUF1594Changing(value);
                ReportPropertyChanging("UF1594");
                _UF1594 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UF1594");
                OnUF1594Changed();
            }
        }
        private global::System.String _UF1594;
        partial void OnUF1594Changing(global::System.String value);
        partial void OnUF1594Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1598
        {
            get
            {
                return _UF1598;
            }
            set
            {
                OnUF1598Changing(value);
                ReportPropertyChanging("UF1598");
                _UF1598 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1598");
                OnUF1598Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1598;
        partial void OnUF1598Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1598Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1599
        {
            get
            {
                return _UF1599;
            }
            set
            {
                OnUF1599Changing(value);
                ReportPropertyChanging("UF1599");
                _UF1599 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1599");
                OnUF1599Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1599;
        partial void OnUF1599Changing(Nullable<global::System.Int64> value);
        partial void OnUF1599Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1600
        {
            get
            {
                return _UF1600;
            }
            set
            {
                OnUF1600Changing(value);
                ReportPropertyChanging("UF1600");
                _UF1600 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1600");
                OnUF1600Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1600;
        partial void OnUF1600Changing(Nullable<global::System.Int32> value);
        partial void OnUF1600Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1604
        {
            get
            {
                return _UF1604;
            }
            set
            {
                OnUF1604Changing(value);
                ReportPropertyChanging("UF1604");
                _UF1604 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1604");
                OnUF1604Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1604;
        partial void OnUF1604Changing(Nullable<global::System.Int64> value);
        partial void OnUF1604Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1605
        {
            get
            {
                return _UF1605;
            }
            set
            {
                OnUF1605Changing(value);
                ReportPropertyChanging("UF1605");
                _UF1605 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1605");
                OnUF1605Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1605;
        partial void OnUF1605Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1605Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1606
        {
            get
            {
                return _UF1606;
            }
            set
            {
                OnUF1606Changing(value);
                ReportPropertyChanging("UF1606");
                _UF1606 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1606");
                OnUF1606Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1606;
        partial void OnUF1606Changing(Nullable<global::System.Int32> value);
        partial void OnUF1606Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1610
        {
            get
            {
                return _UF1610;
            }
            set
            {
                OnUF1610Changing(value);
                ReportPropertyChanging("UF1610");
                _UF1610 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1610");
                OnUF1610Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1610;
        partial void OnUF1610Changing(Nullable<global::System.Int64> value);
        partial void OnUF1610Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1611
        {
            get
            {
                return _UF1611;
            }
            set
            {
                OnUF1611Changing(value);
                ReportPropertyChanging("UF1611");
                _UF1611 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1611");
                OnUF1611Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1611;
        partial void OnUF1611Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1611Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1612
        {
            get
            {
                return _UF1612;
            }
            set
            {
                OnUF1612Changing(value);
                ReportPropertyChanging("UF1612");
                _UF1612 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1612");
                OnUF1612Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1612;
        partial void OnUF1612Changing(Nullable<global::System.Int32> value);
        partial void OnUF1612Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UF1616
        {
            get
            {
                return _UF1616;
            }
            set
            {
                OnUF1616Changing(value);
                ReportPropertyChanging("UF1616");
                _UF1616 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1616");
                OnUF1616Changed();
            }
        }
        private Nullable<global::System.DateTime> _UF1616;
        partial void OnUF1616Changing(Nullable<global::System.DateTime> value);
        partial void OnUF1616Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1617
        {
            get
            {
                return _UF1617;
            }
            set
            {
                OnUF1617Changing(value);
                ReportPropertyChanging("UF1617");
                _UF1617 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1617");
                OnUF1617Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1617;
        partial void OnUF1617Changing(Nullable<global::System.Int64> value);
        partial void OnUF1617Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UF1618
        {
            get
            {
                return _UF1618;
            }
            set
            {
                OnUF1618Changing(value);
                ReportPropertyChanging("UF1618");
                _UF1618 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1618");
                OnUF1618Changed();
            }
        }
        private Nullable<global::System.Int32> _UF1618;
        partial void OnUF1618Changing(Nullable<global::System.Int32> value);
        partial void OnUF1618Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1623
        {
            get
            {
                return _UF1623;
            }
            set
            {
                OnUF1623Changing(value);
                ReportPropertyChanging("UF1623");
                _UF1623 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1623");
                OnUF1623Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1623;
        partial void OnUF1623Changing(Nullable<global::System.Int64> value);
        partial void OnUF1623Changed();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> UF1630
        {
            get
            {
                return _UF1630;
            }
            set
            {
                OnUF1630Changing(value);
                ReportPropertyChanging("UF1630");
                _UF1630 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UF1630");
                OnUF1630Changed();
            }
        }
        private Nullable<global::System.Int64> _UF1630;
        partial void OnUF1630Changing(Nullable<global::System.Int64> value);
        partial void OnUF1630Changed();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFLogshee__Logsh__01B5AC24", "Logsheet")]
        public Logsheet Logsheet
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__01B5AC24", "Logsheet").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__01B5AC24", "Logsheet").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__01B5AC24", "Logsheet");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Logsheet>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFLogshee__Logsh__01B5AC24", "Logsheet", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
