namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic.LogicTimeline;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlDataTimelineTag: the public members plus the conversion to and from the logic object. Implemented by DataTimelineTag (016).
	/// </summary>
	internal interface ICtrlDataTimelineTagInternal : ICtrlDataTimelineTag, ICtrlDataBaseInternal<ILogicDataTimelineTag>
	{
	}
}
