namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Controler.CtrlTimeline;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlTleConfig: the public members plus the conversion to and from the logic object. Implemented by TleConfig (016).
	/// </summary>
	internal interface ICtrlTleConfigInternal : ICtrlTleConfig, ICtrlDataBaseInternal<ILogicTleConfig>
	{
	}
}
