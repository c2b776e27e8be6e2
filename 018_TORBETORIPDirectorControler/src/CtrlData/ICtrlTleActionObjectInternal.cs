namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using System;
	using System.Collections.Generic;
	using System.Drawing;

	/// <summary>
	/// Internal face of ICtrlTleActionObject: the public members plus the conversion to and from the logic object. Implemented by TleActionObject (016).
	/// </summary>
	internal interface ICtrlTleActionObjectInternal : ICtrlTleActionObject, ICtrlDataBaseInternal<TORBETOR.IPDirector.Logic.LogicData.ILogicTleActionObject>
	{
	}
}
