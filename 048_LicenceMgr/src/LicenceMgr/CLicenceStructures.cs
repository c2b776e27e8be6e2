namespace LicenceMgr
{
	/// <summary>
	/// Options of the licence key that the clip manager asks for (074 makeClipWithForm). They are not
	/// among the modules that CLicenceMgr reads from the key, so IsOptionValid refuses them.
	/// </summary>
	public enum EOptionTypes
	{
		VDCP,
		ADI
	}

	/// <summary>
	/// Export options of the licence key that the clip manager's makeClip asks for (074); like
	/// EOptionTypes they are not among the modules that CLicenceMgr reads, so IsOptionValid refuses them.
	/// </summary>
	public enum LicenceExportOptions
	{
		eClipSelector,
		eClipSelectorSimple
	}
}

namespace LicenceMgr.CLicenceStructures
{
	/// <summary>
	/// Module codes as the player controler names them (compared with CLicenceOption.Code).
	/// </summary>
	public enum LicenceCode
	{
		LicencePlaylist = CLicenceMgr.PRODUCTION_PLAYLIST
	}
}
