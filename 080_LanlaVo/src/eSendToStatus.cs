using System;

namespace LanlaVo
{
	// Token: 0x020002E3 RID: 739
	[Flags]
	public enum eSendToStatus : uint
	{
		// Token: 0x0400061C RID: 1564
		None = 0U,
		// Token: 0x0400061D RID: 1565
		Not_Sent = 1U,
		// Token: 0x0400061E RID: 1566
		In_Progress = 2U,
		// Token: 0x0400061F RID: 1567
		Failled = 4U,
		// Token: 0x04000620 RID: 1568
		Succeed = 8U
	}
}
