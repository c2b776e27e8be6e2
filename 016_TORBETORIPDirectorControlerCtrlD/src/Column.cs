/*
 * A filter/grid column is modelled here on top of an ILogicColumn. It keeps that object as
 * SourceColumn and maps its enum values through FilterEnumConversion. From loads the state,
 * optionally from a clone; To writes the current state back into that same SourceColumn and
 * returns it; Set copies state from another control-side column. Select-all and unselect-all
 * commands tick or clear every filter choice value. The Equals overloads decide column identity
 * from the column's origin: database columns match by name and user-field columns match by display
 * name or user-field ID.
 */
using System;
using System.Collections.Generic;


using System.Windows.Input;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic.LogicFilter;

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// A Width change is also pushed straight to SourceColumn, so the logic object tracks the width
    /// even before To is called.
    /// </summary>
    internal class Column : LogicActionBase, ICtrlColumn, ICtrlColumnInternal
    {
        #region Variables

        private DelegateCommand m_SelectAllCommand;
        private DelegateCommand m_UnSelectAllCommand;
        private double m_Width = 0.0;
        private double m_MinWidth = 0.0;
        private CtrlColumnType m_ColumnType;
        /// <summary>
        /// Category string passed with every exception this class logs. Subclasses can read or
        /// replace it because it is protected.
        /// </summary>
        protected string m_LogType = "LogicData";

        #endregion Variables

        #region ICtrlColumn Interface Implementation

        #region Properties

        virtual public bool IsMovable { get; set; }
        virtual public string DisplayedName { get; set; }
        virtual public CtrlColumnName ColumnName { get; set; }
        virtual public CtrlColumnOrigin ColumnOrigin { get; set; }
        virtual public int Position { get; set; }
        virtual public int Level { get; set; }
        virtual public string OrderName { get; set; }
        virtual public bool IsSortable { get; set; }
        virtual public CIPRemoteConstants.UFType UFType { get; set; }
        /// <summary>
        /// Raises a notification only on a real change. IsFilterHeaderReadOnly depends on this
        /// value.
        /// </summary>
        virtual public CtrlColumnType ColumnType { get { return m_ColumnType; } set { if (m_ColumnType != value) { m_ColumnType = value; OnPropertyChanged("ColumnType"); } } }
        virtual public CtrlColumnDataType ColumnDataType { get; set; }
        virtual public CtrlElementType Type { get; set; }
        protected CIPRemoteConstants.ColumnOrder m_columnOrder;
        /// <summary>
        /// Only ColumnType, Order, Width, MinWidth and FilterData raise change notifications. The
        /// auto-properties around them change silently.
        /// </summary>
        virtual public CIPRemoteConstants.ColumnOrder Order
        {
            get { return m_columnOrder; }
            // When IsSortable is false, the new value is ignored but "Order" is still raised. For
            // example, with IsSortable false and m_columnOrder at its current value, setting any
            // other order leaves it unchanged and notifies anyway.
            set { if (m_columnOrder != value) { m_columnOrder = IsSortable ? value : m_columnOrder; OnPropertyChanged("Order"); } }
        }
        virtual public bool IsVisible { get; set; }
        virtual public bool IsDebug { get; set; }
        virtual public bool IsLastLevel { get; set; }
        virtual public double Width
        {
            get { return m_Width; }
            set
            {
                if (m_Width != value)
                {
                    m_Width = value;
                    // Before From runs, SourceColumn is null, so the width is only stored locally.
                    // An exception from the logic object is logged, and the local value and
                    // notification still go through.
                    if (SourceColumn != null)
                    {
                        try
                        {
                            SourceColumn.Width = (double)m_Width;
                        }
                        catch (Exception _e)
                        {
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                        }
                    }
                    OnPropertyChanged("Width");
                }
            }
        }
        virtual public double MinWidth { get { return m_MinWidth; } set { if (m_MinWidth != value) { m_MinWidth = value; OnPropertyChanged("MinWidth"); } } }
        /// <summary>
        /// The filter header is editable only for user-field, keyword, MS-list, menu-switch, path
        /// and ID2 columns, and for SHORT columns that come from a user field. Every other type,
        /// including a SHORT column from the database, is read-only.
        /// </summary>
        public bool IsFilterHeaderReadOnly
        {
            get
            {
                return ColumnType != CtrlColumnType.USER_FIELD
                       && ColumnType != CtrlColumnType.KEYWORDS
                       && ColumnType != CtrlColumnType.MS_LIST
                       && ColumnType != CtrlColumnType.MENU_SWITCH
                       && ColumnType != CtrlColumnType.PATH
                       && ColumnType != CtrlColumnType.ID2
                       && !(ColumnType == CtrlColumnType.SHORT && ColumnOrigin == CtrlColumnOrigin.FROM_USER_FIELD);
            }
        }
        protected ICtrlFilterData m_FilterData;
        virtual public ICtrlFilterData FilterData { get { return m_FilterData; } set { m_FilterData = value; OnPropertyChanged("FilterData"); } }
        virtual public List<ICtrlChoiceValue> FilterChoiceValues { get; set; }
        public CtrlTokenOperator AcceptedTokenOperator { get; set; }
        public bool IsSpecialThumbnailColumn { get; set; }
        public int UFID { get; set; }
        public bool IsStaticColumn { get; set; }
        /// <summary>
        /// Database columns key on the enum name of ColumnName. Any other origin keys on "UF" plus
        /// the display name, so a user field shown as "Rating" gets the key "UFRating".
        /// </summary>
        public string ColumnKey { get { return ColumnOrigin != CtrlColumnOrigin.FROM_DATABASE ? ("UF" + DisplayedName) : ColumnName.ToString(); } }
        
        #endregion Properties

        #region Commands

        #region SelectAll

        #region Properties

        /// <summary>
        /// Set by From, either as a clone of the source or as the caller's own object, and created
        /// by To if still null. To writes into it, so with _cloneLogic false, To also changes the
        /// object the caller passed to From.
        /// </summary>
        public ILogicColumn SourceColumn { get; private set; }

        public ICtrlLogicFilterSF CtrlLogicFilterSF { get; set; }

        /// <summary>
        /// Built on first access and reused afterwards. CanExecute always returns true, so the
        /// command is never disabled.
        /// </summary>
        public ICommand SelectAllCommand
        {
            get
            {
                if (m_SelectAllCommand == null)
                {
                    m_SelectAllCommand = new DelegateCommand(ExecuteSelectAllCommand, CanExecuteSelectAllCommand);
                }
                return m_SelectAllCommand;
            }
        }

        #endregion Properties

        #region Methods

        private bool CanExecuteSelectAllCommand()
        {
            return true;
        }

        /// <summary>
        /// Ticks every choice value in place. A null or empty list does nothing.
        /// </summary>
        private void ExecuteSelectAllCommand()
        {
            try
            {
                if (FilterChoiceValues != null && FilterChoiceValues.Count > 0)
                {
                    for (Int32 i = 0; i < FilterChoiceValues.Count; ++i)
                    {
                        FilterChoiceValues[i].Checked = true;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        #endregion Methods

        #endregion SelectAll

        #region UnSelectAll

        #region Properties

        /// <summary>
        /// Same lazy, always-enabled pattern as SelectAllCommand.
        /// </summary>
        public ICommand UnSelectAllCommand
        {
            get
            {
                if (m_UnSelectAllCommand == null)
                {
                    m_UnSelectAllCommand = new DelegateCommand(ExecuteUnSelectAllCommand, CanExecuteUnSelectAllCommand);
                }
                return m_UnSelectAllCommand;
            }
        }

        #endregion Properties

        #region Methods

        private bool CanExecuteUnSelectAllCommand()
        {
            return true;
        }

        /// <summary>
        /// Clears every choice value in place. A null or empty list does nothing.
        /// </summary>
        private void ExecuteUnSelectAllCommand()
        {
            try
            {
                if (FilterChoiceValues != null && FilterChoiceValues.Count > 0)
                {
                    for (Int32 i = 0; i < FilterChoiceValues.Count; ++i)
                    {
                        FilterChoiceValues[i].Checked = false;
                    }
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        #endregion Methods

        #endregion UnSelectAll

        #endregion Commands

        #region Methods

        /// <summary>
        /// Defaults to cloning, so later changes made through To do not touch the caller's logic
        /// object.
        /// </summary>
        public void From(ILogicColumn _obj)
        {
            From(_obj, true);
        }
        /// <summary>
        /// Loads every field from a logic column, converting its enum values to the control-side
        /// enums. A null _obj, or one that is not ICloneable when _cloneLogic is true, throws on
        /// the first line. That exception is logged and nothing else is changed.
        /// </summary>
        public void From(ILogicColumn _obj, bool _cloneLogic)
        {
            ICtrlChoiceValueInternal m_ChoiceValue = null;
            try
            {
                if (_cloneLogic)
                {
                    SourceColumn = (_obj as ICloneable).Clone() as ILogicColumn;
                }
                else
                {
                    SourceColumn = _obj;
                }
                UFType = _obj.UFType;
                DisplayedName = _obj.DisplayedName;
                ColumnName = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertCtrlColumnName(_obj.ColumnName);
                ColumnOrigin = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertCtrlColumnOrigin(_obj.Origin);
                Position = _obj.Position;
                Level = _obj.Level;
                OrderName = _obj.OrderName;
                // IsSortable has to be assigned before Order, because the Order setter checks it.
                // In the other order, a column that turns sortable here would drop its incoming
                // order.
                IsSortable = _obj.IsSortable;
                ColumnType = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertCtrlColumnType(_obj.ColumnType);
                Type = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertCtrlElementType(_obj.Type);
                Order = _obj.Order;
                // Since SourceColumn is already set, this also writes the same width back to it.
                Width = _obj.Width;
                MinWidth = _obj.MinWidth;
                IsVisible = _obj.IsVisible;
                IsDebug = _obj.IsDebug;
                IsLastLevel = _obj.IsLastLevel;
                // An existing FilterData instance is reused and refilled, not replaced, so
                // anything bound to it stays attached. It is created only the first time.
                if (FilterData == null) FilterData = CtrlFactoryInternal.Instance.CreateICtrlFilterDataInternal("Column.From");
                if (_obj.FilterData != null) ((ICtrlFilterDataInternal)FilterData).From(_obj.FilterData);
                // When the source has choice values, a fresh list is built by converting each one.
                // When the source has none, the previous list stays as it was.
                if (_obj.FilterChoiceValues != null)
                {
                    FilterChoiceValues = new List<ICtrlChoiceValue>();
                    for (int fc = 0; fc < _obj.FilterChoiceValues.Count; ++fc)
                    {
                        m_ChoiceValue = CtrlFactoryInternal.Instance.CreateICtrlChoiceValueInternal("Column.From");
                        m_ChoiceValue.From(_obj.FilterChoiceValues[fc]);
                        FilterChoiceValues.Add(m_ChoiceValue);
                    }
                }
                AcceptedTokenOperator = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertCtrlTokenOperator(_obj.AcceptedTokenOperator);
                IsSpecialThumbnailColumn = _obj.IsSpecialThumbnailColumn;
                UFID = _obj.UFID;
                IsStaticColumn = _obj.IsStaticColumn;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// Writes every field back onto SourceColumn, creating a new logic column if From was never
        /// called, and returns that same instance. If a step throws, the fields written so far
        /// stay, the error is logged, and the partly updated object is still returned.
        /// </summary>
        public ILogicColumn To()
        {
             try
             {
                 if (SourceColumn == null) SourceColumn = LogicFactory.Instance.CreateILogicFilterColumn("ICtrlColumn : To");
                 SourceColumn.AcceptedTokenOperator = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertLogicTokenOperator(this.AcceptedTokenOperator);
                 SourceColumn.ColumnName = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertLogicColumnName(this.ColumnName);
                 SourceColumn.ColumnType = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertLogicColumnType(this.ColumnType);
                 SourceColumn.Type = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertLogicElementType(this.Type);
                 SourceColumn.Origin = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertLogicColumnOrigin(this.ColumnOrigin);
                 SourceColumn.DisplayedName = this.DisplayedName;
                 SourceColumn.IsSortable = this.IsSortable;
                 SourceColumn.IsSpecialThumbnailColumn = this.IsSpecialThumbnailColumn;
                 SourceColumn.IsVisible = this.IsVisible;
                 SourceColumn.IsDebug = this.IsDebug;
                 SourceColumn.IsLastLevel = this.IsLastLevel;
                 SourceColumn.Level = this.Level;
                 SourceColumn.Order = this.Order;
                 SourceColumn.OrderName = this.OrderName;
                 SourceColumn.Position = this.Position;
                 SourceColumn.Width = this.Width;
                 SourceColumn.MinWidth = this.MinWidth;
                 SourceColumn.UFID = this.UFID;
                 SourceColumn.IsStaticColumn = this.IsStaticColumn;
                 SourceColumn.UFType = this.UFType;
                 // The logic-side list is rebuilt from scratch. Entries whose conversion returns
                 // null are dropped, so the result can be shorter than FilterChoiceValues.
                 if (FilterChoiceValues != null)
                 {
                     SourceColumn.FilterChoiceValues = new List<ILogicChoiceValue>();
                     for (Int32 i = 0; i < FilterChoiceValues.Count; ++i)
                     {
                         ILogicChoiceValue m_ChoiceValue = ((ICtrlChoiceValueInternal)FilterChoiceValues[i]).To();
                         if (m_ChoiceValue != null) SourceColumn.FilterChoiceValues.Add(m_ChoiceValue);
                     }
                 }
                 if (FilterData != null) SourceColumn.FilterData = ((ICtrlFilterDataInternal)FilterData).To();
             }
             catch (Exception exc)
             {
                 InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
             }
             return SourceColumn;
        }

        /// <summary>
        /// Copies state from another control column, including IsMovable, ColumnDataType and
        /// CtrlLogicFilterSF, which From does not set. SourceColumn is not copied. FilterData and
        /// FilterChoiceValues are taken by reference, so both columns then share the same filter
        /// object and the same list. A null argument changes nothing.
        /// </summary>
        public void Set(ICtrlColumnInternal _obj)
        {
            try
            {
                if (_obj != null)
                {
                    IsMovable = _obj.IsMovable;
                    DisplayedName = _obj.DisplayedName;
                    ColumnName = _obj.ColumnName;
                    ColumnOrigin = _obj.ColumnOrigin;
                    Position = _obj.Position;
                    Level = _obj.Level;
                    OrderName = _obj.OrderName;
                    IsSortable = _obj.IsSortable;
                    ColumnType = _obj.ColumnType;
                    ColumnDataType = _obj.ColumnDataType;
                    Type = _obj.Type;
                    Order = _obj.Order;
                    IsVisible = _obj.IsVisible;
                    IsDebug = _obj.IsDebug;
                    IsLastLevel = _obj.IsLastLevel;
                    Width = _obj.Width;
                    MinWidth = _obj.MinWidth;
                    FilterData = _obj.FilterData;
                    FilterChoiceValues = _obj.FilterChoiceValues;
                    AcceptedTokenOperator = _obj.AcceptedTokenOperator;
                    IsSpecialThumbnailColumn = _obj.IsSpecialThumbnailColumn;
                    CtrlLogicFilterSF = _obj.CtrlLogicFilterSF;
                    UFID = _obj.UFID;
                    IsStaticColumn = _obj.IsStaticColumn;
                    UFType = _obj.UFType;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        #endregion Methods

        #region IEquatable

        #region Methods

        /// <summary>
        /// The match rule is chosen by the other column's origin. Database columns match on the
        /// converted ColumnName, user-field columns match on DisplayedName, and any-source columns
        /// must match on both. A null argument throws inside the try and yields false.
        /// </summary>
        public bool Equals(ILogicColumn other)
        {
            bool m_Result = false;
            try
            {
                m_Result = (other.Origin == LogicColumnOrigin.COLUMN_FROM_DATABASE
                            && CtrlStaticInternal.Instance.FilterEnumConversion.ConvertCtrlColumnName(other.ColumnName) == this.ColumnName)
                            || (other.Origin == LogicColumnOrigin.COLUMN_FROM_USR_FIELD
                                && other.DisplayedName == this.DisplayedName)
                            || (other.Origin == LogicColumnOrigin.COLUMN_FROM_ANY_SOURCE
                                && CtrlStaticInternal.Instance.FilterEnumConversion.ConvertCtrlColumnName(other.ColumnName) == this.ColumnName
                                && other.DisplayedName == this.DisplayedName);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return m_Result;
        }

        /// <summary>
        /// A saved database-field selection matches by converted column name. A saved user-field
        /// selection matches when its TypeID equals this column's UFID. Null or any other saved
        /// type gives false.
        /// </summary>
        public bool Equals(ILogicIPBrowseSelectedColumn other)
        {
            bool m_Result = false;
            try
            {
                m_Result = other != null
                            && ((other.Type == CIPRemoteConstants.ColumnSavedType.DATABASE_FIELD && CtrlStaticInternal.Instance.FilterEnumConversion.ConvertCtrlColumnName(other.ColumnName) == this.ColumnName)
                                 || (other.Type == CIPRemoteConstants.ColumnSavedType.USER_FIELD && other.TypeID == this.UFID));
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return m_Result;
        }

        /// <summary>
        /// The same origin-driven rule as the ILogicColumn overload. Only the other column's origin
        /// is looked at, so a database column compared with a user-field column that has the same
        /// display name counts as equal in that direction.
        /// </summary>
        public bool Equals(ICtrlColumn other)
        {
            try
            {
                return (other.ColumnOrigin == CtrlColumnOrigin.FROM_DATABASE && other.ColumnName == this.ColumnName)
                        || (other.ColumnOrigin == CtrlColumnOrigin.FROM_USER_FIELD && other.DisplayedName == this.DisplayedName)
                        || (other.ColumnOrigin == CtrlColumnOrigin.FROM_ANY_SOURCE && other.ColumnName == this.ColumnName && other.DisplayedName == this.DisplayedName);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                return false;
            }
        }

        #endregion Methods

        #endregion IEquatable

        #endregion ICtrlColumn Interface Implementation

        #region Object Methods
        /// <summary>
        /// Uses the ICtrlColumn overload above; anything that is not a column is not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            ICtrlColumn other = obj as ICtrlColumn;
            return other != null && Equals(other);
        }

        /// <summary>
        /// Combines the column name with the user-field ID. Columns that Equals matches by display
        /// name alone can therefore still have different hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return ColumnName.GetHashCode() + UFID;
        }
        
        /// <summary>
        /// Produces a short label: the display name for the two all-info columns, otherwise the
        /// enum name, then the visibility and static flags. For example, "&lt;name&gt; visible:True
        /// static:False". If building it fails, it falls back to the default object text.
        /// </summary>
        public override string ToString()
        {
            string m_Result;
            try
            {

                if (this.ColumnName == CtrlColumnName.ALL_INFO
                || this.ColumnName == CtrlColumnName.ALL_INFOS_ON_ONE_LINE)
                {
                    m_Result = this.DisplayedName;
                }
                else
                {
                    m_Result = this.ColumnName.ToString();
                }
                m_Result += string.Format(" visible:{0} static:{1}", this.IsVisible, this.IsStaticColumn);
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
                m_Result = base.ToString();
            }
            return m_Result;
        }

        #endregion Object Methods

        #region LogicActionBase

        /// <summary>
        /// Nothing is released here. The commands and the source column are left to the garbage
        /// collector.
        /// </summary>
        protected override void Dispose(bool _explicit)
        {
        }

        #endregion LogicActionBase
    }
}
