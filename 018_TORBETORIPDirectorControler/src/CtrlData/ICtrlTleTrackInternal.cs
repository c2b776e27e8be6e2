namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic.LogicTimeline;
	using TORBETOR.IPDirector.Logic.LogicUserManager;
	using TORBETOR.IPDirector.Logic.LogicErrorServer;
	using TORBETOR.IPDirector.Controler.CtrlTimeline;

	/// <summary>
	/// Internal face of ICtrlTleTrack: the public members plus the conversion to and from the logic object. Implemented by TleTrack (016).
	/// </summary>
	internal interface ICtrlTleTrackInternal : ICtrlTleTrack, ICtrlDataBaseInternal<ILogicTleTrack>
	{
	}
}
