namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic.LogicUserManager;
	using TORBETOR.IPDirector.Logic.LogicTimeline;
	using TORBETOR.IPDirector.Logic.LogicErrorServer;
	using TORBETOR.IPDirector.Controler.CtrlUserManager;

	/// <summary>
	/// Internal face of ICtrlUserShortcutCommand: the public members plus the conversion to and from the logic object. Implemented by UserShortcutCommand (016).
	/// </summary>
	internal interface ICtrlUserShortcutCommandInternal : ICtrlUserShortcutCommand, ICtrlDataBaseInternal<ICtrlUserShortcutCommandInternal, ILogicUserShortcutCommand>, IEquatable<ILogicUserShortcutCommand>
	{
	}
}
