namespace LanlaVo
{
	// Token: 0x02000678 RID: 1656
	public enum DetectFormatMode
	{
		// Token: 0x04001424 RID: 5156
		French,
		// Token: 0x04001425 RID: 5157
		English,
		France = French,
		USA = English,
		QuickTextSearch
	}
}
