using System;
using RenlaNix;

namespace LanlaVo
{
	// Token: 0x02000735 RID: 1845
	public interface IListType
	{
		// Token: 0x1700118B RID: 4491
		// (get) Token: 0x06003C9B RID: 15515
		int Level { get; }

		// Token: 0x1700118C RID: 4492
		// (get) Token: 0x06003C9C RID: 15516
		CIPRemoteConstants.GridElementType Type { get; }
	}
}
