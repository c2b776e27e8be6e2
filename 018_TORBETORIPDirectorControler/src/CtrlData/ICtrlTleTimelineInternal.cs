namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Controler.CtrlTimeline;

	/// <summary>
	/// Internal face of ICtrlTleTimeline: the public members plus the conversion to and from the logic object. Implemented by TleTimeline (016).
	/// </summary>
	internal interface ICtrlTleTimelineInternal : ICtrlTleTimeline, ICtrlDataBaseInternal<ILogicTleTimeline>
	{
	}
}
