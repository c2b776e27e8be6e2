namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic;

	/// <summary>
	/// Internal face of ICtrlSetButtonParams: the public members plus the conversion to and from the logic object. Implemented by SetButtonParams (016).
	/// </summary>
	internal interface ICtrlSetButtonParamsInternal : ICtrlSetButtonParams, ICtrlDataBaseInternal<ILogicSetButtonParams>
	{
	}
}
