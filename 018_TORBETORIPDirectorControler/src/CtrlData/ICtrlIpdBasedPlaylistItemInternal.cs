namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlIpdBasedPlaylistItem: the public members plus the conversion to and from the logic object. Implemented by IpdBasedPlaylistItem (016).
	/// </summary>
	internal interface ICtrlIpdBasedPlaylistItemInternal : ICtrlIpdBasedPlaylistItem, ICtrlDataBaseInternal<ICtrlIpdBasedPlaylistItemInternal, ILogicIpdBasedPlaylistItem>, IEquatable<ILogicIpdBasedPlaylistItem>
	{
	}
}
