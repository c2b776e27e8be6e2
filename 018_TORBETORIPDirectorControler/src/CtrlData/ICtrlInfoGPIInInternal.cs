namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic.LogicUserManager;
	using TORBETOR.IPDirector.Logic.LogicTimeline;
	using TORBETOR.IPDirector.Logic.LogicErrorServer;

	/// <summary>
	/// Internal face of ICtrlInfoGPIIn: the public members plus the conversion to and from the logic object. Implemented by InfoGPIIn (016).
	/// </summary>
	internal interface ICtrlInfoGPIInInternal : ICtrlInfoGPIIn, ICtrlDataBaseInternal<ICtrlInfoGPIInInternal, ILogicInfoGPIIn>
	{
	}
}
