namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic.LogicTimeline;

	/// <summary>
	/// Internal face of ICtrlDataTimelineReplaceTag: the public members plus the conversion to and from the logic object. Implemented by DataTimelineReplaceTag (016).
	/// </summary>
	internal interface ICtrlDataTimelineReplaceTagInternal : ICtrlDataTimelineReplaceTag, ICtrlDataBaseInternal<ILogicDataTimelineReplaceTag>
	{
	}
}
