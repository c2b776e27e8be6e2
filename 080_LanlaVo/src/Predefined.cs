/*
 * Defines three concrete column kinds built on Column. PredefinedColumn is identified by a
 * ColumnName value and shows either a resource string or a literal as its header. CategoryColumn
 * is a PredefinedColumn whose filter choices are read from the Category table on each request.
 * UserfieldColumn is built from a user-field profile definition: the grid type picks the table,
 * and the field type picks the column type, token operators and single database field. Each Clone
 * rebuilds through its own constructor and copies the state that constructor does not take;
 * GetColumnSaved emits a ColumnSaved tagged Global with the ColumnName number, or UserField with
 * the definition ID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RenlaNix;
using IpdDataObject;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace LanlaVo
{
    public class PredefinedColumn : Column
    {
        #region PROTECTED MEMBERS
        protected ColumnName m_columnName;
        protected string m_DisplayNameDefinition;

        /// <summary>
        /// When true, which is the default, m_DisplayNameDefinition is treated as a resource key
        /// rather than as the text itself.
        /// </summary>
        protected bool m_IsMultiling = true;


        #endregion

        #region PUBLIC MEMBERS/PROPERTIES
        public bool IsMultiling
        {
            get
            {
                return m_IsMultiling;
            }
            set
            {
                m_IsMultiling = value;
            }
        }
        /// <summary>
        /// A null definition gives "" in both modes. Otherwise the text is looked up through
        /// JallaDex.RsxMgr when multilingual, or returned as written.
        /// </summary>
        public override string DisplayedName
        {
            get
            {
                if (IsMultiling)
                {
                    if (m_DisplayNameDefinition == null)
                        return "";
                    else
                        return JallaDex.JallaDex.RsxMgr.GetString(m_DisplayNameDefinition);
                }
                else
                {
                    if (m_DisplayNameDefinition == null)
                        return "";
                    else
                        return this.m_DisplayNameDefinition;
                }
            }
        }
        /// <summary>
        /// Reads the enum member name from s_ColumnNameName. Only values declared in ColumnName
        /// have an entry; any other number makes the Dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public override string Name
        {
            get
            {
                return s_ColumnNameName[m_columnName];
            }
        }

        public override ColumnName ColumnName
        {
            get { return m_columnName; }
        }

        public override ColumnOrigin Origin
        {
            get
            {
                return ColumnOrigin.Predefined;
            }
        }
        public string DisplayNameDefinition
        {
            get { return this.m_DisplayNameDefinition; }
            set { this.m_DisplayNameDefinition = value; }
        }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Shortest form: no filter control, no choice values, no format type and no accepted
        /// operators.
        /// </summary>
        public PredefinedColumn(
            string _DisplayNameDefinition,
            ColumnName _Name,
            int _Level,
            CIPRemoteConstants.GridElementType _Type,
            int _Width,
            CIPRemoteConstants.ColumnAlign _Align,
            bool _Visible,
            bool _Sortable,
            ColumnType _ColumnType)
            : this(_DisplayNameDefinition, _Name, _Level, _Type, _Width, _Align, _Visible, _Sortable, _ColumnType, null, null, DetectFormatType.None, TokenOperator.None)
        {

        }

        /// <summary>
        /// Keeps the filter format type and accepted operators but passes no filter control or
        /// choice values.
        /// </summary>
        public PredefinedColumn(
            string _DisplayNameDefinition,
            ColumnName _Name,
            int _Level,
            CIPRemoteConstants.GridElementType _Type,
            int _Width,
            CIPRemoteConstants.ColumnAlign _Align,
            bool _Visible,
            bool _Sortable,
            ColumnType _ColumnType,
            DetectFormatType _FilterDetectFormatType,
            TokenOperator _AcceptedTokenOperator
            )
            : this(_DisplayNameDefinition, _Name, _Level, _Type, _Width, _Align, _Visible, _Sortable, _ColumnType, null, null, _FilterDetectFormatType, _AcceptedTokenOperator)

        {

        }

        /// <summary>
        /// Passes a filter control and its choices, with no format type and no operators.
        /// </summary>
        public PredefinedColumn(
            string _DisplayNameDefinition,
            ColumnName _Name,
            int _Level,
            CIPRemoteConstants.GridElementType _Type,
            int _Width,
            CIPRemoteConstants.ColumnAlign _Align,
            bool _Visible,
            bool _Sortable,
            ColumnType _ColumnType,
            System.Type _UCFilterType,
            List<ChoiceValue> _FilterChoiceValues)
            : this(_DisplayNameDefinition, _Name, _Level, _Type, _Width, _Align, _Visible, _Sortable, _ColumnType, _UCFilterType, _FilterChoiceValues, DetectFormatType.None, TokenOperator.None)
        {
        }

        /// <summary>
        /// All three shorter overloads end here. It hands everything except the display definition
        /// and the name to Column.
        /// </summary>
        public PredefinedColumn(
            string _DisplayNameDefinition,
            ColumnName _Name,
            int _Level,
            CIPRemoteConstants.GridElementType _Type,
            int _Width,
            CIPRemoteConstants.ColumnAlign _Align,
            bool _Visible,
            bool _Sortable,
            ColumnType _ColumnType,
            System.Type _UCFilterType,
            List<ChoiceValue> _FilterChoiceValues,
            DetectFormatType _FilterDetectFormatType,
            TokenOperator _AcceptedTokenOperator)
            : base(_Level, _Type, _Width, _Align, _Visible, _Sortable, _ColumnType, _UCFilterType, _FilterChoiceValues,_FilterDetectFormatType,_AcceptedTokenOperator)
        {

            try
            {
                m_DisplayNameDefinition = _DisplayNameDefinition;
                m_columnName = _Name;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(s_LogType, e);
            }
        }

        /// <summary>
        /// Rebuilds through the full constructor, passing the same choice-value list object. It
        /// then copies movability, order, order name, the thumbnail flag, a cloned FilterData, and
        /// clones of every field and offline field. Order is applied after construction, so it
        /// sticks only when the copy is sortable. On an exception the error is logged and the copy
        /// is returned as built so far, or null if construction itself failed.
        /// </summary>
        public override object Clone()
        {
            PredefinedColumn Result = null;
            try
            {
                Result = new PredefinedColumn(
                    this.m_DisplayNameDefinition,
                    this.m_columnName,
                    this.m_Level,
                    this.m_Type,
                    this.m_Width,
                    this.m_columnAlign,
                    this.m_Visible,
                    this.m_isSortable,
                    this.m_columnType,
                    this.m_UCFilterType,
                    this.m_FilterChoiceValues,
                    this.m_FilterDetectFormatType,
                    this.m_AcceptedTokenOperator);
                Result.IsMovable = this.IsMovable;
                Result.Order = this.m_columnOrder;
                Result.OrderName = this.m_columnOrderName;
                // Copied only when the source has a filter; a null filter leaves the clone without one.
                if (m_FilterData != null)
                    Result.FilterData = (FilterData)m_FilterData.Clone();

                Result.IsMovable = this.m_isMovable;

                Result.IsSpecialThumbnailColumn = this.m_IsSpecialThumbnailColumn;

                foreach (ColumnField OneField in this.Field)
                {
                    Result.Field.Add((ColumnField)OneField.Clone());
                }

                foreach (ColumnField OneField in this.FieldOffline)
                {
                    Result.FieldOffline.Add((ColumnField)OneField.Clone());
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(s_LogType, e);
            }


            return Result;

        }

        /// <summary>
        /// Records grid type, level, order, visibility, width, kind Global, and the numeric
        /// ColumnName as TypeID. With a filter present, it serializes the filter into a new
        /// XmlDocument and stores the XML plus its SQL request and display string; without one,
        /// those ColumnSaved fields keep their initial values. It returns null only when creating
        /// the ColumnSaved throws; a later failure returns the partly filled record.
        /// </summary>
        public override ColumnSaved GetColumnSaved()
        {
            ColumnSaved Result = null;

            try
            {
                Result = new ColumnSaved();
                Result.GridElementType.Value = this.m_Type;
                Result.Level.Value = m_Level;
                Result.Order.Value = m_columnOrder;
                Result.Type.Value = CIPRemoteConstants.ColumnSavedType.Global;
                Result.TypeID.Value = (int)this.m_columnName;
                Result.Visible.Value = this.m_Visible;
                Result.Width.Value = this.m_Width;

                if (this.m_FilterData != null)
                {
                    XmlDocument doc = new XmlDocument();

                    this.FilterData.Serialize(doc);
                    Result.FilterData.Value = doc.InnerXml;
                    Result.FilterDataSQL.Value = m_FilterData.SQLRequest;
                    Result.FilterDataDisplay.Value = m_FilterData.FilterDisplayString;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(s_LogType, e);
            }
            return Result;
        }



        #endregion
    }

    public class UserfieldColumn : Column
    {
        #region PROTECTED MEMBERS
        /// <summary>
        /// Supplies the header text, the name, the table name for the field, and the key for choice
        /// values.
        /// </summary>
        protected UFProfileDefinition m_UFDefinition;
        protected string m_ColumnName = "";
        protected string m_DisplayedName = "";
        #endregion

        #region PUBLIC MEMBERS/PROPERTIES
        /// <summary>
        /// The header is the definition's FieldName, with no resource lookup.
        /// </summary>
        public override string DisplayedName
        {
            get
            {
                return this.m_UFDefinition.FieldName.Value;
            }
        }

        /// <summary>
        /// The name is the definition's ID converted with ToString.
        /// </summary>
        public override string Name
        {
            get
            {
                return this.m_UFDefinition.ID.Value.ToString();
            }
        }
        public override ColumnName ColumnName
        {
            get {
                return ColumnName.UnDefined;
            }
        }
        public UFProfileDefinition UFDefinition
        {
            get
            {
                return m_UFDefinition;
            }
        }

        /// <summary>
        /// Not cached: each read calls GetUFValues, which queries MetadataManager again.
        /// </summary>
        public override List<ChoiceValue> FilterChoiceValues
        {
            get
            {
                return GetUFValues();
            }
        }
        public override ColumnOrigin Origin
        {
            get
            {
                return ColumnOrigin.UserField;
            }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// The base receives ColumnType.None, no choices and no operators; the body then derives
        /// the type, the operators and the single m_Field entry from the definition. Asset and log
        /// browsers both take the asset table name, and any grid type not listed gets an empty
        /// table name.
        /// </summary>
        public UserfieldColumn(UFProfileDefinition _UserFieldDefinition, int _Level,
            CIPRemoteConstants.GridElementType _Type,
            int _Width,
            CIPRemoteConstants.ColumnAlign _Align,
            bool _Visible,
            bool _Sortable,
            System.Type _UCFilterType)
            : base(_Level, _Type, _Width, _Align, _Visible, _Sortable, ColumnType.None, _UCFilterType, null, DetectFormatType.None, TokenOperator.None)
        {
            string TableName = "";

            try
            {
                this.m_UFDefinition = _UserFieldDefinition;

                switch (_Type)
                {
                    case CIPRemoteConstants.GridElementType.AssetBrowser:
                    case CIPRemoteConstants.GridElementType.LogBrowser:
                        TableName = m_UFDefinition.AssetTableName.Value;
                        break;
                    case CIPRemoteConstants.GridElementType.LogTree:
                        TableName = m_UFDefinition.LogTableName.Value;
                        break;
                    case CIPRemoteConstants.GridElementType.LogSheet:
                        TableName = m_UFDefinition.LogsheetTableName.Value;
                        break;
                    case CIPRemoteConstants.GridElementType.PlaylistBrowser:
                        TableName = m_UFDefinition.PlaylistTableName.Value;
                        break;
                    case CIPRemoteConstants.GridElementType.TimelineBrowser:
                        TableName = m_UFDefinition.TimeLineTableName.Value;
                        break;
                    default:
                        TableName = "";
                        break;


                }

                // An unknown field type leaves the column at ColumnType.None with no field, which
                // also makes IsFilterHeaderReadOnly false. Only the two text kinds, Desc and
                // Truncate, accept And, Or and Not tokens.
                switch (_UserFieldDefinition.FieldType.Value)
                {
                    case CIPRemoteConstants.UFType.Choice:
                        this.m_columnType = ColumnType.Combobox;
                        m_Field.Add(new ColumnField((String)m_UFDefinition.ColumnName, TableName, "", true));
                        break;
                    case CIPRemoteConstants.UFType.Date:
                        this.m_columnType = ColumnType.Date;
                        m_Field.Add(new ColumnField((String)m_UFDefinition.ColumnName, TableName, "", false));
                        break;
                    case CIPRemoteConstants.UFType.Desc:
                        this.m_columnType = ColumnType.Text;
                        this.m_AcceptedTokenOperator = TokenOperator.And | TokenOperator.Or | TokenOperator.Not;
                        m_Field.Add(new ColumnField((String)m_UFDefinition.ColumnName, TableName, "", true));
                        break;
                    case CIPRemoteConstants.UFType.Integer:
                        this.m_columnType = ColumnType.Number;
                        m_Field.Add(new ColumnField((String)m_UFDefinition.ColumnName, TableName, "", false));
                        break;
                    case CIPRemoteConstants.UFType.Timecode:
                        this.m_columnType = ColumnType.Timecode;
                        m_Field.Add(new ColumnField((String)m_UFDefinition.ColumnName, TableName, "", false));
                        break;
                    case CIPRemoteConstants.UFType.Truncate:
                        this.m_columnType = ColumnType.Text;
                        this.m_AcceptedTokenOperator = TokenOperator.And | TokenOperator.Or | TokenOperator.Not;
                        m_Field.Add(new ColumnField((String)m_UFDefinition.ColumnName, TableName, "", true));
                        break;
                    default:
                        break;
                }
                
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(s_LogType, e);
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// The constructor rebuilds m_Field from the same definition, so only offline fields are
        /// cloned here; copying Field as well would add a second entry. The definition object
        /// itself is shared with the copy. Order, order name, movability and a cloned FilterData
        /// follow as in PredefinedColumn.Clone. On an exception the partly built copy, or null, is
        /// returned.
        /// </summary>
        public override object Clone()
        {
            UserfieldColumn Result = null;

            try
            {
                Result = new UserfieldColumn(
                    this.m_UFDefinition,
                    this.m_Level,
                    this.m_Type,
                    this.m_Width,
                    this.m_columnAlign,
                    this.m_Visible,
                    this.m_isSortable,
                    this.m_UCFilterType);

                Result.IsMovable = this.IsMovable;
                Result.Order = this.m_columnOrder;
                Result.OrderName = this.m_columnOrderName;
                if (m_FilterData != null)
                    Result.FilterData = (FilterData)m_FilterData.Clone();

                Result.IsMovable = this.m_isMovable;

                foreach (ColumnField OneField in FieldOffline)
                {
                    Result.FieldOffline.Add((ColumnField)OneField.Clone());
                }

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(s_LogType, e);
            }

            return Result;
        }

        /// <summary>
        /// Same record as PredefinedColumn.GetColumnSaved, except the kind is UserField and TypeID
        /// is the definition's ID.
        /// </summary>
        public override ColumnSaved GetColumnSaved()
        {
            ColumnSaved Result = null;

            try
            {
                Result = new ColumnSaved();
                Result.GridElementType.Value = this.m_Type;
                Result.Level.Value = m_Level;
                Result.Order.Value = m_columnOrder;
                Result.Type.Value = CIPRemoteConstants.ColumnSavedType.UserField;
                Result.TypeID.Value = this.m_UFDefinition.ID.Value;
                Result.Visible.Value = this.m_Visible;
                Result.Width.Value = this.m_Width;

                if (this.m_FilterData != null)
                {
                    XmlDocument doc = new XmlDocument();

                    this.FilterData.Serialize(doc);
                    Result.FilterData.Value = doc.InnerXml;
                    Result.FilterDataSQL.Value = m_FilterData.SQLRequest;
                    Result.FilterDataDisplay.Value = m_FilterData.FilterDisplayString;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(s_LogType, e);
            }
            return Result;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns an empty list for columns that are not Combobox. For a Combobox it starts with
        /// ChoiceValue.Empty and adds one text-only entry per stored value, so values "A" and "B"
        /// give Empty, A, B. A null list from MetadataManager leaves just Empty.
        /// </summary>
        private List<ChoiceValue> GetUFValues()
        {
            List<ChoiceValue> listResult = new List<ChoiceValue>();
            try
            {
                if (this.m_columnType == ColumnType.Combobox)
                {
                    listResult.Add(ChoiceValue.Empty);
                    List<String> v_List = MetadataII.MetadataManager.GetAllPossibleValues(this.m_UFDefinition.ID.Value);
                    if (v_List != null)
                    {
                        for (Int32 i = 0; i < v_List.Count; i++)
                        {
                            listResult.Add(new ChoiceValue(v_List[i], (Image)null, ChoiceValueDisplay.Text));
                        }

                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(s_LogType, e);
            }
            return listResult;

        }
        #endregion
    }
    /// <summary>
    /// Predefined column whose filter choices come from the Category table instead of a fixed list.
    /// </summary>
    public class CategoryColumn : PredefinedColumn
    {
        /// <summary>
        /// Reads the database on every access through GetCategories.
        /// </summary>
        public override List<ChoiceValue> FilterChoiceValues
        {
            get
            {
                return GetCategories();
            }
        }

        #region PUBLIC METHODS
        /// <summary>
        /// Uses the shortest PredefinedColumn overload, so filter control type, choice values,
        /// format type and operators start empty. Clone restores only UCFilterType afterwards.
        /// </summary>
        public CategoryColumn(
            string _DisplayNameDefinition,
            ColumnName _Name,
            int _Level,
            CIPRemoteConstants.GridElementType _Type,
            int _Width,
            CIPRemoteConstants.ColumnAlign _Align,
            bool _Visible,
            bool _Sortable,
            ColumnType _ColumnType)

            : base(_DisplayNameDefinition, _Name, _Level, _Type, _Width, _Align, _Visible, _Sortable, _ColumnType)
        {

        }

        /// <summary>
        /// Copies like PredefinedColumn.Clone, but sets UCFilterType after construction because
        /// this constructor cannot take it.
        /// </summary>
        public override object Clone()
        {
            CategoryColumn Result = null;
            try
            {
                Result = new CategoryColumn(
                    this.m_DisplayNameDefinition,
                    this.m_columnName,
                    this.m_Level,
                    this.m_Type,
                    this.m_Width,
                    this.m_columnAlign,
                    this.m_Visible,
                    this.m_isSortable,
                    this.m_columnType);
                Result.IsMovable = this.IsMovable;
                Result.Order = this.m_columnOrder;
                Result.OrderName = this.m_columnOrderName;
                if (m_FilterData != null)
                    Result.FilterData = (FilterData)m_FilterData.Clone();
                Result.UCFilterType = this.m_UCFilterType;
                Result.IsMovable = this.m_isMovable;
                foreach (ColumnField OneField in this.Field)
                {
                    Result.Field.Add((ColumnField)OneField.Clone());
                }
                foreach (ColumnField OneField in this.FieldOffline)
                {
                    Result.FieldOffline.Add((ColumnField)OneField.Clone());
                }
                   
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(s_LogType, e);
            }


            return Result;

        }

        /// <summary>
        /// Same record as PredefinedColumn.GetColumnSaved: kind Global, with the numeric ColumnName
        /// as TypeID.
        /// </summary>
        public override ColumnSaved GetColumnSaved()
        {
            ColumnSaved Result = null;

            try
            {
                Result = new ColumnSaved();
                Result.GridElementType.Value = this.m_Type;
                Result.Level.Value = m_Level;
                Result.Order.Value = m_columnOrder;
                Result.Type.Value = CIPRemoteConstants.ColumnSavedType.Global;
                Result.TypeID.Value = (int)this.m_columnName;
                Result.Visible.Value = this.m_Visible;
                Result.Width.Value = this.m_Width;

                if (this.m_FilterData != null)
                {
                    XmlDocument doc = new XmlDocument();
                    this.FilterData.Serialize(doc);
                    Result.FilterData.Value = doc.InnerXml;
                    Result.FilterDataSQL.Value = m_FilterData.SQLRequest;
                    Result.FilterDataDisplay.Value = m_FilterData.FilterDisplayString;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(s_LogType, e);
            }
            return Result;
        }

        /// <summary>
        /// A fresh Category object serves only to run SelectFromDB. The result starts with
        /// ChoiceValue.Empty, then adds one text entry per row carrying its ID and Name. A null or
        /// empty query result leaves only Empty, and a failure before that first Add leaves an
        /// empty list.
        /// </summary>
        private List<ChoiceValue> GetCategories()
        {
            List<ChoiceValue> listResult = new List<ChoiceValue>();
            try
            {
                Category m_Category = new Category();
                listResult.Add(ChoiceValue.Empty);
                List<Category> v_List = ((DataObjectBase)m_Category).SelectFromDB<Category>(true);
                if (v_List != null && v_List.Count > 0)
                {
                    for (Int32 i = 0; i < v_List.Count; i++)
                    {
                        listResult.Add(new ChoiceValue(v_List[i].ID.Value, v_List[i].Name.Value, (Image)null, ChoiceValueDisplay.Text));
                    }

                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(s_LogType, e);
            }
            return listResult;
        }








        #endregion
    }

}
