namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Threading;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlDCTake: the public members plus the conversion to and from the logic object. Implemented by DCTake (016).
	/// </summary>
	internal interface ICtrlDCTakeInternal : ICtrlDCTake, ICtrlDataBaseInternal<ILogicDCTake>
	{
	}
}
