namespace LanlaVo
{
	// Token: 0x02000676 RID: 1654
	public enum ChoiceValueDisplay
	{
		// Token: 0x0400141C RID: 5148
		Text,
		// Token: 0x0400141D RID: 5149
		Icon,
		// Token: 0x0400141E RID: 5150
		IconAndText
	}
}
