namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Logic.LogicData;
	using System;
	/// <summary>
	/// Internal face of ICtrlDictionaryItem. No class implements it here.
	/// </summary>
	internal interface ICtrlDictionaryItemInternal : ICtrlDictionaryItem, ICtrlDataBaseInternal<ICtrlDictionaryItemInternal, ILogicKeywordTreeElem>, IEquatable<ILogicKeywordTreeElem>
	{
	}
}
