using System;

namespace LanlaVo
{
	// Token: 0x020002DE RID: 734
	[Flags]
	public enum AssetItemResumeStatus : uint
	{
		// Token: 0x040005F5 RID: 1525
		None = 0U,
		// Token: 0x040005F6 RID: 1526
		With = 1U,
		// Token: 0x040005F7 RID: 1527
		WithNo = 2U
	}
}
