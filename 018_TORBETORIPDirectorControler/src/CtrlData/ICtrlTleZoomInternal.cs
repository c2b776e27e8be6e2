namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Windows.Forms;
	using System.Windows;
	using System.Xml.Serialization;
	using System.Resources;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Controler.CtrlTimeline;
	using TORBETOR.IPDirector.Controler.CtrlLogicAction;

	/// <summary>
	/// Internal face of ICtrlTleZoom: the public members plus the conversion to and from the logic object. Implemented by TleZoom (016).
	/// </summary>
	internal interface ICtrlTleZoomInternal : ICtrlTleZoom, ICtrlDataBaseInternal<TORBETOR.IPDirector.Logic.LogicData.ILogicTleZoom>
	{
	}
}
