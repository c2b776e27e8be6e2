namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlTargetHistoryJob: the public members plus the conversion to and from the logic object. Implemented by TargetHistoryJob (016).
	/// </summary>
	internal interface ICtrlTargetHistoryJobInternal : ICtrlTargetHistoryJob, ICtrlDataBaseInternal<ICtrlTargetHistoryJobInternal, ILogicTargetHistoryJob>, IEquatable<ILogicTargetHistoryJob>
	{
	}
}
