namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Controler.CtrlData;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlIpAPIConfig: the public members plus the conversion to and from the logic object. Implemented by IpAPIConfig (016).
	/// </summary>
	internal interface ICtrlIpAPIConfigInternal : ICtrlIpAPIConfig, ICtrlDataBaseInternal<ICtrlIpAPIConfigInternal, ILogicIpAPIConfig>, IEquatable<ILogicIpAPIConfig>
	{
	}
}
