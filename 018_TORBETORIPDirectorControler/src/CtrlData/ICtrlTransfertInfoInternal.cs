namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic.LogicPlayer;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlTransfertInfo: the public members plus the conversion to and from the logic object. Implemented by TransfertInfo (016).
	/// </summary>
	internal interface ICtrlTransfertInfoInternal : ICtrlTransfertInfo, ICtrlDataBaseInternal<ILogicTransfertInfo>, IEquatable<ILogicTransfertInfo>
	{
	}
}
