namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Infrastructure;

	/// <summary>
	/// Internal face of ICtrlCSVPlaylistItem: the public members plus the conversion to and from the logic object. Implemented by CSVPlaylistItem (016).
	/// </summary>
	internal interface ICtrlCSVPlaylistItemInternal : ICtrlCSVPlaylistItem, ICtrlCSVTreeItemInternal, ICtrlDataBaseInternal<ILogicCSVColumn>, IEquatable<ILogicCSVColumn>, ICtrlCSVColumnInternal
	{
	}
}
