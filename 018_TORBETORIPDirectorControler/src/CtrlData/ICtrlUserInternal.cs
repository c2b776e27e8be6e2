namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using LogicData = TORBETOR.IPDirector.Logic.LogicData;
	using System;
	using System.Collections.Generic;
	using IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlUser: the public members plus the conversion to and from the logic object. Implemented by User (016).
	/// </summary>
	internal interface ICtrlUserInternal : ICtrlUser, ICtrlDataBaseInternal<ICtrlUserInternal, LogicData.ILogicUser>, IEquatable<LogicData.ILogicUser>
	{
	}
}
