namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure;

	/// <summary>
	/// Internal face of ICtrlDCAudioAssigment: the public members plus the conversion to and from the logic object. Implemented by DCAudioAssigment (016).
	/// </summary>
	internal interface ICtrlDCAudioAssigmentInternal : ICtrlDCAudioAssigment, ICtrlDataBaseInternal<ILogicDCAudioAssigment>, IEquatable<ILogicDCAudioAssigment>
	{
	}
}
