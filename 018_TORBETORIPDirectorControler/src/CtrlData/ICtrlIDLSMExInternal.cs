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
	/// Internal face of ICtrlIDLSMEx. Implemented by IDLSMEx (016).
	/// </summary>
	internal interface ICtrlIDLSMExInternal : ICtrlIDLSMEx, ICtrlDataBaseInternal<ILogicIDLSMEx>
	{
	}
}
