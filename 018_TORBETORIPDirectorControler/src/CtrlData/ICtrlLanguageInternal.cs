namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Logic;

	/// <summary>
	/// Internal face of ICtrlLanguage: the public members plus the conversion to and from the logic object. Implemented by Language (016).
	/// </summary>
	internal interface ICtrlLanguageInternal : ICtrlLanguage, ICtrlDataBaseInternal<ICtrlLanguageInternal, ILogicLanguage>
	{
	}
}
