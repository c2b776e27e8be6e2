/*
 * Abstract base for a grid column, holding layout state (width, visibility, alignment, sort order,
 * position, level), the filter settings offered to the user, and the column's FilterData. The root
 * token's Sons list in that FilterData is a flat sequence of filter values and operator tokens.
 * Subclasses supply identity, cloning and the saved-record form through the abstract Clone and
 * GetColumnSaved. Merge folds another column's filter into this one, removing duplicates according
 * to the source column's ColumnType. A static constructor fills s_ColumnNameName, the
 * ColumnName-to-name map that PredefinedColumn reads for Name.
 */
using System;
using System.Collections.Generic;
using RenlaNix;

namespace LanlaVo
{
    public abstract class Column : ICloneable
    {

        #region PROTECTED MEMBERS
        /// <summary>
        /// List of ColumnField entries. PredefinedColumn and CategoryColumn clones copy it item by
        /// item, while UserfieldColumn fills it once in its constructor.
        /// </summary>
        protected List<ColumnField> m_Field;
        /// <summary>
        /// Second field list; a non-empty list is what makes IsFieldOffline true.
        /// </summary>
        protected List<ColumnField> m_FieldOffline;
        protected CIPRemoteConstants.ColumnAlign m_columnAlign;
        protected bool m_Visible;
        protected int m_Width;
        protected CIPRemoteConstants.ColumnOrder m_columnOrder;
        protected string m_columnOrderName = "";
        /// <summary>
        /// Gates the Order setter: while false, assignments to Order are ignored.
        /// </summary>
        protected bool m_isSortable;
        protected bool m_isMovable = true;
        protected CIPRemoteConstants.GridElementType m_Type;
        protected ColumnType m_columnType = ColumnType.None;
        /// <summary>
        /// Stored and returned as is by SisterColumn; no logic in this class depends on it.
        /// </summary>
        protected Column m_SisterColumn;
        /// <summary>
        /// Type of the filter control tied to the column; only stored here and passed on by clones.
        /// </summary>
        protected System.Type m_UCFilterType;
        protected List<ChoiceValue> m_FilterChoiceValues;
        protected DetectFormatType m_FilterDetectFormatType;
        protected TokenOperator m_AcceptedTokenOperator;

        /// <summary>
        /// Starts as an empty FilterData so a fresh column has a filter object. Merge and the
        /// GetColumnSaved overrides still test for null because the FilterData setter accepts null.
        /// </summary>
        protected FilterData m_FilterData = new FilterData();
        protected int m_Position = -1; // -1 Si indéfini
        protected int m_Level = -1; // -1 Si indéfini

        internal bool m_IsSpecialThumbnailColumn = false;



        /// <summary>
        /// Lower bound applied by the Width setter.
        /// </summary>
        public readonly static int s_MinimumWidth = 5;
        #endregion

