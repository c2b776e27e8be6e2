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
	}

	public enum OrderType : int {
		inc = 0,
		desc = 1,
	}

	[Flags]
	public enum eBinRulesFilter : byte {
		None = 0,
		Asset = 1,
		Playlist = 2,
		Timeline = 4,
	}
}
