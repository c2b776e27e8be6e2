namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Controler.CtrlTimeline;

	/// <summary>
	/// Internal face of ICtrlMacroCommandeGPI: the public members plus the conversion to and from the logic object. Implemented by MacroCommandeGPI (016).
	/// </summary>
	internal interface ICtrlMacroCommandeGPIInternal : ICtrlMacroCommandeGPI, ICtrlDataBaseInternal<Logic.LogicData.ILogicMacroCommandeGPI>
	{
	}
}
