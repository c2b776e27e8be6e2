namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicPlayer;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlClipInfoForGC: the public members plus the conversion to and from the logic object. Implemented by ClipInfoForGC (016).
	/// </summary>
	internal interface ICtrlClipInfoForGCInternal : ICtrlClipInfoForGC, ICtrlDataBaseInternal<ILogicClipInfoForGC>
	{
	}
}
