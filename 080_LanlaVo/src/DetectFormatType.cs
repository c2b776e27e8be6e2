using System;

namespace LanlaVo
{
	// Token: 0x02000677 RID: 1655
	[Flags]
	public enum DetectFormatType : uint
	{
		/// <summary>
		/// Each member is a separate bit, so several detected formats combine by OR.
		/// </summary>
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
		AssetItemResume = 1024U
	}
}
