namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlVtrEntryConfig: the public members plus the conversion to and from the logic object. Implemented by VtrEntryConfig (016).
	/// </summary>
	internal interface ICtrlVtrEntryConfigInternal : ICtrlVtrEntryConfig, ICtrlDataBaseInternal<ICtrlVtrEntryConfigInternal, ILogicVtrEntryConfig>, IEquatable<ILogicVtrEntryConfig>
	{
	}
}
