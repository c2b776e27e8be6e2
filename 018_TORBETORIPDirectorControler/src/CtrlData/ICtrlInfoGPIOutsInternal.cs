namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Controler;

	/// <summary>
	/// Internal face of ICtrlInfoGPIOuts: the public members plus the conversion to and from the logic object. Implemented by InfoGPIOuts (016).
	/// </summary>
	internal interface ICtrlInfoGPIOutsInternal : ICtrlInfoGPIOuts, ICtrlDataBaseInternal<ICtrlInfoGPIOutsInternal, ILogicInfoGPIOuts>
	{
	}
}
