namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlSynchroDBConfig: the public members plus the conversion to and from the logic object. Implemented by SynchroDBConfig (016).
	/// </summary>
	internal interface ICtrlSynchroDBConfigInternal : ICtrlSynchroDBConfig, ICtrlDataBaseInternal<ICtrlSynchroDBConfigInternal, ILogicSynchroDBConfig>, IEquatable<ILogicSynchroDBConfig>
	{
	}
}
