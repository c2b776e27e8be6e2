namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
	using TORBETOR.IPDirector.Controler.CtrlData;

	/// <summary>
	/// Internal face of ICtrlIPDirectorConfig: the public members plus the conversion to and from the logic object. Implemented by IPDirectorConfig (016).
	/// </summary>
	internal interface ICtrlIPDirectorConfigInternal : ICtrlIPDirectorConfig, ICtrlDataBaseInternal<ICtrlIPDirectorConfigInternal, ILogicIPDirectorConfig>, IEquatable<ILogicIPDirectorConfig>
	{
	}
}
