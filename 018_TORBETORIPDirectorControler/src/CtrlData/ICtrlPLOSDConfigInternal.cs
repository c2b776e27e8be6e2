namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlPLOSDConfig: the public members plus the conversion to and from the logic object. Implemented by PLOSDConfig (016).
	/// </summary>
	internal interface ICtrlPLOSDConfigInternal : ICtrlPLOSDConfig, ICtrlDataBaseInternal<ICtrlPLOSDConfigInternal, ILogicPLOSDConfig>
	{
	}
}
