namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Linq;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Controler.CtrlTimeline;

	/// <summary>
	/// Internal face of ICtrlTleTransition: the public members plus the conversion to and from the logic object. Implemented by TleTransition (016).
	/// </summary>
	internal interface ICtrlTleTransitionInternal : ICtrlTleTransition, ICtrlDataBaseInternal<ILogicTleTransition>
	{
	}
}
