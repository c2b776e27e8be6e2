namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlVtrEngineConfig: the public members plus the conversion to and from the logic object. Implemented by VtrEngineConfig (016).
	/// </summary>
	internal interface ICtrlVtrEngineConfigInternal : ICtrlVtrEngineConfig, ICtrlDataBaseInternal<ICtrlVtrEngineConfigInternal, ILogicVtrEngineConfig>, IEquatable<ILogicVtrEngineConfig>
	{
	}
}
