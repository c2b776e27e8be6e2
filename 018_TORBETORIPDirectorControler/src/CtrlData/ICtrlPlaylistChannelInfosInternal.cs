namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlPlaylistChannelInfos: the public members plus the conversion to and from the logic object. Implemented by PlaylistChannelInfos (016).
	/// </summary>
	internal interface ICtrlPlaylistChannelInfosInternal : ICtrlPlaylistChannelInfos, ICtrlDataBaseInternal<ICtrlPlaylistChannelInfosInternal, ILogicPlaylistChannelinfos>, IEquatable<ILogicPlaylistChannelinfos>
	{
	}
}
