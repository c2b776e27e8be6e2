namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Controler.CtrlUserManager;

	/// <summary>
	/// Internal face of ICtrlApplicationShortcuts: the public members plus the conversion to and from the logic object. Implemented by ApplicationShortcuts (016).
	/// </summary>
	internal interface ICtrlApplicationShortcutsInternal : ICtrlApplicationShortcuts, ICtrlDataBaseInternal<ICtrlApplicationShortcutsInternal, ILogicApplicationShortcuts>, IEquatable<ILogicApplicationShortcuts>
	{
	}
}
