namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;

	/// <summary>
	/// Internal face of ICtrlStorage: the public members plus the conversion to and from the logic object. Implemented by Storage (016).
	/// </summary>
	internal interface ICtrlStorageInternal : ICtrlStorage, ICtrlDataBaseInternal<ICtrlStorageInternal, ILogicStorage>, IEquatable<ILogicStorage>
	{
	}
}
