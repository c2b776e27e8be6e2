namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Controler;
	using TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlVTRControllerInfos: the public members plus the conversion to and from the logic object. Implemented by VTRControllerInfos (016).
	/// </summary>
	internal interface ICtrlVTRControllerInfosInternal : ICtrlVTRControllerInfos, ICtrlDataBaseInternal<ILogicVTRControllerInfos>
	{
	}
}
