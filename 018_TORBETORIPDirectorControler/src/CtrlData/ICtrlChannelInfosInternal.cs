namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic.LogicPlayer;

	/// <summary>
	/// Internal face of ICtrlChannelInfos: the public members plus the conversion to and from the logic object. Implemented by ChannelInfos (016).
	/// </summary>
	internal interface ICtrlChannelInfosInternal : ICtrlChannelInfos, ICtrlDataBaseInternal<ILogicChannelInfos>, IEquatable<ILogicChannelInfos>
	{
	}
}
