namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlDCVideoAssigment: the public members plus the conversion to and from the logic object. Implemented by DCVideoAssigment (016).
	/// </summary>
	internal interface ICtrlDCVideoAssigmentInternal : ICtrlDCVideoAssigment, ICtrlDataBaseInternal<ILogicDCVideoAssigment>, IEquatable<ILogicDCVideoAssigment>
	{
	}
}
