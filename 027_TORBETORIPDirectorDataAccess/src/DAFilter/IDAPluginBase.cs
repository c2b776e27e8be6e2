/*
 * Declares what a filter plugin exposes: query settings (group, result limit, offline, bin, mode,
 * thesaurus), a read-only SQLWhere list next to CalculateWhere, which takes a Hashtable, and
 * column catalogues. It also exposes index rows with their sons and grid data, checks on
 * selections of IDs, and quick text and timecode filters that each have a clear call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    /// <summary>
    /// It has no access modifier, so the interface is internal to its assembly.
    /// </summary>
    interface IDAPluginBase
    {
        #region Properties
        /// <summary>
        /// IDGroup has no setter, unlike the limit, offline, mode, thesaurus and bin settings, so
        /// callers cannot change it through this interface.
        /// </summary>
        int IDGroup { get; }
        int LimitResultCount { get; set; }
        bool ShowOffline { get; set; }

        CIPRemoteConstants.Mode ShowMode { get; set; }

        bool IsFTSRequest { get; }
        IDAFilterRequest FilterRequest { get; }
        bool UseThesaurus { get; set; }
        bool IsBin {get ;set;}
        #endregion Properties
        #region Methods

        /// <summary>
        /// Getter only, so callers read the list object but cannot replace it through this
        /// interface.
        /// </summary>
        IDAFilterStringList SQLWhere { get; }

        // Where the clause are generated
        void CalculateWhere(Hashtable _datas);

        // Get lists of
        IDAListType<IDAListColumn> GetListAvailableColumn();
        IDAListType<IDAListColumn> GetListStaticColumn();
        List<IDAColumn> GetUFColumns();
        IDAListColumn GetAllUserFieldColumns();
        IDAListColumn GetUserFieldColumns(Dictionary<DAElementType, List<int>> _columnRequest);

        // Get Index Informations
        List<IDAManagedDataIndexGridElement> GetIndexData(IDAColumn _currentOrderColumn, IDAListColumn _currentSearchListColumn);

        // Get Son's element from a father one
        List<IDAManagedDataIndexGridElement> GetSon(IDAListType<IDAListColumn> _listColumn, IDAManagedDataIndexGridElement _element);
        /// <summary>
        /// This is the two-argument GetSon with an extra flag; the value the shorter overload uses
        /// for it is left to implementations.
        /// </summary>
        List<IDAManagedDataIndexGridElement> GetSon(IDAListType<IDAListColumn> _listColumn, IDAManagedDataIndexGridElement _element, bool _ForceRetreiveResult);

        // Get Values
        IDAGridManagedData GetDatas(IDAListType<IDAListColumn> _listColumn, IDAManagedDataIndexGridElement _indexElement);

        // Mutiple Get Values
        List<IDAGridManagedData> GetDatas(IDAListType<IDAListColumn> _listColumn, List<IDAManagedDataIndexGridElement> index);

        // UC Clip Bar

        // - Verifie if Element can be display
        bool WCanBeDisplayed(DAElementType _type, IDAColumn _currentOrderColumn, IDAListColumn _currentSearchListColumn, Int32 _id);


        bool IsAFilterIsActive();
        /// <summary>
        /// These three take an element type and a list of IDs and answer for that selection.
        /// </summary>
        List<int> GetSelectedClipsWithoutTrain(DAElementType _type, List<int> _listID);
        bool IsSelectionNotContainsOffline(DAElementType _type, List<int> _listID);
        bool IsOneOfflineFromSelected(DAElementType _type, List<int> _listID);

        int GetPositionNewElem(IDAManagedDataIndexGridElement _element);
        bool IsContainsFilter(DAFiltersOrigin _filterOrigin);

        DADetectFormatType GetQuickTextSearchFormatType();

        /// <summary>
        /// Each quick search has its own clear call, so the text and timecode filters are set and
        /// removed separately.
        /// </summary>
        void FilterQuickTextSearch(IDAToken _Data, IDAListColumn _currentSearchListColumn);
        void FilterQuickTextSearchClear();
        void FilterQuickTCSearch(TimeCode _TC);
        void FilterQuickTCSearchClear();

        #endregion
    }
}
