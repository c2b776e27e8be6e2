namespace LanlaVo
{
	// Token: 0x02000685 RID: 1669
	public interface IUserControlFilterWithSisterBase
	{
		// Token: 0x1700110E RID: 4366
		// (get) Token: 0x06003AA4 RID: 15012
		// (set) Token: 0x06003AA5 RID: 15013
		FilterData FilterDataSister { get; set; }
	}
}
