namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Controler.CtrlData;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	/// <summary>
	/// Internal face of ICtrlStorageExtend. Implemented by StorageExtend (016).
	/// </summary>
	internal interface ICtrlStorageExtendInternal : ICtrlStorageExtend, ICtrlStorageInternal, ICtrlDataBaseInternal<ILogicStorageExtend>, IEquatable<ILogicStorageExtend>
	{
	}
}
