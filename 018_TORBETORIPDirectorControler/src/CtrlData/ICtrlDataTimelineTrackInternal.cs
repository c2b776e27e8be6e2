namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlDataTimelineTrack: the public members plus the conversion to and from the logic object. Implemented by DataTimelineTrack (016).
	/// </summary>
	internal interface ICtrlDataTimelineTrackInternal : ICtrlDataTimelineTrack, ICtrlDataBaseInternal<Logic.LogicData.ILogicDataTimelineTrack>
	{
	}
}
