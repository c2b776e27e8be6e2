namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlIngestGroup: the public members plus the conversion to and from the logic object. Implemented by IngestGroup (016).
	/// </summary>
	internal interface ICtrlIngestGroupInternal : ICtrlIngestGroup, ICtrlDataBaseInternal<ICtrlIngestGroupInternal, ILogicIngestGroup>, IEquatable<ILogicIngestGroup>
	{
	}
}
