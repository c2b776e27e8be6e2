namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Linq;
	using System.Net.Sockets;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicRemoteInstaller;
	using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using System.Collections.Generic;
	using System.Xml.Serialization;

	/// <summary>
	/// Internal face of ICtrlRemoteClient: the public members plus the conversion to and from the logic object. Implemented by RemoteClient (016).
	/// </summary>
	internal interface ICtrlRemoteClientInternal : ICtrlRemoteClient, ICtrlDataBaseInternal<ICtrlRemoteClientInternal, ILogicRemoteClient>, IEquatable<ILogicRemoteClient>
	{
	}
}
