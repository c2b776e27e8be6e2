namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;

	/// <summary>
	/// Internal face of ICtrlSetChecksumDiffsParams: the public members plus the conversion to and from the logic object. Implemented by SetChecksumDiffsParams (016).
	/// </summary>
	internal interface ICtrlSetChecksumDiffsParamsInternal : ICtrlSetChecksumDiffsParams, ICtrlDataBaseInternal<ILogicSetChecksumDiffsParams>
	{
	}
}
