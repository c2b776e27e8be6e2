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
	}

	[Serializable]
	public enum Cdm2HorizontalFilter : int {
		Half = 0,
		Full = 1,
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

	[Serializable]
	public enum Cdm2VideoFormat : int {
		Pal = 0,
		Ntsc = 1,
		None = 2,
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
