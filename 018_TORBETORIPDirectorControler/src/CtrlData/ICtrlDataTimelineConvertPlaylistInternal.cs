namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic.LogicUserManager;
	using TORBETOR.IPDirector.Logic.LogicTimeline;
	using TORBETOR.IPDirector.Logic.LogicErrorServer;
	using System.Collections.Generic;

	/// <summary>
	/// Internal face of ICtrlDataTimelineConvertPlaylist: the public members plus the conversion to and from the logic object. Implemented by DataTimelineConvertPlaylist (016).
	/// </summary>
	internal interface ICtrlDataTimelineConvertPlaylistInternal : ICtrlDataTimelineConvertPlaylist, ICtrlDataBaseInternal<ILogicDataTimelineConvertPlaylist>
	{
	}
}
