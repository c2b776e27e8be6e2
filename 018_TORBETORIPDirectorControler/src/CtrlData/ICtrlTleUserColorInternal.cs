namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic.LogicUserManager;
	using TORBETOR.IPDirector.Logic.LogicTimeline;
	using TORBETOR.IPDirector.Logic.LogicErrorServer;
	using System.Drawing;

	/// <summary>
	/// Internal face of ICtrlTleUserColor: the public members plus the conversion to and from the logic object. Implemented by TleUserColor (016).
	/// </summary>
	internal interface ICtrlTleUserColorInternal : ICtrlTleUserColor, ICtrlDataBaseInternal<ILogicTleUserColor>
	{
	}
}
