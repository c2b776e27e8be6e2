namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlVtrStatus: the public members plus the conversion to and from the logic
	/// object. VtrStatus (016) implements it through ICtrlVtrStatusPrivate.
	/// </summary>
	internal interface ICtrlVtrStatusInternal : ICtrlVtrStatus, ICtrlDataBaseInternal<ILogicVtrStatus>
	{
	}
}