        #region Constructors
        /// <summary>
        /// Only stores the arguments and creates the two empty field lists. Sort order starts at
        /// None whatever _Sortable says. _Width is stored as given, so the s_MinimumWidth clamp
        /// applies only to later assignments through Width.
        /// </summary>
        public Column(int _Level,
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
        {
            try
            {
                m_Field = new List<ColumnField>();
                m_FieldOffline = new List<ColumnField>();

                m_Visible = _Visible;
                m_Width = _Width;
                m_Level = _Level;
                m_Type = _Type;
                m_columnAlign = _Align;
                m_columnOrder = CIPRemoteConstants.ColumnOrder.None;
                m_isSortable = _Sortable;
                m_columnType = _ColumnType;
                m_UCFilterType = _UCFilterType;
                m_FilterChoiceValues = _FilterChoiceValues;
                m_FilterDetectFormatType = _FilterDetectFormatType;
                m_AcceptedTokenOperator = _AcceptedTokenOperator;

            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(s_LogType, e);
            }
        }

        #endregion

        #region Publics Methods

        public abstract object Clone();

        public abstract IpdDataObject.ColumnSaved GetColumnSaved();

        /// <summary>
        /// Does nothing unless the source has a filter. If this column has no filter or an empty
        /// root token, it takes the source's FilterData object itself, so both columns then share
        /// it. Otherwise each source value not already present is appended after a new operator
        /// token. The branch is chosen by the source column's ColumnType, not this one's. On an
        /// exception the error is logged and the tokens added so far stay.
        /// </summary>
        public virtual void Merge(Column _ColumnSource)
        {
            // Shared across the loops; it is cleared after each source token so the next one is
            // checked afresh.
            bool exist = false;
            try
            {
                if (_ColumnSource.FilterData != null)
                {
                    if (m_FilterData == null || m_FilterData.FilterToken.Sons.Count == 0)
                    {
                        m_FilterData = _ColumnSource.FilterData;
                    }
                    else
                    {
                        if (_ColumnSource.FilterData.FilterToken.Sons.Count > 0)
                        {
                            switch (_ColumnSource.ColumnType)
                            {
                                case ColumnType.Status:
                                    // Status values are SendToStatus objects keyed by TargetId.
                                    // Example: this filter holds target 5 with flags A, and the
                                    // source brings target 5 with B and target 7 with C. Target 5
                                    // becomes A|B in place, and the sons gain " OR " followed by
                                    // the target-7 token.
                                    for (Int32 i = 0; i < _ColumnSource.FilterData.FilterToken.Sons.Count; i++)
                                    {
                                        if (_ColumnSource.FilterData.FilterToken.Sons[i].Type != DetectFormatType.Operator)
                                        {
                                            Token OneSonToMerge = (Token)_ColumnSource.FilterData.FilterToken.Sons[i];
                                            // Stops at the first matching target; because Count is
                                            // read on each pass, the scan also sees tokens
                                            // appended for earlier source values.
                                            for (Int32 j = 0; j < m_FilterData.FilterToken.Sons.Count && !exist; j++)
                                            {
                                                if (m_FilterData.FilterToken.Sons[j].Type != DetectFormatType.Operator)
                                                {
                                                    if (((SendToStatus)OneSonToMerge.Value).TargetId == ((SendToStatus)m_FilterData.FilterToken.Sons[j].Value).TargetId)
                                                    {
                                                        //Same target: merge the statuses
                                                        ((SendToStatus)m_FilterData.FilterToken.Sons[j].Value).ESendToStatus |= ((SendToStatus)OneSonToMerge.Value).ESendToStatus;
                                                        exist = true;
                                                    }
                                                }
                                            }
                                            if (!exist)
                                            {
                                                //Add Or
                                                m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, " OR ", TokenOperator.Or, m_FilterData.FilterToken));
                                                //Add the Column
                                                m_FilterData.FilterToken.Sons.Add(OneSonToMerge);
                                            }
                                            else
                                            {
                                                // Cleared so the next source token starts unmatched.
                                                exist = false;
                                            }
                                        }
                                    }
                                    break;
                                case ColumnType.AssetItem:
                                    // Only AssetItemResume tokens are merged in this branch; every
                                    // other source token, operators included, is skipped.
                                    for (Int32 i = 0; i < _ColumnSource.FilterData.FilterToken.Sons.Count; i++)
                                    {
                                        if (_ColumnSource.FilterData.FilterToken.Sons[i].Type == DetectFormatType.AssetItemResume)
                                        {
                                            exist = false;
                                            for (Int32 j = 0; j < m_FilterData.FilterToken.Sons.Count && !exist; j++)
                                            {
                                                if (m_FilterData.FilterToken.Sons[j].Type == DetectFormatType.AssetItemResume)
                                                {
                                                    // A duplicate is a token with the same status and
                                                    // the same type, as decided by
                                                    // AssetItemResume.CompareTo.
                                                    if (((AssetItemResume)_ColumnSource.FilterData.FilterToken.Sons[i].Value).CompareTo(m_FilterData.FilterToken.Sons[j].Value) == 0)
                                                    {
                                                        //Just check if the ChoiceValue is already present
                                                        exist = true;
                                                    }
                                                }
                                            }
                                            if (!exist)
                                            {
                                                //Add And because AssetItemResume state are a static classification
                                                m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, " AND ", TokenOperator.And, m_FilterData.FilterToken));
                                                //Add the Column
                                                m_FilterData.FilterToken.Sons.Add(_ColumnSource.FilterData.FilterToken.Sons[i]);
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    // Other column types compare whole tokens with IsEquals, and
                                    // each unmatched source value is appended after an " OR "
                                    // token.
                                    for (Int32 i = 0; i < _ColumnSource.FilterData.FilterToken.Sons.Count; i++)
                                    {
                                        if (_ColumnSource.FilterData.FilterToken.Sons[i].Type != DetectFormatType.Operator)
                                        {
                                            Token OneSonToMerge = (Token)_ColumnSource.FilterData.FilterToken.Sons[i];
                                            for (Int32 j = 0; j < m_FilterData.FilterToken.Sons.Count && !exist; j++)
                                            {
                                                if (m_FilterData.FilterToken.Sons[j].IsEquals(OneSonToMerge))
                                                {
                                                    //Just check if the ChoiceValue is already present
                                                    exist = true;
                                                }
                                            }
                                            if (!exist)
                                            {
                                                //Add OR
                                                m_FilterData.FilterToken.Sons.Add(new Token(DetectFormatType.Operator, " OR ", TokenOperator.Or, m_FilterData.FilterToken));
                                                //Add the Column
                                                m_FilterData.FilterToken.Sons.Add(OneSonToMerge);
                                            }
                                            else
                                            {
                                                exist = false;
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(s_LogType, e);
            }


        }

        #endregion

        #region Publics Properties

        public virtual bool Visible
        {

            get { return this.m_Visible; }
            set { this.m_Visible = value; }
        }
        public virtual bool IsMovable
        {
            get { return this.m_isMovable; }
            set { m_isMovable = value; }
        }

        public virtual string DisplayedName
        {
            get { return ""; }
        }
        public virtual List<ColumnField> Field
        {
            get { return this.m_Field; }
            set { this.m_Field = value; }
        }
        public virtual List<ColumnField> FieldOffline
        {
            get { return this.m_FieldOffline; }
            set { this.m_FieldOffline = value; }
        }
        /// <summary>
        /// True when FieldOffline has at least one entry; a null or empty list counts as not
        /// offline.
        /// </summary>
        public virtual bool IsFieldOffline
        {

            get
            {
                bool isOffline = false;
                if (this.m_FieldOffline != null && this.m_FieldOffline.Count > 0)
                {
                    isOffline = true;
                }
                return isOffline;
            }
        }


        /// <summary>
        /// Values below s_MinimumWidth are raised to it: setting 3 stores 5, while setting 80
        /// stores 80.
        /// </summary>
        public virtual int Width
        {
            get { return this.m_Width; }
            set
            {
                if (value >= s_MinimumWidth)
                    this.m_Width = value;
                else
                    this.m_Width = s_MinimumWidth;
            }
        }
        public virtual string Name
        {
            get { return ""; }
        }

        public virtual ColumnName ColumnName
        {
            get { return ColumnName.UnDefined; }
        }
        public virtual int Position
        {
            get { return this.m_Position; }
            set { this.m_Position = value; }
        }
        public virtual int Level
        {
            get { return this.m_Level; }
        }
        public virtual CIPRemoteConstants.GridElementType Type
        {
            get { return m_Type; }
        }
        public virtual CIPRemoteConstants.ColumnAlign Align
        {
            get { return this.m_columnAlign; }
        }
        public virtual CIPRemoteConstants.ColumnOrder Order
        {
            get { return this.m_columnOrder; }
            // Keeps the current order when the column is not sortable. Clones of a non-sortable
            // column therefore keep the None order set by the constructor.
            set { this.m_columnOrder = (this.m_isSortable == true) ? value : this.m_columnOrder; }
        }
        public virtual string OrderName
        {
            get
            {
                return this.m_columnOrderName;
            }

            set
            {
                this.m_columnOrderName = value;
            }
        }
        public virtual bool IsSortable
        {
            get { return this.m_isSortable; }
        }

        /// <summary>
        /// Gives internal code write access to sortability, which the public IsSortable lacks.
        /// </summary>
        internal virtual bool IsSortableInternal
        {
            get { return this.m_isSortable; }
            set { this.m_isSortable = value; }
        }
        public virtual ColumnType ColumnType
        {
            get { return m_columnType; }
            set { this.m_columnType = value; }
        }
        public virtual ColumnOrigin Origin
        {
            get { return ColumnOrigin.None; }
        }
        public virtual FilterData FilterData
        {
            get { return this.m_FilterData; }
            set { m_FilterData = value; }
        }
        /// <summary>
        /// True for every column type except None, LsmID, PlaylistID and TimeLineID. A
        /// UserfieldColumn whose field type is recognised gets a type such as Text or Date, so it
        /// reports true.
        /// </summary>
        public bool IsFilterHeaderReadOnly
        {
            get
            {
                if (this.m_columnType != ColumnType.None &&
                    this.m_columnType != ColumnType.LsmID &&
                    this.m_columnType != ColumnType.PlaylistID &&
                    this.m_columnType != ColumnType.TimeLineID)

                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public virtual System.Type UCFilterType
        {
            get { return this.m_UCFilterType; }
            set { this.m_UCFilterType = value; }
        }
        public virtual List<ChoiceValue> FilterChoiceValues
        {
            get { return this.m_FilterChoiceValues; }
        }
        public DetectFormatType FilterDetectFormatType
        {
            get { return this.m_FilterDetectFormatType; }
        }
        public TokenOperator AcceptedTokenOperator
        {
            get { return this.m_AcceptedTokenOperator; }
        }
        #endregion

        #region Sister Column

        public Column SisterColumn
        {
            get
            {
                return m_SisterColumn;
            }
            set
            {
                m_SisterColumn = value;
            }
        }
        #endregion

        public bool IsSpecialThumbnailColumn
        {
            get
            {
                return m_IsSpecialThumbnailColumn;
            }
            set
            {
                m_IsSpecialThumbnailColumn = value;
            }
        }

        /// <summary>
        /// Maps each ColumnName value to its enum member name. It is filled once by the static
        /// constructor and read by PredefinedColumn.Name.
        /// </summary>
        public static Dictionary<ColumnName, string> s_ColumnNameName;

        //gerer les exceptions du Log
        protected static int s_LogType = 121;

        /// <summary>
        /// Static field initializers run before this body, so s_LogType is already 121 when a
        /// failure here is logged; such a failure leaves the map partly filled.
        /// </summary>
        static Column()
        {
            try
            {
                s_ColumnNameName = new Dictionary<ColumnName, string>();
                // In declaration order, so a value that also has a later alias keeps its own name.
                foreach (System.Reflection.FieldInfo field in typeof(ColumnName).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                {
                    // GetValue(null) reads the static enum constant. The enum's instance value
                    // field is excluded by the Public|Static filter.
                    ColumnName cn = (ColumnName)field.GetValue(null);
                    if (!s_ColumnNameName.ContainsKey(cn))
                        s_ColumnNameName.Add(cn, field.Name);
                }
            }
            catch(Exception e)
            {
                Log.CLog.Log.AddException(s_LogType, e);
            }
        }

    }

}
