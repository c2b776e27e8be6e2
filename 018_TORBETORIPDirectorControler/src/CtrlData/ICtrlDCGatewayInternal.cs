namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlDCGateway: the public members plus the conversion to and from the logic object. Implemented by DCGateway (016).
	/// </summary>
	internal interface ICtrlDCGatewayInternal : ICtrlDCGateway, ICtrlDataBaseInternal<ILogicDCGateway>, IEquatable<ILogicDCGateway>
	{
	}
}
