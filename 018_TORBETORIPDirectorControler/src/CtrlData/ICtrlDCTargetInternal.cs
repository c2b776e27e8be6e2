namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlDCTarget: the public members plus the conversion to and from the logic object. Implemented by DCTarget (016).
	/// </summary>
	internal interface ICtrlDCTargetInternal : ICtrlDCTarget, ICtrlDataBaseInternal<ILogicDCTarget>, IEquatable<ILogicDCTarget>
	{
	}
}
