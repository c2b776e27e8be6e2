namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
	using TORBETOR.IPDirector.Controler.CtrlFilters;
	using TORBETOR.IPDirector.Controler.CtrlFilter;

	/// <summary>
	/// Internal face of ICtrlSendToStatusRow. Implemented by SendToStatusRow (016).
	/// </summary>
	internal interface ICtrlSendToStatusRowInternal : ICtrlSendToStatusRow
	{
	}
}
