namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Controler.CtrlUserManager;

	/// <summary>
	/// Internal face of ICtrlUserShortcuts: the public members plus the conversion to and from the logic object. Implemented by UserShortcuts (016).
	/// </summary>
	internal interface ICtrlUserShortcutsInternal : ICtrlUserShortcuts, ICtrlDataBaseInternal<ICtrlUserShortcutsInternal, ILogicUserShortcuts>, IEquatable<ILogicUserShortcuts>
	{
	}
}
