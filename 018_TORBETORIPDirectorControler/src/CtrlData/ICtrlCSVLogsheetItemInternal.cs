namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlCSVLogsheetItem. Implemented by CSVLogsheetItem (016).
	/// </summary>
	internal interface ICtrlCSVLogsheetItemInternal : ICtrlCSVLogsheetItem, ICtrlCSVTreeItemInternal, ICtrlCSVColumnInternal
	{
	}
}
