namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Controler.CtrlData;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using System;

	/// <summary>
	/// Internal face of ICtrlPlayerItem: the public members plus the conversion to and from the logic object. Implemented by PlayerItem (016).
	/// </summary>
	internal interface ICtrlPlayerItemInternal : ICtrlPlayerItem, ICtrlDataBaseInternal<ICtrlPlayerItemInternal, ILogicPlayerItem>, IEquatable<ILogicPlayerItem>
	{
	}
}
