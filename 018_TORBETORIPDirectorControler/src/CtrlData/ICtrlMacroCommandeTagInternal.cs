namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlMacroCommandeTag: the public members plus the conversion to and from the logic object. Implemented by MacroCommandeTag (016).
	/// </summary>
	internal interface ICtrlMacroCommandeTagInternal : ICtrlMacroCommandeTag, ICtrlDataBaseInternal<ILogicMacroCommandeTag>
	{
	}
}
