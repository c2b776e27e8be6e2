namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlConnection: the public members plus the conversion to and from the logic object. Implemented by Connection (016).
	/// </summary>
	internal interface ICtrlConnectionInternal : ICtrlConnection, ICtrlDataBaseInternal<ICtrlConnectionInternal, ILogicConnection>, IEquatable<ILogicConnection>
	{
	}
}
