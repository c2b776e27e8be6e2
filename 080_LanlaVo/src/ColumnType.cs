namespace LanlaVo
{
	// Token: 0x02000519 RID: 1305
	public enum ColumnType
	{
		/// <summary>
		/// Values are implicit from zero; inserting a member renumbers every later one.
		/// </summary>
		Text,
		Date,
		Combobox,
		Number,
		Timecode,
		TimecodeDate,
		Duration,
		Keywork,
		LsmID,
		PlaylistID,
		None,
		Participant,
		Status,
		AssetItem,
		TimeLineID
	}
}
