namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Linq;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
	using TORBETOR.IPDirector.Logic;

	/// <summary>
	/// Internal face of ICtrlIPSchedulerConfig: the public members plus the conversion to and from the logic object. Implemented by IPSchedulerConfig (016).
	/// </summary>
	internal interface ICtrlIPSchedulerConfigInternal : ICtrlIPSchedulerConfig, ICtrlDataBaseInternal<ICtrlIPSchedulerConfigInternal, ILogicIPSchedulerConfig>, IEquatable<ILogicIPSchedulerConfig>
	{
	}
}
