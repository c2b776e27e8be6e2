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
	/// Internal face of ICtrlKeywordGridElem: the public members plus the conversion to and from the logic object. Implemented by KeywordGridElem (016).
	/// </summary>
	internal interface ICtrlKeywordGridElemInternal : ICtrlKeywordGridElem, ICtrlDataBaseInternal<ICtrlKeywordGridElemInternal, ILogicKeywordGridElem>, IEquatable<ILogicKeywordGridElem>
	{
	}
}
