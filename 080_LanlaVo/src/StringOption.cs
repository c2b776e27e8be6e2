using System;

namespace LanlaVo
{
	// Token: 0x02000763 RID: 1891
	[Flags]
	public enum StringOption : uint
	{
		// Token: 0x04001A12 RID: 6674
		None = 0U,
		// Token: 0x04001A13 RID: 6675
		Wildcart = 1U,
		// Token: 0x04001A14 RID: 6676
		Equals = 2U,
		LIKE = Wildcart, EXACT = Equals, AT_THE_BEGINNING = 4U, AT_THE_END = 5U, BOTH = 6U, COMPLETE = 7U, ENTIRE_LENGTH = 8U, EXACT_DOOR = 9U,
		Forced = 10U, Prefix = 11U, STRING = 12U, Suffix = 13U
	}
}
