/*
 * Defines the column headers used for searching and sorting: an abstract base that keeps
 * per-column filter state, sort order and field lists, and three predefined kinds whose labels and
 * choice lists come from resources, the category store or the codec tables. Each column gets its
 * filter data from DAFactory at construction. Merge then folds another column's filter tokens into
 * it, joining new ones with OR or AND operator tokens and skipping or combining duplicates, and
 * GenerateRequestFromColumn hands the column to Token2SQL. Clone rebuilds a column through
 * DAFactory and clones its filter and fields. Caught exceptions go to the shared log under one
 * category.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using LogTools=TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// Represent a column header definition for search/sort purpose.
    /// </summary>
    abstract class Column : IDAColumn
    {
        /// <summary>
        /// Log category under which every exception caught in these classes is recorded.
        /// </summary>
        protected static string s_LogType = "DAFilter";
        /// <summary>
        /// Maps each DAColumnName value to its member name. It is filled once by the static
        /// constructor and read by PredefinedColumn.Name.
        /// </summary>
        public static Dictionary<DAColumnName, string> s_ColumnNameName;

        /// <summary>
        /// Backing store for Order. It starts as none and changes only through the Order setter
        /// while the column is sortable.
        /// </summary>
        protected CIPRemoteConstants.ColumnOrder m_columnOrder;

        public abstract object Clone();
        public virtual List<IDAColumnField> Field { get;set; }
        public virtual List<IDAColumnField> FieldOffline { get; set; }
        /// <summary>
        /// A base column has an empty displayed name, an empty Name, an UnDefined ColumnName and
        /// Metadata origin; PredefinedColumn overrides these.
        /// </summary>
        public virtual string DisplayedName { get { return string.Empty; } }
        /// <summary>
        /// @Name is the key in DA. Unique name.
        /// @DisplayedName is user friendly name.
        /// For predefined column, those names are specific for user
        /// For Metadata column, those names are encapsulated parameter.
        /// </summary>
        public virtual string Name { get { return string.Empty; } }
        public virtual DAColumnName ColumnName { get { return DAColumnName.UnDefined; } }
        public virtual CIPRemoteConstants.UFType UFType { get; set; }
        public virtual DAColumnOrigin Origin { get { return DAColumnOrigin.Metadata; } }
        /// <summary>
        /// True only when FieldOffline is non-null and holds at least one field.
        /// </summary>
        public virtual bool IsFieldOffline { 	get 
		{
			bool returnValue = false;
			if ( FieldOffline != null
			  && FieldOffline.Count > 0 )
			{
				returnValue = true;
            }
            return returnValue;
		}
		}

        public virtual int Position { get; set; }
        public virtual int Level { get; protected set; }
        public virtual string OrderName { get; set; }
        public virtual bool IsSortable { get; set; }
        public virtual DAColumnType ColumnType { get; set; }

        public virtual IDAFilterData FilterData { get; set; }
        public virtual DAFilterUCType UCFilterType { get; set; }
        public virtual DAElementType Type { get; protected set; }

        public virtual CIPRemoteConstants.ColumnOrder Order
        {
            get
            {
                return m_columnOrder;
            }
            set
            {
                // Assignments on a non-sortable column are ignored, so its order keeps its current
                // value (none for a new column). Set IsSortable before Order when both change.
                m_columnOrder = IsSortable ? value : m_columnOrder;
            }
        }
        public bool IsFilterHeaderReadOnly
        {
            get
            {
                // Every column type other than these four reports a read-only filter header; these
                // four return false.
                if (ColumnType != DAColumnType.DateMonth
                 && ColumnType != DAColumnType.LTimeCode
                 && ColumnType != DAColumnType.Duration
                 && ColumnType != DAColumnType.JustForView)
                {
                    return true;
                }
                else return false;
            }
        }

        /// <summary>
        /// Set by the constructor. CategoryColumn and CodecManagerIIDataColumn override the getter
        /// to build the list on each read instead.
        /// </summary>
        public virtual List<IDAChoiceValue> FilterChoiceValues { get; protected set; }
        public DADetectFormatType FilterDetectFormatType { get; protected set; }
		public DATokenOperator AcceptedTokenOperator { get; protected set; }

        public bool IsSpecialThumbnailColumn
        {
            get;
            set;
        }
        /// <summary>
        /// Runs once, before any column class is first used, and fills the name map by iterating
        /// Enum.GetValues. A failure is only logged, leaving the map as built so far.
        /// </summary>
        static Column()
        {
            try
            {
                s_ColumnNameName = new Dictionary<DAColumnName, string>();
                foreach (DAColumnName dacolumnName in Enum.GetValues(typeof(DAColumnName)))
			    {
                    s_ColumnNameName.Add(dacolumnName, dacolumnName.ToString());
            }
        }
            catch (Exception ex)
            {
                LogTools.Instance.Log.AddException(s_LogType, ex);
            }
        }

        /// <summary>
        /// Starts both field lists empty, sets the order to none and takes filter data from the
        /// factory; level, element type and token settings have protected setters afterwards. If a
        /// step throws, the error is logged and later properties keep their defaults, so FilterData
        /// can stay null.
        /// </summary>
        public Column(int _level, DAElementType _type, bool _sortable, DAColumnType _columnType, DAFilterUCType _filterUCType, List<IDAChoiceValue> _filterChoiceValues, DADetectFormatType _filterDetectFormatType, DATokenOperator _acceptedTokenOperator)
        {
            try
            {
                Field = new List<IDAColumnField>();
                FieldOffline = new List<IDAColumnField>();
                Level = _level;
                Type = _type;
                m_columnOrder = CIPRemoteConstants.ColumnOrder.none;
                IsSortable = _sortable;
                ColumnType = _columnType;
                UCFilterType = _filterUCType;
                FilterChoiceValues = _filterChoiceValues;
                FilterDetectFormatType = _filterDetectFormatType;
                AcceptedTokenOperator = _acceptedTokenOperator;
                FilterData = DAFactory.Instance.CreateFilterIDAFilterData("Column");

            }
            catch (Exception ex)
            {
                LogTools.Instance.Log.AddException(s_LogType,ex);
            }
        }

		public virtual void Dispose()
		{
		}

        /// <summary>
        /// Folds the filter tokens of _columnSource into this column's filter. Each value token
        /// added here is preceded by a new RAW_TEXT_ONLYAND operator token whose parent is this
        /// filter's root token. The branch is chosen by the source column's ColumnType, not this
        /// column's.
        /// </summary>
        public virtual void Merge(IDAColumn _columnSource)
        {
            bool isPresent = false;
            
            try
            {
                // A source without filter data leaves this column unchanged.
                if (_columnSource.FilterData != null)
                {
                    // With nothing yet to merge into, the source's FilterData reference is taken
                    // over, so both columns then point at the same filter object.
                    if (FilterData == null || FilterData.FilterToken.Sons.Count == 0)
                    {
                        // Easy : we have no filter yet on it.
                        FilterData = _columnSource.FilterData;
                    }
                    else if (_columnSource.FilterData.FilterToken.Sons.Count > 0)
                    {
                        switch (_columnSource.ColumnType)
                        {
                            // Asset status tokens carry IDASendToStatus values. A source value
                            // whose TargetId already appears has its ESendToStatus flags OR-ed
                            // into the existing token instead of being added. Example: an existing
                            // target 3 with flags 1 and a source target 3 with flags 2 leave one
                            // token for target 3 with flags 3.
                            case DAColumnType.AssetStatus:
                                for (int i = 0; i < _columnSource.FilterData.FilterToken.Sons.Count; i++)
                                {
                                    if (_columnSource.FilterData.FilterToken.Sons[i].Type != DADetectFormatType.RAW_TEXT_ONLYAND)
                                    {
                                        IDAToken daToken = _columnSource.FilterData.FilterToken.Sons[i];
                                        // The search stops at the first match. Because Sons grows
                                        // as tokens are appended, later source tokens are also
                                        // checked against ones added earlier in this loop.
                                        for (int j = 0; j < FilterData.FilterToken.Sons.Count && !isPresent; j++)
                                        {
                                            if (FilterData.FilterToken.Sons[j].Type != DADetectFormatType.RAW_TEXT_ONLYAND
                                               && ((IDASendToStatus)daToken.Value).TargetId == ((IDASendToStatus)FilterData.FilterToken.Sons[j].Value).TargetId)
                                            {
                                                ((IDASendToStatus)FilterData.FilterToken.Sons[j].Value).ESendToStatus |= ((IDASendToStatus)daToken.Value).ESendToStatus;
                                                isPresent = true;
                                            }
                                        }
                                        if (!isPresent)
                                        {
                                            // Add a between operator
                                            FilterData.FilterToken.Sons.Add(DAFactory.Instance.CreateFilterIDAToken("Column", DADetectFormatType.RAW_TEXT_ONLYAND, " OR ", DATokenOperator.OR, FilterData.FilterToken, -1));
                                            FilterData.FilterToken.Sons.Add(daToken);
                                        }
                                        else
                                        {
                                            // Reset so the next source token starts its own
                                            // search.
                                            isPresent = false;
                                        }
                                    }
                                }
                                break;
                            // Log detail filters take only ASSET_ITEM_RESUME tokens from the
                            // source and drop every other type. Two such tokens count as
                            // duplicates when AssetItemResume.CompareTo returns 0, and new ones
                            // are joined with AND rather than OR.
                            case DAColumnType.LogDetail:
                                for (int i = 0; i < _columnSource.FilterData.FilterToken.Sons.Count; i++)
                                {
                                    if (_columnSource.FilterData.FilterToken.Sons[i].Type == DADetectFormatType.ASSET_ITEM_RESUME)
                                    {
                                        isPresent = false;
                                        for (int j = 0; j < FilterData.FilterToken.Sons.Count && !isPresent; j++)
                                        {
                                            // The cast needs the source token's Value to be an
                                            // AssetItemResume instance, not just any
                                            // IDAAssetItemResume.
                                            if (FilterData.FilterToken.Sons[j].Type == DADetectFormatType.ASSET_ITEM_RESUME
                                               && ((AssetItemResume)_columnSource.FilterData.FilterToken.Sons[i].Value).CompareTo(FilterData.FilterToken.Sons[j].Value) == 0)
                                            {
                                                isPresent = true;
                                            }
                                        }
                                        if (!isPresent)
                                        {
                                            // Add an and operator
                                            FilterData.FilterToken.Sons.Add(DAFactory.Instance.CreateFilterIDAToken("Column", DADetectFormatType.RAW_TEXT_ONLYAND, " AND ", DATokenOperator.AND, FilterData.FilterToken, -1));
                                            // The source token object itself is appended here; it
                                            // is not cloned.
                                            FilterData.FilterToken.Sons.Add(_columnSource.FilterData.FilterToken.Sons[i]);
                                        }
                                    }
                                }
                                break;
                            // Any other column type finds duplicates with IDAToken.IsEquals and
                            // joins new value tokens with OR. Operator tokens in the source are
                            // skipped because fresh ones are created here.
                            default:
                                for (int i = 0; i < _columnSource.FilterData.FilterToken.Sons.Count; i++)
                                {
                                    if (_columnSource.FilterData.FilterToken.Sons[i].Type != DADetectFormatType.RAW_TEXT_ONLYAND)
                                    {
                                        IDAToken daToken = _columnSource.FilterData.FilterToken.Sons[i];
                                        for (int j = 0; j < FilterData.FilterToken.Sons.Count && !isPresent; j++)
                                        {
                                            if (FilterData.FilterToken.Sons[j].IsEquals(daToken))
                                            {
                                                isPresent = true;
                                            }
                                        }
                                        if (!isPresent)
                                        {
                                            // Add a between operator
                                            FilterData.FilterToken.Sons.Add(DAFactory.Instance.CreateFilterIDAToken("Column", DADetectFormatType.RAW_TEXT_ONLYAND, " OR ", DATokenOperator.OR, FilterData.FilterToken, -1));
                                            FilterData.FilterToken.Sons.Add(daToken);
                                        }
                                        else
                                        {
                                            isPresent = false;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure part-way through leaves the tokens merged so far in place.
                LogTools.Instance.Log.AddException(s_LogType,ex);
            }
        }

        /// <summary>
        /// Builds the request by passing this column to Token2SQL; errors are logged, not thrown.
        /// </summary>
        public virtual void GenerateRequestFromColumn()
        {
            try
            {
                FactoryPrivate.Instance.Token2SQL.GenerateRequestFromColumn(this);
            }
            catch (Exception ex)
            {
                LogTools.Instance.Log.AddException(s_LogType,ex);
            }
        }
    }

    /// <summary>
    /// Token description of a Predefined column
    /// </summary>
    class PredefinedColumn : Column, IDAPredefinedColumn
    {
        /// <summary>
        /// Identifies the column within DAColumnName; Name, ColumnName and the clone are all
        /// derived from it.
        /// </summary>
        protected DAColumnName m_columnName;
        /// <summary>
        /// Used either as a resource key or as a literal label, depending on IsMultiling.
        /// </summary>
        public string DisplayNameDefinition { get; set; }
        public bool IsMultiling { get; set; }
        public override string DisplayedName
		{
			get 
			{
                // A null definition gives an empty label in both modes. With IsMultiling the
                // definition is looked up as a resource key; otherwise it is shown as is.
                if (IsMultiling)
                {
                    if (DisplayNameDefinition == null)
                    {
                        return "";
                    }
                    else
                    {
                        return LogTools.Instance.RessourceStringManagement.GetString(DisplayNameDefinition);
                    }
                }
                else
                {
                    if (DisplayNameDefinition == null)
                    {
                        return "";
                    }
                    else
                    {
                        return DisplayNameDefinition;
                    }
                }
			}
		}

        /// <summary>
        /// @Name is the key in DA. Unique name.
        /// @DisplayedName is user friendly name.
        /// For predefined column, those names are specific for user
        /// For Metadata column, those names are encapsulated parameter.
        /// </summary>
        public override string Name { get { return s_ColumnNameName[m_columnName]; } }
        public override DAColumnName ColumnName { get { return m_columnName; } }
        public override DAColumnOrigin Origin { get { return DAColumnOrigin.Predefined; } }



        /// <summary>
        /// The shorter constructors supply DAFilterUCType.Default, no choice values,
        /// DADetectFormatType.NONE and DATokenOperator.UNDEFINED for the arguments they lack before
        /// reaching the full constructor.
        /// </summary>
        public PredefinedColumn(string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable, DAColumnType _ColumnType)
            : this(_DisplayNameDefinition, _Name, _Level, _Type, _Sortable, _ColumnType, DAFilterUCType.Default, null, DADetectFormatType.NONE, DATokenOperator.UNDEFINED)
        {
        }

        public PredefinedColumn(string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable, DAColumnType _ColumnType, DADetectFormatType _FilterDetectFormatType, DATokenOperator _AcceptedTokenOperator)
            : this(_DisplayNameDefinition, _Name, _Level, _Type, _Sortable, _ColumnType, DAFilterUCType.Default, null, _FilterDetectFormatType, _AcceptedTokenOperator)
        {
        }
        public PredefinedColumn(string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable, DAColumnType _ColumnType, DAFilterUCType _UCFilterType, List<IDAChoiceValue> _FilterChoiceValues)
            : this(_DisplayNameDefinition, _Name, _Level, _Type, _Sortable, _ColumnType, _UCFilterType, _FilterChoiceValues, DADetectFormatType.NONE, DATokenOperator.UNDEFINED)
        {
        }


        public PredefinedColumn(string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable, DAColumnType _ColumnType, DAFilterUCType _UCFilterType, List<IDAChoiceValue> _FilterChoiceValues, DADetectFormatType _FilterDetectFormatType, DATokenOperator _AcceptedTokenOperator)
            : base(_Level, _Type, _Sortable, _ColumnType, _UCFilterType, _FilterChoiceValues, _FilterDetectFormatType, _AcceptedTokenOperator)
        {
            try
            {
                DisplayNameDefinition = _DisplayNameDefinition;
                m_columnName = _Name;
            }
            catch (Exception ex)
            {
                LogTools.Instance.Log.AddException(s_LogType,ex);
            }
        }

        /// <summary>
        /// Recreates the column through DAFactory with the same definition and settings. It then
        /// copies order, order name and the thumbnail flag, clones FilterData when present and
        /// clones each field in both field lists. Order goes through its setter, so it only carries
        /// over when the new column is sortable. If anything throws, the error is logged and the
        /// result may be null or partly filled.
        /// </summary>
        public override object Clone()
        {
            IDAPredefinedColumn returnValue = null;
            try
            {
                returnValue = DAFactory.Instance.CreateFilterIDAPredefinedColumn("PredefinedColumn", DisplayNameDefinition, m_columnName, Level, Type, IsSortable, ColumnType, UCFilterType, FilterChoiceValues, FilterDetectFormatType, AcceptedTokenOperator);
                returnValue.Order = m_columnOrder;
                returnValue.OrderName = OrderName;
                returnValue.IsSpecialThumbnailColumn = IsSpecialThumbnailColumn;
                if (FilterData != null)
                {
                    returnValue.FilterData = (IDAFilterData)FilterData.Clone();
                }
                foreach (IDAColumnField field in Field)
                {
                    returnValue.Field.Add((IDAColumnField)field.Clone());
                }
                foreach (IDAColumnField field in FieldOffline)
                {
                    returnValue.FieldOffline.Add((IDAColumnField)field.Clone());
                }
            }
            catch (Exception ex)
            {
                LogTools.Instance.Log.AddException(s_LogType,ex);
            }
            return returnValue;
        }


    }

    class CategoryColumn : PredefinedColumn, IDACategoryColumn
    {
        public override List<IDAChoiceValue> FilterChoiceValues
        {
            get
            {
                // Recomputed on every read by calling GetAllCategory again, so the list reflects
                // the category store at that moment.
                return GetCategories();
            }
        }

        public CategoryColumn(string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable, DAColumnType _ColumnType)
            : base (_DisplayNameDefinition, _Name, _Level, _Type, _Sortable, _ColumnType)
        {
        }

        /// <summary>
        /// Mirrors PredefinedColumn.Clone but uses the category factory method, whose call here
        /// passes no filter control type or choice list. UCFilterType is therefore copied
        /// separately, and the clone rebuilds its choices on demand.
        /// </summary>
        public override object Clone()
        {
            IDACategoryColumn returnValue = null;
            try
            {
                returnValue = DAFactory.Instance.CreateFilterIDACategoryColumn("CategoryColumn", DisplayNameDefinition, m_columnName, Level, Type, IsSortable, ColumnType);
                returnValue.Order = m_columnOrder;
                returnValue.OrderName = OrderName;
                if (FilterData != null)
                {
                    returnValue.FilterData = (IDAFilterData)FilterData.Clone();
                }
                returnValue.UCFilterType = UCFilterType;
                foreach (IDAColumnField field in Field)
                {
                    returnValue.Field.Add((IDAColumnField)field.Clone());
                }
                foreach (IDAColumnField field in FieldOffline)
                {
                    returnValue.FieldOffline.Add((IDAColumnField)field.Clone());
                }
            }
            catch (Exception ex)
            {
                LogTools.Instance.Log.AddException(s_LogType,ex);
            }
            return returnValue;
        }

        

        /// <summary>
        /// Returns an empty list when the call fails or does not report OK. Otherwise the shared
        /// empty choice comes first, followed by one choice per category built from its ID and
        /// Name, so three categories give four entries.
        /// </summary>
        private List<IDAChoiceValue> GetCategories()
		{
			List<IDAChoiceValue> returnValue = new List<IDAChoiceValue>();
			try
			{
				ReturnCodeGeneric<List<DADataObject.IDACategory>> retCode = DAStatic.Instance.CategoryStatic.GetAllCategory();
				if ( retCode != null
                        && retCode == ReturnCode.OK
                        && retCode.ReturnValue != null)
                        {
                            returnValue.Add(DAStatic.IDAChoiceValueEmpty);
					for (int i = 0; i < retCode.ReturnValue.Count; i++)
					{
						returnValue.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("CategoryColumn", retCode.ReturnValue[i].ID.Value, retCode.ReturnValue[i].Name.Value));
					}
				}
			}
            catch (Exception ex)
            {
                LogTools.Instance.Log.AddException(s_LogType,ex);
			}
			return returnValue;
		}
    }

    /// <summary>
    /// Predefined column of type Dynamic whose choices and value texts come from one codec manager
    /// table, selected by TypeCodecManagerIIData.
    /// </summary>
    class CodecManagerIIDataColumn : PredefinedColumn, IDACodecManagerIIDataColumn
    {
        /// <summary>
        /// Selects the table. None, or any value without a case below, yields no choices and the
        /// empty text.
        /// </summary>
        private DAFilterCodecManagerIIDataEnum TypeCodecManagerIIData = DAFilterCodecManagerIIDataEnum.None;
        public override List<IDAChoiceValue> FilterChoiceValues
        {
            get
            {
                return GetValues();
            }
        }

        public CodecManagerIIDataColumn(DAFilterCodecManagerIIDataEnum _TypeCodecManagerIIData, string _DisplayNameDefinition, DAColumnName _Name, int _Level, DAElementType _Type, bool _Sortable)
            : base(_DisplayNameDefinition, _Name, _Level, _Type, _Sortable, DAColumnType.Dynamic)
        {
            TypeCodecManagerIIData = _TypeCodecManagerIIData;
        }
        /// <summary>
        /// Copies like the other clones and also passes the table kind, so the copy reads from the
        /// same table.
        /// </summary>
        public override object Clone()
        {
            IDACodecManagerIIDataColumn returnValue = null;
            try
            {
                returnValue = DAFactory.Instance.CreateFilterIDACodecManagerIIDataColumn("CodecManagerIIDataColumn", TypeCodecManagerIIData, DisplayNameDefinition, m_columnName, Level, Type, IsSortable);
                returnValue.Order = m_columnOrder;
                returnValue.OrderName = OrderName;
                if (FilterData != null)
                {
                    returnValue.FilterData = (IDAFilterData)FilterData.Clone();
                }
                returnValue.UCFilterType = UCFilterType;
                foreach (IDAColumnField field in Field)
                {
                    returnValue.Field.Add((IDAColumnField)field.Clone());
                }
                foreach (IDAColumnField field in FieldOffline)
                {
                    returnValue.FieldOffline.Add((IDAColumnField)field.Clone());
                }
            }
            catch (Exception ex)
            {
                LogTools.Instance.Log.AddException(s_LogType, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Turns a stored integer into its display text from the selected table; kinds without a
        /// case use the codec manager's empty item. A lookup that throws is logged and yields an
        /// empty string.
        /// </summary>
        public string GetText(int _Value)
        {
            string returnValue = "";
            try
            {
                switch (TypeCodecManagerIIData)
                {
                    case DAFilterCodecManagerIIDataEnum.AspectRatio:
                        returnValue = DAStatic.Instance.CodecManagerData.GetAspectRatio(_Value).Text;
                        break;
                    case DAFilterCodecManagerIIDataEnum.IpdVideoFormat:
                        returnValue = DAStatic.Instance.CodecManagerData.GetIpdVideoFormat(_Value).Text;
                        break;
                    case DAFilterCodecManagerIIDataEnum.LsmVideoFormat:
                        returnValue = DAStatic.Instance.CodecManagerData.GetVideoFormat(_Value).Text;
                        break;
                    case DAFilterCodecManagerIIDataEnum.VideoBitRate:
                        returnValue = DAStatic.Instance.CodecManagerData.GetVideoBitRate(_Value).Text;
                        break;
                    case DAFilterCodecManagerIIDataEnum.VideoCodec:
                        returnValue = DAStatic.Instance.CodecManagerData.GetVideoCodec(_Value).Text;
                        break;
                    case DAFilterCodecManagerIIDataEnum.VideoWrapper:
                        returnValue = DAStatic.Instance.CodecManagerData.GetVideoWrapper(_Value).Text;
                        break;
                    case DAFilterCodecManagerIIDataEnum.VideoFrequency:
                        returnValue = DAStatic.Instance.CodecManagerData.GetVideoFrequency(_Value).Text;
                        break;
                    case DAFilterCodecManagerIIDataEnum.VideoMode:
                        returnValue = DAStatic.Instance.CodecManagerData.GetVideoMode(_Value).Text;
                        break;
                    case DAFilterCodecManagerIIDataEnum.AudioType:
                        returnValue = DAStatic.Instance.CodecManagerData.GetAudioType(_Value).Text;
                        break;
                    case DAFilterCodecManagerIIDataEnum.ContentType:
                        returnValue = DAStatic.Instance.CodecManagerData.GetContentType(_Value).Text;
                        break;
                    default:
                        returnValue = DAStatic.Instance.CodecManagerData.GetEmpty().Text;
                        break;
                }
            }
            catch (Exception ex)
            {
                LogTools.Instance.Log.AddException(s_LogType, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Builds one choice per entry of the selected table, using the key cast to int as Id and
        /// the entry's Text as display value. Unlike the category list, no empty choice is put
        /// first, and a kind without a case gives an empty list. The list is rebuilt on every read
        /// of FilterChoiceValues.
        /// </summary>
        private List<IDAChoiceValue> GetValues()
        {
            List<IDAChoiceValue> returnValue = new List<IDAChoiceValue>();
            try
            {
                switch (TypeCodecManagerIIData)
                {
                    case DAFilterCodecManagerIIDataEnum.AspectRatio:
                        foreach (KeyValuePair<DACodecManager.DAIpDirectorAspectRatio, DACodecManager.IDACodecManagerDataItem> kvp in DAStatic.Instance.CodecManagerData.AspectRatio)
                        {
                            returnValue.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("CodecManagerIIDataColumn", (int)kvp.Key, kvp.Value.Text));
                        }
                        break;
                    case DAFilterCodecManagerIIDataEnum.IpdVideoFormat:
                        foreach (KeyValuePair<DACodecManager.DAIpDirectorVideoFormat, DACodecManager.IDACodecManagerDataItem> kvp in DAStatic.Instance.CodecManagerData.IpdVideoFormat)
                        {
                            returnValue.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("CodecManagerIIDataColumn", (int)kvp.Key, kvp.Value.Text));
                        }
                        break;
                    case DAFilterCodecManagerIIDataEnum.LsmVideoFormat:
                        foreach (KeyValuePair<CIPRemoteConstants.LsmClipVideoFormat, DACodecManager.IDACodecManagerDataItem> kvp in DAStatic.Instance.CodecManagerData.VideoFormat)
                        {
                            returnValue.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("CodecManagerIIDataColumn", (int)kvp.Key, kvp.Value.Text));
                        }
                        break;
                    case DAFilterCodecManagerIIDataEnum.VideoBitRate:
                        foreach (KeyValuePair<int, DACodecManager.IDACodecManagerDataItem> kvp in DAStatic.Instance.CodecManagerData.VideoBitRate)
                        {
                            returnValue.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("CodecManagerIIDataColumn", kvp.Key, kvp.Value.Text));
                        }
                        break;
                    case DAFilterCodecManagerIIDataEnum.VideoCodec:
                        foreach (KeyValuePair<DACodecManager.DAIpDirectorVideoCodec, DACodecManager.IDACodecManagerDataItem> kvp in DAStatic.Instance.CodecManagerData.VideoCodec)
                        {
                            returnValue.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("CodecManagerIIDataColumn", (int)kvp.Key, kvp.Value.Text));
                        }
                        break;
                    case DAFilterCodecManagerIIDataEnum.VideoWrapper:
                        foreach (KeyValuePair<DACodecManager.DAIpDirectorVideoWrapper, DACodecManager.IDACodecManagerDataItem> kvp in DAStatic.Instance.CodecManagerData.VideoWrapper)
                        {
                            returnValue.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("CodecManagerIIDataColumn", (int)kvp.Key, kvp.Value.Text));
                        }
                        break;
                    case DAFilterCodecManagerIIDataEnum.VideoFrequency:
                        foreach (KeyValuePair<DACodecManager.DAIpDirectorVideoFrequency, DACodecManager.IDACodecManagerDataItem> kvp in DAStatic.Instance.CodecManagerData.VideoVideoFrequency)
                        {
                            returnValue.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("CodecManagerIIDataColumn", (int)kvp.Key, kvp.Value.Text));
                        }
                        break;
                    case DAFilterCodecManagerIIDataEnum.VideoMode:
                        foreach (KeyValuePair<DACodecManager.DAIpDirectorVideoMode, DACodecManager.IDACodecManagerDataItem> kvp in DAStatic.Instance.CodecManagerData.VideoMode)
                        {
                            returnValue.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("CodecManagerIIDataColumn", (int)kvp.Key, kvp.Value.Text));
                        }
                        break;
                    case DAFilterCodecManagerIIDataEnum.AudioType:
                        foreach (KeyValuePair<DACodecManager.DAIpDirectorAudioType, DACodecManager.IDACodecManagerDataItem> kvp in DAStatic.Instance.CodecManagerData.AudioType)
                        {
                            returnValue.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("CodecManagerIIDataColumn", (int)kvp.Key, kvp.Value.Text));
                        }
                        break;
                    case DAFilterCodecManagerIIDataEnum.ContentType:
                        foreach (KeyValuePair<DACodecManager.DAIpDirectorContentType, DACodecManager.IDACodecManagerDataItem> kvp in DAStatic.Instance.CodecManagerData.ContentType)
                        {
                            returnValue.Add(DAFactory.Instance.CreateFilterIDAChoiceValue("CodecManagerIIDataColumn", (int)kvp.Key, kvp.Value.Text));
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LogTools.Instance.Log.AddException(s_LogType, ex);
            }
            return returnValue;
        }
    }
    
}
