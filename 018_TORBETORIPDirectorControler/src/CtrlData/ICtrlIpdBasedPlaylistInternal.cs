namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Infrastructure;

	/// <summary>
	/// Internal face of ICtrlIpdBasedPlaylist: the public members plus the conversion to and from the logic object. Implemented by IpdBasedPlaylist (016).
	/// </summary>
	internal interface ICtrlIpdBasedPlaylistInternal : ICtrlIpdBasedPlaylist, ICtrlDataBaseInternal<ICtrlIpdBasedPlaylistInternal, ILogicIpdBasedPlaylist>, IEquatable<ILogicIpdBasedPlaylist>
	{
	}
}
