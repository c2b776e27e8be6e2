namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlTleZoomLevel: the public members plus the conversion to and from the logic object. Implemented by TleZoomLevel (016).
	/// </summary>
	internal interface ICtrlTleZoomLevelInternal : ICtrlTleZoomLevel, ICtrlDataBaseInternal<ILogicTleZoomLevel>
	{
	}
}
