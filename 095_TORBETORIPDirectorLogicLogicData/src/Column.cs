/*
 * Holds one grid column's display, sort and filter settings and moves them to and from a
 * data-access column. From copies a data-access column into the properties, keeps it in m_DAColumn
 * and rebuilds the choice values from it. To writes the order, the order name, the user field type
 * and the filter data back into that same object and returns it. GenerateRequestFromColumn runs To
 * before it asks that object to build its request. Merge folds another column's filter tokens into
 * this column's filter, Clone builds a copy through the internal factory, and GetColumnSaved packs
 * the settings into a saved-column record. Most methods catch and log exceptions instead of
 * throwing them.
 */
#region Using directives

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicFilter;
using System.Collections.Generic;
using System;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using System.Reflection;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure;


#endregion

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Base class for the column of the grid
    /// The column can be user field columns and standard columns
    ///	  created and registered in the database as default columns
    ///	  owned by user or by group as specific columns 
    /// </summary>
    internal class Column
        : ILogicColumnInternal
    {
        #region Members

        /// <summary>
        /// Category under which every caught exception in this class is logged.
        /// </summary>
        protected string m_LogType = "LogicData";

        /// <summary>
        /// The data-access column set by From or by the DAColumn setter. To,
        /// GenerateRequestFromColumn, RefreshPossibleValues and GetColumnSaved all read or change
        /// this one object.
        /// </summary>
        protected TORBETOR.IPDirector.DataAccess.DAFilter.IDAColumn m_DAColumn = null;

        /// <summary>
        /// Backing field for Order. It starts at the enum's default value and changes only while
        /// IsSortable is true.
        /// </summary>
        protected CIPRemoteConstants.ColumnOrder m_columnOrder;

        /// <summary>
        /// Starting width, kept until the Width setter changes it. GetColumnSaved rounds it to an
        /// int.
        /// </summary>
        protected double m_Width = 100d;

        /// <summary>
        /// Starting minimum width, kept until the MinWidth setter changes it. Clone copies it.
        /// </summary>
        protected double m_MinWidth = 53d;

        /// <summary>
        /// Displayed name of the column
        /// </summary>
        public virtual string DisplayedName { get; set; }

        /// <summary>
        /// Internal name of the column
        /// </summary>
        /// <remarks>
        /// If this column is a standard column (not a user field), the internalName represents the column content
        /// separated by comma (example :"chema,date" or "$$$" for no column)
        /// A user field column need this internal name for the sort.
        /// </remarks>
        public virtual LogicColumnName ColumnName { get; set; }

        /// <summary>
        /// Type of the user field
        /// </summary>
        public virtual CIPRemoteConstants.UFType UFType { get; set; }

        /// <summary>
        /// Level where column can be applied
        /// </summary>
        public virtual LogicColumnOrigin Origin { get; set; }

        /// <summary>
        /// Position of the column in the grid
        /// </summary>
        public virtual int Position { get; set; }

        /// <summary>
        /// Level of the column in the grid
        /// 0 if it is the family column
        /// 1 if it is the second level column
        /// 2 , 3, 4 ....
        /// </summary>
        public virtual int Level { get; set; }

        /// <summary>
        /// The name of the item the column is sorted on
        /// </summary> 
        public virtual string OrderName { get; set; }

        /// <summary>
        /// If the column is sortable
        /// </summary>
        public virtual bool IsSortable { get; set; }

        /// <summary>
        /// The type of the column (How data is displayed in the grid)
        /// </summary>
        public virtual TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType ColumnType { get; set; }

        /// <summary>
        /// The type of the items in grid element
        /// </summary>
        public virtual TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType Type { get; set; }

        /// <summary>
        /// The order of the displayed column
        /// </summary>
        public virtual CIPRemoteConstants.ColumnOrder Order { get { return m_columnOrder; } set { m_columnOrder = IsSortable ? value : m_columnOrder; } }

        /// <summary>
        /// The width of the column
        /// </summary>
        public virtual double Width { get { return m_Width; } set { m_Width = value; } }

        /// <summary>
        /// The minimum width of the column
        /// </summary>
        public virtual double MinWidth { get { return m_MinWidth; } set { m_MinWidth = value; } }

        /// <summary>
        /// Specify if column is visible
        /// </summary>
        public virtual bool IsVisible { get; set; }

        /// <summary>
        /// Clone copies this flag together with the other flags.
        /// </summary>
        public virtual bool IsDebug { get; set; }
        /// <summary>
        /// Indicate if the level of the column is the last level of the grid
        /// </summary>
        public virtual bool IsLastLevel { get; set; }

        /// <summary>
        /// Filter data specified on the Filter property
        /// </summary>
        public virtual ILogicFilterData FilterData { get; set; }

        /// <summary>
        /// Specify if the header can be modified i.r.o. the column type
        /// </summary>
        public bool IsFilterHeaderReadOnly
        {
            // Returns false for the four editable filter types (min/max values, text, yes/no and
            // recall number) and true for every other column type.
            get
            {
                switch (ColumnType)
                {
                    case LogicColumnType.FilterMinMaxValues:
                    case LogicColumnType.FilterText:
                    case LogicColumnType.FilterYesOrNo:
                    case LogicColumnType.FilterRecallNumber:
                        return false;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// If the column is a comoobox Filter, the list of the choice values
        /// </summary>
        public virtual List<ILogicChoiceValue> FilterChoiceValues { get; set; }

        /// <summary>
        /// Authorized detect format type
        /// </summary>
        public LogicDetectFormatType FilterDetectFormatType { get; set; }

        /// <summary>
        /// Detect format type
        /// </summary>
        public LogicTokenOperator AcceptedTokenOperator { get; set; }

        /// <summary>
        /// Specify the specific thumbnail column
        /// </summary>
        public bool IsSpecialThumbnailColumn { get; set; }

        /// <summary>
        /// Specify if it is a multiview or a custom column
        /// </summary>
        public bool IsStaticColumn { get; set; }

        /// <summary>
        /// Id of the user field if it is a user field
        /// 0 if no user field
        /// </summary>
        public int UFID { get; set; }

        /// <summary>
        /// Data access column
        /// </summary>
        public IDAColumn DAColumn
        {
            // To returns this same object after changing it, so the getter and To hand back one
            // shared instance.
            get { return m_DAColumn; }
            set { m_DAColumn = value; }
        }

        #endregion Members

        #region Constructor

        public Column()
            : base()
        {
        }

        #endregion Constructor

        #region Functions

        #region ICloneable implementation

        /// <summary>
        /// Builds the copy through the internal factory. Choice values, filter data and the
        /// data-access column are cloned item by item, and all other properties are copied as
        /// values. If a step throws, the exception is logged and the partly filled copy is still
        /// returned; if the factory call itself throws, null is returned.
        /// </summary>
        public object Clone()
        {
            ILogicColumnInternal newColumn = null;
            try
            {
                newColumn = LogicFactoryInternal.Instance.CreateFilterILogicColumnInternal(MethodBase.GetCurrentMethod().Name);
                newColumn.AcceptedTokenOperator = this.AcceptedTokenOperator;
                newColumn.ColumnName = this.ColumnName;
                newColumn.ColumnType = this.ColumnType;
                newColumn.DisplayedName = this.DisplayedName;
                // When the source list is null, the new column keeps whatever list the factory
                // gave it.
                if (this.FilterChoiceValues != null)
                {
                    newColumn.FilterChoiceValues = new List<ILogicChoiceValue>();
                    foreach (ILogicChoiceValue fcvItem in this.FilterChoiceValues)
                    {
                        newColumn.FilterChoiceValues.Add(fcvItem.Clone() as ILogicChoiceValue);
                    }
                }
                if (this.FilterData != null)
                {
                    newColumn.FilterData = this.FilterData.Clone() as ILogicFilterData;
                }
                newColumn.FilterDetectFormatType = this.FilterDetectFormatType;
                // IsSortable must be set before Order, because the Order setter drops the value
                // when IsSortable is false. Moved after it, a sortable column's order would not be
                // copied.
                newColumn.IsSortable = this.IsSortable;
                newColumn.IsSpecialThumbnailColumn = this.IsSpecialThumbnailColumn;
                newColumn.IsVisible = this.IsVisible;
                newColumn.IsDebug = this.IsDebug;
                newColumn.IsLastLevel = this.IsLastLevel;
                newColumn.Level = this.Level;
                newColumn.MinWidth = this.MinWidth;
                newColumn.Order = this.Order;
                newColumn.OrderName = this.OrderName;
                newColumn.Origin = this.Origin;
                newColumn.Position = this.Position;
                newColumn.Type = this.Type;
                newColumn.Width = this.Width;
                newColumn.IsStaticColumn = this.IsStaticColumn;
                newColumn.UFID = this.UFID;
                newColumn.UFType = this.UFType;
                if (this.DAColumn != null)
                {
                    newColumn.DAColumn = this.DAColumn.Clone() as IDAColumn;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return newColumn;
        }

        #endregion ICloneable implementation

        #region Column Management

        /// <summary>
        /// Merge the current column and the specified column
        /// </summary>
        public virtual void Merge(ILogicColumn _columnSource)
        {
            // Set when a source token already matches a token in this filter. It must be false
            // again before the next source token is checked.
            bool same = false;

            try
            {
                if (_columnSource.FilterData != null)
                {
                    // If this column has no filter, or a filter with no child tokens, it takes the
                    // source's FilterData object itself, so both columns then share one filter.
                    // Merging only happens when both sides have child tokens; a source with an
                    // empty token list changes nothing.
                    if (this.FilterData == null || this.FilterData.FilterToken.Sons.Count == 0)
                    {
                        FilterData = _columnSource.FilterData;
                    }
                    else if (_columnSource.FilterData.FilterToken.Sons.Count > 0)
                    {
                        switch (_columnSource.ColumnType)
                        {
                            // For physical medium combo boxes, a source token whose TargetId
                            // matches an existing token is not added. Its ESendToStatus flags are
                            // OR-ed into the existing token instead.
                            case LogicColumnType.ComboBoxPhysicalMedium:
                                for (int i = 0; i < _columnSource.FilterData.FilterToken.Sons.Count; i++)
                                {
                                    // Operator tokens in the source are skipped; only value tokens
                                    // are merged, and operators are added here as needed.
                                    if (_columnSource.FilterData.FilterToken.Sons[i].Type != LogicDetectFormatType.Operator)
                                    {
                                        ILogicToken ldfti = _columnSource.FilterData.FilterToken.Sons[i];

                                        for (int itemToken = 0; itemToken < FilterData.FilterToken.Sons.Count && !same; itemToken++)
                                        {
                                            if (FilterData.FilterToken.Sons[itemToken].Type != LogicDetectFormatType.Operator && (ldfti.Value as ILogicSendToStatus).TargetId == (FilterData.FilterToken.Sons[itemToken].Value as ILogicSendToStatus).TargetId)
                                            {
                                                (FilterData.FilterToken.Sons[itemToken].Value as ILogicSendToStatus).ESendToStatus |= (ldfti.Value as ILogicSendToStatus).ESendToStatus;
                                                same = true;
                                            }
                                        }
                                        // No match was found, so an OR operator and then the
                                        // source token object are appended. Example: existing [A],
                                        // source [B] with a different TargetId gives [A, OR, B].
                                        if (!same)
                                        {
                                            FilterData.FilterToken.Sons.Add(LogicFactory.Instance.CreateFilterILogicToken("Column",
                                                LogicDetectFormatType.Operator,
                                                " OR ",
                                                LogicTokenOperator.OperatorOR,
                                                this.FilterData.FilterToken, -1));
                                            FilterData.FilterToken.Sons.Add(ldfti);
                                        }
                                        else
                                            same = false;
                                    }
                                }
                                break;

                            // For date ranges, only source tokens of type DateRange are
                            // considered. A token is treated as a duplicate when CompareTo returns
                            // 0 against an existing DateRange token.
                            case LogicColumnType.DateRange:
                                for (int i = 0; i < _columnSource.FilterData.FilterToken.Sons.Count; i++)
                                {
                                    if (_columnSource.FilterData.FilterToken.Sons[i].Type == LogicDetectFormatType.DateRange)
                                    {
                                        same = false;
                                        for (int itemToken = 0; itemToken < this.FilterData.FilterToken.Sons.Count && !same; itemToken++)
                                        {
                                            if (this.FilterData.FilterToken.Sons[itemToken].Type == LogicDetectFormatType.DateRange && (_columnSource.FilterData.FilterToken.Sons[i].Value as ILogicAssetItemResume).CompareTo(this.FilterData.FilterToken.Sons[itemToken].Value as ILogicAssetItemResume) == 0)
                                            {
                                                same = true;
                                            }
                                        }
                                        // A new date range is joined with AND, not OR. Example:
                                        // existing [R1] and source [R2] give [R1, AND, R2], and
                                        // the appended token is the source's own object.
                                        if (!same)
                                        {
                                            FilterData.FilterToken.Sons.Add(LogicFactory.Instance.CreateFilterILogicToken("Column",
                                                LogicDetectFormatType.Operator,
                                                " AND ",
                                                LogicTokenOperator.OperatorAND,
                                                this.FilterData.FilterToken, -1));
                                            FilterData.FilterToken.Sons.Add(_columnSource.FilterData.FilterToken.Sons[i]);
                                        }
                                    }
                                }
                                break;

                            default:
                                // For all other column types, duplicates are found with IsEquals,
                                // and new value tokens are appended after an OR operator. The same
                                // token object is shared with the source column.
                                for (int i = 0; i < _columnSource.FilterData.FilterToken.Sons.Count; i++)
                                {
                                    if (_columnSource.FilterData.FilterToken.Sons[i].Type != LogicDetectFormatType.Operator)
                                    {
                                        ILogicToken ldfti = _columnSource.FilterData.FilterToken.Sons[i];
                                        for (int itemToken = 0; itemToken < this.FilterData.FilterToken.Sons.Count && !same; itemToken++)
                                        {
                                            if (this.FilterData.FilterToken.Sons[itemToken].IsEquals(ldfti))
                                            {
                                                same = true;
                                            }
                                        }
                                        if (!same)
                                        {
                                            FilterData.FilterToken.Sons.Add(LogicFactory.Instance.CreateFilterILogicToken("Column",
                                                LogicDetectFormatType.Operator,
                                                " OR ",
                                                LogicTokenOperator.OperatorOR,
                                                this.FilterData.FilterToken, -1));
                                            FilterData.FilterToken.Sons.Add(ldfti);
                                        }
                                        else
                                            same = false;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Generates the request of the query
        /// </summary>
        public void GenerateRequestFromColumn()
        {
            try
            {
                // Does nothing until a data-access column is attached, because To would otherwise
                // fail on the null field.
                if (null != m_DAColumn)
                {
                    // To changes m_DAColumn in place and returns it, so this assignment keeps the
                    // same object; its filter data is now up to date before the request is built.
                    m_DAColumn = To();
                    m_DAColumn.GenerateRequestFromColumn();
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Refreshes the choice values
        /// </summary>
        public void RefreshPossibleValues()
        {
            // Built in this order: create the choice value, fill it From the data-access value,
            // then add it, so the list holds only filled items.
            ILogicChoiceValueInternal internalChoiceValue = null;
            try
            {
                // If m_DAColumn is null, this throws; the exception is then logged and the current
                // list is left unchanged.
                List<TORBETOR.IPDirector.DataAccess.DAFilter.IDAChoiceValue> colChoiceValue = m_DAColumn.FilterChoiceValues;
                // A null list from the data-access column keeps the previous FilterChoiceValues.
                // Otherwise the list is rebuilt from scratch, so values that are gone are dropped.
                if (colChoiceValue != null)
                {
                    FilterChoiceValues = new List<ILogicChoiceValue>();
                    for (int nIndex = 0; nIndex < colChoiceValue.Count; nIndex++)
                    {
                        internalChoiceValue = LogicFactoryInternal.Instance.CreateFilterILogicChoiceValueInternal("LogicData.Column");
                        internalChoiceValue.From(colChoiceValue[nIndex]);
                        FilterChoiceValues.Add(internalChoiceValue);
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Converts a grid column to the data access structure
        /// </summary>
        /// <param name="_obj">The data access object to convert</param>
        public void From(TORBETOR.IPDirector.DataAccess.DAFilter.IDAColumn _obj)
        {
            try
            {
                // Stored first, because RefreshPossibleValues below reads its choice values from
                // m_DAColumn.
                m_DAColumn = _obj;
                DisplayedName = _obj.DisplayedName;
                ColumnName = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicColumnName(_obj.ColumnName);
                Origin = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicColumnOrigin(_obj.Origin);
                Position = _obj.Position;
                Level = _obj.Level;
                OrderName = _obj.OrderName;
                // IsSortable is assigned before Order, so the Order setter accepts the incoming
                // order only for sortable columns; an order for an unsortable column is ignored.
                IsSortable = _obj.IsSortable;
                ColumnType = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicColumnType(_obj.ColumnType);
                Type = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicElementType(_obj.Type);
                Order = _obj.Order;
                UFType = _obj.UFType;
                // When the data-access filter is null, the existing FilterData is kept and not
                // cleared.
                if (_obj.FilterData != null)
                {
                    FilterData = LogicFactory.Instance.CreateFilterILogicFilterData("Column.From");
                    (FilterData as ILogicFilterDataInternal).From(_obj.FilterData);
                }
                RefreshPossibleValues();
                // User field columns take the ID of their definition; all other columns get -1.
                if (_obj as TORBETOR.IPDirector.DataAccess.DAFilter.IDAUserfieldColumn != null)
                {
                    UFID = (_obj as TORBETOR.IPDirector.DataAccess.DAFilter.IDAUserfieldColumn).UFDefinition.ID.Value;
                }
                else
                {
                    UFID = -1;
                }
                FilterDetectFormatType = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicDetectFormatType(_obj.FilterDetectFormatType);
                AcceptedTokenOperator = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicTokenOperator(_obj.AcceptedTokenOperator);
                // If an earlier step throws, the properties after it keep their old values, and
                // the exception is only logged.
                IsSpecialThumbnailColumn = _obj.IsSpecialThumbnailColumn;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Converts grid column to DAL request column
        /// </summary>
        /// <returns>DAL request column</returns>
        public IDAColumn To()
        {
            // Stays null if m_DAColumn is null; the first assignment then throws, the exception is
            // logged and null is returned.
            IDAColumn newDAColumn = null;
            try
            {
                // Returns the attached data-access column itself, changed in place, and not a new
                // object.
                newDAColumn = m_DAColumn;
                newDAColumn.Order = Order;
                newDAColumn.OrderName = OrderName;
                newDAColumn.UFType = UFType;
                // If FilterData is null, the data-access filter is cleared. If it does not
                // implement the internal interface, the cast gives null, the call throws, the
                // exception is logged, and the order fields set above stay changed.
                newDAColumn.FilterData = FilterData == null ? null : (FilterData as ILogicFilterDataInternal).To();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return newDAColumn;
        }

        /// <summary>
        /// Returns an object containing information about the column
        /// Used in the 'IDAColumnSaved.GridColumns' property
        /// </summary>
        /// <returns>Object containing informations about the column</returns>
        public IDAColumnSaved GetColumnSaved()
        {
            // If a step throws, the exception is logged and the partly filled record is returned.
            IDAColumnSaved internalColumnSaved = null;
            try
            {
                internalColumnSaved = DAFactory.Instance.CreateIDAColumnSaved(MethodBase.GetCurrentMethod().Name);
                internalColumnSaved.GridElementType.Value = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAElementType(this.Type);
                internalColumnSaved.Level.Value = this.Level;
                internalColumnSaved.Order.Value = this.Order;
                internalColumnSaved.Type.Value = LogicStaticInternal.Instance.FilterEnumConversion.ConvertSaveColumnTypeToLogic(this.Origin);
                // Convert.ToInt32 rounds to the nearest integer, with ties going to the even
                // value: 100.5 becomes 100 and 101.5 becomes 102.
                internalColumnSaved.Width.Value = Convert.ToInt32(this.Width);
                internalColumnSaved.Visible.Value = this.IsVisible;
                // The XML and the SQL are read from the data-access column's filter, not from
                // FilterData, so they match the logic filter only as of the last To. The display
                // string comes from FilterData.
                if (this.FilterData != null)
                {
                    XmlDocument xmlDocFilterData = new XmlDocument();
                    if (m_DAColumn != null)
                    {
                        m_DAColumn.FilterData.Serialize(xmlDocFilterData);
                        internalColumnSaved.FilterDataSQL.Value = m_DAColumn.FilterData.SQLRequest;
                    }
                    internalColumnSaved.FilterData.Value = xmlDocFilterData.InnerXml;
                    internalColumnSaved.FilterDataDisplay.Value = this.FilterData.FilterDisplayStringFilter;
                }
                // User field columns save their definition ID. Other columns save the integer
                // value of their ColumnName enum.
                if (m_DAColumn as TORBETOR.IPDirector.DataAccess.DAFilter.IDAUserfieldColumn != null)
                {
                    internalColumnSaved.TypeID.Value = (m_DAColumn as TORBETOR.IPDirector.DataAccess.DAFilter.IDAUserfieldColumn).UFDefinition.ID.Value;
                }
                else
                {
                    internalColumnSaved.TypeID.Value = (int)this.ColumnName;
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return internalColumnSaved;
        }

        #endregion Column Management

        #region IDisposable Membres

        /// <summary>
        /// Holds no resources to release; it is virtual so derived columns can add their own
        /// cleanup.
        /// </summary>
        public virtual void Dispose()
        {
        }

        #endregion

        public override string ToString()
        {
            string columnName;
            try
            {
                // User field and audio level columns print their displayed name; all other columns
                // print the enum member's name.
                if ((ColumnName == LogicColumnName.Userfield) || ColumnName == LogicColumnName.AudioLevels)
                    columnName = DisplayedName;
                else
                    columnName = ColumnName.ToString();

                // Example: a column named MyField that is visible but not static prints "MyField
                // visible:True static:False".
                columnName += string.Format(" visible:{0} static:{1}", IsVisible, IsStaticColumn);
            }
            catch(Exception ex){
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                columnName = base.ToString();
            }
            return columnName;
        }

        /// <summary>
        /// Two columns are equal when ColumnName, UFID and DisplayedName all match, so width,
        /// position, filter and visibility are ignored. An object that is not an ILogicColumn falls
        /// back to the base comparison, and a null argument gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool ret = false;
            ILogicColumn otherColumn = null;
            try
            {
                otherColumn = obj as ILogicColumn;
                if (otherColumn != null)
                {
                    if (otherColumn.ColumnName == this.ColumnName && otherColumn.UFID == this.UFID && otherColumn.DisplayedName == this.DisplayedName)
                    {
                        ret = true;
                    }

                }
                else
                {
                    ret = base.Equals(obj);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return ret;
        }

        /// <summary>
        /// Combines the same three fields that Equals compares, so columns that are equal get the
        /// same hash code.
        /// </summary>
        public override int GetHashCode()
        {
            // A null DisplayedName hashes as 0, matching Equals, which accepts null names.
            return UFID ^ ColumnName.GetHashCode() ^ (DisplayedName == null ? 0 : DisplayedName.GetHashCode());
        }

        #endregion Fonctions
    }
}
