namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Linq;
	using TORBETOR.IPDirector.Controler.CtrlTimeline;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure;

	/// <summary>
	/// Internal face of ICtrlTleEffect: the public members plus the conversion to and from the logic object. Implemented by TleEffect (016).
	/// </summary>
	internal interface ICtrlTleEffectInternal : ICtrlTleEffect, ICtrlDataBaseInternal<ILogicTleEffect>
	{
	}
}
