namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure;

	/// <summary>
	/// Internal face of ICtrlAutoCompleteResult: the public members plus the conversion to and from the logic object. Implemented by AutoCompleteResult (016).
	/// </summary>
	internal interface ICtrlAutoCompleteResultInternal : ICtrlAutoCompleteResult, ICtrlDataBaseInternal<ICtrlAutoCompleteResultInternal, ILogicAutoCompleteResult>, IEquatable<ILogicAutoCompleteResult>
	{
	}
}
