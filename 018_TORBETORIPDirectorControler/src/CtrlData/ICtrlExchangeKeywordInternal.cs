namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Controler.CtrlKeywordList;
	using TORBETOR.IPDirector.Logic.LogicData;

	/// <summary>
	/// Internal face of ICtrlExchangeKeyword: the public members plus the conversion to and from the
	/// logic keyword. Keyword (016) implements it through ICtrlKeywordPrivate.
	/// </summary>
	internal interface ICtrlExchangeKeywordInternal : ICtrlExchangeKeyword, ICtrlDataBaseInternal<ILogicKeyword>, IEquatable<ILogicKeyword>
	{
	}
}
