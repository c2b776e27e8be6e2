namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Controler.CtrlData;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlDataTimelineStorage: the public members plus the conversion to and from the logic object. Implemented by DataTimelineStorage (016).
	/// </summary>
	internal interface ICtrlDataTimelineStorageInternal : ICtrlDataTimelineStorage, ICtrlDataBaseInternal<ILogicDataTimelineStorage>
	{
	}
}
