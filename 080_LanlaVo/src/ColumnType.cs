/*
 * Lists the kinds of value a column holds; the members after TimeLineID add more kinds, and the
 * spellings assigned with "=" are aliases sharing an earlier member's value.
 */
namespace LanlaVo
{
	// Token: 0x02000519 RID: 1305
	public enum ColumnType
	{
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
		TimeLineID,
		Alphanumeric, BINNUMBER, BinChannel, BoolYesNo, CLIPID, ClipID, Count, DateTime, DateTimeMilliSecond, File_TF, HistoricalColumn, Icon,
		KeyWordUsage, KeywordExtended, LOTNUMBER, List, LongList, MosUsName, PlaylistIDLSM, SOMChain, SimpleLongList, Time, TimelineIDLSM, USERFIELD,
		/// <summary>
		/// ALL and String both equal Text (0); KEYWORD, Keyword and KeyWord all equal Keywork (7).
		/// </summary>
		VirtualColumn, VirtualSearchColumn, ALL = Text, KEYWORD = Keywork, Keyword = Keywork, KeyWord = Keywork, String = Text, TIMECODE = Timecode,
		PLAYLISTID = PlaylistID, TIMELINEID = TimeLineID, PARTIC = Participant, NUMBER = Number, Numeric = Number
	}
}
