namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure;

	/// <summary>
	/// Internal face of ICtrlTleTagSelection: the public members plus the conversion to and from the logic object. Implemented by TleTagSelection (016).
	/// </summary>
	internal interface ICtrlTleTagSelectionInternal : ICtrlTleTagSelection, ICtrlDataBaseInternal<ILogicTleTagSelection>
	{
	}
}
