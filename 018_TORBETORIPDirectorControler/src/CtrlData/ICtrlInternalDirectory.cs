namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Controler.CtrlData;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Infrastructure;

	/// <summary>
	/// Internal face of ICtrlDirectory: the public members plus the conversion to and from the logic object. Implemented by Directory (016).
	/// </summary>
	internal interface ICtrlInternalDirectory : ICtrlDirectory, ICtrlDataBaseInternal<ICtrlInternalDirectory, ILogicDirectory>, IEquatable<ILogicDirectory>
	{
	}
}
