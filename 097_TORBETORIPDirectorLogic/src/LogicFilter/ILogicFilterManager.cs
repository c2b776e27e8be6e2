/*
 * Declares what a filter manager for a hierarchical data grid must offer. It selects a real or
 * virtual plugin and a bin view, and it exposes a row window as a start and a size. It also tracks
 * row selection and a cursor, holds the order, search and display columns, and saves column
 * layouts and named search filters. InitIndex, GetResult and RefreshIndex return nothing, and the
 * only event that carries a typed payload is eDataReceived. Each saved-filter operation takes two
 * steps: a Create…Action method returns a check object, and that object is then passed to the
 * Execute overload that accepts its type.
 */
namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    using LogicAction = TORBETOR.IPDirector.Logic.LogicAction;
    using LogicData = TORBETOR.IPDirector.Logic.LogicData;
    using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Empty = TORBETOR.IPDirector.Infrastructure.InfraLibrary.IEmpty;
    
    /// <summary>
    /// Inherits IDisposable, so the code that creates an implementation owns it and must dispose of
    /// it.
    /// </summary>
    internal interface ILogicFilterManager : LogicAction.ILogicMngtActionBase, IDisposable
    {
        event InfraLibrary.IPEvent<Empty, Empty>.IPEventEventHandler eAllDataLoaded;
        /// <summary>
        /// Carries a list of grid rows as its second type argument. The other five events use Empty
        /// there.
        /// </summary>
        event InfraLibrary.IPEvent<Empty, List<LogicData.ILogicGridManagedData>>.IPEventEventHandler eDataReceived;
        event InfraLibrary.IPEvent<Empty, Empty>.IPEventEventHandler ePluginChanged;
        event InfraLibrary.IPEvent<Empty, Empty>.IPEventEventHandler ePrimaryListElemLoaded;
        /// <summary>
        /// This event and eCursorUpdated take ILogicFilterManager as their first type argument,
        /// where the other events take Empty.
        /// </summary>
        event InfraLibrary.IPEvent<ILogicFilterManager, Empty>.IPEventEventHandler eSelectedUpdated;
        event InfraLibrary.IPEvent<ILogicFilterManager, Empty>.IPEventEventHandler eCursorUpdated;

        LogicPlayMode PlayMode { get; set; }
        LogicInsertMode InsertMode { get; set; }
        bool IsKeywordsCacheActive { get; set; }
        /// <summary>
        /// The row window is a start and a size, the same two ints that InitIndex and GetResult
        /// take as arguments.
        /// </summary>
        int WindowStart { get; set; }
        int WindowSize { get; set; }
        int IndexSize { get; }
        int FirstLevelIndexSize { get; }
        /// <summary>
        /// Settable limit, with IndexLimitResultDefault as a read-only value that a caller can
        /// restore.
        /// </summary>
        int IndexLimitResult { get; set; }
        int IndexLimitResultDefault { get; }
        bool AutoSelectNewElems { get; set; }
        bool AutoSelectAllNewElems { get; set; }
        bool OnlyScrollToNewElems { get; set; }
        bool AutoRefresh { get; set; }
        bool AutoRefreshFilter { get; set; }
        /// <summary>
        /// Read-only companion to the settable AutoRefresh and AutoRefreshFilter flags.
        /// </summary>
        bool AutoRefreshReal { get; }
        bool ShowOffline { get; set; }
        bool IsInLogger { get; set; }
        InfraLibrary.CIPRemoteConstants.Mode ShowMode { get; set; }

        /// <summary>
        /// The selection is a list of element IDs under one SelectedElemsType, so a single element
        /// type describes the whole selection.
        /// </summary>
        List<int> SelectedElemsID { get; }
        LogicElementType SelectedElemsType { get; }

        int IdGroup { get; }
        /// <summary>
        /// Both plugin properties are read-only. SelectPlugin, whose extra settings travel in an
        /// untyped Hashtable, is the only member here that takes a plugin type.
        /// </summary>
        LogicFilterType CurrentRealPlugin { get; }
        LogicFilterType CurrentVirtualPlugin { get; }

        bool OrderingSort { get; }

        void SelectPlugin(LogicFilterType _plugin, Hashtable _data);
        void ChangeBinView(LogicElementType _binType, Hashtable _Data);
        int GetNextID(int _currentID);

        /// <summary>
        /// These three properties are write-only, so callers can push columns but cannot read them
        /// back through this interface.
        /// </summary>
        LogicData.ILogicColumn CurrentOrderColumn { set; }
        LogicData.ILogicListColumn CurrentSearchListColumn { set; }
        List<LogicData.ILogicListColumn> CurrentDisplayListColumn { set; }

        List<LogicData.ILogicListColumn> GetListAllColumnAvailable();
        List<LogicData.ILogicListColumn> GetListStaticColumn();
        List<LogicData.ILogicColumn> GetListAllUFColumn();
        /// <summary>
        /// The request maps each element type to a list of ints, so one call can ask for columns of
        /// several element types at once.
        /// </summary>
        List<LogicData.ILogicColumn> GetlistUFColumn(Dictionary<LogicElementType, List<int>> _columnRequest);
        List<LogicData.ILogicGridManagedData> GetAllDatas();
        /// <summary>
        /// Both calls take a start row and a count and return nothing.
        /// </summary>
        void InitIndex(int _start, int _nb);
        void GetResult(int _start, int _nb);
        bool IsAFilterIsActive();
        LogicData.ILogicFilterRequest GetCurrentRequest();
        InfraLibrary.ReturnCode SelectAll();
        /// <summary>
        /// Selection calls report through ReturnCode. _noRefresh defaults to false.
        /// </summary>
        InfraLibrary.ReturnCode SelectItem(int _rowID, bool _noRefresh = false);
        /// <summary>
        /// The result is wrapped in ReturnCodeGeneric, so the call can report a failure separately
        /// from a false answer.
        /// </summary>
        InfraLibrary.ReturnCodeGeneric<Boolean> IsRowSelected(int _rowId);
        InfraLibrary.ReturnCode SelectRange(int _rowID);
        InfraLibrary.ReturnCode SelectAddRemove(int _rowID);
        InfraLibrary.ReturnCode SelectAddIfNotSelected(int _rowID);
        InfraLibrary.ReturnCode SelectItemIfNotSelected(int _rowID);
        void ClearSelected();
        /// <summary>
        /// Rows can be collapsed and expanded, and GetParentRowID resolves a parent row, so row IDs
        /// index a tree rather than a flat list.
        /// </summary>
        InfraLibrary.ReturnCode ColapseRow(int _rowID);
        InfraLibrary.ReturnCode ExpendRow(int _rowID);

        /// <summary>
        /// Read-only here. SetQuickTextSearch and SetQuickTCSearch change these values and return
        /// the value they applied.
        /// </summary>
        string QuickTextSearch { get; }
        InfraLibrary.TimeCode QuickTCSearch { get; }

        /// <summary>
        /// Layouts are keyed by an untyped object plus a container type, and they hold one column
        /// list per plugin type.
        /// </summary>
        InfraLibrary.ReturnCode SaveColumnsToDB(Dictionary<LogicFilterType, List<LogicData.ILogicListColumn>> _ColumnListDictionary, object _Key, LogicGridContainerType _containerType);
        InfraLibrary.ReturnCode RemoveAllColumnsSavedToDB(object _Key, InfraLibrary.CIPRemoteConstants.ColumnSavedOrigin _SavedOrigin, LogicGridContainerType _containerType);
        InfraLibrary.ReturnCodeGeneric<Dictionary<LogicFilterType, List<LogicData.ILogicListColumn>>> LoadOrganisation(object _Key, LogicGridContainerType _containerType);
        void RefreshIndex();
        int SelectedCursorID { get; }
        int OldestSelectedCursorID { get; }

        InfraLibrary.ReturnCodeGeneric<int> GetParentRowID(int _rowID);
        /// <summary>
        /// Translates a grid row ID into the element ID and element type behind it, each wrapped in
        /// a return code.
        /// </summary>
        InfraLibrary.ReturnCodeGeneric<int> GetElemIDFromRowID(int _rowID);
        InfraLibrary.ReturnCodeGeneric<LogicElementType> GetElemTypeFromRowID(int _rowID);
        /// <summary>
        /// Takes the first displayed row and a target row, and returns an int count of header rows
        /// between them.
        /// </summary>
        int NbHeadersOnScreenBeforeRow(int _FirstRowDisplayed, int _RowID);
        void AddUFColumns(LogicData.ILogicListColumn _listColumn);
        InfraLibrary.ReturnCodeGeneric<string> SetQuickTextSearch(string _value, LogicData.ILogicListColumn _columns, bool _needRefresh);
        InfraLibrary.ReturnCodeGeneric<InfraLibrary.TimeCode> SetQuickTCSearch(InfraLibrary.TimeCode _value);
        InfraLibrary.ReturnCodeGeneric<LogicFilter.ILogicToken> GetTokenByString(string _value, LogicData.ILogicColumn _column);
        InfraLibrary.ReturnCode RemoveOnPlugin(LogicFilterType _PluginGrid, InfraLibrary.CIPRemoteConstants.ColumnSavedOrigin _Origin, int _OriginID);
        InfraLibrary.ReturnCode SaveOnPlugin(LogicData.ILogicListColumn _ColumnList, LogicFilterType _PluginGrid, InfraLibrary.CIPRemoteConstants.ColumnSavedOrigin _Origin, int _OriginID);
        InfraLibrary.ReturnCodeGeneric<Boolean> LoadOnPlugin(LogicData.ILogicListColumn _ColumnList, LogicFilterType _PluginGrid, InfraLibrary.CIPRemoteConstants.ColumnSavedOrigin _Origin, int _OriginID, bool _Merge);
        /// <summary>
        /// Same as the overload above, plus _MakeVisibleIfNecessary.
        /// </summary>
        InfraLibrary.ReturnCodeGeneric<Boolean> LoadOnPlugin(LogicData.ILogicListColumn _ColumnList, LogicFilterType _PluginGrid, InfraLibrary.CIPRemoteConstants.ColumnSavedOrigin _Origin, int _OriginID, bool _Merge, bool _MakeVisibleIfNecessary);

        InfraLibrary.ReturnCodeGeneric<List<LogicData.ILogicKeyword>> GetElemKeywords(LogicElementType _type, int _id);

        /// <summary>
        /// Returns a check object, but no Execute overload in this interface takes
        /// ILogicSaveColumnOrganisationForIPBrowseCheck.
        /// </summary>
        InfraLibrary.ReturnCodeGeneric<ILogicSaveColumnOrganisationForIPBrowseCheck> CreateSaveColumnOrganisationForIPBrowseAction(Dictionary<LogicFilterType, List<LogicData.ILogicListColumn>> _columns, int _userId, List<LogicData.ILogicColumn> _shownFilters, LogicDataGridDisplayMode _displayMode);
        InfraLibrary.ReturnCodeGeneric<List<LogicData.ILogicSearchFilter>> GetSearchFilter(LogicFilterType _type, int _userID);

        InfraLibrary.ReturnCodeGeneric<Boolean> IsExistSearchFilterName(string _name, LogicFilterType _pluginType, int _userID);
        InfraLibrary.ReturnCodeGeneric<ILogicSaveCurrentFiltersCheck> CreateSaveCurrentFiltersAction(string _name, LogicData.ILogicListColumn _columnSearch);
        /// <summary>
        /// Each Execute overload is chosen by the type of the check object, so a check returned by
        /// a Create…Action call fixes which operation runs.
        /// </summary>
        InfraLibrary.ReturnCodeGeneric<ILogicSaveCurrentFiltersExecute> Execute(ILogicSaveCurrentFiltersCheck _checkParams);

        InfraLibrary.ReturnCodeGeneric<ILogicRenameCurrentFiltersCheck> CreateRenameCurrentFiltersAction(LogicData.ILogicSearchFilter _filter, string _newName);
        InfraLibrary.ReturnCodeGeneric<ILogicRenameCurrentFiltersExecute> Execute(ILogicRenameCurrentFiltersCheck _checkParams);

        InfraLibrary.ReturnCodeGeneric<ILogicDeleteCurrentFiltersCheck> CreateDeleteCurrentFiltersAction(List<LogicData.ILogicSearchFilter> _filter);
        InfraLibrary.ReturnCodeGeneric<ILogicDeleteCurrentFiltersExecute> Execute(ILogicDeleteCurrentFiltersCheck _checkParams);

        InfraLibrary.ReturnCodeGeneric<ILogicUpdateCurrentFiltersCheck> CreateUpdateCurrentFiltersActionAction(LogicData.ILogicSearchFilter _filter, LogicData.ILogicListColumn _columnSearch);
        InfraLibrary.ReturnCodeGeneric<ILogicUpdateCurrentFiltersExecute> Execute(ILogicUpdateCurrentFiltersCheck _checkParams);

        InfraLibrary.ReturnCodeGeneric<ILogicApplySavedFiltersCheck> CreateApplySavedFiltersAction(List<LogicData.ILogicSearchFilter> _searchFilter, LogicData.ILogicListColumn _columnList,  bool _MakeVisibleIfNecessary);
        InfraLibrary.ReturnCodeGeneric<ILogicApplySavedFiltersExecute> Execute(ILogicApplySavedFiltersCheck _checkParams);

        /// <summary>
        /// Publishing takes a list of users and a list of search filters, the same two lists that
        /// ILogicPublishCurrentFilterParams holds.
        /// </summary>
        InfraLibrary.ReturnCodeGeneric<ILogicPublishCurrentFilterCheck> CreatePublishCurrentFilterAction(List<LogicData.ILogicUser> _user,List<LogicData.ILogicSearchFilter> _searchFilter);
        InfraLibrary.ReturnCodeGeneric<ILogicPublishCurrentFilterExecute> Execute(ILogicPublishCurrentFilterCheck _checkParams);
        InfraLibrary.ReturnCodeGeneric<LogicFilter.ILogicToken> GetQuickTextSearchToken(string _value);
    }
}
