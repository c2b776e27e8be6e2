using System;

namespace LanlaVo
{
	// Token: 0x020002E5 RID: 741
	[Flags]
	public enum TokenOperator : uint
	{
		// Token: 0x04000610 RID: 1552
		None = 0U,
		// Token: 0x04000611 RID: 1553
		And = 1U,
		// Token: 0x04000612 RID: 1554
		Or = 2U,
		// Token: 0x04000613 RID: 1555
		From = 4U,
		// Token: 0x04000614 RID: 1556
		To = 8U,
		// Token: 0x04000615 RID: 1557
		Not = 16U,
		// Token: 0x04000616 RID: 1558
		Smaller = 32U,
		// Token: 0x04000617 RID: 1559
		SmallerEqual = 64U,
		// Token: 0x04000618 RID: 1560
		Largest = 128U,
		// Token: 0x04000619 RID: 1561
		LargestEqual = 256U,
		Default = And | Or | Not,
		AND = And, OR = Or, NA = None, TOKEN_OPERATOR_AND = And, TOKEN_OPERATOR_OR = Or
	}
}
