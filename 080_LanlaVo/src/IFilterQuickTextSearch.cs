namespace LanlaVo
{
	// Token: 0x020002E4 RID: 740
	public interface IFilterQuickTextSearch : IFilter
	{
		// Token: 0x0600248B RID: 9355
		void FilterQuickTextSearch(enumFiltersOrigin _Type, ListColumn _Columns, Token _Data);

		// Token: 0x0600248C RID: 9356
		void FilterQuickTextSearchClear(enumFiltersOrigin _Type);

		// Token: 0x0600248D RID: 9357
		ListColumn GetCurrentListColumn();
	}
}
