namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlToolBar: the public members plus the conversion to and from the logic object. Implemented by ToolBar (016).
	/// </summary>
	internal interface ICtrlToolBarInternal : ICtrlToolBar, ICtrlDataBaseInternal<ICtrlToolBarInternal, ILogicToolBar>, IEquatable<ILogicToolBar>
	{
	}
}
