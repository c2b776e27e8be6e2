namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlBinRules: the public members plus the conversion to and from the logic object. Implemented by BinRules (016).
	/// </summary>
	internal interface ICtrlBinRulesInternal : ICtrlBinRules, ICtrlDataBaseInternal<ICtrlBinRulesInternal, ILogicBinRules>
	{
	}
}
