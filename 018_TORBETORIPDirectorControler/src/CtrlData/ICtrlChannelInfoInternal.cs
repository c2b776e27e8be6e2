namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Controler.CtrlLogicChannelManagerSL;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlChannelInfo: the public members plus the conversion to and from the logic object. Implemented by ChannelInfo (016).
	/// </summary>
	internal interface ICtrlChannelInfoInternal : ICtrlChannelInfo, ICtrlDataBaseInternal<ILogicChannelInfo>
	{
	}
}
