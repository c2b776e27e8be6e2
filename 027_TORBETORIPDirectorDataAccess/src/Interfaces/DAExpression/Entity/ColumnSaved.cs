/*
 * Entity Framework entity for the ColumnSaved model type. It holds one row of column settings: an
 * integer key, several byte codes, a TypeID, a width and a visibility flag, plus optional
 * position, level, IDs, a grid GUID and four filter strings. Setters validate with
 * StructuralObject.SetValidValue and wrap each write in
 * ReportPropertyChanging/ReportPropertyChanged, so an attached context tracks it. The factory
 * covers only the ten non-nullable properties. The rest stay null until set.
 */
namespace TORBETOR.IPDirector.DataAccess.Interfaces.DAExpression.Entity
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="TORBETOR.IPDirector.DataAccess.DAExpression", Name="ColumnSaved")]
    [SerializableAttribute()]
    [DataContractAttribute(IsReference=true)]
    public class ColumnSaved : EntityObject
    {
        private int _ID;
        private byte _Type;
        /// <summary>
        /// The class gives GridElementType, PluginGridType, Origin and GridContainerType no meaning
        /// beyond storing them. Each accepts any byte from 0 to 255 unchecked.
        /// </summary>
        private byte _GridElementType;
        private byte _PluginGridType;
        private byte _Origin;
        /// <summary>
        /// TypeID is a required int kept apart from the byte Type. The two are stored side by side,
        /// with no check that they agree.
        /// </summary>
        private int _TypeID;
        private byte _Order;
        /// <summary>
        /// Position, Level, UserID, BinID, SavedFilterID and DataGridGuid are Nullable. A null
        /// database value therefore round-trips as null rather than as 0 or Guid.Empty.
        /// </summary>
        private Nullable<int> _Position;
        private int _Width;
        private bool _Visible;
        private Nullable<int> _Level;
        /// <summary>
        /// Condition and the three filter strings are the only string members, and all four accept
        /// null.
        /// </summary>
        private string _Condition;
        private Nullable<int> _UserID;
        private Nullable<int> _BinID;
        private Nullable<int> _SavedFilterID;
        private Nullable<global::System.Guid> _DataGridGuid;
        private string _FilterData;
        private string _FilterDataSQL;
        private string _FilterDataDisplay;
        private byte _GridContainerType;
        /// <summary>
        /// The factory sets the ten required properties in the order listed. Position, Level,
        /// Condition, UserID, BinID, SavedFilterID, DataGridGuid and the filter strings are left
        /// null, which their nullable mappings accept. None of its parameters is a string, so this
        /// factory cannot raise ConstraintException.
        /// </summary>
        public static ColumnSaved CreateColumnSaved(int id, byte type, byte gridElementType, byte pluginGridType, byte origin, int typeID, byte order, int width, bool visible, byte gridContainerType)
        {
            return new ColumnSaved {ID = id, Type = type, GridElementType = gridElementType, PluginGridType = pluginGridType, Origin = origin, TypeID = typeID, Order = order, Width = width, Visible = visible, GridContainerType = gridContainerType};
        }
        #region Primitive Properties
        /// <summary>
        /// ID is the only key member. After the entity is attached, a different value makes
        /// ReportPropertyChanging throw InvalidOperationException.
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
                // Comparing first makes re-assigning the current ID a silent no-op instead of a
                // reported key change.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // Unlike the key, this setter reports even when the new byte equals the old one.
                // Listeners see a change notification for every assignment.
                ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Type");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte GridElementType
        {
            get
            {
                return _GridElementType;
            }
            set
            {
                ReportPropertyChanging("GridElementType");
                _GridElementType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GridElementType");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte PluginGridType
        {
            get
            {
                return _PluginGridType;
            }
            set
            {
                ReportPropertyChanging("PluginGridType");
                _PluginGridType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PluginGridType");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Origin
        {
            get
            {
                return _Origin;
            }
            set
            {
                ReportPropertyChanging("Origin");
                _Origin = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Origin");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int TypeID
        {
            get
            {
                return _TypeID;
            }
            set
            {
                ReportPropertyChanging("TypeID");
                _TypeID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TypeID");
            }
        }
        /// <summary>
        /// Order is stored as a byte, so its values run from 0 to 255. Position, by contrast, is a
        /// nullable int.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte Order
        {
            get
            {
                return _Order;
            }
            set
            {
                ReportPropertyChanging("Order");
                _Order = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Order");
            }
        }
        /// <summary>
        /// IsNullable=true matches the Nullable&lt;int&gt; type. SetValidValue passes null through,
        /// so clearing the position is just Position = null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Position
        {
            get
            {
                return _Position;
            }
            set
            {
                ReportPropertyChanging("Position");
                _Position = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Position");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int Width
        {
            get
            {
                return _Width;
            }
            set
            {
                ReportPropertyChanging("Width");
                _Width = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Width");
            }
        }
        /// <summary>
        /// Visible has no nullable form. An instance built without the factory starts as false, the
        /// default for bool.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                ReportPropertyChanging("Visible");
                _Visible = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Visible");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> Level
        {
            get
            {
                return _Level;
            }
            set
            {
                ReportPropertyChanging("Level");
                _Level = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Level");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Condition
        {
            get
            {
                return _Condition;
            }
            set
            {
                ReportPropertyChanging("Condition");
                // The true argument tells SetValidValue that null is allowed, so no
                // ConstraintException is raised here, unlike the Name setter of CleanEditTimeline.
                _Condition = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Condition");
            }
        }
        /// <summary>
        /// UserID, BinID and SavedFilterID are plain nullable integers. The class declares no
        /// navigation properties, so any link to other entities is left to whoever reads these
        /// values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> UserID
        {
            get
            {
                return _UserID;
            }
            set
            {
                ReportPropertyChanging("UserID");
                _UserID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserID");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> BinID
        {
            get
            {
                return _BinID;
            }
            set
            {
                ReportPropertyChanging("BinID");
                _BinID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BinID");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> SavedFilterID
        {
            get
            {
                return _SavedFilterID;
            }
            set
            {
                ReportPropertyChanging("SavedFilterID");
                _SavedFilterID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SavedFilterID");
            }
        }
        /// <summary>
        /// DataGridGuid is Nullable&lt;Guid&gt;. Null is distinct from Guid.Empty here, and
        /// SetValidValue keeps whichever is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Guid> DataGridGuid
        {
            get
            {
                return _DataGridGuid;
            }
            set
            {
                ReportPropertyChanging("DataGridGuid");
                _DataGridGuid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DataGridGuid");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FilterData
        {
            get
            {
                return _FilterData;
            }
            set
            {
                ReportPropertyChanging("FilterData");
                // FilterData, FilterDataSQL and FilterDataDisplay are stored independently.
                // Setting one neither updates nor checks the others.
                _FilterData = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FilterData");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FilterDataSQL
        {
            get
            {
                return _FilterDataSQL;
            }
            set
            {
                ReportPropertyChanging("FilterDataSQL");
                _FilterDataSQL = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FilterDataSQL");
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FilterDataDisplay
        {
            get
            {
                return _FilterDataDisplay;
            }
            set
            {
                ReportPropertyChanging("FilterDataDisplay");
                _FilterDataDisplay = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FilterDataDisplay");
            }
        }
        /// <summary>
        /// GridContainerType is required but declared last, after the nullable filter fields. The
        /// factory takes it as its final parameter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte GridContainerType
        {
            get
            {
                return _GridContainerType;
            }
            set
            {
                ReportPropertyChanging("GridContainerType");
                // As with the other byte codes, no range or enum check happens here, and any byte
                // value is kept.
                _GridContainerType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GridContainerType");
            }
        }
        #endregion
    
    }
}
