namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
	using TORBETOR.IPDirector.Logic;

	/// <summary>
	/// Internal face of ICtrlRoutageConfig: the public members plus the conversion to and from the logic object. Implemented by RoutageConfig (016).
	/// </summary>
	internal interface ICtrlRoutageConfigInternal : ICtrlRoutageConfig, ICtrlDataBaseInternal<ICtrlRoutageConfigInternal, ILogicRoutageConfig>, IEquatable<ILogicRoutageConfig>
	{
	}
}
