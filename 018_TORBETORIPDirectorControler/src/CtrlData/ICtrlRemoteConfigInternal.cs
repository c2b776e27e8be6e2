namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Linq;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
	using TORBETOR.IPDirector.Logic;

	/// <summary>
	/// Internal face of ICtrlRemoteConfig: the public members plus the conversion to and from the logic object. Implemented by RemoteConfig (016).
	/// </summary>
	internal interface ICtrlRemoteConfigInternal : ICtrlRemoteConfig, ICtrlDataBaseInternal<ICtrlRemoteConfigInternal, ILogicRemoteConfig>, IEquatable<ILogicRemoteConfig>
	{
	}
}
