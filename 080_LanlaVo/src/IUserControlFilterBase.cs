using System.Collections.Generic;

namespace LanlaVo
{
	// Token: 0x0200067D RID: 1661
	public interface IUserControlFilterBase
	{
		// Token: 0x170010F3 RID: 4339
		// (get) Token: 0x06003A5D RID: 14941
		// (set) Token: 0x06003A5E RID: 14942
		FilterData FilterData { get; set; }

		// Token: 0x170010F4 RID: 4340
		// (get) Token: 0x06003A5F RID: 14943
		// (set) Token: 0x06003A60 RID: 14944
		List<ChoiceValue> ChoiceValues { get; set; }
	}
}
