namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Controler.CtrlData;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlIPDriveConfig: the public members plus the conversion to and from the logic object. Implemented by IPDriveConfig (016).
	/// </summary>
	internal interface ICtrlIPDriveConfigInternal : ICtrlIPDriveConfig, ICtrlDataBaseInternal<ICtrlIPDriveConfigInternal, ILogicIPDriveConfig>, IEquatable<ILogicIPDriveConfig>
	{
	}
}
