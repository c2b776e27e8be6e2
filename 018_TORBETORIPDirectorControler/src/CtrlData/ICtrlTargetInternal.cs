namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlTarget: the public members plus the conversion to and from the logic object. Implemented by Target (016).
	/// </summary>
	internal interface ICtrlTargetInternal : ICtrlTarget, ICtrlDataBaseInternal<ICtrlTargetInternal, ILogicTarget>, IEquatable<ILogicTarget>
	{
	}
}
