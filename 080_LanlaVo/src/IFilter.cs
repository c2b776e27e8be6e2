namespace LanlaVo
{
	// Token: 0x020002E2 RID: 738
	public interface IFilter
	{
		// Token: 0x06002465 RID: 9317
		void FiltersReset(enumFiltersOrigin _Origin);

		// Token: 0x06002466 RID: 9318
		void FiltersReset();
	}
}
