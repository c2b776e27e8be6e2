namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Controler.CtrlData;
	using System.Drawing.Imaging;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Controler.CtrlTimeline;
	using System.Windows.Controls;
	using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;

	/// <summary>
	/// Internal face of ICtrlChannelInformation: the public members plus the conversion to and from the logic object. Implemented by ChannelInformation (016).
	/// </summary>
	internal interface ICtrlChannelInformationInternal : ICtrlChannelInformation, ICtrlDataBaseInternal<ICtrlChannelInformationInternal, ILogicChannelInformation>, IEquatable<ILogicChannelInformation>
	{
	}
}
