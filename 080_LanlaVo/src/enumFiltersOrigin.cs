/*
 * Names the origin of a filter operation; it is the argument of IFilter.FiltersReset and of the
 * quick text search and clear methods.
 */
namespace LanlaVo
{
	// Token: 0x020002E0 RID: 736
	public enum enumFiltersOrigin
	{
		None,
		RefreshAVSP,
		QuickTextSearch,
		QuickTCSearch,
		CalculateWhere,
		SaveSearchFilter,
		TabSearchFilter,
		AutoJointure,
		Internal,
		OrderBy,
		Filter,
		IPEdit,
		QuickFilter,
		AdvancedFilters, Ancestry, Base, Basket, Date, FILTER_BASE, FILTER_QUICKCOMBOSEARCH_WHERE, FILTER_QUICKTCSEARCH_WHERE,
		FILTER_TYPE_FILTER_RIBBON, FILTER_TYPE_LEVEL_DATA, Favorite, FilterRequestCombo, FilterRequestSearchQuick, FixField, GRIDFilter,
		GROUP_SELECTION, INIT, INIT_NAVIGATION, LocalLogin, MainRequest, NavigationList, New, Optionnal, Order, PLUGIN_FROM_PROJECT,
		PLUGIN_OBLIGATOIRE, PLUGIN_WHERE_MEMBERS, Panel, Playlist, QUICKFILTERCOMBO, QUICKTIMECODE, SEARCH, SEARCH_TC, SQLMaster, Search, Sql, USER,
		/// <summary>
		/// QuickSearch and QuckSearch are aliases of QuickTextSearch (2), so all three compare
		/// equal.
		/// </summary>
		QuickSearch = QuickTextSearch, QuckSearch = QuickTextSearch
	}
}
