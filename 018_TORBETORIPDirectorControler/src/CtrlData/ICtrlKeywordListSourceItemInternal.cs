namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using System;

	/// <summary>
	/// Internal face of ICtrlKeywordListSourceItem: the public members plus the conversion to and from the logic object. Implemented by KeywordListSourceItem (016).
	/// </summary>
	internal interface ICtrlKeywordListSourceItemInternal : ICtrlKeywordListSourceItem, ICtrlDataBaseInternal<ICtrlKeywordListSourceItemInternal, ILogicKeywordListSourceItem>, IEquatable<ILogicKeywordListSourceItem>
	{
	}
}
