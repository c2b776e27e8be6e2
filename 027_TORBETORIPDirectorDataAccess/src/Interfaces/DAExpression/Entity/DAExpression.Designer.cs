namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="IPBrowseSelectedColumn")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class IPBrowseSelectedColumn : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new IPBrowseSelectedColumn object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="elementType">Initial value of the ElementType property.</param>
        /// <param name="dataGridDisplayMode">Initial value of the DataGridDisplayMode property.</param>
        /// <param name="columnName">Initial value of the ColumnName property.</param>
        /// <param name="columnSize">Initial value of the ColumnSize property.</param>
        /// <param name="visible">Initial value of the Visible property.</param>
        /// <param name="defaultSearch">Initial value of the DefaultSearch property.</param>
        /// <param name="columnIndex">Initial value of the ColumnIndex property.</param>
        /// <param name="defaultSearchColumnIndex">Initial value of the DefaultSearchColumnIndex property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="revision">Initial value of the Revision property.</param>
        public static IPBrowseSelectedColumn CreateIPBrowseSelectedColumn(int id, byte elementType, byte dataGridDisplayMode, int columnName, int columnSize, bool visible, bool defaultSearch, int columnIndex, int defaultSearchColumnIndex, byte type, int revision)
        {
            IPBrowseSelectedColumn iPBrowseSelectedColumn = new IPBrowseSelectedColumn();
            iPBrowseSelectedColumn.ID = id;
            iPBrowseSelectedColumn.ElementType = elementType;
            iPBrowseSelectedColumn.DataGridDisplayMode = dataGridDisplayMode;
            iPBrowseSelectedColumn.ColumnName = columnName;
            iPBrowseSelectedColumn.ColumnSize = columnSize;
            iPBrowseSelectedColumn.Visible = visible;
            iPBrowseSelectedColumn.DefaultSearch = defaultSearch;
            iPBrowseSelectedColumn.ColumnIndex = columnIndex;
            iPBrowseSelectedColumn.DefaultSearchColumnIndex = defaultSearchColumnIndex;
            iPBrowseSelectedColumn.Type = type;
            iPBrowseSelectedColumn.Revision = revision;
            return iPBrowseSelectedColumn;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte ElementType
        {
            get
            {
                return _ElementType;
            }
            set
            {
                OnElementTypeChanging(value);
                ReportPropertyChanging("ElementType");
                _ElementType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ElementType");
                OnElementTypeChanged();
            }
        }
        private byte _ElementType;
        partial void OnElementTypeChanging(byte value);
        partial void OnElementTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte DataGridDisplayMode
        {
            get
            {
                return _DataGridDisplayMode;
            }
            set
            {
                OnDataGridDisplayModeChanging(value);
                ReportPropertyChanging("DataGridDisplayMode");
                _DataGridDisplayMode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DataGridDisplayMode");
                OnDataGridDisplayModeChanged();
            }
        }
        private byte _DataGridDisplayMode;
        partial void OnDataGridDisplayModeChanging(byte value);
        partial void OnDataGridDisplayModeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ColumnName
        {
            get
            {
                return _ColumnName;
            }
            set
            {
                OnColumnNameChanging(value);
                ReportPropertyChanging("ColumnName");
                _ColumnName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ColumnName");
                OnColumnNameChanged();
            }
        }
        private int _ColumnName;
        partial void OnColumnNameChanging(int value);
        partial void OnColumnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ColumnSize
        {
            get
            {
                return _ColumnSize;
            }
            set
            {
                OnColumnSizeChanging(value);
                ReportPropertyChanging("ColumnSize");
                _ColumnSize = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ColumnSize");
                OnColumnSizeChanged();
            }
        }
        private int _ColumnSize;
        partial void OnColumnSizeChanging(int value);
        partial void OnColumnSizeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                OnVisibleChanging(value);
                ReportPropertyChanging("Visible");
                _Visible = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Visible");
                OnVisibleChanged();
            }
        }
        private bool _Visible;
        partial void OnVisibleChanging(bool value);
        partial void OnVisibleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool DefaultSearch
        {
            get
            {
                return _DefaultSearch;
            }
            set
            {
                OnDefaultSearchChanging(value);
                ReportPropertyChanging("DefaultSearch");
                _DefaultSearch = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultSearch");
                OnDefaultSearchChanged();
            }
        }
        private bool _DefaultSearch;
        partial void OnDefaultSearchChanging(bool value);
        partial void OnDefaultSearchChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ColumnIndex
        {
            get
            {
                return _ColumnIndex;
            }
            set
            {
                OnColumnIndexChanging(value);
                ReportPropertyChanging("ColumnIndex");
                _ColumnIndex = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ColumnIndex");
                OnColumnIndexChanged();
            }
        }
        private int _ColumnIndex;
        partial void OnColumnIndexChanging(int value);
        partial void OnColumnIndexChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int DefaultSearchColumnIndex
        {
            get
            {
                return _DefaultSearchColumnIndex;
            }
            set
            {
                OnDefaultSearchColumnIndexChanging(value);
                ReportPropertyChanging("DefaultSearchColumnIndex");
                _DefaultSearchColumnIndex = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultSearchColumnIndex");
                OnDefaultSearchColumnIndexChanged();
            }
        }
        private int _DefaultSearchColumnIndex;
        partial void OnDefaultSearchColumnIndexChanging(int value);
        partial void OnDefaultSearchColumnIndexChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                OnUserIDChanging(value);
                ReportPropertyChanging("UserID");
                _UserID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserID");
                OnUserIDChanged();
            }
        }
        private global::System.Nullable<int> _UserID;
        partial void OnUserIDChanging(global::System.Nullable<int> value);
        partial void OnUserIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                OnTypeChanging(value);
                ReportPropertyChanging("Type");
                _Type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
                OnTypeChanged();
            }
        }
        private byte _Type;
        partial void OnTypeChanging(byte value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> TypeID
        {
            get
            {
                return _TypeID;
            }
            set
            {
                OnTypeIDChanging(value);
                ReportPropertyChanging("TypeID");
                _TypeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TypeID");
                OnTypeIDChanged();
            }
        }
        private global::System.Nullable<int> _TypeID;
        partial void OnTypeIDChanging(global::System.Nullable<int> value);
        partial void OnTypeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Revision
        {
            get
            {
                return _Revision;
            }
            set
            {
                OnRevisionChanging(value);
                ReportPropertyChanging("Revision");
                _Revision = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Revision");
                OnRevisionChanged();
            }
        }
        private int _Revision;
        partial void OnRevisionChanging(int value);
        partial void OnRevisionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> MadIndex
        {
            get
            {
                return _MadIndex;
            }
            set
            {
                OnMadIndexChanging(value);
                ReportPropertyChanging("MadIndex");
                _MadIndex = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MadIndex");
                OnMadIndexChanged();
            }
        }
        private global::System.Nullable<int> _MadIndex;
        partial void OnMadIndexChanging(global::System.Nullable<int> value);
        partial void OnMadIndexChanged();

        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="IpdBasedPlaylist")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class IpdBasedPlaylist : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new IpdBasedPlaylist object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="mSListType">Initial value of the MSListType property.</param>
        /// <param name="fillKeyType">Initial value of the FillKeyType property.</param>
        public static IpdBasedPlaylist CreateIpdBasedPlaylist(global::System.Int32 id, global::System.Byte mSListType, global::System.Byte fillKeyType)
        {
            IpdBasedPlaylist ipdBasedPlaylist = new IpdBasedPlaylist();
            ipdBasedPlaylist.ID = id;
            ipdBasedPlaylist.MSListType = mSListType;
            ipdBasedPlaylist.FillKeyType = fillKeyType;
            return ipdBasedPlaylist;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> MSListID
        {
            get
            {
                return _MSListID;
            }
            set
            {
                OnMSListIDChanging(value);
                ReportPropertyChanging("MSListID");
                _MSListID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MSListID");
                OnMSListIDChanged();
            }
        }
        private global::System.Nullable<int> _MSListID;
        partial void OnMSListIDChanging(global::System.Nullable<int> value);
        partial void OnMSListIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<byte> MSListPos
        {
            get
            {
                return _MSListPos;
            }
            set
            {
                OnMSListPosChanging(value);
                ReportPropertyChanging("MSListPos");
                _MSListPos = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MSListPos");
                OnMSListPosChanged();
            }
        }
        private global::System.Nullable<byte> _MSListPos;
        partial void OnMSListPosChanging(global::System.Nullable<byte> value);
        partial void OnMSListPosChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte MSListType
        {
            get
            {
                return _MSListType;
            }
            set
            {
                OnMSListTypeChanging(value);
                ReportPropertyChanging("MSListType");
                _MSListType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MSListType");
                OnMSListTypeChanged();
            }
        }
        private byte _MSListType;
        partial void OnMSListTypeChanging(byte value);
        partial void OnMSListTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> FillKeyID
        {
            get
            {
                return _FillKeyID;
            }
            set
            {
                OnFillKeyIDChanging(value);
                ReportPropertyChanging("FillKeyID");
                _FillKeyID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FillKeyID");
                OnFillKeyIDChanged();
            }
        }
        private global::System.Nullable<int> _FillKeyID;
        partial void OnFillKeyIDChanging(global::System.Nullable<int> value);
        partial void OnFillKeyIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte FillKeyType
        {
            get
            {
                return _FillKeyType;
            }
            set
            {
                OnFillKeyTypeChanging(value);
                ReportPropertyChanging("FillKeyType");
                _FillKeyType = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FillKeyType");
                OnFillKeyTypeChanged();
            }
        }
        private byte _FillKeyType;
        partial void OnFillKeyTypeChanging(byte value);
        partial void OnFillKeyTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<byte> FillKeyPos
        {
            get
            {
                return _FillKeyPos;
            }
            set
            {
                OnFillKeyPosChanging(value);
                ReportPropertyChanging("FillKeyPos");
                _FillKeyPos = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FillKeyPos");
                OnFillKeyPosChanged();
            }
        }
        private global::System.Nullable<byte> _FillKeyPos;
        partial void OnFillKeyPosChanging(global::System.Nullable<byte> value);
        partial void OnFillKeyPosChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> KWID1
        {
            get
            {
                return _KWID1;
            }
            set
            {
                OnKWID1Changing(value);
                ReportPropertyChanging("KWID1");
                _KWID1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KWID1");
                OnKWID1Changed();
            }
        }
        private global::System.Nullable<int> _KWID1;
        partial void OnKWID1Changing(global::System.Nullable<int> value);
        partial void OnKWID1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> KWID2
        {
            get
            {
                return _KWID2;
            }
            set
            {
                OnKWID2Changing(value);
                ReportPropertyChanging("KWID2");
                _KWID2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KWID2");
                OnKWID2Changed();
            }
        }
        private global::System.Nullable<int> _KWID2;
        partial void OnKWID2Changing(global::System.Nullable<int> value);
        partial void OnKWID2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> KWID3
        {
            get
            {
                return _KWID3;
            }
            set
            {
                OnKWID3Changing(value);
                ReportPropertyChanging("KWID3");
                _KWID3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KWID3");
                OnKWID3Changed();
            }
        }
        private global::System.Nullable<int> _KWID3;
        partial void OnKWID3Changing(global::System.Nullable<int> value);
        partial void OnKWID3Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> KWID4
        {
            get
            {
                return _KWID4;
            }
            set
            {
                OnKWID4Changing(value);
                ReportPropertyChanging("KWID4");
                _KWID4 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KWID4");
                OnKWID4Changed();
            }
        }
        private global::System.Nullable<int> _KWID4;
        partial void OnKWID4Changing(global::System.Nullable<int> value);
        partial void OnKWID4Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> KWID5
        {
            get
            {
                return _KWID5;
            }
            set
            {
                OnKWID5Changing(value);
                ReportPropertyChanging("KWID5");
                _KWID5 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("KWID5");
                OnKWID5Changed();
            }
        }
        private global::System.Nullable<int> _KWID5;
        partial void OnKWID5Changing(global::System.Nullable<int> value);
        partial void OnKWID5Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TapeID
        {
            get
            {
                return _TapeID;
            }
            set
            {
                OnTapeIDChanging(value);
                ReportPropertyChanging("TapeID");
                _TapeID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TapeID");
                OnTapeIDChanged();
            }
        }
        private global::System.String _TapeID;
        partial void OnTapeIDChanging(global::System.String value);
        partial void OnTapeIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> ProfileID
        {
            get
            {
                return _ProfileID;
            }
            set
            {
                OnProfileIDChanging(value);
                ReportPropertyChanging("ProfileID");
                _ProfileID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProfileID");
                OnProfileIDChanged();
            }
        }
        private global::System.Nullable<int> _ProfileID;
        partial void OnProfileIDChanging(global::System.Nullable<int> value);
        partial void OnProfileIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> GangGuid
        {
            get
            {
                return _GangGuid;
            }
            set
            {
                OnGangGuidChanging(value);
                ReportPropertyChanging("GangGuid");
                _GangGuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GangGuid");
                OnGangGuidChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _GangGuid;
        partial void OnGangGuidChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnGangGuidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Guid> FillKeyGuid
        {
            get
            {
                return _FillKeyGuid;
            }
            set
            {
                OnFillKeyGuidChanging(value);
                ReportPropertyChanging("FillKeyGuid");
                _FillKeyGuid = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FillKeyGuid");
                OnFillKeyGuidChanged();
            }
        }
        private global::System.Nullable<global::System.Guid> _FillKeyGuid;
        partial void OnFillKeyGuidChanging(global::System.Nullable<global::System.Guid> value);
        partial void OnFillKeyGuidChanged();

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFPlaylis__IpdBa__05863D08", "UFPlaylist_0")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UFPlaylist_0 UFPlaylist_0
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__05863D08", "UFPlaylist_0").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__05863D08", "UFPlaylist_0").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<UFPlaylist_0> UFPlaylist_0Reference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__05863D08", "UFPlaylist_0");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFPlaylist_0>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__05863D08", "UFPlaylist_0", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFPlaylis__IpdBa__0E7088C4", "UFPlaylist_3")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UFPlaylist_3 UFPlaylist_3
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__0E7088C4", "UFPlaylist_3").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__0E7088C4", "UFPlaylist_3").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<UFPlaylist_3> UFPlaylist_3Reference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__0E7088C4", "UFPlaylist_3");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFPlaylist_3>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__0E7088C4", "UFPlaylist_3", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFPlaylis__IpdBa__29247F00", "UFPlaylist_4")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UFPlaylist_4 UFPlaylist_4
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__29247F00", "UFPlaylist_4").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__29247F00", "UFPlaylist_4").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<UFPlaylist_4> UFPlaylist_4Reference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__29247F00", "UFPlaylist_4");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFPlaylist_4>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__29247F00", "UFPlaylist_4", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFPlaylis__IpdBa__34412BF1", "UFPlaylist_1")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UFPlaylist_1 UFPlaylist_1
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__34412BF1", "UFPlaylist_1").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__34412BF1", "UFPlaylist_1").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<UFPlaylist_1> UFPlaylist_1Reference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__34412BF1", "UFPlaylist_1");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFPlaylist_1>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__34412BF1", "UFPlaylist_1", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFPlaylis__IpdBa__6EF7DD6B", "UFPlaylist_2")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UFPlaylist_2 UFPlaylist_2
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__6EF7DD6B", "UFPlaylist_2").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__6EF7DD6B", "UFPlaylist_2").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<UFPlaylist_2> UFPlaylist_2Reference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__6EF7DD6B", "UFPlaylist_2");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFPlaylist_2>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__6EF7DD6B", "UFPlaylist_2", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK_IpdBasedPlaylistItem_IpdBasedPlaylist", "IpdBasedPlaylistItem")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<IpdBasedPlaylistItem> IpdBasedPlaylistItem
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IpdBasedPlaylistItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistItem_IpdBasedPlaylist", "IpdBasedPlaylistItem");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IpdBasedPlaylistItem>("TORBETOR.IPDirector.DataAccess.DAExpression.FK_IpdBasedPlaylistItem_IpdBasedPlaylist", "IpdBasedPlaylistItem", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("TORBETOR.IPDirector.DataAccess.DAExpression", "FK__UFPlaylis__IpdBa__6074B3EA", "UFPlaylist_5")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UFPlaylist_5 UFPlaylist_5
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__6074B3EA", "UFPlaylist_5").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__6074B3EA", "UFPlaylist_5").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<UFPlaylist_5> UFPlaylist_5Reference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UFPlaylist_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__6074B3EA", "UFPlaylist_5");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UFPlaylist_5>("TORBETOR.IPDirector.DataAccess.DAExpression.FK__UFPlaylis__IpdBa__6074B3EA", "UFPlaylist_5", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
    
}
