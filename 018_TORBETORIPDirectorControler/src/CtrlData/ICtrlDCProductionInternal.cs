namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Linq;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlDCProduction: the public members plus the conversion to and from the logic object. Implemented by DCProduction (016).
	/// </summary>
	internal interface ICtrlDCProductionInternal : ICtrlDCProduction, ICtrlDataBaseInternal<ICtrlDCProductionInternal, ILogicDCProduction>, IEquatable<ILogicDCProduction>
	{
	}
}
