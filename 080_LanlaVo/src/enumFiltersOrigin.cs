namespace LanlaVo
{
	// Token: 0x020002E0 RID: 736
	public enum enumFiltersOrigin
	{
		/// <summary>
		/// None is zero and the default; add new origins only at the end.
		/// </summary>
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
		QuickFilter
	}
}
