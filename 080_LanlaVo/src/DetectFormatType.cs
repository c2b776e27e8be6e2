/*
 * Flags for the kinds of token that format detection can recognise; Operator through
 * AssetItemResume are single bits that can be combined.
 */
using System;

namespace LanlaVo
{
	// Token: 0x02000677 RID: 1655
	[Flags]
	public enum DetectFormatType : uint
	{
		None = 0U,
		Operator = 1U,
		ClipLsmID = 2U,
		PlaylistLsmID = 4U,
		Timecode = 8U,
		Date = 16U,
		KeyworkID = 32U,
		Combo = 64U,
		DictionaryNodeID = 128U,
		SendToStatus = 256U,
		Number = 512U,
		AssetItemResume = 1024U,
		OPERATOR = Operator,
		/// <summary>
		/// QuickTextSearch equals None (0), so HasFlag(QuickTextSearch) is true for every value.
		/// </summary>
		QuickTextSearch = None,
		/// <summary>
		/// 2047 is the OR of the eleven bits from Operator (1) to AssetItemResume (1024).
		/// </summary>
		All = 2047U,
		TIMECODE = Timecode, TimeCode = Timecode, TC = Timecode, DATE = Date, Keyword = KeyworkID, KEYWORD = KeyworkID, LogicalOperator = Operator,
		/// <summary>
		/// Values from 2049 up are bit 2048 plus low bits; for example, DETECT_KEYWORD (2050) =
		/// 2048 + 2, so it also carries the ClipLsmID bit.
		/// </summary>
		DETECT_CLIPID = ClipLsmID, DETECT_DICO = 2049U, DETECT_KEYWORD = 2050U, DETECT_NUMBER = Number, DETECT_NUMEROLOT = 2052U, DETECT_OPERATOR = Operator,
		DETECT_PLAYLIST = PlaylistLsmID, DETECT_TIMECODE = Timecode, DetectForeignKey = 2056U, DetectPrimaryKey = 2057U, ENUM = 2058U, EXTKEYWORD = 2059U,
		EXTKEYWORDTREE = 2060U, FORMAT_KEYWORD = 2061U, FORMAT_OPERATOR = 2062U, FORMAT_VALUE = 2063U, ID = 2064U, IDKey = 2065U, INT = 2066U,
		KeywordTreeElem = 2067U, LIST = 2068U, SPLITTER = 2069U, SQL_KEYWORD = 2070U, STRING = 2071U, TERM_KEYWORD_TREE = 2072U,
		TERM_KEYWORD_VALUE = 2073U, TEXT = 2074U, Time = 2075U
	}
}
