/*
 * Builds and runs the ID query behind a plugin grid, then serves index elements, child elements
 * and row data for it, level by level. Filter methods (FilterTextSearch, FilterComboSearch,
 * FilterQuickTextSearch and the timecode hooks) add SQL fragments, each tagged with a
 * DAFiltersOrigin, to the shared m_SQLWhere and m_SQLFrom lists. GenerateRequestID then assembles
 * those fragments, the ordering and the main table into m_SQLRequest, and a user-filter-only text
 * into m_FilterRequest. GetIndexData runs that request; GetPositionNewElem and the
 * FilterRequest/IsFTSRequest properties read what the last build left behind, so they depend on a
 * build having happened first. The per-level data classes in m_DataClass supply columns, sons and
 * row data. Almost every method catches its own exceptions, logs them under m_LogType and returns
 * its default (null, false, 0 or an empty list).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Data.SqlClient;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// This class implements the IPlugInGrid contract.
    /// This interface describes the Standard IPlugInGrid contract is used in the IPDirector.
    /// This interface must be implemented by all IP Director PlugIn.
    /// Hence, how to use <see cref="T:TORBETOR.IPDirector.DataAccess.DAFilter.PluginGrid">PluginGrid</see> like factory.
    /// See in <see cref="T:TORBETOR.IPDirector.DataAccess.DAFilter.PluginGrid">PluginGrid</see> the handle for get all datas for a Specified PlugIn. (User,Group,...)
    /// </summary> 
    internal abstract class PluginGrid : IDAPluginBase
    {
        #region Public Properties

        #region Public Properties From IPluginGrid

        /// <summary>
        /// Get or Set Limit result Count requested
        /// </summary>
        public int LimitResultCount
        {
            // Read by GetIndexData: once this many index rows have been collected the read loop
            // stops; a value of 0 or below places no limit.
            get;
            set;
        }

        /// <summary>
        /// Get or Set boolean authorize show offline element.
        /// </summary>
        public bool ShowOffline
        {
            // Passed through to the level data classes by GetSon and both GetDatas overloads,
            // which decide how offline elements are treated.
            get;
            set;
        }

        ///<summary>
        /// Get or Set Show Mode for search element. (Offline, Online, Both)
        ///</summary>
        public CIPRemoteConstants.Mode ShowMode
        {
            // Set to Both by the constructor; no other code in this class reads it.
            get;
            set;
        }

        ///<summary>
        /// Get the Filter "Where" List for the SQL Request generates.
        ///</summary>
        public IDAFilterStringList SQLWhere
        {
            // Hands out the live fragment list, so callers that add or remove entries change what
            // the next GenerateRequestID builds.
            get { return m_SQLWhere; }
        }

        ///<summary>
        /// Get or Set the group ID of a restricted access
        /// </summary>
        public int IDGroup
        {
            // Starts at -1 in the constructor. GetDatas passes it to each level's data class, and
            // GetAllUserFieldColumns passes it to GetUserFieldListLog as a logsheet ID, where only
            // a value above 0 narrows the query.
            get;
            protected set;
        }

        ///<summary>
        ///<para>Test if the filter request is using the Freetext Search construct from SQL language.</para>
        ///</summary>
        public bool IsFTSRequest
        {
            get
            {
                // Lower-cases the text from the last GenerateRequestID and looks for "contains",
                // so any user-origin fragment holding that word, including one built by
                // FilterQuickTextSearch with a full-text contains(...) clause, makes this true;
                // before any build the text is empty and this is false.
                return (m_FilterRequest.ToLower().Contains("contains"));
            }
        }

        ///<summary>
        /// Get the filter request that will be applied to a plugin
        ///<para>For example, if a clip qsearch on the string "channel number" is done on the Asset plugin, this will return the type of this filter :
        /// . Diagram Task (Type) = "Acquisition"
        /// . Source ID (Type) = "1"</para>
        ///</summary>
        public IDAFilterRequest FilterRequest
        {
            get
            {
                // Builds a new request object from m_FilterRequest on every read, so it reflects
                // the last GenerateRequestID run, not filters added since.
                return DAFactory.Instance.CreateIDAFilterRequest("PluginGrid", m_FilterRequest);
            }
        }


        /// <summary>
        /// Get or Set a boolean value to determine if the current Plugin had to take account the Deleted Element and not handle the item with Status Bin, or Bin with Children or Deleted in the result.
        /// </summary>
        public bool IsBin
        {
            get
            {
                // Backing field set by the constructor; IsBadColumnBin reads this property to
                // decide whether the Status column may be sorted on.
                return m_IsBin;
            }
            set
            {
                // Changing this after construction affects only later sort decisions in
                // GenerateRequestID; existing fragments are not recomputed.
                m_IsBin = value;
            }
        }

        /// <summary>
        /// Get or Set the boolean value to determine is the plugin must use the IP Director Thesaurus when searching and filtering.
        /// </summary>
        public bool UseThesaurus
        {
            // Starts false in the constructor; GetIndexData, WCanBeDisplayed and
            // FilterQuickTextSearch pass this value down to the text-filter builders.
            get;
            set;
        }
        #endregion
        #endregion

        #region Members
        /// <summary>
        /// Category used for every exception and error logged by this class.
        /// </summary>
        protected string m_LogType = "DAFilter"; // Implémenting "IDAPluginBase"
        /// <summary>
        /// Started before and stopped after each query run in GetIndexData and WCanBeDisplayed; the
        /// elapsed value is stored with the query in m_SQLHistoryList.
        /// </summary>
        protected IPCounter m_Counter;
        /// <summary>
        /// Incremented once per run of GetIndexData or WCanBeDisplayed that reaches its history
        /// push, whether or not the select returned rows.
        /// </summary>
        protected int m_RequestCount;
        /// <summary>
        /// Number of levels in the plugin tree; sizes the level lists built by the constructor,
        /// GetListAvailableColumn and the user-field column methods.
        /// </summary>
        protected int m_NbLevel = -1;
        /// <summary>
        /// History of executed queries, each pushed with a label derived from m_CurrentPlugin and
        /// the elapsed time.
        /// </summary>
        protected IDASQLHistory m_SQLHistoryList;
        /// <summary>
        /// Main table and its key are concatenated into every generated query: the ID query selects
        /// DISTINCT MainTable.PK and every sub-select returns that same key so the results can be
        /// matched with IN.
        /// </summary>
        protected string m_MainTableName = string.Empty;
        protected string m_MainTablePKName = string.Empty;
        /// <summary>
        /// Default sort expression and direction used when no usable order column is given; when
        /// empty, GenerateRequestID sorts on MainTable.PK ascending.
        /// </summary>
        protected string m_OrderDefault = string.Empty;
        protected string m_OrderDefaultType = string.Empty;

        /// <summary>
        /// These three flags start false and decide which column types ClipID and PlaylistID tokens
        /// are matched against in FilterTextSearch and FilterQuickTextSearch: when set, an ID token
        /// only hits the matching ID column type instead of all text-like columns.
        /// </summary>
        protected bool m_AcceptClipIDLSM;
        protected bool m_AcceptPlaylistIDLSM;
        protected bool m_AcceptTimeLineIDLSM;
        /// <summary>
        /// Used as the prefix of the history labels and to pick which user-field query
        /// GetAllUserFieldColumns runs.
        /// </summary>
        protected CIPRemoteConstants.PluginGridType m_CurrentPlugin = CIPRemoteConstants.PluginGridType.Abstract;

        // Identifiant principal : Le premier noeud accepté par le Plugin en chargement
        protected DAElementType m_PrincipalElementType;

        // SQL Request Generate by the where and initialize in GetIndexID
        protected string m_SQLRequest = string.Empty;

        // Filter Request is the copy ok m_SQLRequest without ASC/DESC
        protected string m_FilterRequest = string.Empty;

        // Filter request for more specific FilterWSubTypeCondition
        protected string m_FilterRequestCondition = string.Empty;

        // There is one DataClass per level
        protected bool m_IsBin;
        protected int m_NbDefaultWhere;
        /// <summary>
        /// Selected-row hashtable stored by the constructor and again by CalculateWhere.
        /// </summary>
        protected Hashtable m_CurrentDatas;
        /// <summary>
        /// Join clauses tagged by origin; GenerateRequestID emits each distinct string once after
        /// FROM and removes the LinkSelect entries after every build.
        /// </summary>
        protected IDAFilterStringList m_SQLFrom;
        /// <summary>
        /// WHERE fragments tagged by origin; every entry, whatever its origin, is ANDed into the ID
        /// query, while only user-filter origins are copied into m_FilterRequest.
        /// </summary>
        protected IDAFilterStringList m_SQLWhere;
        /// <summary>
        /// One data class per level, enumerated as DictionaryEntry values and fetched by level
        /// number through Get; each value is expected to be a DataClassBase.
        /// </summary>
        protected IDAListType<IDADataClass> m_DataClass;
        #endregion

        #region Constructor Destructor
        /// <summary>
        /// Initialize a non-typed IPlugInGrid.
        /// </summary>
        /// <param name="_CurrentPlugin">For Log, the Plugin name or Type</param>
        /// <param name="_principal">The LSM Type</param>
        /// <param name="_maxNbLevel">Maximum number of level for plugin</param>
        /// <param name="_datas">Current Row Selected</param>
        /// <param name="_isBin">Specified plugin is IsBin</param>
        protected PluginGrid(CIPRemoteConstants.PluginGridType _CurrentPlugin, DAElementType _principal, string _tableName, string tablePKName, string _orderDefault, string _orderDefaultType, int _maxNbLevel, Hashtable _datas, bool _isBin)
        {
            // The fields, counter and history are set before the fragment and level lists are
            // created, and CalculateWhere runs last because it is virtual: a derived override runs
            // here before the derived constructor body, and relies on the lists and table names
            // already being in place. Any exception is logged and leaves the object only partly
            // initialised.
            try
            {
                // Thesaurus use is off until a caller turns it on.
                UseThesaurus = false;

                // Initiate the private group ID
                IDGroup = -1;

                // Initiate new Version Counter (To Remove After)
                m_Counter = new IPCounter();

                // Create SQL History List
                m_SQLHistoryList = FactoryPrivate.Instance.CreateIDASQLHistory();
                // Level count must be set before m_DataClass is created, since it sizes that list.
                m_NbLevel = _maxNbLevel;
                m_MainTableName = _tableName;
                m_MainTablePKName = tablePKName;
                m_OrderDefault = _orderDefault;
                m_OrderDefaultType = _orderDefaultType;
                m_PrincipalElementType = _principal;

                m_CurrentPlugin = _CurrentPlugin;

                // Initiate the show mode : Both
                ShowMode = CIPRemoteConstants.Mode.Both;

                // Initiate the isBin
                m_IsBin = _isBin;

                // Also stored by CalculateWhere below; kept here so the field is set even if an
                // override of CalculateWhere does not store it.
                m_CurrentDatas = _datas;

                // Where and From lists are created empty; derived classes and filter methods fill
                // them later.
                m_SQLWhere = DAFactory.Instance.CreateFilterIDAFilterStringList("PluginGrid");
                m_SQLFrom = DAFactory.Instance.CreateFilterIDAFilterStringList("PluginGrid");
                // Created empty with room for m_NbLevel levels; the data classes themselves are
                // added elsewhere.
                m_DataClass = DAFactory.Instance.CreateFilterIDAListType<IDADataClass>("PluginGrid", m_NbLevel);

                // Runs the overridable where-calculation with the initial selection once the lists
                // exist.
                CalculateWhere(_datas);		// Calcul de la clause Where

            }
            catch (Exception exp)
            {
                // A failure here is only logged; the constructor still completes, so later methods
                // may meet null fields and log their own exceptions.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
        }
        /// <summary>
        /// Must be Implemented by childs.
        /// </summary>
        public void Dispose()
        {
            // Releases the fragment lists and level data classes, then stops the finalizer from
            // running Dispose(false) later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Destructor
        /// </summary>
        ~PluginGrid()
        {
            // Runs only when Dispose was never called; with false nothing is released here.
            Dispose(false);
        }
        /// <summary>
        /// Destructor Implementation
        /// </summary>
        /// <param name="_explicit"></param>
        protected virtual void Dispose(bool _explicit)
        {
            // Exceptions during release are logged rather than thrown, so Dispose never fails for
            // the caller.
            try
            {
                // The lists and data classes are only released on an explicit Dispose; finalizer
                // calls skip this block.
                if (_explicit)
                {
                    //Dispose of resources held by this instance.					

                    // SQLWhere
                    if (m_SQLWhere != null)
                    {
                        // Each list is cleared and then set to null, so a second Dispose skips it;
                        // methods that use these lists afterwards meet null and log an exception.
                        m_SQLWhere.Clear();
                        m_SQLWhere = null;
                    }

                    // SqlFrom
                    if (m_SQLFrom != null)
                    {
                        // Same clear-then-null release for the join list.
                        m_SQLFrom.Clear();
                        m_SQLFrom = null;
                    }

                    // History entries are dropped along with the list.
                    if (m_SQLHistoryList != null)
                    {
                        // Clears the stored query history before releasing the reference.
                        m_SQLHistoryList.Clear();
                        m_SQLHistoryList = null;
                    }

                    // Dispose DataClass
                    if (m_DataClass != null)
                    {
                        // Every level's data class is disposed through its DataClassBase cast; a
                        // value of another type would throw and be logged, stopping the loop.
                        foreach (DictionaryEntry element in m_DataClass)
                        {
                            ((DataClassBase)element.Value).Dispose();
                        }
                    }
                }

            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
        }
        #endregion

        #region XPVREPG4TF-360 Transfers Filter EndDate
        ///<summary>
        /// Est ce qu'un des filtres filtres est actif
        ///</summary>
        /// <returns>Return true/false</returns>
        public bool IsAFilterIsActive()
        {
            // Starts false, so an empty m_SQLWhere, or a failure, reports no active filter.
            bool bIsAFilterIsActive = false;

            try
            {
                // Boucle sur les différents filtres pour voir s'il y'en a un d'activé
                int iCounter = 0;
                // Stops at the first match. Only ColumnSearch, Filter and Timecode fragments
                // count; for example a list holding only a SearchID and a LinkSelect fragment
                // returns false.
                while (iCounter < m_SQLWhere.Count && !bIsAFilterIsActive)
                {
                    // En cours de filtrage - QUICK - transfert filtering
                    bIsAFilterIsActive = (m_SQLWhere[iCounter].Origin == DAFiltersOrigin.ColumnSearch || m_SQLWhere[iCounter].Origin == DAFiltersOrigin.Filter || m_SQLWhere[iCounter].Origin == DAFiltersOrigin.Timecode);
                    // Moves to the next fragment only while no user filter has been found.
                    ++iCounter;
                }

            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                // Logs any failure, for example a null m_SQLWhere after Dispose, and the method
                // then returns the value found so far.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }

            // True as soon as one fragment has a user-filter origin.
            return bIsAFilterIsActive;
        }
        #endregion

        #region IPlugInGrid implementation
        /// <summary>
        /// This method is used to get the available columns that the currentPlugin contains.
        /// Automatically called by coherence system (dynamic update)
        /// </summary>
        public IDAListType<IDAListColumn> GetListAvailableColumn()
        {
            // Returns null when m_DataClass is null or on failure; otherwise one column list per
            // level data class, in the enumeration order of m_DataClass.
            IDADataClass current = null;
            IDAListColumn currentListColumn = null;
            IDAListType<IDAListColumn> listAvailableColumn = null;

            try
            {
                // Without level data classes there is nothing to report and the result stays null.
                if (m_DataClass != null)
                {
                    // We create all IDAListColumn for all DADataClass that contains
                    // All the properties that it can use, we iterate the IDADataClass to retrieve 
                    // Only the property that the contains
                    listAvailableColumn = DAFactory.Instance.CreateFilterIDAListType<IDAListColumn>("PluginGrid", m_NbLevel);

                    // Levels are visited in whatever order m_DataClass enumerates its entries.
                    foreach (DictionaryEntry element in m_DataClass)
                    {
                        // Entries that are null or not DataClassBase are skipped rather than
                        // failing the whole result.
                        if (element.Value != null && element.Value is DataClassBase)
                        {
                            current = (DataClassBase)element.Value;
                            currentListColumn = current.GetListAvailableColumn();
                            // Each level's list carries the level's IsLastLevel flag, so the
                            // caller can tell the leaf level apart.
                            currentListColumn.IsLastLevel = current.IsLastLevel;
                            listAvailableColumn.Add(currentListColumn);
                        }
                    }
                }

            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }

            return listAvailableColumn;
        }

        /// <summary>
        /// Same walk as GetListAvailableColumn, but collects each level's static columns; returns
        /// null when m_DataClass is null or on failure.
        /// </summary>
        public IDAListType<IDAListColumn> GetListStaticColumn()
        {
            IDADataClass current = null;
            IDAListColumn currentListColumn = null;
            IDAListType<IDAListColumn> listAvailableColumn = null;

            try
            {
                // No level data classes means a null result.
                if (m_DataClass != null)
                {
                    // We create all IDAListColumn for all DADataClass that contains
                    // All the properties that it can use, we iterate the IDADataClass to retrieve 
                    // Only the property that the contains
                    listAvailableColumn = DAFactory.Instance.CreateFilterIDAListType<IDAListColumn>("PluginGrid", m_NbLevel);

                    // Enumeration order of m_DataClass sets the order of the returned lists.
                    foreach (DictionaryEntry element in m_DataClass)
                    {
                        // Null or foreign entries are skipped.
                        if (element.Value != null && element.Value is DataClassBase)
                        {
                            current = (DataClassBase)element.Value;
                            currentListColumn = current.GetStaticColumns();
                            // Copies the level's leaf flag onto its static column list.
                            currentListColumn.IsLastLevel = current.IsLastLevel;
                            listAvailableColumn.Add(currentListColumn);
                        }
                    }
                }

            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                // Failure is logged and whatever was collected, or null, is returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }

            return listAvailableColumn;
        }

        /// <summary>
        /// Retrieve a list of IDA Columns relative to user fields. They are initially available but not used.
        /// </summary>
        /// <returns>A list of IDA Columns</returns>
        public virtual System.Collections.Generic.List<IDAColumn> GetUFColumns()
        {
            // Base implementation returns an empty list; it is virtual so subclasses can supply
            // their user-field columns.
            System.Collections.Generic.List<IDAColumn> retVal = null;

            try
            {
                // A new empty list is returned on every call.
                retVal = new System.Collections.Generic.List<IDAColumn>();
            }
            //-------------------------------------------------
            catch (System.Exception exp)
            {
                // Only allocation can fail here; the error is logged and null returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }

            return retVal;
        }
        /// <summary>
        /// This method Load all ID by the request and initialize the SQLRequest property with the Current SQLRequest To Get ID of all element in database.
        /// </summary>
        /// <param name="_currentOrderColumn">Current State of Index Grid (Order)</param>
        /// <param name="_currentSearchListColumn">Current Filter on Index Grid (SearchListColumn)</param>
        protected virtual void GenerateRequestID(IDAColumn _currentOrderColumn, IDAListColumn _currentSearchListColumn, bool _useThesaurus)
        {
            // SQL COMMAND STRING BUILDER
            string SQLId = string.Empty;
            // Final shape: SELECT DISTINCT Main.PK [, sort columns] FROM Main [joins] WHERE 1=1
            // [AND fragment]... ORDER BY .... For example, with no filters, no order column and no
            // default order this gives SELECT DISTINCT Main.PK FROM Main WHERE 1=1 ORDER BY
            // Main.PK ASC.
            StringBuilder SQLSelect = new StringBuilder();
            StringBuilder SQLFrom = new StringBuilder();
            StringBuilder SQLWhere = new StringBuilder();
            StringBuilder SQLOrderBy = new StringBuilder();

            try
            {

                // Reset first because the user-filter text is built up by appending during this
                // method.
                m_FilterRequest = string.Empty;
                // 1 - FilterWText
                if (_currentSearchListColumn != null && m_SQLWhere != null)
                {
                    //Clear the SQLWhere
                    m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.ColumnSearch);

                    // For each property that contains a filtertoken, generate the TextSearch
                    for (int iCounter = 0; iCounter < _currentSearchListColumn.Count; iCounter++)
                    {
                        // The search list is indexed and each entry cast to IDAColumn; null
                        // entries are skipped by the test below.
                        IDAColumn item = (IDAColumn)_currentSearchListColumn[iCounter];
                        // Only columns whose filter token has at least one son produce a fragment;
                        // the ColumnSearch fragments were removed just above, so each build starts
                        // with only the current column searches.
                        if (item != null && item.FilterData != null && item.FilterData.FilterToken != null &&
                            item.FilterData.FilterToken.Sons != null && item.FilterData.FilterToken.Sons.Count > 0)
                        {
                            // GENERATE semantic (left) string & List filter question
                            FactoryPrivate.Instance.Token2SQL.GenerateRequestFromColumn(item);

                            // GENERATE INFORMATION GENERATE INFORMATION GENERATE INFORMATION
                            if (item.ColumnType == DAColumnType.Text || item.ColumnType == DAColumnType.IDColumn || item.ColumnType == DAColumnType.TimelineID || item.ColumnType == DAColumnType.ClipID)
                            {
                                // Filtre sur les colonnes de type text (Title, UMID, Higher Level...)
                                FilterTextSearch(item, item.FilterData.FilterToken, item.FilterData.Recursive, m_SQLWhere, _useThesaurus);
                            }
                            else if (item.ColumnType == DAColumnType.DataWCombo)
                            {
                                // Filtre sur une liste de valeur pour sélectionner l'item dans la liste (Record Mode)

                                // Regarde si la recherche se fait en texte plein ou avec une liste (Combo box)
                                if (item.FilterData.FilterToken.Sons[0].Type == DADetectFormatType.Text)
                                {
                                    // A plain-text token in a combo column is handled like a text
                                    // column search.
                                    FilterTextSearch(item, item.FilterData.FilterToken, item.FilterData.Recursive, m_SQLWhere, _useThesaurus);
                                }
                                // Si c'est un combo, on va faire le tour de la liste pour formater la chaine SQL pour affecter les colonnes.
                                else if (item.FilterData.FilterToken.Sons[0].Type == DADetectFormatType.ComboItem)
                                {
                                    // A combo-item token builds its sub-select through
                                    // FilterComboSearch, which writes into m_SQLWhere directly.
                                    FilterComboSearch(item, item.FilterData.FilterToken);
                                }
                            }
                            else if (item.ColumnType == DAColumnType.KeywordWList)
                            {
                                // Keyword-list columns use the same token-to-subquery path as text
                                // columns.
                                FilterTextSearch(item, item.FilterData.FilterToken, item.FilterData.Recursive, m_SQLWhere, _useThesaurus);
                            }
                            else if (item.ColumnType == DAColumnType.PresetTitle)
                            {
                                // Preset-title columns also take the text search path.
                                FilterTextSearch(item, item.FilterData.FilterToken, item.FilterData.Recursive, m_SQLWhere, _useThesaurus);
                            }
                            else
                            {
                                // For every other column type the SQL produced by
                                // GenerateRequestFromColumn is used as-is, after the join to the
                                // table of the column's first field is registered.
                                FactoryPrivate.Instance.ColumnFactory.SetJointure(m_MainTableName, item.Field[0].Table, m_SQLFrom);
                                // Added with the ColumnSearch origin so the next build removes it
                                // before rebuilding.
                                m_SQLWhere.Add(DAFiltersOrigin.ColumnSearch, item.FilterData.SQLRequest);
                            }
                        }
                    } // For each columns
                }

                // 2 - FilterOrder
                bool orderIsSet = false;
                // Only a column with an actual sort direction is used; NoOrder falls through to
                // the default ordering below.
                if (_currentOrderColumn != null && _currentOrderColumn.Order != CIPRemoteConstants.ColumnOrder.NoOrder)
                {
                    // Ensure the column is orderable
                    if (!IsBadColumnBin(_currentOrderColumn))
                    {
                        // Gets the order by commend
                        SQLOrderBy.Append(" ORDER BY ");

                        // IF the column has a given order name override
                        if (!string.IsNullOrEmpty(_currentOrderColumn.OrderName))
                        {
                            // Add a comma if needed
                            if (SQLOrderBy[SQLOrderBy.Length - 1] != ' ')
                                SQLOrderBy.Append(", ");

                            // Append the order against the order column name detailed in the _currentOrderColumn variable and not the Field.Name (OrderName)
                            SQLOrderBy.Append(_currentOrderColumn.OrderName).Append(" ");

                            // Be sure to add thie sorting criteria before testing the next column separation
                            SQLSelect.Append(", ").Append(_currentOrderColumn.OrderName).Append(" ");

                            // Order the result
                            if (_currentOrderColumn.Order == CIPRemoteConstants.ColumnOrder.Descending)
                            {
                                // A named order override takes a single direction for the whole
                                // expression.
                                SQLOrderBy.Append(" DESC");
                            }
                            else
                            {
                                // Any order other than Descending sorts ascending.
                                SQLOrderBy.Append(" ASC");
                            }
                        }
                        else
                        {
                            // Each field of the column becomes a sort key. The comma test works
                            // because " ORDER BY " ends with a space while every key ends with ASC
                            // or DESC; for example fields T.A and T.B, descending, give " ORDER BY
                            // T.A DESC, T.B DESC". Each key is also added to the SELECT list, as
                            // SQL Server requires ORDER BY items to appear in a SELECT DISTINCT
                            // list.
                            foreach (IDAColumnField field in _currentOrderColumn.Field)
                            {
                                // Add a comma if needed
                                if (SQLOrderBy[SQLOrderBy.Length - 1] != ' ')
                                    SQLOrderBy.Append(", ");

                                // Build the order by/select clause against the Field.Name (OrderName)
                                if (field.Name.IndexOf(" ") > 0)
                                {
                                    // When the field name holds a space after its first character,
                                    // only the text before the first space is used; for a name
                                    // "Name X" on table T this sorts and selects T.Name.
                                    SQLOrderBy.Append(field.Table).Append(".").Append(field.Name.Substring(0, field.Name.IndexOf(" ")));
                                    SQLSelect.Append(", ").Append(field.Table).Append(".").Append(field.Name.Substring(0, field.Name.IndexOf(" "))).Append(" ");
                                }
                                else if (!string.IsNullOrEmpty(field.Function))
                                {
                                    // Be sure to add thie sorting criteria before testing the next column separation
                                    SQLSelect.Append(", ").Append(field.Function).Append(" AS " + field.Name).Append(" ");
                                    // A computed field is selected as Function AS Name and sorted
                                    // by that alias.
                                    SQLOrderBy.Append(field.Name);
                                }
                                else
                                {
                                    // Be sure to add thie sorting criteria before testing the next column separation
                                    SQLSelect.Append(", ").Append(field.Table).Append(".").Append(field.Name).Append(" ");
                                    // Plain field: sorted and selected as Table.Name.
                                    SQLOrderBy.Append(field.Table + "." + field.Name);
                                }

                                // Order the result
                                if (_currentOrderColumn.Order == CIPRemoteConstants.ColumnOrder.Descending)
                                {
                                    // Direction is appended after every field, so all keys share
                                    // the column's order.
                                    SQLOrderBy.Append(" DESC");
                                }
                                else
                                {
                                    // Ascending is the default for any order other than
                                    // Descending.
                                    SQLOrderBy.Append(" ASC");
                                }

                                // Jointure from Children Plugin (IDALogsheet and MetaData)
                                if (m_MainTableName.Trim().ToLower() != field.Table.Trim().ToLower())
                                {
                                    // Fields on a table other than the main one (compared trimmed
                                    // and case-insensitively) need a join; it is added once per
                                    // table and tagged LinkSelect, so it is dropped again at the
                                    // end of this build.
                                    bool add = !m_SQLFrom.Contains(field.Table);
                                    if (add)
                                    {
                                        FactoryPrivate.Instance.ColumnFactory.SetJointure(m_MainTableName, field.Table, DAFiltersOrigin.LinkSelect, m_SQLFrom);
                                    }
                                }
                            }
                        }

                        // Order by is set
                        orderIsSet = true;
                    }
                }

                // No order column
                if (!orderIsSet)
                {
                    // Default Order by
                    if (m_OrderDefault != "")
                    {
                        // Default ordering when no column order was applied, including when
                        // IsBadColumnBin rejected the column.
                        SQLOrderBy.Append(" ORDER BY ").Append(m_OrderDefault);

                        // The default direction is optional and appended only when set.
                        if (m_OrderDefaultType != "")
                            SQLOrderBy.Append(" ").Append(m_OrderDefaultType);

                        // Be sure to add thie sorting criteria before testing the next column separating comma
                        if (!SQLSelect.ToString().Contains(m_OrderDefault))
                            SQLSelect.Append(", ").Append(m_OrderDefault);
                    }
                    else
                    {
                        // Last resort: sort by the main key, which is already selected, so nothing
                        // is added to SELECT.
                        SQLOrderBy.Append(" ORDER BY ").Append(m_MainTableName).Append(".").Append(m_MainTablePKName).Append(" ASC ");
                    }
                }

                //SQL FROM
                SQLFrom.Append(" FROM ").Append(m_MainTableName);

                //List of jointure
                lock (m_SQLFrom)
                {
                    // The join list is locked while read; each distinct join text is written once
                    // even if several fragments added it.
                    List<string> sql = m_SQLFrom.GetDistinctString();
                    foreach (string sqlCommand in sql)
                    {
                        SQLFrom.Append(" ").Append(sqlCommand);
                    }

                    //fill in filterrequest string with search and filter request from quicksearch panel and plugin navigationpanel
                    foreach (IDAFilterString item in m_SQLFrom)
                    {
                        // Only joins from user-filter origins go into the filter text; LinkSelect
                        // and other origins stay out.
                        if (item.Origin == DAFiltersOrigin.ColumnSearch || item.Origin == DAFiltersOrigin.Filter || item.Origin == DAFiltersOrigin.Fuzzy || item.Origin == DAFiltersOrigin.FastLinking)
                        {
                            m_FilterRequest = m_FilterRequest + " " + item.String;
                        }
                    }
                }

                // SQL WHERE
                SQLWhere.Append(" WHERE 1=1");
                // "WHERE 1=1" lets every fragment be added with a leading " AND " whether or not
                // it is the first.
                m_FilterRequest += " WHERE 1=1";

                //filter request for more specific FilterWithSubTypeCondition
                if (m_FilterRequestCondition.Length > 0)
                {
                    // The extra sub-type condition is added to the filter text only, never to
                    // m_SQLRequest.
                    m_FilterRequest = m_FilterRequest + " AND " + m_FilterRequestCondition;
                }

                // 5 - FilterWhere
                lock (m_SQLWhere)
                {
                    // Every where fragment is ANDed into the query regardless of origin, under a
                    // lock on the list.
                    foreach (IDAFilterString item in m_SQLWhere)
                    {
                        // Each fragment is expected to be a complete boolean expression, since it
                        // is placed after AND unwrapped.
                        SQLWhere.Append(" AND ").Append(item.String);
                        //fill in filterrequest string with search and filter request from quicksearch panel and plugin navigationpanel
                        if (item.Origin == DAFiltersOrigin.ColumnSearch || item.Origin == DAFiltersOrigin.Filter || item.Origin == DAFiltersOrigin.Fuzzy || item.Origin == DAFiltersOrigin.FastLinking || item.Origin == DAFiltersOrigin.Timecode)
                        {
                            m_FilterRequest = m_FilterRequest + " AND " + item.String;
                        }
                    }
                }

                // Build id request
                SQLId = "SELECT DISTINCT ";
                // The main key is always the first selected column; GetIndexData and
                // GetPositionNewElem read it as column 0.
                SQLId = SQLId + m_MainTableName + "." + m_MainTablePKName; 

                //BUILD FINAL SQL REQUEST
                m_SQLRequest = SQLId + SQLSelect + " " + SQLFrom + " " + SQLWhere + " " + SQLOrderBy;

                // Remove Origine Link Select
                m_SQLFrom.RemoveFilterAll(DAFiltersOrigin.LinkSelect);
                // LinkSelect entries are removed from both lists after the query text is fixed, so
                // sort joins added for this build do not carry into the next one with a different
                // order column.
                m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.LinkSelect);

            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                // If a failure occurs before the final assignment, m_SQLRequest keeps its previous
                // text while m_FilterRequest may be half built.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Builds the ID query, runs it and returns one level-0 index element per row, in query
        /// order, each carrying its position in the list.
        /// </summary>
        public List<IDAManagedDataIndexGridElement> GetIndexData(IDAColumn _currentOrderColumn, IDAListColumn _currentSearchListColumn)
        {
            // Connection
            IInfraRemoteDb infraRemoteDB = null;

            // SQL Request
            SqlCommand sqlCmd = null;

            // Retour
            SqlDataReader sqlDr = null;

            IDAManagedDataIndexGridElement currentElement = null;
            // Starts as an empty list, so a failed select or an exception returns an empty list
            // rather than null.
            List<IDAManagedDataIndexGridElement> returnIDAElement = new List<IDAManagedDataIndexGridElement>();

            try
            {
                // The timer spans generation and execution; its value goes into the history entry
                // below.
                m_Counter.StartCounter();

                // GENERATE SQL REQUEST
                GenerateRequestID(_currentOrderColumn, _currentSearchListColumn, UseThesaurus);

                // A connection is created per call and destroyed in the finally block.
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("ExecuteRequestID", m_LogType);

                // SELECT FILTER AND PUT IT INTO SQLReader
                // Get All ID for the selected query 
                if (infraRemoteDB.Select(ref sqlDr, out sqlCmd, m_SQLRequest) == ReturnCode.OK)
                {
                    // If it exists some element.
                    if (sqlDr != null)
                    {
                        // Reset to a fresh list once rows are available; it was already empty, so
                        // nothing is lost.
                        returnIDAElement = new List<IDAManagedDataIndexGridElement>();


                        while (sqlDr.Read())
                        {
                            // Column 0 is the main key read as Int32; the element is created at
                            // level 0 with the current count as its position, so the third row
                            // gets position 2.
                            currentElement = FactoryPrivate.Instance.CreateIDAManagedDataIndexGridElement(m_PrincipalElementType, sqlDr.GetInt32(0), 0, returnIDAElement.Count);
                            if (currentElement != null && returnIDAElement != null)
                            {
                                returnIDAElement.Add(currentElement);
                                // Limit result Count
                                if (returnIDAElement.Count >= LimitResultCount && LimitResultCount > 0)
                                {
                                    // With LimitResultCount = 100 the loop ends after the 100th
                                    // element; 0 or less reads every row.
                                    break;
                                }
                            }
                        }
                        // The command is cancelled before the reader is closed, so closing does
                        // not read through the rows left behind when the limit broke the loop.
                        if (sqlCmd != null)
                        {
                            sqlCmd.Cancel();
                        }
                        // Reader closed here on the normal path; the finally block closes it
                        // again, which has no further effect.
                        sqlDr.Close();
                        if (sqlCmd != null)
                        {
                            // Set to null after disposal so the finally block does not dispose it
                            // twice.
                            sqlCmd.Dispose();
                            sqlCmd = null;
                        }

                    }
                }
                // The history entry is pushed even when the select did not return OK.
                m_SQLHistoryList.Push(m_CurrentPlugin.ToString() + " Base", m_SQLRequest, m_Counter.StopCounter());
                // Counts this run whether or not rows were read.
                m_RequestCount++;
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
            //-------------------------------------------------
            finally
            {
                // Cleanup repeats the cancel, close and dispose steps for the paths that left
                // early through an exception.
                try
                {
                    
                    // Cancel before Close, as on the normal path.
                    if (sqlCmd != null)
                    {
                        sqlCmd.Cancel();
                    }
                    if (sqlDr != null)
                    {
                        // Closing an already closed reader has no effect, so this is safe after
                        // the normal path.
                        sqlDr.Close();
                    }

                    if (sqlCmd != null)
                    {
                        sqlCmd.Dispose();
                        sqlCmd = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        // Returns the connection to the factory that created it.
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;

                    }
                }
                //-------------------------------------------------
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
            // Empty list when the query failed or matched nothing.
            return returnIDAElement;

        }
        /// <summary>
        /// Retrieve the sons of a given element.
        /// </summary>
        /// <param name="_element">An IDA Managed Data Index Grid Element</param>
        /// <returns>A list of IDA Managed Data Index Grid Element</returns>
        public List<IDAManagedDataIndexGridElement> GetSon(IDAListType<IDAListColumn> _listColumn, IDAManagedDataIndexGridElement _element)
        {
            // Shortcut that does not force the data class to fetch and send data.
            return GetSon(_listColumn, _element, false);
        }
        /// <summary>
        /// Retrieve the sons of a given element.
        /// </summary>
        /// <param name="_element">An IDA Managed Data Index Grid Element</param>
        /// <param name="_ForceRetrieveResult">If true, the Grid must get and send datas</param>
        /// <returns>A list of IDA Managed Data Index Grid Element</returns>
        public List<IDAManagedDataIndexGridElement> GetSon(IDAListType<IDAListColumn> _listColumn, IDAManagedDataIndexGridElement _element, bool _ForceRetrieveResult)
        {
            IDADataClass currentDA = null;
            List<IDAManagedDataIndexGridElement> datas = null;

            try
            {
                if (_element != null)
                {
                    // The data class of the element's own level answers for its children.
                    currentDA = m_DataClass.Get(_element.Level);

                    // Children are fetched with the column list of the next level: an element at
                    // level 0 uses the columns at level 1.
                    if (currentDA != null)
                    {
                        // Get Index Managed Data for the next level
                        datas = currentDA.GetListSon(_element.ID, _listColumn.Get(_element.Level + 1), ShowOffline, _ForceRetrieveResult);
                    }
                }

            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }

            // Null when the element is null, its level has no data class, or on failure.
            return datas;
        }



        /// <summary>
        /// Single-element form: wraps the element in a list, calls the list overload and returns
        /// its first result, or null when there is none.
        /// </summary>
        public IDAGridManagedData GetDatas(IDAListType<IDAListColumn> _listColumn, IDAManagedDataIndexGridElement _indexElement)
        {
            IDAGridManagedData returnGridManagedData = null;
            List<IDAGridManagedData> returnIDAGridManagedData = null;
            List<IDAManagedDataIndexGridElement> currentIndexElement = null;

            try
            {
                if (_indexElement != null)
                {
                    currentIndexElement = new List<IDAManagedDataIndexGridElement>();
                    currentIndexElement.Add(_indexElement);
                    // Delegates grouping and fetching to the list overload.
                    returnIDAGridManagedData = GetDatas(_listColumn, currentIndexElement);
                    if (returnIDAGridManagedData != null && returnIDAGridManagedData.Count > 0)
                    {
                        // Only the first result is kept; others, if any, are dropped.
                        returnGridManagedData = returnIDAGridManagedData[0];
                    }
                }
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }

            return returnGridManagedData;
        }

        /// <summary>
        /// Gets the data for the selected plugin/index for the current element
        /// </summary>
        /// <param name="_listColumn">List of IDAColumn for the current Plugin</param>
        /// <param name="_indexElement">IDAManagedDataIndex to get data</param>
        /// <returns>List of IDAGridManagedData</returns>
        public List<IDAGridManagedData> GetDatas(IDAListType<IDAListColumn> _listColumn, List<IDAManagedDataIndexGridElement> _indexElement)
        {
            // Groups the requested elements by level, asks each level's data class for their rows,
            // and concatenates the results.
            IDAListID currentList = null;
            IDADataClass currentDA = null;
            IDAListType<IDAListID> currentListIDATemp = null;
            List<IDAGridManagedData> returnIDAGridManagedData = null;
            List<IDAGridManagedData> returnIDAGridManagedDataTemp = null;

            try
            {
                // With a null column list or no elements the grouping list is never created and
                // the method returns null.
                if (_listColumn != null && _indexElement != null && _indexElement.Count > 0)
                {
                    // Deviding index element by level.
                    currentListIDATemp = DAFactory.Instance.CreateFilterIDAListType<IDAListID>("PluginGrid", _listColumn.NbLevel);
                    // Every element is placed into the list for its level; for example elements at
                    // levels 0, 1, 0 produce two lists, level 0 holding two elements.
                    for (int i = 0; i < _indexElement.Count; i++)
                    {
                        // Populating all index element in IDAListID for each level 
                        currentList = currentListIDATemp.Get(_indexElement[i].Level);
                        if (currentList == null)
                        {
                            // A new level list takes its level and element type from the first
                            // element seen at that level.
                            currentList = FactoryPrivate.Instance.CreateIDAListID(_indexElement[i].Level, _indexElement[i].Type);
                            currentListIDATemp.Add(currentList);
                        }
                        // Elements keep their input order within their level.
                        currentList.Value.Add(_indexElement[i]);
                    }
                }

                // Only reached with a grouping list when the inputs were valid.
                if (currentListIDATemp != null)
                {
                    returnIDAGridManagedData = new List<IDAGridManagedData>();
                    // Results follow the enumeration order of the level lists, not the input order
                    // of the elements.
                    foreach (DictionaryEntry item in currentListIDATemp)
                    {

                        // For each level, get the request datas
                        currentList = (IDAListID)item.Value;
                        // A level without a data class returns null here, and the next call
                        // throws; the failure is logged and the rows gathered so far are returned.
                        currentDA = m_DataClass.Get(currentList.Level);
                        // Each level's rows are fetched with that level's columns, the ShowOffline
                        // flag and IDGroup.
                        returnIDAGridManagedDataTemp = currentDA.GetDatas(_listColumn.Get(currentList.Level), currentList.Value, ShowOffline, IDGroup);

                        // Add them into the standard List
                        returnIDAGridManagedData.AddRange(returnIDAGridManagedDataTemp);
                    }
                }

            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                // Whatever was gathered before a failure is returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }

            return returnIDAGridManagedData;
        }
        #endregion

        #region Public method
        /// <summary>
        /// 770 : Indique le comportement en IPEdit de la recherche du premier élément en mode record
        /// </summary>
        ///  <param name="_type">Plugin type</param>
        /// <param name="_currentOrderColumn">Order column</param>
        /// <param name="_currentSearchListColumn">Search/filter List</param>
        /// <param name="_id">ID to search</param>
        public virtual bool WCanBeDisplayed(DAElementType _type, IDAColumn _currentOrderColumn, IDAListColumn _currentSearchListColumn, int _id)
        {
            // Renvoie false si l'élément n'est pas trouvé par la requête
            bool returnWCanBeDisplayed = false;

            // Connexion
            IInfraRemoteDb infraRemoteDB = null;
            // The SearchID fragment, the rebuild and the restore all happen inside one lock on
            // m_SQLWhere; GenerateRequestID locks the same list again, which the same thread can
            // do.
            string backSQLRequest = string.Empty;
            string idSQLRequest = string.Empty;

            // Retour
            SqlDataReader sqlDr = null;

            try
            {
                // Crée sur la base de la requête courante une requête qui permet de savoir si couple

                // Sauvegarde du SQLRequest pour pouvoir la restorer par la suite, mine de rien ca sert
                lock (m_SQLWhere)
                {
                    // Any SearchID fragment left from an earlier call is removed first, then the
                    // key test is added; for id 42 it reads (Main.PK = 42).
                    m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.SearchID);
                    m_SQLWhere.Add(DAFiltersOrigin.SearchID, "(" + m_MainTableName + "." + m_MainTablePKName + " = " + _id + ")");
                    // The current query is saved because GenerateRequestID overwrites
                    // m_SQLRequest.
                    backSQLRequest = m_SQLRequest;

                    // Mise à jour du SQLRequest
                    GenerateRequestID(_currentOrderColumn, _currentSearchListColumn, UseThesaurus);
                    // Captures the rebuilt query, which now also requires the key to equal the
                    // given ID.
                    idSQLRequest = m_SQLRequest;
                    // Restores the saved query so GetPositionNewElem and later reads still see the
                    // grid's own request; m_FilterRequest and the LinkSelect removals from the
                    // rebuild are not undone.
                    m_SQLRequest = backSQLRequest;
                    // Suppression de SQLWHERE
                    m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.SearchID);
                }
                // Traitement avec la nouvelle requête

                m_Counter.StartCounter();

                // Separate connection for this check, destroyed in finally.
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("WCanBeDisplayed", m_LogType);
                // The select's return code is not checked; if no reader comes back, the Read below
                // throws, the failure is logged and false is returned.
                infraRemoteDB.Select(ref sqlDr, idSQLRequest);

                // Renvoie TRUE si la requête retourne quelquechose, FALSE sinon
                if (sqlDr.Read())
                {
                    // Any row means the element passes every current filter.
                    returnWCanBeDisplayed = true;
                }
                else
                {
                    // No row: the element is filtered out.
                    returnWCanBeDisplayed = false;
                }
                // The check query is recorded under its own label in the history.
                m_SQLHistoryList.Push(m_CurrentPlugin.ToString() + " WCanBeDisplayed", idSQLRequest, m_Counter.StopCounter());
                m_RequestCount++;
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                // Logged failure leaves the result false.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
            //-------------------------------------------------
            finally
            {
                try
                {
                    if (sqlDr != null)
                    {
                        sqlDr.Close();
                        sqlDr = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;

                    }
                    
                }
                //-------------------------------------------------
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
            return returnWCanBeDisplayed;
        }
        /// <summary>
        /// Check All data selected and return all id that is not train.
        /// </summary>
        /// <param name="_type">Current plugin type.</param>
        /// <param name="_listID">Liste of all id to check.</param>
        /// <returns>string : list of all id that is not a train.</returns>
        public List<int> GetSelectedClipsWithoutTrain(DAElementType _type, List<int> _listID)
        {
            // Builds an ID query for the given type and returns the IDs the database reports as
            // not being trains, in the order the rows come back.
            string id = string.Empty;
            // Connection
            IInfraRemoteDb infraRemoteDB = null;

            // Retour
            List<int> listID = new List<int>();      
            SqlDataReader sqlDr = null;

            try
            {
                // One connection per call, destroyed in finally.
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PluginGrid", m_LogType);

                // For assets, an asset is kept when at least one of its items has IsTrain false;
                // every other type is checked directly against AssetItem.
                if (_type == DAElementType.Asset)
                {
                    // The IDs are written into the IN list as numbers.
                    id = "SELECT Asset.ID FROM Asset WHERE Asset.ID IN (";
                    foreach (int currentId in _listID)
                    {
                        id += currentId + ", ";
                    }
                    // Removes the trailing ", "; for IDs 3 and 7 the list reads IN (3, 7.
                    id = id.Substring(0, id.Length - 2);
                    // Closes the IN list and keeps only assets with a non-train item.
                    id += ") AND EXISTS (SELECT 1 FROM AssetItem WHERE AssetItem.AssetID = Asset.ID AND AssetItem.IsTrain = 'false')";
                }
                else
                {
                    // Non-asset types are looked up as AssetItem IDs.
                    id = "SELECT AssetItem.ID FROM AssetItem WHERE AssetItem.ID IN(";
                    foreach (int currentId in _listID)
                    {
                        id += currentId + ", ";
                    }
                    id = id.Substring(0, id.Length - 2);
                    // Keeps only items flagged as not a train.
                    id += ") AND AssetItem.IsTrain = 'false'";
                }

                
                // Rows are read only when the select reports OK.
                if (infraRemoteDB.Select(ref sqlDr, id) == ReturnCode.OK)
                {
                    //Creation of list Id non-train.
                    if (sqlDr != null)
                    {
                        while (sqlDr.Read())
                        {
                            // Column 0 is the kept ID.
                            listID.Add(sqlDr.GetInt32(0));
                        }

                    }
                }
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                // A failure is logged and the IDs read so far are returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
            //-------------------------------------------------
            finally
            {
                try
                {
                    if (sqlDr != null)
                    {
                        sqlDr.Close();
                        sqlDr = null;
                    }

                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;

                    }
                }
                //-------------------------------------------------
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
            return listID;
        }

        /// <summary>
        /// Check if there are any online asset in the selection
        /// <para>This is used when creating a playlist from selection or a logsheet from an event</para>  
        /// </summary>
        /// <param name="_type">Current plugin type.</param>
        /// <param name="_listID">Liste of element to check.</param>
        /// <returns>Bool</returns>
        public bool IsSelectionNotContainsOffline(DAElementType _type, List<int> _listID)
        {
            // Returns true when at least one ID of a supported type has an online element, and
            // also for any type the switch does not handle; an empty or null list returns false.
            bool returnIsSelectionContainsOnline = false;
            bool isElementTypeSupported = true;

            string sql = string.Empty;

            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqlDr = null;

            try
            {
                // If the id list is not empty
                if (_listID != null && _listID.Count > 0)
                {
                    // Build the clause for the given type
                    switch (_type)
                        {
                            case DAElementType.Asset:
                                // Asset: true when any of the listed assets has an online item
                                // passing the user manager's item clause.
                                sql = "SELECT TOP 1 1 FROM Asset WHERE Exists (SELECT 1 FROM AssetItem WHERE " + DAStatic.Instance.UserManager.AssetItemClause + " AND AssetItem.Online = " + (byte)CIPRemoteConstants.OnlineStatus.Online + " AND AssetItem.AssetID IN (";
                                break;
                            case DAElementType.AssetItem:
                                // AssetItem: the listed items themselves are tested for online
                                // status with the same user clause.
                                sql = "SELECT TOP 1 1 FROM AssetItem WHERE Exists (SELECT 1 FROM AssetItem WHERE " + DAStatic.Instance.UserManager.AssetItemClause + " AND AssetItem.Online = " + (byte)CIPRemoteConstants.OnlineStatus.Online + " AND AssetItem.ID IN (";
                                break;
                            case DAElementType.MediaItem:
                                // MediaItem: online test only, without a user clause.
                                sql = "SELECT TOP 1 1 FROM MediaItem WHERE Exists (SELECT 1 FROM MediaItem WHERE MediaItem.Online = " + (byte)CIPRemoteConstants.OnlineStatus.Online + " AND MediaItem.ID IN (";
                                break;
                            default:
                                // Unhandled types skip the query and report true.
                                isElementTypeSupported = false;
                                returnIsSelectionContainsOnline = true;
                                break;
                        }
                    // If the requested type is supported
                    if (isElementTypeSupported)
                    {
                        // Complete the request clause
                        for (int i = 0; i < _listID.Count; i++)
                            sql += _listID[i] + ",";
                        // Drops the trailing comma and closes both the IN list and the EXISTS; IDs
                        // 5 and 9 give ... IN (5,9)).
                        sql = sql.TrimEnd(new char[] { ',' }) + "))";

                        // The connection is only opened for a supported type with IDs.
                        infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PluginGrid", m_LogType);

                        // Check for a row in return
                        if (infraRemoteDB.Select(ref sqlDr, sql) == ReturnCode.OK)
                        {
                            // TOP 1 1 returns a single row holding 1 when anything matches, and no
                            // row otherwise.
                            if (sqlDr.Read() && !sqlDr.IsDBNull(0) && sqlDr.GetInt32(0) == 1)
                            {
                                returnIsSelectionContainsOnline = true; // There is least one row, there is at least one online element in the selection
                            }
                        }
                    }
                }
                else
                {
                    // Empty or null selection: no online element.
                    returnIsSelectionContainsOnline = false;
                }
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                // A failure is logged and the value set so far is returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
            //-------------------------------------------------
            finally
            {
                try
                {
                    if (sqlDr != null)
                    {
                        sqlDr.Close();
                        sqlDr = null;
                    }

                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;

                    }
                }
                //-------------------------------------------------
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }

            return returnIsSelectionContainsOnline;
        }

        //AV_MIGRATION_CLIP_POOLSH_SPRINT_100
        /// <summary>
        /// Check if there is one or more offline element for clip/program/pool
        /// </summary>
        public bool IsOneOfflineFromSelected(DAElementType _type, List<int> _listID)
        {
            //Offline Clips/Programs/Pools
            object result = 0;
            // Returns true only when the scalar query returns 1; unsupported types and failures
            // return false.
            bool returnValue = false;

            bool isElementTypeSupported = true;
            string sql = string.Empty;

            IInfraRemoteDb infraRemoteDB = null;
            SqlDataReader sqlDr = null;

            try
            {
                if (_type == DAElementType.Asset)
                {
                    // Asset: looks for a listed asset with no item matching the online parameter
                    // and the user manager's item clause.
                    sql = "select TOP 1 1 FROM Asset where exists (SELECT TOP 1 1 FROM Asset pp WHERE NOT EXISTS ( SELECT TOP 1 1 FROM AssetItem WHERE AssetItem.Online = @1 AND AssetItem.AssetID = pp.ID AND ";
                    sql += DAStatic.Instance.UserManager.AssetItemClause;
                    // The listed IDs follow inside pp.ID IN (.
                    sql += ") AND pp.ID IN (";

                }
                else if (_type == DAElementType.AssetItem)
                {
                    // AssetItem: looks for a listed item matching the parameters, with Status
                    // below 128.
                    sql = "select top 1 1 from AssetItem where exists (select 1 from AssetItem where AssetItem.Online = @2 AND AssetItem.Type = @3 AND AssetItem.Status < 128 AND Id in(";
                }
                else
                {
                    // Any other type leaves the query unbuilt and the result false.
                    isElementTypeSupported = false;
                }

                if (isElementTypeSupported)
                {
                    for (int i = 0; i < _listID.Count; i++)
                        sql += _listID[i] + ",";
                    // Trims the trailing comma and closes the IN list and the EXISTS; IDs 4 and 8
                    // give ... IN (4,8)).
                    sql = sql.TrimEnd(new char[] { ',' }) + "))";


                    // The connection is created only for supported types.
                    infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("PluginGrid", m_LogType);
                    // The query text uses @1, @2 and @3; the values passed are the Online status,
                    // the Offline status and the Available item type, in that order.
                    if (infraRemoteDB.ExecScalar(ref result, sql, false, CIPRemoteConstants.OnlineStatus.Online, CIPRemoteConstants.OnlineStatus.Offline, CIPRemoteConstants.AssetItemType.Available) == ReturnCode.OK)
                    {
                        // The scalar is unboxed as int; TOP 1 1 yields 1 when a row matches.
                        if (result != null && (int)result == 1)
                        {
                            returnValue = true;
                        }
                    }
                }
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
            //-------------------------------------------------
            finally
            {
                try
                {
                    if (sqlDr != null)
                    {
                        sqlDr.Close();
                        sqlDr = null;
                    }

                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;

                    }
                }
                //-------------------------------------------------
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }

            // False unless the scalar came back as 1.
            return returnValue;
        }

        /// <summary>
        /// This method return the position of the index element in the Plugingrid. (return -1 if not found)
        /// <para>To get an element that is new or just return from qsearch we need to identify its position in the index list
        /// so that a request can be made on the postion, get the element into the index list an scroll to it or highlight it</para>
        /// </summary>
        /// <param name="_element">IDAIDataIndex to search</param>
        /// <returns></returns>
        public int GetPositionNewElem(IDAManagedDataIndexGridElement _element)
        {
            // Re-runs the last built m_SQLRequest and counts rows until the element's ID appears.
            // For IDs 10, 20, 30 and target 30 the result is 2; when no row matches it is -1. When
            // the element is null, the connection is not available or the select fails, 0 is
            // returned.
            int returnPosition = 0;

            // Connexion
            IInfraRemoteDb infraRemoteDB = null;
            // Holds the select's result so the rows are read only after an OK.
            ReturnCode methodReturn = ReturnCode.NOT_OK;

            // Retour
            SqlDataReader sqlDr = null;

            try
            {
                if (_element != null)
                {
                    infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetPositionNewElem", m_LogType);
                    // Reading is skipped unless the connection reports itself available.
                    if (infraRemoteDB.Status == InfraEnumStatus.Available)
                    {
                        // Uses the stored request text, so the rows follow the same order as
                        // GetIndexData's results.
                        methodReturn = infraRemoteDB.Select(ref sqlDr, m_SQLRequest);
                        if (methodReturn == ReturnCode.OK)
                        {
                            bool found = false;
                            // Position counts the rows read before the match.
                            while (sqlDr.Read())
                            {
                                if (sqlDr.GetInt32(0) == _element.ID)
                                {
                                    found = true;
                                    break;
                                }
                                returnPosition++;
                            }
                            // Reaching the end without a match marks the element as absent.
                            if (!found)
                            {
                                returnPosition = -1;
                            }
                        }

                        // Close current values
                        if (sqlDr != null)
                        {
                            // Closed and nulled here so the finally block skips it.
                            sqlDr.Close();
                            sqlDr = null;
                        }
                    }
                }

            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                // A failure is logged and the count reached so far is returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
            //-------------------------------------------------
            finally
            {
                try
                {
                    if (sqlDr != null)
                    {
                        sqlDr.Close();
                        sqlDr = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        // Connection released on every path.
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;

                    }
                }
                //-------------------------------------------------
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }
            return returnPosition;
        }

        /// <summary>
        /// Does nothing in this base class; virtual so subclasses can add their own user-field
        /// loading.
        /// </summary>
        protected virtual void LoadUF()
        {

        }

        /// <summary>
        /// This method Reload the WHERE request clause from Datas passed.
        /// </summary>
        /// <param name="_datas">Datas Currently selected</param>
        public virtual void CalculateWhere(Hashtable _datas)
        {
            // Base implementation only stores the selection; the constructor calls it with its
            // initial data.
            try
            {
                // Replaces the stored selection with the one passed, including null.
                m_CurrentDatas = _datas;
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
        }
        /// <summary>
        /// Returns true for the Status column when the plugin is not in bin mode, so
        /// GenerateRequestID skips sorting on it and falls back to the default order; a null column
        /// is logged and returns false.
        /// </summary>
        internal bool IsBadColumnBin(IDAColumn _col)
        {
            bool result = false;

            try
            {

                // In bin mode every column may be sorted.
                if (IsBin == false)
                {
                    if (_col.ColumnName == DAColumnName.Status)
                    {
                        // Status is the only column rejected.
                        result = true;
                    }
                }
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);

            }

            return result;
        }
        /// <summary>
        /// Return true if the param exists in the m_SQLWhere list filter
        /// </summary>
        /// <param name="_filterOrigin">Current filter origin</param>
        /// <returns>true/false</returns>
        public bool IsContainsFilter(DAFiltersOrigin _filterOrigin)
        {
            // False when the list is null or holds no fragment of the given origin.
            bool result = false;
            try
            {
                // 1 - Vérification que le filtre applique pas une restriction (par exemple la recherche de transcribed)
                if (m_SQLWhere != null)
                {
                    // The list does the origin lookup.
                    result = m_SQLWhere.ContainsFilterOrigin(_filterOrigin);
                }
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
            return result;
        }

        /// <summary>
        /// Gets the list of columns that are to be displayed in the search panel
        /// <para>Call when loading a plugin to IP Transfers</para>
        /// <para>If a user field is marked as searchable in a profile, the corresponding column shall be added in the list of available columns</para>
        /// <para>Note: User field definitions are defined per element type for Asset, Log, Logsheet, TimeLine, Ipd-BasedPlaylist</para>
        /// </summary>
        /// <returns>IDAListColumn : Searchable columns</returns>
        public virtual IDAListColumn GetCurrentListColumn()
        {
            IDAListColumn returnListColumn = null;
            try
            {
                // Takes the first level's available columns; a missing first level throws, is
                // logged, and null is returned.
                returnListColumn = m_DataClass.GetFirstLevel().GetListAvailableColumn();
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
            
            return returnListColumn;
        }
        /// <summary>
        /// Static columns of the first level; null when that level is missing or on failure.
        /// </summary>
        public virtual IDAListColumn GetStaticListColumn()
        {
             IDAListColumn returnListColumn = null;
            try
            {
                // Same first-level lookup as GetCurrentListColumn, but for static columns.
                returnListColumn = m_DataClass.GetFirstLevel().GetStaticColumns();
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
             
            return returnListColumn;
        }
        /// <summary>
        /// Special at IPEdit for multicriteria Filtering.
        /// </summary>
        /// <param name="_Data">Token to parse</param>
        /// <param name="_recursive">recursive. True if the search have to be recursive</param>
        /// <param name="_FilterString">List of filter to insert.</param>
        public virtual void FilterTextSearch(IDAColumn _column, IDAToken _Data, bool _recursive, IDAFilterStringList _FilterString, bool _useThesaurus)
        {
            // Select filter simple
            string DATARequestIntoPunct = string.Empty;
            // Holds the set operator from the last punctuation token until the next term that
            // produces SQL; it is emptied once used.
            string pendingOperator = string.Empty;
            // Cleared for every token; collects the sub-selects one term yields for this column.
            List<string> requestListUnion = new List<string>();
            // Cleared for every token; lists the column types a term of this token type may match.
            List<DAColumnType> listColumTypeByElemType = new List<DAColumnType>();

            try
            {
                // A column with no token sons adds nothing.
                if (_column != null && _Data != null && _Data.Sons != null && _Data.Sons.Count > 0)
                {
                    // If exists more than one recherche (Smart filtering), we create a loop.
                    foreach (IDAToken elem in _Data.Sons)
                    {
                        //clear list
                        requestListUnion.Clear();
                        // Both lists are cleared at the start of every token, so nothing carries
                        // between terms.
                        listColumTypeByElemType.Clear();
                        // Punctationg
                        if (elem.Type == DADetectFormatType.Punctation)
                        {
                            // Only AND and OR are mapped; any other operator leaves the pending
                            // operator unchanged.
                            switch ((DATokenOperator)elem.Value)
                            {
                                case DATokenOperator.AND:
                                    // AND becomes a set intersection of key sets.
                                    pendingOperator = " INTERSECT ";
                                    break;
                                case DATokenOperator.OR:
                                    // OR becomes a set union of key sets.
                                    pendingOperator = " UNION ";
                                    break;
                            }
                        }
                        else
                        {
                            // CONTROL CLIP ID                            
                            switch (elem.Type)
                            {
                                // Time tokens only match timecode columns without seconds.
                                case DADetectFormatType.Time:
                                    listColumTypeByElemType.Add(DAColumnType.TimeCodeWFieldWithoutSec);
                                    break;

                                case DADetectFormatType.ClipID:
                                    // When the plugin accepts clip IDs the token only hits ClipID
                                    // columns; otherwise it also searches text, keyword and
                                    // preset-title columns.
                                    if (m_AcceptClipIDLSM)
                                    {
                                        listColumTypeByElemType.Add(DAColumnType.ClipID);
                                    }
                                    else
                                    {
                                        listColumTypeByElemType.Add(DAColumnType.Text);
                                        listColumTypeByElemType.Add(DAColumnType.KeywordWList);
                                        listColumTypeByElemType.Add(DAColumnType.PresetTitle);
                                        listColumTypeByElemType.Add(DAColumnType.ClipID);
                                    }
                                    break;

                                case DADetectFormatType.Date:
                                    // Dates match date columns and both timecode column kinds.
                                    listColumTypeByElemType.Add(DAColumnType.DateColumn);
                                    listColumTypeByElemType.Add(DAColumnType.TimeCodeWFieldWithoutSec);
                                    listColumTypeByElemType.Add(DAColumnType.TimeCodeWFieldWDate);
                                    break;

                                case DADetectFormatType.PlaylistID:
                                    // PlaylistID tokens go to IDColumn when playlist IDs are
                                    // accepted, else to TimelineID when timeline IDs are, else to
                                    // the text-like set.
                                    if (m_AcceptPlaylistIDLSM)
                                    {
                                        listColumTypeByElemType.Add(DAColumnType.IDColumn);
                                    }
                                    else if (m_AcceptTimeLineIDLSM)
                                    {
                                        listColumTypeByElemType.Add(DAColumnType.TimelineID);
                                    }
                                    else
                                    {
                                        listColumTypeByElemType.Add(DAColumnType.Text);
                                        listColumTypeByElemType.Add(DAColumnType.KeywordWList);
                                        listColumTypeByElemType.Add(DAColumnType.PresetTitle);
                                        listColumTypeByElemType.Add(DAColumnType.ClipID);
                                    }
                                    break;

                                default:
                                    // Plain tokens match all text-like, combo and ID column types.
                                    listColumTypeByElemType.Add(DAColumnType.Text);
                                    listColumTypeByElemType.Add(DAColumnType.KeywordWList);
                                    listColumTypeByElemType.Add(DAColumnType.PresetTitle);
                                    listColumTypeByElemType.Add(DAColumnType.DataWCombo);
                                    listColumTypeByElemType.Add(DAColumnType.ClipID);
                                    listColumTypeByElemType.Add(DAColumnType.IDColumn);
                                    listColumTypeByElemType.Add(DAColumnType.TimelineID);
                                    break;
                            }

                            // A term contributes only when this column's type is in the list
                            // chosen for the token type. An operator is appended only between
                            // terms that contributed.
                            if (listColumTypeByElemType.Contains(_column.ColumnType))
                            {
                                // Fills requestListUnion with this column's sub-selects for the
                                // term; branches that build no SQL leave it empty.
                                GetFilterRequestListForOneColumn(_column, elem.Value.ToString(), requestListUnion, elem, _recursive, _useThesaurus);
                            }

                            // A term with no SQL contributes nothing, and a pending operator stays
                            // until a term does.
                            if (requestListUnion.Count > 0)
                            {
                                // An operator is only written between two contributing terms, so
                                // an operator before the first one is dropped.
                                if (DATARequestIntoPunct.Length > 0)
                                {
                                    DATARequestIntoPunct += pendingOperator;
                                }
                                // Cleared once used so it is never written twice.
                                pendingOperator = string.Empty;
                                // A term's sub-selects are unioned inside one parenthesis; tokens
                                // "a" AND "b" each giving one query q1 and q2 yield ( q1 )
                                // INTERSECT ( q2 ).
                                DATARequestIntoPunct += " (";
                                for (int OR_counter = 0; OR_counter < requestListUnion.Count; OR_counter++)
                                {
                                    DATARequestIntoPunct += requestListUnion[OR_counter];

                                    // Union is written between sub-selects, not after the last
                                    // one.
                                    if (OR_counter < requestListUnion.Count - 1)
                                        DATARequestIntoPunct += " UNION ";
                                }
                                // Closes this term's group.
                                DATARequestIntoPunct += ") ";
                            }
                        }
                    }

                    // For AND If needed, parenthesis are added
                    if (!string.IsNullOrEmpty(DATARequestIntoPunct) && DATARequestIntoPunct != " INTERSECT ")
                    {
                        // The built text is kept on the column's filter data and also wrapped as
                        // Main.PK IN (...) with the ColumnSearch origin.
                        _column.FilterData.SQLRequest = DATARequestIntoPunct;

                        // so we add a filter string related to the object current type in the sql where collection 
                        _FilterString.Add(DAFiltersOrigin.ColumnSearch, m_MainTableName + "." + m_MainTablePKName + " IN (" + DATARequestIntoPunct + ")");
                    }
                }

            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                // A failure is logged and no fragment is added for this column.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Special at IPEdit for Combo Filtering multicriteria.
        /// </summary>
        /// <param name="_Data">Token to parse</param>
        /// <param name="_Column">Columns to use</param>
        public virtual void FilterComboSearch(IDAColumn _Column, IDAToken _Data)
        {
            // Accumulates the complete sub-select for the combo column; an empty value at the end
            // means no fragment is added.
            string Code_SQL = string.Empty;
            List<string> SQLRequestTemp = new List<string>();
            List<string> requestListUnion = new List<string>();
            List<string> exceptionList = new List<string>();
            // Only used by the per-token branch for predefined and user-field columns.
            List<DAColumnType> listColumTypeByElemType = new List<DAColumnType>();

            try
            {
                // A column without token sons adds nothing and leaves its SQLRequest untouched.
                if (_Column != null && _Data != null && _Data.Sons != null && _Data.Sons.Count > 0)
                {
                    // CAS SPECIAUX (Information, Keywords et les userfields)
                    if (_Column is UserColumn)
                    {
                        // Final SQLRequest
                        Code_SQL = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;

                        // Jointures
                        switch (_Column.ColumnName)
                        {
                            // Each owner column name selects the access table joined from the main
                            // table; LatestLogAccess uses the same table as UserAssetAccess.
                            case DAColumnName.UserAssetAccess:
                                FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, DAFactory.Instance.CreateFilterIDAColumnField("PluginGrid", string.Empty, "AssetItemAccess", string.Empty, false), SQLRequestTemp, false);
                                break;
                            case DAColumnName.LatestLogAccess:
                                // Same access table as the asset case.
                                FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, DAFactory.Instance.CreateFilterIDAColumnField("PluginGrid", string.Empty, "AssetItemAccess", string.Empty, false), SQLRequestTemp, false);
                                break;
                            case DAColumnName.UserLogAccess:
                                // Log ownership joins through the log access table.
                                FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, DAFactory.Instance.CreateFilterIDAColumnField("PluginGrid", string.Empty, "LogAccess", string.Empty, false), SQLRequestTemp, false);
                                break;
                            case DAColumnName.UserPlaylistAccess:
                                // Playlist ownership joins through the playlist access table.
                                FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, DAFactory.Instance.CreateFilterIDAColumnField("PluginGrid", string.Empty, "IpdBasedPlaylistAccess", string.Empty, false), SQLRequestTemp, false);
                                break;
                            case DAColumnName.UserTimeLine:
                                // Timeline ownership joins through the timeline access table.
                                FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, DAFactory.Instance.CreateFilterIDAColumnField("PluginGrid", string.Empty, "TimelineAccess", string.Empty, false), SQLRequestTemp, false);
                                break;
                            case DAColumnName.UserEditAccess:
                                // Edit ownership joins through the edit access table.
                                FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, DAFactory.Instance.CreateFilterIDAColumnField("PluginGrid", string.Empty, "EditAccess", string.Empty, false), SQLRequestTemp, false);
                                break;
                        }

                        // Join clauses are appended after FROM in the order the factory produced
                        // them.
                        foreach (string Tab in SQLRequestTemp)
                        {
                            Code_SQL += " " + Tab;
                        }

                        // WHERE LOGIC
                        Code_SQL += " WHERE (IsProprio = 1 AND (UserID IN (0,";

                        //traitment for Generic User (userId property is a text for this user)
                        bool hasGenericUser = false;

                        // Punctuation is ignored here: all chosen owners are combined with OR.
                        foreach (IDAToken elem in _Data.Sons)
                        {
                            if (elem.Type != DADetectFormatType.Punctation)
                            {
                                //Information Generic User
                                if (elem.Value.ToString() == "XT Generic User" || elem.OriginalValue.ToString() == "XT Generic User")
                                {
                                    // The generic-user choice is not an ID; it adds the
                                    // unowned-items query built below.
                                    hasGenericUser = true;
                                }
                                //GROUP : Children of
                                else if (elem.Param == 0)
                                {
                                    // A token with Param 0 is a group; its ID is kept for the
                                    // child-of-group test.
                                    exceptionList.Add(FormatSqlValue(elem.Value));
                                }
                                //User
                                else
                                {
                                    // Any other token is a user ID, formatted as a number or
                                    // quoted string.
                                    Code_SQL += FormatSqlValue(elem.Value) + ",";
                                }
                            }
                        }
                        // The user list always starts with 0; users 4 and 5 give UserID IN
                        // (0,4,5), and no users give UserID IN (0).
                        Code_SQL = Code_SQL.TrimEnd(',') + ")";

                        // Children of the selected groups
                        if (exceptionList.Count > 0)
                        {
                            // Groups are expanded one level through UserTree; group 2 gives OR
                            // (UserID IN (SELECT ChildID FROM UserTree WHERE ParentID IN (2))).
                            Code_SQL += " OR (UserID IN (SELECT ChildID FROM UserTree WHERE ParentID IN (";

                            for (int i = 0; i < exceptionList.Count; i++)
                            {
                                Code_SQL += exceptionList[i] + ",";
                            }

                            // Drops the trailing comma and closes the IN, the sub-select and the
                            // OR group.
                            Code_SQL = Code_SQL.TrimEnd(',') + ")))";
                        }

                        // Closes the parenthesis that groups the user and group tests.
                        Code_SQL += ")";

                        //for latest log accessed we must check for asset item online
                        if (_Column.ColumnName == DAColumnName.LatestLogAccess)
                        {
                            // Only items currently online count for the latest-log column.
                            Code_SQL += " AND AssetItem.OnLine = 1 ";
                        }


                        // Closes the ownership condition that starts with IsProprio = 1.
                        Code_SQL += ")";

                        //OR user is generic user
                        if (hasGenericUser)
                        {
                            // New request for Generic User
                            Code_SQL += " UNION SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName + " WHERE NOT EXISTS (SELECT 0 FROM ";

                            //jointures
                            switch (_Column.ColumnName)
                            {
                                // Ownership on Asset
                                case DAColumnName.UserAssetAccess:
                                    // Assets with no owner row on any of their items.
                                    Code_SQL += "AssetItemAccess JOIN AssetItem ON AssetItemAccess.AssetItemID = AssetItem.ID WHERE AssetItem.AssetID = Asset.ID AND AssetItemAccess.IsProprio = 1)";
                                    break;
                                // Ownership on AssetItem
                                case DAColumnName.LatestLogAccess:
                                    // Items with no owner row.
                                    Code_SQL += "AssetItemAccess WHERE AssetItem.ID = AssetItemAccess.AssetItemID AND AssetItemAccess.IsProprio = 1)";
                                    break;
                                // Ownership on Log
                                case DAColumnName.UserLogAccess:
                                    // Logs with no owner row.
                                    Code_SQL += "LogAccess WHERE Log.ID = LogAccess.LogID AND LogAccess.IsProprio = 1)";
                                    break;
                                // Ownership on IpdBasedPlaylist
                                case DAColumnName.UserPlaylistAccess:
                                    // Playlist items with no owner row.
                                    Code_SQL += "IpdBasedPlaylistAccess WHERE IpdBasedPlaylistItem.ID = IpdBasedPlaylistAccess.IpdBasedPlayListItemID AND IpdBasedPlaylistAccess.IsProprio = 1)";
                                    break;
                                // Ownership on Timeline
                                case DAColumnName.UserTimeLine:
                                    // Timelines with no owner row.
                                    Code_SQL += "TimeLineAccess WHERE TimeLine.ID = TimeLineAccess.TimeLineID AND TimeLineAccess.IsProprio = 1)";
                                    break;
                                // Ownership on Edit
                                case DAColumnName.UserEditAccess:
                                    // Edits with no owner row, matched on the main key.
                                    Code_SQL += "EditAccess WHERE " + m_MainTableName + "." + m_MainTablePKName + " = EditAccess.EditID AND EditAccess.IsProprio = 1)";
                                    break;
                            }
                        }

                        //close SQLRequest Parenthesis
                        Code_SQL += ")";
                    }
                    // CAS SPECIAL 2 : En plus des propriétaires on peut choisir des groupes prédéfinis (par exemple toutes mes clips 24 dernière heures)
                    else if (_Column is GroupColumn)
                    {
                        // Table and key column of the access table for this lock column; they stay
                        // null for an unknown column name.
                        string tableName = null;
                        string fKName = null;

                        // Récupération  
                        switch (_Column.ColumnName)
                        {
                            case DAColumnName.IPDCmdLnLockUserAccess:
                                // Both command-line lock columns use the asset item access table.
                                tableName = "AssetItemAccess";
                                fKName = "AssetItemID";
                                break;
                            case DAColumnName.IPDCmdLnLockUserLog:
                                tableName = "AssetItemAccess";
                                fKName = "AssetItemID";
                                break;
                            case DAColumnName.LockUserLog:
                                // Logsheet locks use the logsheet access table keyed by
                                // LogsheetID.
                                tableName = "LogsheetAccess";
                                fKName = "LogsheetID";
                                break;
                            case DAColumnName.LockUserList:
                                // Playlist locks use the playlist access table.
                                tableName = "IpdBasedPlaylistAccess";
                                fKName = "IpdBasedPlayListItemID";
                                break;
                            case DAColumnName.LockUserTimeLine:
                                // Timeline locks use the timeline access table.
                                tableName = "TimelineAccess";
                                fKName = "TimeLineID";
                                break;
                            case DAColumnName.LockUserEdit:
                                // Edit locks use the edit access table.
                                tableName = "EditAccess";
                                fKName = "EditID";
                                break;
                            default:
                                // NONE
                                InfraStaticPublic.Instance.Log.AddError(m_LogType, _Column.ColumnName.ToString() + " is not recognized as a valid ColumnName for a GroupColumn.");
                                // Unknown columns are only logged; no join is added, and a "no
                                // lock" choice then refers to a null table name.
                                break;

                        }

                        if (tableName != null)
                        {
                            // The join to the access table is added before the sub-select is
                            // built.
                            FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, new ColumnField("", tableName, "", false), SQLRequestTemp, false);
                        }

                        // The sub-select returns main keys, so it can sit inside Main.PK IN (...).
                        Code_SQL = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;
                        foreach (string Tab in SQLRequestTemp)
                        {
                            Code_SQL += " " + Tab;
                        }

                        // WHERE LOGIC
                        bool hasNoLockedItems = false;
                        List<string> userIds = new List<string>();
                        foreach (IDAToken elem in _Data.Sons)
                        {
                            if (elem.Type != DADetectFormatType.Punctation)
                            {
                                // NOT RECORD
                                if (elem.Value.ToString() == int.MinValue.ToString())
                                {
                                    // A token holding int.MinValue stands for the "not locked"
                                    // choice rather than a user ID.
                                    hasNoLockedItems = true;
                                }
                                // USER
                                else
                                {
                                    // Every other token is a user ID.
                                    userIds.Add(FormatSqlValue(elem.Value));
                                }
                            }
                        }

                        List<string> conditions = new List<string>();
                        if (hasNoLockedItems)
                        {
                            // Key of the main table compared with the access table's foreign key;
                            // replaced for logsheet locks below.
                            string FKName = m_MainTablePKName;
                            string conditionPattern = null;

                            if (_Column.ColumnName == DAColumnName.IPDCmdLnLockUserAccess)
                            {
                                // For this column the access table is joined to AssetItem and
                                // compared on AssetID, since its rows point to items, not to main
                                // rows.
                                conditionPattern = "(NOT EXISTS (SELECT * FROM {0} INNER JOIN AssetItem ON {0}.{1} = AssetItem.ID WHERE IsProprio = 0 AND AssetID = {2}.{3}))";
                            }
                            else
                            {
                                // Other lock tables are compared directly on their foreign key.
                                conditionPattern = "(NOT EXISTS (SELECT * FROM {0} WHERE IsProprio = 0 AND {1} = {2}.{3}))";
                            }

                            // If the lock is applied over a Logsheet, we should look for LogsheetID value instead of ID
                            if (_Column.ColumnName == DAColumnName.LockUserLog)
                            {
                                // Logsheet locks compare against the main table's LogsheetID
                                // column instead of its key.
                                FKName = "LogsheetID";
                            }

                            // For LockUserEdit this gives (NOT EXISTS (SELECT * FROM EditAccess
                            // WHERE IsProprio = 0 AND EditID = Main.PK)).
                            conditions.Add(string.Format(conditionPattern, tableName, fKName, m_MainTableName, FKName));
                        }

                        if (userIds.Count > 0)
                        {
                            // Users 4 and 5 give (IsProprio = 0 AND UserID IN (4,5)).
                            conditions.Add(string.Format("(IsProprio = 0 AND UserID IN ({0}))", string.Join(",", userIds.ToArray())));

                        }

                        if (conditions.Count > 0)
                        {
                            // The not-locked and user conditions are combined with OR; with
                            // neither, no WHERE is written and the sub-select matches every main
                            // row.
                            Code_SQL += " WHERE " + string.Join(" OR ", conditions.ToArray());

                        }

                        // Closes the sub-select.
                        Code_SQL += ")";
                    }
                    else if (_Column is ProfileColumn)
                    {
                        // Good Request
                        Code_SQL = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;

                        //for profiles we shall not change the order as it is processed against one related column in the database

                        // WHERE LOGIC
                        bool hasNoProfile = false;
                        // Collects selected profile IDs as SQL literals.
                        List<string> profileIds = new List<string>();
                        foreach (IDAToken elem in _Data.Sons)
                        {
                            // BY Profile
                            if (elem.Type != DADetectFormatType.Punctation)
                            {
                                // NOT RECORD
                                if (elem.Value.ToString() == int.MinValue.ToString())
                                {
                                    // Flags the choice of elements without a profile.
                                    hasNoProfile = true; // No Profile = List Profile equal NULL or 0
                                }
                                else
                                {
                                    // Numeric IDs stay numbers; anything else is quoted by
                                    // FormatSqlValue.
                                    profileIds.Add(FormatSqlValue(elem.Value)); // With List Profile equal Id
                                }
                            }
                        }

                        List<string> conditions = new List<string>();
                        if (hasNoProfile)
                        {
                            // Tests the main table's ProfileID column, unqualified, since no join
                            // is added in this branch.
                            conditions.Add("(ProfileID IS NULL OR ProfileID = 0)"); // No Profile = List Profile equal NULL or 0

                        }

                        if (profileIds.Count > 0)
                        {
                            // Profiles 3 and 6 give (ProfileID IN (3,6)).
                            conditions.Add(string.Format("(ProfileID IN ({0}))", string.Join(",", profileIds.ToArray()))); // With List Profile equal Id

                        }

                        if (conditions.Count > 0)
                        {
                            // Both conditions are ORed; with neither chosen the sub-select has no
                            // WHERE and matches every row.
                            Code_SQL += " WHERE " + string.Join(" OR ", conditions.ToArray());
                        }
                    
                        // Closes the sub-select.
                        Code_SQL += ")";
                    }
                    else
                    {
                        // Reset La requete combo
                        foreach (IDAToken elem in _Data.Sons)
                        {
                            // Cleared per token so each term starts with its own sub-selects.
                            requestListUnion.Clear();
                            listColumTypeByElemType.Clear();

                            // Punctuation
                            if (elem.Type == DADetectFormatType.Punctation)
                            {
                                // Unlike FilterTextSearch, the operator is written straight into
                                // the text, including one that comes before the first term.
                                switch ((DATokenOperator)elem.Value)
                                {
                                    case DATokenOperator.AND:
                                        // AND intersects the key sets of the neighbouring terms.
                                        Code_SQL += " INTERSECT ";
                                        break;
                                    case DATokenOperator.OR:
                                        // OR unions them.
                                        Code_SQL += " UNION ";
                                        break;
                                }
                            }

                                // CAS SPECIAUX (Information, Keywords et les userfields predefinies)
                            else if (_Column is PredefinedColumn)
                            {
                                string val = null;
                                if (elem != null && elem.Value != null)
                                {
                                    // A Location value of 0 is treated as no location and becomes
                                    // an IS NULL test.
                                    if (_Column.ColumnName == DAColumnName.Location && elem.Value is int && (int)elem.Value == 0)
                                    {
                                        val = null;
                                    }
                                    else
                                    {
                                        // Numbers stay numbers and strings become N'...' literals
                                        // with apostrophes doubled.
                                        val = FormatSqlValue(elem.Value);
                                    }
                                }
                                else
                                {
                                    // A null token value also becomes an IS NULL test, since an
                                    // empty val is treated like null below.
                                    val = string.Empty;
                                }

                                // Adds the joins needed to reach the column's first field; the
                                // list is not cleared between tokens.
                                FactoryPrivate.Instance.ColumnFactory.GetJointuresColumnField(m_MainTableName, _Column.Field[0], SQLRequestTemp, false);

                                // Recherche sur le Category 
                                string currentId = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName;

                                // Jointures
                                foreach (string Tab in SQLRequestTemp)
                                {
                                    // Joins are appended after FROM.
                                    currentId += " " + Tab;
                                }
                                if (_Column.Field[0].Function != "")
                                {
                                    // A computed field compares the function's result; a value of
                                    // 7 gives WHERE Function=7, and no value gives WHERE Function
                                    // IS NULL.
                                    currentId += " WHERE " + _Column.Field[0].Function + (string.IsNullOrEmpty(val) ? " IS NULL" : "=" + val) + ")";
                                }
                                else
                                {
                                    // A plain field compares Table.Name with the value in the same
                                    // way.
                                    currentId += " WHERE " + _Column.Field[0].Table + "." + _Column.Field[0].Name + (string.IsNullOrEmpty(val) ? " IS NULL" : "=" + val) + ")";
                                }
                                // One sub-select per predefined token.
                                requestListUnion.Add(currentId);
                            }
                            //SPEC Return USERFIELD REQUEST
                            else if (_Column is UserfieldColumn)
                            {
                                string D_Value = null;

                                if ((elem != null) && (elem.Value != null))
                                {
                                    string newValue = elem.Value.ToString();
                                    char[] charsToTrim = { '\"', '\'' };
                                    // Surrounding double and single quotes are stripped and inner
                                    // apostrophes doubled; "O'Neil" becomes O''Neil.
                                    D_Value = newValue.Trim(charsToTrim).Replace("'", "''");
                                }

                                string ufTableName = null;
                                // UFUm acts as the "not set" value: element types missing from the
                                // switch keep it, leaving ufTableName null, and no sub-select is
                                // built.
                                CIPRemoteConstants.ProfileType profileType = CIPRemoteConstants.ProfileType.UFUm;
                                string typeTableName = null;
                                string typeIdField = null;
                                switch (((UserfieldColumn)_Column).Type)
                                {
                                    case DAElementType.Asset:
                                    case DAElementType.AssetItem:
                                        // Asset and AssetItem both use the asset user-field table
                                        // and the Asset type table.
                                        ufTableName = ((UserfieldColumn)_Column).UFDefinition.AssetTableName.Value;
                                        profileType = CIPRemoteConstants.ProfileType.UFAsset;
                                        typeTableName = "Asset";
                                        typeIdField = "ID"; //Asset ID
                                        break;
                                    case DAElementType.Log:
                                        // Logs use the log user-field table.
                                        ufTableName = ((UserfieldColumn)_Column).UFDefinition.LogTableName.Value;
                                        profileType = CIPRemoteConstants.ProfileType.UFLog;
                                        typeTableName = "Log";
                                        typeIdField = "ID";
                                        break;
                                    case DAElementType.Playlist:
                                        // Playlists use the playlist user-field table and the
                                        // IpdBasedPlaylist type table.
                                        ufTableName = ((UserfieldColumn)_Column).UFDefinition.PlaylistTableName.Value;
                                        profileType = CIPRemoteConstants.ProfileType.UFPlaylist;
                                        typeTableName = "IpdBasedPlaylist";
                                        typeIdField = "ID";
                                        break;
                                    case DAElementType.Timeline:
                                        // Timelines use the timeline user-field table.
                                        ufTableName = ((UserfieldColumn)_Column).UFDefinition.TimeLineTableName.Value;
                                        profileType = CIPRemoteConstants.ProfileType.UFTimeLine;
                                        typeTableName = "TimeLine";
                                        typeIdField = "ID";
                                        break;
                                    case DAElementType.Logsheet:
                                        // Logsheets use the logsheet user-field table.
                                        ufTableName = ((UserfieldColumn)_Column).UFDefinition.LogsheetTableName.Value;
                                        profileType = CIPRemoteConstants.ProfileType.UFLogsheet;
                                        typeTableName = "Logsheet";
                                        typeIdField = "ID";
                                        break;
                                    case DAElementType.Edit:
                                        // Edits use the edit user-field table.
                                        ufTableName = ((UserfieldColumn)_Column).UFDefinition.EditTableName.Value;
                                        profileType = CIPRemoteConstants.ProfileType.UFEdit;
                                        typeTableName = "Edit";
                                        typeIdField = "ID";
                                        break;
                                }

                                // Label Uf + Table de sous requete + Table actuelle du tableau
                                if (ufTableName != null && profileType != CIPRemoteConstants.ProfileType.UFUm)
                                {
                                    // Foreign key of the user-field table pointing back to the
                                    // element, looked up by profile type.
                                    string ufForeignKeyName = DAStaticInternal.Instance.MetadataStatic.GetFKName(profileType);
                                    // Column of the user-field table that holds this field's
                                    // value.
                                    string ufName = ((UserfieldColumn)_Column).UFDefinition.ColumnName.Value;

                                    // Recherche sur le Category 
                                    string currentId = "(SELECT " + ufTableName + "." + ufForeignKeyName + " FROM " + ufTableName + " WHERE " + ufName;

                                    // On va affecter la chaine SQL suivant les valeurs numérique Text, Numeric, DateTime, TimeCode.
                                    if (D_Value != null && D_Value != "None")
                                    {
                                        // A real value is compared as a Unicode literal; Smith
                                        // gives ufName=N'Smith').
                                        currentId += "=N'" + D_Value + "')";
                                    }
                                    else
                                    {
                                        // "None" or a missing value matches rows where the field
                                        // is null or blank.
                                        currentId += " is null OR ltrim(rtrim(" + ufName + ")) = '')";
                                    }
                                    requestListUnion.Add(currentId);

                                    if ((D_Value == null || D_Value == "None") && typeTableName != null && typeIdField != null)
                                    {
                                        // For the empty choice, elements with no user-field row at
                                        // all are also included, since they have no value either.
                                        requestListUnion.Add(string.Format("(SELECT {2}.{3} FROM {2} WHERE NOT EXISTS (SELECT * FROM {0} WHERE {0}.{1} = {2}.{3}))", ufTableName, ufForeignKeyName, typeTableName, typeIdField));
                                    }
                                }
                            }

                            // The term's sub-selects are unioned inside one parenthesis, as in
                            // FilterTextSearch.
                            if (requestListUnion.Count > 0)
                            {
                                Code_SQL += " (";
                                for (int OR_counter = 0; OR_counter < requestListUnion.Count; OR_counter++)
                                {
                                    Code_SQL += requestListUnion[OR_counter];

                                    // Union only between sub-selects.
                                    if (OR_counter < requestListUnion.Count - 1)
                                        Code_SQL += " UNION ";
                                }
                                // Closes the term's group.
                                Code_SQL += ") ";
                            }
                        }
                    }

                    // For AND If needed, parenthesis are added
                    if (!string.IsNullOrEmpty(Code_SQL))
                    {
                        // Always use main.Log id for UserFields of Main.Log type
                        if (_Column is UserfieldColumn && this is PluginLogs && ((UserfieldColumn)_Column).Type == DAElementType.Logsheet)
                        {
                            // For a logs plugin, logsheet user fields return logsheet IDs, so they
                            // are matched against the main table's LogsheetID column.
                            m_SQLWhere.Add(DAFiltersOrigin.ColumnSearch, m_MainTableName + ".LogsheetID IN (" + Code_SQL + ")");
                        }
                        // Always use the playlist id for UserFields of Playlist type
                        else if (_Column is UserfieldColumn && this is PluginPlayLists && ((UserfieldColumn)_Column).Type == DAElementType.Playlist)
                        {
                            // For a playlists plugin, playlist user fields are matched against the
                            // main table's IpdBasedPlaylistID column.
                            m_SQLWhere.Add(DAFiltersOrigin.ColumnSearch, m_MainTableName + ".IpdBasedPlaylistID IN (" + Code_SQL + ")");
                        }
                        else
                        {
                            // Use the given clause with no transformation
                            m_SQLWhere.Add(DAFiltersOrigin.ColumnSearch, m_MainTableName + "." + m_MainTablePKName + " IN (" + Code_SQL + ")");
                        }
                    }
                    // The built text is stored on the column even when it is empty.
                    _Column.FilterData.SQLRequest = Code_SQL;
                }

            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                // A failure is logged; a fragment may already have been added before it.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Formats a combo token value as a SQL literal: integers as numbers, anything else as a quoted string.
        /// </summary>
        private static string FormatSqlValue(object _value)
        {
            // Convert.ToString returns an empty string for null, which becomes N''.
            string text = Convert.ToString(_value, CultureInfo.InvariantCulture) ?? string.Empty;
            long number;
            // Whole numbers within the long range are written bare: 42 gives 42, " 5" gives 5
            // (surrounding spaces are allowed), -7 gives -7.
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            // Anything else, including numbers too large for long, becomes a Unicode literal with
            // apostrophes doubled: O'Neil gives N'O''Neil'.
            return "N'" + text.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Turns one token value for one column into SQL, chosen by the column type, and returns a
        /// detail describing it. When a list is passed, the complete sub-select is also added to
        /// it; FilterQuickTextSearch passes null and combines the returned details itself. Null is
        /// returned when no branch produces SQL.
        /// </summary>
        private IDASQLTokenDetail GetFilterRequestListForOneColumn(IDAColumn _column, string _value, List<string> _requestListUnion, IDAToken _elem, bool _recursive, bool _useThesaurus)
        {
            // Parsed integer for numeric list columns.
            int valInt = -1;
            IDASQLTokenDetail detail = null;
            try
            {
                switch (_column.ColumnType)
                {
                    //only datetime columns
                    case DAColumnType.DateColumn:
                        // Date columns only respond to date tokens; any other token type returns
                        // null.
                        if (_elem.Type == DADetectFormatType.Date)
                        {
                            detail = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginGrid");
                            detail.Value = _value;
                            detail.Operator = DASQLTokenDetailOperator.Value;
                            // The date condition is wrapped into a key sub-select over the main
                            // table; the detail operator is Value, so it is used whole.
                            detail.SQL = FactoryPrivate.Instance.Token2SQL.FilterQuickTextSearchColumn(m_MainTableName, m_MainTablePKName, _column, FactoryPrivate.Instance.Token2SQL.GenerateRequestFromDateColumn(_column, _elem.Value, DATokenOperator.OR, DATokenOperator.None));
                            if (_requestListUnion != null)
                            {
                                _requestListUnion.Add(detail.SQL);
                            }
                        }
                        break;
                    //only timecode date columns
                    case DAColumnType.TimeCodeWFieldWDate:
                        // Timecode-with-date columns also need a date token.
                        if (_elem.Type == DADetectFormatType.Date)
                        {
                            detail = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginGrid");
                            detail.Value = _value;
                            detail.Operator = DASQLTokenDetailOperator.Value;
                            // Same wrapping as for date columns, using the timecode-date
                            // condition.
                            detail.SQL = FactoryPrivate.Instance.Token2SQL.FilterQuickTextSearchColumn(m_MainTableName, m_MainTablePKName, _column, FactoryPrivate.Instance.Token2SQL.GenerateRequestFromTimeCodeDateColumn(_column, _elem.Value, DATokenOperator.OR, DATokenOperator.None));
                            if (_requestListUnion != null)
                            {
                                _requestListUnion.Add(detail.SQL);
                            }
                        }
                        break;
                    case DAColumnType.TimeCodeWFieldWithoutSec:
                        // Delegated to a virtual hook that returns null in this class, so the base
                        // produces nothing for these columns.
                        detail = FilterQuickTextSearchTimeCode(_elem, _column, _requestListUnion);
                        break;
                    case DAColumnType.KeywordWList:
                    case DAColumnType.PresetTitle:
                        // Keyword and preset-title columns also go to a virtual hook that returns
                        // null here.
                        detail = FilterQuickTextSearchKeyword(_elem, _column, _requestListUnion, _recursive);
                        break;

                    case DAColumnType.Text:
                    case DAColumnType.DataWCombo:
                    case DAColumnType.ClipID:
                    case DAColumnType.IDColumn:
                    case DAColumnType.TimelineID:
                        detail = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginGrid");
                        // Clip and playlist ID tokens are matched directly on the column's first
                        // field.
                        if (_elem.Type == DADetectFormatType.ClipID || _elem.Type == DADetectFormatType.PlaylistID)
                        {
                            // Contruction du critère select
                            //clip ids and timeline ids are stored in asset item and log (so the same table for both).
                            string valueToken = _elem.Value.ToString();
                            detail.Table = _column.Field[0].Table;
                            detail.Colonne = _column.Field[0].Name;
                            detail.Operator = DASQLTokenDetailOperator.Like;

                            // A four-character clip ID becomes an upper-cased prefix match, LIKE
                            // 'AB12%' ESCAPE '&' after FilterProtectValue; any other ID is
                            // compared exactly, so AB123 gives Table.Name = 'AB123'.
                            if (_elem.Type != DADetectFormatType.ClipID || valueToken.Length != 4)
                            {
                                detail.Value = _elem.Value.ToString().Replace("'", "''");
                                if (!string.IsNullOrEmpty(_column.Field[0].Function))
                                {
                                    // With a function the value is compared with LIKE but no
                                    // wildcard, so it must match in full.
                                    detail.SQL = "(" + _column.Field[0].Function + " LIKE N'" + detail.Value + "' )";
                                }
                                else
                                {
                                    // Plain fields use equality.
                                    detail.SQL = "(" + _column.Field[0].Table + "." + _column.Field[0].Name + " = '" + detail.Value + "')";
                                }
                            }
                            else
                            {
                                detail.Value = "'" + FactoryPrivate.Instance.Token2SQL.FilterProtectValue(_elem.Value.ToString().ToUpper()) + "%' ESCAPE '&'";
                                if (_column.Field[0].Function != "")
                                {
                                    // Function result with the prefix pattern.
                                    detail.SQL = "(" + _column.Field[0].Function + " LIKE " + detail.Value + " )";
                                }
                                else
                                {
                                    // Plain field with the prefix pattern.
                                    detail.SQL = "(" + _column.Field[0].Table + "." + _column.Field[0].Name + " LIKE " + detail.Value + " )";
                                }
                            }

                            if (_requestListUnion != null)
                            {
                                // The condition is wrapped into a key sub-select over the main
                                // table before being listed.
                                _requestListUnion.Add(FactoryPrivate.Instance.Token2SQL.FilterQuickTextSearchColumn(m_MainTableName, m_MainTablePKName, _column, detail.SQL));
                            }
                        }
                        else
                        {
                            // Other tokens go through the shared text builder, which also receives
                            // the thesaurus flag.
                            detail = FactoryPrivate.Instance.Token2SQL.FilterText(m_MainTableName, m_MainTablePKName, _column, _value, _requestListUnion, _elem, _useThesaurus);
                        }
                        break;
                    case DAColumnType.NumericWList:
                        // Numeric list columns only take values that parse as Int32: "12" produces
                        // a condition, "abc" returns null.
                        if (Int32.TryParse(_value, out valInt))
                        {
                            detail = DAFactory.Instance.CreateFilterIDASQLTokenDetail("PluginGrid");
                            detail.Value = _value;
                            detail.Operator = DASQLTokenDetailOperator.Value;
                            // Numeric condition wrapped into a key sub-select; the operator is
                            // Value, so it is used whole.
                            detail.SQL = FactoryPrivate.Instance.Token2SQL.FilterQuickTextSearchColumn(m_MainTableName, m_MainTablePKName, _column, FactoryPrivate.Instance.Token2SQL.GenerateRequestFromNumberColumn(_column, valInt, DATokenOperator.None, DATokenOperator.None));
                            if (_requestListUnion != null)
                            {
                                _requestListUnion.Add(detail.SQL);
                            }
                        }
                        break;
                }
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
            // Null for unhandled column types or tokens that matched no branch.
            return detail;
        }

        /// <summary>
        /// Return a list with User Fields needed by the columns on the current plugin only
        /// </summary>
        /// <param name="_columnRequest">Dictionary with PluginType and column name of user fields</param>
        /// <returns></returns>
        public IDAListColumn GetUserFieldColumns(Dictionary<DAElementType, List<int>> _columnRequest)
        {
            // Builds one column per requested user-field ID, each for its own element type; null
            // when the dictionary is null or on failure.
            IDAListColumn listColumn = null;
            try
            {
                // USERFIELD On 101 :
                // 2 Cas :
                // Cas 1 : Les principaux éléments (User qucikSEarch)
                // Cas 2 : Les enfants, relatif au plugin actuel. (Cas Playlist QS dans le LogTape)

                if (_columnRequest != null)
                {
                    // The list is built with this plugin's level count and principal type.
                    listColumn = DAFactory.Instance.CreateFilterIDAListColumn("PluginGrid", m_NbLevel, m_PrincipalElementType);
                    foreach (KeyValuePair<DAElementType, List<int>> element in _columnRequest)
                    {
                        // Entries with no IDs are skipped.
                        if (element.Value != null && element.Value.Count > 0)
                        {
                            foreach (int id in element.Value)
                            {
                                // Each ID is resolved by the column factory for the entry's
                                // element type.
                                listColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(id, m_NbLevel, element.Key));
                            }
                        }
                    }
                }
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }

            return listColumn;
        }

        /// <summary>
        /// Logs plugins read the user fields of the meta-profiles, narrowed by IDGroup; Pools,
        /// Timelines and None get an empty list; all other plugins read every profile user field. A
        /// failed query leaves the list null and the method returns null.
        /// </summary>
        public IDAListColumn GetAllUserFieldColumns()
        {
            IDAListColumn listColumn = null;
            List<int> returnListUserFields = null;
            try
            {
                // Starts empty so the excluded plugin types still produce an empty column list
                // rather than null.
                returnListUserFields = new List<int>();

                if (m_CurrentPlugin == CIPRemoteConstants.PluginGridType.Logs)
                {
                    // IDGroup is passed as the logsheet ID; -1 keeps every meta-profile.
                    returnListUserFields = GetUserFieldListLog(IDGroup);
                }
                else if (m_CurrentPlugin != CIPRemoteConstants.PluginGridType.Pools && m_CurrentPlugin != CIPRemoteConstants.PluginGridType.Timelines
                    && m_CurrentPlugin != CIPRemoteConstants.PluginGridType.None)
                {
                    returnListUserFields = GetUserFieldList();
                }

                if (returnListUserFields != null)
                {
                    // Created only when a list of IDs exists.
                    listColumn = DAFactory.Instance.CreateFilterIDAListColumn("PluginGrid", m_NbLevel, m_PrincipalElementType);

                    foreach (int element in returnListUserFields)
                    {
                        // Every ID is resolved for this plugin's principal element type.
                        listColumn.Add(FactoryPrivate.Instance.ColumnFactory.GetColumn(element, m_NbLevel, m_PrincipalElementType));
                    }
                }

            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }

            return listColumn;
        }


        /// <summary>
        /// This method returns user field list thanks to
        /// auto call the query SQLGetAll_UserFieldList.
        /// </summary>
        /// <returns>An IDictionary with userField.</returns>
        private List<int> GetUserFieldList()
        {
            List<int> returnListUserFields = null;

            // SQL COMMAND STRING BUILDER
            string query = string.Empty;

            // Connexion
            IInfraRemoteDb infraRemoteDB = null;

            // Retour
            SqlDataReader sqlDr = null;

            try
            {
                // Lists every user-field definition linked to any profile, ordered by profile
                // name, profile ID and display order.
                query = "SELECT UFProfileDefinition.ID, [Profile].ID As ProfileID, [Profile].[Name], UFProfileDefinition.FieldName" +
                        " FROM UFProfileDefinition, ProfileUFs, [Profile]" +
                        " WHERE ProfileUFs.UFProfileDefinitionID = UFProfileDefinition.ID" +
                        " AND ProfileUFs.ProfileID = [Profile].ID" +
                        " ORDER BY [Profile].[Name], [Profile].ID, ProfileUFs.DisplayOrder";

                // One connection per call, destroyed in finally.
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InitUserFieldList", m_LogType);
                if (infraRemoteDB.Select(ref sqlDr, query) == ReturnCode.OK)
                {
                    // Created only after an OK select, so a failed query returns null.
                    returnListUserFields = new List<int>();

                    while (sqlDr.Read())
                    {
                        int id = sqlDr.GetInt32(0);
                        // An ID used by several profiles is kept once, at its first position in
                        // the sort order.
                        if (!returnListUserFields.Contains(id))
                        {
                            returnListUserFields.Add(sqlDr.GetInt32(0));
                        }
                    }
                    // Closed here and nulled so the finally block skips it.
                    sqlDr.Close();
                    sqlDr = null;
                }
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                // A failure is logged and the list read so far is returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
            //-------------------------------------------------
            finally
            {
                try
                {
                    if (sqlDr != null)
                    {
                        sqlDr.Close();
                        sqlDr = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;

                    }
                }
                //-------------------------------------------------
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }

            return returnListUserFields;
        }
        /// <summary>
        /// This method returns user field list thanks to
        /// auto call the query SQLGetAll_UserFieldList.
        /// </summary>
        /// <returns>An IDictionary with userField.</returns>
        private List<int> GetUserFieldListLog(int _LogsheetID)
        {
            // Null until the query succeeds.
            List<int> returnListUserFields = null;

            // SQL COMMAND STRING BUILDER
            string query = string.Empty;

            // Connexion
            IInfraRemoteDb infraRemoteDB = null;

            // Retour
            SqlDataReader sqlDr = null;

            try
            {


                // Two halves, one for each meta-profile's logsheet profile (type UF) and one for
                // its AK profile, unioned. The always-true markers 1=1 and 2=2 act as switches
                // that the code below rewrites to turn each half off or narrow it.
                query = "SELECT LogsheetMetaProfile.Name AS MetaProfileName, 'UF' AS Type, Profile.ID AS ProfileID, Profile.Name AS ProfileName, ProfileUFs.UFProfileDefinitionID AS UFID, UFProfileDefinition.FieldName AS UFName, ProfileUFs.DisplayOrder " +
                        "FROM LogsheetMetaProfile, Profile, ProfileUFs, UFProfileDefinition " +
                        "WHERE Profile.ID = LogsheetMetaProfile.LogsheetProfileID " +
                        "AND ProfileUFs.ProfileID = LogsheetMetaProfile.LogsheetProfileID " +
                        "AND UFProfileDefinition.ID = ProfileUFs.UFProfileDefinitionID " +
                        "AND 1=1 " +
                        "UNION " +
                        "SELECT LogsheetMetaProfile.Name AS MetaProfileName, 'AK' AS Type, Profile.ID AS ProfileID, Profile.Name AS ProfileName, ProfileUFs.UFProfileDefinitionID AS UFID, UFProfileDefinition.FieldName AS UFName, ProfileUFs.DisplayOrder " +
                        "FROM LogsheetMetaProfile, Profile, ProfileUFs, UFProfileDefinition " +
                        "WHERE Profile.ID = LogsheetMetaProfile.AKProfileID " +
                        "AND ProfileUFs.ProfileID = LogsheetMetaProfile.AKProfileID " +
                        "AND UFProfileDefinition.ID = ProfileUFs.UFProfileDefinitionID " +
                        "AND 2=2 " +
                        "ORDER BY MetaProfileName, Type ASC, ProfileUFs.DisplayOrder ";

                // Pour IPEDIT, affichage seulement des pour le logsheet sélectionné
                if (_LogsheetID > 0)
                {
                    // Loaded only to read the logsheet's type and profile IDs.
                    IDALogsheet currentLogsheet = DAFactory.Instance.CreateIDALogsheet("PluginGrid");
                    currentLogsheet.ID.Value = _LogsheetID;
                    // Both halves are switched off first; they stay off if the logsheet cannot be
                    // loaded, giving an empty result.
                    query = query.Replace("1=1", "1=0").Replace("2=2", "2=0");
                    if (currentLogsheet.LoadFromDB(false))
                    {
                        // A logsheet-type event narrows each half to its own profile.
                        if (currentLogsheet.Type.Value == CIPRemoteConstants.EventType.Logsheet)
                        {
                            if ((!currentLogsheet.ProfileID.IsNull && currentLogsheet.ProfileID.Value > 0) ||
                                (!currentLogsheet.AKProfileID.IsNull && currentLogsheet.AKProfileID.Value > 0))
                            {
                                // With ProfileID 5 and no AK profile, the first half tests
                                // Profile.ID = 5 and the second stays switched off with 2=0.
                                if (!currentLogsheet.ProfileID.IsNull && currentLogsheet.ProfileID.Value > 0)
                                {
                                    query = query.Replace("1=0", "Profile.ID = " + currentLogsheet.ProfileID.Value);
                                }

                                // Same for the AK half.
                                if (!currentLogsheet.AKProfileID.IsNull && currentLogsheet.AKProfileID.Value > 0)
                                {
                                    query = query.Replace("2=0", "Profile.ID = " + currentLogsheet.AKProfileID.Value);
                                }
                            }
                        }
                        else
                        {
                            // Any other event type switches both halves back on, returning all
                            // meta-profiles.
                            query = query.Replace("1=0", "1=1").Replace("2=0", "2=2");
                        }
                    }
                }

                // Runs the final text; for an ID of 0 or below the unchanged query returns every
                // meta-profile's fields.
                infraRemoteDB = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("InitUserFieldList", m_LogType);
                if (infraRemoteDB.Select(ref sqlDr, query) == ReturnCode.OK)
                {
                    returnListUserFields = new List<int>();

                    while (sqlDr.Read())
                    {
                        // Column 4 is the user-field ID; duplicates are kept here, unlike
                        // GetUserFieldList.
                        returnListUserFields.Add(sqlDr.GetInt32(4));
                    }
                    // Closed and nulled so the finally block skips it.
                    sqlDr.Close();
                    sqlDr = null;
                }
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                // A failure is logged and the list read so far is returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
            //-------------------------------------------------
            finally
            {
                try
                {
                    if (sqlDr != null)
                    {
                        sqlDr.Close();
                        sqlDr = null;
                    }
                    if (infraRemoteDB != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(infraRemoteDB);
                        infraRemoteDB = null;

                    }
                }
                //-------------------------------------------------
                catch (Exception exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
                }
            }

            return returnListUserFields;
        }
        #region QuickTextSearch
        /// <summary>
        /// XPVREPG4TF-363 : Get Format allowed for this plugin with QuickTextSearch
        /// </summary>
        /// <returns>DADetectFormatType</returns>
        public virtual DADetectFormatType GetQuickTextSearchFormatType()
        {
            // Token formats the base plugin accepts in quick text search, combined as flags;
            // subclasses can override.
            return (DADetectFormatType.Punctation | DADetectFormatType.ClipID | DADetectFormatType.PlaylistID | DADetectFormatType.Time | DADetectFormatType.Date);
        }

        /// <summary>
        /// Construct the request for quick text search on TextSearchableColumns
        /// </summary>
        /// <param name="_data">IDAToken (DA TOKEN)</param>
        public virtual void FilterQuickTextSearch(IDAToken _data, IDAListColumn _currentSearchListColumn)
        {
            // 2 - ADD SQL REQUEST
            string containsWithSemanticValue = string.Empty;
            // Accumulates the whole quick-search expression across tokens; it is only added as a
            // fragment when not empty.
            string queryParts = string.Empty;
            // Working copy of the search columns, so the caller's list is left alone.
            IDAListColumn listColumns = null;
            IDASQLTokenDetail result = null;
            List<DAColumnType> listColumTypeByElemType = new List<DAColumnType>();
            // Cleared per token; collects the details of every matching column for that token.
            List<IDASQLTokenDetail> resultList = new List<IDASQLTokenDetail>();

            try
            {
                // Clean Filters
                FilterQuickTextSearchInternalClear();

                // Make a copy of the current list as it will be modified during the loop
                listColumns = (IDAListColumn)_currentSearchListColumn.Clone();
                // Nothing is added when there are no columns or no token sons.
                if (listColumns != null && listColumns.Count > 0 && _data != null && _data.Sons != null && _data.Sons.Count > 0)
                {
                    // Search on user field type column only ( SEARCH ON ALL USER FIELD)
                    foreach (IDAToken elem in _data.Sons)
                    {
                        // Cleared per token.
                        listColumTypeByElemType.Clear();
                        if (elem.Type == DADetectFormatType.Punctation)
                        {
                            // Operators go straight into the text, including one before the first
                            // term.
                            switch ((DATokenOperator)elem.Value)
                            {
                                case DATokenOperator.AND:
                                    // AND intersects key sets.
                                    queryParts += " INTERSECT ";
                                    break;
                                case DATokenOperator.OR:
                                    // OR unions key sets.
                                    queryParts += " UNION ";
                                    break;
                            }
                        }
                        else
                        {
                            // Select Type of Columns allowed with current Plugin (RegexToken and Column.
                            switch (elem.Type)
                            {
                                case DADetectFormatType.Time:
                                    // Time tokens only match timecode columns without seconds.
                                    listColumTypeByElemType.Add(DAColumnType.TimeCodeWFieldWithoutSec);
                                    break;

                                case DADetectFormatType.ClipID:
                                    // Same clip-ID rule as in FilterTextSearch.
                                    if (m_AcceptClipIDLSM)
                                        listColumTypeByElemType.Add(DAColumnType.ClipID);
                                    else
                                    {
                                        listColumTypeByElemType.Add(DAColumnType.Text);
                                        listColumTypeByElemType.Add(DAColumnType.KeywordWList);
                                        listColumTypeByElemType.Add(DAColumnType.PresetTitle);
                                        listColumTypeByElemType.Add(DAColumnType.ClipID);
                                    }
                                    break;
                                case DADetectFormatType.Date:
                                    // Dates match date columns and both timecode kinds.
                                    listColumTypeByElemType.Add(DAColumnType.DateColumn);
                                    listColumTypeByElemType.Add(DAColumnType.TimeCodeWFieldWithoutSec);
                                    listColumTypeByElemType.Add(DAColumnType.TimeCodeWFieldWDate);
                                    break;

                                case DADetectFormatType.PlaylistID:
                                    // Same playlist-ID order of preference as in FilterTextSearch.
                                    if (m_AcceptPlaylistIDLSM)
                                    {
                                        listColumTypeByElemType.Add(DAColumnType.IDColumn);
                                    }
                                    else if (m_AcceptTimeLineIDLSM)
                                    {
                                        listColumTypeByElemType.Add(DAColumnType.TimelineID);
                                    }
                                    else
                                    {
                                        listColumTypeByElemType.Add(DAColumnType.Text);
                                        listColumTypeByElemType.Add(DAColumnType.KeywordWList);
                                        listColumTypeByElemType.Add(DAColumnType.PresetTitle);
                                        listColumTypeByElemType.Add(DAColumnType.ClipID);
                                    }
                                    break;

                                default:
                                    // Unlike FilterTextSearch, plain tokens also match numeric
                                    // list columns, and DataWCombo is left out of this list.
                                    listColumTypeByElemType.Add(DAColumnType.Text);
                                    listColumTypeByElemType.Add(DAColumnType.KeywordWList);
                                    listColumTypeByElemType.Add(DAColumnType.PresetTitle);
                                    listColumTypeByElemType.Add(DAColumnType.ClipID);
                                    listColumTypeByElemType.Add(DAColumnType.IDColumn);
                                    listColumTypeByElemType.Add(DAColumnType.NumericWList);
                                    listColumTypeByElemType.Add(DAColumnType.TimelineID);
                                    break;
                            }

                            // Details are gathered per token, across all columns.
                            resultList.Clear();
                            for (int counter = 0; counter < listColumns.Count; counter++)
                            {
                                // A column matches when its type is in the list or, whatever the
                                // token type, when it is a DataWCombo column of the user-field,
                                // profile, category, meta-profile or user column classes.
                                if (listColumTypeByElemType.Contains(listColumns[counter].ColumnType) || ((listColumns[counter].ColumnType == DAColumnType.DataWCombo && listColumns[counter] is UserfieldColumn) || (listColumns[counter].ColumnType == DAColumnType.DataWCombo && listColumns[counter] is ProfileColumn) || (listColumns[counter].ColumnType == DAColumnType.DataWCombo && listColumns[counter] is CategoryColumn)
                                    || (listColumns[counter].ColumnType == DAColumnType.DataWCombo && listColumns[counter] is MetaProfileColumn) || (listColumns[counter].ColumnType == DAColumnType.DataWCombo && listColumns[counter] is UserColumn)))
                                {
                                    containsWithSemanticValue = (elem.Value).ToString();
                                    // Passing null as the list means only the returned detail is
                                    // used; thesaurus use follows UseThesaurus.
                                    result = GetFilterRequestListForOneColumn(listColumns[counter], containsWithSemanticValue, null, elem, false, UseThesaurus);

                                    if (result != null)
                                    {
                                        // Columns that produced no SQL are skipped.
                                        resultList.Add(result);
                                    }
                                }
                            }

                            if (resultList.Count > 0)
                            {
                                // Stops the same Value sub-select from being written twice for one
                                // token.
                                HashSet<string> addedQueries = new HashSet<string>();
                                queryParts += " (";
                                string lastContains = string.Empty;
                                IDASQLTokenDetail previousDetail = null;

                                // Groups details per table: the _Contains key for full-text
                                // details and the _None key for other non-Value details; each
                                // entry is one key sub-select.
                                Dictionary<string, string> contains = new Dictionary<string, string>();

                                for (int OR_counter = 0; OR_counter < resultList.Count; OR_counter++)
                                {
                                    previousDetail = resultList[OR_counter];
                                    if (previousDetail.Operator == DASQLTokenDetailOperator.Contains)
                                    {
                                        // Later full-text details on a table only add their
                                        // column; the search value of the first detail on that
                                        // table is the one used.
                                        if (contains.ContainsKey(previousDetail.Table + "_Contains"))
                                        {
                                            lastContains = contains[previousDetail.Table + "_Contains"];
                                        }
                                        else
                                        {
                                            List<string> queriesParts = new List<string>();
                                            // Joins needed to reach the detail's table from the
                                            // main table.
                                            FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField(m_MainTableName, previousDetail.Table, queriesParts, false);
                                            lastContains = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName+" ";
                                            foreach (string query in queriesParts)
                                            {
                                                lastContains += query + " ";
                                            }
                                            // @#%@1 marks where columns are inserted; columns A
                                            // then B on table T give contains((T.A,T.B), value)
                                            // after the marker is removed below.
                                            lastContains = lastContains.TrimEnd(',') + " WHERE (contains((@#%@1), " + previousDetail.Value + ")))";
                                            contains[previousDetail.Table + "_Contains"] = lastContains;
                                        }

                                        // Inserts this column before the marker, keeping the
                                        // marker for the next one.
                                        contains[previousDetail.Table + "_Contains"] = contains[previousDetail.Table + "_Contains"].Replace("@#%@1", previousDetail.Table + "." + previousDetail.Colonne + ",@#%@1");
                                    }
                                    else if (previousDetail.Operator == DASQLTokenDetailOperator.Value)
                                    {
                                        // Value details are complete sub-selects and are unioned
                                        // as-is, once each.
                                        if (!addedQueries.Contains(previousDetail.SQL))
                                        {
                                            queryParts += previousDetail.SQL + " UNION ";
                                            addedQueries.Add(previousDetail.SQL);
                                        }
                                    }
                                    else
                                    {
                                        // Other operators are grouped per table into one
                                        // sub-select whose conditions are ORed.
                                        if (contains.ContainsKey(previousDetail.Table + "_None"))
                                        {
                                            lastContains = contains[previousDetail.Table + "_None"];
                                        }
                                        else
                                        {
                                            List<string> queriesParts = new List<string>();
                                            FactoryPrivate.Instance.ColumnFactory.GetJointureColumnField(m_MainTableName, previousDetail.Table, queriesParts, false);
                                            lastContains = "(SELECT " + m_MainTableName + "." + m_MainTablePKName + " FROM " + m_MainTableName+" ";
                                            foreach (string query in queriesParts)
                                            {
                                                lastContains += query + " ";
                                            }
                                            // The marker is replaced by each condition followed by
                                            // OR and the marker; conditions c1 and c2 give WHERE
                                            // c1 OR c2 once it is removed.
                                            lastContains = lastContains.TrimEnd(',') + " WHERE @#%@1 )";
                                            contains[previousDetail.Table + "_None"] = lastContains;
                                        }

                                        // Appends this detail's condition before the marker.
                                        contains[previousDetail.Table + "_None"] = contains[previousDetail.Table + "_None"].Replace("@#%@1", previousDetail.SQL + " OR @#%@1");
                                    }
                                }

                                foreach (KeyValuePair<string, string> pair in contains)
                                {
                                    // Removes the remaining markers and unions each table's
                                    // sub-select, in the dictionary's enumeration order.
                                    queryParts += pair.Value.Replace(",@#%@1", "").Replace("OR @#%@1", "") + " UNION ";
                                }

                                // Drops the trailing UNION; the text is also trimmed, so any
                                // leading space goes too.
                                if (queryParts.Trim().LastIndexOf("UNION") == queryParts.Trim().Length - 5)
                                {
                                    queryParts = queryParts.Trim().Substring(0, queryParts.Trim().Length - 5);
                                }

                                // Closes this token's group.
                                queryParts += ")";
                            }
                        }
                    }

                    if (queryParts != string.Empty)
                    {
                        // Added with the Filter origin; earlier Filter fragments are not removed
                        // here, FilterQuickTextSearchClear does that.
                        m_SQLWhere.Add(DAFiltersOrigin.Filter, m_MainTableName + "." + m_MainTablePKName + " IN (" + queryParts + ")");
                    }
                }
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                // A failure is logged and no fragment is added from this call.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
        }

        /// <summary>
        /// Clear all filter related to QuickTextSearch
        /// </summary>
        public virtual void FilterQuickTextSearchClear()
        {
            // Removes every Filter fragment from both lists, then runs the subclass hook.
            try
            {
                // Filter Settings
                m_SQLFrom.RemoveFilterAll(DAFiltersOrigin.Filter);
                // Clears the quick-search where fragments added by FilterQuickTextSearch.
                m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.Filter);

                // Specifique
                FilterQuickTextSearchInternalClear();
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
        }
        /// <summary>
        /// Empty in this class; FilterQuickTextSearch and FilterQuickTextSearchClear both call it
        /// so subclasses can reset their own quick-search state.
        /// </summary>
        protected virtual void FilterQuickTextSearchInternalClear()
        {

        }

        /// <summary>
        /// Base returns null, so timecode columns give no quick-search term unless a subclass
        /// overrides this.
        /// </summary>
        protected virtual IDASQLTokenDetail FilterQuickTextSearchTimeCode(IDAToken _Elem, IDAColumn _Colonne, List<string> _RequestListUnion)
        {
            return null;
        }

        /// <summary>
        /// Base returns null, so keyword and preset-title columns give no term unless overridden.
        /// </summary>
        protected virtual IDASQLTokenDetail FilterQuickTextSearchKeyword(IDAToken _Elem, IDAColumn _Colonne, List<string> _RequestListUnion, bool _Recursive)
        {
            return null;

        }
        #endregion
        #region QuickTC
        /// <summary>
        /// Construct the request for quick tc search
        /// </summary>
        /// <param name="_TC">TimeCode object</param>
        public virtual void FilterQuickTCSearch(TimeCode _TC)
        {
            //do nothing. To be implemented in child plugins that support this search option
        }

        /// <summary>
        /// Clear all filter related to QuickTCSearch
        /// </summary>
        public virtual void FilterQuickTCSearchClear()
        {
            // Removes every Timecode fragment from both lists.
            try
            {
                // Filter Settings
                m_SQLFrom.RemoveFilterAll(DAFiltersOrigin.Timecode);
                // Also clears the Timecode fragments that IsAFilterIsActive counts as active.
                m_SQLWhere.RemoveFilterAll(DAFiltersOrigin.Timecode);
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
        }
        #endregion

        /// <summary>
        /// The base reset clears only the timecode filters; virtual so subclasses can reset more.
        /// </summary>
        public virtual void IPEditFiltersReset()
        {
            try
            {
                //XPVREPG4TF-375 Transfer filters reset
                FilterQuickTCSearchClear();
            }
            //-------------------------------------------------
            catch (Exception exp)
            {
                // A failure is logged and the reset stops there.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exp);
            }
        }
        #endregion
    }
}
