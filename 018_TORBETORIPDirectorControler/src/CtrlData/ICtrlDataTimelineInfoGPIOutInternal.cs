namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using System;

	/// <summary>
	/// Internal face of ICtrlDataTimelineInfoGPIOut: the public members plus the conversion to and from the logic object. Implemented by DataTimelineInfoGPIOut (016).
	/// </summary>
	internal interface ICtrlDataTimelineInfoGPIOutInternal : ICtrlDataTimelineInfoGPIOut, ICtrlDataBaseInternal<ILogicDataTimelineInfoGPIOut>
	{
	}
}
