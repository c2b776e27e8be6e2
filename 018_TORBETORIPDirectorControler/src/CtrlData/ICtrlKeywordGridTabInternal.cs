namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Collections.Generic;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using System.Windows.Media;

	/// <summary>
	/// Internal face of ICtrlKeywordGridTab: the public members plus the conversion to and from the logic object. Implemented by KeywordGridTab (016).
	/// </summary>
	internal interface ICtrlKeywordGridTabInternal : ICtrlKeywordGridTab, ICtrlDataBaseInternal<ICtrlKeywordGridTabInternal, ILogicKeywordGridTab>, IEquatable<ILogicKeywordGridTab>
	{
	}
}
