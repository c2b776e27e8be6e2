namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Controler.CtrlFilter;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlSendToStatus: the public members plus the conversion to and from the logic object. Implemented by SendToStatus (016).
	/// </summary>
	internal interface ICtrlSendToStatusInternal : ICtrlSendToStatus, ICtrlDataBaseInternal<ILogicSendToStatus>, IEquatable<ILogicSendToStatus>
	{
	}
}
