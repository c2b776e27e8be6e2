using System;

namespace IpdDataObject {
	/// <summary>
	/// This is a flag set, so statuses combine bitwise, for example Started | Initialized = 3.
	/// </summary>
	[Serializable]
	[Flags]
	public enum Cdm2EncStatus : byte {
		None = 0,
		Started = 1,
		Initialized = 2,
		Abort = 4,
		Dummy = 8,
		ES_UNKNOWN = 9,
		REC = 10,
		// the names other parts use for the values above
		ABORT = Abort,
		DUMMY = Dummy,
	}

	[Serializable]
	public enum Cdm2FrameMode : int {
		OneField = 0,
		TwoField = 1,
		// names Cdm2AvhStatus reads them by
		FRAME = OneField,
		INTERLACED = TwoField,
	}

	[Serializable]
	public enum Cdm2HorizontalFilter : int {
		Half = 0,
		Full = 1,
		NoFilter = Half,
		AnalogFilter = Full,
	}

	/// <summary>
	/// This is a flag set, for example Started | TargetFileSent = 3.
	/// </summary>
	[Serializable]
	[Flags]
	public enum Cdm2SrvStatus : byte {
		None = 0,
		Started = 1,
		TargetFileSent = 2,
		BUSY = 3,
		SS_UNKNOWN = 4,
		// the names other parts use for the values above
		NONE = None,
	}

	/// <summary>
	/// Bits of the capture card's status byte (Cdm2AvhStatus).
	/// </summary>
	[Flags]
	public enum Cdm2AvhStatusFlag : byte {
		Initialized = 0x01,
		Started = 0x02,
		VideoFormatSDI = 0x04,
		FrameModeI = 0x08,
		HorFilter3645 = 0x10,
		SendPreviewImg = 0x20,
		VideoPresent = 0x40,
	}

	[Serializable]
	public enum Cdm2VideoFormat : int {
		Pal = 0,
		Ntsc = 1,
		None = 2,
		PAL25 = Pal,
	}

	/// <summary>
	/// The numeric values do not follow declaration order: XT is 1, IPCLIENT is 2, XT_TYPE2 is 3.
	/// </summary>
	[Serializable]
	public enum CodageStyle : int {
		IPCLIENT = 2,
		XT = 1,
		XT_TYPE2 = 3,
		// The names 008's IpClient* (SynchroDB) commands and notifies use for the IpClient style
		FrameC = IPCLIENT, CodageAscii = IPCLIENT, BONE = IPCLIENT, XML = IPCLIENT, userId_flag_POSITION = IPCLIENT,
		CODAGE_ASCII = IPCLIENT, CODAGE_BINARY = IPCLIENT, CODAGE_FOR_SAVE_DB = IPCLIENT, BUILDING = IPCLIENT, vSPECIAL = IPCLIENT,
		// and the names its Multicam* (XT server) commands and notifies use for the XT style
		StreamReadable = XT, VARIABLE = XT, ALL = XT, EN_BIG_ENDIAN = XT, cStyleV2 = XT, cStyleV3 = XT, TOUT = XT,
		CodageReturn = XT, StyleUInt32 = XT, UNALIGNED_SERIALIZATION = XT, ABORT_AFTER_UNALIGNED_SERIALIZATION = XT,
	}

	public enum OrderType : int {
		inc = 0,
		desc = 1,
            ASC = inc, Asc = inc, Ascending = inc, Dec = desc,
        }

	[Flags]
	public enum eBinRulesFilter : byte {
		None = 0,
		Asset = 1,
		Playlist = 2,
		Timeline = 4,
		DONE = 5,
		FILTER = 6,
		FILTER2 = 7,
		FILTER3 = 8,
		PENDING = 9,
		eClipFilter = 10,
		eNoFilter = 11,
		ePlFilter = 12,
		// the names other parts use for the values above
		ASSET_FILTER = Asset,
		NONE = None, NONE_FILTER = None,
		PLAYLIST_FILTER = Playlist,
		TIMELINE_FILTER = Timeline, eTimelineFilter = Timeline,
	}
}
