namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using System;
	using System.Windows.Media.Imaging;

	/// <summary>
	/// Internal face of ICtrlToolBarItem: the public members plus the conversion to and from the logic object. Implemented by ToolBarItem (016).
	/// </summary>
	internal interface ICtrlToolBarItemInternal : ICtrlToolBarItem, ICtrlDataBaseInternal<ICtrlToolBarItemInternal, ILogicToolBarItem>, IEquatable<ILogicToolBarItem>
	{
	}
}
