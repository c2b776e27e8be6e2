namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Controler.CtrlData;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlCSVTreeItem: the public members plus the conversion to and from the logic object. Implemented by CSVTreeItem (016).
	/// </summary>
	internal interface ICtrlCSVTreeItemInternal : ICtrlCSVTreeItem, ICtrlDataBaseInternal<ICtrlCSVTreeItem, ILogicCSVTreeItem>, IEquatable<ILogicCSVTreeItem>
	{
	}
}
